/*
 * Main ribbon window of the shop client, holding the shared runtime state for orders, dialogs,
 * devices and the login session. The constructor builds the controls, points the AppCore singleton
 * at this form, loads the shop's order settings, shows the current system volume and starts the
 * CID input, order parsing and print output devices before reading the auto-cancel settings. The
 * Load handler then applies permissions and branding, wires the session manager's three timer
 * events and starts the watch-dog timer. Several dialogs and controllers are created on first
 * access through properties and reused afterwards. Session events reach the form through Invoke,
 * which updates the countdown caption, shows the timeout warning or closes the form.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.FormView;
using BelleNor.ShopUserPc.Manager;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc {
    public partial class FormMain : RibbonForm {
        #region 상수
        private const int MAX_ORDER_ADD_WND_COUNT = 10;
        private const int PREPARE_ORDER_ADD_WND_COUNT = 1;
        /// <summary>
        /// Timer interval in milliseconds. At 1000, one tick is one second, so the second-based
        /// counts below can be read as tick counts.
        /// </summary>
        private const int TIMER_TICK_INTERVAL = 1000;
        private const int TIMER_TICK_5_SECONDS = 5;
        private const int TIMER_TICK_10_SECONDS = 10;
        private const int TIMER_TICK_15_SECONDS = 15;
        private const int TIMER_TICK_30_SECONDS = 30;
        private const int TIMER_TICK_COUNT_SHOW_STATUS_ALARM_MESSAGE = 5;
        private const int TIMER_TICK_COUNT_YOGIYO_ORDER_RESET = 10;
        private const int TIMER_TICK_SYNCSERVER_RECONNECT = 10;
        #endregion

        #region Win32 API
        /// <summary>
        /// FindWindow sets SetLastError, so Marshal.GetLastWin32Error holds the Win32 error code
        /// after a failed lookup. The other imports do not request it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("User32", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "BringWindowToTop")]
        public static extern int BringWindowToTop(IntPtr hwnd);
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        private static extern IntPtr GetWindowThreadProcessId(IntPtr hWnd, IntPtr ProcessId);
        [DllImport("user32.dll", EntryPoint = "AttachThreadInput")]
        private static extern IntPtr AttachThreadInput(IntPtr idAttach, IntPtr idAttachTo, bool fAttach);
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        private static extern IntPtr GetFocus();
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// waveOutGetVolume packs the left channel into the low 16 bits and the right channel into
        /// the high 16 bits. The constructor reads only the low word.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "waveOutGetVolume")]
        public static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);
        [DllImport("winmm.dll", EntryPoint = "waveOutSetVolume")]
        public static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);
        #endregion

        #region CID 리스트 신버전 데이타
        private ModelSyncServer m_sync_server {get;set;}
        private int m_sync_server_disconnect_count { get; set;}
        private bool m_sync_server_alram_disconnect_flag { get; set;}
        #endregion

        /// <summary>
        /// Reports false until the statistics view exists and has a window handle, so callers can
        /// query it before that view is ever opened.
        /// </summary>
        public bool IsCrmPageActivated
        {
            get
            {
                if(m_form_statistics == null || !m_form_statistics.IsHandleCreated)
                {
                    return false;
                }

                return m_form_statistics.IsCrmPageActivated;
            }
        }

        #region 동적 다이얼로그 관련
        #region 동적 충전요청 다이얼로그 1개만 생성
        /// <summary>
        /// Builds a new dialog when none exists or its window handle is gone. The virtual account
        /// caption is captured only at construction, so a later caption change reaches only a newly
        /// built dialog. The dialog is re-centred over this form on every access.
        /// </summary>
        private BelleNor.ShopUserPc.FormDialog.FormDlgChargeCashPoint ChargeCashPointDialog
        {
            get
            {
                if(_chargeCashPointDialog == null || !_chargeCashPointDialog.IsHandleCreated)
                {
                    _chargeCashPointDialog = new BelleNor.ShopUserPc.FormDialog.FormDlgChargeCashPoint(status_vaccount_num.Caption);
                }
                KnUtil.setDlgLocationParentCenter(this, _chargeCashPointDialog);
                return _chargeCashPointDialog;
            }
        }
        #endregion

        #region 동적 환불요청 다이얼로그 1개만 생성
        /// <summary>
        /// Same lazy pattern as the charge dialog: the refund dialog is rebuilt when it is null or
        /// has no handle, and re-centred on this form each time the property is read.
        /// </summary>
        private BelleNor.ShopUserPc.FormDialog.FormDlgRequestCashPoint RequestCashPointDialog
        {
            get
            {
                if(_requestCashPointDialog == null || !_requestCashPointDialog.IsHandleCreated)
                {
                    _requestCashPointDialog = new BelleNor.ShopUserPc.FormDialog.FormDlgRequestCashPoint();
                }
                KnUtil.setDlgLocationParentCenter(this, _requestCashPointDialog);
                return _requestCashPointDialog;
            }
        }
        #endregion
        #endregion
        #region 전역변수 관련
        // IC CID 입력 장비 제어용 객체
        private SerialPortCidInput m_serial_port_cid_input = null;
        // KC통신 장비의 비정상 종료로 인한 앱 강제 종료시 이를 감지하여 이를 이용자에게 확인시키는것을 무시하고 바로 강제 종료하기 위한 플래그
        private bool m_is_exit_app_with_system_message = false;
        private FormDlgWidget _widgetDialog;
        /// <summary>
        /// Created once and kept, with the wait, running and complete counters starting at "0".
        /// Unlike the cash dialogs, this one is not rebuilt when its handle is gone, because only
        /// null is checked.
        /// </summary>
        private FormDlgWidget WidgetDialog
        {
            get
            {
                if(_widgetDialog == null)
                {
                    _widgetDialog = new FormDlgWidget(this);
                    _widgetDialog.label_wait_count.Text = "0";
                    _widgetDialog.label_running_count.Text = "0";
                    _widgetDialog.label_complete_count.Text = "0";
                }
                return _widgetDialog;
            }
        }
        #endregion
        #region 타이머 제어 관련
        // 15초 주기 틱 카운트
        private int m_tick_15_seconds { get; set; } = 15;
        // 30초 주기 틱 카운트
        private int m_tick_30_seconds { get; set; } = 30;
        public int m_call_cnt = 0;
        public int m_call_num_cnt = 0;
        public int m_delivery_num_cnt = 0;
        public int m_delivery_cnt = 0;
        // 윈도우 상태 관련
        public FormWindowState m_cur_window_state = FormWindowState.Maximized;
        // 서버 데이터 수신 풀
        private KnPooledQueue<BelleNor.ShopUserPc.Object.ObjPacketEvent> m_pool_event = new KnPooledQueue<BelleNor.ShopUserPc.Object.ObjPacketEvent>(100);
        // 데이터 수신 큐 락 생성
        private object m_lock_event = new object();
        BelleNor.ShopUserPc.Object.ObjPacketEvent m_read_event = new BelleNor.ShopUserPc.Object.ObjPacketEvent();
        #endregion

        #region 배달접수창 관련
        /// <summary>
        /// 일반배달접수창 객체 리스트 생성
        /// </summary>
        public ArrayList m_list_dlg_call_order_add = new ArrayList();
        public ArrayList m_list_dlg_delivery_order_add = new ArrayList();
        public ArrayList m_list_dlg_DeliveryOneclick_order_add = new ArrayList();
        #endregion

        #region 서버 설정정보 관련
        //공통 : 전화연결서버 설정정보
        BelleNor.ShopUserPc.Object.ObjTelServerSetup m_tel_server_conf = new BelleNor.ShopUserPc.Object.ObjTelServerSetup();
        /// <summary>
        /// 감열식 굥지 프린터의 포트를 맵핑하여 사용가능한 상태의 객체로 생성하여 문자열 기호로 매핑시켜 관리하기 위한 딕셔너리 (모니터 이외의 출력기에서 사용)
        /// </summary>
        private Dictionary<string, SerialWin32Port> m_dic_serial_port_print_output = new Dictionary<string, SerialWin32Port>();
        #endregion
        #region 기능제어 관련
        // 서버로 전송할 로그 데이타
        private BelleNor.ShopUserPc.Object.ObjJobLog m_temp_joblog = new BelleNor.ShopUserPc.Object.ObjJobLog();
        // 서버로부터 받은 시스템 관리자 메시지
        private BelleNor.ShopUserPc.Object.ObjSystemMessageToClient m_obj_system_message = new BelleNor.ShopUserPc.Object.ObjSystemMessageToClient();
        // 이 단말기에 로그인한 공급업체회사의 운용시간정보
        private BelleNor.ShopUserPc.Object.ObjCompanyOperatingState m_obj_company_operating_state = new BelleNor.ShopUserPc.Object.ObjCompanyOperatingState();
        // 이 단말기에 로그인한 매장 / 공급업체회사의 오늘주문 / 당월매출정보
        private BelleNor.ShopUserPc.Object.ObjCompanyTodayOrderState m_obj_company_today_order_state = new BelleNor.ShopUserPc.Object.ObjCompanyTodayOrderState();
        // 서버 미수신 매장 출력 문자열
        private string m_status_alarm_message = "";

        #endregion

        #region 멤버 변수
        // 요기요 재로그인 관련
        private int m_yogiyo_order_reset_tick { get; set; } = 10;

        /// <summary>
        /// Restores the countdown to 10, the same starting value the field is initialised with.
        /// </summary>
        public void ResetYogoyoOrderTick()
        {
            m_yogiyo_order_reset_tick = 10;
        }
        #endregion

        #region 외부 주문접수 DLL OPEN API 실시간 주문 관련
        // 실시간 외부주문 DLL OPEN API 컨트롤러 객체
        private ControllerKtOpenApi _ktOpenApiController;
        /// <summary>
        /// The CID event handler is attached only inside the null branch, so repeated reads of the
        /// property never subscribe it twice.
        /// </summary>
        public ControllerKtOpenApi KtOpenApiController
        {
            get
            {
                if(_ktOpenApiController == null)
                {
                    _ktOpenApiController = new ControllerKtOpenApi();
                    _ktOpenApiController.OnCid += new AxZalnoRio._IKTPCBizXEvents_EventCIDEventHandler(onKtOpenApiEventCID);
                }
                return _ktOpenApiController;
            }
        }
        #endregion

        #region 주문입력 서버 주문입력데이타
        private ControllerExternInputOrderSave m_extern_order_save = null;
        /// <summary>
        /// Created on first access and reused for the life of the form.
        /// </summary>
        private ControllerExternInputOrderSave ExternInputOrderSaveController
        {
            get
            {
                if(m_extern_order_save == null)
                {
                    m_extern_order_save = new ControllerExternInputOrderSave();
                }
                return m_extern_order_save;
            }
        }
        private object m_lock_extern_order_save = new object();

        #endregion
        #region 프로그램 초기화 및 종료메소드
        #region 사용자 정의 Event
        public event SendUseSound m_send_use_sound = null;
        #endregion
        /// <summary>
        /// 새로운 외부입력 주문 형태지원
        /// </summary>
        private IReceiptOrderParserManager _receiptOrderParserManager => AppCore.Instance.ReceiptOrderParserManager;
        private bool m_is_wait_parsing_event = false;

        /// <summary>
        /// KC통신서버의 업체메시지 글로벌 딜레이 차단 설정값
        /// </summary>
        private bool m_delay_message_flag = false;

        #region 배치번호 검색용
        private int m_WindowState;
        #endregion

        #region 메뉴 변경 확인
        private bool m_menu_change_flag = false;
        #endregion

        #region 배차 리스트 자동접수 변수
        public DataTable m_call_dt;
        #endregion
        #region 배달리스트 자동접수 변수
        public DataTable m_delivery_dt;
        #endregion
        #endregion
        #region 초기화 메소드
        private FORM_MODE _currentFormMode;

        #region 배차리스트
        private BelleNor.ShopUserPc.FormView.FormViewTableList m_form_table_list;
        #endregion

        #region 배달리스트
        private BelleNor.ShopUserPc.FormView.FormViewDeliveryList m_form_delivery_list;
        #endregion
        #region 차량배차콜리스트
        private BelleNor.ShopUserPc.FormView.FormViewCallList m_form_call_list;
        #endregion

        #region 실적통계
        private BelleNor.ShopUserPc.FormView.FormViewStatistics m_form_statistics;
        #endregion

        #region 공지사항
        private BelleNor.ShopUserPc.FormView.FormViewNotice m_form_notice;
        #endregion
        #region 배달지 접수 대기열
        private FormDlgWaitCallList m_form_waitcall_list = null;
        #endregion

        #region 동적 충전 요청 다이얼로그
        private FormDlgMoveCashNotify _formDlgMoveCashNotify = null;
        #endregion

        #region 동적 충전요청 다이얼로그
        private BelleNor.ShopUserPc.FormDialog.FormDlgChargeCashPoint _chargeCashPointDialog = null;
        #endregion

        #region 동적 환불요청 다이얼로그
        FormDlgRequestCashPoint _requestCashPointDialog = null;
        #endregion
        /// <summary>
        /// Defaults hold only until the constructor reads the per-login config. 0 disables
        /// automatic cancellation, and 30 is the fallback number of minutes.
        /// </summary>
        private int m_is_use_state_0_auto_cancel = 0;
        private int m_state_0_auto_cancel_min = 30;


        #region 면접확인 경고창
        /// <summary>
        /// Assigned from AppCore in FormMain_Load, together with its event subscriptions and the
        /// warning dialog below.
        /// </summary>
        private ISessionManager _sessionManager;
        private FormDlgSessionTimeoutWarning _formDlgSessionTimeoutWarning;

        #endregion
        #region 주문상태정보 일치 체크틱
        private int m_tick_update_extern_api_state = 0;
        private int m_tick_check_order_state = 0;
        #endregion

        #region 실시간 주문 입력 배열데이타 검증 및 서버요청 기간제어용

        private bool m_is_need_send_order_input_data = false; // 배민(1), 요기요(2) 등 발주 localbill 다중 매장의 경우 true로 변경 되어 서버데이타 요청
        /// <summary>
        /// 메인폼에서만 참조
        /// </summary>
        private bool m_is_use_input_order_parsing = false;
        private int m_input_order_parsing_reg_type = 0;
        private bool m_is_use_input_order_raw_data_save = false;
                
        private bool m_is_shop_order_setup_processing = false;
        #endregion
        #region 실시간 클립보드 파싱 상태제어
        #region 다중 시도를 통한 강제재시도 구간제어용
        private int m_order_parsing_reconnect_try_count = 0;
        #endregion

        public ControllerOrderInput m_controller_input_order_parsing = null;
        #endregion

        #region 배민오더 API 데이타요청 및 표시 여부
        private bool m_is_use_extern_api_baemin = false;
        private ControllerExternApiBaemin m_controller_extern_api_baemin = null;
        private int m_extern_api_baemin_reconnect_try_count = 0;
        #endregion
        #region USB동글을 이용한 데이타 수신 제어용 핸들러
        /// <summary>
        /// USB 동글기기 사용을 위한 객체 생성
        /// </summary>
        ControllerUsbHid m_controller_usb_hid = null;
        #endregion
        /// <summary>
        /// 배민 DLL에 전달할 링크코드. 여러 포스 / 회사 간 DLL에 영향 (배민 Dll 사용시에만)
        /// </summary>
        private string m_baemin_dll_link_key = "";
        /// <summary>
        /// 서버 미수신 매장 목록 관련 상태표시바 알람 경고 출력
        /// </summary>
        private int m_status_alarm_show_tick = 0;

        #region 사운드 사용여부
        private bool m_is_use_order_run_sound = false;              // 주문알림
        private bool m_is_use_order_state_change_sound = false;     // 배차완료(상태값 1 -> 2)
        private bool m_is_use_order_info_change_sound = false;      // 주문정보변경
        private bool m_is_use_message_sound = false;                // 관리자메시지
        private bool m_is_use_notice_sound = false;                 // 공지사항
        private bool m_is_use_order_state_2_sound = false;          // 배차중(상태값2)
        private bool m_is_use_order_state_4_sound = false;          // 접수중(상태값4)
        private bool m_is_use_order_state_5_sound = false;          // 픽업완료(상태값5)
        private bool m_is_use_order_state_6_sound = false;          // 배달완료(상태값6)
        private bool m_is_use_order_state_7_sound = false;          // 미배차해지(상태값7)
        private bool m_is_use_order_update_sound = false;           // 당일오더변경
        private bool m_is_use_pickup_time_change_sound = false;     // 픽업시각변경
        private bool m_is_use_extra_cost_info_sound = false;        // 할증정보변경
        #endregion
        #endregion

        #region 배민 배달요원 콜사인 클릭시 발생 상세 관련
        /// <summary>
        /// 20 is only the initial capacity. Queue grows past it as more orders are enqueued.
        /// </summary>
        private Queue<BelleNor.ShopUserPc.Object.ObjOrder> m_pool_extern_api_order_recv_to_delivery_window = new Queue<BelleNor.ShopUserPc.Object.ObjOrder>(20);
        #endregion

        #region 매장 주문설정
        /// <summary>
        /// These are the shared AppCore instances, not copies. The loadFromDB calls in the
        /// constructor therefore fill the same objects every other AppCore user sees.
        /// </summary>
        private readonly BelleNor.ShopUserPc.Object.ObjShopOrderSetup _shopOrderSetup = AppCore.Instance.ShopOrderSetup;
        private readonly BelleNor.ShopUserPc.Object.ObjShopOrderRegistrationSetting _shopOrderRegistrationSetting = AppCore.Instance.ShopOrderRegistrationSetting;
        #endregion

        #region 주문 상태코드 구분
        /// <summary>
        /// Codes 3 and 7 are in none of the three groups, so orders in those states fall into no
        /// waiting, running or complete count built from these arrays.
        /// </summary>
        private readonly int[] WaitingOrderStateCodes = new int[] { 0, 1, 2 };
        private readonly int[] RunningOrderStateCodes = new int[] { 4, 5 };
        private readonly int[] CompleteOrderStateCodes = new int[] { 6 };
        #endregion

        #region 화면 컨트롤
        /// <summary>
        /// Designer-created control fields. They are null until InitializeComponent runs, which is
        /// why the constructor calls it before touching trb_volume_control or any status item.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView;
        private System.Windows.Forms.Timer timer_watch_dog;
        private BarLinkContainerItem barLinkContainerItem1;
        private LabelControl label_shop_notify;
        private ApplicationMenu applicationMenu;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel_table_list;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private LabelControl label_shop_config_flag;
        private System.Windows.Forms.Label ctr_label_loading_message;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_main;
        private System.Windows.Forms.Button ctr_btn_charge_cash_point;
        private RibbonControl ribbon;
        private BarStaticItem status_login_company;
        private BarStaticItem status_login_user;
        private BarButtonItem btn_password_change;
        private BarButtonItem btn_remote_help;
        private BarButtonItem btn_program_exit;
        private BarButtonItem button_delivery_oneclick_order_add;
        private BarButtonItem button_call_order_add;
        private BarButtonItem button_screen_setting;
        private BarButtonItem button_keyboard;
        private BarButtonItem button_communication_settings;
        private BarButtonItem button_menu_setting;
        private BarButtonItem button_waitcall_list;
        private BarLinkContainerItem button_order_parsing_state;
        private BarButtonItem barButtonItem_order_parsing_start;
        private BarButtonItem barButtonItem_order_parsing_stop;
        private BarStaticItem status_shop_cash_amount;
        private SkinRibbonGalleryBarItem skinRibbonGalleryBarItem1;
        private BarStaticItem bar_min_pickup_time;
        private BarStaticItem bar_wait_count;
        private BarStaticItem bar_running_count;
        private BarStaticItem status_vaccount_num;
        private BarStaticItem status_login_company_mileage_amount;
        private BarButtonItem button_DenyDriverList;
        private BarCheckItem button_table_list;
        private BarButtonItem button_extern_order_input_setting;
        private BarButtonItem bar_button_function_test;
        private BarStaticItem status_message;
        private BarCheckItem button_cid_list;
        private BarLinkContainerItem button_extern_api_baemin_state;
        private BarButtonItem barButtonItem_extern_api_baemin_start;
        private BarButtonItem barButtonItem_extern_api_baemin_stop;
        private BarButtonItem button_upload_customer_tel_num_list;
        private BarButtonItem button_show_notice_detail;
        private BarStaticItem status_sync_server;
        private BarButtonItem button_delivery_order_add_popup;
        private BarButtonItem button_delivery_order_list;
        private RepositoryItemHypertextLabel repositoryItemHypertextLabel1;
        private BarEditItem textedit_delay_message;
        private RepositoryItemFontEdit repositoryItemFontEdit2;
        private RibbonPage rbp_main;
        private RibbonPageGroup ribbonPageGroupOrder;
        private RibbonPageGroup ribbonPageGroupOrderState;
        private RibbonPageGroup ribbonPageGroupParsing;
        private RibbonPageGroup ribbonPageGroupDelayMessage;
        private RibbonPage rbp_call_order;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonPage rbp_report;
        private RibbonPageGroup ribbonPageGroupReport1;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroupNotice1;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPage rbp_setting;
        private RibbonPageGroup ribbon_order_7;
        private RepositoryItemFontEdit repositoryItemFontEdit1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem button_delivery_memo_setting;
        private BarLinkContainerItem barLinkContainerItem2;
        private BarEditItem trb_volume_control;
        private RepositoryItemTrackBar TrackBar;
        private FlyoutPanel ctr_panel_shop_cash_alert;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private FlyoutPanelControl ctr_panel_control_shop_cash_alert;
        private MemoEdit ctr_mem_shop_cash_description;
        private BarEditItem textedit_delay_upd_datetime;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarEditItem textedit_operation_time_title;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private BarEditItem textedit_operation_time;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private RibbonPageGroup ribbonPageGroupOperationTime;
        private BarStaticItem barStaticItem1;
        private BarEditItem barEditItem1;
        private RepositoryItemHypertextLabel repositoryItemHypertextLabel2;
        private BarEditItem barEditItem2;
        private RepositoryItemHypertextLabel repositoryItemHypertextLabel3;
        private BarEditItem barEditItem3;
        private RepositoryItemHypertextLabel repositoryItemHypertextLabel4;
        private BarEditItem barEditItem4;
        private RepositoryItemHypertextLabel repositoryItemHypertextLabel5;
        private BarListItem barListItem1;
        private BarListItem barListItem2;
        private BarStaticItem barStaticItem_weekday_extra_cost;
        private BarStaticItem barStaticItem_time_extra_cost;
        private BarStaticItem barStaticItem_weather_extra_cost;
        private BarStaticItem barStaticItem_pickup_extra_cost;
        private BarStaticItem barStaticItem_something_extra_cost;
        private RibbonPageGroup ribbonPageGroupAdditionalCostInfo;
        private FlyoutPanel ctr_panel_delay_message_alert;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private FlyoutPanelControl ctr_panel_control_delay_message_alert;
        private PanelControl panelControl1;
        private LabelControl labelControl_delay_message;
        private LabelControl labelControl_delay_upd_datetime;
        private SimpleButton ctr_btn_delay_message;
        private BarStaticItem barStaticItem2;
        private BarStaticItem barStaticItem3;
        private BarStaticItem barStaticItem_extra_cost;
        private BarButtonItem button_dm_contract;
        private RibbonPageGroup ribbonPageGroupDmContract;
        private BarButtonItem ctr_baritem_show_change_cash_notify;
        private System.Windows.Forms.Button ctr_btn_withdraw_cash_point;
        private BarButtonItem barButtonItem1;
        private BarButtonItem button_maintenance;
        private RibbonPageGroup ribbonPageGroup3;
        private BarButtonItem button_refresh_session;
        private BarButtonItem btn_clear_auto_login;
        #endregion

        #region 생성자
        public FormMain()
        {
            InitializeComponent();
            // Registered before any other setup, so assembly loads triggered by the code below can
            // already be resolved by ResolveAssembly.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);

            // Published before the settings load and the init calls, so code that reaches the main
            // form through AppCore during startup finds this instance.
            AppCore.Instance.Mainform = this;
            // Both settings objects are loaded for the logged-in shop ID before initControl and
            // the device starts that follow.
            _shopOrderRegistrationSetting.loadFromDB(AppCore.Instance.LoginUserShopID);
            _shopOrderSetup.loadFromDB(AppCore.Instance.LoginUserShopID);

            DoubleBuffered = true;

            // 타이틀바 표시 : 앱명 ( 버전 ) 회사명 - 매장명 - 관리자 연락처
            string appTitle = AppCore.Instance.LoginUserObj.m_app_title;
            string companyName = AppCore.Instance.LoginUserCompanyName;
            string shopName = AppCore.Instance.LoginUserShopName;
            string companyTelNum = AppCore.Instance.LoginUserCompanyTelNum;
            // With AppVersion "1.2" and CurrentProcess "A", the text is "1.2-A". With no process
            // it is just "1.2", and a null version becomes "".
            string versionText = string.IsNullOrEmpty(AppCore.Instance.CurrentProcess)
                ? AppCore.Instance.AppVersion ?? ""
                : AppCore.Instance.AppVersion + "-" + AppCore.Instance.CurrentProcess;
            // The result reads "title ( version ) company - shop - 관리자: tel", with the pieces
            // filled from the login user and the AppCore values above.
            Text = string.Format("{0} ( {1} ) {2} - {3} - 관리자: {4}", appTitle, versionText, companyName, shopName, companyTelNum);

            // 현재 출력 볼륨(하위 16비트)을 0 ~ 10 단계로 표시
            uint volume = 0;
            // Handle IntPtr.Zero refers to the default wave output device. The return code is
            // ignored, so volume stays 0 if the call fails.
            waveOutGetVolume(IntPtr.Zero, out volume);
            ushort lowVolume = (ushort)(volume & 0xFFFF);
            // Integer division by 6553 maps the 0–65535 low word onto 0–10. For example, 65535
            // gives 10, 32768 gives 5 and 6552 gives 0.
            trb_volume_control.EditValue = lowVolume / 6553;

            m_tel_server_conf.loadFromLocalConfigFile();

            // Control, status bar and list view setup run before the sound flags are loaded and
            // before any input or output device is started.
            initControl();
            initControlStatusBar();
            initListView();
            LoadSoundUsing();

            KnUtil.setDlgLocationParentCenter(null, this);

            // CID input, order parsing and print output are started in that order, after all
            // controls exist.
            startCidInputDevice();
            startOrderInputParsing();
            startPrintOutputDevice();

            // 미배차 주문 자동취소 설정
            string loginId = AppCore.Instance.LoginUserObj.m_login_id;
            // Both values are read from the "RUNNING_ENVIROMENT" section under the login ID key.
            // Missing entries fall back to 0, meaning disabled, and TIMER_TICK_30_SECONDS, which
            // supplies 30 as the minute count.
            ModelDevice modelDevice = new ModelDevice();
            m_is_use_state_0_auto_cancel = modelDevice.readConfigInt("RUNNING_ENVIROMENT", loginId, "is_use_state_0_auto_cancel", 0);
            m_state_0_auto_cancel_min = modelDevice.readConfigInt("RUNNING_ENVIROMENT", loginId, "state_0_auto_cancel_min", TIMER_TICK_30_SECONDS);
        }
        #endregion

        #region 이벤트 함수
        /// <summary>
        /// Runs after the constructor. It applies settings that depend on the login objects,
        /// connects the session manager and only then starts the watch-dog timer.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            #region 업체용 배너/ 로컬 클라우드 Desk-top 원격 메뉴 관련 권한 설정
            initControlAuthority();
            #endregion

            // Any exception while creating the notify dialog is swallowed, leaving
            // _formDlgMoveCashNotify null for code that reads it later.
            try
            {
                _formDlgMoveCashNotify = new FormDlgMoveCashNotify() { Owner = this };
            }
            catch
            {
            }

            // Tests a single bit of the login extra flags (value 131072, i.e. 0x20000). The flag
            // is true only when that bit is set.
            m_is_need_send_order_input_data = 0 < (131072 & AppCore.Instance.LoginUserObj.m_login_extra_flag);
            m_baemin_dll_link_key = AppCore.Instance.LoginUserObj.m_baemin_dll_link_key;
            // The direct-management contract group stays visible unless the shop's agreement value
            // is exactly 0.
            if (AppCore.Instance.LoginShopObj.direct_management_agreed == 0)
            {
                ribbonPageGroupDmContract.Visible = false;
            }
            skinRibbonGalleryBarItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never; // 스킨설정기능 비활성화

            Icon = AppCore.Instance.AppBrandIcon;
            ribbon.ApplicationButtonImageOptions.Image = AppCore.Instance.AppBrandRibbonIconImage;

            // Starts with no view mode selected.
            _currentFormMode = FORM_MODE.None;

            // The same AppCore session manager can outlive this form, so handlers are added here
            // each time Load runs.
            _sessionManager = AppCore.Instance.SessionManager;
            _sessionManager.OnIntervalElapsed += OnSessionIntervalElapsed;
            _sessionManager.OnTimeoutWarningElapsed += OnSessionTimeoutWarningElapsed;
            _sessionManager.OnTimeoutElapsed += OnSessionTimeoutElapsed;

            // Initialized only once. A manager already set up keeps its existing lifetime instead
            // of taking m_application_timeout again.
            if (!_sessionManager.IsInitialized)
            {
                int lifetime = AppCore.Instance.LoginUserObj.m_application_timeout;
                _sessionManager.Initialize(lifetime);
            }

            // Started last, after the session handlers are attached.
            startWatchDogTimer(0);

            // SystemEvents is static, so this subscription holds a reference to the form until it
            // is removed.
            Microsoft.Win32.SystemEvents.TimeChanged += SystemEvents_TimeChanged;
        }


        /// <summary>
        /// Shows the remaining session time on the refresh button. Invoke runs the caption update
        /// on the form's own thread, whichever thread raises the event.
        /// </summary>
        private void OnSessionIntervalElapsed(object sender, ElapsedEventArgs e)
        {
            var timeSpan = TimeSpan.FromSeconds(AppCore.Instance.SessionManager.RemainingTimeoutSeconds);
            // Hours appear only when at least one remains. For example, 3725 seconds shows
            // "01:02:05" and 125 seconds shows "02:05".
            string fmt = timeSpan.Hours > 0 ? @"hh\:mm\:ss" : @"mm\:ss";
            string caption = "  " + timeSpan.ToString(fmt);

            // Invoke on a disposed form throws, so updates stop once disposal has begun.
            if (Disposing || IsDisposed) return;
            if (this != null)
                Invoke((System.Windows.Forms.MethodInvoker)(() => button_refresh_session.Caption = caption));
        }

        /// <summary>
        /// volatile so the flag written on one thread is seen by the next timer callback on
        /// another.
        /// </summary>
        private volatile bool _isHandlingSessionWarning = false;
        /// <summary>
        /// Shows a modal warning that lets the user extend the session. Choosing OK refreshes the
        /// manager, and any other result leaves the countdown running toward
        /// OnSessionTimeoutElapsed.
        /// </summary>
        private void OnSessionTimeoutWarningElapsed(object sender, ElapsedEventArgs e)
        {
            if (!IsHandleCreated) return;

            // Drops warning events that arrive while a warning is already being handled, so only
            // one dialog is open at a time.
            if (_isHandlingSessionWarning) return;
            _isHandlingSessionWarning = true;

            try
            {
                if (this == null)
                    return;

                // Invoke blocks until the delegate returns, and ShowDialog inside it blocks until
                // the user answers. The flag therefore stays set for the whole time the dialog is
                // open.
                Invoke((System.Windows.Forms.MethodInvoker)(() =>
                {
                    // Restores the last remembered window state so a minimized main window comes
                    // back before the modal warning is shown over it.
                    AppCore.Instance.Mainform.WindowState = AppCore.Instance.Mainform.m_cur_window_state;

                    // TopMost keeps the warning above other windows.
                    if (_formDlgSessionTimeoutWarning == null || !_formDlgSessionTimeoutWarning.IsHandleCreated)
                    {
                        _formDlgSessionTimeoutWarning = new FormDlgSessionTimeoutWarning(this) { TopMost = true };
                    }

                    var dlgResult = _formDlgSessionTimeoutWarning.ShowDialog(this);
                    if (dlgResult == DialogResult.OK)
                    {
                        AppCore.Instance.SessionManager.Refresh();
                    }

                    // Cleared after each use, so the next warning always builds a fresh dialog.
                    _formDlgSessionTimeoutWarning = null;
                }));
            }
            finally
            {
                // Reset in finally so an exception from Invoke does not block all later warnings.
                _isHandlingSessionWarning = false;
            }
        }

        /// <summary>
        /// Closing is marshalled through Invoke, because Close must run on the thread that owns the
        /// form's handle.
        /// </summary>
        private void OnSessionTimeoutElapsed(object sender, ElapsedEventArgs e)
        {
            if (!IsHandleCreated) return;
            if (this != null)
                Invoke((System.Windows.Forms.MethodInvoker)(() => Close()));
        }

        /// <summary>
        /// Restarts the session countdown on demand, the same call the warning dialog makes when
        /// the user confirms.
        /// </summary>
        private void button_refresh_session_ItemClick(object sender, ItemClickEventArgs e)
        {
            AppCore.Instance.SessionManager.Refresh();
        }
        #endregion
    }
}
