/*
 * Looks up the logged-in shop's past order customers by phone number and hands the chosen one back
 * to the opening form through a callback. SearchData shows the popup, clears the bound table, runs
 * csp_OrderCustomer_list with the login key, shop id and search text, and binds the result. A left
 * double-click on a row, or Enter on the focused row, turns that DataRow into an
 * ObjPhoneNumSearchResult, passes it to the callback and closes. A close by the user only hides
 * the form, so the same instance can be searched again.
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
    public partial class FormPopupPhoneNumSearch : XtraForm
    {
        /// <summary>
        /// The callback receives the selected result. It may be null, in which case a selection
        /// only closes the popup.
        /// </summary>
        public delegate void SelectCustomerCallback(ObjPhoneNumSearchResult _obj);
        private SelectCustomerCallback m_select_customer_callback;

        public FormPopupPhoneNumSearch(Form _parent, SelectCustomerCallback _call_back)
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.KeyPreview = true;

            this.Owner = _parent;

            this.m_select_customer_callback = _call_back;

            initView();
        }

        //----------------------------------------------------------------------------------------
        //  초기화 함수
        //----------------------------------------------------------------------------------------
        public void initView()
        {
            DevExpress.XtraGrid.Views.Grid.GridView grid_view = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControl.MainView;

            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl, this.Font);

            // grid 생성.
            KnDevexpressFunc.gridviewColumnClearAll(grid_view);
            // The clear just above keeps a repeated initView call from adding these columns twice.
            // The field names given here must match the bound table's column names for values to
            // appear.
            KnDevexpressFunc.gridviewColumnAdd(grid_view, "전화번호", "ARV_PERSON_TEL_NUM", 120, true, DevExpress.Utils.HorzAlignment.Default, true, false);
            KnDevexpressFunc.gridviewColumnAdd(grid_view, "주소", "ARV_LOCATE_ADDRESS", 200, true, DevExpress.Utils.HorzAlignment.Default, true, false);
            KnDevexpressFunc.gridviewColumnAdd(grid_view, "상세", "ARV_LOCATE_MEMO", 100, true, DevExpress.Utils.HorzAlignment.Default, true, false);
            KnDevexpressFunc.gridviewColumnAdd(grid_view, "횟수", "ARV_PERSON_TEL_COUNT", 50, true, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(grid_view, "도로명주소", "ARV_LOCATE_ALTERNATIVE_ADDRESS", 50, false, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(grid_view, "X", "LOCATE_CRYPT_X", 50, false, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(grid_view, "Y", "LOCATE_CRYPT_Y", 50, false, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(grid_view, "검색", "LOCATE_NAME", 50, false, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(grid_view, "도착메모", "SHOP_REQUEST_MEMO", 50, false, DevExpress.Utils.HorzAlignment.Center, true, false);
        }

        /// <summary>
        /// 주문고객 조회.
        /// </summary>
        /// <param name="_search_text"></param>
        public void SearchData(string _search_text)
        {
            this.Show();
            this.Focus();

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The previous search's rows are removed before querying, so a failed connection,
                // a null result or an exception leaves an empty list. On first use, this also
                // binds an empty table with the result schema.
                getGridViewDataSource().Clear();
                using (MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == false) { return; }

                    // database procedure 파라메터 설정.
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    // The search text goes to the procedure as given, with no trimming or empty
                    // check on this side.
                    conn.addParameter("arv_person_tel_num", _search_text);

                    // database procedure 수행.
                    DataTable dt = conn.execDatatableProcedure("csp_OrderCustomer_list");
                    if (dt == null) { return; }

                    // grid 출력.
                    this.setGridViewDataSource(dt);
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to AppCore.detectException and are not rethrown. The finally block
                // then restores the cursor, also after the early returns above.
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
            // A null data source means nothing has been bound yet. Otherwise the source is cast to
            // the DataTable that both binding paths supply.
            DataTable dt = (DataTable)gridControl.DataSource;
            if (dt == null)
            {
                dt = new DataTable();
                ObjPhoneNumSearchResult.makeTableSchema(ref dt);
                gridControl.SetDataSourceAllowNullAndReadOnly(dt);
            }
            return dt;
        }
        public void setGridViewDataSource(DataTable dt)
        {
            // The table is passed by ref to the schema helper, so the instance bound next is
            // whatever dt refers to after that call.
            ObjPhoneNumSearchResult.makeTableSchema(ref dt);
            gridControl.SetDataSourceAllowNullAndReadOnly(dt);
        }

        //----------------------------------------------------------------------------------------
        //  이벤트 처리
        //----------------------------------------------------------------------------------------
        private void FormPopupPhoneNumSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 주문고객 선책.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Non-data rows (negative handles) and non-left buttons are ignored, and a single left
            // click does nothing, so only a left double-click selects a row.
            if (e.RowHandle < 0)
                return;
            if (MouseButtons.Left != e.Button)
                return;
            if (e.Clicks == 2 && MouseButtons.Left == e.Button)
            {
                // row 객체 얻기.
                DataRow row = gridView.GetDataRow(e.RowHandle);
                // If no DataRow is found, nothing is reported, but the popup still closes.
                if (row != null)
                {
                    ObjPhoneNumSearchResult obj = new ObjPhoneNumSearchResult();
                    obj.setObj(row);
                    if (obj != null)
                    {
                        // The callback runs before Close, while the popup is still visible. With
                        // no callback, the selection is simply dropped.
                        m_select_customer_callback?.Invoke(obj);
                    }
                }
                this.Close();
            }
        }

        /// <summary>
        /// Enter selects the focused row just as a double-click does. When no data row is focused,
        /// the popup closes without calling back.
        /// </summary>
        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // row 객체 얻기.
                DataRow row = gridView.GetDataRow(gridView.FocusedRowHandle);
                if (row != null)
                {
                    ObjPhoneNumSearchResult obj = new ObjPhoneNumSearchResult();
                    obj.setObj(row);
                    if (obj != null)
                    {
                        m_select_customer_callback?.Invoke(obj);
                    }
                }
                this.Close();
            }
        }

        private void FormPopupPhoneNumSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // User closes, including Escape and the Close calls after a selection, are cancelled
            // and turned into a hide. This keeps the instance and its columns for the next
            // SearchData. Closes for other reasons, such as the owner closing, proceed normally.
            if (CloseReason.UserClosing == e.CloseReason)
            {
                try
                {
                    // Errors while hiding or refocusing the owner, such as a null Owner, are
                    // ignored, and the close stays cancelled.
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
    }
}
