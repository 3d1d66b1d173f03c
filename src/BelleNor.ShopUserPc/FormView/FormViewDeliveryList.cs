/*
 * Shows today's delivery orders for the logged-in shop in a DevExpress grid and lets staff change
 * order state, food flags, bundles and driver messages from it. The constructor builds the
 * columns, menus and filter buttons, reloads the shop settings, starts a one-second watchdog timer
 * and fills the grid from the csp_Order_List_Today3 procedure. The owner must then call
 * setFormMain, which links the main form; the main form supplies sound preferences and performs
 * every state change. Live updates go through onObjChange and onChangeObj, which patch or insert
 * one row of the bound DataTable and play sounds on background tasks. Grid events derive display
 * text, drawing, footer totals and editors from each row's other fields, and the state buttons and
 * search box rebuild the column filters.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSplashScreen;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Properties;
using Snc.PcLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormView
{
    /// <summary>
    /// Form view of today's orders. The DataTable bound to gridControl is the single state that
    /// painting, summaries, filters, bundling and live updates all read and write.
    /// </summary>
    public class FormViewDeliveryList : FormViewBase
    {
        #region ### PRIVATE MEMBER ##################################################################
        /// <summary>
        /// Backing field for FocusPen, created on first use and reused for every focus line drawn
        /// in gridView_CustomDrawCell.
        /// </summary>
        private Pen m_focus_pen;
        /// <summary>
        /// Minimum seconds between watchdog refreshes. With a 1000 ms tick and a strictly-greater
        /// check, a refresh happens on roughly every eleventh tick.
        /// </summary>
        private const int REDRAW_GRID_TIMER_SEC = 10;
        /// <summary>
        /// Backing field for FormPopupOrderPayment. It is replaced whenever it is null or its
        /// window handle does not exist.
        /// </summary>
        private FormPopupOrderPayment _formPopupOrderPayment = null;
        /// <summary>
        /// Backing field for FormDlgDeliveryOrderDetail. It is created once and then reused for
        /// every detail request.
        /// </summary>
        private FormDlgDeliveryOrderDetail _formDlgDeliveryOrderDetail = null;
        private IContainer components;
        private GridControl gridControl;
        private GridView gridView;
        private SaveFileDialog saveFileDialog;
        private Panel panel_top;
        private ComboBoxEdit ctr_cbx_search_type;
        private TextEdit ctr_tbx_search_text;
        private SimpleButton ctr_btn_search;
        private CheckButton ctr_check_state_all;
        private CheckButton ctr_check_state_7;
        private CheckButton ctr_check_state_6;
        private CheckButton ctr_check_state_5;
        private CheckButton ctr_check_state_2;
        private CheckButton ctr_check_state_3;
        private PopupMenu popupMenu;
        private ToolTipController CtrlToolTipControl;
        private System.Windows.Forms.Timer timer_watch_dog;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarManager barManager;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
        private RepositoryItemRichTextEdit repositoryItemRichTextEdit2;
        private RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private SimpleButton button_MessageToDriver;
        private SimpleButton button_MessageToCompany;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private CheckButton ctr_check_state_0;
        private System.Windows.Forms.CheckBox ctr_check_delivery_self;
        private LabelControl labelControl3;
        private SimpleButton button_state_to_2;
        private SimpleButton button_food_ready;
        private SplitContainer splitContainer;
        private SimpleButton button_bind_order;
        /// <summary>
        /// Main form passed in by setFormMain. It is null until then, and the state-change methods
        /// return silently while it is null.
        /// </summary>
        private FormMain m_form_main { get; set; }
        /// <summary>
        /// Horizontal offset added when placing the right-click menu. It is 0 while the left panel
        /// of splitContainer is collapsed, which is its designer default.
        /// </summary>
        private int Panel1_Width
        {
            get
            {
                if (!splitContainer.Panel1Collapsed)
                {
                    return splitContainer.Panel1.Width;
                }
                return 0;
            }
        }
        /// <summary>
        /// Creates a 1 px dim-gray pen on first use, so painting does not allocate a pen for each
        /// cell.
        /// </summary>
        private Pen FocusPen
        {
            get
            {
                if (m_focus_pen == null)
                {
                    m_focus_pen = new Pen(Brushes.DimGray, 1);
                }
                return m_focus_pen;
            }
        }
        /// <summary>
        /// Returns the payment popup, owned by this view. A new one is built whenever the held
        /// instance is null or has no window handle, so callers always get an instance they can
        /// position and load.
        /// </summary>
        private FormPopupOrderPayment FormPopupOrderPayment
        {
            get
            {
                if (_formPopupOrderPayment == null || !_formPopupOrderPayment.IsHandleCreated)
                {
                    _formPopupOrderPayment = new FormPopupOrderPayment(this);
                }
                return _formPopupOrderPayment;
            }
        }
        /// <summary>
        /// Returns the order detail dialog. It is created once with the application's main form as
        /// owner, so showDlgModifyObj loads each order into the same instance.
        /// </summary>
        private FormDlgDeliveryOrderDetail FormDlgDeliveryOrderDetail
        {
            get
            {
                if (_formDlgDeliveryOrderDetail == null)
                {
                    _formDlgDeliveryOrderDetail = new FormDlgDeliveryOrderDetail(AppCore.Instance.Mainform);
                }
                return _formDlgDeliveryOrderDetail;
            }
        }
        /// <summary>
        /// Sound switches all start off and change only through receviedUsedSound. playSound checks
        /// the matching switch before it plays anything.
        /// </summary>
        private bool m_is_use_order_run_sound { get; set; } = false;
        private bool m_is_use_order_state_change_sound { get; set; } = false;
        private bool m_is_use_order_info_change_sound { get; set; } = false;
        private bool m_is_use_order_state_2_sound
        {
            get;
            set;
        } = false;
        private bool m_is_use_order_state_4_sound
        {
            get;
            set;
        } = false;
        private bool m_is_use_order_state_5_sound
        {
            get;
            set;
        } = false;
        private bool m_is_use_order_state_6_sound
        {
            get;
            set;
        } = false;
        private bool m_is_use_order_state_7_sound
        {
            get;
            set;
        } = false;
        private bool m_is_use_order_update_sound { get; set; } = false;
        /// <summary>
        /// Show flags for order states 0 to 7. setFilterState turns the true ones into the state_cd
        /// filter, and the state buttons toggle them.
        /// </summary>
        private bool m_is_show_order_state_0 { get; set; } = true;
        private bool m_is_show_order_state_1 { get; set; } = true;
        private bool m_is_show_order_state_2 { get; set; } = true;
        private bool m_is_show_order_state_3 { get; set; } = true;
        private bool m_is_show_order_state_4 { get; set; } = true;
        private bool m_is_show_order_state_5 { get; set; } = true;
        private bool m_is_show_order_state_6 { get; set; } = true;
        private bool m_is_show_order_state_7 { get; set; } = true;
        /// <summary>
        /// When false, setFilterState also restricts rows to the DELIVERY_SHOP_ORDER order type.
        /// </summary>
        private bool m_is_show_order_delivery_self { get; set; } = true;

        /// <summary>
        /// True when every button-controlled state is shown. setFilterState then clears the state
        /// filter instead of building one.
        /// </summary>
        private bool m_is_show_order_state_all { get; set; } = true;

        /// <summary>
        /// Lock used by getGridViewDataSource and setGridViewDataSource while the grid's data
        /// source is read or replaced.
        /// </summary>
        private object m_lock_datasource = new object();
        /// <summary>
        /// Time of the last watchdog refresh. Each tick compares it with the current local time.
        /// </summary>
        private DateTime m_redraw_grid_check_time = AppCore.Instance.LocalDateTime;
        /// <summary>
        /// Settings objects shared through AppCore, reloaded from the database for the logged-in
        /// shop in the constructor. _shopOrderRegistrationSetting decides whether bundled delivery
        /// is offered.
        /// </summary>
        private readonly ObjShopOrderSetup _objShopOrderSetup = AppCore.Instance.ShopOrderSetup;
        private readonly ObjShopOrderRegistrationSetting _shopOrderRegistrationSetting = AppCore.Instance.ShopOrderRegistrationSetting;
        #endregion ####################################################################################
        #region ### GRID CONSTANTS ########################################################
        /// <summary>
        /// Column captions keyed by field name. A caption of "-" marks a field that is loaded but
        /// kept hidden, or that is only read by another column's drawing code.
        /// </summary>
        internal class Columns
        {
            internal const string shop_id = "-"; //배달대행사 아이디
            internal const string order_id = "-"; //주문아이디
            internal const string driver_id = "-";
            internal const string order_flag = "-"; //주문플레그
            internal const string reg_user_login_id = "등록자명"; //등록자 아이디
            internal const string order_num = "오더번호"; //주문번호
            internal const string state_cd = "상태"; //상태코드
            internal const string btn_state_cd = "접수"; //접수 버튼
            internal const string call_datetime = "등록시간"; //콜등록시간           
            internal const string date_0 = "-"; //상태변경시간0
            internal const string date_1 = "-"; //상태변경시간1
            internal const string date_2 = "-"; //상태변경시간2
            internal const string date_3 = "-"; //상태변경시간3
            internal const string date_4 = "배차시간"; //상태변경시간4
            internal const string date_5 = "픽업시간"; //상태변경시간5
            internal const string date_6 = "완료시간"; //상태변경시간6
            internal const string date_7 = "-"; //상태변경시간7               
            /// <summary>
            /// The caption of the requested-minutes column. gridView_CustomColumnDisplayText shows
            /// the immediate label for 0, and the elapsed column compares elapsed time against this
            /// value.
            /// </summary>
            internal const string shop_request_time = "요청"; //기사배차(배달시작)요청시각
            /// <summary>
            /// Caption of a column whose text gridView_CustomDrawCell draws from state_cd, date_2,
            /// date_6 and shop_request_time instead of from its own value.
            /// </summary>
            internal const string elapsed_time = "경과"; //경과시각(구간시간)
            internal const string date_5_elapsed_time = "픽업소요"; //경과시각(픽업소요분)
            internal const string date_6_elapsed_time = "배송소요"; //경과시각(전체소요분)
            internal const string locate_distance = "직선거리"; //딜리버리 위치에서 출발지 까지의 거리
            internal const string bind_order_id = "묶음"; //묶음배송일 경우 같은 번호의 콜이 붙음
            internal const string arv_locate_name = "도착지명"; //도착지명(건물명 등)
            internal const string arv_locate_address = "지번주소"; //도착지 주소(입력 주소그대로)
            internal const string arv_locate_alternative_address = "도로명주소"; //도착지 도로명주소
            internal const string arv_locate_memo = "도착상세"; //도착지 상세내역(동, 호수, 건물층 등)
            internal const string shop_request_memo = "배달메모"; //배달메모
            internal const string customer_pay_type_cd = "결제방법"; // 고객 결제방법
            internal const string driver_order_flag = "현금수금"; // 현금수금
            internal const string shop_order_fee = "-"; //기본배달요금 (대행사가 속해 있는 회사 기사에게 지급되는 비용)
            internal const string shop_cost_company_support_amount = "-"; //할인액( 배달대행사가 속해 있는 대리점에서 지원하는 비용)
            internal const string driver_order_fee = "-"; // 기사가 받는 배달요금(기본배달요금)
            internal const string driver_shop_cost_discount_amount = "-"; //할인액(기사에게 지원되는 배달요금)
            internal const string customer_cost = "결제금액"; // 고객결제 금액
            internal const string arv_person_tel_num = "고객전화"; //받는사람(고객)핸드폰번호
            internal const string shop_cost = "배달요금(할증)"; // 배달대행사 실 결제금액
            internal const string shop_cost_tax_amount = "부가세"; // 부가가치세 (대행사 결제금액의 부가세)
            internal const string margin_cost = "-";//마진 요금, 대리점 이윤 요금
            internal const string extra_cost = "-";//추가(인상) 요금
            internal const string weekday_extra_cost = "-";//날씨에 의한 추가(인상) 요금
            internal const string time_extra_cost = "-";//이벤트요금(결제금액에 반영)
            internal const string weather_extra_cost = "-";//깜박배달 추가(인상) 요금
            internal const string pickup_extra_cost = "-";//픽업 추가(인상) 요금  
            internal const string something_extra_cost = "-";//기타할증요금         
            internal const string margin_vat = "-"; //마진(대리점이윤) 부가세
            internal const string driver_name = "기사명"; //배달대행 기사명
            internal const string driver_contact_num = "기사전화"; //배달대행 기사 연락처
            internal const string customer_pay_step = "결제결과"; //고객결제 완료 유무 (현금제외) 0 : 전체완료 전, 2 : 전체완료 후
            internal const string shop_cost_memo = "요금제"; //배달대행 요금내역
            internal const string customer_pay_step_memo = "승인번호"; // 고객결제시 PG사로 부터 받은 승인번호
            internal const string order_type_cd = "-"; //주문타입
            internal const string order_payment_state = "-"; //결제완료 여부
            internal const string extern_code = "-"; //외부콜 회사
            internal const string extra_flag = "-"; //추가정보 플래그
            internal const string cancel_user_login_id = "-";
            internal const string cancel_reason = "-";
            internal const string locate_ratio_distance = "-"; //예상 직선거리
            /// <summary>
            /// Read together with customer_pay_type_cd by getCustPayTypeStringWithOriginal when the
            /// payment method text is built.
            /// </summary>
            internal const string original_customer_pay_type_cd = "-"; //원래의 고객 결제방법 (복합결제에서 카드, 현금일 경우 카드 또는 현금으로 출력하기 위함. customer_pay_type_cd = 0 (CASH), 1(CARD)일 경우 카드나 현금 DB에 금액입력이 0이면 원래의 결제방법 대입, 복합결제 2(PRE_PAYMENT)일 경우 카드/현금 DB금액이 입력되고 복합결제로 출력
            internal const string customer_pay_card_amount = "-";//고객이 지불한 카드금액 0이면 카드결제 없음
            internal const string customer_pay_cash_amount = "-";//고객이 지불한 현금금액 0이면 현금결제 없음
            internal const string dpt_locate_pre = "-"; //출발지 명, 출발지명에 출력되는 사업자,지점명
        }
        #endregion ####################################################################################
        #region ### GRID CONSTANTS ########################################################
        /// <summary>
        /// Captions for the right-click menu items. initPopupMenu passes the same strings as
        /// literals, so a caption change must be made in both places.
        /// </summary>
        internal class Consts
        {
            internal class PopupButtons
            {
                internal const string change_to_state_2 = "선택주문 접수처리";
                internal const string change_to_state_6 = "선택주문 완료처리";
                internal const string change_to_state_7 = "선택주문 취소처리";
                internal const string change_to_food_after = "선택주문 운행 후 조리시작";
                internal const string change_to_food_ready = "선택주문 조리완료";
                internal const string driver_message = "기사메세지 발송";
                internal const string reg_deny_driver = "배차거부기사 등록";
                internal const string unbind_order = "묶음배송 해제";
            }
        }
        #endregion ####################################################################################
        #region ### PUBLIC ##################################################################
        /// <summary>
        /// Order matters here. InitializeComponent creates the controls that the init calls use.
        /// initView must register the columns and repository items before loadReportControlData
        /// binds data that the grid handlers read. initControl reads _shopOrderRegistrationSetting
        /// before the reload below, so it sees whatever values AppCore already held.
        /// </summary>
        public FormViewDeliveryList()
        {
            InitializeComponent();
            initControl();
            initLocalVariable();
            initMenuPanel();
            initPopupMenu();
            initView(false);

            // Refreshes both shared settings objects for the logged-in shop. Later readers such as
            // button_bind_order_Click use the reloaded values.
            _objShopOrderSetup.loadFromDB(AppCore.Instance.LoginUserShopID);
            _shopOrderRegistrationSetting.loadFromDB(AppCore.Instance.LoginUserShopID);

            {
                // Ticks once per second. timerWatchdog_Tick itself limits the real refreshes to
                // the REDRAW_GRID_TIMER_SEC interval.
                timer_watch_dog.Interval = 1000;
                timer_watch_dog.Tick += timerWatchdog_Tick;
                timer_watch_dog.Start();
            }
            // First fill of the grid with today's orders, after the columns and editors exist.
            loadReportControlData();
        }
        /// <summary>
        /// Second-stage setup the owner must call after construction. It registers the view type,
        /// copies the column setup into the main form's m_delivery_dt, keeps the main form for
        /// state changes and subscribes to its sound settings event. Each call adds another
        /// subscription of receviedUsedSound.
        /// </summary>
        public void setFormMain(FormMain _parent)
        {
            setBaseFormData(_parent, FormViewBase.VIEW_TYPE.ORDER_TODAY_LIST);
            this.grid_delevery_list();
            this.m_form_main = _parent;
            this.m_form_main.m_send_use_sound += new FormMain.SendUseSound(receviedUsedSound);
        }
        /// <summary>
        /// Cells such as the elapsed minutes depend on the current time rather than on row data.
        /// RefreshData repaints them, together with the main form's order counter, once more than
        /// REDRAW_GRID_TIMER_SEC seconds have passed since the last refresh.
        /// </summary>
        private void timerWatchdog_Tick(object sender, EventArgs e)
        {
            TimeSpan time_span = AppCore.Instance.LocalDateTime - m_redraw_grid_check_time;
            if (time_span.TotalSeconds > REDRAW_GRID_TIMER_SEC)
            {
                m_redraw_grid_check_time = AppCore.Instance.LocalDateTime;
                this.gridView.RefreshData();
                AppCore.Instance.Mainform.RefreshWidgetOrderCount();
            }
        }

        /// <summary>
        /// Handler for the main form's sound settings event. It copies each flag, so later
        /// playSound calls, including those already queued on background tasks, read the new
        /// choices.
        /// </summary>
        public void receviedUsedSound(
            bool isOrderRunSound
            , bool isOrderStateChangeSound
            , bool isOrderInfoChangeSound
            , bool isOrderUpdateSound
            , bool isOrderState2Sound
            , bool isOrderState4Sound
            , bool isOrderState5Sound
            , bool isOrderState6Sound
            , bool isOrderState7Sound)
        {
            this.m_is_use_order_run_sound = isOrderRunSound;
            this.m_is_use_order_state_change_sound = isOrderStateChangeSound;
            this.m_is_use_order_info_change_sound = isOrderInfoChangeSound;
            this.m_is_use_order_update_sound = isOrderUpdateSound;
            this.m_is_use_order_state_2_sound = isOrderState2Sound;
            this.m_is_use_order_state_4_sound = isOrderState4Sound;
            this.m_is_use_order_state_5_sound = isOrderState5Sound;
            this.m_is_use_order_state_6_sound = isOrderState6Sound;
            this.m_is_use_order_state_7_sound = isOrderState7Sound;
        }
        /// <summary>
        /// Shows the bundle button only when order_bind_option_flag is positive. Hides the
        /// food-ready button when the shop's NOT_USE_FOOD_READY flag is set. setButtonAuthority
        /// later re-evaluates the food-ready button for each clicked row.
        /// </summary>
        public void initControl()
        {
            bool is_visible_order_bind_option = _shopOrderRegistrationSetting.order_bind_option_flag > 0;
            button_bind_order.Visible = is_visible_order_bind_option;

            if (AppCore.Instance.LoginShopObj.getShopConfigFlag(ObjShop.SHOP_CONFIG_FLAG.NOT_USE_FOOD_READY))
            {
                this.button_food_ready.Visible = false;
            }
            else
            {
                this.button_food_ready.Visible = true;
            }
        }
        /// <summary>
        /// Resets every state flag and the self-delivery flag to shown. The constructor calls it
        /// before the filter buttons are synced from these flags.
        /// </summary>
        public void initLocalVariable()
        {
            this.m_is_show_order_state_0 = true;
            this.m_is_show_order_state_1 = true;
            this.m_is_show_order_state_2 = true;
            this.m_is_show_order_state_3 = true;
            this.m_is_show_order_state_4 = true;
            this.m_is_show_order_state_5 = true;
            this.m_is_show_order_state_6 = true;
            this.m_is_show_order_state_7 = true;

            this.m_is_show_order_delivery_self = true;

            this.m_is_show_order_state_all = true;
        }
        /// <summary>
        /// Builds the right-click menu items. The second string of each item becomes its Name,
        /// which gridView_RowClick and popupMenu_ItemClick switch on, so renaming one means
        /// updating both switches.
        /// </summary>
        private void initPopupMenu()
        {
            try
            {
                List<BarBaseButtonItem> button_list = new List<BarBaseButtonItem>()
                    {
                          KnDevexpressFunc.createPopupmenuButton("선택주문 접수처리"
                          , "change_to_state_2", Resources.order_state_2
                          , popupMenu_ItemClick, true)
                        , KnDevexpressFunc.createPopupmenuButton("선택주문 완료처리"
                          , "change_to_state_6", Resources.order_state_6
                          , popupMenu_ItemClick, false)
                        , KnDevexpressFunc.createPopupmenuButton("선택주문 취소처리"
                          , "change_to_state_7",Resources.order_state_7
                          , popupMenu_ItemClick, false)
                        , KnDevexpressFunc.createPopupmenuButton("선택주문 운행 후 조리시작"
                          , "change_to_food_after", Resources.food_after_15
                          , popupMenu_ItemClick, true)
                        , KnDevexpressFunc.createPopupmenuButton("선택주문 조리완료"
                          , "change_to_food_ready", Resources.food_ready_15
                          , popupMenu_ItemClick, false)
                        , KnDevexpressFunc.createPopupmenuButton("기사메세지 발송"
                          , "driver_message", Resources.delivery_driver_16x16
                          , popupMenu_ItemClick, true)
                        , KnDevexpressFunc.createPopupmenuButton("배차거부기사 등록"
                          , "reg_deny_driver", Resources.ShopDenyDriver_16x16
                          , popupMenu_ItemClick, true)
                    };
                KnDevexpressFunc.setPopupmenuItems(popupMenu, button_list);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a failure while building the menu propagates out of the
                // constructor.
                throw;
            }
        }

        /// <summary>
        /// Adds the search types with keys 0 to 2, in the same order as the SelectedIndex cases in
        /// setFilterControl. It then selects key 0 and syncs the state buttons, which also applies
        /// the state filter.
        /// </summary>
        public void initMenuPanel()
        {
            // combobox
            KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_search_type, "0", "전체검색");
            KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_search_type, "1", "기사명");
            KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_search_type, "2", "기사전화");
            KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_search_type, "0", true);
            setCheckState();
        }

        /// <summary>
        /// Rebuilds the grid columns from scratch, registers the footer summaries and the in-cell
        /// button editors, and sets the default sorting and filters. The field names given here are
        /// the keys that every other handler looks up, so renaming one must be mirrored in the
        /// drawing, summary, filter and menu code.
        /// </summary>
        public void initView(bool useSavedGridLayout)
        {
            GridView view = gridView;
            KnDevexpressFunc.gridviewSetMainStyle(this.gridControl, this.Font);

            gridView.OptionsSelection.EnableAppearanceHideSelection = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsSelection.EnableAppearanceFocusedRow = false;

            gridView.OptionsCustomization.AllowQuickHideColumns = false;
            gridView.FocusRectStyle = DrawFocusRectStyle.None;
            gridView.OptionsView.ShowFooter = true;
            gridView.OptionsMenu.EnableColumnMenu = false;

            gridView.OptionsCustomization.AllowSort = true;
            gridView.OptionsView.ShowIndicator = true;
            gridView.IndicatorWidth = 50;

            if (null == view)
            {
                return;
            }

            // Hidden columns use width 0 and visibility false, so helper fields such as ids, flags
            // and status dates stay in the view for the handlers to read without being shown.
            KnDevexpressFunc.gridviewColumnClearAll(gridView);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "-", "shop_id", 0, false, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "-", "order_id", 0, false, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "-", "driver_id", 0, false, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "-", "order_flag", 22, false, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.reg_user_login_id, "reg_user_login_id", 120, true, HorzAlignment.Near, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.order_num, "order_num", 90, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.state_cd, "state_cd", 70, true, HorzAlignment.Center, true);
            // The accept-button column. gridView_CustomRowCellEdit gives it the play-button editor
            // only for state 0 rows, and gridView_RowCellClick acts on clicks in it.
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.btn_state_cd, "btn_state_cd", 50, true, HorzAlignment.Center, false, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.call_datetime, "call_datetime", 80, true, HorzAlignment.Center, true);
            //상태변경 시간 이력
            KnDevexpressFunc.gridviewColumnAdd(gridView, "-", "date_0", 0, false, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "-", "date_1", 0, false, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "-", "date_2", 0, false, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "-", "date_3", 0, false, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.date_4, "date_4", 80, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.date_5, "date_5", 80, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.date_6, "date_6", 80, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, "-", "date_7", 0, false, HorzAlignment.Center, true);

            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.shop_request_time, "shop_request_time", 50, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.elapsed_time, "elapsed_time", 50, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.date_5_elapsed_time, "date_5_elapsed_time", 80, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.date_6_elapsed_time, "date_6_elapsed_time", 80, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.locate_distance, "locate_distance", 80, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.bind_order_id, "bind_order_id", 50, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.arv_locate_name, "arv_locate_name", 100, true, HorzAlignment.Near, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.arv_locate_address, "arv_locate_address", 200, true, HorzAlignment.Near, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.arv_locate_alternative_address, "arv_locate_alternative_address", 200, true, HorzAlignment.Near, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.arv_locate_memo, "arv_locate_memo", 150, true, HorzAlignment.Near, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.shop_request_memo, "shop_request_memo", 150, true, HorzAlignment.Near, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.customer_pay_type_cd, "customer_pay_type_cd", 100, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.driver_order_flag, "driver_order_flag", 100, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.customer_cost, "customer_cost", 80, true, HorzAlignment.Far, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.arv_person_tel_num, "arv_person_tel_num", 120, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.shop_cost, "shop_cost", 100, true, HorzAlignment.Far, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.shop_cost_tax_amount, "shop_cost_tax_amount", 60, true, HorzAlignment.Far, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.driver_name, "driver_name", 100, true, HorzAlignment.Near, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.driver_contact_num, "driver_contact_num", 140, true, HorzAlignment.Near, true);

            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.customer_pay_step, "customer_pay_step", 80, true, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.shop_cost_memo, "shop_cost_memo", 120, true, HorzAlignment.Near, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.customer_pay_step_memo, "customer_pay_step_memo", 200, true, HorzAlignment.Near, true, true);

            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.order_type_cd, "order_type_cd", 80, false, HorzAlignment.Center, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.order_payment_state, "order_payment_state", 80, false, HorzAlignment.Center, true, true);
            KnDevexpressFunc.gridviewColumnAdd(gridView, Columns.extern_code, "extern_code", 80, false, HorzAlignment.Center, true, true);

            // All six footer cells are drawn by gridView_CustomDrawFooterCell. Only the
            // arv_locate_name item drives the calculation in gridView_CustomSummaryCalculate,
            // which fills all six totals at once.
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView, "arv_locate_name", SummaryItemType.Custom, "{0:#,##0}");
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView, "arv_locate_address", SummaryItemType.Custom, "{0:#,##0}");
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView, "arv_locate_memo", SummaryItemType.Custom, "{0:#,##0}");
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView, "customer_cost", SummaryItemType.Custom, "{0:#,##0}");
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView, "shop_cost", SummaryItemType.Custom, "{0:#,##0}");
            KnDevexpressFunc.gridviewViewSummaryAdd(gridView, "shop_cost_tax_amount", SummaryItemType.Custom, "{0:#,##0}");

            // With false, as the constructor passes, the freshly built layout is first written to
            // a shared default file. It is then overwritten by the user's own saved layout when
            // that file can be read. Any failure is swallowed and the freshly built layout stays.
            if (!useSavedGridLayout)
            {
                try
                {
                    KnDevexpressFunc.gridviewLayoutSaveToXml(gridView, "change_to_state_2_" + gridView.Name + ".xml");
                    KnDevexpressFunc.gridviewLayoutRestoreFromXml(gridView, AppCore.Instance.LoginUserObj.m_login_id + "_change_to_state_2_" + gridView.Name + ".xml");
                }
                catch
                {
                }
            }
            // Both calls add repository items that gridView_CustomRowCellEdit later looks up by
            // name, and both make the view editable so the in-cell buttons respond.
            // gridView_ShowingEditor then blocks editing in every other cell.
            loadState_0_to_2_Button();
            loadOrderPayment();
            // order_num is sorted descending by gridView_CustomColumnSort, which compares the
            // numeric order_id rather than the displayed order number.
            gridView.ClearSorting();
            GridColumn column_order_num_sort = gridView.Columns["order_num"];
            if (column_order_num_sort != null)
            {
                column_order_num_sort.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
                column_order_num_sort.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            }
            // order_flag is hidden after any layout restore, so a saved layout cannot show it. Its
            // value is still drawn as an icon in the registrant column.
            gridView.Columns["order_flag"].Visible = false;
            // Starts with every state shown and an empty search.
            clearFilterState();
            clearFilterControl();
        }

        /// <summary>
        /// Saves the user's layout to the same per-login file that initView restores, so column
        /// order and widths carry over to the next session.
        /// </summary>
        private void FormViewDeliveryList_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (null == gridView)
            {
                return;
            }
            KnDevexpressFunc.gridviewLayoutSaveToXml(gridView, AppCore.Instance.LoginUserObj.m_login_id + "_change_to_state_2_" + gridView.Name + ".xml");
        }

        /// <summary>
        /// Formats plain text for dates, money, phone numbers and the request time. Any exception
        /// is logged, so a bad value does not interrupt painting.
        /// </summary>
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Returns only when no row is focused and the sender is not exactly a GridView; every
            // other call goes on to format.
            if (this.gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            try
            {
                string column_name = e.Column.FieldName;
                switch (column_name)
                {
                    case "shop_request_time":
                        {
                            if (e.Value != null)
                            {
                                // A request time of 0 shows the immediate label. Any other value
                                // is shown as stored, so 30 stays 30.
                                e.DisplayText = KnUtil.parseInt32(e.Value.ToString()) == 0 ? "즉시" : e.Value.ToString();
                            }
                        }
                        break;

                    case "call_datetime":
                    case "date_4":
                    case "date_5":
                    case "date_6":
                        {
                            // Null, unparsable or DateTime.MinValue times show "-". Other values
                            // show only the time of day, for example 14:05:09. The elapsed-time
                            // columns test for this "-".
                            if (e.Value == null || !DateTime.TryParse(string.Format("{0}", e.Value), out DateTime time) || time == DateTime.MinValue)
                            {
                                e.DisplayText = "-";
                            }
                            else
                            {
                                e.DisplayText = time.ToString("HH:mm:ss");
                            }
                        }
                        break;

                    case "shop_order_fee":
                    case "shop_cost_company_support_amount":
                    case "driver_order_fee":
                    case "driver_shop_cost_discount_amount":
                    case "customer_cost":
                    case "shop_cost":
                    case "shop_cost_tax_amount":
                        {
                            if (e.Value != null)
                            {
                                // Money fields are parsed to Int32 and rendered through
                                // KnUtil.formatMoney.
                                e.DisplayText = KnUtil.formatMoney(KnUtil.parseInt32(e.Value.ToString()));
                            }
                        }
                        break;

                    case "arv_person_tel_num":
                    case "driver_contact_num":
                        {
                            if (e.Value != null)
                            {
                                // Customer and driver phone numbers pass through
                                // KnUtil.formatTelNumber.
                                e.DisplayText = KnUtil.formatTelNumber(e.Value.ToString());
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("Form delivery list 1", ex.Message));
            }
        }

        /// <summary>
        /// Runs because order_num's SortMode is Custom. Rows are ordered by their numeric order_id,
        /// so ids 99 and 100 compare as numbers rather than as text. Other columns keep the default
        /// sort because Handled stays false for them.
        /// </summary>
        private void gridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == "order_num")
            {
                // RowObject is cast to DataRowView, which relies on the DataTable source bound by
                // setGridViewDataSource.
                long order_num1 = KnUtil.parseInt64(KnUtil.getDataRowString(((DataRowView)e.RowObject1).Row, "order_id"));
                long order_num2 = KnUtil.parseInt64(KnUtil.getDataRowString(((DataRowView)e.RowObject2).Row, "order_id"));
                e.Result = Comparer.Default.Compare(order_num1, order_num2);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Paints cells whose content depends on several fields of the same row. Where Handled is
        /// set, the default painting is skipped; elsewhere only the text or colours change.
        /// Exceptions are logged, so one bad row does not stop the paint.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            try
            {
                // The built-in focus rectangle is turned off in initView. Instead, selected or
                // focused rows get a 1 px line above and below each cell, widened by 3 px on each
                // side so neighbouring cells join into one continuous row border.
                if (this.gridView.IsRowSelected(e.RowHandle) || this.gridView.FocusedRowHandle == e.RowHandle)
                {
                    Rectangle rect = e.Bounds;
                    rect.X -= 3;
                    rect.Width += 6;
                    e.Graphics.DrawLine(FocusPen, new Point(rect.X, rect.Y - 1), new Point(rect.X + rect.Width, rect.Y - 1));
                    e.Graphics.DrawLine(FocusPen, new Point(rect.X, rect.Y + rect.Height), new Point(rect.X + rect.Width, rect.Y + rect.Height));
                }
                // Text is black unless a branch below sets another colour.
                e.Appearance.ForeColor = Color.Black;
                string column_name = e.Column.FieldName;
                switch (column_name)
                {
                    case "reg_user_login_id":
                        {
                            int order_flag = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "order_flag").ToString());
                            string value_string = e.CellValue.ToString();
                            // Draws the order-flag icon, if one exists for the flag, 2 px from the
                            // left and centred vertically. The registrant text is then shifted
                            // right by the icon width plus 4 px, so with a 16 px icon the text
                            // starts 20 px in.
                            Bitmap image = ObjOrder.getOrderFlagImage(order_flag);
                            int orderFlagWidth = 4;
                            if (image != null)
                            {
                                orderFlagWidth += image.Width;
                                Point image_begin = new Point();
                                image_begin.X = e.Bounds.Location.X + 2;
                                image_begin.Y = e.Bounds.Location.Y + ((e.Bounds.Height - image.Height) / 2);
                                e.Graphics.DrawImage(image, image_begin.X, image_begin.Y, image.Width, image.Height);
                            }
                            Rectangle rectangle = new Rectangle(e.Bounds.X + orderFlagWidth, e.Bounds.Y, e.Bounds.Width - orderFlagWidth, e.Bounds.Height);
                            e.Appearance.DrawString(e.Cache, value_string, rectangle);
                            e.Handled = true;
                        }
                        break;

                    case "elapsed_time":
                        {
                            // For the elapsed column, states 1 to 4 may first draw an extra_flag
                            // icon. The text then starts after the icon width plus 2 px.
                            int order_state = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "state_cd").ToString());
                            DateTime date_2 = KnUtil.parseDateTime(this.gridView.GetRowCellValue(e.RowHandle, "date_2").ToString());
                            DateTime date_6 = KnUtil.parseDateTime(this.gridView.GetRowCellValue(e.RowHandle, "date_6").ToString());
                            int req_time = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "shop_request_time").ToString());
                            int image_width = 0;
                            Bitmap image = null;
                            if (0 < order_state && order_state < 5)
                            {
                                // 상태코드가 1~4 일때 경과시간
                                int order_extra_flag = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "extra_flag").ToString());
                                image = ObjOrder.getExtraFlagImage(order_extra_flag);
                            }
                            if (image != null)
                            {
                                image_width += image.Width + 2;
                                Point image_begin = new Point();
                                image_begin.X = e.Bounds.Location.X + 1;
                                image_begin.Y = e.Bounds.Location.Y + ((e.Bounds.Height - image.Height) / 2);
                                e.Graphics.DrawImage(image, image_begin.X, image_begin.Y, image.Width, image.Height);
                            }
                            ObjOrder.STATE_TYPE state_type = (ObjOrder.STATE_TYPE)order_state;
                            switch (state_type)
                            {
                                // 거사 배차 이전까지
                                case ObjOrder.STATE_TYPE.ORDER_STATE_0:
                                    e.DisplayText = "-";
                                    break;
                                // 기사배차 이후로는 배차요청시 입력한 값과 경과시간의 상태
                                case ObjOrder.STATE_TYPE.ORDER_STATE_1:
                                case ObjOrder.STATE_TYPE.ORDER_STATE_2:
                                case ObjOrder.STATE_TYPE.ORDER_STATE_3:
                                case ObjOrder.STATE_TYPE.ORDER_STATE_4:
                                case ObjOrder.STATE_TYPE.ORDER_STATE_5:
                                    {
                                        Color fore_color = Color.Black;
                                        // For states 1 to 5, getOrderElapsedString returns both
                                        // the text and its colour from date_2, the requested
                                        // minutes and the current time. The watchdog refresh keeps
                                        // this running value current.
                                        string string_to_show = ObjOrder.getOrderElapsedString(date_2, req_time, AppCore.Instance.LocalDateTime, ref fore_color);
                                        Rectangle rect = new Rectangle(
                                        e.Bounds.X + image_width,
                                        e.Bounds.Y,
                                        e.Bounds.Width - image_width,
                                        e.Bounds.Height);
                                        e.Appearance.ForeColor = fore_color;
                                        e.Appearance.DrawString(e.Cache, string_to_show, rect);
                                    }
                                    break;
                                // 배달완료 상태에서는 완료 - 기사배차요청시각 까지의 시간 노출
                                case ObjOrder.STATE_TYPE.ORDER_STATE_6:
                                    {
                                        Color fore_color = Color.Black;
                                        // Completed orders show the requested minutes minus the
                                        // minutes from date_2 to date_6. With 40 requested and 35
                                        // taken it shows 5; with 50 taken it shows -10. The int
                                        // cast truncates partial minutes.
                                        TimeSpan t = date_6 - date_2;
                                        int compTime = (int)t.TotalMinutes;
                                        int limitRateMinute = req_time - compTime;
                                        Rectangle rect = new Rectangle(
                                        e.Bounds.X + image_width,
                                        e.Bounds.Y,
                                        e.Bounds.Width - image_width,
                                        e.Bounds.Height);
                                        e.Appearance.ForeColor = fore_color;
                                        e.Appearance.DrawString(e.Cache, limitRateMinute.ToString(), rect);
                                    }
                                    break;
                                // Cancelled orders and any other state code show nothing.
                                default:
                                    e.DisplayText = "";
                                    break;
                            }
                        }
                        break;

                    case "shop_cost":
                        {
                            // Shows the shop charge plus margin, followed in brackets by the sum
                            // of the six surcharge fields. For 3000 + 500 with surcharges of 300
                            // and 200 the text is formatMoney(3500) followed by formatMoney(500)
                            // in brackets. The footer total uses the same shop_cost plus
                            // margin_cost pair.
                            int shop_cost_left = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "shop_cost").ToString());
                            int margin_cost_left = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "margin_cost").ToString());
                            int shop_cost_right = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "extra_cost").ToString());
                            int weekday_extra_cost = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "weekday_extra_cost").ToString());
                            int time_extra_cost = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "time_extra_cost").ToString());
                            int weather_extra_cost = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "weather_extra_cost").ToString());
                            int pickup_extra_cost = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "pickup_extra_cost").ToString());
                            int something_extra_cost = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "something_extra_cost").ToString());
                            int result_left = shop_cost_left + margin_cost_left;
                            int result_right = shop_cost_right + weekday_extra_cost + time_extra_cost + weather_extra_cost + something_extra_cost + pickup_extra_cost;
                            e.DisplayText = KnUtil.formatMoney(result_left) + "(" + KnUtil.formatMoney(result_right) + ")";
                        }
                        break;
                    case "shop_cost_tax_amount":
                        {
                            // Tax shown is the shop tax plus margin_vat, the same pair the footer
                            // total adds.
                            int shop_cost_tax_amount = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "shop_cost_tax_amount").ToString());
                            int margin_vat = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "margin_vat").ToString());
                            int result = shop_cost_tax_amount + margin_vat;
                            e.DisplayText = KnUtil.formatMoney(result);
                        }
                        break;

                    case "date_5_elapsed_time":
                        {
                            // Pickup minutes show "-" until the state is above 3 and a dispatch
                            // time exists. After that they count from date_4 to now while date_5
                            // is unset, and from date_4 to date_5 once the order is picked up.
                            // States 7 and above keep the default text.
                            int order_state = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "state_cd").ToString());//주문상태
                            DateTime date_4 = KnUtil.parseDateTime(this.gridView.GetRowCellValue(e.RowHandle, "date_4").ToString());
                            DateTime date_5 = KnUtil.parseDateTime(this.gridView.GetRowCellValue(e.RowHandle, "date_5").ToString());
                            // The decisions use display text, which
                            // gridView_CustomColumnDisplayText sets to "-" for a missing or
                            // MinValue time, so a "-" here stands for an empty time.
                            string date_4_string = this.gridView.GetRowCellDisplayText(e.RowHandle, "date_4");
                            string date_5_string = this.gridView.GetRowCellDisplayText(e.RowHandle, "date_5");
                            if (order_state < 7)
                            {
                                if (order_state <= 3 || date_4_string == "-")//기사배차전 혹은 기사배차시간이 없을 때
                                {
                                    e.DisplayText = "-";
                                }
                                else if (date_4_string != "-")
                                {
                                    if (date_5_string == "-")
                                    {
                                        Color fore_color = Color.Black;
                                        // Example: dispatched at 12:00 and not yet picked up, at
                                        // 12:17:40 this draws 17. The watchdog refresh advances
                                        // it.
                                        TimeSpan t = AppCore.Instance.LocalDateTime - date_4;
                                        int taken_time = (int)t.TotalMinutes;
                                        Rectangle rect = new Rectangle(
                                            e.Bounds.X,
                                            e.Bounds.Y,
                                            e.Bounds.Width,
                                            e.Bounds.Height);
                                        e.Appearance.ForeColor = fore_color;
                                        e.Appearance.DrawString(e.Cache, taken_time.ToString(), rect);
                                    }
                                    else
                                    {
                                        Color fore_color = Color.Black;
                                        TimeSpan t = date_5 - date_4;
                                        int note_taken_time = (int)t.TotalMinutes;
                                        Rectangle rect = new Rectangle(
                                            e.Bounds.X,
                                            e.Bounds.Y,
                                            e.Bounds.Width,
                                            e.Bounds.Height);
                                        e.Appearance.ForeColor = fore_color;
                                        e.Appearance.DrawString(e.Cache, note_taken_time.ToString(), rect);
                                    }
                                }
                                else
                                {
                                    e.DisplayText = "-";
                                }
                            }
                        }
                        break;

                    case "date_6_elapsed_time":
                        {
                            // Delivery minutes mirror the pickup column one step later. They count
                            // from date_5 to now until date_6 is set, then from date_5 to date_6.
                            // States up to 4, or a missing pickup time, show "-".
                            int order_state = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "state_cd").ToString());//주문상태
                            DateTime date_5 = KnUtil.parseDateTime(this.gridView.GetRowCellValue(e.RowHandle, "date_5").ToString());
                            DateTime date_6 = KnUtil.parseDateTime(this.gridView.GetRowCellValue(e.RowHandle, "date_6").ToString());
                            string date_5_string = this.gridView.GetRowCellDisplayText(e.RowHandle, "date_5");
                            string date_6_string = this.gridView.GetRowCellDisplayText(e.RowHandle, "date_6");
                            if (order_state < 7)
                            {
                                if (order_state <= 4 || date_5_string == "-")//기사 픽업전  혹은 픽업시간이 없을 때
                                {
                                    e.DisplayText = "-";
                                }
                                else
                                {
                                    if (date_5_string != "-")
                                    {
                                        if (date_6_string == "-")
                                        {
                                            Color fore_color = Color.Black;
                                            TimeSpan t = AppCore.Instance.LocalDateTime - date_5;
                                            int taken_time = (int)t.TotalMinutes;
                                            Rectangle rect = new Rectangle(
                                                e.Bounds.X,
                                                e.Bounds.Y,
                                                e.Bounds.Width,
                                                e.Bounds.Height);
                                            e.Appearance.ForeColor = fore_color;
                                            e.Appearance.DrawString(e.Cache, taken_time.ToString(), rect);
                                        }
                                        else
                                        {
                                            Color fore_color = Color.Black;
                                            // Example: picked up at 12:20 and completed at
                                            // 12:43:30, this gives 23.
                                            TimeSpan t = date_6 - date_5;
                                            int done_taken_time = (int)t.TotalMinutes;
                                            Rectangle rect = new Rectangle(
                                                e.Bounds.X,
                                                e.Bounds.Y,
                                                e.Bounds.Width,
                                                e.Bounds.Height);
                                            e.Appearance.ForeColor = fore_color;
                                            e.Appearance.DrawString(e.Cache, done_taken_time.ToString(), rect);
                                        }
                                    }
                                    else
                                    {
                                        e.DisplayText = "-";
                                    }
                                }
                            }
                        }
                        break;

                    case "locate_distance":
                        // The text comes from locate_ratio_distance divided by 1000 with two
                        // decimals, so 1234 becomes 1.23 Km. The locate_distance value itself is
                        // only checked for null.
                        if (this.gridView.GetRowCellValue(e.RowHandle, "locate_distance") != null)
                        {
                            e.DisplayText = string.Format("{0:0.00} Km", (KnUtil.parseDouble(this.gridView.GetRowCellValue(e.RowHandle, "locate_ratio_distance").ToString()) / 1000));
                        }
                        break;

                    case "customer_pay_type_cd":
                        // For completed orders (state 6), a cash order with a card amount, or a
                        // card order with a cash amount, shows the combined label. Other completed
                        // orders, and orders with any payment code, use
                        // getCustPayTypeStringWithOriginal with the original and current codes.
                        // The last branch falls back to the cell's own code.
                        if (KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "state_cd").ToString()) == 6)
                        {
                            int ori_cust_pay_type_cd = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "original_customer_pay_type_cd").ToString());
                            int cust_pay_type_cd = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "customer_pay_type_cd").ToString());
                            ObjOrder.CUSTOMER_PAY_TYPE multipleCheck = (ObjOrder.CUSTOMER_PAY_TYPE)cust_pay_type_cd;
                            switch (multipleCheck)
                            {
                                case ObjOrder.CUSTOMER_PAY_TYPE.CASH:
                                    long cust_pay_card_amount = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "customer_pay_card_amount").ToString());
                                    e.DisplayText = cust_pay_card_amount > 0 ? "복합" : ObjOrder.getCustPayTypeStringWithOriginal(ori_cust_pay_type_cd, cust_pay_type_cd);
                                    break;
                                case ObjOrder.CUSTOMER_PAY_TYPE.CARD:
                                    long cust_pay_cash_amount = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "customer_pay_cash_amount").ToString());
                                    e.DisplayText = cust_pay_cash_amount > 0 ? "복합" : ObjOrder.getCustPayTypeStringWithOriginal(ori_cust_pay_type_cd, cust_pay_type_cd);
                                    break;
                                case ObjOrder.CUSTOMER_PAY_TYPE.PRE_PAYMENT:
                                    e.DisplayText = ObjOrder.getCustPayTypeStringWithOriginal(ori_cust_pay_type_cd, cust_pay_type_cd);
                                    break;
                            }
                        }
                        else if (this.gridView.GetRowCellValue(e.RowHandle, "customer_pay_type_cd") != null)
                        {
                            int ori_customer_pay_type_cd = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "original_customer_pay_type_cd").ToString());
                            int customer_pay_type_cd = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "customer_pay_type_cd").ToString());
                            e.DisplayText = ObjOrder.getCustPayTypeStringWithOriginal(ori_customer_pay_type_cd, customer_pay_type_cd);
                        }
                        else
                        {
                            e.DisplayText = ObjOrder.getCustPayTypeString(KnUtil.parseInt32(e.CellValue.ToString()));
                        }

                        // The background follows the raw payment code: one colour for CASH, one
                        // for CARD and a third for every other code, such as PRE_PAYMENT.
                        if (e.CellValue.ToString() == ((int)ObjOrder.CUSTOMER_PAY_TYPE.CASH).ToString())
                        {
                            e.Appearance.BackColor = Color.FromArgb(145, 144, 255);
                        }
                        else if (e.CellValue.ToString() == ((int)ObjOrder.CUSTOMER_PAY_TYPE.CARD).ToString())
                        {
                            e.Appearance.BackColor = Color.FromArgb(173, 255, 166);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 178, 217);
                        }
                        break;

                    case "customer_pay_step":
                        // Starts blank. Only CARD orders fill in a label: 2 gives the
                        // full-completion label, 1 the partial label, and any other value stays
                        // blank.
                        e.DisplayText = "";
                        if (this.gridView.GetRowCellValue(e.RowHandle, "customer_pay_type_cd") != null &&
                           KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "customer_pay_type_cd").ToString()) == (int)ObjOrder.CUSTOMER_PAY_TYPE.CARD &&
                           e.CellValue != null)
                        {
                            switch (KnUtil.parseInt32(e.CellValue.ToString()))
                            {
                                case 2:
                                    e.DisplayText = "전체완료";
                                    break;

                                case 1:
                                    e.DisplayText = "부분완료";
                                    break;

                                default:
                                    e.DisplayText = "";
                                    break;
                            }
                        }
                        break;

                    case "driver_order_flag":
                        {
                            if (this.gridView.GetRowCellValue(e.RowHandle, "driver_order_flag") == null)
                            {
                                e.DisplayText = "";
                            }
                            else
                            {
                                // The cash-collection text is getCash_Order_Recv_Driver_CashString
                                // applied to the row's flag and CASH_ORDER_RECV_DRIVER_CASH.
                                int driver_order_flag = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "driver_order_flag").ToString());
                                e.DisplayText = ObjOrder.getCash_Order_Recv_Driver_CashString(driver_order_flag, ObjOrder.DRIVER_ORDER_FLAG.CASH_ORDER_RECV_DRIVER_CASH);
                            }
                        }
                        break;

                    case "date_0":
                    case "date_1":
                    case "date_2":
                    case "date_3":
                    case "date_4":
                    case "date_5":
                    case "date_6":
                    case "date_7":
                        {
                            if (this.gridView.GetRowCellValue(e.RowHandle, "state_cd") == null)
                            {
                                break;
                            }
                            // Hides status times for states the order has not reached. The index
                            // is the text after "date_", so for state 2 the columns date_0 to
                            // date_2 keep their text and date_3 to date_7 show "-".
                            int order_state = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "state_cd").ToString());
                            int idx = KnUtil.parseInt32(e.Column.FieldName.Substring(5));
                            if (idx <= order_state)
                            {
                                break;
                            }
                            e.DisplayText = "-";
                        }
                        break;

                    case "cancel_user_login_id":
                    case "cancel_reason":
                        {
                            // Cancel details stay visible only on cancelled rows (state 7) or when
                            // the state is missing; every other row shows blank.
                            if (this.gridView.GetRowCellValue(e.RowHandle, "state_cd") == null ||
                                KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "state_cd").ToString()) == 7)
                            {
                                break;
                            }
                            e.DisplayText = "";
                        }
                        break;

                    case "state_cd":
                        {
                            // The state text is the self-delivery label for order type 1,
                            // otherwise getStateString. It is custom-drawn beside the state icon
                            // only when an icon exists; without one the cell keeps default
                            // painting.
                            int order_type = KnUtil.parseInt32(((DataRowView)(this.gridView.GetRow(e.RowHandle))).Row["order_type_cd"].ToString());
                            // The unboxing cast requires state_cd to hold an Int32. Any other type
                            // throws, and the catch below logs it.
                            int order_state = (int)e.CellValue;
                            string value_string = order_type == 1 ? "[자체]" : ObjOrder.getStateString(order_state);
                            Bitmap image = ObjOrder.getStateImage(order_state);
                            if (image != null)
                            {
                                Point imageStart = new Point();
                                imageStart.X = e.Bounds.Location.X + 2;
                                imageStart.Y = e.Bounds.Location.Y + ((e.Bounds.Height - image.Height) / 2);
                                Point image_begin = imageStart;
                                e.Graphics.DrawImage(image, image_begin.X, image_begin.Y, image.Width, image.Height);
                                int orderStateWidth = image.Width + 4;
                                Rectangle rectangle = new Rectangle(e.Bounds.X + orderStateWidth, e.Bounds.Y, e.Bounds.Width - orderStateWidth, e.Bounds.Height);
                                e.Appearance.DrawString(e.Cache, value_string, rectangle);
                                e.Handled = true;
                            }
                        }
                        break;

                    case "driver_name":
                        {
                            // Self-delivery orders get the self-delivery label first. State 3 then
                            // clears the text, which wins because it is applied second.
                            int order_type = KnUtil.parseInt32(((DataRowView)(this.gridView.GetRow(e.RowHandle))).Row["order_type_cd"].ToString());
                            int order_state = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "state_cd").ToString());
                            if (order_type == 1)
                            {
                                e.DisplayText = "[자체배달]";
                            }
                            if (order_state == 3)
                            {
                                e.DisplayText = "";
                            }
                        }
                        break;

                    case "driver_contact_num":
                        {
                            // The driver phone is blanked for state 3, the same rule as the driver
                            // name column.
                            if (KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "state_cd").ToString()) == 3)
                            {
                                e.DisplayText = "";
                            }
                        }
                        break;
                    case "arv_locate_name":
                        {
                            // The destination name is prefixed with dpt_locate_pre from the same
                            // row, joined with no separator.
                            string prefix = ((DataRowView)(this.gridView.GetRow(e.RowHandle))).Row["dpt_locate_pre"].ToString();
                            if (e.CellValue != null)
                            {
                                e.DisplayText = (string)(prefix + e.CellValue?.ToString());
                            }
                        }
                        break;
                    case "bind_order_id":
                        {
                            // Bundled orders show only a centred link icon. A value of 0, null or
                            // a non-numeric id leaves the cell empty. The bundled order's number
                            // appears as a tooltip from CtrlToolTipControl_GetActiveObjectInfo.
                            if (e.CellValue == null
                                || !long.TryParse(string.Format("{0}", e.CellValue), out long bind_order_id)
                                || bind_order_id == 0)
                            {
                                e.DisplayText = null;
                            }
                            else
                            {
                                Bitmap image = Resources.hyperlink_16x16;
                                Point imageStart = new Point();
                                imageStart.X = e.Bounds.Location.X + ((e.Bounds.Width - image.Width) / 2);
                                imageStart.Y = e.Bounds.Location.Y + ((e.Bounds.Height - image.Height) / 2);
                                Point image_begin = imageStart;
                                e.Graphics.DrawImage(image, image_begin.X, image_begin.Y, image.Width, image.Height);
                                e.Handled = true;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("Form delivery list 2", ex.Message));
            }
        }

        private void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            if (this.gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            // A double left click opens the detail dialog for the clicked row. A single left click
            // refreshes the toolbar buttons for that row. A right click adapts the popup menu to
            // the row before showing it.
            switch (e.Button)
            {
                case MouseButtons.Left:
                    {
                        if (e.Clicks == 2)
                        {
                            // Uses the clicked row's handle, not the focused one, to pick the
                            // order.
                            long order_id = KnUtil.parseInt64(this.gridView.GetDataRow(e.RowHandle)["order_id"].ToString());
                            showDlgModifyObj(order_id);
                        }
                        else if (e.Clicks == 1)
                        {
                            setButtonAuthority(e.RowHandle);
                        }
                    }
                    break;

                case MouseButtons.Right:
                    {
                        try
                        {
                            BarItemLinkCollection links = popupMenu.ItemLinks;
                            if (null == links)
                            {
                                return;
                            }
                            // The menu is fitted to the clicked row's state, type, driver, flags
                            // and bundle id. Visibility uses the same isPossible* rules that the
                            // action methods check again before acting.
                            int order_state = KnUtil.parseInt32(this.gridView.GetDataRow(e.RowHandle)["state_cd"].ToString());
                            int order_type = KnUtil.parseInt32(this.gridView.GetDataRow(e.RowHandle)["order_type_cd"].ToString());
                            int driver_id = KnUtil.parseInt32(this.gridView.GetDataRow(e.RowHandle)["driver_id"].ToString());
                            int extra_flag = KnUtil.parseInt32(this.gridView.GetDataRow(e.RowHandle)["extra_flag"].ToString());
                            long bind_order_id = KnUtil.parseInt64(this.gridView.GetDataRow(e.RowHandle)["bind_order_id"].ToString());
                            foreach (BarItemLink item in links)
                            {
                                switch (item.Item.Name)
                                {
                                    case "change_to_state_2":
                                        item.Item.Visibility = isPossibleChangeStateTo_2(order_state) ?
                                            BarItemVisibility.Always : BarItemVisibility.Never;
                                        break;

                                    case "change_to_food_after":
                                        item.Item.Visibility = isPossibleChangeStateTo_FoodAfter(order_state) ?
                                            BarItemVisibility.Always : BarItemVisibility.Never;
                                        break;

                                    case "change_to_food_ready":
                                        // Bit 0x1 of extra_flag marks the food as ready. When it
                                        // is set, the caption switches to the cancel wording,
                                        // matching the toggle in setOrderExtraFlagFoodReady.
                                        item.Item.Caption = (extra_flag & 0x1) > 0 ? "선택주문 조리완료 취소" : "선택주문 조리완료";
                                        // The food-ready item also needs the shop not to have
                                        // NOT_USE_FOOD_READY set, the same rule as the toolbar
                                        // button.
                                        item.Item.Visibility = (!AppCore.Instance.LoginShopObj.getShopConfigFlag(ObjShop.SHOP_CONFIG_FLAG.NOT_USE_FOOD_READY) && isPossibleChangeStateTo_FoodReady(order_state)) ?
                                            BarItemVisibility.Always : BarItemVisibility.Never;
                                        break;

                                    case "change_to_state_6":
                                        item.Item.Visibility = isPossibleChangeStateTo_6(
                                            order_state, order_type) ?
                                            BarItemVisibility.Always : BarItemVisibility.Never;
                                        break;

                                    case "change_to_state_7":
                                        item.Item.Visibility = isPossibleChangeStateTo_7(order_state) ?
                                            BarItemVisibility.Always : BarItemVisibility.Never;
                                        break;

                                    case "driver_message":
                                        // Driver messaging needs a driver id other than 0.
                                        item.Item.Visibility = 0 != driver_id ?
                                            BarItemVisibility.Always : BarItemVisibility.Never;
                                        break;

                                    case "reg_deny_driver":
                                        {
                                            // Registering a denied driver needs an assigned driver
                                            // and the company's USING_SHOP_DENY_DRIVER_SHOP_ABLE
                                            // flag.
                                            if (0 == driver_id)
                                            {
                                                item.Item.Visibility = BarItemVisibility.Never;
                                                break;
                                            }

                                            item.Item.Visibility = AppCore.Instance.LoginCompanyObj.getCompanyConfigFlag(ObjCompany.COMPANY_CONFIG_FLAG.USING_SHOP_DENY_DRIVER_SHOP_ABLE) ?
                                                BarItemVisibility.Always : BarItemVisibility.Never;
                                            break;
                                        }
                                    case "unbind_order":
                                        if (bind_order_id == 0)
                                        {
                                            item.Item.Visibility = BarItemVisibility.Never;
                                            break;
                                        }

                                        item.Item.Visibility = AppCore.Instance.LoginCompanyObj.getCompanyConfigFlag(ObjCompany.COMPANY_CONFIG_FLAG.USING_SHOP_DENY_DRIVER_SHOP_ABLE) ?
                                            BarItemVisibility.Always : BarItemVisibility.Never;
                                        break;

                                    default:
                                        // Any item not named above is always shown.
                                        item.Item.Visibility = BarItemVisibility.Always;
                                        break;
                                }
                            }
                        }
                        catch (Exception) { }
                        finally
                        {
                            // The finally block shows the menu even when reading the row failed,
                            // with the items as they were last set. The click point is converted
                            // to screen coordinates and then offset by the grid's position and the
                            // width of the collapsible left panel.
                            Point point = this.PointToScreen(e.Location);
                            point.X += this.gridControl.Left + Panel1_Width;
                            point.Y += this.gridControl.Top;
                            popupMenu.ShowPopup(point);
                        }
                    }
                    break;
            }
        }

        private void gridView_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Only data-row indicators are numbered; headers, footers and group rows keep their
            // default drawing.
            if (e.Info.Kind != IndicatorKind.Row || e.RowHandle < 0)
            {
                return;
            }
            e.Info.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // Rows are numbered in reverse. With 10 rows, handle 0 shows 10 and handle 9 shows 1.
            e.Info.DisplayText = (this.gridView.RowCount - e.RowHandle).ToString();
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Blocks only the column header menu; other grid menus are left to DevExpress.
            if (e.MenuType != GridMenuType.Column)
            {
                return;
            }
            e.Allow = false;
        }

        /// <summary>
        /// Footer totals, filled in the Finalize step of gridView_CustomSummaryCalculate and read
        /// by gridView_CustomDrawFooterCell.
        /// </summary>
        private int summary_shop_cost_cash { get; set; } = 0;
        private int summary_shop_cost_card { get; set; } = 0;
        private int summary_shop_cost_advance { get; set; } = 0;
        private int summary_customer_cost { get; set; } = 0;
        private int summary_shop_cost { get; set; } = 0;
        private int summary_shop_cost_tax_amount { get; set; } = 0;

        /// <summary>
        /// Works out every footer total at once, when the total summary for arv_locate_name reaches
        /// Finalize, by walking the rows the view holds. Every other summary item returns at once,
        /// and their footers simply draw the shared totals.
        /// </summary>
        private void gridView_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            if (this.gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            if (!e.IsTotalSummary)
            {
                return;
            }
            try
            {
                GridSummaryItem item = e.Item as GridSummaryItem;
                if (item == null || item.FieldName != "arv_locate_name")
                {
                    return;
                }

                CustomSummaryProcess process = e.SummaryProcess;
                switch (process)
                {
                    // Start and Calculate both zero the totals, so each recalculation begins from
                    // nothing and only Finalize adds.
                    case CustomSummaryProcess.Start:
                        {
                            summary_shop_cost_cash = 0;
                            summary_shop_cost_card = 0;
                            summary_shop_cost_advance = 0;
                            summary_customer_cost = 0;
                            summary_shop_cost = 0;
                            summary_shop_cost_tax_amount = 0;
                        }
                        break;

                    case CustomSummaryProcess.Calculate:
                        {
                            summary_shop_cost_cash = 0;
                            summary_shop_cost_card = 0;
                            summary_shop_cost_advance = 0;
                            summary_customer_cost = 0;
                            summary_shop_cost = 0;
                            summary_shop_cost_tax_amount = 0;
                        }
                        break;

                    case CustomSummaryProcess.Finalize:
                        {
                            // The loop bound is gridView.RowCount, so the totals follow the active
                            // state and search filters.
                            for (int rowHandle = 0; rowHandle < gridView.RowCount; rowHandle++)
                            {
                                DataRow row = gridView.GetDataRow(rowHandle);

                                // step.1 결제된 금액만 합산
                                // 현금
                                if (row["customer_pay_type_cd"].ToString() == ((int)ObjOrder.CUSTOMER_PAY_TYPE.CASH).ToString())
                                {
                                    if (row["state_cd"].ToString() == ((int)ObjOrder.STATE_TYPE.ORDER_STATE_6).ToString())
                                    {
                                        if (row["order_type_cd"].ToString() == ((int)ObjOrder.ORDER_TYPE.DELIVERY_SHOP_ORDER).ToString())
                                        {
                                            summary_shop_cost_cash += KnUtil.parseInt32(row["customer_cost"].ToString());
                                        }
                                    }
                                }
                                // 카드
                                if (row["customer_pay_type_cd"].ToString() == ((int)ObjOrder.CUSTOMER_PAY_TYPE.CARD).ToString())
                                {
                                    if (row["state_cd"].ToString() == ((int)ObjOrder.STATE_TYPE.ORDER_STATE_6).ToString())
                                    {
                                        if (row["order_type_cd"].ToString() == ((int)ObjOrder.ORDER_TYPE.DELIVERY_SHOP_ORDER).ToString())
                                        {
                                            summary_shop_cost_card += KnUtil.parseInt32(row["customer_cost"].ToString());
                                        }
                                    }
                                }
                                // 선결제
                                if (row["customer_pay_type_cd"].ToString() == ((int)ObjOrder.CUSTOMER_PAY_TYPE.PRE_PAYMENT).ToString())
                                {
                                    if (row["state_cd"].ToString() == ((int)ObjOrder.STATE_TYPE.ORDER_STATE_6).ToString())
                                    {
                                        if (row["order_type_cd"].ToString() == ((int)ObjOrder.ORDER_TYPE.DELIVERY_SHOP_ORDER).ToString())
                                        {
                                            summary_shop_cost_advance += KnUtil.parseInt32(row["customer_cost"].ToString());
                                        }
                                    }
                                }

                                // step.2 콜취소 제외, 현금결제는 수납 합산
                                if (row["state_cd"].ToString() != ((int)ObjOrder.STATE_TYPE.ORDER_STATE_7).ToString())
                                {
                                    if (row["order_type_cd"].ToString() == ((int)ObjOrder.ORDER_TYPE.NORMAL).ToString() ||
                                        row["order_type_cd"].ToString() == ((int)ObjOrder.ORDER_TYPE.DELIVERY_SHOP_ORDER).ToString())
                                    {
                                        summary_customer_cost += KnUtil.parseInt32(row["customer_cost"].ToString());
                                        summary_shop_cost += KnUtil.parseInt32(row["shop_cost"].ToString()) +
                                                            KnUtil.parseInt32(row["margin_cost"].ToString());

                                        summary_shop_cost_tax_amount += KnUtil.parseInt32(row["shop_cost_tax_amount"].ToString()) +
                                                                        KnUtil.parseInt32(row["margin_vat"].ToString());
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        // Customized summary
        private void gridView_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            // Replaces the footer text with the precomputed totals, written with thousands
            // separators, so 12345 shows as 12,345. The three address-side footers carry labelled
            // cash, card and prepaid totals.
            string name = e.Info.SummaryItem.FieldName;
            switch (name)
            {
                case "arv_locate_name":
                    {
                        e.Info.DisplayText = string.Format("현금: {0:#,##0}", summary_shop_cost_cash);
                        e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
                        e.Handled = true;
                        break;
                    }

                case "arv_locate_address":
                    {
                        e.Info.DisplayText = string.Format("카드: {0:#,##0}", summary_shop_cost_card);
                        e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
                        e.Handled = true;
                        break;
                    }

                case "arv_locate_memo":
                    {
                        e.Info.DisplayText = string.Format("선결제: {0:#,##0}", summary_shop_cost_advance);
                        e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
                        e.Handled = true;
                        break;
                    }

                case "customer_cost":
                    {
                        e.Info.DisplayText = string.Format("{0:#,##0}", summary_customer_cost);
                        e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
                        e.Handled = true;
                        break;
                    }

                case "shop_cost":
                    {
                        e.Info.DisplayText = string.Format("{0:#,##0}", summary_shop_cost);
                        e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
                        e.Handled = true;
                        break;
                    }

                case "shop_cost_tax_amount":
                    {
                        e.Info.DisplayText = string.Format("{0:#,##0}", summary_shop_cost_tax_amount);
                        e.Appearance.DrawString(e.Cache, e.Info.DisplayText, e.Bounds);
                        e.Handled = true;
                        break;
                    }
            }
        }

        private void gridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            // A single left click in the play-button column of a state 0 row accepts the order at
            // once, with no confirmation. changeOrderState_0_to_2 acts on the focused row.
            if (e.Button != MouseButtons.Left ||
                e.Clicks != 1)
            {
                return;
            }

            if (e.RowHandle < 0 ||
                !e.Column.FieldName.Equals("btn_state_cd"))
            {
                return;
            }

            // Re-reads the state from the clicked row, so a row updated to another state in the
            // meantime is not accepted.
            if (KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "state_cd").ToString()) != (int)ObjOrder.STATE_TYPE.ORDER_STATE_0)
            {
                return;
            }

            changeOrderState_0_to_2();
        }

        /// <summary>
        /// Chooses editors for each cell from the repository items that initView added by name. The
        /// play button goes only to state 0 rows. For the approval number, order_payment_state 1
        /// gets the detail button and any other value a read-only text editor.
        /// </summary>
        private void gridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (this.gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            try
            {
                string column_name = e.Column.FieldName;
                switch (column_name)
                {
                    case "btn_state_cd":
                        {
                            {
                                if (KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "state_cd").ToString()) != (int)ObjOrder.STATE_TYPE.ORDER_STATE_0)
                                {
                                    break;
                                }
                                // A name that is not registered would make this lookup fail; the
                                // names must match those set in loadState_0_to_2_Button and
                                // loadOrderPayment.
                                e.RepositoryItem = this.gridControl.RepositoryItems["button_grid_state_cd"];
                            }
                        }
                        break;

                    case "customer_pay_step_memo":
                        {
                            int order_payment_state = KnUtil.parseInt32(this.gridView.GetRowCellValue(e.RowHandle, "order_payment_state").ToString());
                            if (order_payment_state == 1)
                            {//미완료
                                e.RepositoryItem = this.gridControl.RepositoryItems["Button_Edit"];
                            }
                            else
                            {//완료
                                e.RepositoryItem = this.gridControl.RepositoryItems["ReadOnly_Edit"];
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("Form delivery list 4", ex.Message));
            }
        }

        private void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (this.gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            try
            {
                // Editing is cancelled unless the focused cell is customer_pay_step_memo in an
                // existing row.
                if (this.gridView.FocusedRowHandle == GridControl.NewItemRowHandle || this.gridView.FocusedColumn.FieldName != "customer_pay_step_memo")
                {
                    e.Cancel = true;
                    return;
                }
                // It is also cancelled when the column's real editor is not exactly a
                // RepositoryItemTextEdit, or when order_payment_state is not 1.
                if (typeof(RepositoryItemTextEdit) != this.gridView.Columns["customer_pay_step_memo"].RealColumnEdit.GetType() ||
                    KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_payment_state").ToString()) != 1)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("Form delivery list 5", ex.Message));
            }
        }

        private void gridView_ShownEditor(object sender, EventArgs e)
        {
            if (this.gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            try
            {
                // Copies the painted appearance of the approval-number cell onto the active
                // editor, so opening the editor keeps the row's colours. That column is the only
                // one ShowingEditor lets through.
                var cell = (GridCellInfo)((GridViewInfo)this.gridView.GetViewInfo()).GetGridCellInfo(this.gridView.FocusedRowHandle, this.gridView.Columns["customer_pay_step_memo"]);
                this.gridView.ActiveEditor.Properties.Appearance.Assign(cell.Appearance);
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("Form delivery list 6", ex.Message));
            }
        }

        private void gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (e.RowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            // Rows with no DataRow, or a table without state_cd, keep their default style.
            var dr = this.gridView.GetDataRow(e.RowHandle);
            if (dr == null || !dr.Table.Columns.Contains("state_cd"))
            {
                return;
            }

            try
            {
                // The row background comes from ObjOrder.getStateColor for the row's state.
                // Color.Empty leaves the default background.
                Color c = ObjOrder.getStateColor(KnUtil.parseInt32(dr["state_cd"].ToString()), true);
                if (c != Color.Empty)
                {
                    e.Appearance.BackColor = c;
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog(KnUtil.getErrorMessageString("Form delivery list 3", ex.Message));
            }
        }
        #endregion ####################################################################################
        #region ### FUNCTION ####################################################################
        private void showOrderPayment(double _order_id)
        {
            // The getter builds a popup when needed, so this check passes in the code shown. The
            // popup is centred over the main form and then asked to load the order.
            if (null == FormPopupOrderPayment)
            {
                return;
            }
            KnUtil.setDlgLocationParentCenter(AppCore.Instance.Mainform, FormPopupOrderPayment);
            FormPopupOrderPayment.SearchData(_order_id);
        }

        private void loadOrderPayment()
        {
            // Registers the two editors for customer_pay_step_memo. "Button_Edit" is a glyph
            // button with the detail caption: pressing it opens the payment popup, and a double
            // click opens the detail dialog. "ReadOnly_Edit" is used for orders whose payment is
            // finished.
            gridView.OptionsBehavior.Editable = true;
            gridView.Columns["customer_pay_step_memo"].ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            RepositoryItemButtonEdit button_edit_sub = new RepositoryItemButtonEdit();
            button_edit_sub.Name = "Button_Edit";
            button_edit_sub.TextEditStyle = TextEditStyles.DisableTextEditor;
            button_edit_sub.Buttons[0].Kind = ButtonPredefines.Glyph;
            button_edit_sub.Buttons[0].Caption = "상세";
            button_edit_sub.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(button_OrderPayment_press);
            button_edit_sub.MouseDown += button_OrderPayment_Click;
            button_edit_sub.ReadOnly = true;
            this.gridControl.RepositoryItems.Add(button_edit_sub);

            RepositoryItemTextEdit text_edit = new RepositoryItemTextEdit();
            text_edit.ReadOnly = true;
            text_edit.Name = "ReadOnly_Edit";
            this.gridControl.RepositoryItems.Add(text_edit);
        }

        private void loadState_0_to_2_Button()
        {
            gridView.OptionsBehavior.Editable = true;
            // ShowAlways keeps the button drawn in every row without entering edit mode. The
            // play-icon editor "button_grid_state_cd" hides its text and is assigned only to state
            // 0 rows.
            gridView.Columns["btn_state_cd"].ShowButtonMode = ShowButtonModeEnum.ShowAlways;

            RepositoryItemButtonEdit button_edit_sub = new RepositoryItemButtonEdit();
            button_edit_sub.Name = "button_grid_state_cd";
            button_edit_sub.TextEditStyle = TextEditStyles.HideTextEditor;
            button_edit_sub.Buttons[0].Kind = ButtonPredefines.Glyph;
            button_edit_sub.Buttons[0].ImageOptions.Image = Resources.play_16x16;

            this.gridControl.RepositoryItems.Add(button_edit_sub);
        }

        public void reloadReportControlData()
        {
            // Entry point for reloads from any thread. Calls from off the UI thread are marshalled
            // with a blocking Invoke, because loadReportControlData touches controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    loadReportControlData();
                }));
            }
            else
            {
                loadReportControlData();
            }
        }

        private void loadReportControlData()
        {
            // Empties the bound table first, then fetches today's orders through
            // csp_Order_List_Today3 with the login key and binds the result. A failed connection
            // or a null result leaves the grid empty. Exceptions go to AppCore.detectException,
            // and the cursor is always restored.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Clearing goes through getGridViewDataSource, which binds an empty table when
                // none is bound yet.
                getGridViewDataSource().Clear();
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (!conn.openDB())
                    {
                        return;
                    }
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    DataTable data_table = conn.execDatatableProcedure("csp_Order_List_Today3");
                    if (null == data_table)
                    {
                        return;
                    }
                    setGridViewDataSource(data_table);
                }
            }
            catch (Exception e1)
            {
                AppCore.detectException(e1.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public void setGridViewDataSource(DataTable dt)
        {
            lock (m_lock_datasource)
            {
                // ObjOrder.makeTableSchema is applied to the incoming table before binding, inside
                // the data source lock.
                ObjOrder.makeTableSchema(ref dt);
                this.gridControl.SetDataSourceAllowNullAndReadOnly(dt);
            }
        }

        public DataTable getGridViewDataSource()
        {
            // Returns the bound DataTable. When none is bound, it creates an empty one with the
            // order schema and binds it, so every call returns a table.
            lock (m_lock_datasource)
            {
                // 화면에 그리드뷰 포커스가 없을 경우 null 이 반환 될 수 있음..
                DataTable table = (DataTable)this.gridControl.DataSource;
                if (table != null)
                {
                    return table;
                }

                table = new DataTable();
                ObjOrder.makeTableSchema(ref table);
                this.gridControl.SetDataSourceAllowNullAndReadOnly(table);
                return table;
            }
        }

        public List<long> getState_0_AutoCancelOrderList(int _check_min)
        {
            // Returns the ids of waiting orders (state 0) registered more than _check_min minutes
            // ago. With 10 at 12:30, any order called before 12:20 is listed.
            List<long> result_list = new List<long>();

            DataTable data_table = getGridViewDataSource();
            if (null == data_table)
            {
                return result_list;
            }

            // Equals(0) compares boxed values, so the stored state must be an Int32 0 to match.
            List<long> order_id_list =
                (from row in data_table.AsEnumerable().Where(row => row["state_cd"].Equals(0)).Where(row => KnUtil.parseDateTime(row["call_datetime"].ToString()) < AppCore.Instance.LocalDateTime.AddMinutes(_check_min * -1))
                 select (KnUtil.parseInt64(row["order_id"].ToString()))).ToList();

            result_list.AddRange(order_id_list);
            return result_list;
        }

        public void onObjEditLock(long _obj_id, int _edit_lock)
        {
            // Sets edit_lock on every row with this order_id, then commits with AcceptChanges so
            // the change is not left pending. An id with no row changes nothing.
            DataTable data_table = getGridViewDataSource();
            if (null == data_table)
            {
                return;
            }

            data_table.Select(string.Format("{0} = {1}", "order_id", _obj_id)).ToList().ForEach(row =>
            {
                row["edit_lock"] = _edit_lock;
            });
            data_table.AcceptChanges();
        }

        public void onObjChange(long _obj_id)
        {
            // Reloads one order from the database and merges it into the grid through onChangeObj.
            // Nothing happens if the load fails.
            ObjOrder obj = new ObjOrder();
            if (!obj.loadFromDB(_obj_id))
            {
                return;
            }
            onChangeObj(obj);
        }

        public void onCallbackOrderAdd(FormDlgBase.DLG_TYPE _who, ObjOrder _obj)
        {
            // Merges a newly added or edited order, then moves the focus to its row.
            ObjOrder orderObj = _obj;
            if (orderObj == null)
            {
                return;
            }
            onChangeObj(orderObj);
            try
            {
                if (orderObj == null || orderObj.order_id <= 0L)
                {
                    return;
                }
                int rowHandle = this.gridView.LocateByValue("order_id", orderObj.order_id);
                // If the row is not on screen, for example because it is filtered out, the focus
                // goes to row 0.
                gridView.FocusedRowHandle = gridView.IsRowVisible(rowHandle) == RowVisibleState.Visible ? rowHandle : 0;
            }
            catch (Exception e)
            {
                KnLog.writeLog(string.Format("on order new 3 error: {0}", e.Message));
            }
        }

        public void onChangeObj(ObjOrder _obj)
        {
            // Central merge point for order updates. Orders of other shops are ignored, unknown
            // orders are inserted at the top, and known orders overwrite their row after the old
            // values are saved in beObj. Comparing old with new chooses the sounds and, for orders
            // of the external order type, forwards the new state through the main form.
            try
            {
                // A login shop id of 0 counts as not logged in and drops every update.
                if (0 == AppCore.Instance.LoginUserShopID || AppCore.Instance.LoginUserShopID != _obj.shop_id)
                {
                    return;
                }

                int row_index = this.gridView.TopRowIndex;
                DataTable data_table = getGridViewDataSource();
                if (null == data_table)
                {
                    return;
                }

                // Looks the row up by order_id with DataTable.Select. With duplicate ids, only the
                // first match is updated.
                DataRow data_row = data_table.Select(string.Format("{0} = {1}", "order_id", _obj.order_id)).FirstOrDefault();
                if (null == data_row)
                {
                    data_row = data_table.NewRow();
                    ObjOrder.setTableData(ref data_row, _obj);
                    // New orders go to index 0 and play the state sounds with no previous state.
                    data_table.Rows.InsertAt(data_row, 0);
                    playSoundStateChange((ObjOrder.STATE_TYPE)_obj.state_cd);
                }
                else
                {
                    // The old values are copied out before setTableData overwrites the same
                    // DataRow; without that copy the comparisons below would see the new values on
                    // both sides.
                    ObjOrder beObj = new ObjOrder();
                    beObj.setObj(data_row);
                    ObjOrder.setTableData(ref data_row, _obj);
                    bool check_state = beObj.state_cd != _obj.state_cd;
                    bool check_auto_cancel = beObj.shop_request_time != _obj.shop_request_time;
                    // Info changes cover cost, destination name, address, memo, phone and payment
                    // type. A change in shop_request_time is tracked separately as
                    // check_auto_cancel.
                    bool check_info = beObj.customer_cost != _obj.customer_cost
                                      || beObj.arv_locate_name != _obj.arv_locate_name
                                      || beObj.arv_locate_address != _obj.arv_locate_address
                                      || beObj.arv_locate_memo != _obj.arv_locate_memo
                                      || beObj.arv_person_tel_num != _obj.arv_person_tel_num
                                      || beObj.customer_pay_type_cd != _obj.customer_pay_type_cd;
                    // A state change plays the state sounds, and also the info and update sounds
                    // if info changed too. Without a state change, an info or request-time change
                    // plays only the info and update sounds.
                    if (check_state)
                    {
                        playSoundStateChange((ObjOrder.STATE_TYPE)_obj.state_cd, (ObjOrder.STATE_TYPE)beObj.state_cd);
                        if (check_info)
                        {
                            Task.Factory.StartNew(() =>
                            {
                                playSound(PLAY_SOUND_TYPE.ORDER_INFO_CHANGE);
                                playSound(PLAY_SOUND_TYPE.ORDER_UPDATE);
                            });
                        }
                    }
                    else if (check_info || check_auto_cancel)
                    {
                        Task.Factory.StartNew(() =>
                        {
                            playSound(PLAY_SOUND_TYPE.ORDER_INFO_CHANGE);
                            playSound(PLAY_SOUND_TYPE.ORDER_UPDATE);
                        });
                    }

                    if (check_state && m_form_main != null)
                    {
                        // Forwarding applies only when order_flag equals that order type,
                        // extern_code matches the literal, and extern_data_string is not empty.
                        // The code sent is 0 for dispatch and for a return to state 2 from a later
                        // state, 1 for pickup and 2 for completion. States 0, 1, 3 and 7 send
                        // nothing.
                        bool isBaemin = (_obj.order_flag == (Int32)ObjOrder.ORDER_TYPE.BAEMIN) && _obj.extern_code == "Baemin" && _obj.extern_data_string != "";
                        if (isBaemin)
                        {
                            switch ((ObjOrder.STATE_TYPE)_obj.state_cd)
                            {
                                case ObjOrder.STATE_TYPE.ORDER_STATE_2:
                                    {
                                        if (beObj.state_cd > (int)ObjOrder.STATE_TYPE.ORDER_STATE_2)
                                        {
                                            m_form_main.sendBaeminOrderUpdateDeliveryStatus(_obj.extern_data_string, 0);
                                        }
                                    }
                                    break;
                                case ObjOrder.STATE_TYPE.ORDER_STATE_4:
                                    m_form_main.sendBaeminOrderUpdateDeliveryStatus(_obj.extern_data_string, 0, _obj.driver_contact_num, _obj.driver_name);
                                    break;
                                case ObjOrder.STATE_TYPE.ORDER_STATE_5:
                                    m_form_main.sendBaeminOrderUpdateDeliveryStatus(_obj.extern_data_string, 1, _obj.driver_contact_num, _obj.driver_name);
                                    break;
                                case ObjOrder.STATE_TYPE.ORDER_STATE_6:
                                    m_form_main.sendBaeminOrderUpdateDeliveryStatus(_obj.extern_data_string, 2, _obj.driver_contact_num, _obj.driver_name);
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                AppCore.detectException(e1.Message, false, false);
            }
        }

        private void playSoundStateChange(ObjOrder.STATE_TYPE newState, ObjOrder.STATE_TYPE? oldState = null)
        {
            // Plays the general state-change sound and the state-specific one on separate
            // background tasks, so the two may overlap. A move from state 5 back to 4 plays
            // nothing at all. Each playSound call checks its own switch.
            if (oldState != null && oldState == ObjOrder.STATE_TYPE.ORDER_STATE_5 && newState == ObjOrder.STATE_TYPE.ORDER_STATE_4)
            {
                return;
            }

            Task.Factory.StartNew(() =>
            {
                playSound(PLAY_SOUND_TYPE.ORDER_STATE_CHANGE);
            });

            switch (newState)
            {
                case ObjOrder.STATE_TYPE.ORDER_STATE_2:
                    {
                        Task.Factory.StartNew(() =>
                        {
                            playSound(PLAY_SOUND_TYPE.ORDER_STATE_2);
                        });
                    }
                    break;

                case ObjOrder.STATE_TYPE.ORDER_STATE_4:
                    {
                        // Dispatch plays the run sound and then the state 4 sound in one task.
                        // PlaySync blocks until each finishes, so they never overlap.
                        Task.Factory.StartNew(() =>
                        {
                            playSound(PLAY_SOUND_TYPE.ORDER_RUN);
                            playSound(PLAY_SOUND_TYPE.ORDER_STATE_4);
                        });
                    }
                    break;

                case ObjOrder.STATE_TYPE.ORDER_STATE_5:
                    {
                        Task.Factory.StartNew(() =>
                        {
                            playSound(PLAY_SOUND_TYPE.ORDER_STATE_5);
                        });
                    }
                    break;

                case ObjOrder.STATE_TYPE.ORDER_STATE_6:
                    {
                        Task.Factory.StartNew(() =>
                        {
                            playSound(PLAY_SOUND_TYPE.ORDER_STATE_6);
                        });
                    }
                    break;

                case ObjOrder.STATE_TYPE.ORDER_STATE_7:
                    {
                        Task.Factory.StartNew(() =>
                        {
                            playSound(PLAY_SOUND_TYPE.ORDER_STATE_7);
                        });
                    }
                    break;
            }
        }

        /// <summary>
        /// Sound kinds understood by playSound. Each maps to one resource and one m_is_use_*
        /// switch.
        /// </summary>
        public enum PLAY_SOUND_TYPE
        {
            ORDER_RUN,
            ORDER_STATE_CHANGE,
            ORDER_INFO_CHANGE,
            ORDER_STATE_2,
            ORDER_STATE_4,
            ORDER_STATE_5,
            ORDER_STATE_6,
            ORDER_STATE_7,
            ORDER_UPDATE
        }

        private void playSound(PLAY_SOUND_TYPE _type)
        {
            // Plays the resource for the kind synchronously, so callers wrap it in
            // Task.Factory.StartNew to keep the UI thread free. A disabled switch makes the call
            // do nothing.
            switch (_type)
            {
                case PLAY_SOUND_TYPE.ORDER_RUN:
                    if (m_is_use_order_run_sound)
                    {
                        new SoundPlayer(Resources.order_run).PlaySync();
                    }
                    break;

                case PLAY_SOUND_TYPE.ORDER_STATE_CHANGE:
                    if (m_is_use_order_state_change_sound)
                    {
                        new SoundPlayer(Resources.order_state_change).PlaySync();
                    }
                    break;

                case PLAY_SOUND_TYPE.ORDER_INFO_CHANGE:
                    if (m_is_use_order_info_change_sound)
                    {
                        new SoundPlayer(Resources.order_info_change).PlaySync();
                    }

                    break;

                case PLAY_SOUND_TYPE.ORDER_UPDATE:
                    if (m_is_use_order_update_sound)
                    {
                        new SoundPlayer(Resources.tts_order_update).PlaySync();
                    }

                    break;

                case PLAY_SOUND_TYPE.ORDER_STATE_2:
                    if (m_is_use_order_state_2_sound)
                    {
                        new SoundPlayer(Resources.tts_order_state_2).PlaySync();
                    }

                    break;

                case PLAY_SOUND_TYPE.ORDER_STATE_4:
                    if (m_is_use_order_state_4_sound)
                    {
                        new SoundPlayer(Resources.tts_order_state_4).PlaySync();
                    }

                    break;

                case PLAY_SOUND_TYPE.ORDER_STATE_5:
                    if (m_is_use_order_state_5_sound)
                    {
                        new SoundPlayer(Resources.tts_order_state_5).PlaySync();
                    }

                    break;

                case PLAY_SOUND_TYPE.ORDER_STATE_6:
                    if (m_is_use_order_state_6_sound)
                    {
                        new SoundPlayer(Resources.tts_order_state_6).PlaySync();
                    }

                    break;

                case PLAY_SOUND_TYPE.ORDER_STATE_7:
                    if (m_is_use_order_state_7_sound)
                    {
                        new SoundPlayer(Resources.tts_order_state_7).PlaySync();
                    }
                    break;
            }
        }

        private void setFilterState()
        {
            // Turns the state flags into a filter on the state_cd column. When
            // m_is_show_order_state_all is true the filter is cleared, which also ignores the
            // self-delivery flag. Otherwise, with states 0, 2 and 6 shown and self delivery
            // hidden, it becomes [state_cd] in (0,2,6) AND [order_type_cd] IN with
            // DELIVERY_SHOP_ORDER's value.
            if (null == gridView ||
                null == gridView.Columns["state_cd"] ||
                null == gridView.Columns["state_cd"].FilterInfo)
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // State 3's flag stays true, as no button changes it, so state 3 rows stay in the
                // list whenever a partial filter is built.
                if (m_is_show_order_state_all)
                {
                    gridView.Columns["state_cd"].ClearFilter();
                    return;
                }

                List<int> filter_list = new List<int>();
                if (m_is_show_order_state_0) filter_list.Add((int)ObjOrder.STATE_TYPE.ORDER_STATE_0);
                if (m_is_show_order_state_1) filter_list.Add((int)ObjOrder.STATE_TYPE.ORDER_STATE_1);
                if (m_is_show_order_state_2) filter_list.Add((int)ObjOrder.STATE_TYPE.ORDER_STATE_2);
                if (m_is_show_order_state_3) filter_list.Add((int)ObjOrder.STATE_TYPE.ORDER_STATE_3);
                if (m_is_show_order_state_4) filter_list.Add((int)ObjOrder.STATE_TYPE.ORDER_STATE_4);
                if (m_is_show_order_state_5) filter_list.Add((int)ObjOrder.STATE_TYPE.ORDER_STATE_5);
                if (m_is_show_order_state_6) filter_list.Add((int)ObjOrder.STATE_TYPE.ORDER_STATE_6);
                if (m_is_show_order_state_7) filter_list.Add((int)ObjOrder.STATE_TYPE.ORDER_STATE_7);

                // With no state selected, the list 999 is used instead of an empty IN list,
                // keeping the expression valid.
                string filter_string = filter_list.Count > 0 ? "[state_cd] in (" + string.Join(",", filter_list) + ")" : "[state_cd] in (999)";

                if (!m_is_show_order_delivery_self)
                {
                    filter_string = !string.IsNullOrEmpty(filter_string) ?
                        string.Format("{0} AND [{1}] IN ({2})", filter_string, "order_type_cd", ((int)ObjOrder.ORDER_TYPE.DELIVERY_SHOP_ORDER)) :
                        string.Format("[{0}] IN ({1})", "order_type_cd", ((int)ObjOrder.ORDER_TYPE.DELIVERY_SHOP_ORDER));
                }

                if (!string.IsNullOrEmpty(filter_string))
                {
                    // The whole expression, including the order-type condition, is stored on the
                    // state_cd column's filter.
                    gridView.Columns["state_cd"].FilterInfo = new ColumnFilterInfo(filter_string);
                }
                else
                {
                    gridView.Columns["state_cd"].ClearFilter();
                }
            }
            catch (Exception e1)
            {
                AppCore.detectException(e1.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public void clearFilterState()
        {
            // Marks all states shown, then setCheckState syncs the buttons and reapplies the
            // filter. m_is_show_order_delivery_self is left unchanged.
            try
            {
                m_is_show_order_state_0 = true;
                m_is_show_order_state_1 = true;
                m_is_show_order_state_2 = true;
                m_is_show_order_state_3 = true;
                m_is_show_order_state_4 = true;
                m_is_show_order_state_5 = true;
                m_is_show_order_state_6 = true;
                m_is_show_order_state_7 = true;
                m_is_show_order_state_all = true;

                setCheckState();
            }
            catch (Exception e1)
            {
                AppCore.detectException(e1.Message, false, false);
            }
        }

        private void setFilterControl()
        {
            // Applies the search box. Empty text clears every search filter. Key 0 uses the grid's
            // find panel over all columns. Keys 1 and 2 set a LIKE filter on driver name or driver
            // phone and clear the find text. The old driver filters are cleared first, so
            // switching search type leaves no earlier filter behind.
            if (0 == gridView.Columns.Count())
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                gridView.Columns["driver_name"].ClearFilter();
                gridView.Columns["driver_contact_num"].ClearFilter();

                string filter_string = ctr_tbx_search_text.Text;
                if (string.IsNullOrEmpty(filter_string))
                {
                    clearFilterControl();
                    return;
                }
                // Single quotes are doubled for the filter expression, so O'Neil becomes O''Neil.
                // The find-panel branch passes the raw text instead.
                string escaped_filter_string = filter_string.Replace("'", "''");

                switch (ctr_cbx_search_type.SelectedIndex)
                {
                    case 0:
                        {
                            string search_text = ctr_tbx_search_text.Text;
                            gridView.ApplyFindFilter(search_text);
                        }
                        break;

                    case 1:
                        {
                            gridView.FindFilterText = "";
                            gridView.Columns["driver_name"].FilterInfo = new ColumnFilterInfo("([driver_name] LIKE '%" + escaped_filter_string + "%')");
                        }
                        break;

                    case 2:
                        {
                            gridView.FindFilterText = "";
                            gridView.Columns["driver_contact_num"].FilterInfo = new ColumnFilterInfo("([driver_contact_num] LIKE '%" + escaped_filter_string + "%')");
                        }
                        break;
                }
            }
            catch (Exception e1)
            {
                AppCore.detectException(e1.Message, false, false);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public void clearFilterControl()
        {
            // Resets the search type, search text, find text and both driver filters, then clears
            // ActiveFilterString. Clearing it also drops the state_cd filter built by
            // setFilterState.
            try
            {
                KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_search_type, "0", true);
                ctr_tbx_search_text.EditValue = "";
                gridView.FindFilterText = "";
                gridView.Columns["driver_name"].ClearFilter();
                gridView.Columns["driver_contact_num"].ClearFilter();
                this.gridView.ActiveFilterString = "";
            }
            catch (Exception e1)
            {
                AppCore.detectException(e1.Message, false, false);
            }
        }

        private void ctr_tbx_search_text_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the search button; other keys are
            // ignored.
            if (Keys.Enter != e.KeyCode)
            {
                return;
            }
            setFilterControl();
        }

        private void showDlgModifyObj(long _order_id = 0)
        {
            // Ids of 0 or less show the no-selection message. Otherwise the reusable detail dialog
            // is loaded with the order and shown modally over this view.
            if (_order_id <= 0)
            {
                KnDevexpressFunc.showMessage("선택 된 주문이 없습니다.", MessageBoxIcon.Information);
                return;
            }

            FormDlgDeliveryOrderDetail.setDlgObject(_order_id);
            FormDlgDeliveryOrderDetail.ShowDialog(this);
        }

        private void ctr_check_state_Click(object sender, EventArgs e)
        {
            // Toggles the flags behind the clicked button, then recomputes
            // m_is_show_order_state_all and syncs the other buttons. The waiting button controls
            // states 0 and 1 together, and the button named ctr_check_state_3 controls the state 4
            // flag.
            if (sender == this.ctr_check_state_0)
            {
                m_is_show_order_state_0 = !m_is_show_order_state_0;
                m_is_show_order_state_1 = !m_is_show_order_state_1;
            }
            else if (sender == this.ctr_check_state_2)
            {
                m_is_show_order_state_2 = !m_is_show_order_state_2;
            }
            else if (sender == this.ctr_check_state_3)
            {
                m_is_show_order_state_4 = !m_is_show_order_state_4;
            }
            else if (sender == this.ctr_check_state_5)
            {
                m_is_show_order_state_5 = !m_is_show_order_state_5;
            }
            else if (sender == this.ctr_check_state_6)
            {
                m_is_show_order_state_6 = !m_is_show_order_state_6;
            }
            else if (sender == this.ctr_check_state_7)
            {
                m_is_show_order_state_7 = !m_is_show_order_state_7;
            }
            else if (sender == this.ctr_check_delivery_self)
            {
                m_is_show_order_delivery_self = !m_is_show_order_delivery_self;
            }
            else if (sender == this.ctr_check_state_all)
            {
                // The all button sets every button-controlled flag to the opposite of the current
                // all flag. From all shown it hides them; from a partial set it shows them all.
                m_is_show_order_state_0 = !m_is_show_order_state_all;
                m_is_show_order_state_1 = !m_is_show_order_state_all;
                m_is_show_order_state_2 = !m_is_show_order_state_all;
                m_is_show_order_state_4 = !m_is_show_order_state_all;
                m_is_show_order_state_5 = !m_is_show_order_state_all;
                m_is_show_order_state_6 = !m_is_show_order_state_all;
                m_is_show_order_state_7 = !m_is_show_order_state_all;
            }

            // Recomputed after the toggles so the all button reflects the new combination. Turning
            // the last hidden state back on, for example, sets it again.
            m_is_show_order_state_all = isCheckStateAll;
            setCheckState(sender);
        }

        private bool isCheckStateAll
        {
            get
            {
                // True when every button-controlled flag is set. The state 3 flag and the
                // self-delivery flag are not part of this check.
                return m_is_show_order_state_0
                       && m_is_show_order_state_1
                       && m_is_show_order_state_2
                       && m_is_show_order_state_4
                       && m_is_show_order_state_5
                       && m_is_show_order_state_6
                       && m_is_show_order_state_7;
            }
        }

        private void setCheckState(object sender = null)
        {
            // Copies the flags onto the buttons. The clicked sender is skipped because the control
            // has already toggled its own Checked state. Glyph skinning is switched on for buttons
            // whose state is hidden, and the state filter is reapplied at the end. Called with no
            // sender during setup to sync every button.
            if (sender == null)
            {
                ctr_check_state_0.Checked = m_is_show_order_state_0;
                ctr_check_state_2.Checked = m_is_show_order_state_2;
                ctr_check_state_3.Checked = m_is_show_order_state_4;
                ctr_check_state_5.Checked = m_is_show_order_state_5;
                ctr_check_state_6.Checked = m_is_show_order_state_6;
                ctr_check_state_7.Checked = m_is_show_order_state_7;
                ctr_check_state_all.Checked = m_is_show_order_state_all;
                ctr_check_delivery_self.Checked = m_is_show_order_delivery_self;
            }
            else
            {
                if ((object)this.ctr_check_state_0 != sender)
                {
                    ctr_check_state_0.Checked = m_is_show_order_state_0;
                }
                if ((object)this.ctr_check_state_2 != sender)
                {
                    ctr_check_state_2.Checked = m_is_show_order_state_2;
                }
                if ((object)this.ctr_check_state_3 != sender)
                {
                    ctr_check_state_3.Checked = m_is_show_order_state_4;
                }
                if ((object)this.ctr_check_state_5 != sender)
                {
                    ctr_check_state_5.Checked = m_is_show_order_state_5;
                }
                if ((object)this.ctr_check_state_6 != sender)
                {
                    ctr_check_state_6.Checked = m_is_show_order_state_6;
                }
                if ((object)this.ctr_check_state_7 != sender)
                {
                    ctr_check_state_7.Checked = m_is_show_order_state_7;
                }
                if ((object)this.ctr_check_state_all != sender)
                {
                    ctr_check_state_all.Checked = m_is_show_order_state_all;
                }
                if ((object)this.ctr_check_delivery_self != sender)
                {
                    ctr_check_delivery_self.Checked = m_is_show_order_delivery_self;
                }
            }
            ctr_check_state_0.ImageOptions.AllowGlyphSkinning = m_is_show_order_state_0 ? DefaultBoolean.False : DefaultBoolean.True;
            ctr_check_state_2.ImageOptions.AllowGlyphSkinning = m_is_show_order_state_2 ? DefaultBoolean.False : DefaultBoolean.True;
            ctr_check_state_3.ImageOptions.AllowGlyphSkinning = m_is_show_order_state_4 ? DefaultBoolean.False : DefaultBoolean.True;
            ctr_check_state_5.ImageOptions.AllowGlyphSkinning = m_is_show_order_state_5 ? DefaultBoolean.False : DefaultBoolean.True;
            ctr_check_state_6.ImageOptions.AllowGlyphSkinning = m_is_show_order_state_6 ? DefaultBoolean.False : DefaultBoolean.True;
            ctr_check_state_7.ImageOptions.AllowGlyphSkinning = m_is_show_order_state_7 ? DefaultBoolean.False : DefaultBoolean.True;
            ctr_check_state_all.ImageOptions.AllowGlyphSkinning = m_is_show_order_state_all ? DefaultBoolean.False : DefaultBoolean.True;
            // The self-delivery checkbox is set again here even when it was the sender.
            ctr_check_delivery_self.Checked = m_is_show_order_delivery_self ? true : false;
            setFilterState();
        }

        private void popupMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs the action picked in the right-click menu on the focused row; with no focused
            // row it does nothing.
            if (this.gridView.FocusedRowHandle < 0)
            {
                return;
            }

            string item_name = e.Item.Name;
            switch (item_name)
            {
                case "change_to_state_2":
                    changeOrderState_0_to_2();
                    break;
                case "change_to_state_6":
                    changeOrderState_2_to_6();
                    break;
                case "change_to_state_7":
                    changeOrderState_0_to_7();
                    break;
                case "driver_message":
                    // Driver messaging returns silently when the driver id is null and shows the
                    // missing-driver warning when it is 0 or less.
                    if (null == this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "driver_id"))
                    {
                        return;
                    }
                    {
                        int driverId = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "driver_id").ToString());
                        if (driverId <= 0)
                        {
                            KnDevexpressFunc.showMessage("기사 정보가 없습니다.", MessageBoxIcon.Warning);
                            break;
                        }

                        // The message window is non-modal and is centred over the main form after
                        // it is shown.
                        FormDlgTalkMessageToDriver dlgTalkMessageToDriver = new FormDlgTalkMessageToDriver(AppCore.Instance.Mainform, driverId);
                        dlgTalkMessageToDriver.Show();
                        KnUtil.setDlgLocationParentCenter(AppCore.Instance.Mainform, dlgTalkMessageToDriver);
                    }
                    break;

                case "reg_deny_driver":
                    {
                        // Deny registration applies the same driver-id rules as messaging, then
                        // opens a non-modal dialog for this shop and driver, owned by the main
                        // form.
                        if (null == this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "driver_id"))
                        {
                            return;
                        }

                        int shopId = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "shop_id").ToString());
                        int driverId = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "driver_id").ToString());
                        if (driverId <= 0)
                        {
                            {
                                KnDevexpressFunc.showMessage("기사 정보가 없습니다.", MessageBoxIcon.Warning);
                                break;
                            }
                        }

                        (new FormDlgShopDenyDriverAdd(this, shopId, driverId)).Show(AppCore.Instance.Mainform);
                    }
                    break;

                case "change_to_food_after":
                    setOrderExtraFlagFoodAfter();
                    break;

                case "change_to_food_ready":
                    setOrderExtraFlagFoodReady();
                    break;
            }
        }

        public void grid_delevery_list()
        {
            // Copies the grid's columns into a table of name, field name, visible flag and visible
            // index, sorted by visible index, and stores it on the main form as m_delivery_dt.
            // grid_save applies that table back to the grid.
            DataTable dtColumnSetting = new DataTable("Table1");
            DataColumn dcColumns_Name = new DataColumn("Columns_Name", typeof(string));
            DataColumn dcColumns_FieldName = new DataColumn("Columns_FieldName", typeof(string));

            DataColumn dcColumns_check = new DataColumn("Columns_check", typeof(bool));
            DataColumn dcColumns_index = new DataColumn("Columns_index", typeof(int));


            dtColumnSetting.Columns.Add(dcColumns_Name);
            dtColumnSetting.Columns.Add(dcColumns_FieldName);
            dtColumnSetting.Columns.Add(dcColumns_check);
            dtColumnSetting.Columns.Add(dcColumns_index);

            DataRow drTableRow = dtColumnSetting.NewRow();
            for (int i = 0; i < this.gridView.Columns.Count; i++)
            {
                GridColumn no_Columns = this.gridView.Columns[i];

                if (no_Columns.Visible == false)
                {
                    string Columns_Name = no_Columns.Name;

                    drTableRow[dcColumns_Name] = no_Columns.Name;
                    drTableRow[dcColumns_FieldName] = no_Columns.FieldName;
                    // The values 0 and 1 go into a bool column, so they are stored as false and
                    // true; grid_save compares their text form with "false".
                    drTableRow[dcColumns_check] = 0;
                    drTableRow[dcColumns_index] = no_Columns.VisibleIndex;

                    dtColumnSetting.Rows.Add(drTableRow);
                    drTableRow = dtColumnSetting.NewRow();
                }
                else
                {
                    string Columns_Name = no_Columns.Name;
                    drTableRow[dcColumns_Name] = no_Columns.Name;
                    drTableRow[dcColumns_FieldName] = no_Columns.FieldName;
                    drTableRow[dcColumns_check] = 1;
                    drTableRow[dcColumns_index] = no_Columns.VisibleIndex;

                    dtColumnSetting.Rows.Add(drTableRow);
                    drTableRow = dtColumnSetting.NewRow();
                }

            }

            // Hidden columns report VisibleIndex -1, so after this sort they come before the shown
            // ones.
            dtColumnSetting = new DataView(dtColumnSetting)
            {
                Sort = "Columns_index"
            }.ToTable();
            AppCore.Instance.Mainform.m_delivery_dt = dtColumnSetting;


        }
        public void grid_save()
        {
            // Applies m_delivery_dt to the grid. Rows whose check is false hide their column; the
            // others are shown at a visible index equal to the row's position. The layout is then
            // saved to the per-login file that initView restores. Every field name in the table
            // must exist in gridView.Columns.
            for (int i = 0; i < AppCore.Instance.Mainform.m_delivery_dt.Rows.Count; i++)
            {
                string sColunm = AppCore.Instance.Mainform.m_delivery_dt.Rows[i]["Columns_FieldName"].ToString();
                if (AppCore.Instance.Mainform.m_delivery_dt.Rows[i]["Columns_check"].ToString().ToLower() == "false")
                {
                    gridView.Columns[sColunm].Visible = false;
                }
                else
                {
                    gridView.Columns[sColunm].Visible = true;
                    // Index i counts hidden rows too. With three hidden columns first, the first
                    // shown column is asked for index 3, and the grid places it after the columns
                    // already visible.
                    gridView.Columns[sColunm].VisibleIndex = i;
                }
            }

            if (null == gridView)
            {
                return;
            }
            KnDevexpressFunc.gridviewLayoutSaveToXml(gridView, AppCore.Instance.LoginUserObj.m_login_id + "_change_to_state_2_" + gridView.Name + ".xml");
        }

        private void button_MessageToCompany_Click(object sender, EventArgs e)
        {
            // Opens a non-modal message window to the company and centres it over the main form
            // once it is shown.
            FormDlgTalkMessageToCompany dlgTalkMessageToCompany = new FormDlgTalkMessageToCompany(AppCore.Instance.Mainform);
            dlgTalkMessageToCompany.Show();
            KnUtil.setDlgLocationParentCenter(AppCore.Instance.Mainform, dlgTalkMessageToCompany);
        }

        private void button_MessageToDriver_Click(object sender, EventArgs e)
        {
            // Needs a focused row with a driver id. A null id shows the select-first warning, and
            // 0 or less shows the missing-driver warning.
            if (null != this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "driver_id"))
            {
                int driver_id = 0;
                driver_id = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "driver_id").ToString());
                if (0 < driver_id)
                {
                    FormDlgTalkMessageToDriver dlgTalkMessageToDriver = new FormDlgTalkMessageToDriver(AppCore.Instance.Mainform, driver_id);
                    dlgTalkMessageToDriver.Show();
                    KnUtil.setDlgLocationParentCenter(AppCore.Instance.Mainform, dlgTalkMessageToDriver);
                }
                else
                {
                    KnDevexpressFunc.showMessage("기사 정보가 없습니다.", MessageBoxIcon.Warning);
                }
            }
            else
            {
                KnDevexpressFunc.showMessage("먼저 콜을 선택 해 주십시오.", MessageBoxIcon.Warning);
            }

        }

        public void button_OrderPayment_press(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Pressing the button in the approval-number cell opens the payment popup for the
            // focused row's order.
            if (this.gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            double order_id = KnUtil.parseDouble(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_id").ToString());
            showOrderPayment(order_id);
        }

        public void button_OrderPayment_Click(object sender, MouseEventArgs e)
        {
            // A double left click on the same editor opens the detail dialog instead, unless the
            // payment popup is already visible.
            if (this.gridView.FocusedRowHandle < 0 && sender.GetType() != typeof(GridView))
            {
                return;
            }

            if (e.Clicks != 2 ||
                e.Button != MouseButtons.Left)
            {
                return;
            }
            if (FormPopupOrderPayment.Visible)
            {
                return;
            }

            long order_id = KnUtil.parseInt64(this.gridView.GetDataRow(this.gridView.FocusedRowHandle)["order_id"].ToString());

            showDlgModifyObj(order_id);
        }
        #endregion ####################################################################################

        private void button_state_0_to_2_Click(object sender, EventArgs e)
        {
            // The toolbar accept asks for confirmation first. The in-grid play button and the menu
            // item call changeOrderState_0_to_2 without asking.
            if (KnDevexpressFunc.showMessage("선택하신 콜을 접수 상태로 변경 하시겠습니까?", "콜접수 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            changeOrderState_0_to_2();
        }

        private void button_food_ready_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, then toggles the food-ready bit through
            // setOrderExtraFlagFoodReady, which decides the direction from the row's current flag.
            bool isCancel = ((DevExpress.XtraEditors.SimpleButton)this.button_food_ready).Text.Contains("취소");
            if (KnDevexpressFunc.showMessage("선택하신 콜을 조리완료 상태로 변경 하시겠습니까?", "조리완료 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            setOrderExtraFlagFoodReady();
        }
        private void button_bind_order_Click(object sender, EventArgs e)
        {
            // Returns at once when bundling is off for the shop, so no dialog opens.
            if( 0 >= _shopOrderRegistrationSetting.order_bind_option_flag)
            {
                return;
            }

            // Collects waiting (state 0) orders that are not bundled yet (bind_order_id 0).
            // Field<int> and Field<long> require those columns to be typed int and long, and they
            // throw on DBNull.
            List<ObjOrder> bindAbleList = getGridViewDataSource().AsEnumerable()
                .Where(row => row.Field<int>("state_cd") == (int)ObjOrder.STATE_TYPE.ORDER_STATE_0)
                    .Where(row => row.Field<long>("bind_order_id") == 0)
                    .Select(row =>
                    {
                        ObjOrder orderObj = new ObjOrder();
                        orderObj.setObj(row);
                        return orderObj;
                    })
                .ToList();

            // At least two candidates are needed to form a bundle; otherwise the warning is shown
            // and no dialog opens.
            if ( 2 > bindAbleList.Count )
            {
                KnDevexpressFunc.showMessage("묶음배송으로 등록할 수 있는 2개 이상의 [대기] 상태의 콜이 없습니다.", MessageBoxIcon.Warning);
                return;
            }

            (new FormDlgBindOrder(this, bindAbleList)).ShowDialog();
        }

        private void ctr_btn_search_Click(object sender, EventArgs e)
        {
            setFilterControl();
        }

        private void ctr_check_delivery_self_Click(object sender, EventArgs e)
        {
            // The self-delivery checkbox shares the state-button handler, which toggles
            // m_is_show_order_delivery_self for it.
            ctr_check_state_Click(sender, e);
        }

        #region ########## USER MADE FUNCTION ##########
        private void changeOrderState_0_to_2()
        {
            // Accepts the focused order. It requires a selected row in state 0, then asks the main
            // form to move it from its current state to 2.
            if (null == this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_id"))
            {
                KnDevexpressFunc.showMessage("먼저 대상 콜을 선택 해 주십시오.", MessageBoxIcon.Warning);
                return;
            }

            long order_id = KnUtil.parseInt64(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_id").ToString());
            int state_cd = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "state_cd").ToString());
            if (!isPossibleChangeStateTo_2(state_cd))
            {
                KnDevexpressFunc.showMessage("선택하신 주문은 대기상태가 아닙니다. 확인 해 주십시오.", MessageBoxIcon.Warning);
                return;
            }

            if (null == m_form_main)
            {
                return;
            }


            ObjProcedureResult result = m_form_main.changeOrderState(order_id, state_cd, (int)ObjOrder.STATE_TYPE.ORDER_STATE_2, 0, "");
            if (null == result)
            {
                return;
            }
            // Result code 1 means success: the row is reloaded and the toolbar updated. Other
            // codes show the message if there is one, and a null result ends silently.
            if (1 != result.ResultCode)
            {
                if (result.ResultMessage.Length > 0)
                {
                    KnDevexpressFunc.showMessage(result.ResultMessage, MessageBoxIcon.Warning);
                }
            }
            else
            {
                onObjChange(order_id);
                setButtonAuthority(this.gridView.FocusedRowHandle);
            }
        }

        private void changeOrderState_0_to_7()
        {
            // Cancels the focused order after confirmation. A missing order id parses to 0 and
            // ends here.
            long order_id = KnUtil.parseInt64(string.Format("{0}", this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_id")));
            if (order_id == 0)
            {
                return;
            }

            // The prompt adds a bundle notice when bind_order_id is not 0.
            if (KnDevexpressFunc.showMessage(
                0 == KnUtil.parseInt64(string.Format("{0}", this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "bind_order_id")))
                    ? "선택하신 콜을 취소 상태로 변경 하시겠습니까?"
                    : "선택하신 콜을 취소 상태로 변경 하시겠습니까?\r\n(묶음배송 콜도 함께 취소됩니다.)",
                "콜취소 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }


            // The state is read after the prompt, so an update that arrived while the prompt was
            // open is caught by isPossibleChangeStateTo_7.
            int state_cd = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "state_cd").ToString());
            if (!isPossibleChangeStateTo_7(state_cd))
            {
                KnDevexpressFunc.showMessage("선택하신 주문의 상태가 이미 변경되었습니다.", MessageBoxIcon.Warning);
                return;
            }

            if (null == m_form_main)
            {
                return;
            }

            // Sent with CANCEL_USER_TYPE.SHOP; success reloads the row.
            ObjProcedureResult result = m_form_main.changeOrderState(order_id, state_cd, (int)ObjOrder.STATE_TYPE.ORDER_STATE_7, (int)ObjOrder.CANCEL_USER_TYPE.SHOP, "");
            if (null == result)
            {
                return;
            }
            if (1 != result.ResultCode)
            {
                if (result.ResultMessage.Length > 0)
                {
                    KnDevexpressFunc.showMessage(result.ResultMessage, MessageBoxIcon.Warning);
                }
            }
            else
            {
                onObjChange(order_id);
            }
        }

        private void changeOrderState_2_to_6()
        {
            // Completes the focused order after confirmation. Only NORMAL orders in state 2
            // qualify, and success reloads the row.
            if (null == this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_id"))
            {
                return;
            }

            if (KnDevexpressFunc.showMessage("선택하신 콜을 완료 상태로 변경 하시겠습니까?", "완료 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            long order_id = KnUtil.parseInt64(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_id").ToString());
            int state_cd = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "state_cd").ToString());
            int order_type_cd = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_type_cd").ToString());
            if (!isPossibleChangeStateTo_6(state_cd, order_type_cd))
            {
                KnDevexpressFunc.showMessage("선택하신 주문의 상태가 이미 변경되었습니다.", MessageBoxIcon.Warning);
                return;
            }

            if (null == m_form_main)
            {
                return;
            }

            ObjProcedureResult result = m_form_main.changeOrderState(order_id, state_cd, (int)ObjOrder.STATE_TYPE.ORDER_STATE_6, 0, "");
            if (null == result)
            {
                return;
            }
            if (1 != result.ResultCode)
            {
                if (result.ResultMessage.Length > 0)
                {
                    KnDevexpressFunc.showMessage(result.ResultMessage, MessageBoxIcon.Warning);
                }
            }
            else
            {
                onObjChange(order_id);
            }
        }

        private void setOrderExtraFlagFoodAfter()
        {
            // Sets bit 0x2 of extra_flag for the focused order and saves it; flag 1 becomes 3.
            // When the bit is already set nothing is sent, and this method never clears it.
            if (null == this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_id"))
            {
                KnDevexpressFunc.showMessage("먼저 대상 콜을 선택 해 주십시오.", MessageBoxIcon.Warning);
                return;
            }

            long order_id = KnUtil.parseInt64(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_id").ToString());
            int extra_flag = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "extra_flag").ToString());
            if ((extra_flag & 0x2) != 0)
            {
                return;
            }

            int set_extra_flag = extra_flag | 0x2;
            ObjProcedureResult result = ObjOrder.setOrderExtraFlagToDB(order_id, set_extra_flag);
            if (null == result)
            {
                return;
            }
            if (1 != result.ResultCode)
            {
                // Any non-1 result code shows the returned message and skips the reload.
                KnDevexpressFunc.showMessage(result.ResultMessage, MessageBoxIcon.Warning);
                return;
            }
            onObjChange(order_id);
        }

        private void setOrderExtraFlagFoodReady()
        {
            // Toggles bit 0x1 of extra_flag: 0 becomes 1, 2 becomes 3 and 3 becomes 2. Waiting
            // orders are refused. On success the row is reloaded and the toolbar caption flips
            // between ready and cancel.
            if (null == this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_id"))
            {
                KnDevexpressFunc.showMessage("먼저 대상 콜을 선택 해 주십시오.", MessageBoxIcon.Warning);
                return;
            }

            long order_id = KnUtil.parseInt64(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "order_id").ToString());
            int state_cd = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "state_cd").ToString());
            int extra_flag = KnUtil.parseInt32(this.gridView.GetRowCellValue(this.gridView.FocusedRowHandle, "extra_flag").ToString());
            if (state_cd == (int)ObjOrder.STATE_TYPE.ORDER_STATE_0)
            {
                KnDevexpressFunc.showMessage("[대기] 상태에서는 조리완료를 할 수 없습니다.", MessageBoxIcon.Warning);
                return;
            }

            // The subtraction only runs when the bit is set, so it clears that bit alone without
            // affecting the others.
            int set_extra_flag = (extra_flag & 0x1) == 0 ? (extra_flag | 0x1) : (extra_flag - 0x1);
            ObjProcedureResult result = ObjOrder.setOrderExtraFlagToDB(order_id, set_extra_flag);
            if (null == result)
            {
                return;
            }

            if (1 != result.ResultCode)
            {
                KnDevexpressFunc.showMessage(result.ResultMessage, MessageBoxIcon.Warning);
                return;
            }
            onObjChange(order_id);
            setButtonAuthority(this.gridView.FocusedRowHandle);
        }

        private void setButtonAuthority(int _rowHandle)
        {
            // Fits the toolbar to one row. The food-ready caption follows bit 0x1, and the accept
            // button shows only for state 0. The food-ready button shows unless the shop disables
            // it or the state is outside 2 to 6. Driver messaging is enabled only when a driver id
            // is set.
            if (_rowHandle < 0)
            {
                return;
            }

            int order_state = KnUtil.parseInt32(this.gridView.GetRowCellValue(_rowHandle, "state_cd").ToString());
            int driver_id = KnUtil.parseInt32(this.gridView.GetRowCellValue(_rowHandle, "driver_id").ToString());
            int extra_flag = KnUtil.parseInt32(this.gridView.GetRowCellValue(_rowHandle, "extra_flag").ToString());

            button_food_ready.Text = (extra_flag & 0x1) > 0 ? "조리완료\n취소" : "조리완료";
            button_state_to_2.Visible = isPossibleChangeStateTo_2(order_state);
            if (AppCore.Instance.LoginShopObj.getShopConfigFlag(ObjShop.SHOP_CONFIG_FLAG.NOT_USE_FOOD_READY) ||
                !isPossibleChangeStateTo_FoodReady(order_state))
            {
                this.button_food_ready.Visible = false;
            }
            else
            {
                this.button_food_ready.Visible = true;
            }
            this.button_MessageToDriver.Enabled = 0 != driver_id;
        }

        private bool isPossibleChangeStateTo_2(int state_cd)
        {
            // Accepting is allowed only from state 0.
            return state_cd == (int)ObjOrder.STATE_TYPE.ORDER_STATE_0;
        }
        private bool isPossibleChangeStateTo_FoodAfter(int state_cd)
        {
            // Both food flags are allowed for states 2 to 6 inclusive; 0, 1 and 7 are excluded.
            return state_cd >= (int)ObjOrder.STATE_TYPE.ORDER_STATE_2 &&
                   state_cd <= (int)ObjOrder.STATE_TYPE.ORDER_STATE_6;
        }
        private bool isPossibleChangeStateTo_FoodReady(int state_cd)
        {
            return state_cd >= (int)ObjOrder.STATE_TYPE.ORDER_STATE_2 &&
                   state_cd <= (int)ObjOrder.STATE_TYPE.ORDER_STATE_6;
        }
        private bool isPossibleChangeStateTo_6(int state_cd, int order_type_cd)
        {
            // Completion from this view requires state 2 and the NORMAL order type.
            return state_cd == (int)ObjOrder.STATE_TYPE.ORDER_STATE_2 && order_type_cd == (int)ObjOrder.ORDER_TYPE.NORMAL;
        }
        private bool isPossibleChangeStateTo_7(int state_cd)
        {
            // Cancelling is allowed only from state 0 or 2.
            return (int)ObjOrder.STATE_TYPE.ORDER_STATE_0 == state_cd || (int)ObjOrder.STATE_TYPE.ORDER_STATE_2 == state_cd;
        }
        #endregion ######################################
        #region ########## 콜추가 Window #########
        public void hideDeliveryOrderAddWindow()
        {
            // Collapses the left panel if it is open; Panel1_Width then returns 0 for menu
            // placement.
            if (splitContainer.Panel1Collapsed)
            {
                return;
            }
            splitContainer.Panel1Collapsed = true;
        }

        /// <summary>
        /// 그리드 뷰에 마우스를 가져다 대면 툴팁으로 출력
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlToolTipControl_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Gives a tooltip only over a bind_order_id cell whose bundled order is also in
            // today's table. The id string ties the tooltip to one row and column, so it updates
            // when the mouse moves to another cell.
            try
            {
                if (null == e.SelectedControl || e.SelectedControl != this.gridControl)
                {
                    return;
                }

                GridHitInfo hInfo = gridView.CalcHitInfo(e.ControlMousePosition);
                if (null == hInfo || !hInfo.InRowCell || hInfo.Column == null)
                {
                    return;
                }

                DataRow data = gridView.GetDataRow(hInfo.RowHandle);
                if( null == data)
                {
                    return;
                }

                if (hInfo.Column.FieldName == "bind_order_id")
                {
                    long order_id = KnUtil.parseInt64(string.Format("{0}", data["bind_order_id"]));
                    string id = string.Format("{0} - {1}", hInfo.RowHandle, hInfo.Column);
                    // Ids of 0 or less, or orders not found in the table, leave e.Info unset, so
                    // no tooltip shows.
                    if (order_id > 0 && TryGetOrderNum(order_id, out string bind_order_num) && bind_order_num != null)
                    {
                        ToolTipControlInfo controlInfo = new ToolTipControlInfo(id, bind_order_num);
                        e.Info = controlInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message, false, false);
            }
        }

        private bool TryGetOrderNum(long bind_order_id, out string bind_order_num)
        {
            // Finds order_num for an order_id in the bound table and returns false when it is
            // absent. Field<long> requires order_id to be typed long.
            var data = getGridViewDataSource()?.AsEnumerable().Where(r => r.Field<long>("order_id") == bind_order_id).FirstOrDefault();
            if (null == data)
            {
                bind_order_num = null;
                return false;
            }
            else
            {
                bind_order_num = data.Field<string>("order_num");
                return true;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the components created with this container, such as the timer, tooltip
            // controller and popup menu, before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. A 48 px top panel holds the state filter buttons, the search
        /// controls and the action buttons. Below it, a split container shows the grid in its right
        /// panel and starts with the left panel collapsed. It also wires every grid, button, timer
        /// and tooltip handler used above and attaches the popup menu to the bar manager.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormViewDeliveryList));
            this.repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            this.gridControl = new GridControl();
            this.gridView = new GridView();
            this.CtrlToolTipControl = new ToolTipController(this.components);
            this.repositoryItemRichTextEdit1 = new RepositoryItemRichTextEdit();
            this.repositoryItemRichTextEdit2 = new RepositoryItemRichTextEdit();
            this.repositoryItemSpinEdit1 = new RepositoryItemSpinEdit();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.panel_top = new System.Windows.Forms.Panel();
            this.button_bind_order = new SimpleButton();
            this.button_food_ready = new SimpleButton();
            this.button_state_to_2 = new SimpleButton();
            this.ctr_check_state_7 = new CheckButton();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.ctr_check_delivery_self = new System.Windows.Forms.CheckBox();
            this.ctr_check_state_0 = new CheckButton();
            this.ctr_check_state_all = new CheckButton();
            this.button_MessageToDriver = new SimpleButton();
            this.ctr_check_state_5 = new CheckButton();
            this.ctr_btn_search = new SimpleButton();
            this.ctr_check_state_3 = new CheckButton();
            this.ctr_cbx_search_type = new ComboBoxEdit();
            this.button_MessageToCompany = new SimpleButton();
            this.ctr_check_state_6 = new CheckButton();
            this.ctr_tbx_search_text = new TextEdit();
            this.ctr_check_state_2 = new CheckButton();
            this.barManager = new BarManager(this.components);
            this.barDockControl1 = new BarDockControl();
            this.barDockControl2 = new BarDockControl();
            this.barDockControl3 = new BarDockControl();
            this.barDockControl4 = new BarDockControl();
            this.popupMenu = new PopupMenu(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.timer_watch_dog = new System.Windows.Forms.Timer(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            this.panel_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_search_type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_search_text.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemRichTextEdit1,
            this.repositoryItemMemoEdit1,
            this.repositoryItemRichTextEdit2,
            this.repositoryItemSpinEdit1});
            this.gridControl.Size = new System.Drawing.Size(1170, 513);
            this.gridControl.TabIndex = 0;
            this.gridControl.TabStop = false;
            this.gridControl.ToolTipController = this.CtrlToolTipControl;
            this.gridControl.ViewCollection.AddRange(new BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.DetailHeight = 379;
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.RowClick += new RowClickEventHandler(this.gridView_RowClick);
            this.gridView.RowCellClick += new RowCellClickEventHandler(this.gridView_RowCellClick);
            this.gridView.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.gridView_CustomDrawRowIndicator);
            this.gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.CustomDrawFooterCell += new FooterCellCustomDrawEventHandler(this.gridView_CustomDrawFooterCell);
            this.gridView.RowStyle += new RowStyleEventHandler(this.gridView_RowStyle);
            this.gridView.CustomRowCellEdit += new CustomRowCellEditEventHandler(this.gridView_CustomRowCellEdit);
            this.gridView.PopupMenuShowing += new PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridView.CustomSummaryCalculate += new CustomSummaryEventHandler(this.gridView_CustomSummaryCalculate);
            this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            this.gridView.ShownEditor += new System.EventHandler(this.gridView_ShownEditor);
            this.gridView.CustomColumnSort += new CustomColumnSortEventHandler(this.gridView_CustomColumnSort);
            this.gridView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // repositoryItemRichTextEdit2
            // 
            this.repositoryItemRichTextEdit2.Name = "repositoryItemRichTextEdit2";
            this.repositoryItemRichTextEdit2.ShowCaretInReadOnly = false;
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xls";
            // 
            // CtrlToolTipControl
            // 
            this.CtrlToolTipControl.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(this.CtrlToolTipControl_GetActiveObjectInfo);
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.button_bind_order);
            this.panel_top.Controls.Add(this.button_food_ready);
            this.panel_top.Controls.Add(this.button_state_to_2);
            this.panel_top.Controls.Add(this.ctr_check_state_7);
            this.panel_top.Controls.Add(this.labelControl3);
            this.panel_top.Controls.Add(this.labelControl2);
            this.panel_top.Controls.Add(this.labelControl1);
            this.panel_top.Controls.Add(this.ctr_check_delivery_self);
            this.panel_top.Controls.Add(this.ctr_check_state_0);
            this.panel_top.Controls.Add(this.ctr_check_state_all);
            this.panel_top.Controls.Add(this.button_MessageToDriver);
            this.panel_top.Controls.Add(this.ctr_check_state_5);
            this.panel_top.Controls.Add(this.ctr_btn_search);
            this.panel_top.Controls.Add(this.ctr_check_state_3);
            this.panel_top.Controls.Add(this.ctr_cbx_search_type);
            this.panel_top.Controls.Add(this.button_MessageToCompany);
            this.panel_top.Controls.Add(this.ctr_check_state_6);
            this.panel_top.Controls.Add(this.ctr_tbx_search_text);
            this.panel_top.Controls.Add(this.ctr_check_state_2);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1170, 48);
            this.panel_top.TabIndex = 5;
            // 
            // button_bind_order
            // 
            this.button_bind_order.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_bind_order.ImageOptions.Image = Resources.bind_order_32x32;
            this.button_bind_order.Location = new System.Drawing.Point(659, 3);
            this.button_bind_order.Visible = false;
            this.button_bind_order.Name = "button_bind_order";
            this.button_bind_order.Size = new System.Drawing.Size(100, 43);
            this.button_bind_order.TabIndex = 17;
            this.button_bind_order.Text = "묶음배송";
            this.button_bind_order.Click += new System.EventHandler(this.button_bind_order_Click);
            // 
            // button_food_ready
            // 
            this.button_food_ready.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_food_ready.ImageOptions.Image = Resources.food_ready_30;
            this.button_food_ready.Location = new System.Drawing.Point(863, 3);
            this.button_food_ready.Name = "button_food_ready";
            this.button_food_ready.Size = new System.Drawing.Size(100, 43);
            this.button_food_ready.TabIndex = 16;
            this.button_food_ready.Text = "조리완료";
            this.button_food_ready.Click += new System.EventHandler(this.button_food_ready_Click);
            // 
            // button_state_to_2
            // 
            this.button_state_to_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_state_to_2.ImageOptions.Image = Resources.call_add;
            this.button_state_to_2.Location = new System.Drawing.Point(761, 3);
            this.button_state_to_2.Name = "button_state_to_2";
            this.button_state_to_2.Size = new System.Drawing.Size(100, 43);
            this.button_state_to_2.TabIndex = 15;
            this.button_state_to_2.Text = "접수처리";
            this.button_state_to_2.Click += new System.EventHandler(this.button_state_0_to_2_Click);
            // 
            // ctr_check_state_7
            // 
            this.ctr_check_state_7.Checked = true;
            this.ctr_check_state_7.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
            this.ctr_check_state_7.ImageOptions.Image = Resources.order_state_7;
            this.ctr_check_state_7.Location = new System.Drawing.Point(140, 25);
            this.ctr_check_state_7.Name = "ctr_check_state_7";
            this.ctr_check_state_7.Size = new System.Drawing.Size(67, 21);
            this.ctr_check_state_7.TabIndex = 7;
            this.ctr_check_state_7.Text = "취소";
            this.ctr_check_state_7.Click += new System.EventHandler(this.ctr_check_state_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl3.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = BorderStyles.Simple;
            this.labelControl3.Location = new System.Drawing.Point(266, 3);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(67, 21);
            this.labelControl3.TabIndex = 14;
            this.labelControl3.Text = "오더구분";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = BorderStyles.Simple;
            this.labelControl2.Location = new System.Drawing.Point(335, 25);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(67, 21);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "전체검색";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(335, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(67, 21);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "조건검색";
            // 
            // ctr_check_delivery_self
            // 
            this.ctr_check_delivery_self.AutoSize = true;
            this.ctr_check_delivery_self.Location = new System.Drawing.Point(266, 28);
            this.ctr_check_delivery_self.Name = "ctr_check_delivery_self";
            this.ctr_check_delivery_self.Size = new System.Drawing.Size(65, 17);
            this.ctr_check_delivery_self.TabIndex = 13;
            this.ctr_check_delivery_self.Text = "자체콜";
            this.ctr_check_delivery_self.UseVisualStyleBackColor = true;
            this.ctr_check_delivery_self.Click += new System.EventHandler(this.ctr_check_delivery_self_Click);
            // 
            // ctr_check_state_0
            // 
            this.ctr_check_state_0.Checked = true;
            this.ctr_check_state_0.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
            this.ctr_check_state_0.ImageOptions.Image = Resources.order_state_0;
            this.ctr_check_state_0.Location = new System.Drawing.Point(3, 3);
            this.ctr_check_state_0.Name = "ctr_check_state_0";
            this.ctr_check_state_0.Size = new System.Drawing.Size(67, 21);
            this.ctr_check_state_0.TabIndex = 12;
            this.ctr_check_state_0.Text = "대기";
            this.ctr_check_state_0.Click += new System.EventHandler(this.ctr_check_state_Click);
            // 
            // ctr_check_state_all
            // 
            this.ctr_check_state_all.Checked = true;
            this.ctr_check_state_all.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
            this.ctr_check_state_all.ImageOptions.Image = Resources.selectall_16x16;
            this.ctr_check_state_all.Location = new System.Drawing.Point(209, 3);
            this.ctr_check_state_all.Name = "ctr_check_state_all";
            this.ctr_check_state_all.Size = new System.Drawing.Size(55, 43);
            this.ctr_check_state_all.TabIndex = 9;
            this.ctr_check_state_all.Text = "전체";
            this.ctr_check_state_all.Click += new System.EventHandler(this.ctr_check_state_Click);
            // 
            // button_MessageToDriver
            // 
            this.button_MessageToDriver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_MessageToDriver.ImageOptions.Image = Resources.message_to_driver;
            this.button_MessageToDriver.Location = new System.Drawing.Point(1067, 3);
            this.button_MessageToDriver.Name = "button_MessageToDriver";
            this.button_MessageToDriver.Size = new System.Drawing.Size(100, 43);
            this.button_MessageToDriver.TabIndex = 5;
            this.button_MessageToDriver.Text = "기사\r\n메세지";
            this.button_MessageToDriver.Click += new System.EventHandler(this.button_MessageToDriver_Click);
            // 
            // ctr_check_state_5
            // 
            this.ctr_check_state_5.Checked = true;
            this.ctr_check_state_5.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
            this.ctr_check_state_5.ImageOptions.Image = Resources.order_state_5;
            this.ctr_check_state_5.Location = new System.Drawing.Point(3, 25);
            this.ctr_check_state_5.Name = "ctr_check_state_5";
            this.ctr_check_state_5.Size = new System.Drawing.Size(67, 21);
            this.ctr_check_state_5.TabIndex = 5;
            this.ctr_check_state_5.Text = "픽업";
            this.ctr_check_state_5.Click += new System.EventHandler(this.ctr_check_state_Click);
            // 
            // ctr_btn_search
            // 
            this.ctr_btn_search.ImageOptions.Image = Resources.delivery_search;
            this.ctr_btn_search.Location = new System.Drawing.Point(484, 3);
            this.ctr_btn_search.Name = "ctr_btn_search";
            this.ctr_btn_search.Size = new System.Drawing.Size(71, 43);
            this.ctr_btn_search.TabIndex = 4;
            this.ctr_btn_search.Text = "검색";
            this.ctr_btn_search.Click += new System.EventHandler(this.ctr_btn_search_Click);
            // 
            // ctr_check_state_3
            // 
            this.ctr_check_state_3.Checked = true;
            this.ctr_check_state_3.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
            this.ctr_check_state_3.ImageOptions.Image = Resources.order_state_3;
            this.ctr_check_state_3.Location = new System.Drawing.Point(140, 3);
            this.ctr_check_state_3.Name = "ctr_check_state_3";
            this.ctr_check_state_3.Size = new System.Drawing.Size(67, 21);
            this.ctr_check_state_3.TabIndex = 3;
            this.ctr_check_state_3.Text = "운행";
            this.ctr_check_state_3.Click += new System.EventHandler(this.ctr_check_state_Click);
            // 
            // ctr_cbx_search_type
            // 
            this.ctr_cbx_search_type.Location = new System.Drawing.Point(403, 3);
            this.ctr_cbx_search_type.Name = "ctr_cbx_search_type";
            this.ctr_cbx_search_type.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.ctr_cbx_search_type.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.ctr_cbx_search_type.Size = new System.Drawing.Size(80, 20);
            this.ctr_cbx_search_type.TabIndex = 2;
            // 
            // button_MessageToCompany
            // 
            this.button_MessageToCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_MessageToCompany.ImageOptions.Image = Resources.message_to_company;
            this.button_MessageToCompany.Location = new System.Drawing.Point(965, 3);
            this.button_MessageToCompany.Name = "button_MessageToCompany";
            this.button_MessageToCompany.Size = new System.Drawing.Size(100, 43);
            this.button_MessageToCompany.TabIndex = 4;
            this.button_MessageToCompany.Text = "대리점\r\n메세지";
            this.button_MessageToCompany.Click += new System.EventHandler(this.button_MessageToCompany_Click);
            // 
            // ctr_check_state_6
            // 
            this.ctr_check_state_6.Checked = true;
            this.ctr_check_state_6.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
            this.ctr_check_state_6.ImageOptions.Image = Resources.order_state_6;
            this.ctr_check_state_6.Location = new System.Drawing.Point(72, 25);
            this.ctr_check_state_6.Name = "ctr_check_state_6";
            this.ctr_check_state_6.Size = new System.Drawing.Size(67, 21);
            this.ctr_check_state_6.TabIndex = 6;
            this.ctr_check_state_6.Text = "완료";
            this.ctr_check_state_6.Click += new System.EventHandler(this.ctr_check_state_Click);
            // 
            // ctr_tbx_search_text
            // 
            this.ctr_tbx_search_text.Location = new System.Drawing.Point(403, 25);
            this.ctr_tbx_search_text.Name = "ctr_tbx_search_text";
            this.ctr_tbx_search_text.Properties.NullValuePrompt = "조건 검색어";
            this.ctr_tbx_search_text.Size = new System.Drawing.Size(80, 20);
            this.ctr_tbx_search_text.TabIndex = 3;
            this.ctr_tbx_search_text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctr_tbx_search_text_KeyDown);
            // 
            // ctr_check_state_2
            // 
            this.ctr_check_state_2.Checked = true;
            this.ctr_check_state_2.ImageOptions.AllowGlyphSkinning = DefaultBoolean.False;
            this.ctr_check_state_2.ImageOptions.Image = Resources.order_state_2;
            this.ctr_check_state_2.Location = new System.Drawing.Point(72, 3);
            this.ctr_check_state_2.Name = "ctr_check_state_2";
            this.ctr_check_state_2.Size = new System.Drawing.Size(67, 21);
            this.ctr_check_state_2.TabIndex = 2;
            this.ctr_check_state_2.Text = "접수";
            this.ctr_check_state_2.Click += new System.EventHandler(this.ctr_check_state_Click);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControl1);
            this.barManager.DockControls.Add(this.barDockControl2);
            this.barManager.DockControls.Add(this.barDockControl3);
            this.barManager.DockControls.Add(this.barDockControl4);
            this.barManager.Form = this;
            this.barManager.MaxItemId = 0;
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Manager = this.barManager;
            this.barDockControl1.Size = new System.Drawing.Size(1170, 0);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 561);
            this.barDockControl2.Manager = this.barManager;
            this.barDockControl2.Size = new System.Drawing.Size(1170, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Manager = this.barManager;
            this.barDockControl3.Size = new System.Drawing.Size(0, 561);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(1170, 0);
            this.barDockControl4.Manager = this.barManager;
            this.barDockControl4.Size = new System.Drawing.Size(0, 561);
            // 
            // popupMenu
            // 
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1170, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 561);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1170, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 561);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1170, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 561);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 48);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.AutoScroll = true;
            this.splitContainer.Panel1Collapsed = true;
            this.splitContainer.Panel1MinSize = 5;
            this.splitContainer.Panel2.AutoScroll = true;
            this.splitContainer.Panel2.Controls.Add(this.gridControl);
            this.splitContainer.Size = new System.Drawing.Size(1170, 513);
            this.splitContainer.SplitterDistance = 920;
            this.splitContainer.TabIndex = 14;
            // 
            // FormViewDeliveryList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1170, 561);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Name = "FormViewDeliveryList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "금일 배달내역";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormViewDeliveryList_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_cbx_search_type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctr_tbx_search_text.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
