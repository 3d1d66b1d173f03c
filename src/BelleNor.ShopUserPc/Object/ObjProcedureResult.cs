using System;
using System.Data;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Object
{
    /// <summary>
    /// 저장/처리 프로시저의 결과 (결과 행 한 줄 : ret_cd / ret_val / ret_msg)
    /// ret_cd : 1 = 성공, 0 이하 = 오류 / ret_val : 새 아이디 등 / ret_msg : 오류일때 안내 메세지
    /// </summary>
    public class ObjProcedureResult
    {
        /// <summary>
        /// Names of the columns read from the first row of a procedure's result table.
        /// </summary>
        public const string COLUMN_RESULT_CODE = "ret_cd";
        public const string COLUMN_RESULT_VALUE = "ret_val";
        public const string COLUMN_RESULT_MESSAGE = "ret_msg";

        /// <summary>
        /// Starts as an empty string, and the setter turns null into an empty string, so
        /// ResultMessage never returns null.
        /// </summary>
        private string m_result_message = "";

        /// <summary>결과 코드 (1 = 성공, 0 이하 = 오류)</summary>
        public int ResultCode { get; set; }

        /// <summary>결과 값 (새 아이디 등). 호출하는 곳이 int 와 long 에 모두 담으므로 int.</summary>
        public int ResultValue { get; set; }

        /// <summary>결과 메세지 (null 이 되지 않음)</summary>
        public string ResultMessage
        {
            get { return m_result_message; }
            set { m_result_message = value ?? ""; }
        }

        public ObjProcedureResult()
        {
        }

        public ObjProcedureResult(int _result_code, long _result_value, string _result_message)
        {
            this.ResultCode = _result_code;
            // An unchecked cast keeps only the low 32 bits, so 4294967297 (2^32 + 1) becomes 1
            // instead of throwing.
            this.ResultValue = unchecked((int)_result_value);
            this.ResultMessage = _result_message;
        }

        /// <summary>
        /// 프로시저 결과 테이블의 첫 행에서 ret_cd / ret_val / ret_msg 를 읽습니다.
        /// 결과가 성공(ret_cd > 0)이면 true. 테이블이 없거나 ret_cd 열이 없으면 값은 그대로 두고 false.
        /// </summary>
        public bool setResult(DataTable _table)
        {
            // Returns false without touching any property, so values set earlier (for example by
            // the constructor) stay as they were.
            if (_table == null || _table.Rows.Count <= 0 || !_table.Columns.Contains(COLUMN_RESULT_CODE))
            {
                return false;
            }

            DataRow _row = _table.Rows[0];
            this.ResultCode = unchecked((int)toInt64(_row[COLUMN_RESULT_CODE]));
            // A missing ret_val column gives 0. A DBNull ret_msg, or a missing ret_msg column,
            // gives an empty string.
            this.ResultValue = _table.Columns.Contains(COLUMN_RESULT_VALUE) ? unchecked((int)toInt64(_row[COLUMN_RESULT_VALUE])) : 0;
            this.ResultMessage = (_table.Columns.Contains(COLUMN_RESULT_MESSAGE) && !(_row[COLUMN_RESULT_MESSAGE] is DBNull))
                ? Convert.ToString(_row[COLUMN_RESULT_MESSAGE]) : "";

            // Any positive code counts as success here. ObjShop checks ResultCode == 1 instead, so
            // a code of 2 returns true here but is not applied there.
            return 0 < this.ResultCode;
        }

        /// <summary>
        /// 결과 테이블이 결과 행(ret_cd 열)을 가지고 있으면 읽어서 true.
        /// </summary>
        public static bool TryGetObjProcedureResult(DataTable _table, out ObjProcedureResult _result)
        {
            _result = null;
            if (_table == null || _table.Rows.Count <= 0 || !_table.Columns.Contains(COLUMN_RESULT_CODE))
            {
                return false;
            }
            // The return value of setResult is ignored. True from this method means a result row
            // was read, not that the procedure succeeded.
            _result = new ObjProcedureResult(0, 0L, "");
            _result.setResult(_table);
            return true;
        }

        private static long toInt64(object _value)
        {
            long _ret;
            ModelDBServer.MyDbConnection.tryGetInt64(_value, out _ret);
            return _ret;
        }
    }
}
