/*
 * A read-only popup that breaks down the delivery fee of one order. The constructor defines both
 * grids' columns, stores the brand company id and then calls LoadView. LoadView reads the order's
 * cost detail through ObjOrderShop and fills two grids: the top grid gets one row of fee amounts,
 * and the lower grid gets one row for each surcharge kind. Draw and display-text handlers format
 * amounts as money and append area amounts in parentheses. The memo handler reads
 * m_brand_company_id to replace one memo. Escape closes the form.
 */
namespace BelleNor.ShopUserPc.FormPopup
{
    using BelleNor.ShopUserPc.Extension;
    using BelleNor.ShopUserPc.Object;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Lanlabex.Utility;

    public class FormPopupShopCostDetail : XtraForm
    {
        /// <summary>
        /// Read only by gridView_extra_detail_CustomDrawCell; a value above zero turns on the
        /// replacement memo for a positive weather surcharge.
        /// </summary>
        private int m_brand_company_id;
        private IContainer components;
        private GridControl gridControl;
        private GridView gridView;
        private GridControl gridControl_extra_detail;
        private GridView gridView_extra_detail;

        public FormPopupShopCostDetail(Form _parent, int _brand_company_id, long _order_id)
        {
            this.InitializeComponent();
            // Owning the popup keeps it above its parent window.
            base.Owner = _parent;
            // Columns are defined here before LoadView binds tables whose column names match these
            // field names.
            this.initView();

            this.m_brand_company_id = _brand_company_id;

            LoadView(_order_id);
        }

        /// <summary>
        /// Handled at command-key level so Escape closes the form even when a grid has focus;
        /// returning true stops further handling of the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                base.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// For each grid, the common style is applied, any existing columns are cleared, and
        /// columns are added whose field names match the DataTable columns built in LoadView.
        /// </summary>
        public void initView()
        {
            GridView view = (GridView)this.gridControl.MainView;
            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl, this.Font);
            view.OptionsView.ColumnAutoWidth = true;

