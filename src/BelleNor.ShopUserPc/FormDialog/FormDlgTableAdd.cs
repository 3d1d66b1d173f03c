/*
 * Runs a borderless dialog that takes and edits the order for one shop table. The left grid holds
 * the order lines. The right side shows product groups and a three-column panel of product
 * buttons, filtered by the major and minor group combos. Clicking a product button adds a line or
 * increments an existing one, after an option popup when the product has options; discount,
 * quantity and open-price values come back from number popups through OnMyCallbackFunc into the
 * same bound DataTable. Lines are told apart by view_seq: 0 for ordinary items, 1 for the discount
 * line and 2 for service items. A user close hides the form rather than closing it, so the grid
 * keeps its lines between showings.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Printer;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// Dialog tied to one table number fixed at construction. Its order lines live in the DataTable
    /// bound to gridControl, and every edit method reads that table back through
    /// getGridViewDataSource instead of keeping a separate copy.
    /// </summary>
    public class FormDlgTableAdd : FormDlgBase
    {
        /// <summary>
        /// Keys stored in combo_sort as integer strings. initMenu and sortMenuByCondition switch on
        /// the parsed value: 0 sorts the menu buttons by view_seq and 1 by product_name.
        /// </summary>
        public enum MENU_SORT_SEQ
        {
            INDEX = 0,
            NAME = 1
        }

        /// <summary>
        /// Win32 non-client left-button-down message and caption hit-test code.
        /// panel_caption_MouseDown sends them so that dragging the caption panel moves this
        /// borderless window as if its title bar were dragged.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0x00A1;
        public readonly int HT_CAPTION = 0x02;

        /// <summary>
        /// Table number passed in by the caller. It is the key for loading, clearing, saving and
        /// completing this table's order lines.
        /// </summary>
        private int m_table_num;
        /// <summary>
        /// One shared object reused for every save. saveObject and Button_completed overwrite its
        /// totals and per-line fields before each call into it.
        /// </summary>
        private ObjShopTable m_obj_ShopTable = new ObjShopTable();
        /// <summary>
        /// Created once in initChildForm and shown modelessly by showCalculationAmount. It stays
        /// alive so FormClosing can reset and hide it together with this dialog.
        /// </summary>
        FormPopupCalculationAmount m_FormPopupCalculationAmount;

        /// <summary>
        /// Last product table passed to initMenu. It starts as an empty table with no columns,
        /// which makes sortMenuByCondition return early until products have been loaded.
        /// </summary>
        private DataTable m_dt_menu = new DataTable();
        /// <summary>
        /// Number of product buttons placed side by side before the menu layout starts a new line.
        /// </summary>
        private const int MENU_ITEM_MAX_COL = 3;

        /// <summary>
        /// Used together with ReleaseCapture to start a window drag from the caption panel.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(
            IntPtr hWnd,      // Handle to window.
            int Msg,          // Message.
            int wParam,       // First message parameter.
            int lParam        // Second message parameter.
            );

        /// <summary>
        /// Releases the mouse capture the caption panel took on mouse down, so the caption message
        /// sent next is handled as a drag of the window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// The order of these steps matters. InitializeComponent creates the controls every later
        /// step touches. initDlgControl fills the group and sort combos, which LoadProduct reads
        /// for its query parameters and initMenu reads for its sort. setDialogData runs last and
        /// loads the table's saved lines into the grid.
        /// </summary>
        public FormDlgTableAdd(System.Windows.Forms.Form _parent, int _table_num, string _caption_name)
        {
            m_table_num = _table_num;

            InitializeComponent();

            setBaseFormBorderNone(_parent, null, DLG_TYPE.TABLE_ADD);
            // This caption is also the heading that button_print_Click sends to the printer.
            textEdit_table_caption.Text = _caption_name;
            initDlgControl();
            // The calculation popup must exist before showCalculationAmount or
            // FormDlgTableAdd_FormClosing use it.
            initChildForm();
            initView();
            LoadProduct();
            LoadProductGroup();
            setDialogData();
        }

        /// <summary>
        /// Marshals an open-price value onto the UI thread with Invoke when called from another
        /// thread, because SetProductNoNamePrice changes the table bound to the grid.
        /// </summary>
        private void OnProductNoNamePriceCallBack(int _price)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    SetProductNoNamePrice(_price);
                }));
            }
            else
            {
                SetProductNoNamePrice(_price);
            }
        }

        /// <summary>
        /// Sets the single open-price line, which is the row with product code "0" and view_seq 0.
        /// If no such row exists, a new line with quantity 1 is inserted ahead of any discount
        /// line. Otherwise the first match is overwritten, so entering 7000 and then 5000 leaves
        /// one line priced 5000, not two lines.
        /// </summary>
        private void SetProductNoNamePrice(object _obj)
        {
            // A null value is treated as price 0.
            int _price = _obj != null ? _obj.ToString().parseInt32() : 0;

            DataTable dt = getGridViewDataSource();
            if (dt != null)
            {
                // The filter uses DataTable expression syntax, and the code is quoted because
                // shop_product_code is filled with strings such as "0".
                DataRow[] rows = dt.Select("shop_product_code = '0' AND view_seq = 0");

                ObjShopCallProduct obj = new ObjShopCallProduct();
                obj.shop_product_code = "0";
                obj.shop_product_name = "*임의상품";
                obj.shop_product_qty = 1;
                obj.shop_product_price = _price;

                // No open-price row yet: build one and insert it through InsertGridProductDataRow,
                // which keeps the discount line after it.
                if (rows == null || rows.Length == 0)
                {
                    DataRow dr = dt.NewRow();
                    ObjShopCallProduct.setTableData(ref dr, obj);
                    InsertGridProductDataRow(dr);
                }
                else if (rows[0] != null)
                {
                    // Existing row: every field of obj is written over it, which also resets its
                    // quantity to 1.
                    ObjShopCallProduct.setTableData(ref rows[0], obj);
                }
            }
        }

        /// <summary>
        /// Single entry point for values returned by the popups, chosen by the dialog type that
        /// reports them. CALL_DISCOUNT sets the discount line, CALL_QTY sets the focused line's
        /// quantity, and CALL_AMOUNT sets the open-price line. Off the UI thread each case runs
        /// through Invoke. Any other DLG_TYPE is ignored in both branches.
        /// </summary>
        private void OnMyCallbackFunc(DLG_TYPE _who, object _obj)
        {
            if (this.InvokeRequired)
            {
                switch (_who)
                {
                    case DLG_TYPE.CALL_DISCOUNT:
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            SetCallProductDiscount(_obj);
                        }));
                        break;
                    case DLG_TYPE.CALL_QTY:
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            SetCallProductQty(_obj);
                        }));
                        break;
                    case DLG_TYPE.CALL_AMOUNT:
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            SetProductNoNamePrice(_obj);
                        }));
                        break;

                }
            }
            else
            {
                switch (_who)
                {
                    case DLG_TYPE.CALL_DISCOUNT:
                        SetCallProductDiscount(_obj);
                        break;
                    case DLG_TYPE.CALL_QTY:
                        SetCallProductQty(_obj);
                        break;
                    case DLG_TYPE.CALL_AMOUNT:
                        SetProductNoNamePrice(_obj);
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the entered discount as a negative price on the one view_seq 1 row, so it
        /// subtracts wherever the price column is summed. Entering 3000 gives a row priced -3000. A
        /// later amount replaces that price rather than adding to it.
        /// </summary>
        private void SetCallProductDiscount(object _obj)
        {
            int _price = _obj != null ? _obj.ToString().parseInt32() : 0;
            // Sign flip: 3000 becomes -3000.
            _price = _price * -1;

            DataTable dt = getGridViewDataSource();
            if (dt != null)
            {
                // Only the first view_seq 1 row is used, so the discount is kept as one row.
                DataRow[] rows = dt.Select("view_seq = 1");

                ObjShopCallProduct obj = new ObjShopCallProduct();
                if (rows == null || rows.Length == 0)
                {
                    // A new discount row gets code "0" and is appended at the very end.
                    // InsertGridProductDataRow later inserts ordinary items in front of it.
                    obj.shop_product_code = "0";
                    obj.shop_product_price = _price;
                    obj.view_seq = 1;
                    DataRow dr = dt.NewRow();
                    ObjShopCallProduct.setTableData(ref dr, obj);
                    dt.Rows.InsertAt(dr, dt.Rows.Count);
                }
                else if (rows[0] != null)
                {
                    // Existing row: its fields are reloaded first, so that only the price changes
                    // when it is written back.
                    obj.setObj(rows[0]);
                    obj.shop_product_price = _price;
                    ObjShopCallProduct.setTableData(ref rows[0], obj);
                }
            }
        }

        /// <summary>
        /// Applies a new quantity from the number popup to the focused line and rescales its price
        /// through the current unit price. With price 9000 and quantity 3 the unit price is 3000,
        /// so a new quantity of 5 gives 15000.
        /// </summary>
        private void SetCallProductQty(object _obj)
        {
            // Despite its name, _price holds the new quantity here; null becomes 0.
            int _price = _obj != null ? _obj.ToString().parseInt32() : 0;
            // With no focused row there is nothing to change, so the value is dropped silently.
            if (gridView_call_list.FocusedRowHandle < 0)
            {
                return;
            }

            DataTable dt = getGridViewDataSource();
            if (dt != null)
            {
                ObjShopCallProduct obj = new ObjShopCallProduct();
                DataRow current_row = gridView_call_list.GetFocusedDataRow();
                obj.setObj(current_row);

                // The discount line has no quantity, so a quantity is refused with a message.
                if (1 == obj.view_seq)
                {
                    KnDevexpressFunc.showMessage("할인 항목은 수량을 입력할 수 없습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The lookup matches the product code across all view_seq values, but the update
                // itself is written to the focused row.
                string sql = string.Format("shop_product_code = '{0}'", obj.shop_product_code);
                DataRow[] rows = dt.Select(sql);
                if (rows != null && rows[0] != null)
                {
                    // Unit price is the line total divided by its quantity in integer division:
                    // 9000 / 3 = 3000.
                    int _o_price = obj.shop_product_price / obj.shop_product_qty;

                    obj.shop_product_qty = _price;
                    obj.shop_product_price = _o_price * _price;
                    ObjShopCallProduct.setTableData(ref current_row, obj);
                }
            }

        }

        /// <summary>
        /// Public reload hook. It refreshes the order grid from the server through SearchData.
        /// </summary>
        public void setDialogData()
        {
            SearchData();
        }

        /// <summary>
        /// Configures both grids. The order grid gets its columns, editing, sort and footer totals;
        /// the group grid gets an id column and a name column. Columns are bound by field name, so
        /// these names have to match the columns of the DataTable later bound to each grid.
        /// </summary>
        public void initView()
        {
            GridView m_view = (GridView)this.gridControl.MainView;


            gridView_call_list.FocusRectStyle = DrawFocusRectStyle.None;
            gridView_call_list.OptionsView.ShowIndicator = false;
            gridView_call_list.OptionsView.ShowFooter = true;
            gridView_call_list.OptionsMenu.EnableColumnMenu = false;
            gridView_call_list.OptionsCustomization.AllowSort = false;
            gridView_call_list.OptionsCustomization.AllowFilter = false;
            gridView_call_list.OptionsFilter.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;

            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl, this.Font);
            // Editing is enabled for the whole view so that the quantity cell can be changed;
            // gridView_call_list_CellValueChanged handles those edits.
            this.gridView_call_list.OptionsBehavior.Editable = true;


            if (m_view != null)
            {
                KnDevexpressFunc.gridviewColumnClearAll(m_view);
                m_view.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;

                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "구분", "view_seq", 60, false, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "그룹", "shop_product_group_code", 60, false, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "그룹명", "shop_product_group_name", 60, false, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "옵션", "shop_product_option_id", 90, false, DevExpress.Utils.HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "옵션명", "shop_product_option_name", 90, false, DevExpress.Utils.HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "옵션금액", "shop_product_option_price", 90, false, DevExpress.Utils.HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "순번", "display_index", 70, true, DevExpress.Utils.HorzAlignment.Far, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "품번", "shop_product_code", 100, false, DevExpress.Utils.HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "품명", "shop_product_name", 200, true, DevExpress.Utils.HorzAlignment.Near, true, false);
                // Quantity is the column whose edits trigger the price recalculation in
                // gridView_call_list_CellValueChanged.
                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "수량", "shop_product_qty", 50, true, DevExpress.Utils.HorzAlignment.Far, false, true);
                KnDevexpressFunc.gridviewColumnAdd(gridView_call_list, "금액", "shop_product_price", 90, true, DevExpress.Utils.HorzAlignment.Far, true, false);

                // In the footer, the name column shows a fixed caption while quantity and price
                // are summed. Because the discount row carries a negative price, the price total
                // is already net of the discount.
                KnDevexpressFunc.gridviewViewSummaryAdd(gridView_call_list, "shop_product_name", DevExpress.Data.SummaryItemType.Max, "합계");
                KnDevexpressFunc.gridviewViewSummaryAdd(gridView_call_list, "shop_product_qty", DevExpress.Data.SummaryItemType.Sum, "{0:#,##0}");
                KnDevexpressFunc.gridviewViewSummaryAdd(gridView_call_list, "shop_product_price", DevExpress.Data.SummaryItemType.Sum, "{0:#,##0}");
            }

            // 그룹의 순번 순으로 정렬
            if (this.gridView_call_list.Columns[ObjShopCallProduct.db_col_view_seq] != null)
            {
                // With view_seq ascending, ordinary items (0) are shown first, then the discount
                // line (1), then service lines (2).
                this.gridView_call_list.Columns[ObjShopCallProduct.db_col_view_seq].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }



            // Product group grid, used as a quick way to pick an entry in the major group combo.
            GridView _grid = (GridView)this.gridControl_product_group.MainView;

            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl_product_group, this.Font);

            if (_grid != null)
            {
                KnDevexpressFunc.gridviewColumnClearAll(_grid);
                _grid.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;

                KnDevexpressFunc.gridviewColumnAdd(gridView_product_group, "키", ObjShopProductGroup.db_product_group_id, 100, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(gridView_product_group, "대분류", ObjShopProductGroup.db_product_group_name, 100, true, DevExpress.Utils.HorzAlignment.Near, true, false);
            }
        }

        /// <summary>
        /// Fills the major group combo with a placeholder keyed null, an unclassified entry keyed
        /// "0", and then each group from the database. It also fills the sort combo with the
        /// MENU_SORT_SEQ keys. LoadProduct turns the null and "0" keys into -1 and 0 for the
        /// product query.
        /// </summary>
        public void initDlgControl()
        {
            KnDevexpressFunc.ComboBoxAddItem(this.combo_major_search, null, "대분류");
            KnDevexpressFunc.ComboBoxAddItem(this.combo_major_search, "0", "<미분류>");
            List<ObjShopProductGroup> cat_list = ObjShopProductGroup.loadShopProductGroupList();
            foreach (ObjShopProductGroup data in cat_list)
            {
                KnDevexpressFunc.ComboBoxAddItem(this.combo_major_search, data.m_product_group_id.ToString(), data.m_product_group_name.ToString());
            }
            this.combo_major_search.SelectedIndex = 0;

            KnDevexpressFunc.ComboBoxAddItem(combo_sort, ((int)MENU_SORT_SEQ.INDEX).ToString(), "순번순");
            KnDevexpressFunc.ComboBoxAddItem(combo_sort, ((int)MENU_SORT_SEQ.NAME).ToString(), "이름순");
            // The default sort is by index, meaning view_seq.
            KnDevexpressFunc.ComboBoxSetSelectByKey(combo_sort, ((int)MENU_SORT_SEQ.INDEX).ToString(), true);
        }

        /// <summary>
        /// Creates the calculation popup once and wires it to OnMyCallbackFunc, so whatever value
        /// it reports reaches the order grid.
        /// </summary>
        private void initChildForm()
        {
            if (m_FormPopupCalculationAmount == null)
            {
                m_FormPopupCalculationAmount = new FormPopupCalculationAmount(this, new MyCallbackFunc(OnMyCallbackFunc));
            }
        }

        /// <summary>
        /// Replaces the order grid contents with the lines stored for this table. The grid table is
        /// cleared before the query, so a failed connection or a null result leaves the grid empty
        /// rather than showing old lines. Errors go to AppCore.detectException, and the wait cursor
        /// is restored in finally.
        /// </summary>
        private void SearchData()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Clearing goes through getGridViewDataSource, which creates and binds an empty
                // schema table on first use.
                getGridViewDataSource().Clear();

                DataTable dt = null;

                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == true)
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        conn.addParameter("table_num", m_table_num);
                        dt = conn.execDatatableProcedure("csp_ShopTableProduct_list");
                    }
                }

                if (dt != null)
                {
                    setGridView_DataSource(dt);
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the table bound to the order grid. When nothing is bound yet, it creates a
        /// table, gives it the ObjShopCallProduct schema and binds it first, so callers get back
        /// the grid's own data source.
        /// </summary>
        public DataTable getGridViewDataSource()
        {
            DataTable dt = (DataTable)this.gridControl.DataSource;

            if (dt == null)
            {
                dt = new DataTable();
                if (dt != null)
                {
                    ObjShopCallProduct.makeTableSchema(ref dt);

                    GridControlExtensions.SetDataSourceAllowNullAndReadOnly(this.gridControl, dt);
                }
            }

            return dt;
        }

        /// <summary>
        /// Runs makeTableSchema on the server result before binding it, the same step
        /// getGridViewDataSource applies to a new table.
        /// </summary>
        public void setGridView_DataSource(DataTable dt)
        {
            ObjShopCallProduct.makeTableSchema(ref dt);

            GridControlExtensions.SetDataSourceAllowNullAndReadOnly(this.gridControl, dt);
        }

        /// <summary>
        /// Queries the products for the selected major and minor group and rebuilds the product
        /// buttons through initMenu. A combo whose selected key is null (its placeholder) is sent
        /// as -1, the unclassified entry as 0, and any other entry as its group id.
        /// </summary>
        public void LoadProduct()
        {
            int _shop_id = AppCore.Instance.LoginUserShopID;

            this.Cursor = Cursors.WaitCursor;

            try
            {
                DataTable dt = null;

                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == true)
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("shop_id", _shop_id);
                        conn.addParameter("product_group_id", (KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search) == null) ? -1 : KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search).parseInt32());
                        conn.addParameter("product_parent_id", (KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_minor_search) == null) ? -1 : KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_minor_search).parseInt32());

                        dt = conn.execDatatableProcedure("csp_ShopProduct_list");
                    }
                }

                if (dt != null)
                {
                    // A null result skips initMenu and leaves the existing buttons in place.
                    initMenu(dt);
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Rebuilds the minor combo whenever the major selection changes, then reloads products.
        /// Index 0 is the major placeholder: the minor combo is left with only its placeholder and
        /// unclassified entries, and the method returns before LoadProduct. A positive group id
        /// also loads that group's subgroups.
        /// </summary>
        private void combo_major_search_EditValueChanged(object sender, EventArgs e)
        {
            if (combo_major_search.SelectedIndex == 0)
            {
                combo_minor_search.Properties.Items.Clear();
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, null, "소분류");
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, "0", "<미분류>");

                combo_minor_search.SelectedIndex = 0;
                return;
            }
            else
            {
                combo_minor_search.Properties.Items.Clear();
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, null, "소분류");
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, "0", "<미분류>");

                if (KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search) != null)
                {
                    int cat_id = KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search).parseInt32();
                    // The unclassified entry parses to 0, so only real groups query for subgroups.
                    if (0 < cat_id)
                    {
                        List<ObjShopProductGroup> cat_list = ObjShopProductGroup.loadShopProductGroupMinorList(cat_id);
                        foreach (ObjShopProductGroup data in cat_list)
                        {
                            KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, data.m_product_group_id.ToString(), data.m_product_group_name.ToString());
                        }
                    }
                }
                // Index 0 puts the minor combo on its placeholder, whose null key LoadProduct
                // sends as -1.
                combo_minor_search.SelectedIndex = 0;
            }

            LoadProduct();
        }

        /// <summary>
        /// Any change of minor group reloads the product buttons for the current pair of
        /// selections.
        /// </summary>
        private void combo_minor_search_EditValueChanged(object sender, EventArgs e)
        {
            LoadProduct();
        }

        /// <summary>
        /// Rebuilds the product button panel from a product table. It clears the layout, keeps the
        /// table in m_dt_menu, takes a sorted copy according to combo_sort, and places one button
        /// per row of that copy, three to a line. Each button carries its ObjShopProduct in Tag for
        /// layoutControlItem_Click.
        /// </summary>
        public void initMenu(DataTable _dt)
        {
            // Clearing comes before the null check, so a null table leaves the panel empty.
            this.layout_control.Clear();

            if (_dt == null)
            {
                return;
            }

            m_dt_menu = _dt;
            DataView _dv = m_dt_menu.DefaultView;

            // Sort key 0 orders by view_seq and key 1 by product_name. ToTable turns the sorted
            // view into a new table that the loop walks in order.
            int _sort_type = KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_sort).parseInt32();
            DataTable dt = null;
            switch (_sort_type)
            {
                case 0:

                    _dv.Sort = "view_seq ASC";
                    dt = _dv.ToTable();
                    break;
                case 1:
                    _dv.Sort = "product_name ASC";
                    dt = _dv.ToTable();
                    break;
            }


            int _i_col_index = 0;
            DevExpress.XtraLayout.LayoutControlItem _current_item = null;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow _dr = dt.Rows[i];

                ObjShopProduct _obj_product = new ObjShopProduct();
                _obj_product.setObj(_dr);

                // Column within the current line. For i = 0 to 6 this gives 0, 1, 2, 0, 1, 2, 0,
                // so every third button starts a new line.
                if (0 < i)
                {
                    _i_col_index = i % MENU_ITEM_MAX_COL;
                }

                DevExpress.XtraLayout.LayoutControlItem _item = null;

                switch (_i_col_index)
                {
                    case 0:

                        // Column 0 adds an item with no anchor. Columns 1 and 2 are inserted to
                        // the right of the item placed just before them.
                        _item = layout_control.AddItem();
                        _current_item = _item;
                        break;

                    case 1:
                        _item = layout_control.AddItem(_current_item, DevExpress.XtraLayout.Utils.InsertType.Right);
                        _current_item = _item;
                        break;

                    case 2:
                        _item = layout_control.AddItem(_current_item, DevExpress.XtraLayout.Utils.InsertType.Right);
                        _current_item = _item;
                        break;
                }

                if (_item != null)
                {
                    SimpleButton _button_product = new SimpleButton();
                    // The button text cuts the name to 12 characters and splits it after the
                    // sixth, then puts the price on a third line. A 10-character name shows
                    // characters 1 to 6, then 7 to 10, then the price. A name of 6 characters or
                    // fewer shows the name, a blank line, then the price.
                    string _name_split = "";
                    if (_obj_product.m_product_name.Length > 12)
                    {
                        _name_split = _obj_product.m_product_name.Substring(0, 12);
                    }
                    else
                    {
                        _name_split = _obj_product.m_product_name;
                    }
                    if (_obj_product.m_product_name.Length > 6)
                    {
                        _button_product.Text = _name_split.Substring(0, 6) + "\r\n"
                            + _name_split.Substring(6, (_name_split.Length) - 6) + "\r\n"
                            + _obj_product.m_product_price.ToString();
                    }
                    else
                    {
                        _button_product.Text = _name_split + "\r\n\r\n" + _obj_product.m_product_price.ToString();
                    }


                    // The product color is an ARGB integer read from the product row.
                    _button_product.ForeColor = Color.FromArgb(_obj_product.m_product_color);
                    _button_product.BackColor = Color.Transparent;
                    _button_product.Name = "btn_menu_" + _obj_product.m_product_id.ToString();
                    // layoutControlItem_Click reads the product back from Tag, so every button
                    // must carry its ObjShopProduct here.
                    _button_product.Tag = _obj_product;
                    Font fontBold_18 = new Font(_button_product.Font.FontFamily, 11, System.Drawing.FontStyle.Regular);
                    _button_product.Font = fontBold_18;

                    _button_product.Click += new System.EventHandler(layoutControlItem_Click);

                    _item.Control = _button_product;
                    _item.Padding = new DevExpress.XtraLayout.Utils.Padding(3);
                    _item.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                    // Each button item is at least 110 by 75 pixels within the layout.
                    _item.MinSize = new Size(110, 75);
                }
            }
        }

        /// <summary>
        /// Inserts an order line in front of the first discount row (view_seq 1), or at the end
        /// when there is none, so the discount stays after the items in the underlying table. With
        /// rows A and B and the discount at index 2, a new row goes to index 2 and the discount
        /// moves to index 3.
        /// </summary>
        private void InsertGridProductDataRow(DataRow _dr)
        {
            DataTable dt = getGridViewDataSource();
            if (dt != null)
            {
                int index = (dt.Rows.Count);

                DataRow[] rows = dt.Select("view_seq = 1");
                if (rows != null && rows.Length > 0 && rows[0] != null)
                {
                    index = dt.Rows.IndexOf(rows[0]);
                }

                dt.Rows.InsertAt(_dr, index);
            }
        }

        /// <summary>
        /// Handles a product button click. When the product has an option record, the user picks an
        /// option first. In both paths, an existing ordinary line for the same product (and option)
        /// has its quantity raised by one and is repriced as quantity times catalog unit price.
        /// Otherwise a new line with quantity 1 is inserted through InsertGridProductDataRow.
        /// </summary>
        private void layoutControlItem_Click(object sender, EventArgs e)
        {
            try
            {
                SimpleButton _btn = sender as SimpleButton;

                if (_btn != null && _btn.Tag != null)
                {
                    ObjShopProduct _shop_product = (ObjShopProduct)_btn.Tag;

                    ObjShopProductOption _obj_product_option = new ObjShopProductOption();
                    // An option id above 0 after loading means the product has options.
                    _obj_product_option.loadFromDB(_shop_product.m_product_id);

                    //메뉴 아이템에 옵션이 있으면 옵션선택 먼저 처리후, 상품삽입
                    if (0 < _obj_product_option.m_product_option_id)
                    {
                        // 옵션선택 메뉴
                        FormPopupMenuOption frm = new FormPopupMenuOption(this);
                        frm.StartPosition = FormStartPosition.Manual;
                        // The option popup opens at the current mouse position, near the button
                        // that was clicked.
                        frm.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                        frm.SearchData(_shop_product.m_product_id.ToString());
                        frm.Text = "["+_shop_product.m_product_name +"]"+ "옵션을 선택하세요.";
                        // Cancelling the option popup adds nothing.
                        if (DialogResult.OK == frm.ShowDialog())
                        {
                            if (frm.m_product_option != null)
                            {
                                // Add Item
                                DataTable dt = getGridViewDataSource();
                                if (dt != null)
                                {
                                    // Matches on product, chosen option and view_seq 0. The same
                                    // product with another option, or a service line for it, keeps
                                    // its own row.
                                    string _f = string.Format("shop_product_code = '{0}' AND shop_product_option_id = {1} AND view_seq = 0", _shop_product.m_product_id, frm.m_product_option.m_product_option_id);
                                    DataRow[] rows = dt.Select(_f);

                                    ObjShopCallProduct obj_call_product = new ObjShopCallProduct();
                                    if (rows == null || rows.Length == 0)
                                    {
                                        obj_call_product.shop_product_code = _shop_product.m_product_id.ToString();
                                        // Option lines show the option name in brackets after the
                                        // product name. They keep the option id, name and price in
                                        // their own columns for saveObject.
                                        obj_call_product.shop_product_name = _shop_product.m_product_name + "[" + frm.m_product_option.m_option_name + "]";
                                        obj_call_product.shop_product_qty = 1;
                                        // The unit price of an option line is product price plus
                                        // option price, for example 8000 + 1000 = 9000.
                                        obj_call_product.shop_product_price = _shop_product.m_product_price + frm.m_product_option.m_option_price;
                                        obj_call_product.view_seq = 0;
                                        obj_call_product.shop_product_group_code = _shop_product.m_product_group_id.ToString();
                                        obj_call_product.shop_product_group_name = _shop_product.m_product_group_name;

                                        obj_call_product.shop_product_option_id = frm.m_product_option.m_product_option_id;
                                        obj_call_product.shop_product_option_name = frm.m_product_option.m_option_name;
                                        obj_call_product.shop_product_option_price = frm.m_product_option.m_option_price;

                                        DataRow dr = dt.NewRow();
                                        ObjShopCallProduct.setTableData(ref dr, obj_call_product);

                                        InsertGridProductDataRow(dr);
                                    }
                                    else if (rows[0] != null)
                                    {
                                        obj_call_product.setObj(rows[0]);
                                        obj_call_product.shop_product_qty = obj_call_product.shop_product_qty + 1;
                                        // The price is recomputed from catalog prices, not from
                                        // the row. With base 8000 and option 1000, going from
                                        // quantity 2 to 3 gives 3 x 9000 = 27000.
                                        obj_call_product.shop_product_price = obj_call_product.shop_product_qty * (_shop_product.m_product_price + frm.m_product_option.m_option_price);

                                        ObjShopCallProduct.setTableData(ref rows[0], obj_call_product);
                                    }
                                }
                            }
                        }
                    }
                    else  // 옵션이 없는 경우
                    {
                        // Add Item
                        DataTable dt = getGridViewDataSource();
                        if (dt != null)
                        {
                            // Matches on product and view_seq 0 only, so service lines (view_seq
                            // 2) for the same product are not merged here.
                            string _f = string.Format("shop_product_code = '{0}' AND view_seq = 0", _shop_product.m_product_id);
                            DataRow[] rows = dt.Select(_f);

                            ObjShopCallProduct obj_call_product = new ObjShopCallProduct();
                            if (rows == null || rows.Length == 0)
                            {
                                obj_call_product.shop_product_code = _shop_product.m_product_id.ToString();
                                obj_call_product.shop_product_name = _shop_product.m_product_name;
                                obj_call_product.shop_product_qty = 1;
                                obj_call_product.shop_product_price = _shop_product.m_product_price;
                                obj_call_product.view_seq = 0;
                                obj_call_product.shop_product_group_code = _shop_product.m_product_group_id.ToString();
                                obj_call_product.shop_product_group_name = _shop_product.m_product_group_name;

                                DataRow dr = dt.NewRow();
                                ObjShopCallProduct.setTableData(ref dr, obj_call_product);

                                InsertGridProductDataRow(dr);
                            }
                            else if (rows[0] != null)
                            {
                                obj_call_product.setObj(rows[0]);
                                obj_call_product.shop_product_qty = obj_call_product.shop_product_qty + 1;
                                // Line price is the new quantity times the catalog price, for
                                // example 3 x 4500 = 13500.
                                obj_call_product.shop_product_price = obj_call_product.shop_product_qty * _shop_product.m_product_price;

                                ObjShopCallProduct.setTableData(ref rows[0], obj_call_product);
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Loads major groups into the side grid and adds two rows: a placeholder with a null id
        /// and the unclassified group with id 0. Sorting the view by id ascending puts DBNull first
        /// and 0 before positive ids. This mirrors how combo_major_search begins, with its
        /// placeholder and unclassified entries.
        /// </summary>
        public void LoadProductGroup()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    // A failed connection or a null result returns early; finally still resets the
                    // cursor.
                    if (conn.openDB() == false) return;

                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);

                    DataTable dt = conn.execDatatableProcedure("csp_ShopProductGroupmajor_list");
                    if (dt == null) return;

                    // 대분류 / 미분류 row 삽입
                    DataRow dr_major = dt.NewRow();
                    dr_major["product_group_id"] = DBNull.Value;
                    dr_major["product_group_name"] = "대분류";
                    dt.Rows.Add(dr_major);

                    dr_major = dt.NewRow();
                    dr_major["product_group_id"] = 0;
                    dr_major["product_group_name"] = "<미분류>";
                    dt.Rows.Add(dr_major);

                    dt.DefaultView.Sort = "product_group_id asc";

                    setGridViewDataSource(dt);
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Binds the product group table. The order grid is bound through setGridView_DataSource
        /// instead.
        /// </summary>
        public void setGridViewDataSource(DataTable dt)
        {
            GridControlExtensions.SetDataSourceAllowNullAndReadOnly(this.gridControl_product_group, dt);
        }

        /// <summary>
        /// Sets OK and calls Close. Close raises FormDlgTableAdd_FormClosing, which turns a user
        /// close into hiding the form.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Clicking a group row selects the combo entry at the same position. When that changes the
        /// selection, the major combo's change handler runs and reloads products. Row handle and
        /// combo index point to the same group only while the grid's sorted order matches the
        /// combo's order: placeholder, unclassified, then the groups.
        /// </summary>
        private void gridView_product_group_RowClick(object sender, RowClickEventArgs e)
        {
            if (gridView_product_group.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            if (1 == e.Clicks)
            {
                if (System.Windows.Forms.MouseButtons.Left == e.Button)
                {
                    this.combo_major_search.SelectedIndex = e.RowHandle;
                }
            }
        }

        /// <summary>
        /// This handler is wired to the major combo in InitializeComponent. It takes the same steps
        /// as combo_major_search_EditValueChanged: rebuild the minor list for the chosen group,
        /// select its placeholder, then reload products. Index 0 returns without reloading.
        /// </summary>
        private void combo_major_search_EditValueChanged_1(object sender, EventArgs e)
        {
            if (combo_major_search.SelectedIndex == 0)
            {
                combo_minor_search.Properties.Items.Clear();
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, null, "소분류");
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, "0", "<미분류>");

                combo_minor_search.SelectedIndex = 0;
                return;
            }
            else
            {
                combo_minor_search.Properties.Items.Clear();
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, null, "소분류");
                KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, "0", "<미분류>");

                if (KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search) != null)
                {
                    int cat_id = KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_major_search).parseInt32();
                    if (0 < cat_id)
                    {
                        List<ObjShopProductGroup> cat_list = ObjShopProductGroup.loadShopProductGroupMinorList(cat_id);
                        foreach (ObjShopProductGroup data in cat_list)
                        {
                            KnDevexpressFunc.ComboBoxAddItem(this.combo_minor_search, data.m_product_group_id.ToString(), data.m_product_group_name.ToString());
                        }
                    }
                }
                combo_minor_search.SelectedIndex = 0;
            }

            LoadProduct();
        }

        /// <summary>
        /// Wired to the minor combo; reloads products for the current selections.
        /// </summary>
        private void combo_minor_search_EditValueChanged_1(object sender, EventArgs e)
        {
            LoadProduct();
        }

        /// <summary>
        /// Deletes the focused order line from the grid after a yes/no confirmation. Nothing is
        /// sent to the server until the order is saved.
        /// </summary>
        private void Button_delete_Click(object sender, EventArgs e)
        {
            if (0 > gridView_call_list.FocusedRowHandle)
            {
                KnDevexpressFunc.showMessage("삭제할 항목을 클릭하여주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DialogResult dr_result = KnDevexpressFunc.showMessage("주문항목을 삭제하시겠습니까?", "주문삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.Yes == dr_result)
            {
                gridView_call_list.DeleteRow(gridView_call_list.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Turns the focused ordinary line into a service line priced 0. Service lines already
        /// present for the same product and option are deleted and their quantities added in. A
        /// line of quantity 2 plus an existing service line of quantity 1 becomes one service line
        /// of quantity 3 priced 0. Discount lines are refused, and lines already at view_seq 2 get
        /// a message instead.
        /// </summary>
        private void Button_service_Click(object sender, EventArgs e)
        {
            if (0 > gridView_call_list.FocusedRowHandle)
            {
                KnDevexpressFunc.showMessage("서비스로 제공할 항목을 클릭하여주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataTable dt = getGridViewDataSource();
            if (dt != null)
            {
                ObjShopCallProduct obj = new ObjShopCallProduct();
                DataRow current_row = gridView_call_list.GetFocusedDataRow();
                obj.setObj(current_row);

                if (1 == obj.view_seq)
                {
                    KnDevexpressFunc.showMessage("할인 항목은 서비스가 불가능 합니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (0 == obj.view_seq)
                {
                    // Finds existing service lines for this product and option, with values quoted
                    // in DataTable expression syntax.
                    string _f = string.Format("shop_product_code = '{0}' and shop_product_option_id = '{1}' and view_seq = '2'", obj.shop_product_code, obj.shop_product_option_id);
                    DataRow[] rows = dt.Select(_f);
                    int _qty = 0;
                    if (rows != null && 0 < rows.Count())
                    {
                        for (int i = 0; i < rows.Count(); i++)
                        {
                            ObjShopCallProduct _obj = new ObjShopCallProduct();
                            _obj.setObj(rows[i]);

                            _qty += _obj.shop_product_qty;
                            // Deleting inside the loop is done on the array returned by Select,
                            // not on dt.Rows, so the loop indexes stay valid.
                            rows[i].Delete();
                        }
                    }

                    // From here on, obj carries the merged service values: view_seq 2, the summed
                    // quantity and price 0.
                    obj.view_seq = 2;
                    obj.shop_product_qty = obj.shop_product_qty + _qty;
                    obj.shop_product_price = 0;

                    // A second lookup finds the ordinary line for the same product and option; its
                    // first match is overwritten with the service values.
                    _f = string.Format("shop_product_code = '{0}' and shop_product_option_id = '{1}' and view_seq = '0'", obj.shop_product_code, obj.shop_product_option_id);
                    DataRow[] _rows = dt.Select(_f);
                    if (_rows != null && 0 < _rows.Count())
                    {
                        ObjShopCallProduct.setTableData(ref _rows[0], obj);
                    }
                }
                else
                {
                    KnDevexpressFunc.showMessage("이미 서비스 적용된 상품 입니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the number popup in discount mode. The entered value comes back through
        /// OnMyCallbackFunc.
        /// </summary>
        private void Button_discount_Click(object sender, EventArgs e)
        {
            FormPopupNumberInput frm = new FormPopupNumberInput(this, new MyCallbackFunc(OnMyCallbackFunc), FormPopupNumberInput.NUMBER_TYPE.DISCOUNT);
            frm.ShowDialog();
        }

        /// <summary>
        /// A focused line is required first, because the quantity that comes back through
        /// OnMyCallbackFunc is applied to the focused row.
        /// </summary>
        private void Button_amount_Click(object sender, EventArgs e)
        {
            if (gridView_call_list.FocusedRowHandle < 0)
            {
                KnDevexpressFunc.showMessage("변경할 주문항목을 클릭하여주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FormPopupNumberInput frm = new FormPopupNumberInput(this, new MyCallbackFunc(OnMyCallbackFunc), FormPopupNumberInput.NUMBER_TYPE.QTY);
            frm.ShowDialog();
        }

        /// <summary>
        /// Shows the calculation popup modelessly, 80 pixels right of and 185 pixels below this
        /// form's location. It creates the popup first if it does not exist yet.
        /// </summary>
        private void showCalculationAmount()
        {
            if (m_FormPopupCalculationAmount == null)
            {
                m_FormPopupCalculationAmount = new FormPopupCalculationAmount(this, new MyCallbackFunc(OnMyCallbackFunc));
            }

            if (m_FormPopupCalculationAmount != null)
            {
                m_FormPopupCalculationAmount.Location = new System.Drawing.Point(this.Location.X + 80, this.Location.Y + 185);

                m_FormPopupCalculationAmount.Show();
                m_FormPopupCalculationAmount.Focus();
            }
        }

        private void button_calculation_amount_Click(object sender, EventArgs e)
        {
            showCalculationAmount();
        }

        /// <summary>
        /// Completes the table. Discount lines (view_seq 1) are summed separately from all other
        /// lines, and the totals are saved with ObjShopTable.saveToDB. On a positive result code,
        /// the completion procedure runs for this table number and the dialog closes with OK. Items
        /// priced 12000 and 8000 with a discount of -3000 give cost 20000 and discount amount
        /// -3000. The individual lines are not written here.
        /// </summary>
        private void Button_completed_Click(object sender, EventArgs e)
        {
            // RowCount counts the view's rows, so an empty grid is refused before anything is
            // sent.
            if (gridView_call_list.RowCount <= 0)
            {
                KnDevexpressFunc.showMessage("주문 내역이 존재하지 않습니다.", MessageBoxIcon.Warning);
                return;
            }

            int total_cost = 0;
            int total_discount_amount = 0;

            for (int i = 0; i < gridView_call_list.RowCount; i++)
            {
                // view_seq is compared as text. The discount row adds its negative price to the
                // discount total, and service rows add their price of 0 to the cost.
                string _view_seq = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_view_seq).ToString();

                if (_view_seq == "1")
                {
                    total_discount_amount += gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_price).ToString().parseInt32();
                }
                else
                {
                    total_cost = total_cost + gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_price).ToString().parseInt32();
                }
            }

            m_obj_ShopTable.m_customer_cost = total_cost;
            m_obj_ShopTable.m_customer_cost_discount_amount = total_discount_amount;

            ObjProcedureResult _obj_result = m_obj_ShopTable.saveToDB(m_table_num);
            if (0 < _obj_result.ResultCode)
            {
                int _torder_id = _obj_result.ResultValue;

                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == true)
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        conn.addParameter("table_num", m_table_num);
                        conn.execNoneProcedure("csp_ShoptableProduct_completed_List");
                    }
                }
            }
            else
            {
                // On failure the server's message is shown if it sent one, otherwise a generic
                // save failure; the dialog stays open.
                if (string.Empty != _obj_result.ResultMessage)
                {
                    KnDevexpressFunc.showMessage(_obj_result.ResultMessage, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    KnDevexpressFunc.showMessage("저장이 실패 하였습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The dialog closes with OK only after saveObject succeeds. On failure it stays open with
        /// its lines.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            if (!saveObject(true))
                return;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Saves the whole order. Totals are computed as in Button_completed and sent with
        /// saveToDB. Then the clear procedure runs for this table number, and every grid row is
        /// written through m_obj_ShopTable.saveShopTableProduct. Rows are read by view row index,
        /// so they are sent in display order. The first failing row stops the loop, shows a message
        /// and returns false, and the remaining rows are not attempted.
        /// </summary>
        private bool saveObject(bool _do_close = true)
        {
            if (gridView_call_list.RowCount <= 0)
            {
                KnDevexpressFunc.showMessage("주문 내역이 존재하지 않습니다.", MessageBoxIcon.Warning);
                return false;
            }

            int total_cost = 0;
            int total_discount_amount = 0;

            for (int i = 0; i < gridView_call_list.RowCount; i++)
            {
                string _view_seq = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_view_seq).ToString();

                if (_view_seq == "1")
                {
                    total_discount_amount += gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_price).ToString().parseInt32();
                }
                else
                {
                    total_cost = total_cost + gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_price).ToString().parseInt32();
                }
            }

            m_obj_ShopTable.m_customer_cost = total_cost;
            m_obj_ShopTable.m_customer_cost_discount_amount = total_discount_amount;

            ObjProcedureResult _obj_result = m_obj_ShopTable.saveToDB(m_table_num);
            if (0 < _obj_result.ResultCode)
            {
                // The order id returned by saveToDB is stored on m_obj_ShopTable before the
                // per-line saves run on the same object.
                m_obj_ShopTable.m_torder_id = _obj_result.ResultValue;

                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == true)
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        conn.addParameter("table_num", m_table_num);
                        conn.execNoneProcedure("csp_ShoptableProduct_ClearList");
                    }
                }

                for (int i = 0; i < gridView_call_list.RowCount; i++)
                {
                    // Each cell is copied into the shared m_obj_ShopTable, overwriting the
                    // previous row's values before saveShopTableProduct sends them.
                    m_obj_ShopTable.m_view_seq = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_view_seq).ToString().parseInt32();
                    m_obj_ShopTable.m_shop_product_group_code = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_group_code).ToString();
                    m_obj_ShopTable.m_shop_product_group_name = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_group_name).ToString();
                    m_obj_ShopTable.m_shop_product_code = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_code).ToString();
                    m_obj_ShopTable.m_shop_product_name = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_name).ToString();
                    m_obj_ShopTable.m_shop_product_price = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_price).ToString().parseInt32();
                    m_obj_ShopTable.m_shop_product_qty = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_qty).ToString().parseInt32();
                    m_obj_ShopTable.m_shop_product_option_id = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_option_id).ToString().parseInt32();
                    m_obj_ShopTable.m_shop_product_option_name = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_option_name).ToString();
                    m_obj_ShopTable.m_shop_product_option_price = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_option_price).ToString().parseInt32();

                    if (!m_obj_ShopTable.saveShopTableProduct())
                    {
                        KnDevexpressFunc.showMessage("주문 상품 저장이 실패 하였습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            else
            {
                if (string.Empty != _obj_result.ResultMessage)
                {
                    KnDevexpressFunc.showMessage(_obj_result.ResultMessage, "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    KnDevexpressFunc.showMessage("저장이 실패 하였습니다.", "실패", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            return true;
        }

        private void setDlgObjectData()
        {

        }

        /// <summary>
        /// Prints the current order to the serial printer, with the table caption as the heading.
        /// Printing is refused when the grid is empty. It is also refused when neither receipt
        /// type, order form or kitchen, is turned on for the logged-in user in the RECEIPT_PRINT
        /// section of the device config; both are read with a default of 0.
        /// </summary>
        private void button_print_Click(object sender, EventArgs e)
        {
            if (gridView_call_list.RowCount <= 0)
            {
                KnDevexpressFunc.showMessage("주문저장 후 출력하세요.", MessageBoxIcon.Information);
                return;
            }

            int _bill_orderform = 0;    // (0=일반)
            int _bill_kitchen = 0;   // (0=일반)

            ModelDevice _my_device = new ModelDevice();
            if (_my_device != null)
            {
                _bill_orderform = _my_device.readConfigInt("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "orderform_use", 0);
                _bill_kitchen = _my_device.readConfigInt("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "kitchen_use", 0);
            }

            if (_bill_orderform == 0 && _bill_kitchen == 0)
            {
                KnDevexpressFunc.showMessage("단말기 통신설정에서 영수증 종류가 선택되지 않았습니다.", MessageBoxIcon.Warning);
                return;
            }


            DataTable _dt = (DataTable)gridControl.DataSource;
            if (_dt != null)
            {
                SerialPrinter _sp = new SerialPrinter();

                // The whole bound table is passed, including discount and service rows.
                _sp.printTableCaptionToSerialPort(textEdit_table_caption.EditValue.ToString(), _dt);
            }
            else
            {
                KnDevexpressFunc.showMessage("주문내역을 확인 할 수 없습니다.", MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Sets the open-price line through the grid view instead of the DataTable. It puts
        /// quantity 1 and the given price on the first row with code 0 and view_seq 0. When there
        /// is none, it appends a row through the view's new-item row with those values.
        /// </summary>
        public void product_noname_price(int m_price)
        {
            int _price = m_price;

            for (int i = 0; i < gridView_call_list.RowCount; i++)
            {
                int _product_code = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_code).ToString().parseInt32();
                int _view_seq = gridView_call_list.GetRowCellValue(i, ObjShopCallProduct.db_col_view_seq).ToString().parseInt32();

                if (_product_code == 0 && _view_seq == 0)
                {
                    gridView_call_list.SetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_qty, 1);
                    gridView_call_list.SetRowCellValue(i, ObjShopCallProduct.db_col_shop_product_price, _price);

                    return;
                }
            }

            gridView_call_list.AddNewRow();
            // The new-item row handle is looked up from DataRowCount and checked with IsNewItemRow
            // before any cell is written.
            int rowHandle = gridView_call_list.GetRowHandle(gridView_call_list.DataRowCount);
            if (gridView_call_list.IsNewItemRow(rowHandle))
            {
                gridView_call_list.SetRowCellValue(rowHandle, ObjShopCallProduct.db_col_shop_product_code, 0);
                gridView_call_list.SetRowCellValue(rowHandle, ObjShopCallProduct.db_col_shop_product_name, "*임의상품");
                gridView_call_list.SetRowCellValue(rowHandle, ObjShopCallProduct.db_col_shop_product_qty, 1);
                gridView_call_list.SetRowCellValue(rowHandle, ObjShopCallProduct.db_col_shop_product_price, _price);
                gridView_call_list.SetRowCellValue(rowHandle, ObjShopCallProduct.db_col_view_seq, 0);
            }
            // UpdateCurrentRow commits the new or edited row to the bound table.
            gridView_call_list.UpdateCurrentRow();
        }

        /// <summary>
        /// Reacts to quantity edits in the order grid. The line price is rescaled through the unit
        /// price, and a quantity of 0 or less is rejected and the old value put back. Changing
        /// quantity 2 to 3 on a line of 10000 gives unit price 5000 and a new price of 15000.
        /// Discount rows are only committed.
        /// </summary>
        private void gridView_call_list_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridView _grid = sender as GridView;
            if (_grid != null)
            {
                DataRow current_row = _grid.GetFocusedDataRow();

                if (current_row.RowState == DataRowState.Modified ||
                    current_row.RowState == DataRowState.Added ||
                    current_row.RowState == DataRowState.Unchanged)
                {
                    if (e.Column.FieldName == ObjShopCallProduct.db_col_shop_product_qty)
                    {
                        // The old quantity comes from the active editor. With no editor open it is
                        // taken as 1, so the current price is treated as the unit price.
                        int old_value = 1;
                        if (gridView_call_list.ActiveEditor != null)
                        {
                            old_value = gridView_call_list.ActiveEditor.OldEditValue.ToString().parseInt32();
                        }

                        int _code = gridView_call_list.GetRowCellValue(gridView_call_list.FocusedRowHandle, ObjShopCallProduct.db_col_shop_product_code).ToString().parseInt32();
                        int _qty = gridView_call_list.GetRowCellValue(gridView_call_list.FocusedRowHandle, ObjShopCallProduct.db_col_shop_product_qty).ToString().parseInt32();
                        int _price = gridView_call_list.GetRowCellValue(gridView_call_list.FocusedRowHandle, ObjShopCallProduct.db_col_shop_product_price).ToString().parseInt32();
                        int _view_seq = gridView_call_list.GetRowCellValue(gridView_call_list.FocusedRowHandle, ObjShopCallProduct.db_col_view_seq).ToString().parseInt32();
                        if (_view_seq == 1)
                        {
                            _grid.UpdateCurrentRow();
                        }
                        else
                        {
                            if (_qty <= 0)
                            {
                                KnDevexpressFunc.showMessage("1개 이상 입력하세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                gridView_call_list.SetRowCellValue(gridView_call_list.FocusedRowHandle, ObjShopCallProduct.db_col_shop_product_qty, old_value);
                                _grid.UpdateCurrentRow();
                            }
                            else
                            {
                                // Unit price by integer division: 10000 / 2 = 5000, then
                                // multiplied by the new quantity.
                                int _curr_price = _price / old_value;
                                gridView_call_list.SetRowCellValue(gridView_call_list.FocusedRowHandle, ObjShopCallProduct.db_col_shop_product_price, _curr_price * _qty);
                            }
                        }
                    }
                    _grid.UpdateCurrentRow();
                }
            }
        }

        /// <summary>
        /// Formats three columns at draw time without changing the data. The index column shows the
        /// 1-based row position, or a discount or service label for view_seq 1 or 2. A quantity of
        /// 0 is drawn blank, and a price of 0 is drawn as "0". Other cells keep their default text.
        /// </summary>
        private void gridView_call_list_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            try
            {
                string _f = e.Column.FieldName;
                switch (_f)
                {
                    case ObjShopCallProduct.db_col_display_index:
                        e.DisplayText = (e.RowHandle + 1).ToString();

                        // The cast expects view_seq to hold a boxed int.
                        switch ((int)gridView_call_list.GetRowCellValue(e.RowHandle, ObjShopCallProduct.db_col_view_seq))
                        {
                            case 1:
                                e.DisplayText = "*할인";
                                break;
                            case 2:
                                e.DisplayText = "*서비스";
                                break;
                        }
                        break;
                    case ObjShopCallProduct.db_col_shop_product_qty:
                        int _val = 0;
                        if (e.CellValue != null)
                        {
                            // The cast expects the quantity column to hold a boxed int.
                            _val = (int)e.CellValue;
                        }
                        e.DisplayText = (0 != _val) ? _val.formatMoney() : "";
                        break;

                    case ObjShopCallProduct.db_col_shop_product_price:
                        int _price = 0;
                        if (e.CellValue != null)
                        {
                            _price = (int)e.CellValue;
                        }
                        e.DisplayText = (0 != _price) ? _price.formatMoney() : "0";
                        break;
                }

            }
            catch (Exception ex)
            {

            }
        }

        private void FormDlgTableAdd_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Escape closes the dialog with OK and returns true, so the key is not processed further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A user close, which includes the Close calls made by the buttons and by Escape, is
        /// cancelled and the form is hidden instead. The grid and the calculation popup are kept
        /// for the next showing. If the popup is visible, it is reset with initDlgData and hidden
        /// along with the form.
        /// </summary>
        private void FormDlgTableAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                try
                {
                    if (this.IsHandleCreated)
                    {
                        e.Cancel = true;
                        this.Hide();

                        if (m_FormPopupCalculationAmount != null && m_FormPopupCalculationAmount.Visible == true)
                        {
                            m_FormPopupCalculationAmount.initDlgData();
                            m_FormPopupCalculationAmount.Hide();
                        }
                    }
                }
                catch (Exception dfe)
                {

                }
            }
        }

        /// <summary>
        /// Re-sorts the last product table by the combo_sort key and rebuilds the buttons without
        /// querying the server. It returns when no table with a view_seq column has been loaded
        /// yet.
        /// </summary>
        private void sortMenuByCondition()
        {
            DataView _dv = m_dt_menu.DefaultView;
            if (_dv == null || !m_dt_menu.Columns.Contains("view_seq"))
            {
                return;
            }

            int _sort_type = KnDevexpressFunc.ComboBoxGetSelectedItemKey(combo_sort).parseInt32();
            switch (_sort_type)
            {
                case 0:
                    _dv.Sort = "view_seq ASC";
                    initMenu(_dv.ToTable());
                    break;
                case 1:
                    _dv.Sort = "product_name ASC";
                    initMenu(_dv.ToTable());
                    break;
            }
        }

        /// <summary>
        /// A change of sort order rebuilds the button panel from m_dt_menu.
        /// </summary>
        private void combo_sort_SelectedIndexChanged(object sender, EventArgs e)
        {
            sortMenuByCondition();
        }

        /// <summary>
        /// A left-button press on the caption panel releases the capture and sends the caption hit
        /// message, so the user drags the borderless window by this panel.
        /// </summary>
        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage((IntPtr)this.Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0x0);
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A caption panel is docked on top with the title and the close button.
        /// A body panel holds the order grid and the action buttons on the left, and the group
        /// grid, the sort and group combos and the product button layout on the right, plus the
        /// read-only table caption box. The grid, combo, button and form event handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView_call_list = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.combo_minor_search = new DevExpress.XtraEditors.ComboBoxEdit();
            this.combo_major_search = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl_product_group = new DevExpress.XtraGrid.GridControl();
            this.gridView_product_group = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layout_control = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.combo_sort = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_table_caption = new DevExpress.XtraEditors.TextEdit();
            this.button_print = new DevExpress.XtraEditors.SimpleButton();
            this.button_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_completed = new DevExpress.XtraEditors.SimpleButton();
            this.Button_service = new DevExpress.XtraEditors.SimpleButton();
            this.button_calculation_amount = new DevExpress.XtraEditors.SimpleButton();
            this.Button_amount = new DevExpress.XtraEditors.SimpleButton();
            this.Button_discount = new DevExpress.XtraEditors.SimpleButton();
            this.Button_delete = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_call_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_minor_search.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_major_search.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_product_group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_product_group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_control)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.combo_sort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_table_caption.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(45, 50, 90);
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.btn_close);
            this.panel_caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_caption.Location = new System.Drawing.Point(0, 0);
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(880, 42);
            this.panel_caption.TabIndex = 10;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(204, 255, 51);
            this.label_title.Location = new System.Drawing.Point(12, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(136, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "테이블 주문관리";
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_button_close;
            this.btn_close.Appearance.Options.UseImage = true;
            this.btn_close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.btn_close.AppearanceHovered.Options.UseImage = true;
            this.btn_close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.btn_close.AppearancePressed.Options.UseImage = true;
            this.btn_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_close.Location = new System.Drawing.Point(842, 7);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(33, 29);
            this.btn_close.TabIndex = 0;
            this.btn_close.TabStop = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(12, 55);
            this.gridControl.MainView = this.gridView_call_list;
            this.gridControl.Name = "gridControl";
            this.gridControl.Size = new System.Drawing.Size(384, 373);
            this.gridControl.TabIndex = 43;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_call_list});
            // 
            // gridView_call_list
            // 
            this.gridView_call_list.GridControl = this.gridControl;
            this.gridView_call_list.Name = "gridView_call_list";
            this.gridView_call_list.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_call_list_CustomDrawCell);
            this.gridView_call_list.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_call_list_CellValueChanged);
            // 
            // combo_minor_search
            // 
            this.combo_minor_search.Location = new System.Drawing.Point(732, 11);
            this.combo_minor_search.Name = "combo_minor_search";
            this.combo_minor_search.Properties.AutoHeight = false;
            this.combo_minor_search.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_minor_search.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_minor_search.Size = new System.Drawing.Size(135, 20);
            this.combo_minor_search.TabIndex = 141;
            this.combo_minor_search.EditValueChanged += new System.EventHandler(this.combo_minor_search_EditValueChanged_1);
            // 
            // combo_major_search
            // 
            this.combo_major_search.Location = new System.Drawing.Point(595, 11);
            this.combo_major_search.Name = "combo_major_search";
            this.combo_major_search.Properties.AutoHeight = false;
            this.combo_major_search.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_major_search.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_major_search.Size = new System.Drawing.Size(135, 20);
            this.combo_major_search.TabIndex = 140;
            this.combo_major_search.EditValueChanged += new System.EventHandler(this.combo_major_search_EditValueChanged_1);
            // 
            // gridControl_product_group
            // 
            this.gridControl_product_group.Location = new System.Drawing.Point(413, 31);
            this.gridControl_product_group.MainView = this.gridView_product_group;
            this.gridControl_product_group.Name = "gridControl_product_group";
            this.gridControl_product_group.Size = new System.Drawing.Size(95, 397);
            this.gridControl_product_group.TabIndex = 142;
            this.gridControl_product_group.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_product_group});
            // 
            // gridView_product_group
            // 
            this.gridView_product_group.GridControl = this.gridControl_product_group;
            this.gridView_product_group.Name = "gridView_product_group";
            this.gridView_product_group.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_product_group_RowClick);
            // 
            // layout_control
            // 
            this.layout_control.BackColor = System.Drawing.Color.White;
            this.layout_control.Location = new System.Drawing.Point(511, 32);
            this.layout_control.Name = "layout_control";
            this.layout_control.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(847, 379, 650, 400);
            this.layout_control.Root = this.layoutControlGroup1;
            this.layout_control.Size = new System.Drawing.Size(356, 395);
            this.layout_control.TabIndex = 143;
            this.layout_control.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(356, 395);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.ContentImage = global::BelleNor.ShopUserPc.Properties.Resources.table_add_body;
            this.panelControl1.Controls.Add(this.combo_sort);
            this.panelControl1.Controls.Add(this.textEdit_table_caption);
            this.panelControl1.Controls.Add(this.button_print);
            this.panelControl1.Controls.Add(this.button_save);
            this.panelControl1.Controls.Add(this.Button_completed);
            this.panelControl1.Controls.Add(this.Button_service);
            this.panelControl1.Controls.Add(this.button_calculation_amount);
            this.panelControl1.Controls.Add(this.Button_amount);
            this.panelControl1.Controls.Add(this.Button_discount);
            this.panelControl1.Controls.Add(this.Button_delete);
            this.panelControl1.Controls.Add(this.gridControl);
            this.panelControl1.Controls.Add(this.layout_control);
            this.panelControl1.Controls.Add(this.gridControl_product_group);
            this.panelControl1.Controls.Add(this.combo_major_search);
            this.panelControl1.Controls.Add(this.combo_minor_search);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 42);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(880, 490);
            this.panelControl1.TabIndex = 144;
            // 
            // combo_sort
            // 
            this.combo_sort.Location = new System.Drawing.Point(511, 11);
            this.combo_sort.Name = "combo_sort";
            this.combo_sort.Properties.AutoHeight = false;
            this.combo_sort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo_sort.Properties.NullValuePrompt = "대분류";
            this.combo_sort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo_sort.Size = new System.Drawing.Size(79, 20);
            this.combo_sort.TabIndex = 503;
            this.combo_sort.TabStop = false;
            this.combo_sort.SelectedIndexChanged += new System.EventHandler(this.combo_sort_SelectedIndexChanged);
            // 
            // textEdit_table_caption
            // 
            this.textEdit_table_caption.Location = new System.Drawing.Point(55, 5);
            this.textEdit_table_caption.Name = "textEdit_table_caption";
            this.textEdit_table_caption.Properties.AutoHeight = false;
            this.textEdit_table_caption.Properties.Mask.EditMask = "\\d?\\d?\\d?-\\d\\d\\d\\d-\\d\\d\\d\\d";
            this.textEdit_table_caption.Properties.ReadOnly = true;
            this.textEdit_table_caption.Size = new System.Drawing.Size(340, 24);
            this.textEdit_table_caption.TabIndex = 502;
            // 
            // button_print
            // 
            this.button_print.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_print;
            this.button_print.Appearance.Options.UseImage = true;
            this.button_print.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_print_over;
            this.button_print.AppearanceHovered.Options.UseImage = true;
            this.button_print.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_print_click;
            this.button_print.AppearancePressed.Options.UseImage = true;
            this.button_print.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_print.Location = new System.Drawing.Point(776, 444);
            this.button_print.Name = "button_print";
            this.button_print.Size = new System.Drawing.Size(78, 38);
            this.button_print.TabIndex = 151;
            this.button_print.Click += new System.EventHandler(this.button_print_Click);
            // 
            // button_save
            // 
            this.button_save.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_save;
            this.button_save.Appearance.Options.UseImage = true;
            this.button_save.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_save_over;
            this.button_save.AppearanceHovered.Options.UseImage = true;
            this.button_save.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_save_click;
            this.button_save.AppearancePressed.Options.UseImage = true;
            this.button_save.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_save.Location = new System.Drawing.Point(693, 444);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(78, 38);
            this.button_save.TabIndex = 150;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // Button_completed
            // 
            this.Button_completed.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_completed;
            this.Button_completed.Appearance.Options.UseImage = true;
            this.Button_completed.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_completed_over;
            this.Button_completed.AppearanceHovered.Options.UseImage = true;
            this.Button_completed.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_completed_click;
            this.Button_completed.AppearancePressed.Options.UseImage = true;
            this.Button_completed.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Button_completed.Location = new System.Drawing.Point(609, 444);
            this.Button_completed.Name = "Button_completed";
            this.Button_completed.Size = new System.Drawing.Size(78, 38);
            this.Button_completed.TabIndex = 149;
            this.Button_completed.Click += new System.EventHandler(this.Button_completed_Click);
            // 
            // Button_service
            // 
            this.Button_service.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_service;
            this.Button_service.Appearance.Options.UseImage = true;
            this.Button_service.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_service_over;
            this.Button_service.AppearanceHovered.Options.UseImage = true;
            this.Button_service.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_service_click;
            this.Button_service.AppearancePressed.Options.UseImage = true;
            this.Button_service.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Button_service.Location = new System.Drawing.Point(95, 443);
            this.Button_service.Name = "Button_service";
            this.Button_service.Size = new System.Drawing.Size(78, 38);
            this.Button_service.TabIndex = 148;
            this.Button_service.Click += new System.EventHandler(this.Button_service_Click);
            // 
            // button_calculation_amount
            // 
            this.button_calculation_amount.Appearance.Font = new System.Drawing.Font("굴림", 10F);
            this.button_calculation_amount.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_product;
            this.button_calculation_amount.Appearance.Options.UseFont = true;
            this.button_calculation_amount.Appearance.Options.UseImage = true;
            this.button_calculation_amount.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_product_over;
            this.button_calculation_amount.AppearanceHovered.Options.UseImage = true;
            this.button_calculation_amount.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_product_click;
            this.button_calculation_amount.AppearancePressed.Options.UseImage = true;
            this.button_calculation_amount.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.button_calculation_amount.Location = new System.Drawing.Point(344, 443);
            this.button_calculation_amount.Name = "button_calculation_amount";
            this.button_calculation_amount.Size = new System.Drawing.Size(78, 38);
            this.button_calculation_amount.TabIndex = 147;
            this.button_calculation_amount.Click += new System.EventHandler(this.button_calculation_amount_Click);
            // 
            // Button_amount
            // 
            this.Button_amount.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_amount;
            this.Button_amount.Appearance.Options.UseImage = true;
            this.Button_amount.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_amount_over;
            this.Button_amount.AppearanceHovered.Options.UseImage = true;
            this.Button_amount.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_amount_click;
            this.Button_amount.AppearancePressed.Options.UseImage = true;
            this.Button_amount.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Button_amount.Location = new System.Drawing.Point(261, 443);
            this.Button_amount.Name = "Button_amount";
            this.Button_amount.Size = new System.Drawing.Size(78, 38);
            this.Button_amount.TabIndex = 146;
            this.Button_amount.Click += new System.EventHandler(this.Button_amount_Click);
            // 
            // Button_discount
            // 
            this.Button_discount.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_discount;
            this.Button_discount.Appearance.Options.UseImage = true;
            this.Button_discount.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_discount_over;
            this.Button_discount.AppearanceHovered.Options.UseImage = true;
            this.Button_discount.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_discount_click;
            this.Button_discount.AppearancePressed.Options.UseImage = true;
            this.Button_discount.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Button_discount.Location = new System.Drawing.Point(178, 443);
            this.Button_discount.Name = "Button_discount";
            this.Button_discount.Size = new System.Drawing.Size(78, 38);
            this.Button_discount.TabIndex = 145;
            this.Button_discount.Click += new System.EventHandler(this.Button_discount_Click);
            // 
            // Button_delete
            // 
            this.Button_delete.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_delete;
            this.Button_delete.Appearance.Options.UseImage = true;
            this.Button_delete.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_delete_over;
            this.Button_delete.AppearanceHovered.Options.UseImage = true;
            this.Button_delete.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.calladd_delete_click;
            this.Button_delete.AppearancePressed.Options.UseImage = true;
            this.Button_delete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Button_delete.Location = new System.Drawing.Point(12, 443);
            this.Button_delete.Name = "Button_delete";
            this.Button_delete.Size = new System.Drawing.Size(78, 38);
            this.Button_delete.TabIndex = 144;
            this.Button_delete.Click += new System.EventHandler(this.Button_delete_Click);
            // 
            // FormDlgTableAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 532);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgTableAdd";
            this.Text = "테이블 주문관리";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDlgTableAdd_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDlgTableAdd_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_call_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_minor_search.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo_major_search.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_product_group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_product_group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layout_control)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.combo_sort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_table_caption.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton btn_close;
        /// <summary>
        /// Order grid control. Its DataSource is the DataTable that every order edit works on.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_call_list;
        private DevExpress.XtraEditors.ComboBoxEdit combo_minor_search;
        private DevExpress.XtraEditors.ComboBoxEdit combo_major_search;
        private DevExpress.XtraGrid.GridControl gridControl_product_group;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_product_group;
        /// <summary>
        /// Hosts the generated product buttons; initMenu clears and refills it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layout_control;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton Button_service;
        private DevExpress.XtraEditors.SimpleButton button_calculation_amount;
        private DevExpress.XtraEditors.SimpleButton Button_amount;
        private DevExpress.XtraEditors.SimpleButton Button_discount;
        private DevExpress.XtraEditors.SimpleButton Button_delete;
        private DevExpress.XtraEditors.SimpleButton button_print;
        private DevExpress.XtraEditors.SimpleButton button_save;
        private DevExpress.XtraEditors.SimpleButton Button_completed;
        /// <summary>
        /// Read-only caption set by the constructor. Its value is the heading printed by
        /// button_print_Click.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_table_caption;
        private DevExpress.XtraEditors.ComboBoxEdit combo_sort;
        private System.Windows.Forms.Label label_title;
    }
}
