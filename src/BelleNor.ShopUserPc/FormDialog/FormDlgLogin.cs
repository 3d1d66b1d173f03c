/*
 * Shows the login dialog prefilled from the local last-login record, and logs in automatically
 * once after the form is shown when auto start is on with a saved password. doLogin posts the
 * credentials through requestLogin, which turns the JSON reply into a one-row DataTable. A result
 * code of 1 fills the shared AppCore login user and the DB connection string before the extra
 * certification dialogs run. Only after every required step succeeds are the last-login record and
 * the Windows Run entry written and AppCore told to proceed. The device unique ID read in the
 * constructor is sent with the login, passed to SMS certification, and hashed into the AES key for
 * the saved password.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using Microsoft.Win32;
using Newtonsoft.Json.Linq;

using Lanlabex.Utility;
using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 로그인 : 아이디/비밀번호, 비밀번호 저장, 자동 실행/로그인.
    /// REST {apiUrl}/legacy/object (__pr: csp_ShopUser_Login) 로 로그인 → 로그인 사용자 / DB 접속 정보 설정
    /// → (2차 인증 SMS, 본인인증, 약관 동의) → 메인 화면 (AppCore.ProceedNextMode)
    /// </summary>
    public partial class FormDlgLogin : FormDlgBase
    {
        /// <summary>
        /// Sent as the __pr header and used as the name of the response table.
        /// </summary>
        private const string LOGIN_PROCEDURE = "csp_ShopUser_Login";
        /// <summary>
        /// Per-user Windows Run key; programs listed there start when the user signs in.
        /// </summary>
        private const string AUTO_RUN_REGISTRY_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private readonly string m_device_unique_id;
        /// <summary>
        /// Set in the constructor and cleared before use, so an automatic login is attempted at
        /// most once per dialog.
        /// </summary>
        private bool m_is_auto_login = false;

        public FormDlgLogin(Form _parent)
        {
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);
            InitializeComponent();

            this.Text = AppCore.Instance.AppTitle + " 로그인";
            this.Icon = AppCore.Instance.AppBrandIcon;
            ctr_lbl_title.Text = AppCore.Instance.BrandDescription;
            // The version label shows the app version, plus "-" and the current process name when
            // one is set.
            ctr_lbl_version.Text = string.IsNullOrEmpty(AppCore.Instance.CurrentProcess)
                ? "Ver. " + AppCore.Instance.AppVersion
                : "Ver. " + AppCore.Instance.AppVersion + "-" + AppCore.Instance.CurrentProcess;

            m_device_unique_id = new ModelDevice().getDeviceUniqueID();

            ObjLastLoginData last_login = new ObjLastLoginData();
            last_login.initObj();
            last_login.loadFromLocalConfigFile();

            CtrlTxt_UserID.Text = last_login.m_login_id;
            CtrlChk_SavePassword.Checked = (last_login.m_is_save_login_pw == 1);
            // The password box is filled only when saving is on; a value that fails to decrypt
            // comes back empty.
            CtrlTxt_UserPW.Text = CtrlChk_SavePassword.Checked ? decryptPassword(last_login.m_login_pw) : "";
            CtrlChk_AutoStart.Checked = (last_login.m_is_auto_program_start == 1);

            // Auto login needs the auto-start flag, an ID and a non-empty decrypted password, so a
            // stored password that fails to decrypt leaves it off.
            m_is_auto_login = CtrlChk_AutoStart.Checked && CtrlTxt_UserID.Text.Length > 0 && CtrlTxt_UserPW.Text.Length > 0;
        }

        /// <summary>
        /// 자동 실행/로그인 해제 (메인 화면 메뉴)
        /// </summary>
        public static void clearAutoProgramStart()
        {
            // Called from the main screen: passes 0 to the static saveToLocalConfigFile overload
            // and removes the Run entry.
            ObjLastLoginData.saveToLocalConfigFile(0);
            setAutoRunRegistry(false);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Focus goes to the ID box when it is empty, otherwise to the password box.
            if (CtrlTxt_UserID.Text.Length == 0)
                CtrlTxt_UserID.Focus();
            else
                CtrlTxt_UserPW.Focus();

            if (m_is_auto_login)
            {
                // The flag is cleared before queuing, and BeginInvoke runs doLogin after OnShown
                // returns, so the form is on screen when login messages or certification dialogs
                // appear.
                m_is_auto_login = false;
                BeginInvoke((MethodInvoker)(() => doLogin()));
            }
        }

        private void CtrlBtn_Login_Click(object sender, EventArgs e)
        {
            doLogin();
        }

        private void CtrlBtn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CtrlChk_SavePassword_CheckedChanged(object sender, EventArgs e)
        {
            // 자동 로그인은 저장된 비밀번호로만 가능
            if (!CtrlChk_SavePassword.Checked)
                CtrlChk_AutoStart.Checked = false;
        }

        private void CtrlChk_AutoStart_CheckedChanged(object sender, EventArgs e)
        {
            // Together with the save-password handler, this keeps auto start from being on while
            // save password is off.
            if (CtrlChk_AutoStart.Checked)
                CtrlChk_SavePassword.Checked = true;
        }

        private void CtrlTxt_UserID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CtrlTxt_UserPW.Focus();
                // SuppressKeyPress stops the text box from processing the Enter key any further.
                e.SuppressKeyPress = true;
            }
        }

        private void CtrlTxt_UserPW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                doLogin();
            }
        }

        /// <summary>
        /// 로그인 → 추가 인증 → 메인 화면
        /// </summary>
        private void doLogin()
        {
            // The ID is trimmed but the password is used exactly as typed.
            string login_id = CtrlTxt_UserID.Text.Trim();
            string login_pw = CtrlTxt_UserPW.Text;

            if (login_id.Length == 0)
            {
                KnDevexpressFunc.showMessage("아이디를 입력하세요.", MessageBoxIcon.Warning);
                CtrlTxt_UserID.Focus();
                return;
            }
            if (login_pw.Length == 0)
            {
                KnDevexpressFunc.showMessage("비밀번호를 입력하세요.", MessageBoxIcon.Warning);
                CtrlTxt_UserPW.Focus();
                return;
            }

            DataRow login_row;
            this.Cursor = Cursors.WaitCursor;
            // The button is disabled during the blocking request so it cannot be clicked again;
            // finally restores it and the cursor even when the catch returns.
            CtrlBtn_Login.Enabled = false;
            try
            {
                login_row = requestLogin(login_id, login_pw);
            }
            catch (Exception ex)
            {
                // Network and parse errors from requestLogin end here: they are logged, shown with
                // the exception text, and the dialog stays open.
                KnLog.writeLog("[Login] " + ex.Message);
                KnDevexpressFunc.showMessage("서버에 접속할 수 없습니다.\r\n(" + ex.Message + ")", MessageBoxIcon.Error);
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                CtrlBtn_Login.Enabled = true;
            }

            ObjProcedureResult result = new ObjProcedureResult();
            // A null row (blank or property-less reply) gives setResult a null table. Login
            // continues only on a result code of exactly 1; otherwise the server message or a
            // default is shown and the password is selected for retyping.
            result.setResult(login_row?.Table);
            if (result.ResultCode != 1)
            {
                KnDevexpressFunc.showMessage(string.IsNullOrEmpty(result.ResultMessage) ? "로그인에 실패했습니다." : result.ResultMessage, MessageBoxIcon.Warning);
                CtrlTxt_UserPW.Focus();
                CtrlTxt_UserPW.SelectAll();
                return;
            }

            ObjLoginUser login_user = AppCore.Instance.LoginUserObj;
            // setObj fills the shared AppCore login user from the row, and the DB connection
            // string is set from it before the certification steps, which include
            // ObjUserTerm.loadFromDB.
            if (!login_user.setObj(login_row))
            {
                KnDevexpressFunc.showMessage("로그인 정보가 올바르지 않습니다. 고객센터로 문의해 주세요.", MessageBoxIcon.Error);
                return;
            }
            AppCore.Instance.SetDbConnectionString(login_user.m_db_ip, login_user.m_db_port, login_user.m_db_name, login_user.m_db_user, login_user.m_db_pwd);

            if (!checkAdditionalCertification(login_user, login_row))
            {
                // A declined step resets the shared login user and keeps the dialog open.
                login_user.initObj();
                return;
            }

            // The last-login record and the Run entry are written only after all certification
            // succeeds.
            saveLastLoginData(login_id, login_pw);
            AppCore.Instance.ProceedNextMode();
        }

        /// <summary>
        /// POST {apiUrl}/legacy/object, 본문 login_id=&amp;login_pw=&amp;app_key=&amp;app_version=&amp;device_unique_id= (__pr: csp_ShopUser_Login)
        /// 응답 JSON 객체 (결과 행) → 한 행의 DataTable. 서버 오류 (HTTP 500) 도 ret_cd/ret_msg 행으로.
        /// </summary>
        private DataRow requestLogin(string _login_id, string _login_pw)
        {
            // Each value is URL-escaped into a form body; for example, an ID "a b" is sent as
            // "a%20b". The user agent is title/version, with "-" and the process name appended
            // when one is set.
            AppCore app = AppCore.Instance;
            string query = "login_id=" + Uri.EscapeDataString(_login_id)
                + "&login_pw=" + Uri.EscapeDataString(_login_pw)
                + "&app_key=" + Uri.EscapeDataString(app.ApplicationBrandCode)
                + "&app_version=" + Uri.EscapeDataString(app.AppVersion)
                + "&device_unique_id=" + Uri.EscapeDataString(m_device_unique_id);

            HttpWebRequest hwRequest = (HttpWebRequest)WebRequest.Create(string.Format("{0}/legacy/object", app.WebRestApiUrl));
            hwRequest.Method = "POST";
            hwRequest.ContentType = "application/x-www-form-urlencoded";
            hwRequest.UserAgent = app.CurrentProcess == "" ? string.Format("{0}/{1}", app.AppTitle, app.AppVersion) : string.Format("{0}/{1}-{2}", app.AppTitle, app.AppVersion, app.CurrentProcess);
            // The procedure to run is named in the __pr header rather than in the URL.
            hwRequest.Headers.Add("__pr", LOGIN_PROCEDURE);
            hwRequest.Timeout = AppCore.DefaultApiTimeout;
            byte[] body = Encoding.UTF8.GetBytes(query);
            using (Stream stream = hwRequest.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }

            string sRet;
            try
            {
                using (HttpWebResponse hwResponse = (HttpWebResponse)hwRequest.GetResponse())
                using (StreamReader reader = new StreamReader(hwResponse.GetResponseStream(), Encoding.UTF8))
                {
                    sRet = reader.ReadToEnd();
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // An HTTP error that carries a response is read like a normal reply; errors
                // without a response, such as timeouts, propagate to doLogin.
                using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                {
                    sRet = reader.ReadToEnd();
                }
                ex.Response.Dispose();
            }

            // Each top-level property becomes a string column and its value the single row's cell,
            // with JSON null becoming DBNull. For example, {"ret_cd":1,"ret_msg":null} gives
            // columns ret_cd and ret_msg holding "1" and DBNull. A blank body or an object with no
            // properties returns null, and a body that is not a JSON object makes JObject.Parse
            // throw.
            JObject jRet = string.IsNullOrWhiteSpace(sRet) ? new JObject() : JObject.Parse(sRet);
            DataTable table = new DataTable(LOGIN_PROCEDURE);
            foreach (JProperty prop in jRet.Properties())
            {
                table.Columns.Add(prop.Name, typeof(string));
            }
            if (table.Columns.Count == 0)
            {
                return null;
            }
            DataRow row = table.NewRow();
            foreach (JProperty prop in jRet.Properties())
            {
                row[prop.Name] = (prop.Value.Type == JTokenType.Null) ? (object)DBNull.Value : prop.Value.ToString();
            }
            table.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// 로그인 결과가 요구하는 추가 절차 : 2차 인증 (SMS), 본인인증 (verification_type), 약관 동의.
        /// 하나라도 완료되지 않으면 false (로그인 화면에 머묾)
        /// </summary>
        private bool checkAdditionalCertification(ObjLoginUser _login_user, DataRow _login_row)
        {
            // 1. 2차 인증 : 가맹점 설정에서 [2차 인증 사용 안함] 이 아니면 등록된 휴대폰으로 SMS 인증
            if ((_login_user.m_shop_config_flag & (int)ObjShop.SHOP_CONFIG_FLAG.NO_USING_2FACTOR_AUTH) == 0)
            {
                // SMS certification runs unless the shop config flags include the
                // NO_USING_2FACTOR_AUTH bit; closing the dialog without OK fails the login.
                using (FormDlgSMSCertify dlg = new FormDlgSMSCertify(this, _login_user.m_login_unique_key, m_device_unique_id, true))
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return false;
                }
            }

            // 2. 본인인증 : 서버가 허용한 인증 수단이 있으면 (최초 1회)
            if (_login_user.m_verification_type != 0)
            {
                // A nonzero verification type requires identity confirmation, given the contact
                // number, name and birthday from the login row.
                using (FormDlgCertifyIdentity dlg = new FormDlgCertifyIdentity(this, FormDlgCertifyIdentity.ReceiverType.Shop, _login_user.m_user_id,
                    KnUtil.getDataRowString(_login_row, "user_contact_num"), KnUtil.getDataRowString(_login_row, "user_name"),
                    KnUtil.getDataRowString(_login_row, "user_birthday")))
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return false;
                }
            }

            // 3. 동의하지 않은 약관 : 필수 약관에 동의하지 않으면 이용 불가
            foreach (ObjUserTerm term in ObjUserTerm.loadFromDB(_login_user.m_login_unique_key).ToList())
            {
                // Terms are materialized with ToList before any dialog opens. Declining a term
                // without IsMedetary moves on, while declining one with IsMedetary fails the
                // login.
                using (FormDlgTermAgreement dlg = new FormDlgTermAgreement(this, term))
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK && term.IsMedetary)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 마지막 로그인 정보 저장 (비밀번호는 이 PC 에서만 풀리게 암호화) 와 윈도우 시작 시 자동 실행 등록
        /// </summary>
        private void saveLastLoginData(string _login_id, string _login_pw)
        {
            // A fresh record is written each time; the password is stored encrypted only when
            // saving is checked, otherwise as an empty string.
            ObjLastLoginData last_login = new ObjLastLoginData();
            last_login.initObj();
            last_login.m_login_id = _login_id;
            last_login.m_is_save_login_pw = CtrlChk_SavePassword.Checked ? 1 : 0;
            last_login.m_login_pw = CtrlChk_SavePassword.Checked ? encryptPassword(_login_pw) : "";
            last_login.m_is_auto_program_start = CtrlChk_AutoStart.Checked ? 1 : 0;
            last_login.saveToLocalConfigFile();

            setAutoRunRegistry(CtrlChk_AutoStart.Checked);
        }

        private static void setAutoRunRegistry(bool _is_set)
        {
            try
            {
                // CreateSubKey opens the Run key or creates it. The value named after the app
                // title holds the quoted executable path so a path with spaces still starts.
                // Turning it off deletes the value only when present, and failures are logged and
                // swallowed so login goes on.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AUTO_RUN_REGISTRY_KEY))
                {
                    string name = AppCore.Instance.AppTitle;
                    if (_is_set)
                        key.SetValue(name, "\"" + Application.ExecutablePath + "\"");
                    else if (key.GetValue(name) != null)
                        key.DeleteValue(name, false);
                }
            }
            catch (Exception ex)
            {
                KnLog.writeLog("[Login] 자동 실행 등록 실패 - " + ex.Message);
            }
        }

        #region 저장 비밀번호 암호화 (AES, 키 = 이 PC 의 고유 아이디)
        private byte[] getPasswordKey()
        {
            using (SHA256 sha = SHA256.Create())
            {
                // SHA-256 of a fixed prefix plus the device ID gives a 32-byte key, so AES runs
                // with a 256-bit key and another device ID yields another key.
                return sha.ComputeHash(Encoding.UTF8.GetBytes("ShopUserPc|" + m_device_unique_id));
            }
        }

        private string encryptPassword(string _plain)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = getPasswordKey();
                // A fresh random IV on each call means the same password gives different saved
                // text; the IV's 16 bytes are stored before the ciphertext and the whole is
                // Base64-encoded.
                aes.GenerateIV();
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    byte[] plain = Encoding.UTF8.GetBytes(_plain);
                    byte[] cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                    return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
                }
            }
        }

        private string decryptPassword(string _saved)
        {
            try
            {
                // Null becomes an empty array, and 16 bytes or fewer cannot hold an IV plus
                // ciphertext, so that yields "". Otherwise the first 16 bytes are the IV and the
                // rest is decrypted with the device key.
                byte[] data = Convert.FromBase64String(_saved ?? "");
                if (data.Length <= 16)
                    return "";
                using (Aes aes = Aes.Create())
                {
                    aes.Key = getPasswordKey();
                    aes.IV = data.Take(16).ToArray();
                    using (ICryptoTransform dec = aes.CreateDecryptor())
                    {
                        return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 16, data.Length - 16));
                    }
                }
            }
            catch (Exception)
            {
                return "";   // 다른 PC 에서 저장했거나 손상됨 : 다시 입력
            }
        }
        #endregion
    }
}
