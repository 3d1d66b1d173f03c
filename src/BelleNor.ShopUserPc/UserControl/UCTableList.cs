/*
 * Shows the ordered items for one table in a read-only DevExpress grid whose footer totals the
 * item prices. The constructor stores the owning list form and the table number, builds the
 * columns in initView, then loads rows with SearchData, which calls a stored procedure and binds
 * the result. SearchData also sets the owner's color_flag from the first row's state, and clears
 * the rows and footer when that state is not "1". The summary handler adds the prices into
 * totalLongQuantity, and the footer draw handler reads that shared field to paint the total or
 * hide the footer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.FormView;
using BelleNor.ShopUserPc.Model; using static BelleNor.ShopUserPc.Model.ModelDBServer;

namespace BelleNor.ShopUserPc.UserControl
{
    public partial class UCTableList : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Table number given at construction; the constructor passes it to SearchData.
        /// </summary>
        private int m_table_num;

        /// <summary>
        /// Owning list form; SearchData sets its color_flag after each load.
        /// </summary>
        private FormViewTableList m_view_table_list;
        public UCTableList(FormViewTableList _parent, int table_num)
        {
            InitializeComponent();

            m_view_table_list = _parent;
            m_table_num = table_num;

            // initView runs first so the columns and summaries are in place before SearchData
            // binds rows.
            initView();
            SearchData(m_table_num);
        }
        public void initView()
        {
            GridView gv = (GridView)gridControl.MainView;

            KnDevexpressFunc.gridviewSetCommonStyle(gridControl, this.Font);

            gv.OptionsView.ColumnAutoWidth = true;
            gv.OptionsView.ShowIndicator = false;
            gv.OptionsView.ShowFooter = true;
            gv.OptionsView.ShowColumnHeaders = false;
            gv.OptionsMenu.EnableColumnMenu = false;
            gv.OptionsCustomization.AllowSort = false;
            gv.OptionsBehavior.ReadOnly = true;

            gv.OptionsView.ShowIndicator = false;

            gv.FocusRectStyle = DrawFocusRectStyle.None;
            gv.OptionsSelection.EnableAppearanceFocusedCell = false;
            gv.OptionsSelection.EnableAppearanceFocusedRow = false;
            gv.OptionsSelection.EnableAppearanceHideSelection = false;

            gv.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Near;
            gv.Appearance.FooterPanel.Options.UseTextOptions = true;

            if (gv != null)
            {
                // The columns are rebuilt here so the grid holds only the four item fields; their
                // captions stay hidden because column headers are switched off above.
                KnDevexpressFunc.gridviewColumnClearAll(gv);
                gv.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
                KnDevexpressFunc.gridviewColumnAdd(gv, "메뉴", "shop_product_name", 150, true, DevExpress.Utils.HorzAlignment.Default, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gv, "개수", "shop_product_qty", 50, true, DevExpress.Utils.HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gv, "금액", "shop_product_price", 50, false, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gv, "구분", "torder_state_cd", 50, false, DevExpress.Utils.HorzAlignment.Far, true, false);
                
                // Both summaries are Custom, so their values come from
                // gridView_CustomSummaryCalculate; the shop_product_name one gives
                // gridView_CustomDrawFooterCell a footer cell to paint the price total into.
                KnDevexpressFunc.gridviewViewSummaryAdd(gv, "shop_product_price", DevExpress.Data.SummaryItemType.Custom, "{0:#,##0}");
                KnDevexpressFunc.gridviewViewSummaryAdd(gv, "shop_product_name", DevExpress.Data.SummaryItemType.Custom, "{0:#,##0}");
                gridView.BestFitColumns();
            }
        }
        /// <summary>
        /// The parameter shadows the field of the same name, so the value passed in is what gets
        /// queried. If the connection does not open or the procedure returns null, it returns
        /// without binding, and the finally block still restores the cursor.
        /// </summary>
        public void SearchData(int m_table_num)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                DataTable dt = null;
                using (MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == false)
                        return;

                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    conn.addParameter("table_num", m_table_num);
                    dt = conn.execDatatableProcedure("csp_ShopTable_list");
                    if (dt == null)
                        return;

                    setGridViewDataSource(dt);
                    // Only the first row's state is checked. With "1" the rows stay bound and
                    // color_flag becomes 1; any other state, or no rows, unbinds the grid, hides
                    // the footer and sets color_flag to 0.
                    if (dt.Rows.Count > 0 && dt.Rows[0]["torder_state_cd"].ToString() == "1")
                    {
                        m_view_table_list.color_flag = 1;
                        gridView.OptionsView.ShowFooter = true;
                    }
                    else
                    {
                        m_view_table_list.color_flag = 0;
                        gridControl.DataSource = null;
                        gridView.OptionsView.ShowFooter = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the connection or the procedure are passed to
                // AppCore.detectException as the message text only.
                AppCore.detectException(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        public void setGridViewDataSource(DataTable dt)
        {
            gridControl.SetDataSourceAllowNullAndReadOnly(dt);
        }
        /// <summary>
        /// Price total shared between the two handlers; it keeps the last computed value until the
        /// next summary pass.
        /// </summary>
        private long totalLongQuantity = 0;
        
        private void gridView_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            // Group summaries are skipped; only the footer total is computed.
            if (!e.IsTotalSummary)
                return;

            try
            {
                GridSummaryItem summaryItem = (GridSummaryItem)e.Item;
                if (summaryItem.FieldName == "shop_product_price")
                {
                    switch (e.SummaryProcess)
                    {
                        case DevExpress.Data.CustomSummaryProcess.Start:
                            {
                                totalLongQuantity = (long)0;
                                break;
                            }
                        case DevExpress.Data.CustomSummaryProcess.Calculate:
                            {
                                // The cast needs a boxed int or null; any other type throws into
                                // the catch below and leaves the total partial. For prices 3000,
                                // 4500 and null, the total goes 0, 3000, 7500, and the null is
                                // skipped.
                                int? fieldValue = (int?)e.FieldValue;
                                if (fieldValue.HasValue)
                                    totalLongQuantity += fieldValue.Value;

                                break;
                            }
                        case DevExpress.Data.CustomSummaryProcess.Finalize:
                            {
                                // This text becomes the price cell's own total. The amount drawn
                                // under the menu column is built from totalLongQuantity instead.
                                e.TotalValue = string.Format("BUY={0}", totalLongQuantity);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void gridView_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            // A total of 0 or less hides the footer. For 7500, the menu cell is drawn as the label
            // followed by "7,500", and Handled suppresses the default drawing. Other footer cells
            // draw as usual.
            if (totalLongQuantity > 0)
            {
                if (e.Info.SummaryItem.FieldName == "shop_product_name")
                {
                    gridView.OptionsView.ShowFooter = true;

                    e.Info.DisplayText = "합계금액: " + string.Format("{0:#,##0}", totalLongQuantity);
                    e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
                    e.Handled = true;
                }
            }
            else
            {
                gridView.OptionsView.ShowFooter = false;
            }
        }

        public void gridView_Click(object sender, EventArgs e)
        {

        }
    }
}
