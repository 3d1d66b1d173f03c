/*
 * Lists the options of one product, loaded through the csp_ShopProductOption_ObjLoad procedure,
 * and lets the user pick one. A pick by double-click, Enter or OK builds an ObjShopProductOption,
 * stores it in m_product_option, sets DialogResult.OK and closes the form. Cancel or Escape clears
 * it and sets DialogResult.Cancel. SearchData clears the previous pick before loading. Unlike the
 * other popups, closing is not intercepted here.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using Lanlabex.Utility;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormPopup
{
    /// <summary>
    /// 상품 옵션 선택 팝업. 고른 옵션은 m_product_option (DialogResult.OK).
    /// </summary>
    public partial class FormPopupMenuOption : XtraForm
    {
        /// <summary>
        /// 선택한 옵션 (선택 전에는 null)
        /// </summary>
        public ObjShopProductOption m_product_option { get; private set; } = null;

        /// <summary>
        /// KeyPreview lets FormPopupMenuOption_KeyDown catch Escape while the grid has focus.
        /// </summary>
        public FormPopupMenuOption(Form _parent)
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.Owner = _parent;

            initView();
        }

        private void initView()
        {
            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl, this.Font);

            KnDevexpressFunc.gridviewColumnClearAll(gridView);
            // These field names must match the columns returned by the procedure, since the table
            // is bound as is.
            KnDevexpressFunc.gridviewColumnAdd(gridView, "키", "product_option_id", 50, false, DevExpress.Utils.HorzAlignment.Center, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "옵션", "option_name", 180, true, DevExpress.Utils.HorzAlignment.Default, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "추가금액", "option_price", 80, true, DevExpress.Utils.HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "메모", "memo", 120, true, DevExpress.Utils.HorzAlignment.Default, true, false);
        }

        /// <summary>
        /// 상품의 옵션 목록을 읽는다.
        /// </summary>
        /// <param name="_product_id">상품 id (문자열)</param>
        public void SearchData(string _product_id)
        {
            // Clearing first means an option picked for an earlier product is never returned for
            // this one.
            m_product_option = null;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The using block disposes the connection on every path, including the early
                // returns below.
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (!conn.openDB())
                    {
                        // When the connection fails to open, or the table below is null, the grid
                        // keeps whatever rows it showed before.
                        return;
                    }

                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    conn.addParameter("product_id", KnUtil.parseInt32(_product_id));
                    DataTable dt = conn.execDatatableProcedure("csp_ShopProductOption_ObjLoad");
                    if (dt == null)
                    {
                        return;
                    }

                    gridControl.SetDataSourceAllowNullAndReadOnly(dt);
                    if (0 < dt.Rows.Count)
                    {
                        // Focusing the first row lets Enter or OK pick it without a click.
                        gridView.FocusedRowHandle = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns false for a negative handle, an unreadable row, or a row whose option id is not
        /// positive after setObj. It returns true only after storing the option and closing with
        /// OK.
        /// </summary>
        private bool selectOption(int _row_handle)
        {
            if (_row_handle < 0)
            {
                return false;
            }
            DataRow row = gridView.GetDataRow(_row_handle);
            if (row == null)
            {
                return false;
            }

            ObjShopProductOption obj = new ObjShopProductOption();
            obj.setObj(row);
            if (obj.m_product_option_id <= 0)
            {
                return false;
            }

            // The option is stored before Close, so a caller reading m_product_option after the
            // dialog returns sees it.
            m_product_option = obj;
            this.DialogResult = DialogResult.OK;
            this.Close();
            return true;
        }

        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.RowHandle < 0 || MouseButtons.Left != e.Button)
            {
                return;
            }
            if (e.Clicks == 2)
            {
                selectOption(e.RowHandle);
            }
        }

        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                selectOption(gridView.FocusedRowHandle);
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The warning appears only when no valid row is focused; on success selectOption has
            // already closed the form.
            if (!selectOption(gridView.FocusedRowHandle))
            {
                KnDevexpressFunc.showMessage("옵션을 선택하세요.", MessageBoxIcon.Warning);
            }
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            // Clearing here guarantees callers see null whenever DialogResult is Cancel.
            m_product_option = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormPopupMenuOption_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                button_cancel_Click(sender, EventArgs.Empty);
            }
        }
    }
}
