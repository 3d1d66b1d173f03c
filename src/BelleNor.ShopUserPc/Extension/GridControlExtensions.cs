using DevExpress.XtraGrid;
using System.Data;

namespace BelleNor.ShopUserPc.Extension
{
    public static class GridControlExtensions
    {
        /// <summary>
        /// 그리드에 테이블 연결 : 프로시저 결과의 컬럼 제약(NOT NULL, 읽기전용)을 풀어 화면에서 행 추가/값 변경이 되도록
        /// </summary>
        public static void SetDataSourceAllowNullAndReadOnly(this GridControl _grid, DataTable _table)
        {
            // Constraints are loosened before binding. A null table still binds, which empties the
            // grid.
            if (_table != null)
            {
                foreach (DataColumn column in _table.Columns)
                {
                    column.AllowDBNull = true;
                    column.ReadOnly = false;
                }
            }
            _grid.DataSource = _table;
        }
    }
}
