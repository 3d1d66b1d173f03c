/*
 * Shows the installed and the new version and downloads and runs a new setup file. When the old
 * version may not be used, the download starts as soon as the dialog is shown; otherwise the user
 * chooses update now or later. startUpdate first asks the server synchronously for the setup
 * file's location through requestSetupFileUrl, then downloads the file to the temp folder
 * asynchronously. webClient_DownloadFileCompleted launches the file and exits the application, or
 * restores the buttons so the user can retry. m_web_client is non-null only while a download is
 * running, and it doubles as the guard against starting a second one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

using Lanlabex.Utility;
using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 프로그램 업데이트 : 서버 버전이 다를 때 (AppCore 업데이트 모드).
    /// GET {url}?app_version={새 버전} (__pr: csp_Application_Download, __ak: 앱 키, __av: 현재 버전) 로 설치 파일 위치
    /// (down_url, down_relative_path, down_file_name) 를 받아 내려받고 실행한 뒤 종료.
    /// 낮은 버전 사용이 허용되면 [나중에] 로 로그인 화면으로 진행.
    /// </summary>
    public partial class FormDlgUpdate : FormDlgBase
    {
        /// <summary>
        /// Sent as the __pr header, so the server knows to return setup file information.
        /// </summary>
        private const string DOWNLOAD_PROCEDURE = "csp_Application_Download";

        private readonly string m_url;
        private readonly string m_app_key;
        private readonly string m_new_version;
        private readonly bool m_is_allow_low_version;
        private readonly string m_notice_url;
        /// <summary>
        /// Set when a download starts and reset to null in the completion handler, so a non-null
        /// value means a download is in progress.
        /// </summary>
        private WebClient m_web_client = null;
        /// <summary>
        /// Full local path the setup file is written to; the completion handler launches it.
        /// </summary>
        private string m_setup_file = "";

        public FormDlgUpdate(Form _parent, string _url, string _app_key, string _new_version, bool _is_allow_low_version, string _notice_url)
        {
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);
            InitializeComponent();

            // Null arguments become empty strings so that Length checks and URL building never see
            // null.
            m_url = _url ?? "";
            m_app_key = _app_key ?? "";
            m_new_version = _new_version ?? "";
            m_is_allow_low_version = _is_allow_low_version;
            m_notice_url = _notice_url ?? "";

            this.Text = AppCore.Instance.AppTitle + " 업데이트";
            this.Icon = AppCore.Instance.AppBrandIcon;
            ctr_lbl_version.Text = string.Format("현재 버전 : {0}\r\n새 버전 : {1}", AppCore.Instance.AppVersion, m_new_version);
            ctr_lbl_message.Text = m_is_allow_low_version
                ? "새 버전이 있습니다. 지금 업데이트 하시겠습니까?"
                : "새 버전이 있습니다. 업데이트 후 사용해 주세요.";
            // [Later] is offered only when the old version may keep running; for a required update
            // the user can only update or close.
            CtrlBtn_Later.Visible = m_is_allow_low_version;
            ctr_link_notice.Visible = (m_notice_url.Length > 0);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // 필수 업데이트는 바로 내려받음
            if (!m_is_allow_low_version)
            {
                // Queued rather than called directly, so the blocking server request runs after
                // OnShown returns and the dialog is already on screen.
                BeginInvoke((MethodInvoker)(() => startUpdate()));
            }
        }

        private void CtrlBtn_Update_Click(object sender, EventArgs e)
        {
            startUpdate();
        }

        private void CtrlBtn_Later_Click(object sender, EventArgs e)
        {
            // 낮은 버전 그대로 : 로그인 화면으로
            AppCore.Instance.SetAppMode(AppCore.ApplicationLaunchMode.Login);
        }

        private void CtrlBtn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ctr_link_notice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(m_notice_url);
            }
            catch (Exception ex)
            {
                // A failure to open the notice is only a warning; the update itself is unaffected.
                KnDevexpressFunc.showMessage("업데이트 안내를 열 수 없습니다.\r\n(" + ex.Message + ")", MessageBoxIcon.Warning);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Cancelling an unfinished download makes the completion handler see Cancelled and
            // return without launching the setup file or touching disposed controls.
            m_web_client?.CancelAsync();
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 설치 파일 위치를 묻고 내려받기 시작
        /// </summary>
        private void startUpdate()
        {
            // A second click, or a click while the automatic start is running, is ignored.
            if (m_web_client != null)
                return;

            string file_url;
            try
            {
                // requestSetupFileUrl blocks the UI thread, hence the wait cursor; finally
                // restores it on success and failure alike.
                this.Cursor = Cursors.WaitCursor;
                file_url = requestSetupFileUrl();
            }
            catch (Exception ex)
            {
                KnLog.writeLog("[Update] " + ex.Message);
                KnDevexpressFunc.showMessage("업데이트 정보를 가져오지 못했습니다.\r\n(" + ex.Message + ")", MessageBoxIcon.Error);
                // The buttons are not disabled yet, so after an error the user can simply press
                // [Update] again.
                return;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Only the file name part of the URL is kept. For example, ".../dl/setup.exe" becomes
            // "setup.exe" inside the user's temp folder.
            m_setup_file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(file_url).LocalPath));
            // Both buttons stay disabled during the download; only a download error re-enables
            // them.
            CtrlBtn_Update.Enabled = false;
            CtrlBtn_Later.Enabled = false;
            ctr_lbl_message.Text = "새 버전을 내려받는 중입니다...";

            m_web_client = new WebClient();
            // Clamped so the progress bar is never given a value below 0 or above 100.
            m_web_client.DownloadProgressChanged += (s, e) => ctr_progress.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            m_web_client.DownloadFileCompleted += webClient_DownloadFileCompleted;
            m_web_client.DownloadFileAsync(new Uri(file_url), m_setup_file);
        }

        /// <summary>
        /// GET {url}?app_version= (__pr: csp_Application_Download) → 설치 파일 주소.
        /// down_url 이 비면 파일 서버 주소 (downUrl) 아래.
        /// </summary>
        private string requestSetupFileUrl()
        {
            AppCore app = AppCore.Instance;
            // The version is escaped for the query string; for example, "1.2 b" is sent as
            // "1.2%20b".
            HttpWebRequest hwRequest = (HttpWebRequest)WebRequest.Create(string.Format("{0}?app_version={1}", m_url, Uri.EscapeDataString(m_new_version)));
            hwRequest.Method = "GET";
            hwRequest.ContentType = "application/x-www-form-urlencoded";
            hwRequest.UserAgent = string.Format("{0}/{1}", app.AppTitle, app.AppVersion);
            hwRequest.Headers.Add("__pr", DOWNLOAD_PROCEDURE);
            hwRequest.Headers.Add("__ak", m_app_key);
            hwRequest.Headers.Add("__av", app.AppVersion);
            hwRequest.Timeout = AppCore.DefaultApiTimeout;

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
                using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                {
                    string message = KnUtil.getJsonString(JObject.Parse(reader.ReadToEnd()), "ret_msg");
                    throw new Exception(string.IsNullOrEmpty(message) ? ex.Message : message);
                }
            }

            // An empty body is parsed as "{}", so it ends in the missing-file-name error below
            // rather than a parse error.
            JObject jRet = JObject.Parse(string.IsNullOrWhiteSpace(sRet) ? "{}" : sRet);
            AppCore.AppVersionInfo info = new AppCore.AppVersionInfo
            {
                down_url = KnUtil.getJsonString(jRet, "down_url"),
                down_relative_path = KnUtil.getJsonString(jRet, "down_relative_path"),
                down_file_name = KnUtil.getJsonString(jRet, "down_file_name")
            };
            // Without a file name there is nothing to download; ret_msg is shown if the server
            // sent one.
            if (string.IsNullOrWhiteSpace(info.down_file_name))
            {
                string message = KnUtil.getJsonString(jRet, "ret_msg");
                throw new Exception(string.IsNullOrEmpty(message) ? "설치 파일 정보가 없습니다." : message);
            }

            // Joins base, relative path and escaped file name with exactly one slash between each
            // part. Example: an empty down_url with WebRestDownUri "A/", relative "/pkg/" and file
            // "Setup 2.exe" gives "A/pkg/Setup%202.exe".
            string base_url = string.IsNullOrWhiteSpace(info.down_url) ? app.WebRestDownUri : info.down_url;
            string relative = (info.down_relative_path ?? "").Trim('/');
            return base_url.TrimEnd('/') + "/" + (relative.Length > 0 ? relative + "/" : "") + Uri.EscapeDataString(info.down_file_name.Trim());
        }

        /// <summary>
        /// 내려받기 끝 : 설치 파일 실행 후 프로그램 종료
        /// </summary>
        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The client is released before any early return, so startUpdate can run again after a
            // failure.
            m_web_client.Dispose();
            m_web_client = null;
            // After a cancel (the form is closing) or once the form is disposed, nothing more is
            // done, since the controls may be gone.
            if (e.Cancelled || IsDisposed)
                return;

            if (e.Error != null)
            {
                KnLog.writeLog("[Update] " + e.Error.Message);
                KnDevexpressFunc.showMessage("새 버전을 내려받지 못했습니다.\r\n(" + e.Error.Message + ")", MessageBoxIcon.Error);
                ctr_progress.Value = 0;
                ctr_lbl_message.Text = "업데이트를 다시 시도해 주세요.";
                CtrlBtn_Update.Enabled = true;
                CtrlBtn_Later.Enabled = true;
                return;
            }

            try
            {
                // Shell execute lets Windows open the file through its association.
                Process.Start(new ProcessStartInfo(m_setup_file) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                KnDevexpressFunc.showMessage("설치 파일을 실행하지 못했습니다.\r\n" + m_setup_file + "\r\n(" + ex.Message + ")", MessageBoxIcon.Error);
                // If the setup cannot be started, the application stays open and does not exit.
                return;
            }
            // Exits only after the setup process has been started.
            AppCore.Instance.Exit();
        }
    }
}
