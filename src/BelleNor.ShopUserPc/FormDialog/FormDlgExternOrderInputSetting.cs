/*
 * Shows and edits the shop's order-integration settings in a borderless modal dialog. The
 * constructor fills the version and buffer-size combos, then LoadSettings copies each stored value
 * into the controls. Values come from device config, the logged-in shop and ObjConfigOrderInput.
 * The Save button writes them back through the matching Save methods and closes with OK.
 * setDlgControlOrderInputParsing keeps the parsing controls' enabled state and the status label in
 * step with the use checkbox and selected version, caching a PoolConfigOrderInput between calls,
 * while the button beside the version combo opens a version-specific child dialog and, on OK,
 * saves and reloads the parsing settings at once.
 */
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Properties;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgExternOrderInputSetting : FormDlgBase
    {
        /// <summary>
        /// Created lazily by setDlgControlOrderInputParsing the first time a version 1 or 2 status
        /// is shown; after that it is reloaded only when that method is called with _is_load_config
        /// true.
        /// </summary>
        private PoolConfigOrderInput _orderParserConfigurationPool = null;

        /// <summary>
        /// 원본 분석 데이터 전송 상태 여부
        /// </summary>
        public bool _sendRawDataToServer = false;
        /// <summary>
        /// Both are captured once in the constructor from AppCore's logged-in objects and read
        /// later by LoadSettings; an empty link key disables the direct-API checkbox there.
        /// </summary>
        private readonly ObjShop _obj_shop;
        private readonly string _externalLinkShopKey;
        
        #region [프리뷰 관련 API]
        /// <summary>
        /// Lets the borderless form be dragged by its caption panel: the mouse-down handler
        /// releases mouse capture and sends the non-client left-button-down message with the
        /// caption hit-test code, so Windows runs its usual title-bar move loop.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Win32 message and hit-test values, used only by panel_caption_MouseDown.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;
        #endregion
        

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="_parent"></param>
        public FormDlgExternOrderInputSetting(Form _parent)
        {
            InitializeComponent();

            KnUtil.setDlgLocationParentCenter(_parent, this);

            this._externalLinkShopKey = AppCore.Instance.LoginUserObj.m_baemin_dll_link_key;
            this._obj_shop = AppCore.Instance.LoginShopObj;

            // Order matters here: the combos must hold their items before LoadSettings selects
            // stored keys in them, and the shop key and shop object above must already be set
            // because LoadSettings reads both.
            this.initDlgControl();
            this.LoadSettings();
        }

        /// <summary>
        /// Combo keys are integers formatted as strings, the enum value for versions and the byte
        /// count for buffers ("4096", "8192", "16384"), and every reader parses them back with
        /// KnUtil.parseInt32. The selections made here are only defaults until LoadSettings applies
        /// stored values.
        /// </summary>
        public void initDlgControl()
        {
            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_OrderParsingVersion, $"{(int)ObjConfigOrderInput.REG_TYPE.V_1_RELEASE}", "버전 1");
            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_OrderParsingVersion, $"{(int)ObjConfigOrderInput.REG_TYPE.V_2_ANGEL_SOFT}", "버전 2");
            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_OrderParsingVersion, $"{(int)ObjConfigOrderInput.REG_TYPE.V_3_NEW_PARSING_LOGIC}", "버전 3");

            KnDevexpressFunc.ComboBoxSetSelectByKey(CtrlCbx_OrderParsingVersion, $"{(int)ObjConfigOrderInput.REG_TYPE.V_2_ANGEL_SOFT}", true);

            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_BufferSize, $"{Consts.ByteBufferSizes._4KB}", "4KB(권장)");
            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_BufferSize, $"{Consts.ByteBufferSizes._8KB}", "8KB");
            KnDevexpressFunc.ComboBoxAddItem(CtrlCbx_BufferSize, $"{Consts.ByteBufferSizes._16KB}", "16KB");

            KnDevexpressFunc.ComboBoxSetSelectByKey(CtrlCbx_BufferSize, $"{Consts.ByteBufferSizes._4KB}", true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #region [이벤트 리스너]

        private void CtrlBtn_Close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Same as the close button: closes with Cancel without calling any Save method, so edits
        /// are dropped unless the change-parsing button already saved them.
        /// </summary>
        private void CtrlBtn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Every setting is written before the message box and close, so the caller sees OK only
        /// after SaveSettings has returned.
        /// </summary>
        private void CtrlBtn_Save_Click(object sender, EventArgs e)
        {
            SaveSettings();
            KnDevexpressFunc.showMessage("저장되었습니다", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// 사용유무 체크
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlChk_order_parsing_is_use_CheckedChanged(object sender, EventArgs e)
        {
            // Passing false keeps the cached parser pool as it is; only the first call creates and
            // loads it.
            this
            .setDlgControlOrderInputParsing(false);
        }

        private void CtrlBtn_change_order_input_parsing_Click(object sender, EventArgs e)
        {
            // Picks the child dialog by the selected version key; any key other than version 2 or
            // 3, including whatever a failed parse returns, falls through to the version 1 dialog.
            int _json_version = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(CtrlCbx_OrderParsingVersion));

            FormDlgBase _form_drg;
            switch (_json_version)
            {
                case (int)ObjConfigOrderInput.REG_TYPE.V_3_NEW_PARSING_LOGIC:
                    _form_drg = new FormDlgConfigOrderInputV3(this);
                    break;
                case (int)ObjConfigOrderInput.REG_TYPE.V_2_ANGEL_SOFT:
                    _form_drg = new FormDlgConfigOrderInputMonitor(this);
                    break;
                case (int)ObjConfigOrderInput.REG_TYPE.V_1_RELEASE:
                default:
                    _form_drg = new FormDlgConfigOrderInputConnect(this);
                    break;
            }

            // Centers the child over this dialog: with this at X=100, width 690 and a child 400
            // wide, x = 100 + 345 - 200 = 245.
            _form_drg.StartPosition = FormStartPosition.Manual;
            _form_drg.Location = new Point(
                x: (this.Location.X + (this.Size.Width / 2)) - (_form_drg.Size.Width / 2),
                y: (this.Location.Y + (this.Size.Height / 2)) - (_form_drg.Size.Height / 2)
            );

            // Cancel leaves everything unchanged. On OK the current checkbox, version and radio
            // choices are persisted immediately, without the main Save button, and the reload
            // refreshes the status with _is_load_config true so the pool rereads what the child
            // changed.
            DialogResult _dr = _form_drg.ShowDialog();
            if (_dr != DialogResult.OK)
            {
                return;
            }
            SaveOrderInputParsing();
            LoadOrderInputParsing();
        }

        /// <summary>
        /// 현재 주문연동된 외부업체 리스트 확인
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlBtn_server_link_company_show_Click(object sender, EventArgs e)
        {
            // Shown modeless with this dialog as owner, so the settings stay usable while the list
            // is open.
            FormDlgExternOrderInputServerLinkExplain _child_form_dialog 
                = new FormDlgExternOrderInputServerLinkExplain(this);
            _child_form_dialog.Show(this);
        }

        #endregion

        #region [화면로드 - 설정값 불러오기]

        /// <summary>
        /// Maps the three radio buttons to 0, 1 or 2. The getter returns 0 when none is checked and
        /// the setter treats any other value as 0, so a stored 5 shows radio 0 and is written back
        /// as 0 on the next save.
        /// </summary>
        int CheckedOrderParsingRegType
        {
            get
            {
                if (CtrlRdo_order_parsing_reg_type_0.Checked) { return 0; }
                else if (CtrlRdo_order_parsing_reg_type_1.Checked) { return 1; }
                else if (CtrlRdo_order_parsing_reg_type_2.Checked) { return 2; }
                return 0;
            }
            set
            {
                switch (value)
                {
                    case 0: CtrlRdo_order_parsing_reg_type_0.Checked = true; break;
                    case 1: CtrlRdo_order_parsing_reg_type_1.Checked = true; break;
                    case 2: CtrlRdo_order_parsing_reg_type_2.Checked = true; break;
                    default: CtrlRdo_order_parsing_reg_type_0.Checked = true; break;
                }
            }
        }

        private void LoadSettings()
        {
            // The checkbox is only disabled; its stored value is still loaded below and saved by
            // SaveBaeminSetup.
            if (string.IsNullOrEmpty(this._externalLinkShopKey))
            {
                CtrlChk_use_extern_api_baemin.Enabled = false;
            }

            // Enabled unconditionally here; setDlgControlOrderInputParsing, reached through
            // LoadOrderInputParsing, disables it again when parsing is off.
            CtrlCbx_OrderParsingVersion.Enabled = true;

            CtrlChk_is_use_extern_order_from_server_state_0.Checked
                = this._obj_shop.getShopConfigFlag(ObjShop.SHOP_CONFIG_FLAG.IS_USE_EXTERN_ORDER_FROM_SERVER_STATE_0);
            
            LoadBaeminSetup();
            LoadOrderInputParsing();
            LoadOrderParsingBufferSize();
        }

        /// <summary>
        /// 버퍼 사이즈 로드
        /// </summary>
        private void LoadOrderParsingBufferSize()
        {
            ModelDevice _model = new ModelDevice();

            // Falls back to 4096 when nothing is stored; the result is turned into the same string
            // form the combo uses as keys.
            int bufferSize = _model.readConfigLong(
                "CONFIG_ORDER_INPUT",
                "order_parsing_buffer_size",
                Consts.ByteBufferSizes._4KB);

            KnDevexpressFunc.ComboBoxSetSelectByKey(CtrlCbx_BufferSize, bufferSize.ToString(), true);
        }

        /// <summary>
        /// 배민 사용 설정 조회 및 적용
        /// </summary>
        private void LoadBaeminSetup()
        {
            ModelDevice _model = new ModelDevice();
            this.CtrlChk_use_extern_api_baemin.Checked = _model.IsUseExternApiBaemin;
            // A stored code of 0 leaves the box empty instead of showing 0. The box is read-only
            // and no save method reads it, so it only displays the value.
            this.CtrlTbx_baemin_authcode.Text = (AppCore.Instance.LoginUserObj.m_baemin_authcode != 0) ? AppCore.Instance.LoginUserObj.m_baemin_authcode.ToString() : "";
        }

        /// <summary>
        /// 주문연동방법 설정값 불러오기
        /// </summary>
        private void LoadOrderInputParsing()
        {
            // Setting Checked can raise CheckedChanged, which refreshes the status using the
            // version still selected in the combo at that moment; the explicit call at the end
            // repeats it with the stored version and a forced pool reload.
            this.CtrlChk_order_parsing_is_use.Checked
                = ObjConfigOrderInput.loadIsUseOrderInputParsing();

            KnDevexpressFunc.ComboBoxSetSelectByKey(
                this.CtrlCbx_OrderParsingVersion,
                ObjConfigOrderInput.loadOrderInputParsingVersion().ToString(),
                true
            );

            // Goes through the property, so an out-of-range stored value selects radio 0.
            this.CheckedOrderParsingRegType
                = ObjConfigOrderInput.loadIsUseOrderInputShowPopupWindow();

            this.setDlgControlOrderInputParsing(_is_load_config: true);

        }

        #endregion

        #region [설정저장 - 설정값 저장하기 Save]

        private void SaveSettings()
        {
            // Only copied into the public field; none of the Save methods below persists it.
            this._sendRawDataToServer = this.CtrlChk_sendRawDataToServer.Checked;

            SaveBaeminSetup();
            SaveOrderInputParsing();
            SaveOrderParsingBufferSize();

            // Unlike the other settings, this one is written through the shop object to the
            // database rather than to device config.
            this._obj_shop.saveConfigFlagItemSetToDB(
                8388608
                , this.CtrlChk_is_use_extern_order_from_server_state_0.Checked
            );
        }

        private void SaveOrderParsingBufferSize()
        {
            // Parses the selected key, "8192" giving 8192, and stores it widened to long under the
            // same section and key that LoadOrderParsingBufferSize reads.
            int bufferSize = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(CtrlCbx_BufferSize));
            ModelDevice _model = new ModelDevice();
            _model.writeConfigLong(
                "CONFIG_ORDER_INPUT",
                "order_parsing_buffer_size",
                (long)bufferSize);
        }

        private void SaveBaeminSetup()
        {
            ModelDevice _model = new ModelDevice();
            // Written through the ModelDevice property that LoadBaeminSetup reads.
            _model.IsUseExternApiBaemin = CtrlChk_use_extern_api_baemin.Checked;
        }

        /// <summary>
        /// 주문연동방법 설정값 저장하기
        /// </summary>
        private void SaveOrderInputParsing()
        {
            // Writes the same three values LoadOrderInputParsing reads back: use flag, version key
            // and popup choice from the radio property.
            ObjConfigOrderInput.saveIsUseOrderInputParsing(this.CtrlChk_order_parsing_is_use.Checked);
            ObjConfigOrderInput.saveOrderInputParsingVersion(
                KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.CtrlCbx_OrderParsingVersion))
            );

            ObjConfigOrderInput.saveIsUseOrderInputShowPopupWindow(this.CheckedOrderParsingRegType);
        }

        #endregion

        #region [기타 설정값에 따른 로직처리]

        /// <summary>
        ///  프린트 출력 연동 타입 사용 시, 이벤트
        /// </summary>
        /// <param name="_is_load_config"></param>
        private void setDlgControlOrderInputParsing(bool _is_load_config)
        {
            // With parsing off, the three controls are disabled and the method returns before any
            // pool or pipeline work, so the pool may still be null afterwards.
            if (CtrlChk_order_parsing_is_use.Checked == false)
            {
                this.CtrlCbx_OrderParsingVersion.Enabled = false;
                this.CtrlChk_sendRawDataToServer.Enabled = false;
                this.CtrlBtn_change_order_input_parsing.Enabled = false;

                this.CtrlLbl_OrderParserStatus.Text = $"미사용";
                return;
            }
            
            this.CtrlCbx_OrderParsingVersion.Enabled = true;
            this.CtrlChk_sendRawDataToServer.Enabled = true;
            this.CtrlBtn_change_order_input_parsing.Enabled = true;
            
            int _json_version = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.CtrlCbx_OrderParsingVersion));
            switch (_json_version)
            {
                case (int)ObjConfigOrderInput.REG_TYPE.V_2_ANGEL_SOFT:
                case (int)ObjConfigOrderInput.REG_TYPE.V_1_RELEASE:
                    // Versions 1 and 2 share one pool: built and fully loaded on first use, later
                    // reloaded only when called from a load with true.
                    if (this._orderParserConfigurationPool == null)
                    {
                        this._orderParserConfigurationPool = new PoolConfigOrderInput(4);
                        this._orderParserConfigurationPool.loadObjectAll();
                    }
                    else
                    {
                        if (_is_load_config) { this._orderParserConfigurationPool.loadObjectAll(); }
                    }

                    int _conn_type = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(this.CtrlCbx_OrderParsingVersion));
                    // The count is asked of the pool for the selected version key, so switching
                    // between versions 1 and 2 reuses the same loaded pool.
                    int _count = this._orderParserConfigurationPool.getUseCount(_conn_type);

                    this.CtrlLbl_OrderParserStatus.Text = $"연동 {_count} 개 사용중";
                    break;
                case (int)ObjConfigOrderInput.REG_TYPE.V_3_NEW_PARSING_LOGIC:
                    // Version 3 ignores the pool and counts the parser manager's serial pipeline
                    // configs whose Enabled is true; three configs with two enabled shows 2.
                    int serialParsingConfigCount
                        = AppCore.Instance.ReceiptOrderParserManager.SerialPipelineConfigs.Where(c => c.Enabled).Count();

                    this.CtrlLbl_OrderParserStatus.Text = $"연동 {serialParsingConfigCount} 개 사용중";
                    break;
                // Any other version leaves the status label as it was.
                default: return;
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer's component container, when present, before the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panel_caption;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Close;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Cancel;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Save;

        private DevExpress.XtraEditors.LabelControl CtrlLbl_OrderParserStatus;
        private DevExpress.XtraEditors.CheckEdit CtrlChk_order_parsing_is_use;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_change_order_input_parsing;
        private DevExpress.XtraEditors.CheckEdit CtrlChk_sendRawDataToServer;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_OrderParsingVersion;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        public DevExpress.XtraEditors.CheckEdit CtrlChk_use_extern_api_baemin;
        private DevExpress.XtraEditors.LabelControl labelControl_extern_setup;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl_angelsoft;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button CtrlBtn_server_link_company_show;
        private System.Windows.Forms.RadioButton CtrlRdo_order_parsing_reg_type_2;
        private System.Windows.Forms.RadioButton CtrlRdo_order_parsing_reg_type_1;
        private System.Windows.Forms.RadioButton CtrlRdo_order_parsing_reg_type_0;
        private DevExpress.XtraEditors.TextEdit CtrlTbx_baemin_authcode;
        private System.Windows.Forms.Label label_title;
        private DevExpress.XtraEditors.CheckEdit CtrlChk_is_use_extern_order_from_server_state_0;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevExpress.XtraEditors.LabelControl CtrlLbl_BufferSize;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_BufferSize;

        /// <summary>
        /// Builds the control tree and wires the Click, CheckedChanged and MouseDown handlers, so
        /// renaming a handler needs the matching subscription here changed too.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.CtrlChk_is_use_extern_order_from_server_state_0 = new DevExpress.XtraEditors.CheckEdit();
            this.CtrlBtn_server_link_company_show = new System.Windows.Forms.Button();
            this.labelControl_extern_setup = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.CtrlLbl_BufferSize = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_BufferSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlTbx_baemin_authcode = new DevExpress.XtraEditors.TextEdit();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.CtrlRdo_order_parsing_reg_type_2 = new System.Windows.Forms.RadioButton();
            this.CtrlRdo_order_parsing_reg_type_1 = new System.Windows.Forms.RadioButton();
            this.CtrlRdo_order_parsing_reg_type_0 = new System.Windows.Forms.RadioButton();
            this.labelControl_angelsoft = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlChk_sendRawDataToServer = new DevExpress.XtraEditors.CheckEdit();
            this.CtrlChk_use_extern_api_baemin = new DevExpress.XtraEditors.CheckEdit();
            this.CtrlLbl_OrderParserStatus = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_OrderParsingVersion = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlBtn_change_order_input_parsing = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlChk_order_parsing_is_use = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CtrlBtn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_Save = new DevExpress.XtraEditors.SimpleButton();
            this.panel_caption = new DevExpress.XtraEditors.PanelControl();
            this.label_title = new System.Windows.Forms.Label();
            this.CtrlBtn_Close = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_is_use_extern_order_from_server_state_0.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_BufferSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlTbx_baemin_authcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_sendRawDataToServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_use_extern_api_baemin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_OrderParsingVersion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_order_parsing_is_use.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).BeginInit();
            this.panel_caption.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.CtrlChk_is_use_extern_order_from_server_state_0);
            this.groupControl2.Controls.Add(this.CtrlBtn_server_link_company_show);
            this.groupControl2.Controls.Add(this.labelControl_extern_setup);
            this.groupControl2.Controls.Add(this.labelControl11);
            this.groupControl2.Location = new System.Drawing.Point(7, 445);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(676, 104);
            this.groupControl2.TabIndex = 157;
            this.groupControl2.Text = "프로그램 연동 목록 - 사용 시 프린트 출력연동 해제 필요";
            // 
            // CtrlChk_is_use_extern_order_from_server_state_0
            // 
            this.CtrlChk_is_use_extern_order_from_server_state_0.Location = new System.Drawing.Point(41, 67);
            this.CtrlChk_is_use_extern_order_from_server_state_0.Name = "CtrlChk_is_use_extern_order_from_server_state_0";
            this.CtrlChk_is_use_extern_order_from_server_state_0.Properties.Caption = "서버연동 시 대기 등록";
            this.CtrlChk_is_use_extern_order_from_server_state_0.Size = new System.Drawing.Size(202, 20);
            this.CtrlChk_is_use_extern_order_from_server_state_0.TabIndex = 166;
            // 
            // CtrlBtn_server_link_company_show
            // 
            this.CtrlBtn_server_link_company_show.Location = new System.Drawing.Point(247, 62);
            this.CtrlBtn_server_link_company_show.Name = "CtrlBtn_server_link_company_show";
            this.CtrlBtn_server_link_company_show.Size = new System.Drawing.Size(415, 29);
            this.CtrlBtn_server_link_company_show.TabIndex = 164;
            this.CtrlBtn_server_link_company_show.Text = "◎ 현재 연동된 외부업체 목록 확인하기";
            this.CtrlBtn_server_link_company_show.UseVisualStyleBackColor = true;
            this.CtrlBtn_server_link_company_show.Click += new System.EventHandler(this.CtrlBtn_server_link_company_show_Click);
            // 
            // labelControl_extern_setup
            // 
            this.labelControl_extern_setup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_extern_setup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_extern_setup.Location = new System.Drawing.Point(41, 34);
            this.labelControl_extern_setup.Name = "labelControl_extern_setup";
            this.labelControl_extern_setup.Size = new System.Drawing.Size(603, 19);
            this.labelControl_extern_setup.TabIndex = 149;
            this.labelControl_extern_setup.Text = "외부 프로그램 연동 시, 해당 업체에 전화하여 \'가상물류\' 으로 연동 요청 부탁드립니다.";
            // 
            // labelControl11
            // 
            this.labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl11.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl11.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_16x16;
            this.labelControl11.Location = new System.Drawing.Point(8, 34);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(34, 19);
            this.labelControl11.TabIndex = 148;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.CtrlLbl_BufferSize);
            this.groupControl1.Controls.Add(this.CtrlCbx_BufferSize);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.CtrlTbx_baemin_authcode);
            this.groupControl1.Controls.Add(this.groupBox5);
            this.groupControl1.Controls.Add(this.CtrlRdo_order_parsing_reg_type_2);
            this.groupControl1.Controls.Add(this.CtrlRdo_order_parsing_reg_type_1);
            this.groupControl1.Controls.Add(this.CtrlRdo_order_parsing_reg_type_0);
            this.groupControl1.Controls.Add(this.labelControl_angelsoft);
            this.groupControl1.Controls.Add(this.labelControl19);
            this.groupControl1.Controls.Add(this.CtrlChk_sendRawDataToServer);
            this.groupControl1.Controls.Add(this.CtrlChk_use_extern_api_baemin);
            this.groupControl1.Controls.Add(this.CtrlLbl_OrderParserStatus);
            this.groupControl1.Controls.Add(this.groupBox4);
            this.groupControl1.Controls.Add(this.groupBox3);
            this.groupControl1.Controls.Add(this.groupBox2);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.CtrlCbx_OrderParsingVersion);
            this.groupControl1.Controls.Add(this.groupBox6);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.CtrlBtn_change_order_input_parsing);
            this.groupControl1.Controls.Add(this.labelControl21);
            this.groupControl1.Controls.Add(this.CtrlChk_order_parsing_is_use);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.groupBox1);
            this.groupControl1.Location = new System.Drawing.Point(7, 49);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(676, 390);
            this.groupControl1.TabIndex = 156;
            this.groupControl1.Text = "[ 로컬연동 ] - 같은 POS(컴퓨터)에 해당 프로그램이 설치된 경우 가능 합니다. ";
            // 
            // CtrlLbl_BufferSize
            // 
            this.CtrlLbl_BufferSize.Appearance.Options.UseTextOptions = true;
            this.CtrlLbl_BufferSize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CtrlLbl_BufferSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.CtrlLbl_BufferSize.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.CtrlLbl_BufferSize.Location = new System.Drawing.Point(549, 242);
            this.CtrlLbl_BufferSize.Name = "CtrlLbl_BufferSize";
            this.CtrlLbl_BufferSize.Size = new System.Drawing.Size(100, 19);
            this.CtrlLbl_BufferSize.TabIndex = 170;
            this.CtrlLbl_BufferSize.Text = "버퍼사이즈";
            // 
            // CtrlCbx_BufferSize
            // 
            this.CtrlCbx_BufferSize.Location = new System.Drawing.Point(549, 267);
            this.CtrlCbx_BufferSize.Name = "CtrlCbx_BufferSize";
            this.CtrlCbx_BufferSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_BufferSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CtrlCbx_BufferSize.Size = new System.Drawing.Size(100, 20);
            this.CtrlCbx_BufferSize.TabIndex = 169;
            // 
            // labelControl4
            // 
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl4.Location = new System.Drawing.Point(41, 87);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(580, 19);
            this.labelControl4.TabIndex = 168;
            this.labelControl4.Text = "외부 프로그램 연동용 가맹점 고유 코드 (※ 배민, 요기요 등 연동 시 사용)";
            // 
            // labelControl10
            // 
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl10.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl10.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.hyperlink_16x16;
            this.labelControl10.Location = new System.Drawing.Point(8, 86);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(34, 19);
            this.labelControl10.TabIndex = 167;
            // 
            // CtrlTbx_baemin_authcode
            // 
            this.CtrlTbx_baemin_authcode.EditValue = "000000";
            this.CtrlTbx_baemin_authcode.Location = new System.Drawing.Point(41, 111);
            this.CtrlTbx_baemin_authcode.Name = "CtrlTbx_baemin_authcode";
            this.CtrlTbx_baemin_authcode.Properties.Appearance.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.CtrlTbx_baemin_authcode.Properties.Appearance.Options.UseFont = true;
            this.CtrlTbx_baemin_authcode.Properties.Appearance.Options.UseTextOptions = true;
            this.CtrlTbx_baemin_authcode.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CtrlTbx_baemin_authcode.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CtrlTbx_baemin_authcode.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.CtrlTbx_baemin_authcode.Properties.ReadOnly = true;
            this.CtrlTbx_baemin_authcode.Size = new System.Drawing.Size(63, 20);
            this.CtrlTbx_baemin_authcode.TabIndex = 166;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.DimGray;
            this.groupBox5.Location = new System.Drawing.Point(41, 380);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(612, 1);
            this.groupBox5.TabIndex = 162;
            this.groupBox5.TabStop = false;
            // 
            // CtrlRdo_order_parsing_reg_type_2
            // 
            this.CtrlRdo_order_parsing_reg_type_2.AutoSize = true;
            this.CtrlRdo_order_parsing_reg_type_2.Location = new System.Drawing.Point(449, 360);
            this.CtrlRdo_order_parsing_reg_type_2.Name = "CtrlRdo_order_parsing_reg_type_2";
            this.CtrlRdo_order_parsing_reg_type_2.Size = new System.Drawing.Size(179, 17);
            this.CtrlRdo_order_parsing_reg_type_2.TabIndex = 164;
            this.CtrlRdo_order_parsing_reg_type_2.TabStop = true;
            this.CtrlRdo_order_parsing_reg_type_2.Text = "연동 후 \'접수\' 상태로 등록";
            this.CtrlRdo_order_parsing_reg_type_2.UseVisualStyleBackColor = true;
            // 
            // CtrlRdo_order_parsing_reg_type_1
            // 
            this.CtrlRdo_order_parsing_reg_type_1.AutoSize = true;
            this.CtrlRdo_order_parsing_reg_type_1.Location = new System.Drawing.Point(247, 360);
            this.CtrlRdo_order_parsing_reg_type_1.Name = "CtrlRdo_order_parsing_reg_type_1";
            this.CtrlRdo_order_parsing_reg_type_1.Size = new System.Drawing.Size(179, 17);
            this.CtrlRdo_order_parsing_reg_type_1.TabIndex = 163;
            this.CtrlRdo_order_parsing_reg_type_1.TabStop = true;
            this.CtrlRdo_order_parsing_reg_type_1.Text = "연동 후 \'배달요청 창\' 띄움";
            this.CtrlRdo_order_parsing_reg_type_1.UseVisualStyleBackColor = true;
            // 
            // CtrlRdo_order_parsing_reg_type_0
            // 
            this.CtrlRdo_order_parsing_reg_type_0.AutoSize = true;
            this.CtrlRdo_order_parsing_reg_type_0.Location = new System.Drawing.Point(41, 360);
            this.CtrlRdo_order_parsing_reg_type_0.Name = "CtrlRdo_order_parsing_reg_type_0";
            this.CtrlRdo_order_parsing_reg_type_0.Size = new System.Drawing.Size(179, 17);
            this.CtrlRdo_order_parsing_reg_type_0.TabIndex = 162;
            this.CtrlRdo_order_parsing_reg_type_0.TabStop = true;
            this.CtrlRdo_order_parsing_reg_type_0.Text = "연동 후 \'대기\' 상태로 등록";
            this.CtrlRdo_order_parsing_reg_type_0.UseVisualStyleBackColor = true;
            // 
            // labelControl_angelsoft
            // 
            this.labelControl_angelsoft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_angelsoft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_angelsoft.Location = new System.Drawing.Point(41, 203);
            this.labelControl_angelsoft.Name = "labelControl_angelsoft";
            this.labelControl_angelsoft.Size = new System.Drawing.Size(600, 19);
            this.labelControl_angelsoft.TabIndex = 157;
            this.labelControl_angelsoft.Text = "매장천사 프로그램에서 [ 샘플대행 ]로 배달대행 연동 체크 후 요청 시 연동 접수 됩니다.";
            // 
            // labelControl19
            // 
            this.labelControl19.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl19.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl19.Location = new System.Drawing.Point(41, 59);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(600, 19);
            this.labelControl19.TabIndex = 156;
            this.labelControl19.Text = "[ 배달의민족 ], [ 매장천사 ] 및 [ 프린트 출력 연동 ]에 정의된 프로그램";
            // 
            // CtrlChk_sendRawDataToServer
            // 
            this.CtrlChk_sendRawDataToServer.Location = new System.Drawing.Point(260, 293);
            this.CtrlChk_sendRawDataToServer.Name = "CtrlChk_sendRawDataToServer";
            this.CtrlChk_sendRawDataToServer.Properties.Caption = "분석 데이터 전송 ( 설정 값 저장되지 않음 )";
            this.CtrlChk_sendRawDataToServer.Size = new System.Drawing.Size(381, 20);
            this.CtrlChk_sendRawDataToServer.TabIndex = 19;
            // 
            // CtrlChk_use_extern_api_baemin
            // 
            this.CtrlChk_use_extern_api_baemin.Location = new System.Drawing.Point(41, 147);
            this.CtrlChk_use_extern_api_baemin.Name = "CtrlChk_use_extern_api_baemin";
            this.CtrlChk_use_extern_api_baemin.Properties.Caption = " 배달의민족 프로그램과 직접 연동 사용";
            this.CtrlChk_use_extern_api_baemin.Size = new System.Drawing.Size(536, 20);
            this.CtrlChk_use_extern_api_baemin.TabIndex = 143;
            // 
            // CtrlLbl_OrderParserStatus
            // 
            this.CtrlLbl_OrderParserStatus.Appearance.Options.UseTextOptions = true;
            this.CtrlLbl_OrderParserStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CtrlLbl_OrderParserStatus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.CtrlLbl_OrderParserStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.CtrlLbl_OrderParserStatus.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.CtrlLbl_OrderParserStatus.Location = new System.Drawing.Point(41, 291);
            this.CtrlLbl_OrderParserStatus.Name = "CtrlLbl_OrderParserStatus";
            this.CtrlLbl_OrderParserStatus.Size = new System.Drawing.Size(188, 23);
            this.CtrlLbl_OrderParserStatus.TabIndex = 17;
            this.CtrlLbl_OrderParserStatus.Text = "프린트 출력 연동 상태";
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.DimGray;
            this.groupBox4.Location = new System.Drawing.Point(41, 323);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(612, 1);
            this.groupBox4.TabIndex = 161;
            this.groupBox4.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.DimGray;
            this.groupBox3.Location = new System.Drawing.Point(41, 232);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(612, 1);
            this.groupBox3.TabIndex = 160;
            this.groupBox3.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.DimGray;
            this.groupBox2.Location = new System.Drawing.Point(41, 137);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(612, 1);
            this.groupBox2.TabIndex = 159;
            this.groupBox2.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl3.Location = new System.Drawing.Point(41, 38);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(580, 19);
            this.labelControl3.TabIndex = 147;
            this.labelControl3.Text = "연동대상";
            // 
            // CtrlCbx_OrderParsingVersion
            // 
            this.CtrlCbx_OrderParsingVersion.Location = new System.Drawing.Point(332, 267);
            this.CtrlCbx_OrderParsingVersion.Name = "CtrlCbx_OrderParsingVersion";
            this.CtrlCbx_OrderParsingVersion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_OrderParsingVersion.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CtrlCbx_OrderParsingVersion.Size = new System.Drawing.Size(65, 20);
            this.CtrlCbx_OrderParsingVersion.TabIndex = 126;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.DimGray;
            this.groupBox6.Location = new System.Drawing.Point(41, 173);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(612, 1);
            this.groupBox6.TabIndex = 160;
            this.groupBox6.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl2.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.apply_16x16;
            this.labelControl2.Location = new System.Drawing.Point(8, 38);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(34, 19);
            this.labelControl2.TabIndex = 146;
            // 
            // CtrlBtn_change_order_input_parsing
            // 
            this.CtrlBtn_change_order_input_parsing.Location = new System.Drawing.Point(403, 265);
            this.CtrlBtn_change_order_input_parsing.Name = "CtrlBtn_change_order_input_parsing";
            this.CtrlBtn_change_order_input_parsing.Size = new System.Drawing.Size(140, 23);
            this.CtrlBtn_change_order_input_parsing.TabIndex = 18;
            this.CtrlBtn_change_order_input_parsing.Text = "◎ 프린트 출력 연동";
            this.CtrlBtn_change_order_input_parsing.Click += new System.EventHandler(this.CtrlBtn_change_order_input_parsing_Click);
            // 
            // labelControl21
            // 
            this.labelControl21.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl21.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl21.Location = new System.Drawing.Point(261, 267);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(65, 19);
            this.labelControl21.TabIndex = 127;
            this.labelControl21.Text = "연동방법:";
            // 
            // CtrlChk_order_parsing_is_use
            // 
            this.CtrlChk_order_parsing_is_use.Location = new System.Drawing.Point(41, 267);
            this.CtrlChk_order_parsing_is_use.Name = "CtrlChk_order_parsing_is_use";
            this.CtrlChk_order_parsing_is_use.Properties.Caption = "프린트출력 주문연동 사용";
            this.CtrlChk_order_parsing_is_use.Size = new System.Drawing.Size(195, 20);
            this.CtrlChk_order_parsing_is_use.TabIndex = 11;
            this.CtrlChk_order_parsing_is_use.CheckedChanged += new System.EventHandler(this.CtrlChk_order_parsing_is_use_CheckedChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl13.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl13.Location = new System.Drawing.Point(41, 181);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(580, 19);
            this.labelControl13.TabIndex = 155;
            this.labelControl13.Text = "매장천사에서 배달대행 연동하기";
            // 
            // labelControl14
            // 
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl14.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl14.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.handtool_16x16;
            this.labelControl14.Location = new System.Drawing.Point(8, 180);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(34, 19);
            this.labelControl14.TabIndex = 154;
            // 
            // labelControl8
            // 
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl8.Location = new System.Drawing.Point(41, 334);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(580, 19);
            this.labelControl8.TabIndex = 153;
            this.labelControl8.Text = "로컬연동 후 주문등록 및 관리 옵션 ";
            // 
            // labelControl9
            // 
            this.labelControl9.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl9.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.driver_cash_list_16x16;
            this.labelControl9.Location = new System.Drawing.Point(8, 335);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(34, 19);
            this.labelControl9.TabIndex = 152;
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl6.Location = new System.Drawing.Point(41, 244);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(484, 19);
            this.labelControl6.TabIndex = 151;
            this.labelControl6.Text = "프린트 출력 연동(타 배달대행, 콜신져, 배달천재와 동시 사용불가)";
            // 
            // labelControl7
            // 
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl7.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.print_16x16;
            this.labelControl7.Location = new System.Drawing.Point(8, 244);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(34, 19);
            this.labelControl7.TabIndex = 150;
            // 
            // labelControl5
            // 
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl5.ImageOptions.Image = global::BelleNor.ShopUserPc.Properties.Resources.baemin_setting_16x16;
            this.labelControl5.Location = new System.Drawing.Point(8, 147);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(34, 19);
            this.labelControl5.TabIndex = 148;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.DimGray;
            this.groupBox1.Location = new System.Drawing.Point(41, 79);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(612, 1);
            this.groupBox1.TabIndex = 158;
            this.groupBox1.TabStop = false;
            // 
            // CtrlBtn_Cancel
            // 
            this.CtrlBtn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_Cancel.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel;
            this.CtrlBtn_Cancel.Appearance.Options.UseImage = true;
            this.CtrlBtn_Cancel.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel_over;
            this.CtrlBtn_Cancel.AppearanceHovered.Options.UseImage = true;
            this.CtrlBtn_Cancel.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel_click;
            this.CtrlBtn_Cancel.AppearancePressed.Options.UseImage = true;
            this.CtrlBtn_Cancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.CtrlBtn_Cancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.CtrlBtn_Cancel.Location = new System.Drawing.Point(582, 562);
            this.CtrlBtn_Cancel.Name = "CtrlBtn_Cancel";
            this.CtrlBtn_Cancel.Size = new System.Drawing.Size(87, 38);
            this.CtrlBtn_Cancel.TabIndex = 47;
            this.CtrlBtn_Cancel.Click += new System.EventHandler(this.CtrlBtn_Cancel_Click);
            // 
            // CtrlBtn_Save
            // 
            this.CtrlBtn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CtrlBtn_Save.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save;
            this.CtrlBtn_Save.Appearance.Options.UseImage = true;
            this.CtrlBtn_Save.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save_over;
            this.CtrlBtn_Save.AppearanceHovered.Options.UseImage = true;
            this.CtrlBtn_Save.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save_click;
            this.CtrlBtn_Save.AppearancePressed.Options.UseImage = true;
            this.CtrlBtn_Save.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.CtrlBtn_Save.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.CtrlBtn_Save.Location = new System.Drawing.Point(472, 562);
            this.CtrlBtn_Save.Name = "CtrlBtn_Save";
            this.CtrlBtn_Save.Size = new System.Drawing.Size(87, 38);
            this.CtrlBtn_Save.TabIndex = 46;
            this.CtrlBtn_Save.Click += new System.EventHandler(this.CtrlBtn_Save_Click);
            // 
            // panel_caption
            // 
            this.panel_caption.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(50)))), ((int)(((byte)(90)))));
            this.panel_caption.Appearance.Options.UseBackColor = true;
            this.panel_caption.ContentImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.panel_caption.Controls.Add(this.label_title);
            this.panel_caption.Controls.Add(this.CtrlBtn_Close);
            this.panel_caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_caption.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panel_caption.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panel_caption.Location = new System.Drawing.Point(0, 0);
            this.panel_caption.Name = "panel_caption";
            this.panel_caption.Size = new System.Drawing.Size(690, 43);
            this.panel_caption.TabIndex = 9;
            this.panel_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_caption_MouseDown);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.BackColor = System.Drawing.Color.Transparent;
            this.label_title.Font = new System.Drawing.Font("굴림체", 12F, System.Drawing.FontStyle.Bold);
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(51)))));
            this.label_title.Location = new System.Drawing.Point(12, 13);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(119, 16);
            this.label_title.TabIndex = 144;
            this.label_title.Text = "주문연동 설정";
            // 
            // CtrlBtn_Close
            // 
            this.CtrlBtn_Close.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_close;
            this.CtrlBtn_Close.Appearance.Options.UseImage = true;
            this.CtrlBtn_Close.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_over;
            this.CtrlBtn_Close.AppearanceHovered.Options.UseImage = true;
            this.CtrlBtn_Close.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.common_button_click;
            this.CtrlBtn_Close.AppearancePressed.Options.UseImage = true;
            this.CtrlBtn_Close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.CtrlBtn_Close.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.CtrlBtn_Close.Location = new System.Drawing.Point(652, 7);
            this.CtrlBtn_Close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CtrlBtn_Close.Name = "CtrlBtn_Close";
            this.CtrlBtn_Close.Size = new System.Drawing.Size(33, 29);
            this.CtrlBtn_Close.TabIndex = 0;
            this.CtrlBtn_Close.TabStop = false;
            this.CtrlBtn_Close.Click += new System.EventHandler(this.CtrlBtn_Close_Click);
            // 
            // FormDlgExternOrderInputSetting
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(235)))), ((int)(((byte)(228)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(690, 612);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.CtrlBtn_Cancel);
            this.Controls.Add(this.CtrlBtn_Save);
            this.Controls.Add(this.panel_caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormDlgExternOrderInputSetting";
            this.Text = "단말기 통신설정";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_is_use_extern_order_from_server_state_0.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_BufferSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlTbx_baemin_authcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_sendRawDataToServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_use_extern_api_baemin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_OrderParsingVersion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_order_parsing_is_use.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_caption)).EndInit();
            this.panel_caption.ResumeLayout(false);
            this.panel_caption.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Designer generated code

        /// <summary>
        /// Buffer sizes in bytes, used as combo keys, as the fallback when nothing is stored, and
        /// as the initial selection: 4096, 8192 and 16384.
        /// </summary>
        internal class Consts
        {
            internal class ByteBufferSizes
            {
                internal const int _4KB = 4096;
                internal const int _8KB = 8192;
                internal const int _16KB = 16384;
            }
        }
    }

}
