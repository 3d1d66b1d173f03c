/*
 * Lists the payment records of one order in a grid popup that is hidden, not destroyed, when the
 * user closes it, so one instance can be searched again and again. The constructor builds the
 * columns once. SearchData then shows the window, empties the bound table, runs
 * csp_OrderPayment_List with the login key and order id, and binds the returned table. The
 * cell-drawing and display-text handlers turn raw codes into row numbers, payment-method names,
 * colour-coded approval or cancellation states and formatted money amounts.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;


using Snc.PcLibrary;
using Lanlabex.Utility;

using BelleNor.ShopUserPc.Model;
using static BelleNor.ShopUserPc.Model.ModelDBServer;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;

namespace BelleNor.ShopUserPc.FormPopup
{
    public partial class FormPopupOrderPayment : XtraForm
    {
        /// <summary>
        /// Owner is set here because the closing handler focuses it after hiding. KeyPreview lets
        /// the form-level KeyDown see Escape before the grid does.
        /// </summary>
        public FormPopupOrderPayment(Form _parent)
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.KeyPreview = true;

            this.Owner = _parent;
            initView();
        }

        //----------------------------------------------------------------------------------------
        //  초기화 함수
        //----------------------------------------------------------------------------------------
        public void initView()
        {
            DevExpress.XtraGrid.Views.Grid.GridView grid_view = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControl.MainView;

            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl, this.Font);
            // Columns are stretched proportionally to fill the grid width, so the widths below act
            // as relative weights rather than fixed pixels.
            this.gridView.OptionsView.ColumnAutoWidth = true;
            // grid 생성.
            if (grid_view != null)
            {
                // Clearing first keeps a repeated initView call from adding a second set of
                // columns.
                KnDevexpressFunc.gridviewColumnClearAll(grid_view);
                // display_index is filled at draw time from the row handle. type and
                // pay_request_type hold numeric codes that gridView_CustomDrawCell turns into
                // text.
                KnDevexpressFunc.gridviewColumnAdd(grid_view, "순번", "display_index", 50, true, DevExpress.Utils.HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(grid_view, "결제금액", "amount", 100, true, DevExpress.Utils.HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(grid_view, "비과세", "taxfree_cost", 100, true, DevExpress.Utils.HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(grid_view, "결제방법", "type", 100, true, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(grid_view, "승인번호", "approval_number", 200, true, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(grid_view, "거래상태", "pay_request_type", 100, true, DevExpress.Utils.HorzAlignment.Center, true, false);
            }
        }

        /// <summary>
        /// 주문별 결제내역 조회.
        /// </summary>
        /// <param name="_order_id"></param>
        public void SearchData(double _order_id)
        {
            this.Show();
            this.Focus();

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Emptying the current table before querying means a failed open, a null result or
                // an exception leaves the grid empty, not showing the previous order's payments.
                // On first use, this call creates and binds an empty schema table.
                getGridViewDataSource().Clear();
                using (MyDbConnection conn = ModelDBServer.getConnection())
                {
                    // Early returns still pass through the finally block, so the wait cursor is
                    // restored on every path.
                    if (conn.openDB() == false) { return; }

                    // database procedure 파라메터 설정.
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("order_id", _order_id);

                    // database procedure 수행.
                    DataTable dt = conn.execDatatableProcedure("csp_OrderPayment_List");
                    if (dt == null) { return; }

                    // grid 출력.
                    this.setGridViewDataSource(dt);
                }
            }
            catch (Exception ex)
            {
                // The error goes to AppCore.detectException and is not rethrown, so the caller
                // sees no exception and the popup stays shown.
                AppCore.detectException(ex.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        //----------------------------------------------------------------------------------------
        //  함수
        //----------------------------------------------------------------------------------------
        public DataTable getGridViewDataSource()
        {
            // A null source means nothing has been bound yet. Otherwise the cast expects a
            // DataTable, which is what both binding paths here supply.
            DataTable dt = (DataTable)gridControl.DataSource;
            if (dt == null)
            {
                dt = new DataTable();
                if (dt != null)
                {
                    ObjOrderPayment.makeTableSchema(ref dt);
                    gridControl.SetDataSourceAllowNullAndReadOnly(dt);
                }
            }
            return dt;
        }
        public void setGridViewDataSource(DataTable dt)
        {
            // The schema helper takes the table by ref, so the table bound on the next line is
            // whatever dt refers to after that call.
            ObjOrderPayment.makeTableSchema(ref dt);
            gridControl.SetDataSourceAllowNullAndReadOnly(dt);
        }

        //----------------------------------------------------------------------------------------
        //  이벤트 처리
        //----------------------------------------------------------------------------------------
        private void FormPopupPhoneNumSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Close raises FormClosing with the user-closing reason, so Escape hides the form
                // rather than disposing it.
                this.Close();
            }
        }
        private void FormPopupPhoneNumSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are turned into a hide, so the instance survives for the
            // next SearchData call. Closes caused by application exit, the owner closing or
            // Windows shutdown go through and dispose the form.
            if (CloseReason.UserClosing == e.CloseReason)
            {
                try
                {
                    // Without a window handle there is nothing to hide, so the close proceeds. An
                    // exception from hiding or focusing the owner, for example with a null Owner,
                    // is ignored.
                    if (this.IsHandleCreated == true)
                    {
                        e.Cancel = true;
                        this.Hide();
                        this.Owner.Focus();
                    }
                }
                catch (Exception)
                {

                }
            }
        }
        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 && sender.GetType() != typeof(System.Web.UI.WebControls.GridView))
                return;
            try
            {
                switch (e.Column.FieldName)
                {
                    case "display_index":
                        // Row handles start at 0, so the first data row shows 1 and the fifth
                        // shows 5. The value stored in the cell is not used.
                        e.DisplayText = (e.RowHandle + 1).ToString();
                        break;

                    case "type":
                        // The stored code is parsed twice, once for the label and once for the
                        // colour. Codes 0, 1 and 2 get steel blue, green and pink backgrounds; any
                        // other code keeps the default colour but still gets its label. A null
                        // cell value throws here and is caught below, leaving the cell as drawn by
                        // default.
                        e.DisplayText = ObjOrder.getCustPayTypeString(KnUtil.parseInt32(e.CellValue.ToString()));
                        switch (KnUtil.parseInt32(e.CellValue.ToString()))
                        {
                            case 0: e.Appearance.BackColor = Color.LightSteelBlue; break;
                            case 1: e.Appearance.BackColor = Color.LightGreen; break;
                            case 2: e.Appearance.BackColor = Color.LightPink; break;
                        }
                        break;

                    case "pay_request_type":

                        // Code 1 shows as approved on steel blue and 2 as cancelled on salmon. Any
                        // other value keeps its default text and colour.
                        switch (KnUtil.parseInt32(e.CellValue.ToString()))
                        {
                            //결제 요청.
                            case 1:
                                e.Appearance.BackColor = Color.LightSteelBlue;
                                e.DisplayText = "승인";
                                break;

                            //결제 요청 취소.
                            case 2:
                                e.Appearance.BackColor = Color.Salmon;
                                e.DisplayText = "취소";
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so a bad cell value does not escape the paint handler.
                KnLog.writeLog(ex.Message);
            }
        }
        private void gridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(System.Web.UI.WebControls.GridView))
                return;
            try
            {
                switch (e.Column.FieldName)
                {
                    case "amount":
                    case "taxfree_cost":
                        // Null values keep their default text. Otherwise the value is parsed as a
                        // 32-bit integer and passed to KnUtil.formatMoney, so both money columns
                        // share one format.
                        if (e.Value != null)
                        {
                            e.DisplayText = KnUtil.formatMoney(KnUtil.parseInt32(e.Value.ToString()));
                        }
                        break;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(ex.Message);
            }
        }
    }
}
