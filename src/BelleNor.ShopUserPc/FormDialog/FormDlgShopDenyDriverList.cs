/*
 * Shows the shop's list of drivers who refuse dispatch in a grid on a borderless dialog, and lets
 * the user delete an entry. The constructor builds the columns in initView and then fills the grid
 * with SearchData, which runs the csp_ShopDenyDriver_List procedure for the logged-in user's key
 * and shop. Deleting goes through m_obj_ShopDenyDriver and then reloads the list through
 * SearchData. Dragging the caption panel moves the window, because the form has no system title
 * bar.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.Model;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 배차거부 기사 목록 화면
    /// </summary>
    public partial class FormDlgShopDenyDriverList : FormDlgBase
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Windows message for a left-button press in the non-client area (0xA1), used with
        /// HT_CAPTION so that dragging the caption panel moves the form.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0xa1;
        public readonly int HT_CAPTION = 0x2;

        /// <summary>
        /// Does the database delete for ctr_btn_remove_Click; this form keeps one instance for its
        /// whole life.
        /// </summary>
        private ObjShopDenyDriver m_obj_ShopDenyDriver = new ObjShopDenyDriver();

        #region 생성자
        public FormDlgShopDenyDriverList(Form _parent)
        {
            InitializeComponent();
            // Centering comes after InitializeComponent so the form's designed size is already
            // set.
            KnUtil.setDlgLocationParentCenter(_parent, this);

            // Columns must exist before SearchData binds rows, so the field names below match the
            // procedure's result columns.
            initView();
            SearchData();
        }
        #endregion

        #region 초기화
        /// <summary>
        /// 화면 초기화
        /// </summary>
        public void initView()
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControl.MainView;

            KnDevexpressFunc.gridviewSetCommonStyle(gridControl, this.Font);
            gridView.OptionsView.ColumnAutoWidth = true;
            gridView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;

            // Each column's field name is the DataTable column it binds to; the Korean caption is
            // only the header text.
            if (gridView != null)
            {
                KnDevexpressFunc.gridviewColumnClearAll(gridView);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "순번", "display_index", 60, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "드라이버ID", "deny_driver_id", 150, false, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "소속대리점", "company_name", 150, true, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "기사번호", "driver_num", 80, true, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "기사명", "driver_name", 120, true, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "메모", "deny_memo", 300, true, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "등록자", "reg_person_name", 120, true, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView, "등록일", "reg_datetime", 100, true, DevExpress.Utils.HorzAlignment.Center, true, false);
            }
        }

        /// <summary>
        /// 데이터 조회
        /// </summary>
        private void SearchData()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // getGridViewDataSource always returns a table (it creates one if none is bound),
                // so Clear empties the grid even when the open or the query below fails.
                this.getGridViewDataSource().Clear();

                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (false == conn.openDB())
                    {
                        return;
                    }

                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);

                    // A null result returns early and leaves the grid cleared, not showing stale
                    // rows.
                    DataTable table = conn.execDatatableProcedure("csp_ShopDenyDriver_List");
                    if (null == table)
                    {
                        return;
                    }

                    gridControl.SetDataSourceAllowNullAndReadOnly(table);
                }
            }
            catch (Exception ex)
            {
                // Errors are passed on to AppCore instead of rethrown, so the dialog stays open
                // with whatever the grid holds.
                AppCore.detectException(ex.Message, false, false);
            }
            finally
            {
                // Runs on every path, including the early returns inside the using block, so the
                // wait cursor never sticks.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 그리드 뷰의 데이터 원본 가져오기
        /// </summary>
        /// <returns></returns>
        public DataTable getGridViewDataSource()
        {
            // When nothing is bound yet, an empty table with the ObjShopDenyDriver schema is
            // created and bound, so callers get a non-null table with the expected columns.
            DataTable dt = (DataTable)gridControl.DataSource;
            if (null == dt)
            {
                dt = new DataTable();
                if (null != dt)
                {
                    ObjShopDenyDriver.makeTableSchema(ref dt);
                    gridControl.SetDataSourceAllowNullAndReadOnly(dt);
                }
            }
            return dt;
        }
        #endregion

        #region Event
        /// <summary>
        /// 닫기 버튼 이벤트 처리기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 닫기 버튼 이벤트 처리기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 선택 항목 삭제 버튼 이벤트 처리기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctr_btn_remove_Click(object sender, EventArgs e)
        {
            int nDriverId = 0;
            string sDriverName = "";

            // With no focused row, nDriverId stays 0 and sDriverName stays empty, and the
            // confirmation below still appears.
            DataRow dr = gridView.GetFocusedDataRow();
            if (null != dr)
            {
                // The id is read as text and parsed, so it does not depend on the column's stored
                // type.
                nDriverId = KnUtil.parseInt32(dr["deny_driver_id"].ToString());
                sDriverName = dr["driver_name"].ToString();
            }
            DialogResult dialogResult = KnDevexpressFunc.showMessage("[" + sDriverName + "] 항목을 삭제하시겠습니까?", "배차거부 기사삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.Yes == dialogResult)
            {
                ObjProcedureResult dbResult = m_obj_ShopDenyDriver.deleteFromDB(nDriverId);
                // A ResultCode of zero or less counts as failure and shows the server's message;
                // positive codes count as success.
                if (0 >= dbResult.ResultCode)
                {
                    KnDevexpressFunc.showMessage(dbResult.ResultMessage, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Reloads after both success and failure so the grid matches the database.
                this.SearchData();

            }
        }

        /// <summary>
        /// 그리드 내용 그리기 전에 발생하는 이벤트 처리기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Negative handles are special rows; they are skipped unless the sender's exact type
            // is GridView.
            if (0 > e.RowHandle)
            {
                if (typeof(DevExpress.XtraGrid.Views.Grid.GridView) != sender.GetType())
                {
                    return;
                }
            }

            try
            {
                if (e.Column.FieldName == "display_index")
                {
                    // Numbers rows in reverse: with 5 rows, handle 0 shows 5 and handle 4 shows 1.
                    e.DisplayText = (gridView.RowCount - e.RowHandle).ToString();
                }
            }
            catch (Exception ex)
            {
                // A drawing error is only logged, so one bad cell does not interrupt painting.
                KnLog.writeLog(KnUtil.getErrorMessageString("Form deny drv list 1", ex.Message));
            }
        }

        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the mouse capture first lets Windows take over the drag it starts when
                // it gets the caption hit-test message.
                FormDlgShopDenyDriverList.ReleaseCapture();
                FormDlgShopDenyDriverList.SendMessage(this.Handle, this.WM_NLBUTTONDOWN, this.HT_CAPTION, 0);
            }
        }
        #endregion
    }
}
