/*
 * Runs a borderless call-order entry dialog. It loads the shop's products as menu buttons and a
 * product grid, embeds a map page in a WebBrowser, and opens lazily created address, phone-number
 * and amount popups whose callbacks write into the shared m_obj_ShopCall and then refresh the
 * controls. The constructor builds the controls, the grid columns and the map once. Callers then
 * fill the dialog with setDialogBasicData, which loads a call by key, or setDialogCIDData, which
 * starts an order from a caller id. Both run the same sequence: product groups, then order data,
 * then the close timer, then the map, then the address control. Popup callbacks may arrive off the
 * UI thread, so each one is marshalled with Invoke before it touches any control.
 */
namespace BelleNor.ShopUserPc.FormDialog
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraTab;
    using Lanlabex.Utility;
    using Newtonsoft.Json;
    using BelleNor.ShopUserPc.AppMain;
    using BelleNor.ShopUserPc.FormPopup;
    using BelleNor.ShopUserPc.Model;
    using BelleNor.ShopUserPc.Object;
    using BelleNor.ShopUserPc.UserControl;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Devexpress = DevExpress.XtraEditors;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Net.Http;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    using System.Web;
    using System.Windows.Forms;

    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class FormDlgCallOrderAdd : FormDlgBase
    {
        /// <summary>
        /// Number of menu buttons per row in initMenu. The column switch there only has cases 0 to
        /// 2, so this must stay at 3 or less for every product to get a button.
        /// </summary>
        private const int MENU_ITEM_MAX_COL = 3;
        /// <summary>
        /// Backing fields for the lazily created popups below. They stay null until their property
        /// is first read, and that single instance is reused afterwards.
        /// </summary>
        private FormPopupAddressSearch _formPopupAddressSearch = null;
        private FormPopupPhoneNumSearch _formPopupPhoneNumSearch = null;
        private FormPopupCalculationAmount _formPopupCalculationAmount = null;

        /// <summary>
        /// Callback handed in by the owner through the constructor and kept for the dialog's
        /// lifetime.
        /// </summary>
        private FormDlgCallOrderAdd.DlgOrderCallbackFunc CallOrderCallback = null;

        private IContainer components = null;

        private PanelControl panel_caption;
        private SimpleButton btn_close;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private SimpleButton simpleButton11;
        private Timer timer_countdown;
        private Label label_caption;
        private SimpleButton btn_min;
        private bool m_form_min_Flag { get; set; }
        private int m_form_cnt { get; set; }

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_call_list;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.GridControl gridControl_customer_management;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_customer_management;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.GridControl gridControl_product_group;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_product_group;
        private PanelControl panel_body;


        private PanelControl ctr_pnl_top;
        private DevExpress.XtraEditors.ComboBoxEdit combo_customer_request_memo;
        private TextEdit textEdit_arv_locate_memo;
        private SimpleButton button_customer_phone;
        private CheckEdit checkEdit_prepay;
        public CheckEdit checkEdit_card;
        private CheckEdit checkEdit_cash;
        private SimpleButton Button_service;
        private SimpleButton button_calculation_amount;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl1;
        private LabelControl ctr_label_cur_pw;
        private XtraTabControl tabcontrol_addr;
        private XtraTabPage tab_menu;
        private PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControl layout_control;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;

        private ComboBoxEdit combo_minor_search;
        private ComboBoxEdit combo_sort;
        private ComboBoxEdit combo_major_search;
        private LabelControl labelControl2;
        private XtraTabPage tab_addr;
        private UCAddressJiBun ucAddressJiBun;
        private PanelControl panel_change;

        private System.Windows.Forms.WebBrowser web_map;
        private SimpleButton button_print;
        private TextEdit textedit_call_datetime;
        private SimpleButton button_address_search;
        private TextEdit textEdit_call_count;
        private TextEdit textEdit_call_state_cd;
        private SimpleButton button_save;
        private SimpleButton button_delivery_request;
        private SimpleButton Button_completed;
        private SimpleButton Button_amount;
        private SimpleButton Button_discount;
        private SimpleButton Button_delete;
        private TextEdit textedit_customer_cost;
        private TextEdit textedit_customer_type;
        private TextEdit textedit_arv_locate_address;
        private TextEdit textedit_arv_locate_name;
        private TextEdit textedit_customer_phone;
        private int m_form_Height { get; set; }
        private int m_form_Width { get; set; }
        private int m_form_X { get; set; }
        private int m_form_Y { get; set; }

        public bool Is_Show { get; set; }

        /// <summary>
        /// Used in setDialogCIDData to bring the dialog in front of other applications when a call
        /// comes in on Windows NT platforms.
        /// </summary>
        [DllImport("User32", EntryPoint = "SetForegroundWindow")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        #region [이미지 캡처]
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        [DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// With ReleaseCapture and SendMessage, these message and hit-test values make up the
        /// common Win32 idiom that lets a mouse press on a borderless form start a move, as if the
        /// caption were dragged.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;
        #endregion
        private int m_auto_close_tick_counter { get; set; }


        /// <summary>
        /// The order being edited. The address, customer and cost methods all write into this
        /// object, and the setDlgControl methods redraw the controls from it.
        /// </summary>
        private ObjShopCall m_obj_ShopCall = new ObjShopCall();
        private ObjShopCid m_obj_ShopCid = new ObjShopCid();

        /// <summary>
        /// Last product table passed to initMenu. It starts as an empty table and is replaced on
        /// every non-null call.
        /// </summary>
        private System.Data.DataTable m_dt_menu { get; set; } = new System.Data.DataTable();
        /// <summary>
        /// Created on the first read with this form as owner and onSelectAddressCallBack as the
        /// result handler, then reused, so the popup keeps its state between openings.
        /// </summary>
        private FormPopupAddressSearch FormPopupAddressSearch
        {
            get
            {
                if (_formPopupAddressSearch == null)
                {
                    _formPopupAddressSearch = new FormPopupAddressSearch(this, onSelectAddressCallBack);
                }
                return _formPopupAddressSearch;
            }
        }

        /// <summary>
        /// Lazily created like the address popup. Its selections come back through
        /// OnSelectCustomerCallBack.
        /// </summary>
        private FormPopupPhoneNumSearch FormPopupPhoneNumSearch
        {
            get
            {
                if (_formPopupPhoneNumSearch == null)
                {
                    _formPopupPhoneNumSearch = new FormPopupPhoneNumSearch(this, OnSelectCustomerCallBack);
                }
                return _formPopupPhoneNumSearch;
            }
        }

        /// <summary>
        /// Public and lazily created. One instance serves discount, quantity and amount entry, and
        /// OnMyCallbackFunc tells the three results apart by the dialog type passed back.
        /// </summary>
        public FormPopupCalculationAmount FormPopupCalculationAmount
        {
            get
            {
                if (_formPopupCalculationAmount == null)
                {
                    _formPopupCalculationAmount = new FormPopupCalculationAmount(this, OnMyCallbackFunc);
                }
                return _formPopupCalculationAmount;
            }
        }

        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraEditors.LabelControl btn_min_count;
        private TextEdit textedit_shop_cost;
        private LabelControl labelControl9;
        private LabelControl labelControl10;
        private TextEdit textedit_shop_cost_tax_amount;
        private LabelControl ctr_lbl_shop_cost_memo_simple;
        private Label label_title;
        private SimpleButton button_keyword_search;

        /// <summary>
        /// Order matters here. InitializeComponent must create the controls first. initDlgControl
        /// then fills the combos, and initMenu reads the selected sort key from combo_sort.
        /// initView and initMap need the grids and the browser to exist.
        /// </summary>
        public FormDlgCallOrderAdd(Form _parent, FormDlgCallOrderAdd.DlgOrderCallbackFunc _dlg_callback)
        {
            this.InitializeComponent();
            this.BringToFront();

            // Applies the base class's borderless frame setup for the call-order dialog type. The
            // manual start position and hidden taskbar entry are set right after it.
            this.setBaseFormBorderNone(_parent, null, FormDlgBase.DLG_TYPE.CALL_ORDER_ADD);

            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.CallOrderCallback = _dlg_callback;
            this.initDlgControl();

            this.initView();
            this.initMap();
            this.setDlgControlData();
        }

        /// <summary>
        /// Fills the sort and product-group combos and the preset request memos.
        /// </summary>
        private void initDlgControl()
        {
            // Shop Product Sort
            KnDevexpressFunc.ComboBoxAddItem(this.combo_sort, 0.ToString(), "순번순");
            KnDevexpressFunc.ComboBoxAddItem(this.combo_sort, 1.ToString(), "이름순");
            KnDevexpressFunc.ComboBoxSetSelectByKey(this.combo_sort, 0.ToString(), true);
            //Shop Product Major Search
            KnDevexpressFunc.ComboBoxAddItem(this.combo_major_search, (-1).ToString(), "-전   체-");
            KnDevexpressFunc.ComboBoxAddItem(this.combo_major_search, 0.ToString(), "-미분류-");
            List<ObjShopProductGroup> productGroupList = ObjShopProductGroup.loadShopProductGroupList();
            foreach (ObjShopProductGroup obj in productGroupList)
            {
                KnDevexpressFunc.ComboBoxAddItem(this.combo_major_search, obj.m_product_group_id.ToString(), obj.m_product_group_name.ToString());
            }
            this.combo_major_search.SelectedIndex = 0;

            this.combo_customer_request_memo.Properties.Items.Add("문앞에 놓아주세요.");
            this.combo_customer_request_memo.Properties.Items.Add("초인종 누르지 말아주세요.");
            this.combo_customer_request_memo.Properties.Items.Add("배송 전 연락바랍니다.");
        }

        /// <summary>
        /// Sets up the columns and styles of three grids: the order line grid, the product group
        /// grid and the customer history grid. It returns without configuring any of them when
        /// gridControl's main view is not a GridView.
        /// </summary>
        private void initView()
        {
            GridView view = this.gridControl.MainView as GridView;
            if (view == null)
            {
                return;
            }

            // call_list

            this.gridView_call_list.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_call_list.OptionsView.ShowIndicator = false;
            this.gridView_call_list.OptionsView.ShowFooter = true;
            this.gridView_call_list.OptionsMenu.EnableColumnMenu = false;
            this.gridView_call_list.OptionsCustomization.AllowSort = false;
            this.gridView_call_list.OptionsCustomization.AllowFilter = false;
            this.gridView_call_list.OptionsFilter.AllowAutoFilterConditionChange = DefaultBoolean.False;

            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl, this.Font);
            this.gridView_call_list.OptionsBehavior.Editable = true;

            // 컬럼 초기화
            KnDevexpressFunc.gridviewColumnClearAll(view);
            view.HorzScrollVisibility = ScrollVisibility.Never;

            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "구분", "view_seq", 60, false, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "그룹", "shop_product_group_code", 60, false, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "그룹명", "shop_product_group_name", 60, false, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "옵션", "shop_product_option_id", 90, false, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "옵션명", "shop_product_option_name", 90, false, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "옵션금액", "shop_product_option_price", 90, false, HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "순번", "display_index", 70, true, DevExpress.Utils.HorzAlignment.Far, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "품번", "shop_product_code", 100, false, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "품명", "shop_product_name", 200, true, HorzAlignment.Near, true, false);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "수량", "shop_product_qty", 50, true, DevExpress.Utils.HorzAlignment.Far, false, true);
            KnDevexpressFunc.gridviewColumnAdd(this.gridView_call_list, "금액", "shop_product_price", 90, true, HorzAlignment.Far, true, false);
            // grid summary
            KnDevexpressFunc.gridviewViewSummaryAdd(this.gridView_call_list, "shop_product_name", DevExpress.Data.SummaryItemType.Max, "합계");
            KnDevexpressFunc.gridviewViewSummaryAdd(this.gridView_call_list, "shop_product_qty", DevExpress.Data.SummaryItemType.Sum, "{0:#,##0}");
            KnDevexpressFunc.gridviewViewSummaryAdd(this.gridView_call_list, "shop_product_price", DevExpress.Data.SummaryItemType.Sum, "{0:#,##0}");

            // Lines are kept in ascending view_seq order. SetCallProductDiscount looks for the
            // line with view_seq 1.
            if (gridView_call_list.Columns["view_seq"] != null)
                this.gridView_call_list.Columns["view_seq"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;


            // 2020-01-15 : product group grid
            DevExpress.XtraGrid.Views.Grid.GridView tmp_product_group_grid_view = gridControl_product_group.MainView as GridView;
            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl_product_group, this.Font);
            if (tmp_product_group_grid_view != null)
            {
                // 컬럼 초기화
                KnDevexpressFunc.gridviewColumnClearAll(tmp_product_group_grid_view);
                tmp_product_group_grid_view.HorzScrollVisibility = ScrollVisibility.Never;
                KnDevexpressFunc.gridviewColumnAdd(this.gridView_product_group, "키", "product_group_id", 100, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(this.gridView_product_group, "대분류", "product_group_name", 100, true, HorzAlignment.Near, true, false);
            }
            // Sorting on the group name is turned off, so the groups stay in the order of their
            // data source.
            if (this.gridView_product_group.Columns["product_group_name"] != null)
            {
                this.gridView_product_group.Columns["product_group_name"].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                this.gridView_product_group.Columns["product_group_name"].OptionsColumn.AllowSort = DefaultBoolean.False;
            }


            // 2020-01-20 : product customer_manage_grid
            DevExpress.XtraGrid.Views.Grid.GridView tmp_customer_manage_grid_view = gridControl_customer_management.MainView as GridView;
            KnDevexpressFunc.gridviewSetCommonStyle(this.gridControl_customer_management, this.Font);
            if (tmp_customer_manage_grid_view != null)
            {
                // 컬럼 초기화
                KnDevexpressFunc.gridviewColumnClearAll(tmp_customer_manage_grid_view);
                tmp_customer_manage_grid_view.HorzScrollVisibility = ScrollVisibility.Never;
                KnDevexpressFunc.gridviewColumnAdd(this.gridView_customer_management, "번호", "call_id", 80, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(this.gridView_customer_management, "전화번호", "caller_id", 80, false, DevExpress.Utils.HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(this.gridView_customer_management, "주문일시", "call_datetime", 100, true, HorzAlignment.Center, true, false);
                KnDevexpressFunc.gridviewColumnAdd(this.gridView_customer_management, "주소", "arv_locate_address", 170, true, HorzAlignment.Near, true, false);
                KnDevexpressFunc.gridviewColumnAdd(this.gridView_customer_management, "주문내역", "shop_product_name", 140, true, HorzAlignment.Near, true, false);
            }
        }

        /// <summary>
        /// The map is centred on the shop's coordinates. When both are zero, it falls back to the
        /// company's coordinates.
        /// </summary>
        private void initMap()
        {
            Double cent_x = 0;
            Double cent_y = 0;
            cent_x = AppCore.Instance.LoginShopObj.locate_crypt_x;
            cent_y = AppCore.Instance.LoginShopObj.locate_crypt_y;
            if ((cent_x == 0 && cent_y == 0))
            {
                cent_x = AppCore.Instance.LoginCompanyObj.m_locate_crypt_x;
                cent_y = AppCore.Instance.LoginCompanyObj.m_locate_crypt_y;
            }

            // getMapUrl builds the page address from the chosen centre. The next three settings
            // stop the user from dropping files, opening the browser menu or using shortcuts such
            // as refresh, which would reload or leave the page.
            this.web_map.Url = new Uri(getMapUrl(cent_x, cent_y));
            this.web_map.AllowWebBrowserDrop = false;            //드래그&드랍 금지
            this.web_map.IsWebBrowserContextMenuEnabled = false; //ContextMenu 금지
            this.web_map.WebBrowserShortcutsEnabled = false;     //단축키 금지(F5 등)
            // The page script can call this form's public members. The ComVisible attribute on the
            // class is what the WebBrowser needs to accept the form as its scripting object.
            this.web_map.ObjectForScripting = this;
        }


        /// <summary>
        /// Rebuilds the product button grid from _dt. The layout is cleared first, so repeated
        /// calls never stack buttons, and a null table leaves the panel empty.
        /// </summary>
        public void initMenu(System.Data.DataTable _dt)
        {
            this.layout_control.Clear();

            if (_dt == null)
            {
                return;
            }

            this.m_dt_menu = _dt;
            // The sort is applied to the DefaultView of the table held in m_dt_menu. ToTable then
            // copies the rows in that order, so the stored table keeps its own row order.
            DataView dv = m_dt_menu.DefaultView;
            int sort = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.combo_sort));

            System.Data.DataTable dt = null;
            switch (sort)
            {
                case 0: // 순번
                    dv.Sort = "view_seq ASC";
                    dt = dv.ToTable();
                    break;
                case 1: // 이름
                    dv.Sort = "product_name ASC";
                    dt = dv.ToTable();
                    break;
            }

            // The buttons are laid out in rows of MENU_ITEM_MAX_COL. With 3 columns, i = 0, 3 and
            // 6 start a new row, and i = 4 gives col_index 1, which is placed to the right of the
            // item from i = 3.
            int col_index = 0;
            DevExpress.XtraLayout.LayoutControlItem prev = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                System.Data.DataRow row = dt.Rows[i];
                ObjShopProduct obj = new ObjShopProduct();
                obj.setObj(row);

                // For i = 0, the remainder would be 0 anyway, so skipping the modulo does not
                // change the result.
                if (0 < i)
                {
                    col_index = i % MENU_ITEM_MAX_COL;
                }

                DevExpress.XtraLayout.LayoutControlItem litem = null;
                switch (col_index)
                {
                    case 0:
                        litem = this.layout_control.AddItem();
                        prev = litem;
                        break;
                    case 1:
                        litem = this.layout_control.AddItem(prev, DevExpress.XtraLayout.Utils.InsertType.Right);
                        prev = litem;
                        break;
                    case 2:
                        litem = this.layout_control.AddItem(prev, DevExpress.XtraLayout.Utils.InsertType.Right);
                        prev = litem;
                        break;
                }

                if (litem != null)
                {
                    SimpleButton button = new SimpleButton();

                    // The caption is at most 12 characters, split into two 6-character lines above
                    // the price. A 14-character name becomes chars 0-5, newline, chars 6-11,
                    // newline, price. A name of 6 characters or fewer gets an empty middle line,
                    // so every button shows three lines.
                    string product_name = "";
                    if (obj.m_product_name.Length > 12)
                    {
                        product_name = obj.m_product_name.Substring(0, 12);
                    }
                    else
                    {
                        product_name = obj.m_product_name;
                    }

                    if (obj.m_product_name.Length > 6)
                    {
                        button.Text = product_name.Substring(0, 6) + "\r\n" + product_name.Substring(6, product_name.Length - 6) + "\r\n" + obj.m_product_price.ToString();
                    }
                    else
                    {
                        button.Text = product_name + "\r\n\r\n" + obj.m_product_price.ToString();
                    }

                    // m_product_color is read as a packed ARGB integer.
                    button.ForeColor = Color.FromArgb(obj.m_product_color);
                    button.BackColor = Color.Transparent;

                    button.Name = "btn_menu_" + obj.m_product_id.ToString();
                    // The product object is kept in Tag, so the shared click handler can tell
                    // which product was pressed. The name embeds the product id.
                    button.Tag = obj;
                    button.Font = new Font("맑은 고딕", 12, FontStyle.Bold);
                    button.Click += new EventHandler(layoutControlItem_Click);

                    litem.Control = button;
                    litem.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
                    litem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
                    // The custom size constraint with this minimum keeps each button at least 110
                    // by 75 pixels, whatever the layout's available width.
                    litem.MinSize = new Size(110, 75);
                }

            }
        }

        /// <summary>
        /// Loads the call with the given key into m_obj_ShopCall. The product groups are loaded
        /// before the controls are filled from that call, and the close timer, map and address
        /// control are set up afterwards.
        /// </summary>
        public void setDialogBasicData(long _obj_key)
        {
            this.LoadProductGroup();
            this.m_obj_ShopCall.loadFromDB(_obj_key);
            this.setDlgControlData();

            this.setDlgCloseTimer();

            this.setDlgMap();
            this.ucAddressJiBun.initViewControl();
        }

        /// <summary>
        /// Starts a new order from a caller id. It follows the same order as setDialogBasicData but
        /// ends by filling the caller-id data. It then brings the dialog to the foreground with the
        /// native call on NT platforms, or with Activate on any other platform.
        /// </summary>
        public void setDialogCIDData(string _cid)
        {
            LoadProductGroup();
            newOrderFromCid(_cid);
            setDlgControlData();

            setDlgCloseTimer();

            setDlgMap();
            this.ucAddressJiBun.initViewControl();
            this.setDlgCidData();

            if (Environment.OSVersion.Platform == PlatformID.Win32NT) SetForegroundWindow(this.Handle); else this.Activate();
        }



        /// <summary>
        /// Invoke runs setSelectAddress on the UI thread and blocks the popup's thread until it
        /// finishes. When the call already comes from the UI thread, setSelectAddress runs
        /// directly.
        /// </summary>
        private void onSelectAddressCallBack(ObjWebMapSearchResult _obj, bool _is_selected)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(() =>
                {
                    setSelectAddress(_obj, _is_selected);
                }));
            }
            else
            {
                setSelectAddress(_obj, _is_selected);
            }
        }

        /// <summary>
        /// A null result clears the destination and zeroes its coordinates. A result that is not
        /// selected only recentres the map. In every case the address controls, the cost and the
        /// delivery cost fields are refreshed afterwards.
        /// </summary>
        private void setSelectAddress(ObjWebMapSearchResult _obj, bool _is_selected)
        {
            if (_obj == null)
            {
                this.m_obj_ShopCall.m_arv_locate_name = "";
                this.m_obj_ShopCall.m_arv_locate_address = "";
                this.m_obj_ShopCall.m_arv_locate_alternative_address = "";
                this.m_obj_ShopCall.m_arv_locate_memo = "";
                this.m_obj_ShopCall.m_arv_locate_crypt_x = 0;
                this.m_obj_ShopCall.m_arv_locate_crypt_y = 0;
            }
            else
            {
                if (_is_selected)
                {
                    this.m_obj_ShopCall.m_arv_locate_name = this.textedit_arv_locate_name.Text;
                    this.m_obj_ShopCall.m_arv_locate_address = _obj.address;
                    this.m_obj_ShopCall.m_arv_locate_alternative_address = _obj.road_address;
                    // A memo the user has already typed is kept. Otherwise the address detail is
                    // used, or the place name when the detail is blank.
                    if (string.IsNullOrWhiteSpace(textEdit_arv_locate_memo.Text))
                    {
                        this.m_obj_ShopCall.m_arv_locate_memo = string.IsNullOrWhiteSpace(_obj.address_detail) ? _obj.name : _obj.address_detail;
                    }
                    this.m_obj_ShopCall.m_arv_locate_crypt_x = _obj.x;
                    this.m_obj_ShopCall.m_arv_locate_crypt_y = _obj.y;
                    // The distances are zeroed whenever a new point is chosen, before
                    // setobject_cost runs, so no value from the old destination is carried over.
                    this.m_obj_ShopCall.m_delivery_distance = 0;
                    this.m_obj_ShopCall.m_delivery_ratio_distance = 0;

                    this.textedit_arv_locate_name.Text = this.textedit_arv_locate_name.Text;
                    this.textedit_arv_locate_address.Text = this.m_obj_ShopCall.m_arv_locate_address;
                    if (string.IsNullOrWhiteSpace(this.textEdit_arv_locate_memo.Text))
                    {
                        this.textEdit_arv_locate_memo.Text = string.IsNullOrWhiteSpace(_obj.address_detail) ? _obj.name : _obj.address_detail;
                    }
                    // Focus moves to the memo with the caret at its end, so the user can keep
                    // typing after the filled text.
                    this.textEdit_arv_locate_memo.Focus();
                    this.textEdit_arv_locate_memo.SelectionStart = this.textEdit_arv_locate_memo.Text.Length;
                }
                this.setMapCenter(_obj.x, _obj.y);
            }
            this.setDlgControlAddress();
            this.setobject_cost();
            this.setDlgContrlDeliveryCost();
        }

        /// <summary>
        /// Shows the delivery cost plus margin, and the delivery tax plus margin VAT, with
        /// thousands separators and a currency suffix. For example, 3000 and 500 show as "3,500 원".
        /// </summary>
        private void setDlgContrlDeliveryCost()
        {
            this.textedit_shop_cost.EditValue = string.Format("{0:#,##0} 원", m_obj_ShopCall.m_delivery_cost + m_obj_ShopCall.m_margin_cost);
            this.textedit_shop_cost_tax_amount.EditValue = string.Format("{0:#,##0} 원", m_obj_ShopCall.m_delivery_cost_tax_amount + m_obj_ShopCall.m_margin_vat);
        }

        /// <summary>
        /// Same marshalling as onSelectAddressCallBack. Invoke blocks the caller until
        /// SetSelectCustomer has run on the UI thread.
        /// </summary>
        private void OnSelectCustomerCallBack(ObjPhoneNumSearchResult _obj)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new MethodInvoker(() =>
                {
                    SetSelectCustomer(_obj);
                }));
            }
            else
            {
                SetSelectCustomer(_obj);
            }
        }

        /// <summary>
        /// A null customer clears the caller, destination, request memo and delivery costs, and
        /// resets the customer controls. A chosen customer copies its contact and destination
        /// fields but leaves the delivery costs as they are, then redraws all the dialog controls.
        /// </summary>
        private void SetSelectCustomer(ObjPhoneNumSearchResult _obj)
        {
            if (_obj == null)
            {
                this.m_obj_ShopCall.m_caller_id = "";
                this.m_obj_ShopCall.m_arv_locate_name = "";
                this.m_obj_ShopCall.m_arv_locate_address = "";
                this.m_obj_ShopCall.m_arv_locate_alternative_address = "";
                this.m_obj_ShopCall.m_arv_locate_memo = "";
                this.m_obj_ShopCall.m_arv_locate_crypt_x = 0;
                this.m_obj_ShopCall.m_arv_locate_crypt_y = 0;
                this.m_obj_ShopCall.m_customer_request_memo = "";
                this.m_obj_ShopCall.m_delivery_cost = 0;
                this.m_obj_ShopCall.m_delivery_cost_tax_amount = 0;
                setDlgControlCustomer(true, "");
            }
            else
            {
                this.m_obj_ShopCall.m_caller_id = _obj.ARV_PERSON_TEL_NUM;
                this.m_obj_ShopCall.m_arv_locate_name = _obj.ARV_LOCATE_NAME;
                this.m_obj_ShopCall.m_arv_locate_address = _obj.ARV_LOCATE_ADDRESS;
                this.m_obj_ShopCall.m_arv_locate_alternative_address = _obj.ARV_LOCATE_ALTERNATIVE_ADDRESS;
                this.m_obj_ShopCall.m_arv_locate_memo = _obj.ARV_LOCATE_MEMO;
                this.m_obj_ShopCall.m_arv_locate_crypt_x = _obj.LOCATE_CRYPT_X;
                this.m_obj_ShopCall.m_arv_locate_crypt_y = _obj.LOCATE_CRYPT_Y;
                this.m_obj_ShopCall.m_customer_request_memo = _obj.SHOP_REQUEST_MEMO;

                setDlgControlCustomer(false, _obj.ARV_PERSON_TEL_NUM);
                this.setDlgControlData();
            }
        }

        /// <summary>
        /// Routes the calculation popup's result by dialog type. Discount, quantity and free-amount
        /// entries each go to their own setter. Any other type is ignored, both on and off the UI
        /// thread.
        /// </summary>
        private void OnMyCallbackFunc(FormDlgBase.DLG_TYPE _who, object _obj)
        {
            if (base.InvokeRequired)
            {
                switch (_who)
                {
                    case FormDlgBase.DLG_TYPE.CALL_DISCOUNT:
                        base.Invoke(new MethodInvoker(() =>
                        {
                            SetCallProductDiscount(_obj);
                        }));
                        break;
                    case FormDlgBase.DLG_TYPE.CALL_QTY:
                        base.Invoke(new MethodInvoker(() =>
                        {
                            SetCallProductQty(_obj);
                        }));
                        break;
                    case FormDlgBase.DLG_TYPE.CALL_AMOUNT:
                        base.Invoke(new MethodInvoker(() =>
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
                    case FormDlgBase.DLG_TYPE.CALL_DISCOUNT:
                        SetCallProductDiscount(_obj);
                        break;
                    case FormDlgBase.DLG_TYPE.CALL_QTY:
                        SetCallProductQty(_obj);
                        break;
                    case FormDlgBase.DLG_TYPE.CALL_AMOUNT:
                        SetProductNoNamePrice(_obj);
                        break;
                }
            }
        }

        /// <summary>
        /// The discount is stored as a negative price on the order line with view_seq 1. A null
        /// value gives 0, and "500" becomes -500.
        /// </summary>
        private void SetCallProductDiscount(object _obj)
        {
            int _value = (_obj != null) ? KnUtil.parseInt32(_obj.ToString()) : 0;
            _value = _value * -1;
            System.Data.DataTable dt = getProductGridViewDataSource();

            if (dt != null)
            {
                System.Data.DataRow[] finded_row = dt.Select("view_seq = 1");

                ObjShopCallProduct obj = new ObjShopCallProduct();

                // 2019-12-07_건의 : 네고 할인 1%, 5% 행 이 없을 때(미분류 제품 입력 시 발생), OUT OF RANGE 에러가 발생하는 버그 수정
                if (finded_row == null || finded_row.Length == 0)
                {
                    obj.shop_product_code = "0";
                    obj.shop_product_price = _value;
                    obj.view_seq = 1;
                    System.Data.DataRow row = dt.NewRow();
                    ObjShopCallProduct.setTableData(ref row, obj);
                    dt.Rows.InsertAt(row, dt.Rows.Count);
                }
                else if (finded_row[0] != null)
                {
                    // Only the first matching line is updated. Its other fields are copied back
                    // unchanged through setObj and setTableData.
                    obj.setObj(finded_row[0]);
                    obj.shop_product_price = _value;
                    ObjShopCallProduct.setTableData(ref finded_row[0], obj);
                }
            }
        }
    } // public partial class FormDlgCallOrderAdd : FormDlgBase
} // namespace BelleNor.ShopUserPc.FormDialog