            if (view != null)
            {
                KnDevexpressFunc.gridviewColumnClearAll(view);
                KnDevexpressFunc.gridviewColumnAdd(view, "배달요금", "delivery_cost", 70, true, HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(view, "기본요금", "basic_cost", 70, true, HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(view, "추가요금", "added_cost", 70, true, HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(view, "할증요금", "calculated_extra_cost", 70, true, HorzAlignment.Far, true, false);
                // The two area columns differ from the others only by passing false as the fifth
                // argument; gridView_CustomDrawCell still reads their values for the parenthesized
                // amounts.
                KnDevexpressFunc.gridviewColumnAdd(view, "구역추가요금", "area_added_cost", 70, false, HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(view, "구역할증요금", "area_extra_cost", 70, false, HorzAlignment.Far, true, false);
                // Clearing sorting keeps rows in the order LoadView adds them.
                view.ClearSorting();
            }

            GridView view_extra_detail = (GridView)this.gridControl_extra_detail.MainView;
            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl_extra_detail, this.Font);
            view_extra_detail.OptionsView.ColumnAutoWidth = true;

            if (view_extra_detail != null)
            {
                KnDevexpressFunc.gridviewColumnClearAll(view_extra_detail);
                KnDevexpressFunc.gridviewColumnAdd(view_extra_detail, "할증구분", "extra_type", 70, true, HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(view_extra_detail, "요금", "extra_cost_by_type", 50, true, HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(view_extra_detail, "메모", "extra_memo", 200, true, HorzAlignment.Near, true, false);
                // The surcharge rows then appear in the fixed order LoadView adds them.
                view_extra_detail.ClearSorting();
            }
        }

        /// <summary>
        /// Builds typed empty tables, binds them, then adds rows through the views: each AddNewRow
        /// starts a row, SetRowCellValue fills it and UpdateCurrentRow commits it before the next
        /// one starts.
        /// </summary>
        private void LoadView(long order_id)
        {
            ObjOrderShop objOrderShop = new ObjOrderShop();
            // Every amount shown below is read from fields this call fills.
            objOrderShop.loadOrderDeliveryCostDetailFromDB(order_id);


            DataTable dtCost = new DataTable();
            // Amounts are int columns; the display handlers turn them back into numbers with
            // parseInt32 before formatting.
            KnUtil.insureTableColumn(ref dtCost, "delivery_cost", typeof(int));
            KnUtil.insureTableColumn(ref dtCost, "basic_cost", typeof(int));
            KnUtil.insureTableColumn(ref dtCost, "added_cost", typeof(int));
            KnUtil.insureTableColumn(ref dtCost, "calculated_extra_cost", typeof(int));
            KnUtil.insureTableColumn(ref dtCost, "area_added_cost", typeof(int));
            KnUtil.insureTableColumn(ref dtCost, "area_extra_cost", typeof(int));
            // The table is bound empty; rows are added afterwards through the view.
            gridControl.SetDataSourceAllowNullAndReadOnly(dtCost);


            DataTable dtExtra = new DataTable();
            KnUtil.insureTableColumn(ref dtExtra, "extra_type", typeof(string));
            KnUtil.insureTableColumn(ref dtExtra, "extra_cost_by_type", typeof(int));
            KnUtil.insureTableColumn(ref dtExtra, "extra_memo", typeof(string));
            gridControl_extra_detail.SetDataSourceAllowNullAndReadOnly(dtExtra);


            //1. 배달요금
            gridView.AddNewRow();
            // Both the fee and the basic fee include margin_cost. For example, shop_cost 4000 and
            // margin_cost 500 show as 4500.
            gridView.SetRowCellValue(gridView.GetRowHandle(gridView.DataRowCount), "delivery_cost", objOrderShop.shop_cost + objOrderShop.margin_cost);
            gridView.SetRowCellValue(gridView.GetRowHandle(gridView.DataRowCount), "basic_cost", objOrderShop.basic_cost + objOrderShop.margin_cost);
            gridView.SetRowCellValue(gridView.GetRowHandle(gridView.DataRowCount), "added_cost", objOrderShop.added_cost);
            gridView.SetRowCellValue(gridView.GetRowHandle(gridView.DataRowCount), "calculated_extra_cost", objOrderShop.calculated_extra_cost);
            gridView.SetRowCellValue(gridView.GetRowHandle(gridView.DataRowCount), "area_added_cost", objOrderShop.area_added_cost);
            gridView.SetRowCellValue(gridView.GetRowHandle(gridView.DataRowCount), "area_extra_cost", objOrderShop.area_extra_cost);
            // Commits the single fee row; this grid only ever holds this one row.
            gridView.UpdateCurrentRow();

            //2.1 요금제할증
            gridView_extra_detail.AddNewRow();
            // The type labels are the only text in the extra_type column; the memo handler
            // compares against one of them.
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_type", "요금제할증");
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_cost_by_type", objOrderShop.extra_cost);
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_memo", "");
            gridView_extra_detail.UpdateCurrentRow();

            //2.2 요일할증
            gridView_extra_detail.AddNewRow();
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_type", "요일할증");
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_cost_by_type", objOrderShop.weekday_extra_cost);
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_memo", "");
            gridView_extra_detail.UpdateCurrentRow();

            //2.3 시간할증
            gridView_extra_detail.AddNewRow();
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_type", "시간할증");
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_cost_by_type", objOrderShop.time_extra_cost);
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_memo", "");
            gridView_extra_detail.UpdateCurrentRow();

            //2.5 날씨할증
            gridView_extra_detail.AddNewRow();
            // This label must match exactly the weather string tested in
            // gridView_extra_detail_CustomDrawCell, or the replacement memo is never shown.
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_type", "날씨할증");
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_cost_by_type", objOrderShop.weather_extra_cost);
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_memo", "");
            gridView_extra_detail.UpdateCurrentRow();

            //2.6 픽업할증
            gridView_extra_detail.AddNewRow();
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_type", "픽업할증");
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_cost_by_type", objOrderShop.pickup_extra_cost);
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_memo", "");
            gridView_extra_detail.UpdateCurrentRow();

            //2.7 기타할증
            gridView_extra_detail.AddNewRow();
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_type", "기타할증");
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_cost_by_type", objOrderShop.something_extra_cost);
            // Only this row carries a memo from the order; every other memo is an empty string.
            gridView_extra_detail.SetRowCellValue(gridView_extra_detail.GetRowHandle(gridView_extra_detail.DataRowCount), "extra_memo", objOrderShop.something_extra_cost_memo);
            gridView_extra_detail.UpdateCurrentRow();

            // Focuses the first row of each grid after loading.
            gridView.FocusedRowHandle = 0;
            gridView_extra_detail.FocusedRowHandle = 0;
        }

        /// <summary>
        /// Formats the four main amount columns as money. Rows without a data source index, and
        /// senders that are not exactly GridView, are skipped. gridView_CustomDrawCell sets the
        /// drawn text again for added_cost and calculated_extra_cost.
        /// </summary>
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex < 0 || sender.GetType() != typeof(GridView))
                return;

            try
            {
                string column_name = e.Column.FieldName;

                if (column_name == "delivery_cost" || column_name == "basic_cost" ||
                   column_name == "added_cost" || column_name == "calculated_extra_cost")
                {
                    if (e.Value != null)
                    {
                        // The value goes through ToString and parseInt32 before formatMoney. Any
                        // exception is swallowed, so the cell keeps its default text.
                        e.DisplayText = KnUtil.formatMoney(KnUtil.parseInt32(e.Value.ToString()));
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same money formatting as gridView_CustomColumnDisplayText, applied to the single amount
        /// column of the surcharge grid.
        /// </summary>
        private void gridView_extra_detail_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex < 0 || sender.GetType() != typeof(GridView))
                return;

            try
            {
                string column_name = e.Column.FieldName;

                if (column_name == "extra_cost_by_type")
                {
                    if (e.Value != null)
                    {
                        e.DisplayText = KnUtil.formatMoney(KnUtil.parseInt32(e.Value.ToString()));
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Replaces the drawn text of the added and surcharge cells with the amount followed by the
        /// matching area amount in parentheses. For example, added_cost 1000 with area_added_cost
        /// 300 shows as formatMoney(1000) followed by "(+" formatMoney(300) ")". The form caption
        /// states the bracketed area amount is part of the cell's amount.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 || sender.GetType() != typeof(GridView))
                return;

            try
            {
                string column_name = e.Column.FieldName;

                switch (column_name)
                {
                    case "added_cost":
                        {
                            // Reads the hidden area amount from the same row. If the value is
                            // null, ToString throws and the catch leaves the text already set by
                            // the display-text handler.
                            int area_added_cost = KnUtil.parseInt32(gridView.GetRowCellValue(e.RowHandle, "area_added_cost").ToString());

                            // Zero or negative area amounts show the plain formatted amount with
                            // no brackets.
                            if (area_added_cost > 0)
                            {
                                e.DisplayText = String.Format("{0}(+{1})", KnUtil.formatMoney(KnUtil.parseInt32(e.CellValue.ToString())), KnUtil.formatMoney(area_added_cost));
                            }
                            else
                            {
                                e.DisplayText = KnUtil.formatMoney(KnUtil.parseInt32(e.CellValue.ToString()));
                            }
                            break;
                        }
                    case "calculated_extra_cost":
                        {
                            // Same lookup as the added_cost case, using area_extra_cost for the
                            // surcharge cell.
                            int area_extra_cost = KnUtil.parseInt32(gridView.GetRowCellValue(e.RowHandle, "area_extra_cost").ToString());

                            if (area_extra_cost > 0)
                            {
                                e.DisplayText = String.Format("{0}(+{1})", KnUtil.formatMoney(KnUtil.parseInt32(e.CellValue.ToString())), KnUtil.formatMoney(area_extra_cost));
                            }
                            else
                            {
                                e.DisplayText = KnUtil.formatMoney(KnUtil.parseInt32(e.CellValue.ToString()));
                            }
                            break;
                        }
                    // Other columns keep the text from gridView_CustomColumnDisplayText.
                    default:
                        {
                            break;
                        }
                }          
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Only the memo column is changed. When a brand company id is set and the weather row has
        /// a positive amount, the memo is replaced by a fixed note ("배달 수행 대리점 기준"). Otherwise the
        /// stored memo is drawn.
        /// </summary>
        private void gridView_extra_detail_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 || sender.GetType() != typeof(GridView))
                return;

            try
            {
                string column_name = e.Column.FieldName;

                if (column_name == "extra_memo")
                {
                    // Reads the type and amount of the row being drawn from the view; the amount
                    // is parsed back to an int to test for above zero.
                    string extra_type = gridView_extra_detail.GetRowCellValue(e.RowHandle, "extra_type").ToString();
                    int extra_cost_by_type = KnUtil.parseInt32(gridView_extra_detail.GetRowCellValue(e.RowHandle, "extra_cost_by_type").ToString());

                    if (m_brand_company_id > 0 && extra_type == "날씨할증" && extra_cost_by_type > 0)
                    {
                        e.DisplayText = "배달 수행 대리점 기준";
                    }
                    else
                    {
                        // Rows added with an empty memo draw as an empty string.
                        e.DisplayText = e.CellValue.ToString();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl_extra_detail = new DevExpress.XtraGrid.GridControl();
            this.gridView_extra_detail = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_extra_detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_extra_detail)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(484, 62);
            this.gridControl.TabIndex = 4;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            // 
            // gridControl_extra_detail
            // 
            this.gridControl_extra_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_extra_detail.Location = new System.Drawing.Point(0, 62);
            this.gridControl_extra_detail.MainView = this.gridView_extra_detail;
            this.gridControl_extra_detail.Name = "gridControl_extra_detail";
            this.gridControl_extra_detail.Size = new System.Drawing.Size(484, 171);
            this.gridControl_extra_detail.TabIndex = 5;
            this.gridControl_extra_detail.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_extra_detail});
            // 
            // gridView_extra_detail
            // 
            this.gridView_extra_detail.GridControl = this.gridControl_extra_detail;
            this.gridView_extra_detail.Name = "gridView_extra_detail";
            this.gridView_extra_detail.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveHorzScroll;
            this.gridView_extra_detail.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_extra_detail_CustomDrawCell);
            this.gridView_extra_detail.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_extra_detail_CustomColumnDisplayText);
            // 
            // FormPopupShopCostDetail
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(484, 233);
            this.Controls.Add(this.gridControl_extra_detail);
            this.Controls.Add(this.gridControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormPopupShopCostDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "요금상세 : 구역요금은 추가요금 또는 할증요금에 포함 (괄호 안)";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_extra_detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_extra_detail)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
