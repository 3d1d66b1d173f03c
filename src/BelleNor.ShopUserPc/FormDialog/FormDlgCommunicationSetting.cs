/*
 * Loads this login's local settings for a serial caller-ID device, a USB caller-ID unit, a receipt
 * printer and a KT call-manager account into the dialog's controls, then checks them and writes
 * them back when Save is clicked. The constructor fills the choice lists first and only then
 * selects the stored values, because selection looks items up by key. The USB type and port number
 * seen at load time are kept in fields, and saveSetting compares them with the new choice to set
 * m_cid_hid_old_use and m_cid_hid_new_use. The save button reads those two flags to pick its
 * message. The KT detail button writes the typed account before Save is pressed and reloads it
 * afterwards.
 */
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using DevExpress.XtraEditors;
using Lanlabex.Utility;
using Snc.PcLibrary;
using System;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 단말기 통신설정 : CID 장치(시리얼 포트, 속도), USB 발신자표시기, 영수증 프린터 포트와 출력 설정, KT 통화매니저 계정.
    /// 모두 이 PC 의 로컬 설정 (ModelDevice, 로그인 아이디별 섹션 CID / RECEIPT_PRINT / KtOpenApi) 에 저장한다.
    /// USB 발신자표시기 설정이 바뀌면 m_cid_hid_old_use / m_cid_hid_new_use 로 알려 준다 (호출한 곳이 프로그램을 다시 시작).
    /// </summary>
    public partial class FormDlgCommunicationSetting : FormDlgBase
    {
        /// <summary>
        /// Used with ReleaseCapture in panel_caption_MouseDown so the borderless dialog can be
        /// dragged by its caption panel.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Sent together with HT_CAPTION, this makes Windows treat the press as a press on a title
        /// bar, so the window starts moving.
        /// </summary>
        public readonly int WM_NLBUTTONDOWN = 0xA1;
        public readonly int HT_CAPTION = 0x2;

        /// <summary>
        /// Takes its name from ObjTelServerSetup.CONFIG_SECTION, the class that loadSetting uses to
        /// read these values back.
        /// </summary>
        public const string SECTION_CID = ObjTelServerSetup.CONFIG_SECTION;
        public const string SECTION_RECEIPT_PRINT = "RECEIPT_PRINT";
        public const string SECTION_KT_OPEN_API = "KtOpenApi";

        /// <summary>
        /// Key of the first item in each port combo; checkInput and updateControlEnable treat a
        /// zero-length selected key as no port.
        /// </summary>
        private const string KEY_NOT_USE = "";
        /// <summary>
        /// A stored speed that is not in this list is still shown, because selectBaud appends it as
        /// an extra item.
        /// </summary>
        private static readonly int[] BAUD_RATES = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        // USB 발신자표시기 종류
        private const int USB_CID_NONE = 0;
        /// <summary>
        /// These are derived from the zcall_use and ad101_use flags; if both flags are 1, ZCALL
        /// wins at load time.
        /// </summary>
        private const int USB_CID_ZCALL = 1;
        private const int USB_CID_AD101 = 2;

        // 영수증 프린터 종류 (RECEIPT_PRINT.print : 3 = 절단 전에 여백을 더 준다)
        private const int PRINT_TYPE_NORMAL = 0;
        private const int PRINT_TYPE_EXTRA_FEED = 3;

        /// <summary>저장 전 USB 발신자표시기 사용 (설정이 바뀐 경우에만 값이 있음)</summary>
        public bool m_cid_hid_old_use = false;
        /// <summary>저장 후 USB 발신자표시기 사용 (설정이 바뀐 경우에만 값이 있음)</summary>
        public bool m_cid_hid_new_use = false;

        /// <summary>
        /// Snapshot taken in loadSetting; saveSetting compares the new choice against it to decide
        /// whether the USB setting changed.
        /// </summary>
        private int m_loaded_usb_cid_type = USB_CID_NONE;
        /// <summary>
        /// Only counts when the loaded type is ZCALL; saveSetting treats it as 0 for every other
        /// type.
        /// </summary>
        private int m_loaded_usb_port_num = 0;

        /// <summary>
        /// Every read and write uses this as the key, so each login id keeps its own device
        /// settings on the same PC.
        /// </summary>
        private string LoginId
        {
            get { return AppCore.Instance.LoginUserObj.m_login_id; }
        }

        /// <summary>
        /// initDlgControl must run before loadSetting, because selecting a stored key needs the
        /// list items to exist already.
        /// </summary>
        public FormDlgCommunicationSetting(Form _parent)
        {
            InitializeComponent();
            setBaseFormBorderNone(_parent, null, DLG_TYPE.TYPE_NORMAL);

            initDlgControl();
            loadSetting();
        }

        private void initDlgControl()
        {
            // One enumeration is shared by the CID and printer combos, so both offer the same
            // ports.
            string[] ports = getPortNames();

            fillPortCombo(ctr_cbx_cid_port, ports);
            // Key "0" is the no-speed item; checkInput parses it as 0, which means no speed was
            // chosen.
            fillBaudCombo(ctr_cbx_cid_speed, "사용 안함");
            fillPortCombo(ctr_cbx_print_port, ports);
            fillBaudCombo(ctr_cbx_print_speed, "선택 안함");

            ctr_cbx_usb_port_num.Properties.Items.Clear();
            KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_usb_port_num, "1", "1 포트");
            KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_usb_port_num, "2", "2 포트");

            ctr_cbx_print_type.Properties.Items.Clear();
            KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_print_type, PRINT_TYPE_NORMAL.ToString(), "일반");
            KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_print_type, PRINT_TYPE_EXTRA_FEED.ToString(), "절단 전 여백 추가");
        }

        private static string[] getPortNames()
        {
            try
            {
                // Distinct drops repeated names, and sorting by length first puts COM2 before
                // COM10, which plain string order would reverse.
                return SerialPort.GetPortNames().Distinct().OrderBy(p => p.Length).ThenBy(p => p, StringComparer.OrdinalIgnoreCase).ToArray();
            }
            catch (Exception ex)
            {
                // If enumeration fails, the combos get only the not-used item, and stored ports
                // still appear through selectPort.
                KnLog.writeLog("통신설정 포트 목록 : " + ex.Message);
                return new string[0];
            }
        }

        private static void fillPortCombo(ComboBoxEdit _combo, string[] _ports)
        {
            // Clearing first lets the refresh button refill the list without duplicating items.
            _combo.Properties.Items.Clear();
            KnDevexpressFunc.ComboBoxAddItem(_combo, KEY_NOT_USE, "사용 안함");
            foreach (string port in _ports)
            {
                KnDevexpressFunc.ComboBoxAddItem(_combo, port, port);
            }
        }

        private static void fillBaudCombo(ComboBoxEdit _combo, string _none_text)
        {
            _combo.Properties.Items.Clear();
            KnDevexpressFunc.ComboBoxAddItem(_combo, "0", _none_text);
            foreach (int baud in BAUD_RATES)
            {
                KnDevexpressFunc.ComboBoxAddItem(_combo, baud.ToString(), baud.ToString() + " bps");
            }
        }

        /// <summary>저장된 포트가 지금 PC 에 없어도 (USB 장치 분리 등) 목록에 넣어 선택해 둔다.</summary>
        private static void selectPort(ComboBoxEdit _combo, string _port)
        {
            _port = (_port ?? "").Trim();
            if (0 < _port.Length)
            {
                // If the selected key differs after the attempt, the port is absent from the list,
                // so it is appended with a marker and selected again below.
                KnDevexpressFunc.ComboBoxSetSelectByKey(_combo, _port, false);
                if (KnDevexpressFunc.ComboBoxGetSelectedItemKey(_combo) != _port)
                {
                    KnDevexpressFunc.ComboBoxAddItem(_combo, _port, _port + " (연결 안됨)");
                }
            }
            // With an empty or null port, this selects the not-used item.
            KnDevexpressFunc.ComboBoxSetSelectByKey(_combo, _port, true);
        }

        private static void selectBaud(ComboBoxEdit _combo, int _baud)
        {
            // Values of zero or below are never appended: a stored 0 selects the none item, while
            // a stored 14400 adds "14400 bps".
            string key = _baud.ToString();
            KnDevexpressFunc.ComboBoxSetSelectByKey(_combo, key, false);
            if (0 < _baud && KnDevexpressFunc.ComboBoxGetSelectedItemKey(_combo) != key)
            {
                KnDevexpressFunc.ComboBoxAddItem(_combo, key, key + " bps");
            }
            KnDevexpressFunc.ComboBoxSetSelectByKey(_combo, key, true);
        }

        /// <summary>로컬 설정 읽기</summary>
        private void loadSetting()
        {
            // One instance serves the printer and KT reads; the CID values come through
            // ObjTelServerSetup instead.
            ModelDevice device = new ModelDevice();

            // CID 장치 (시리얼)
            ObjTelServerSetup tel = new ObjTelServerSetup();
            tel.loadFromLocalConfigFile();
            selectPort(ctr_cbx_cid_port, tel.m_port);
            selectBaud(ctr_cbx_cid_speed, tel.m_cid);

            // USB 발신자표시기
            m_loaded_usb_cid_type = (1 == tel.m_zcall_use) ? USB_CID_ZCALL : (1 == tel.m_ad101_use) ? USB_CID_AD101 : USB_CID_NONE;
            m_loaded_usb_port_num = tel.m_port_num;
            ctr_rdo_usb_none.Checked = (USB_CID_NONE == m_loaded_usb_cid_type);
            ctr_rdo_usb_zcall.Checked = (USB_CID_ZCALL == m_loaded_usb_cid_type);
            ctr_rdo_usb_ad101.Checked = (USB_CID_AD101 == m_loaded_usb_cid_type);
            // Only a stored 2 shows "2"; any other value, such as 0 or 5, shows "1".
            KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_usb_port_num, (2 == m_loaded_usb_port_num) ? "2" : "1", true);

            // 영수증 프린터
            selectPort(ctr_cbx_print_port, device.readConfigString(SECTION_RECEIPT_PRINT, LoginId, "port", ""));
            selectBaud(ctr_cbx_print_speed, device.readConfigInt(SECTION_RECEIPT_PRINT, LoginId, "speed", 0));
            KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_print_type, device.readConfigInt(SECTION_RECEIPT_PRINT, LoginId, "print", PRINT_TYPE_NORMAL).ToString(), true);
            // Both check flags are stored as 1 or 0, and any value other than 1 shows them
            // unchecked.
            ctr_chk_orderform_use.Checked = (1 == device.readConfigInt(SECTION_RECEIPT_PRINT, LoginId, "orderform_use", 0));
            ctr_chk_kitchen_use.Checked = (1 == device.readConfigInt(SECTION_RECEIPT_PRINT, LoginId, "kitchen_use", 0));

            // KT 통화매니저 계정
            loadKtAccount(device);

            // Runs last so the enabled states match the values just selected.
            updateControlEnable();
        }

        private void loadKtAccount(ModelDevice _device)
        {
            ctr_tbx_kt_id.Text = _device.readConfigString(SECTION_KT_OPEN_API, LoginId, "id", "");
            ctr_tbx_kt_pw.Text = _device.readConfigString(SECTION_KT_OPEN_API, LoginId, "pw", "");
            // The label reflects device.IsUseExternKtOpenApi; this dialog only ever turns that
            // flag off, in saveSetting.
            ctr_lbl_kt_state.Text = _device.IsUseExternKtOpenApi ? "KT 통화매니저 발신자표시 : 사용" : "KT 통화매니저 발신자표시 : 사용 안함";
        }

        private int getSelectedUsbCidType()
        {
            // Radios are tested in order, so if none is checked the result is NONE.
            if (ctr_rdo_usb_zcall.Checked) return USB_CID_ZCALL;
            if (ctr_rdo_usb_ad101.Checked) return USB_CID_AD101;
            return USB_CID_NONE;
        }

        private void updateControlEnable()
        {
            // The port number applies only to ZCALL; saveSetting writes 0 for the other types.
            ctr_cbx_usb_port_num.Enabled = ctr_rdo_usb_zcall.Checked;
            // The speed, type and form checks are disabled while the printer combo is on the
            // not-used item.
            bool print_port = 0 < (KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_print_port) ?? "").Length;
            ctr_cbx_print_speed.Enabled = print_port;
            ctr_cbx_print_type.Enabled = print_port;
            ctr_chk_orderform_use.Enabled = print_port;
            ctr_chk_kitchen_use.Enabled = print_port;
        }

        /// <summary>입력 검사. 문제가 있으면 그 내용, 없으면 null</summary>
        private string checkInput(out string _cid_port, out int _cid_speed, out string _print_port, out int _print_speed)
        {
            // The out values are filled even when an error is returned, but saveSetting uses them
            // only when the result is null.
            _cid_port = KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_cid_port) ?? "";
            _cid_speed = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_cid_speed));
            _print_port = KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_print_port) ?? "";
            _print_speed = KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_print_speed));

            // A port and a speed must be set together for CID, while a printer speed without a
            // port is allowed because saveSetting stores 0 for it.
            if (0 < _cid_port.Length && 0 >= _cid_speed)
            {
                return "CID 장치의 통신속도를 선택해 주십시오.";
            }
            if (0 == _cid_port.Length && 0 < _cid_speed)
            {
                return "CID 장치의 포트를 선택해 주십시오.";
            }
            if (0 < _print_port.Length && 0 >= _print_speed)
            {
                return "영수증 프린터의 통신속도를 선택해 주십시오.";
            }
            // Compared case-insensitively, so "com3" and "COM3" clash; two empty ports never
            // clash.
            if (0 < _cid_port.Length && string.Equals(_cid_port, _print_port, StringComparison.OrdinalIgnoreCase))
            {
                return "CID 장치와 영수증 프린터에 같은 포트를 쓸 수 없습니다.";
            }
            string kt_id = ctr_tbx_kt_id.Text.Trim();
            string kt_pw = ctr_tbx_kt_pw.Text;
            // The id is trimmed but the password is not, so a password made only of spaces still
            // counts as filled.
            if ((0 < kt_id.Length) != (0 < kt_pw.Length))
            {
                return "KT 통화매니저 아이디와 비밀번호를 모두 입력해 주십시오.";
            }
            return null;
        }

        /// <summary>로컬 설정 저장</summary>
        private bool saveSetting()
        {
            string cid_port, print_port;
            int cid_speed, print_speed;
            string error = checkInput(out cid_port, out cid_speed, out print_port, out print_speed);
            if (null != error)
            {
                KnDevexpressFunc.showMessage(error, MessageBoxIcon.Warning);
                return false;
            }

            ModelDevice device = new ModelDevice();

            // CID 장치 (시리얼) : cid = 통신속도 (0 = 사용 안함)
            device.writeConfigString(SECTION_CID, LoginId, "port", (0 < cid_speed) ? cid_port : "");
            // After checkInput passes, the port and speed are either both set or both empty, so
            // these guards store an empty port with speed 0 for "not used".
            device.writeConfigLong(SECTION_CID, LoginId, "cid", (0 < cid_port.Length) ? cid_speed : 0);

            // USB 발신자표시기
            int usb_type = getSelectedUsbCidType();
            // Example: choosing AD101 stores port_num 0 even if the hidden combo shows "2".
            int usb_port_num = (USB_CID_ZCALL == usb_type) ? KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_usb_port_num)) : 0;
            device.writeConfigLong(SECTION_CID, LoginId, "zcall_use", (USB_CID_ZCALL == usb_type) ? 1 : 0);
            device.writeConfigLong(SECTION_CID, LoginId, "ad101_use", (USB_CID_AD101 == usb_type) ? 1 : 0);
            device.writeConfigLong(SECTION_CID, LoginId, "port_num", usb_port_num);

            // Normalised the same way as usb_port_num, so a loaded AD101 with stored port_num 2,
            // saved again as AD101, compares 0 to 0 and counts as unchanged.
            int loaded_port_num = (USB_CID_ZCALL == m_loaded_usb_cid_type) ? m_loaded_usb_port_num : 0;
            if (usb_type != m_loaded_usb_cid_type || usb_port_num != loaded_port_num)
            {
                // Example: NONE to ZCALL gives old false and new true, while switching ZCALL from
                // port 1 to port 2 sets both to true.
                m_cid_hid_old_use = (USB_CID_NONE != m_loaded_usb_cid_type);
                m_cid_hid_new_use = (USB_CID_NONE != usb_type);
            }
            else
            {
                // Both are cleared so that a second save with no change shows the ordinary
                // message.
                m_cid_hid_old_use = false;
                m_cid_hid_new_use = false;
            }

            // 영수증 프린터
            bool use_print = 0 < print_port.Length;
            // The port is stored as chosen, but the speed and both form flags are forced to 0 when
            // no printer port is set.
            device.writeConfigString(SECTION_RECEIPT_PRINT, LoginId, "port", print_port);
            device.writeConfigLong(SECTION_RECEIPT_PRINT, LoginId, "speed", use_print ? print_speed : 0);
            // The type is written even when its combo is disabled.
            device.writeConfigLong(SECTION_RECEIPT_PRINT, LoginId, "print", KnUtil.parseInt32(KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_print_type)));
            device.writeConfigLong(SECTION_RECEIPT_PRINT, LoginId, "orderform_use", (use_print && ctr_chk_orderform_use.Checked) ? 1 : 0);
            device.writeConfigLong(SECTION_RECEIPT_PRINT, LoginId, "kitchen_use", (use_print && ctr_chk_kitchen_use.Checked) ? 1 : 0);

            // KT 통화매니저 계정 (계정을 지우면 KT 발신자표시도 끈다)
            string kt_id = ctr_tbx_kt_id.Text.Trim();
            // The password is stored only with a non-empty id, so clearing the id also clears the
            // password.
            device.writeConfigString(SECTION_KT_OPEN_API, LoginId, "id", kt_id);
            device.writeConfigString(SECTION_KT_OPEN_API, LoginId, "pw", (0 < kt_id.Length) ? ctr_tbx_kt_pw.Text : "");
            if (0 == kt_id.Length && device.IsUseExternKtOpenApi)
            {
                device.IsUseExternKtOpenApi = false;
            }
            return true;
        }

        #region 이벤트

        private void ctr_btn_save_Click(object sender, EventArgs e)
        {
            // On a validation warning the dialog stays open with its inputs unchanged.
            if (!saveSetting())
            {
                return;
            }

            // Either flag being true means the USB type or port changed.
            if (m_cid_hid_old_use || m_cid_hid_new_use)
            {
                KnDevexpressFunc.showMessage("USB 발신자표시기 설정이 바뀌었습니다.\r\n프로그램을 종료합니다. 다시 실행해 주십시오.", MessageBoxIcon.Information);
            }
            else
            {
                KnDevexpressFunc.showMessage("저장되었습니다.\r\nCID 장치 설정은 프로그램을 다시 시작하면 적용됩니다.", MessageBoxIcon.Information);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            // Cancel does not undo any account already written by the KT detail button.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ctr_btn_port_refresh_Click(object sender, EventArgs e)
        {
            // The current keys are read before the refill, because fillPortCombo clears the items;
            // selectPort then restores them even if a port has disappeared.
            string cid_port = KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_cid_port) ?? "";
            string print_port = KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_print_port) ?? "";
            string[] ports = getPortNames();
            fillPortCombo(ctr_cbx_cid_port, ports);
            fillPortCombo(ctr_cbx_print_port, ports);
            selectPort(ctr_cbx_cid_port, cid_port);
            selectPort(ctr_cbx_print_port, print_port);
            updateControlEnable();
        }

        /// <summary>KT 통화매니저 상세설정 (로그인, 회선, 발신자표시 사용)</summary>
        private void ctr_btn_kt_setting_Click(object sender, EventArgs e)
        {
            try
            {
                // 입력한 계정을 먼저 저장해 두면 상세설정 창이 그 계정을 보여준다
                string kt_id = ctr_tbx_kt_id.Text.Trim();
                // Written only when both fields are filled, and written immediately, so closing
                // this dialog with Cancel does not remove it.
                if (0 < kt_id.Length && 0 < ctr_tbx_kt_pw.Text.Length)
                {
                    ModelDevice device = new ModelDevice();
                    device.writeConfigString(SECTION_KT_OPEN_API, LoginId, "id", kt_id);
                    device.writeConfigString(SECTION_KT_OPEN_API, LoginId, "pw", ctr_tbx_kt_pw.Text);
                }

                using (FormDlgKtOpenApiSetting dlg = new FormDlgKtOpenApiSetting(this))
                {
                    dlg.ShowDialog(this);
                }
                // Reloaded because the detail dialog may change the stored account and the
                // caller-ID flag.
                loadKtAccount(new ModelDevice());
            }
            catch (Exception ex)
            {
                // The error is recorded and also shown, and this dialog stays open.
                AppCore.detectException(ex.Message, false, false);
                KnDevexpressFunc.showMessage("KT 통화매니저 설정을 열 수 없습니다.\r\n" + ex.Message, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shared by the USB radios, so the port-number combo follows the selected type.
        /// </summary>
        private void ctr_rdo_usb_CheckedChanged(object sender, EventArgs e)
        {
            updateControlEnable();
        }

        private void ctr_cbx_print_port_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateControlEnable();
        }

        private void panel_caption_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The mouse capture is released first so that Windows can handle the drag message
                // that follows.
                ReleaseCapture();
                SendMessage(Handle, WM_NLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #endregion
    }
}
