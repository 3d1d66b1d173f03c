/*
 * Runs a five-minute SMS verification dialog: it starts a one-second countdown as soon as it is
 * built, can ask the server for a code when the form loads, and checks the typed code against a
 * stored procedure. objSave is the single path for both the Confirm button and the Enter key. It
 * shares the countdown and the _certificationExpired flag with the timer handler, so a late
 * submission switches the form into a retry mode that requests a new code and restarts the
 * countdown. Closing with DialogResult.OK means the server accepted the code.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Lanlabex.Utility;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model; using static BelleNor.ShopUserPc.Model.ModelDBServer;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Properties;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgSMSCertify : FormDlgBase
    {
        /// <summary>
        /// 300 ticks at 1000 ms each gives five minutes, matching the "05:00" the designer puts in
        /// the label.
        /// </summary>
        private const int TIMER_TICK_INTERVAL = 1000;
        private const int TIMER_TICK_CERTIFY_TIMER = 300;

        /// <summary>
        /// objSave treats zero or below as expired, and the tick handler stops the timer once the
        /// count goes negative.
        /// </summary>
        int m_tick_certify_timer_alive = TIMER_TICK_CERTIFY_TIMER; // 인증시간 5분 타이머
        /// <summary>
        /// Set when a code is submitted after the countdown ends; the next Confirm press then runs
        /// the re-request branch of objSave instead of checking the code.
        /// </summary>
        bool _certificationExpired;
        bool _requireSmsRequest;
        string login_unique_key = "";
        string device_unique_id = "";

        /// <summary>
        /// The countdown starts here, at construction rather than when the form is shown; the keys
        /// are stored last but are read only by the database calls made later.
        /// </summary>
        public FormDlgSMSCertify(Form _parent = null, string _login_unique_key = "", string _device_unique_id = "", bool isRequireSmsRequest = false)
        {
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);
            InitializeComponent();

            KnUtil.setDlgLocationParentCenter(_parent, this);

            Initialize();
            startCertifyTimer();

            login_unique_key = _login_unique_key;
            device_unique_id = _device_unique_id;
            _requireSmsRequest = isRequireSmsRequest;
        }

        void Initialize()
        {
            // Clears the placeholder EditValue set in the designer so the box opens empty.
            CtrlTbx_CertificationCode.Text = "";
            CtrlTbx_CertificationCode.Focus();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Only when the caller passes isRequireSmsRequest does the form itself ask the server
            // for a code.
            if (_requireSmsRequest)
            {
                RequestSmsCertification();
            }
        }

        private void startCertifyTimer()
        {
            // Resets to the full 300 so a restart after expiry gives a fresh five minutes.
            m_tick_certify_timer_alive = TIMER_TICK_CERTIFY_TIMER;
            timer_certify.Enabled = true;
            timer_certify.Interval = TIMER_TICK_INTERVAL;
            timer_certify.Start();
        }

        private void stopCertifyTimer()
        {
            timer_certify.Stop();
            timer_certify.Enabled = false;
        }

        private void timer_certify_Tick(object sender, EventArgs e)
        {
            // The count is shown before it is decremented; for example 125 gives 125 / 60 = 2
            // minutes and 125 % 60 = 5 seconds, "02:05". The timer stops on the tick after "00:00"
            // is shown, when the count is already -1.
            if (m_tick_certify_timer_alive >= 0)
            {
                int minutes = m_tick_certify_timer_alive % 3600 / 60;
                int seconds = (m_tick_certify_timer_alive % 3600) % 60;

                ctr_lbl_certify_time.Text = string.Format("{0:00}:{1:00}", minutes, seconds);
            }
            else
            {
                stopCertifyTimer();
            }

            // Because this follows the display, the stored count is one lower than the label, and
            // objSave compares the stored value.
            m_tick_certify_timer_alive -= 1;
        }

        /// <summary>
        /// Returns true only for ResultCode 1; a failed open returns false with no message, and a
        /// failed result that carries a message is thrown and then shown as a warning by the catch.
        /// </summary>
        private bool RequestSmsCertification()
        {
            try
            {
                using (MyDbConnection objdb = ModelDBServer.getConnection())
                {
                    if (!objdb.openDB()) return false;

                    objdb.addParameter("login_key", login_unique_key);
                    objdb.addParameter("app_key", AppCore.Instance.ApplicationBrandCode);
                    objdb.addParameter("device_unique_id", device_unique_id);

                    DataTable dt = objdb.execDatatableProcedure("csp_Shop_SMS_CheckCertification");
                    ObjProcedureResult objResult = new ObjProcedureResult();
                    if (!objResult.setResult(dt) && !string.IsNullOrEmpty(objResult.ResultMessage))
                    {
                        throw new Exception(objResult.ResultMessage);
                    }

                    return (objResult.ResultCode == 1) ? true : false;
                }
            }
            catch (Exception objError)
            {
                KnDevexpressFunc.showMessage(objError.Message, "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private void CtrlBtn_Confirm_Click(object sender, EventArgs e)
        {
            objSave();
        }

        void objSave()
        {
            // On ResultCode 0, once the user presses OK, the form leaves retry mode, clears the
            // box and restarts the countdown; a non-zero code with a message shows an error. In
            // every other case control falls through to the normal checks below.
            if (_certificationExpired == true)
            {
                ObjProcedureResult objResult1 = new ObjProcedureResult();
                using (MyDbConnection objdb = ModelDBServer.getConnection())
                {
                    if (objdb.openDB())
                    {
                        objdb.addParameter("app_key", AppCore.Instance.ApplicationBrandCode);
                        objdb.addParameter("login_key", login_unique_key);
                        objdb.addParameter("device_unique_id", device_unique_id);

                        DataTable dt = objdb.execDatatableProcedure("csp_Shop_SMSCheckCertification");
                        objResult1.setResult(dt);
                    }
                }

                if (objResult1.ResultCode == 0)
                {
                    if (KnDevexpressFunc.showMessage(objResult1.ResultMessage, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        _certificationExpired = false;
                        CtrlBtn_Confirm.Text = "확인";

                        Initialize();
                        startCertifyTimer();
                        return;
                    }
                }
                else if (0 < objResult1.ResultMessage.Length)
                {
                    KnDevexpressFunc.showMessage(objResult1.ResultMessage, MessageBoxIcon.Error);
                    return;
                }
            }

            string auth_code = CtrlTbx_CertificationCode.Text;

            if (auth_code == "")
            {
                KnDevexpressFunc.showMessage("인증번호를 입력하세요.", MessageBoxIcon.Warning);
                return;
            }

            // With MaxLength 6 on the box, passing this check means exactly six characters reach
            // the server.
            if (auth_code.Length < 6)
            {
                KnDevexpressFunc.showMessage("인증번호는 숫자 6자리 입니다.\r\n인증번호를 확인하세요.", MessageBoxIcon.Warning);
                return;
            }

            // Expiry is checked only after the format checks, so an empty or short entry after
            // time-out gets a format warning instead of switching to retry mode.
            if (m_tick_certify_timer_alive <= 0)
            {
                _certificationExpired = true;
                CtrlBtn_Confirm.Text = "재시도";

                KnDevexpressFunc.showMessage("인증번호 입력 제한 시간이 초과 되었습니다.\r\n재시도 해주세요.", MessageBoxIcon.Warning);
                return;
            }

            ObjProcedureResult objResult2 = new ObjProcedureResult();

            using (MyDbConnection objdb = ModelDBServer.getConnection())
            {
                if (objdb.openDB())
                {
                    objdb.addParameter("app_key", AppCore.Instance.ApplicationBrandCode);
                    objdb.addParameter("login_key", login_unique_key);
                    objdb.addParameter("device_unique_id", device_unique_id);
                    objdb.addParameter("cert_auth_token", auth_code);

                    DataTable dt = objdb.execDatatableProcedure("csp_Shop_SMS_ConfirmCertification");
                    objResult2.setResult(dt);

                    // A rejection that carries a message is reported here; one with an empty
                    // message reaches the silent return below.
                    if (1 != objResult2.ResultCode && 0 < objResult2.ResultMessage.Length)
                    {
                        KnDevexpressFunc.showMessage(objResult2.ResultMessage, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            if (1 != objResult2.ResultCode)
            {
                return;
            }

            // The timer is stopped and the dialog closed only after the user acknowledges the
            // message.
            if (KnDevexpressFunc.showMessage("인증이 완료되었습니다.", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
            {
                stopCertifyTimer();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void CtrlBtn_Cancel_Click(object sender, EventArgs e)
        {
            // Stops the countdown and returns Cancel, so the caller can tell an abandoned check
            // from a successful one.
            stopCertifyTimer();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void CtrlTbx_CertificationCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter submits exactly as the Confirm button does.
            if (e.KeyCode == Keys.Enter)
            {
                objSave();
            }
        }

        private void CtrlTbx_CertificationCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any character other than a digit or the Back and Delete key characters is marked
            // handled, which keeps it out of the box.
            if (Char.IsDigit(e.KeyChar)
             || e.KeyChar == Convert.ToChar(Keys.Back)
             || e.KeyChar == Convert.ToChar(Keys.Delete))
            {
            }
            else
            {
                e.Handled = true;
            }
        }
    }
}
