/*
 * Handles the main form's ribbon and status-bar actions and shuts the form down. Closing detaches
 * the session timer handlers where it needs to, stops the worker threads, then saves layout and
 * window geometry before switching the app to Exit mode. Most ribbon buttons open a settings or
 * list dialog. Several of them pause a device or the order-input parsing around the dialog and
 * restart it afterwards, so that changed settings are picked up. The setControl* methods refresh
 * the ribbon and status bar from the logged-in shop and company objects and from operating-state
 * data loaded from the database. setControlCompanyTodayOrderState reads flags that
 * setControlCompanyOperatingState loads, so the operating state must be loaded first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Diagnostics;
using Newtonsoft.Json;
using Lanlabex.Utility;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using BelleNor.ShopUserPc.FormView;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.Manager;
using DevExpress.XtraBars.Docking2010;
using Newtonsoft.Json.Linq;
using System.Device.Location;

namespace BelleNor.ShopUserPc
{
    public partial class FormMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Name	FormMain_FormClosing
        /// type	event
        /// desc	form을 닫을 시 화면 교체로 인한 닫기인지 판단하여 이벤트 처리후 동작
        /// Date	
        /// return	
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A session timeout forces the close with no confirmation. The three session timer
            // handlers are detached first so that no timer callback reaches this form while it is
            // being torn down.
            if (AppCore.Instance.SessionManager.IsRequiringTimeout)
            {
                _sessionManager.OnIntervalElapsed -= new ElapsedEventHandler(this.OnSessionIntervalElapsed);
                _sessionManager.OnTimeoutWarningElapsed -= new ElapsedEventHandler(this.OnSessionTimeoutWarningElapsed);
                _sessionManager.OnTimeoutElapsed -= new ElapsedEventHandler(this.OnSessionTimeoutElapsed);

                stopAllThread();
                releaseForm();

                e.Cancel = false;
            }
            else
            {
                // Only a close started by the user (title bar or the exit button) asks for
                // confirmation. A refusal sets Cancel and the form stays open.
                if (CloseReason.UserClosing == e.CloseReason)
                {
                    if (AskProgramClosing())
                    {
                        _sessionManager.OnIntervalElapsed -= new ElapsedEventHandler(this.OnSessionIntervalElapsed);
                        _sessionManager.OnTimeoutWarningElapsed -= new ElapsedEventHandler(this.OnSessionTimeoutWarningElapsed);
                        _sessionManager.OnTimeoutElapsed -= new ElapsedEventHandler(this.OnSessionTimeoutElapsed);

                        stopAllThread();
                        releaseForm();

                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }

                    return;
                }

                // Other close reasons, such as system shutdown or an application-wide exit, stop
                // the threads and save the layout without asking. Unlike the branches above, they
                // do not detach the session handlers.
                stopAllThread();
                releaseForm();

                e.Cancel = false;
            }
        }

        /// <summary>
        /// Name	AskProgramClosing
        /// type	function
        /// desc	프로그램 종료 확인 메세지박스 출력
        /// parm	
        /// Date	2018.09.10
        /// return	프로그램 종료 true
        /// </summary>
        public bool AskProgramClosing()
        {
            // In Login or None mode there is no working session to lose, so the close is allowed
            // without showing the Yes/No prompt.
            if (AppCore.Instance.CurrentAppMode == AppCore.ApplicationLaunchMode.Login || AppCore.Instance.CurrentAppMode == AppCore.ApplicationLaunchMode.None)
                return true;

            if (KnDevexpressFunc.showMessage("프로그램을 종료 하시겠습니까?", "프로그램 종료", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                return true;

            return false;
        }

        /// <summary>
        /// Assembly-resolve callback that loads a dependency embedded as a manifest resource. For a
        /// request named "Foo, Culture=neutral" it takes the text before the first comma and
        /// appends ".dll", giving "Foo.dll". It then loads the bytes of the first resource whose
        /// name ends with that. It returns null when no such resource exists, so the runtime's own
        /// resolution failure follows. A name without a comma makes Substring throw, because
        /// IndexOf returns -1.
        /// </summary>
        private static System.Reflection.Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            Assembly parent = Assembly.GetExecutingAssembly();
            var name = args.Name.Substring(0, args.Name.IndexOf(',')) + ".dll";
            var resourceName = parent.GetManifestResourceNames().Where(s => s.EndsWith(name)).FirstOrDefault();

            if (resourceName == null)
                return null;

            using (var stream = parent.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                    return null;

                var block = new byte[stream.Length];
                stream.Read(block, 0, block.Length);
                return Assembly.Load(block);
            }
        }

        /// <summary>
        /// Name	stopAllThread
        /// type	function
        /// desc	쓰레드 모두다 정지
        /// Date	2017.04.04
        /// return	
        /// </summary>
        private void stopAllThread()
        {
            // Stops the watchdog, the USB port, the print output device, the order-input parsing
            // and the server sync, in that order. Both close paths call this before releaseForm,
            // so the saved state reflects stopped workers.
            stopWatchDogTimer();
            stopUsbPort();
            stopPrintOutputDevice();
            stopOrderInputParsing();
            stopSyncServer();
        }

        /// <summary>
        /// Name	releaseForm
        /// type	function
        /// desc	폼 관련
        /// parm	
        /// Date	2017.04.04
        /// return	
        /// </summary>
        private void releaseForm()
        {
            // 도킹 레이아웃 저장
            KnDevexpressFunc.dockLayoutSaveToXml(dockManager, Name + "dock.xml");
            // Layout files are named after the form's Name, so each form type restores its own
            // dock and tabbed layout from its own XML files.
            KnDevexpressFunc.tabbedViewLayoutSaveToXml(tabbedView, Name + "tabbed2.xml");
            if (m_form_table_list != null)
                m_form_table_list.SaveLayout();

            // 폼이 열렸는지여부, 크기, 위치 저장
            ModelDevice model_device_ = new ModelDevice();
            if (model_device_ != null)
            {
                // Window settings are stored per login id under PROGRAM_SETUP, so each user gets
                // back their own window state and bounds.
                string login_id_ = AppCore.Instance.LoginUserObj.m_login_id;
                if (WindowState != System.Windows.Forms.FormWindowState.Minimized)
                {   // 최소화 된 상태에서는 위치 및 크기가 이상하게 이동되서 저장됨. 아에 저장 안함
                    model_device_.writeConfigLong("PROGRAM_SETUP", login_id_, "window_state", (int)WindowState);
                }
                // Position and size are written only in Normal state. In Maximized state the
                // Location and Size are the maximized bounds, and saving them would overwrite the
                // user's restored window geometry.
                if (WindowState == System.Windows.Forms.FormWindowState.Normal)
                {   // 윈도우 스테이트가 Normal 상태에서만 저장, Maximize,Minimize 에는 저장 안함.
                    model_device_.writeConfigLong("PROGRAM_SETUP", login_id_, "window_state_x", Location.X);
                    model_device_.writeConfigLong("PROGRAM_SETUP", login_id_, "window_state_y", Location.Y);
                    model_device_.writeConfigLong("PROGRAM_SETUP", login_id_, "window_state_width", Width);
                    model_device_.writeConfigLong("PROGRAM_SETUP", login_id_, "window_state_height", Height);
                }
            }

            // 앱 종료 요청 신호
            AppCore.Instance.SetAppMode(AppCore.ApplicationLaunchMode.Exit);
        }

        /// <summary>
        /// Name	trackBar_volume_ValueChanged
        /// type	function
        /// desc	음량 조절 스크롤바의 값 변경 이벤트 처리 
        /// Date	2018.08.02
        /// return	
        /// </summary>
        private void trackBar_volume_ValueChanged(object sender, EventArgs e)
        {
            // Scales the track value by 6553 and copies the result into both 16-bit halves of the
            // volume word. waveOutSetVolume takes the left channel from the low word and the right
            // channel from the high word. For example, a track value of 5 gives n = 32765
            // (0x7FFD), so v = 0x7FFD7FFD and both channels are set to the same level. Bits of n
            // above 16 are masked out of the low word.
            int n = 6553 * KnUtil.parseInt32(trb_volume_control.EditValue.ToString());
            uint v = (uint)((n & 65535) | (n << 16));
            waveOutSetVolume(IntPtr.Zero, v);
        }

        /// <summary>
        /// Name	btn_password_change_ItemClick
        /// type	function
        /// desc	비밀번호 변경 화면 열기
        /// Date	2018-09-29
        /// return	
        /// </summary>
        private void btn_password_change_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormDlgChangePassword form_ = new FormDlgChangePassword(this);
            // The main form is disabled while the modal dialog runs and reactivated after it
            // closes, so focus returns here. Several other handlers below follow the same pattern.
            Enabled = false;
            form_.ShowDialog();
            Activate();
            Enabled = true;
        }

        /// <summary>
        /// Name	btn_remote_help_ItemClick
        /// type	function
        /// desc	원격지원 URL 열기
        /// Date	2017.04.04
        /// return	
        /// </summary>
        private void btn_remote_help_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string remote_helper_url = AppCore.Instance.RemoteHelperUrl;
            // An empty or missing remote-help address is reported as an error instead of being
            // passed to Process.Start.
            if (string.IsNullOrEmpty(remote_helper_url))
            {
                KnDevexpressFunc.detectError("원격지원 주소를 찾지 못하였습니다.", true, false);
                return;
            }

            try
            {
                // Starting a URL string opens it with the shell's default handler. Any failure is
                // reported as a non-fatal exception message and nothing is rethrown.
                Process.Start(remote_helper_url);
            }
            catch (Exception exception_)
            {
                KnDevexpressFunc.detectException(exception_.Message, false, false);
            }
        }

        /// <summary>
        /// Name	btn_program_exit_ItemClick
        /// type	function
        /// desc	프로그램 종료
        /// Date	2017.04.04
        /// return
        /// </summary>
        private void btn_program_exit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Name	button_delivery_order_add_popup_ItemClick
        /// type	함수
        /// desc	오더 등록 버튼 클릭 이벤트 처리
        /// Date	2018.8.13
        /// return
        /// </summary>
        private void button_delivery_order_add_popup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Zero is passed as the first argument together with the ORDER source type, the same
            // form used for a fresh order from this button.
            showDlgDeliveryOrder(0, FormDlgDeliveryOrderAdd.ADD_FROM_TYPE.ORDER);
        }

        /// <summary>
        /// Name	button_delivery_oneclick_order_add_ItemClick
        /// type	function
        /// desc	원클릭 오더 등록 팝업창 호출
        /// parm	
        /// Date	2018-12-12
        /// return	
        /// </summary>
        private void button_delivery_oneclick_order_add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            showDlgOneClickOrder();
        }

        /// <summary>
        /// Name	button_delivery_order_list_ItemClick
        /// type	함수
        /// desc	전체 오더 목록을 표시하는 메인 탭으로 전환
        /// Date	2018.8.27
        /// return
        /// </summary>
        private void button_delivery_order_list_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The tab is switched even if the delivery list form is not ready. The add-window call
            // is skipped when the form is null or has no window handle yet.
            setMainTabSelectedPage(FORM_MAIN_TAB.DeliveryOrder);

            if (m_form_delivery_list == null || !m_form_delivery_list.IsHandleCreated)
                return;

            m_form_delivery_list.hideDeliveryOrderAddWindow();
        }

        /// <summary>
        /// Name	button_DenyDriverList_ItemClick
        /// type	함수
        /// desc	배차거절기사 목록 표시
        /// Date	2018.10.31
        /// return
        /// </summary>
        private void button_DenyDriverList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormDlgShopDenyDriverList form_ = new FormDlgShopDenyDriverList(this);
            Enabled = false;
            form_.ShowDialog();
            Activate();
            Enabled = true;
        }

        /// <summary>
        /// Name		barButtonItem_order_parsing_start_ItemClick
        /// type		이벤트 처리
        /// desc		자동 주문 통신 기능을 시작
        /// Date		2018-10-31
        /// Return		
        /// </summary>
        private void barButtonItem_order_parsing_start_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Parsing starts only when the saved communication setting enables it. Otherwise a
            // warning is shown and neither the flag nor the controls change.
            bool is_use_order_input_parsing_ = ObjConfigOrderInput.loadIsUseOrderInputParsing();
            if (!is_use_order_input_parsing_)
            {
                KnDevexpressFunc.showMessage("먼저 통신설정에서 사용하기를 체크 해 주십시오.", MessageBoxIcon.Warning);
                return;
            }
            // The flag is set before startOrderInputParsing and setControlOrderInputParsing so
            // that both see the requested state.
            m_is_use_input_order_parsing = true;
            startOrderInputParsing();
            setControlOrderInputParsing();
        }

        /// <summary>
        /// Name		barButtonItem_order_parsing_stop_ItemClick
        /// type		이벤트 처리
        /// desc		자동 주문 통신 기능을 정지
        /// Date		2018-10-31
        /// Return
        /// </summary>
        private void barButtonItem_order_parsing_stop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Clearing the flag before stopping keeps setControlOrderInputParsing consistent with
            // the stopped state.
            m_is_use_input_order_parsing = false;
            stopOrderInputParsing();
            setControlOrderInputParsing();
        }

        /// <summary>
        /// Name		barButtonItem_extern_api_baemin_start_ItemClick
        /// type		이벤트 처리
        /// desc		배민 연동
        /// Date		2018-11-12
        /// Return		
        /// </summary>
        private void barButtonItem_extern_api_baemin_start_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An empty link key on the logged-in user means the integration is not available for
            // this account, so nothing is enabled.
            if (string.IsNullOrEmpty(AppCore.Instance.LoginUserObj.m_baemin_dll_link_key))
            {
                KnDevexpressFunc.showMessage("현재 배달의민족 연동서비스 오픈준비 중 입니다. \r\n서비스 오픈이후 이용해 주십시오."
                    , MessageBoxIcon.Warning);
                return;
            }

            ModelDevice model_device_ = new ModelDevice();
            // The device-level setting must also enable the integration. Both checks must pass
            // before the flag is set and the connection checked.
            if(!model_device_.IsUseExternApiBaemin)
            {
                KnDevexpressFunc.showMessage("먼저 배민연동 설정에서 사용하기를 체크 해 주십시오.", MessageBoxIcon.Warning);
                return;
            }
            m_is_use_extern_api_baemin = true;
            checkConnectionExternApiBaemin();
            updateExternBaeminApiState();
        }

        /// <summary>
        /// Name		barButtonItem_extern_api_baemin_stop_ItemClick
        /// type		이벤트 처리
        /// desc		배민 연동
        /// Date		2018-11-12
        /// Return		
        /// </summary>
        private void barButtonItem_extern_api_baemin_stop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The same connection check and state refresh run as for start, now with the flag
            // cleared.
            m_is_use_extern_api_baemin = false;
            checkConnectionExternApiBaemin();
            updateExternBaeminApiState();
        }

        /// <summary>
        /// Name	button_call_order_add_ItemClick
        /// type	함수
        /// desc	실시간 배차 오더 등록 폼을 호출
        /// Date	2018.8.13
        /// return
        /// </summary>
        private void button_call_order_add_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            showDlgCallOrder(0);
        }

        /// <summary>
        /// Name	button_cid_list_ItemClick
        /// type	함수
        /// desc	최근 전화 목록 팝업창 표시 여부 토글
        /// Date	2018.8.16
        /// return
        /// </summary>
        private void button_cid_list_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Toggling needs the call list form's window to exist. Before its handle is created
            // the click does nothing.
            if (m_form_call_list == null || !m_form_call_list.IsHandleCreated)
                return;

            m_form_call_list.showToggleCIDListWindow();
        }


        /// <summary>
        /// Name	button_upload_customer_tel_num_list_ItemClick
        /// type	function
        /// desc	고객전화번호 엑셀 리스트 업로드 클릭 처리
        /// Date	2018-10-12
        /// return	
        /// </summary>
        private void button_upload_customer_tel_num_list_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Shown non-modally and owned by this form, so the main window stays usable while the
            // upload dialog is open.
            FormDlgCustomerUpload form_ = new FormDlgCustomerUpload(this, 0, 0, 0, 0);
            new KnFormLocateCenter(this, form_);
            form_.Show(this);
        }

        /// <summary>
        /// Name	button_show_notice_detail_ItemClick
        /// type	함수
        /// desc	공지탭에서 선택된 공지의 상세화면을 표시
        /// Date	2018.8.21
        /// return
        /// </summary>
        private void button_show_notice_detail_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Does nothing until the notice form has been created.
            if (m_form_notice == null)
                return;

            m_form_notice.showSelectedNoticeDetail();
        }

        /// <summary>
        /// Name		button_screen_setting_ItemClick
        /// type		함수
        /// desc		화면설정 창 호출
        /// Date		2018-08-30
        /// Return		
        /// </summary>
        private void button_screen_setting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog gets onCallbackFormDlg, so it can report setting changes back to this
            // form while it is open.
            FormDlgScreenSetting form_ = new FormDlgScreenSetting(this, onCallbackFormDlg);

            Enabled = false;
            form_.ShowDialog();
            Activate();
            Enabled = true;
        }

        /// <summary>
        /// Name	button_communication_settings_ItemClick
        /// type	함수
        /// desc	통신설정 창을 호출
        /// Date	2018.8.14
        /// return
        /// </summary>
        private void button_communication_settings_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The print output device is stopped while the communication settings are edited and
            // restarted at the end with whatever settings were saved.
            stopPrintOutputDevice();
            FormDlgCommunicationSetting form_ = new FormDlgCommunicationSetting(this);
            if (form_ != null)
            {
                Enabled = false;
                if (DialogResult.OK == form_.ShowDialog())
                {
                    // 프로그램 재시작.
                    if (form_.m_cid_hid_old_use || form_.m_cid_hid_new_use)
                    {
                        AppCore.Instance.Exit();
                        return;
                    }
                }
                Activate();

                Enabled = true;
            }
            startPrintOutputDevice();
        }

        /// <summary>
        /// Name	button_extern_order_input_setting_ItemClick
        /// type	함수
        /// desc	배차접수 창을 호출
        /// Date	2018.8.14
        /// return
        /// </summary>
        private void button_extern_order_input_setting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ModelDevice model_device_ = new ModelDevice();
            if (model_device_ == null)
                return;

            // Order-input parsing is paused during the dialog. Startup at the end always runs,
            // whether the dialog returned OK or not.
            stopOrderInputParsing();
            FormDlgExternOrderInputSetting form_ = new FormDlgExternOrderInputSetting(this);
            if (form_.ShowDialog() == DialogResult.OK)
            {
                // The raw-data option and the Baemin flag are taken only from a confirmed dialog.
                // The connection check and state refresh follow so the ribbon matches the new
                // flag.
                m_is_use_input_order_raw_data_save = form_._sendRawDataToServer;
                m_is_use_extern_api_baemin = model_device_.IsUseExternApiBaemin;
                checkConnectionExternApiBaemin();
                updateExternBaeminApiState();
            }

            // The auto-cancel settings are reread from config even on Cancel, so the in-memory
            // values always match what is stored. The minutes setting falls back to
            // TIMER_TICK_30_SECONDS when no value is stored.
            m_is_use_state_0_auto_cancel = model_device_.readConfigInt("RUNNING_ENVIROMENT",
                AppCore.Instance.LoginUserObj.m_login_id,
                "is_use_state_0_auto_cancel", 0);

            m_state_0_auto_cancel_min = model_device_.readConfigInt("RUNNING_ENVIROMENT",
                AppCore.Instance.LoginUserObj.m_login_id,
                "state_0_auto_cancel_min", TIMER_TICK_30_SECONDS);

            startOrderInputParsing();

        }

        /// <summary>
        /// Name	button_menu_setting_ItemClick
        /// type	함수
        /// desc	메뉴 설정 창을 호출
        /// Date	2018.8.14
        /// return
        /// </summary>
        private void button_menu_setting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormDlgMenuSetting form_ = new FormDlgMenuSetting(this);
            Enabled = false;
            form_.ShowDialog();
            Activate();

            // isUpdate is read after the dialog closes, so the flag records whether the menu was
            // changed during this session.
            m_menu_change_flag = form_.isUpdate;

            Enabled = true;
        }

        /// <summary>
        /// Name	button_delivery_memo_setting_ItemClick
        /// type	함수
        /// desc	배송메모 설정 창을 호출
        /// Date	2018.8.16
        /// return
        /// </summary>
        private void button_delivery_memo_setting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FormDlgDeliveryMemoSetting form_ = new FormDlgDeliveryMemoSetting(this);
            Enabled = false;
            form_.ShowDialog();
            Activate();
            Enabled = true;
        }

        /// <summary>
        /// Name	button_keyboard_ItemClick
        /// type	함수
        /// desc	OSK KB를 등장 시킨다.
        /// Date	2018-08-29
        /// return
        /// </summary>
        private void button_keyboard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int nRes = 0;
            ModelDevice model_device = new ModelDevice();
            string login_id_ = AppCore.Instance.LoginUserObj.m_login_id;
            if (model_device != null)
            {
                // check_keyboard selects the keyboard: 0, or no stored value, uses the Windows
                // on-screen keyboard. Any other value launches virtualKB.exe from the application
                // folder.
                nRes = model_device.readConfigInt("PROGRAM_SETUP", login_id_, "check_keyboard", 0);
            }

            try
            {
                if (nRes == 0)
                {
                    string winsxs_ = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "winsxs");
                    // On 64-bit Windows the osk.exe in the first winsxs folder matching
                    // amd64_microsoft-windows-osk_* is used. If no such folder exists, the path is
                    // empty, File.Exists fails and nothing is started.
                    string[] osk_dirs_ = Environment.Is64BitOperatingSystem && Directory.Exists(winsxs_) ? Directory.GetDirectories(winsxs_, "amd64_microsoft-windows-osk_*") : new string[0];
                    string osk64bit = osk_dirs_.Length > 0 ? Path.Combine(osk_dirs_[0], "osk.exe") : string.Empty;
                    string osk32bit = @"C:\Windows\System32\osk.exe";

                    string oskmodule = Environment.Is64BitOperatingSystem ? osk64bit : osk32bit;

                    if (File.Exists(oskmodule))
                    {
                        Process.Start(oskmodule);
                    }
                }
                else
                {
                    Process.Start(Application.StartupPath + @"\virtualKB.exe");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Name	bar_button_function_test_ItemClick
        /// type	함수
        /// desc	기능 테스트를 위해 테스트 폼을 호출한다.
        /// Date	2018-10-15
        /// return
        /// </summary>
        private void bar_button_function_test_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The test form is shown non-modally and owned by this form.
            new FormDlgTestOrderInput(this).Show(this);
        }

        /// <summary>
        /// Name	button_maintenance_ItemClick
        /// type	함수
        /// desc	각종 유지 보수 버튼 클릭시 SMS 인증번호 확인 후 각 다이얼로그를 처리하는 버튼 이벤트
        /// Date	2018-08-28
        /// return
        /// </summary>
        private void button_maintenance_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string device_uniqid = new ModelDevice().getDeviceUniqueID();
            // The session timeout settings open only after SMS verification for this login key and
            // device id returns OK. Any other dialog result stops here.
            if (new FormDlgSMSCertify(this, AppCore.Instance.LoginUserLoginKey, device_uniqid,
                true).ShowDialog() != DialogResult.OK)
                return;

            new FormDlgSessionTimeoutSetting(this).ShowDialog();
        }

        /// <summary>
        /// Name		button_waitcall_list_ItemClick
        /// type		이벤트 처리
        /// desc		실시간 배차 리스트 팝업 다이얼로그 표시
        /// Date		2018-09-22
        /// Return		
        /// </summary>
        private void button_waitcall_list_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Nothing is shown unless the operating state enables the wait-call list.
            bool call_state_flag_ = m_obj_company_operating_state.getCallStateFlag(ObjCompanyOperatingState.CALL_STATE_FLAG.WAIT_CALL_LIST_ENABLE);
            if (!call_state_flag_)
                return;

            // A new list form is built on every click. The share flag decides whether shared calls
            // are included.
            m_form_waitcall_list = new FormDlgWaitCallList(this, AppCore.Instance.LoginUserShopID,
                m_obj_company_operating_state.getCallStateFlag(ObjCompanyOperatingState.CALL_STATE_FLAG.WAIT_CALL_LIST_WITH_SHARE));

            // If a form of the same type is already open, only that one is moved next to the main
            // window (offset 400, 100) and redrawn. The newly built instance is not shown.
            foreach (Form form_ in Application.OpenForms)
            {
                if (form_.GetType() != m_form_waitcall_list.GetType())
                    continue;

                form_.Location = new System.Drawing.Point(Location.X + 400, Location.Y + 100);
                form_.Invalidate();
                return;
            }

            m_form_waitcall_list.Show();
            // Location is set after Show, so the position applies once the form window exists.
            m_form_waitcall_list.Location = new System.Drawing.Point(Location.X + 400, Location.Y + 100);
        }

        /// <summary>
        /// Name	button_table_list_ItemClick
        /// type	함수
        /// desc	배차리스트 접기/펼치기 버튼에 의해 호출됨. 배차 리스트 열고 닫기.
        /// Date	2018-09-10
        /// return
        /// </summary>
        private void button_table_list_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The ribbon button's checked state drives the panel. When shown, the panel is widened
            // to the full client width of the form hosting the dock manager.
            if (button_table_list.Checked)
            {
                dockPanel_table_list.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                
                dockPanel_table_list.Width = this.dockManager.Form.ClientSize.Width;
            }
            else
            {
                dockPanel_table_list.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
        }

        /// <summary>
        /// Name	ctr_btn_charge_cash_point_Click
        /// type	함수
        /// desc	적립금 충전 버튼 클릭 처리
        /// Date	2018-09-30
        /// return
        /// </summary>
        private void ctr_btn_charge_cash_point_Click(object sender, EventArgs e)
        {
            // The same dialog instance is brought to front and shown on each click.
            ChargeCashPointDialog.BringToFront();
            ChargeCashPointDialog.Show();
        }

        /// <summary>
        /// Name	ctr_btn_withdraw_cash_point_Click
        /// type	함수
        /// desc	현금인출
        /// Date	2022-12-19
        /// return
        /// </summary>
        private void ctr_btn_withdraw_cash_point_Click(object sender, EventArgs e)
        {
            RequestCashPointDialog.BringToFront();
            RequestCashPointDialog.Show();
        }

        /// <summary>
        /// Name		setControlShopObject
        /// type		함수
        /// desc		로그인된 가맹점 정보를 화면에 출력
        /// Date		2018-09-14
        /// Return		
        /// </summary>
        public void setControlShopObject()
        {
            // 영업 상태 표시줄의 정보 갱신
            bool bConfigFlag = AppCore.Instance.LoginShopObj.getShopConfigFlag(ObjShop.SHOP_CONFIG_FLAG.CASH_ORDER_RECV_DRIVER_CASH);
            // The label shows whether cash orders are collected as reserve points or as cash,
            // based on the shop config flag.
            label_shop_config_flag.Text = bConfigFlag == true ? "현금 결제시 [적립금]으로 수금" : "현금 결제시 [현금]으로 수금";

            // The delivery list form must already exist here, because initControl is called with
            // no null check.
            m_form_delivery_list.initControl();

            //가상계좌출력
            string vaccount_numRep = AppCore.Instance.LoginShopObj.vaccount_num.Trim();
            string vaccount_bank_Name = AppCore.Instance.LoginShopObj.vaccount_bank_name;

            // With no account number the caption shows only the label, and the method returns.
            if (string.IsNullOrWhiteSpace(vaccount_numRep))
            {
                status_vaccount_num.Caption = "가상계좌:";
                return;
            }

            // Only a 14-character number is formatted, split 4-4-6 with the bank name in brackets.
            // For example, 12345678901234 becomes 1234-5678-901234. Any other length leaves the
            // previous caption unchanged.
            if (vaccount_numRep.Length == 14)
            {
                status_vaccount_num.Caption = "가상계좌: " + vaccount_numRep.Substring(0, 4) + "-" + vaccount_numRep.Substring(4, 4) + "-" + vaccount_numRep.Substring(8, 6) + "[" + vaccount_bank_Name + "]";
            }
        }


        /// <summary>
        /// Shows or hides ribbon buttons and the operating-time group according to the logged-in
        /// company's config flags.
        /// </summary>
        public void setControlCompanyObject()
        {
            // 배차 거절 기사 버튼 표시 여부
            bool using_shop_deny_driver_shop_able_ = AppCore.Instance.LoginCompanyObj.getCompanyConfigFlag(ObjCompany.COMPANY_CONFIG_FLAG.USING_SHOP_DENY_DRIVER_SHOP_ABLE);
            button_DenyDriverList.Visibility = using_shop_deny_driver_shop_able_ ? BarItemVisibility.Always : BarItemVisibility.Never;

            //현금인출(입점사)
            bool withdraw_able_ = AppCore.Instance.LoginCompanyObj.getCompanyConfigFlag(ObjCompany.COMPANY_CONFIG_FLAG.WITHDRAW_ABLE);
            bool is_use_shopr_cash_point_withdraw_ = AppCore.Instance.LoginCompanyObj.getCompanyShopConfigFlag(ObjCompany.COMPANY_SHOP_CONFIG_FLAG.IS_USE_SHOP_CASH_POINT_WITHDRAW);
            // Withdrawal requires both the company flag and the company-shop flag. The button is
            // hidden and disabled together.
            ctr_btn_withdraw_cash_point.Enabled = withdraw_able_ && is_use_shopr_cash_point_withdraw_;
            ctr_btn_withdraw_cash_point.Visible = withdraw_able_ && is_use_shopr_cash_point_withdraw_;

            //카드충전(입점사)
            bool is_hide_shop_cash_card_charge_ = !AppCore.Instance.LoginCompanyObj.getCompanyShopConfigFlag(ObjCompany.COMPANY_SHOP_CONFIG_FLAG.IS_HIDE_SHOP_CASH_CARD_CHARGE);
            ctr_btn_charge_cash_point.Enabled = is_hide_shop_cash_card_charge_;
            ctr_btn_charge_cash_point.Visible = is_hide_shop_cash_card_charge_;

            if (AppCore.Instance.LoginCompanyObj.m_operating_time_show_to_shop != 1)
            {   // 상점에 표시하지 안는 설정인 경우
                ribbonPageGroupOperationTime.Visible = false;
            }
            else
            {   // 상점에 표시하는 설정인 경우
                // Operating times are stored as HHMM integers. /100 gives hours and %100 gives
                // minutes, added to a base date for formatting. For example, 930 becomes 09:30 and
                // 1805 becomes 18:05. A value of 2400 rolls into the next day and shows 00:00.
                DateTime baseDT_ = new DateTime(1, 1, 1);
                string strTime_f_ = string.Empty;
                DateTime tempDT_ = baseDT_.AddHours(AppCore.Instance.LoginCompanyObj.m_operating_time_f / 100)
                                    .AddMinutes(AppCore.Instance.LoginCompanyObj.m_operating_time_f % 100);
                strTime_f_ = tempDT_.ToString("HH:mm");

                string strTime_t_ = string.Empty;
                tempDT_ = baseDT_.AddHours(AppCore.Instance.LoginCompanyObj.m_operating_time_t / 100)
                                    .AddMinutes(AppCore.Instance.LoginCompanyObj.m_operating_time_t % 100);
                strTime_t_ = tempDT_.ToString("HH:mm");

                textedit_operation_time.EditValue = string.Format("{0}~{1}", strTime_f_, strTime_t_);
                ribbonPageGroupOperationTime.Visible = true;
            }
        }

        /// <summary>
        /// Name		setControlCompanyOperatingState
        /// type		함수
        /// desc		회사 영업 상태 정보를 화면에 출력
        /// Date		2018-09-22
        /// Return		
        /// </summary>
        private void setControlCompanyOperatingState()
        {
            // DB에서 타운센터 영업 상태 정보를 얻는다.
            m_obj_company_operating_state.loadFromDB();

            // The STATE_VIEW flag controls the whole order-state group and the wait-call button.
            // The individual counters and pickup time have their own sub-flags below.
            bool call_state_flag_ = m_obj_company_operating_state.getCallStateFlag(ObjCompanyOperatingState.CALL_STATE_FLAG.STATE_VIEW);

            if (call_state_flag_)
            {
                ribbonPageGroupOrderState.Visible = true;
                button_waitcall_list.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

                if (m_obj_company_operating_state.getCallStateFlag(ObjCompanyOperatingState.CALL_STATE_FLAG.MIN_PICKUP_TIME_VIEW))
                {
                    // -1 and 999 are treated as no pickup time to show, so the item is hidden for
                    // them.
                    if (m_obj_company_operating_state.work_delay_time == -1 || m_obj_company_operating_state.work_delay_time == 999)
                        bar_min_pickup_time.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                    else
                    {
                        bar_min_pickup_time.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                        bar_min_pickup_time.Caption = string.Format("픽업시간: {0}", m_obj_company_operating_state.work_delay_time);
                    }
                }
                else
                    bar_min_pickup_time.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

                bar_wait_count.Visibility = m_obj_company_operating_state.getCallStateFlag(ObjCompanyOperatingState.CALL_STATE_FLAG.WAIT_COUNT_VIEW) ? BarItemVisibility.Always : BarItemVisibility.Never;
                bar_running_count.Visibility = m_obj_company_operating_state.getCallStateFlag(ObjCompanyOperatingState.CALL_STATE_FLAG.RUNNING_COUNT_VIEW) ? BarItemVisibility.Always : BarItemVisibility.Never;
            }
            else
            {
                ribbonPageGroupOrderState.Visible = false;
                button_waitcall_list.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }

            // 영업 상태 표시줄의 정보 갱신
            string strInfo = string.Empty;
            // -1 leaves the notice empty. 0 means immediate pickup, 999 means no pickup within 90
            // minutes, and any other value is shown as minutes. For example, 15 gives "[15분이내
            // 픽업가능!]".
            if(m_obj_company_operating_state.work_delay_time > -1)
            {
                switch (m_obj_company_operating_state.work_delay_time)
                {
                    case 0:
                        strInfo = "[즉시 픽업가능!]";
                        break;
                    case 999:
                        strInfo = "[90분이내 픽업불가!]";
                        break;
                    default:
                        strInfo = string.Format("[{0}분이내 픽업가능!]", m_obj_company_operating_state.work_delay_time);
                        break;
                }
            }
            // A non-empty shop notice is bracketed in front of the pickup text, for example
            // "[notice][즉시 픽업가능!]".
            label_shop_notify.Text = string.IsNullOrEmpty(m_obj_company_operating_state.shop_notify_text) ? strInfo :
                string.Format("[{0}]{1}", m_obj_company_operating_state.shop_notify_text, strInfo);
        }

        /// <summary>
        /// Name		setControlCompanyTodayOrderState
        /// type		함수
        /// desc		회사 오늘 오더 상태 정보를 화면에 출력
        /// Date		2018-09-22
        /// Return		
        /// </summary>
        private void setControlCompanyTodayOrderState()
        {
            // The flags are read from the operating state last loaded by
            // setControlCompanyOperatingState. This method does not reload it.
            bool call_state_flag_ = m_obj_company_operating_state.getCallStateFlag(ObjCompanyOperatingState.CALL_STATE_FLAG.STATE_VIEW);

            if (!call_state_flag_)
                return;

            // DB에서 타운센터 오늘 오더 상태 정보를 얻는다.
            m_obj_company_today_order_state.loadFromDB(m_obj_company_operating_state.getCallStateFlag(ObjCompanyOperatingState.CALL_STATE_FLAG.WAIT_CALL_LIST_WITH_SHARE));

            bar_wait_count.Caption = string.Format("대기콜수: {0}", m_obj_company_today_order_state.order_count_wait);
            bar_running_count.Caption = string.Format("진행콜수: {0}", m_obj_company_today_order_state.order_count_running);
        }

        /// <summary>
        /// Name		setControlShopCashPoint
        /// type		함수
        /// desc		가맹점의 캐시 포인트 정보를 화면에 출력
        /// Date		2018-09-30
        /// Return		
        /// </summary>
        public void setControlShopCashPoint()
        {
            try
            {
                // The connection is disposed by the using block. A failed open returns silently
                // and leaves the previous amount on screen.
                using (ModelDBServer.MyDbConnection conn_ = ModelDBServer.getConnection())
                {
                    if(!conn_.openDB())
                        return;

                    conn_.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn_.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    // The procedure is called with the login key and shop id, and only the first
                    // row is used. A null result or no rows leaves everything unchanged.
                    DataRow row = conn_.execDatatableProcedure("csp_CashPoint")?.AsEnumerable().FirstOrDefault();
                    if (row == null)
                        return;

                    // The amount is stored on the shop object as well as shown, so other code
                    // reading shop_cash_amount sees the refreshed balance.
                    int point_amount_ = KnUtil.parseInt32(row["point_amount"].ToString());

                    AppCore.Instance.LoginShopObj.shop_cash_amount = point_amount_;

                    // 영업 상태 표시줄의 정보 갱신
                    status_shop_cash_amount.Caption = "적립금: " + point_amount_.formatMoney() + "원";
                }
            }
            catch (Exception exception)
            {
                // Database errors are reported as non-fatal, and the caption keeps its last value.
                AppCore.detectException(exception.Message, false, false);
            }
        }
    }
}
