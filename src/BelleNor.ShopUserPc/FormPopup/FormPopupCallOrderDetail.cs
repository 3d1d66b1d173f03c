/*
 * Shows the product lines of one call in a popup grid. The constructor builds the grid columns
 * first, then SearchData runs the csp_ShopCallProduct_list procedure with the login key and the
 * stored call id and binds the returned table. While the grid paints,
 * gridView_call_list_CustomDrawCell rewrites the text of the sequence, quantity and price cells.
 * With KeyPreview on, Escape closes the form wherever focus sits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormPopup
{
    public partial class FormPopupCallOrderDetail : XtraForm
    {
        // load_object_key: call_id
        long m_load_object_key;

        public FormPopupCallOrderDetail(FormDlgCallOrderAdd _parent, long load_object_key)
        {
            // 폼 초기화
            this.InitializeComponent();
            this.ShowInTaskbar = false;
            // Lets the form's KeyDown handler see Escape before the focused grid does, so the
            // popup closes even while a cell has focus.
            this.KeyPreview = true;

            this.m_load_object_key = load_object_key;

            // Columns, summaries and the view_seq sort are set up before SearchData binds data, so
            // the table is shown with this layout from the first paint.
            this.initView();
            this.SearchData();
        }

        public void initView()
        {
            // This is a direct cast, so it throws if MainView is not a GridView; only a null
            // MainView skips the column setup below.
            GridView mainView = (GridView)this.gridControl.MainView;
            gridView_call_list.FocusRectStyle = DrawFocusRectStyle.None;
            gridView_call_list.OptionsView.ShowIndicator = false; // 행 인디케이터 보여주기 옵션.
            gridView_call_list.OptionsView.ShowFooter = true;
            gridView_call_list.OptionsMenu.EnableColumnMenu = false;
            gridView_call_list.OptionsCustomization.AllowSort = false;
            gridView_call_list.OptionsCustomization.AllowFilter = false;
            gridView_call_list.OptionsFilter.AllowAutoFilterConditionChange = DefaultBoolean.False; // 그리드 필터기능 비활성화
            this.gridControl.gridviewSetCommonStyle(this.Font); // 그리드뷰 세팅
            gridView_call_list.OptionsBehavior.Editable = true;

            // 컬럼 생성전에 모든 컬럼 삭제
            if (mainView != null)
            {
                mainView.gridviewColumnClearAll();
                mainView.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;

                gridView_call_list.gridviewColumnAdd("구분", "view_seq", 60, false, HorzAlignment.Near, true, false);
                gridView_call_list.gridviewColumnAdd("그룹", "shop_product_group_code", 60, false, HorzAlignment.Near, true, false);
                gridView_call_list.gridviewColumnAdd("그룹명", "shop_product_group_name", 60, false, HorzAlignment.Near, true, false);
                gridView_call_list.gridviewColumnAdd("옵션", "shop_product_option_id", 90, false, HorzAlignment.Far, true, false);
                gridView_call_list.gridviewColumnAdd("옵션명", "shop_product_option_name", 90, false, HorzAlignment.Far, true, false);
                gridView_call_list.gridviewColumnAdd("옵션금액", "shop_product_option_price", 90, false, HorzAlignment.Far, true, false);
                // This column's text is set in gridView_call_list_CustomDrawCell from the row
                // position and view_seq, not taken as a plain cell value.
                gridView_call_list.gridviewColumnAdd("순번", "display_index", 70, true, HorzAlignment.Far, true, false);
                gridView_call_list.gridviewColumnAdd("품번", "shop_product_code", 100, false, HorzAlignment.Near, true, false);
                gridView_call_list.gridviewColumnAdd("품명", "shop_product_name", 200, true, HorzAlignment.Near, true, false);
                gridView_call_list.gridviewColumnAdd("수량", "shop_product_qty", 40, true, HorzAlignment.Far, false, true);
                gridView_call_list.gridviewColumnAdd("금액", "shop_product_price", 90, true, HorzAlignment.Far, true, false);

                // GridView Summary
                gridView_call_list.gridviewViewSummaryAdd("shop_product_name", SummaryItemType.Max, "합계금액");
                gridView_call_list.gridviewViewSummaryAdd("shop_product_qty", SummaryItemType.Custom, " ");
                gridView_call_list.gridviewViewSummaryAdd("shop_product_price", SummaryItemType.Sum, "{0:#,##0}");
            }

            // 첫번째 정렬 "view_seq" 오름차순 기본 정렬 설정
            if (gridView_call_list.Columns["view_seq"] != null)
            {
                // The ascending view_seq sort decides row order, and that order is what the
                // 1-based numbers in the display_index column count.
                gridView_call_list.Columns["view_seq"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
        }

        private void SearchData()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // 기존 내역 clear
                this.getGridViewDataSource().Clear();

                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    // Database connection
                    if (!conn.openDB())
                    {
                        // Returning inside the try still runs the finally block, so the wait
                        // cursor is reset.
                        return;
                    }

                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("call_id", this.m_load_object_key);
                    DataTable dt_call = conn.execDatatableProcedure("csp_ShopCallProduct_list");
                    // A null table leaves the grid with the empty table bound above.
                    if (dt_call == null) { return; }

                    this.setGridView_call_list_DataSource(dt_call);
                }
            }
            catch (Exception e)
            {
                // The exception is reported and not rethrown, so the constructor still finishes
                // and the form can open with an empty grid.
                AppCore.detectException(e.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        ///  gridView_call_list 데이터 소스 가져오기 (가져온 소스를 수정하면, gridview에 반영됨)
        /// </summary>
        public DataTable getGridViewDataSource()
        {
            // Returns the table already bound, so edits made to it show in the grid; only when
            // nothing is bound is a new table with the call schema created and bound.
            DataTable dt = (DataTable)this.gridControl.DataSource;
            if (dt != null) { return dt; }

            dt = new DataTable();
            ObjShopCall.makeTableSchema(ref dt);
            this.gridControl.SetDataSourceAllowNullAndReadOnly(dt);
            return dt;
        }

        /// <summary>
        /// gridView_call_list 에 데이터 소스 적용하기
        /// </summary>
        public void setGridView_call_list_DataSource(DataTable dt)
        {
            // The fetched table replaces the one bound before, so later getGridViewDataSource
            // calls return this table.
            ObjShopCall.makeTableSchema(ref dt);
            this.gridControl.SetDataSourceAllowNullAndReadOnly(dt);
        }


        private void FormPopupCallOrderDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }


        /// <summary>
        /// 그리드 커스텀 그리기 (셀 단위)
        /// * DevExpress.XtraGrid Manual 참조
        /// </summary>
        private void gridView_call_list_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Returns only when both hold: the row handle is negative and the sender's exact type
            // is not GridView.
            if (e.RowHandle < 0 && sender.GetType() != typeof(GridView)) { return; }
            try
            {
                string column_name = e.Column.FieldName;
                switch (column_name)
                {
                    // *할인, *서비스
                    case "display_index":
                        // The default text is the 1-based row position, for example "1" for row
                        // handle 0; view_seq 1 turns it into "*할인" and view_seq 2 into "*서비스". If
                        // view_seq is not a boxed int, the cast throws, the empty catch swallows
                        // it, and the number stays.
                        e.DisplayText = (e.RowHandle + 1).ToString();
                        switch ((int)this.gridView_call_list.GetRowCellValue(e.RowHandle, "view_seq"))
                        {
                            case 1:
                                e.DisplayText = "*할인";
                                break;
                            case 2:
                                e.DisplayText = "*서비스";
                                break;
                            default:
                                break;
                        }
                        break;

                    // 수량(qty)은 0 일때 공백으로, 금액(price)은 0 일때 "0"으로 표시한다.
                    case "shop_product_qty":
                        // Only a null cell counts as 0 here; a DBNull value fails the int cast and
                        // the empty catch leaves the grid's own text. For example, a qty of 0
                        // shows as blank, while any other qty goes through formatMoney.
                        int qty = (e.CellValue == null) ? 0 : (int)e.CellValue;
                        e.DisplayText = qty == 0 ? "" : qty.formatMoney();
                        break;
                    case "shop_product_price":
                        int price = (e.CellValue == null) ? 0 : (int)e.CellValue;
                        // Unlike the quantity, a zero price is shown as "0" rather than left
                        // blank.
                        e.DisplayText = price == 0 ? "0" : price.formatMoney();
                        break;
                    default:
                        break;
                }

            }
            catch (Exception) { }
        }
    }
}
