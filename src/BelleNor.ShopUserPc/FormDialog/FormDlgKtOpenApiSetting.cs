/*
 * Connects the shop app to the KT call manager through a ControllerKtOpenApi taken from the main
 * form, and sends every outcome and exception message to the read-only message box. KT credentials
 * are stored in the "KtOpenApi" config section, keyed by the shop app's own login id, and they are
 * written only after a successful login. The "use" checkbox can be turned on only while the
 * controller is logged in and a stored id and password exist, so a user has to log in first.
 * Fetching the phone list fills the sender combo box that the SMS send handler reads.
 */
using DevExpress.XtraEditors.Controls;
using ZalnoRio;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.Helper;
using BelleNor.ShopUserPc.Model;
using System;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgKtOpenApiSetting : FormDlgBase
    {
        /// <summary>
        /// Shared with the main form rather than created here, so login state seen by these
        /// handlers is the same as the rest of the app's.
        /// </summary>
        private readonly ControllerKtOpenApi _ktOpenApiController;

        /// <summary>
        /// Write-only; handlers report results and exception messages through it into the read-only
        /// message text box.
        /// </summary>
        private string ConnectionStatus
        {
            set { ctrTxt_ConnectionStatus.Text = value; }
        }
        /// <summary>
        /// Config key for the stored KT credentials, so each shop app user keeps a separate KT id
        /// and password.
        /// </summary>
        private string LoginId { get { return AppCore.Instance.LoginUserObj.m_login_id; } }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="parent">
        /// 부모 위치
        /// </param>
        public FormDlgKtOpenApiSetting(Form parent)
        {
            InitializeComponent();
            setBaseFormData(parent, null, DLG_TYPE.TYPE_NORMAL);
            // Must be assigned before any button can be clicked, since every handler calls through
            // this field without reassigning it.
            _ktOpenApiController = AppCore.Instance.Mainform.KtOpenApiController;
            initDlgControl();
        }

        private void initDlgControl()
        {
            // Replaces the CP code text set in the designer, so the designer's value is never what
            // the user sees.
            ctrLbl_CPCode.Text = "※ CP코드: 70597";

            ModelDevice modelDevice = new ModelDevice();
            ctrChk_KtOpenApi_IsUse.Checked = modelDevice.IsUseExternKtOpenApi;
            // Empty defaults leave the fields blank when no credentials have been saved for this
            // user yet.
            ctrTxt_UserID.Text = modelDevice.readConfigString("KtOpenApi", LoginId, "id", "");
            ctrTxt_UserPW.Text = modelDevice.readConfigString("KtOpenApi", LoginId, "pw", "");
        }

        #region 이벤트 핸들러

        private void ctrBtn_Login_Click(object sender, EventArgs e)
        {
            try
            {
                string id = ctrTxt_UserID.Text;
                string pw = ctrTxt_UserPW.Text;

                string msg;
                // Both success and failure return a message, which is shown after the matching
                // prefix.
                bool isSuccess = _ktOpenApiController.TryLogin(id, pw, out msg);
                ConnectionStatus = isSuccess ? "로그인 성공: " + msg : "로그인 실패: " + msg;

                // Saving only on success means a failed attempt leaves the last working pair in
                // config, which the checkbox handler later requires.
                if (isSuccess)
                {
                    ModelDevice md = new ModelDevice();
                    md.writeConfigString("KtOpenApi", LoginId, "id", id);
                    md.writeConfigString("KtOpenApi", LoginId, "pw", pw);
                }
            }
            catch (Exception ex)
            {
                // Errors go both to the message box and to a warning dialog.
                ConnectionStatus = ex.Message;
                KnDevexpressFunc.showMessage(ex.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctrBtn_Kickout_Click(object sender, EventArgs e)
        {
            try
            {
                string msg;
                // Reports the controller's result and message; no local state changes here.
                bool isSuccess = _ktOpenApiController.Kickout(out msg);
                ConnectionStatus = isSuccess ? "기존 PC 로그아웃 성공: " + msg : "기존 PC 로그아웃 실패: " + msg;
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                KnDevexpressFunc.showMessage(ex.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctrBtn_Logout_Click(object sender, EventArgs e)
        {
            // Logged-out case only shows an information dialog; the message box is left unchanged.
            if (!_ktOpenApiController.IsLogined)
            {
                KnDevexpressFunc.showMessage("이미 로그아웃된 상태입니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                _ktOpenApiController.Logout();
                ConnectionStatus = "로그아웃 성공";
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                KnDevexpressFunc.showMessage(ex.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctrBtn_Register_Click(object sender, EventArgs e)
        {
            try
            {
                // Register, find-password, help and line-join handlers show nothing on success;
                // only an exception reaches the message box.
                _ktOpenApiController.Register();
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                KnDevexpressFunc.showMessage(ex.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctrBtn_FindPassword_Click(object sender, EventArgs e)
        {
            try
            {
                _ktOpenApiController.FindPassword();
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                KnDevexpressFunc.showMessage(ex.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctrBtn_Help_Click(object sender, EventArgs e)
        {
            try
            {
                _ktOpenApiController.Help();
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                KnDevexpressFunc.showMessage(ex.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctrBtn_LineJoin_Click(object sender, EventArgs e)
        {
            try
            {
                _ktOpenApiController.LineJoin();
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                KnDevexpressFunc.showMessage(ex.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctrBtn_Setting_Click(object sender, EventArgs e)
        {
            // Settings need an active KT session, unlike the register, help and line-join actions.
            if (!_ktOpenApiController.IsLogined)
            {
                KnDevexpressFunc.showMessage("로그인이 필요한 기능입니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            try
            {
                _ktOpenApiController.Setting();
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                KnDevexpressFunc.showMessage(ex.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ctrBtn_ModuleRegister_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors here and in the later handlers use a plain MessageBox instead of the
                // DevExpress helper.
                _ktOpenApiController.AddRegistry();
                ConnectionStatus = "KT 통화매니저 모듈을 등록 하였습니다.";
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                MessageBox.Show(ex.Message, "알림");
            }
        }

        private void ctrBtn_ModuleUnregister_Click(object sender, EventArgs e)
        {
            try
            {
                _ktOpenApiController.RemoveRegistry();
                ConnectionStatus = "KT 통화매니저 모듈을 해제 하였습니다.";
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                MessageBox.Show(ex.Message, "알림");
            }
        }

        private void ctrBtn_PhoneList_Click(object sender, EventArgs e)
        {
            // Returns without clearing, so a logged-out click leaves the previous list and combo
            // contents in place.
            if (!_ktOpenApiController.IsLogined)
            {
                return;
            }

            // Cleared before fetching so repeated clicks do not duplicate rows; if enumeration
            // throws partway, the rows added so far remain.
            ctrGrid_PhoneList.Rows.Clear();
            ctrCbx_SMSCallNum.Items.Clear();

            if (_ktOpenApiController == null)
                return;

            try
            {
                foreach (IKTDPhone phone in this._ktOpenApiController.GetPhoneList())
                {
                    // Each number becomes a selectable sender for the SMS section.
                    ctrCbx_SMSCallNum.Items.Add(phone.Telnum);

                    // Twelve values in the same order as the twelve grid columns, phone number
                    // first and forwarding number last; non-string flags are shown as their text
                    // form.
                    string[] row =
                    {
                        phone.Telnum,
                        Convert.ToString(phone.Ctc),
                        Convert.ToString(phone.Intercall),
                        Convert.ToString(phone.Tollline),
                        Convert.ToString(phone.Localcall),
                        Convert.ToString(phone.Mobile),
                        Convert.ToString(phone.Cid),
                        Convert.ToString(phone.Smssend),
                        Convert.ToString(phone.Smsrecv),
                        Convert.ToString(phone.Mainnum),
                        Convert.ToString(phone.LineState),
                        phone.RecvTel
                    };

                    ctrGrid_PhoneList.Rows.Add(row);
                }

                // Preselects the first number so the SMS sender has a default after a fetch.
                if (ctrCbx_SMSCallNum.Items.Count > 0)
                    ctrCbx_SMSCallNum.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                MessageBox.Show(ex.Message, "알림");
            }
        }

        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            if (!_ktOpenApiController.IsLogined)
            {
                return;
            }

            try
            {
                // Text is read rather than the selection, and trimmed; anything under 8 characters
                // is rejected, e.g. "0212345" (7) stops here.
                string callNum = ctrCbx_SMSCallNum.Text.Trim();
                string displayNum = callNum;

                if (callNum.Length < 8)
                {
                    MessageBox.Show("문자를 전송할 연락처가 없습니다.", "알림");
                    return;
                }

                // Reply number falls back to the sender number when its box is empty; a non-empty
                // value is used untrimmed.
                if (ctrTxt_DisplayNum.Text.Length > 0)
                {
                    displayNum = ctrTxt_DisplayNum.Text;
                }

                if (ctrTxt_SMSMsg.Text.Length == 0)
                {
                    MessageBox.Show("문자내용이 없습니다.", "알림");
                    return;
                }

                // Shows the description of whatever SendSMS returns as the result dialog.
                MessageBox.Show(this._ktOpenApiController.SendSMS(callNum, displayNum, ctrTxt_SMSMsg.Text).GetDescription(), "알림");
            }
            catch (Exception ex)
            {
                ConnectionStatus = ex.Message;
                MessageBox.Show(ex.Message, "알림");
            }
        }

        /// <summary>
        /// Turning off is saved at once with no checks; turning on is refused by setting e.Cancel
        /// unless both checks below pass.
        /// </summary>
        private void ctrChk_KtOpenApi_IsUse_EditValueChanging(object sender, ChangingEventArgs e)
        {
            ModelDevice modelDevice = new ModelDevice();
            bool value = (bool)e.NewValue;

            if (!value)
            {
                modelDevice.IsUseExternKtOpenApi = value;
                return;
            }

            // Reads the saved credentials rather than the text boxes, so typed but unsaved values
            // do not count.
            string id = modelDevice.readConfigString("KtOpenApi", LoginId, "id", "");
            string pw = modelDevice.readConfigString("KtOpenApi", LoginId, "pw", "");

            if (!_ktOpenApiController.IsLogined)
            {
                MessageBox.Show("KT Open API를 사용하시려면 먼저 로그인이 필요합니다.", "알림");
                // Cancelling keeps the checkbox unchecked and leaves the stored setting untouched.
                e.Cancel = true;
                return;
            }

            if (id.Length == 0 || pw.Length == 0)
            {
                MessageBox.Show("KT Open API 로그인 정보를 입력해주세요.", "알림");
                e.Cancel = true;
                return;
            }

            // Reached only when logged in and both saved values are non-empty.
            modelDevice.IsUseExternKtOpenApi = value;
        }

        #endregion
    }
}
