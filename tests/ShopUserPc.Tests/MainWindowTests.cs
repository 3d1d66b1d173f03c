/*
 * Drives the shop program's dialogs and its main window from xUnit tests: each test calls private
 * handlers and reads private fields by name through Reflect, writes or removes database rows with
 * small parameterized MySQL helpers, and asserts on what the forms show, which message boxes they
 * raise and which rows they store. Every test in the "program" collection runs one after another
 * and shares one database, one ProgramFixture and one FormMain. So each test puts back, in a
 * finally block or a disposable helper, the rows, flags and fields it changed. The static
 * MainWindow class starts FormMain once per process and hands work to its UI thread with Invoke.
 * Any step that touches the window or its lists goes through Ui, UiCatching or WaitFor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelleNor.ShopUserPc;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.FormPopup;
using BelleNor.ShopUserPc.FormView;
using BelleNor.ShopUserPc.Manager;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using DevExpress.XtraBars;
using MySqlConnector;
using Xunit;

namespace ShopUserPc.Tests
{
    // The main window and what it starts: FormMain as AppCore.SetAppMode(Main) creates
    // it after the login, on the tests' UI thread, against the running stand-ins.
    [Collection("program")]
    public class MainWindowTests
    {
        /// <summary>
        /// The fixture xUnit shares across the collection; the tests use it only for RequestLogin,
        /// which returns the login row that ObjLoginUser.setObj takes.
        /// </summary>
        private readonly ProgramFixture m_program;

        /// <summary>
        /// xUnit builds a new instance for each test and passes in the same fixture each time, so
        /// nothing here survives between tests.
        /// </summary>
        public MainWindowTests(ProgramFixture _program)
        {
            m_program = _program;
        }

        // ---- A. start, login, update, session ------------------------------------------------------------------------

        [Fact]
        public void UpdateFindsTheTenantsSetupFileAndRefusesWhenNoneIsRegistered()
        {
            // The dialog is built through MainWindow.Ui, so its handle belongs to the window's UI
            // thread; this first call also starts FormMain if no earlier test did. Before any
            // setup file is registered for the tenant, the lookup must throw.
            var dlg = MainWindow.Ui(() => new FormDlgUpdate(null, AppCore.Instance.WebRestApiUrl + "/legacy/object", AppCore.Instance.ApplicationBrandCode, "1.0.0.0", true, ""));
            var refused = Assert.Throws<Exception>(() => Reflect.Call(dlg, "requestSetupFileUrl"));
            Assert.Equal("설치 파일이 등록되지 않았습니다.", refused.Message);

            // A GUID in the name keeps repeated runs and leftovers from clashing, and lets the
            // cleanup delete exactly this file.
            string name = "setup-" + Guid.NewGuid().ToString("N") + ".exe";
            string file = Path.Combine(BackendFilesFolder, "setup", name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "설치 파일");
            // Registers the file for the tenant whose app_key is this program's brand code, so the
            // dialog's next lookup can resolve it.
            Sql("UPDATE tenant SET app_setup_file = @f WHERE app_key = @k", ("@f", name), ("@k", AppCore.Instance.ApplicationBrandCode));
            try
            {
                // The expected address joins the download base and the setup folder with a single
                // slash even when the base already ends in '/': TrimEnd removes it before
                // "/setup/" is added.
                Assert.Equal(AppCore.Instance.WebRestDownUri.TrimEnd('/') + "/setup/" + name, Reflect.Call(dlg, "requestSetupFileUrl"));

                // the download itself (WebClient into %TEMP%, then run the setup program and exit) can't run inside the
                // tests: see the report
            }
            finally
            {
                // Puts the tenant back in the state the first assertion relied on, so the refusal
                // holds again on the next run.
                Sql("UPDATE tenant SET app_setup_file = '' WHERE app_key = @k", ("@k", AppCore.Instance.ApplicationBrandCode));
                File.Delete(file);
                // Removes the whole files folder only when no file is left anywhere under it, so
                // files another test placed there are kept.
                if (!Directory.EnumerateFileSystemEntries(BackendFilesFolder, "*", SearchOption.AllDirectories).Any(File.Exists))
                    Directory.Delete(BackendFilesFolder, true);
            }
        }

        [Fact]
        public void SavedPasswordAndAutoStartComeBackAtTheNextLogin()
        {
            // The snapshot is taken here and restored at the end of the block, so the saved login
            // data written below never reaches the next test.
            using (new LocalConfigRestore())
            {
                // A dialog with no owner; its constructor is where the saved id, password and
                // check boxes are read back, as the dialogs built further down show.
                var login = new FormDlgLogin(null);
                ((CheckBox)Reflect.Get(login, "CtrlChk_AutoStart")).Checked = true;   // auto start saves the password too
                // The private save is called directly with the fixture's credentials, in place of
                // a real login round trip.
                Reflect.Call(login, "saveLastLoginData", ProgramFixture.LoginId, ProgramFixture.LoginPw);

                // Reads the raw stored value from the same config section and key that the dialog
                // uses, so the test can compare it with the plain password.
                string saved = new ModelDevice().readConfigString("RUNNING_ENVIROMENT", "pc_login_pw", "");
                Assert.NotEqual(ProgramFixture.LoginPw, saved);   // kept encrypted
                Assert.NotEmpty(saved);

                // A second dialog re-reads the config during construction; it must fill both text
                // boxes, tick save-password and arm the automatic login.
                var next = new FormDlgLogin(null);
                Assert.Equal(ProgramFixture.LoginId, ((Control)Reflect.Get(next, "CtrlTxt_UserID")).Text);
                Assert.Equal(ProgramFixture.LoginPw, ((Control)Reflect.Get(next, "CtrlTxt_UserPW")).Text);
                Assert.True(((CheckBox)Reflect.Get(next, "CtrlChk_SavePassword")).Checked);
                Assert.True((bool)Reflect.Get(next, "m_is_auto_login"));

                // a password saved on another PC (or damaged) can't be read: it is asked again, no auto login
                new ModelDevice().writeConfigString("RUNNING_ENVIROMENT", "pc_login_pw", Convert.ToBase64String(new byte[48]));
                // After the stored value is overwritten with bytes that do not decrypt, the
                // constructor must leave the password box empty and turn automatic login off.
                var other = new FormDlgLogin(null);
                Assert.Equal("", ((Control)Reflect.Get(other, "CtrlTxt_UserPW")).Text);
                Assert.False((bool)Reflect.Get(other, "m_is_auto_login"));
            }
        }

        [Fact]
        public void ClearingAutoStartKeepsTheSavedPassword()
        {
            using (new LocalConfigRestore())
            {
                // Auto start is ticked so that saveLastLoginData stores the password and registers
                // the start-up entry, which the clearing call below has to undo.
                var login = new FormDlgLogin(null);
                ((CheckBox)Reflect.Get(login, "CtrlChk_AutoStart")).Checked = true;
                Reflect.Call(login, "saveLastLoginData", ProgramFixture.LoginId, ProgramFixture.LoginPw);

                // The static clear runs without a dialog instance, as the program calls it from
                // outside the login form.
                FormDlgLogin.clearAutoProgramStart();

                // A fresh dialog has to show auto start unticked and no automatic login, yet still
                // fill the saved password.
                var next = new FormDlgLogin(null);
                Assert.False(((CheckBox)Reflect.Get(next, "CtrlChk_AutoStart")).Checked);
                Assert.False((bool)Reflect.Get(next, "m_is_auto_login"));
                Assert.Equal(ProgramFixture.LoginPw, ((Control)Reflect.Get(next, "CtrlTxt_UserPW")).Text);
                // OpenSubKey returns null when the Run key is missing, hence the null-conditional:
                // either no key or no value named after the app title passes.
                using (var run = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                    Assert.Null(run?.GetValue(AppCore.Instance.AppTitle));
            }
        }

        [Fact]
        public void IdentityVerificationIsRequestedThenWaitsThenIsDone()
        {
            // shop02 logs in: the login's check opens the identity dialog with the name, phone and birthday the login
            // returned; 확인 sends them, the first status is "waiting", the second "done" and the dialog ends verified
            ObjLoginUser user = AppCore.Instance.LoginUserObj;
            // Logs in as shop02 through the fixture; the returned row carries the name, phone and
            // birthday that the identity dialog is opened with.
            DataRow shop02 = m_program.RequestLogin("shop02", "shop02!");
            try
            {
                // setObj changes the shared AppCore login user, which other tests read, so the
                // finally block logs it back in as the fixture's account.
                Assert.True(user.setObj(shop02));
                using (var login = new FormDlgLogin(null))
                using (var ui = new SettingsCashMessageTests.Ui())
                {
                    // Captured from inside the handler so the assertion after the check can read
                    // the dialog's final DialogResult.
                    FormDlgCertifyIdentity shown = null;
                    // When the identity dialog appears, the handler presses confirm through its
                    // private click handler; if the dialog is still visible afterwards, it is
                    // closed as a user who gives up would.
                    ui.When<FormDlgCertifyIdentity>(dlg =>
                    {
                        Reflect.Call(shown = dlg, "CtrlBtn_Confirm_Click", null, EventArgs.Empty);
                        if (dlg.Visible)
                            dlg.Close();   // not verified: the user gives up
                    });
                    ui.When<FormDlgTermAgreement>(dlg => dlg.Close());   // the terms shop02 has yet to agree to come next
                    // Runs the same private check the login runs after a successful login, on the
                    // shared user and shop02's row.
                    Reflect.Call(login, "checkAdditionalCertification", user, shop02);

                    // OK is asserted only on the dialog the handler saw; a null shown fails the
                    // assertion, because the null-conditional yields null.
                    Assert.Equal(DialogResult.OK, shown?.DialogResult);
                    // Both the waiting message and the done message must have been shown, which
                    // proves the status was polled at least twice.
                    Assert.Contains(ui.Messages, m => m.Contains("인증이 완료되지 않았습니다."));
                    Assert.Contains(ui.Messages, m => m.Contains("본인인증이 완료되었습니다."));
                }
            }
            finally
            {
                // Writes shop02's verification type back and restores the shared login user to the
                // fixture's account, whatever the check above did.
                Sql("UPDATE shop_user SET verification_type = 7 WHERE login_id = 'shop02'");
                user.setObj(m_program.RequestLogin(ProgramFixture.LoginId, ProgramFixture.LoginPw));
            }

            // a request whose data are not the user's record, or for no user, is refused with the service's message
            var kakao = Enum.Parse(typeof(FormDlgCertifyIdentity).GetNestedType("IdentityServiceProvider", BindingFlags.Public | BindingFlags.NonPublic), "Kakao");
            // Shop receiver 3002 with a phone, name and birthday that do not match the stored
            // record; the request must fail with the mismatch message.
            var other = new FormDlgCertifyIdentity(null, FormDlgCertifyIdentity.ReceiverType.Shop, 3002, "010-2000-2002", "김점장", "19990101");
            var refused = Assert.Throws<Exception>(() => Reflect.Call(other, "RequestIdentityCertification", kakao));
            Assert.Equal("본인 정보(이름, 휴대폰 번호, 생년월일)가 일치하지 않습니다.", refused.Message);
            // Id 999999 belongs to no user, so the request must fail with the not-registered
            // message.
            var stranger = new FormDlgCertifyIdentity(null, FormDlgCertifyIdentity.ReceiverType.Shop, 999999, "010-0000-0000", "홍길동", "19800101");
            refused = Assert.Throws<Exception>(() => Reflect.Call(stranger, "RequestIdentityCertification", kakao));
            Assert.Equal("등록되지 않은 사용자입니다.", refused.Message);
        }

        [Fact]
        public void NewTermIsListedUntilAgreed()
        {
            // Eight hex characters of a GUID make the title unique, so the row found below can
            // only be this test's.
            string title = "테스트 약관 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The start time is set one minute in the past so the term is already in force when it
            // is loaded; SqlInsert returns the new auto-increment id for the cleanup.
            long nid = SqlInsert("INSERT INTO terms (term_user_type_flag, extra_flag, terms_type_cd, terms_url, terms_title, terms_version, start_datetime) " +
                                 "VALUES (2, 0, 1, 'http://127.0.0.1:18080/terms/service.html', @t, 1, NOW() - INTERVAL 1 MINUTE)", ("@t", title));
            try
            {
                // Single fails if any other unagreed term is left, for example one a failed
                // earlier run did not delete.
                ObjUserTerm term = ObjUserTerm.loadFromDB(AppCore.Instance.LoginUserLoginKey).Single();   // the seeded ones are agreed
                Assert.Equal(title, term.terms_title);
                Assert.True(term.IsMedetary);

                // The catcher closes whatever message box the save shows, so the call returns
                // without a user.
                using (var boxes = new MessageBoxCatcher())
                    Assert.True(term.SaveAgreementToDB());
                // Once agreed, the term drops out of the unagreed list, leaving it empty again.
                Assert.Empty(ObjUserTerm.loadFromDB(AppCore.Instance.LoginUserLoginKey));
            }
            finally
            {
                // Agreement rows go first, so no agreement is left pointing at a term that is
                // gone.
                Sql("DELETE FROM terms_agreement WHERE terms_nid = @n", ("@n", nid));
                Sql("DELETE FROM terms WHERE terms_nid = @n", ("@n", nid));
            }
        }

        [Fact]
        public void TaxAgreementSetsTheShopFlagTheMainWindowChecks()
        {
            try
            {
                // The dialog is built and clicked on the UI thread, where its controls live.
                var dlg = MainWindow.Ui(() => new FormDlgShopTaxManagementAgreeement());
                MainWindow.Ui(() => Reflect.Call(dlg, "ctr_btn_save_Click", null, EventArgs.Empty));
                Assert.Equal(DialogResult.OK, MainWindow.Ui(() => dlg.DialogResult));

                // A separate ObjLoginUser is filled from a fresh login, so the check reads the
                // flag from the database without touching the shared login user.
                var user = new ObjLoginUser();
                user.setObj(m_program.RequestLogin(ProgramFixture.LoginId, ProgramFixture.LoginPw));
                // The save must have set bit 0x1000000 in the shop's config flag.
                Assert.NotEqual(0, user.m_shop_config_flag & 0x1000000);
            }
            finally
            {
                // Clears the same bit (16777216 is 0x1000000) for shop 2001 only, leaving every
                // other bit of the flag as it was.
                Sql("UPDATE shop SET shop_config_flag = shop_config_flag & ~16777216 WHERE shop_id = 2001");
            }
        }

        [Fact]
        public void VanAgreementIsSavedThroughItsStartUpDialog()
        {
            // The returned req_id is what tells this test's agreement dialog apart from those of
            // any other open requests.
            long req = SqlInsert("INSERT INTO shop_van_agreement (shop_id, van_company_name, biz_name, biz_num, biz_ceo_name) " +
                                 "VALUES (2001, '테스트 VAN', '맛나치킨 역삼점', '120-12-34567', '최사장')");
            try
            {
                var messages = new List<string>();
                // The check opens modal dialogs and only returns after they close, so the whole
                // step runs on the UI thread and a WinForms timer, ticking inside the modal loop,
                // plays the user.
                MainWindow.Ui(() =>
                {
                    // each not yet agreed request opens its dialog: the test's one is agreed, the others closed
                    var answer = new System.Windows.Forms.Timer { Interval = 200 };
                    // Every 200 ms, each visible agreement dialog is handled; the list is copied
                    // with ToList because closing forms changes Application.OpenForms.
                    answer.Tick += (s, e) =>
                    {
                        foreach (var van in Application.OpenForms.OfType<FormDlgShopPaymentVanCompanyAgreement>().Where(f => f.Visible).ToList())
                        {
                            var agreement = (ObjShopPaymentVanCompanyAgreement)Reflect.Get(van, "m_obj_agreement");
                            // Only the dialog bound to this test's request is agreed. Every other
                            // dialog is closed so the check can move on to the next request.
                            if (agreement.req_id == req)
                            {
                                using (var boxes = new MessageBoxCatcher())
                                {
                                    Reflect.Call(van, "ctr_btn_agree_Click", null, EventArgs.Empty);   // not ticked: refused
                                    ((CheckBox)Reflect.Get(van, "ctr_chk_agree")).Checked = true;
                                    // With the box ticked, the same click stores the agreement and
                                    // shows the saved message.
                                    Reflect.Call(van, "ctr_btn_agree_Click", null, EventArgs.Empty);
                                    // Texts from both clicks are kept, so the refusal and the
                                    // success can be asserted after the UI step returns.
                                    messages.AddRange(boxes.Messages);
                                }
                            }
                            else
                                Reflect.Call(van, "ctr_btn_close_Click", null, EventArgs.Empty);
                        }
                    };
                    // The timer has to run before the call, because the call blocks inside the
                    // dialogs' modal loops until they close.
                    answer.Start();
                    MainWindow.Call("checkShopPaymentVanCompanyAgreement");
                    answer.Dispose();
                });

                Assert.Contains(messages, m => m.Contains("동의 내용을 확인하고 '동의합니다' 를 선택해 주세요."));
                Assert.Contains(messages, m => m.Contains("결제 VAN사 이용 동의가 저장되었습니다."));
                // SqlScalar turns the value into a long, so the expected 1 is written as 1L to
                // match.
                Assert.Equal(1L, SqlScalar("SELECT shop_agreement_flag FROM shop_van_agreement WHERE req_id = @r", ("@r", req)));
            }
            finally
            {
                Sql("DELETE FROM shop_van_agreement WHERE req_id = @r", ("@r", req));
            }
        }

        [Fact]
        public void SessionWarnsThenTimesOutAndRefreshPostponesIt()
        {
            // A manager of its own, separate from the one the main window uses, so its short
            // timeout cannot log anything out.
            var session = new SessionManager();
            var events = new List<string>();
            // The handlers lock the list because the manager raises its events from timer
            // callbacks while the test thread reads the list.
            session.OnIntervalElapsed += (s, e) => { lock (events) events.Add("interval"); };
            session.OnTimeoutWarningElapsed += (s, e) => { lock (events) events.Add("warning"); };
            session.OnTimeoutElapsed += (s, e) => { lock (events) events.Add("timeout"); };
            try
            {
                // The argument is in seconds: 3 s of timeout.
                session.Initialize(3);   // shorter than the one-minute warning: warned at once
                // After 1.5 s, Refresh must reset the countdown: at least 2 of the 3 seconds
                // remain and no timeout is required yet.
                Thread.Sleep(1500);
                session.Refresh();
                Assert.True(session.RemainingTimeoutSeconds >= 2);
                Assert.False(session.IsRequiringTimeout);
                // Polls every 100 ms for at most 80 rounds, about 8 s, until the manager asks for
                // the timeout.
                for (int i = 0; i < 80 && !session.IsRequiringTimeout; i++)
                    Thread.Sleep(100);
                Assert.True(session.IsRequiringTimeout);
                // A short extra wait lets events still running on timer threads finish before the
                // list is read.
                Thread.Sleep(300);
                lock (events)
                {
                    Assert.Contains("interval", events);
                    // The warning must have come before the timeout.
                    Assert.True(events.IndexOf("warning") < events.IndexOf("timeout"));
                    // The timeout event fires exactly once, even though its timer keeps running
                    // until Dispose.
                    Assert.Single(events, e => e == "timeout");
                }
                session.Refresh();   // too late: a timed-out session stays timed out
                Assert.True(session.IsRequiringTimeout);
                Assert.Equal(0, session.RemainingTimeoutSeconds);
            }
            finally
            {
                // Disposed in finally so its timers stop even when an assertion above failed.
                session.Dispose();
            }
        }

        [Fact]
        public void ExitAsksFirstThenSavesTheLayoutAndWindowState()
        {
            // Makes sure the window exists before its layout files are deleted.
            MainWindow.Get();
            // Deleting both layout files first means that finding them later proves releaseForm
            // wrote them.
            string layout = Path.Combine(Application.StartupPath, "layout");
            foreach (string name in new[] { "FormMaindock.xml", "FormMaintabbed2.xml" })
                File.Delete(Path.Combine(layout, name));
            var device = new ModelDevice();
            // 99 is no FormWindowState value, so if it is still there after the cancelled close,
            // nothing was saved.
            device.writeConfigLong("PROGRAM_SETUP", ProgramFixture.LoginId, "window_state", 99);

            // the close box asks; the closed message box is no "yes": the window stays
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // UiCatching closes the confirmation box without a yes, which the handler treats as a
            // refusal and answers by setting Cancel.
            List<string> asked = MainWindow.UiCatching(() => MainWindow.Call("FormMain_FormClosing", null, closing));
            Assert.Contains(asked, m => m.Contains("프로그램을 종료 하시겠습니까?"));
            Assert.True(closing.Cancel);
            Assert.Equal(99, device.readConfigInt("PROGRAM_SETUP", ProgramFixture.LoginId, "window_state", 0));

            try
            {
                MainWindow.Ui(() => MainWindow.Call("releaseForm"));   // what the confirmed close does after stopping the threads
                FormWindowState state = MainWindow.Ui(() => MainWindow.Get().WindowState);
                // The stored value is the window's current state as an integer, read on the UI
                // thread.
                Assert.Equal((int)state, device.readConfigInt("PROGRAM_SETUP", ProgramFixture.LoginId, "window_state", 99));
                Assert.True(File.Exists(Path.Combine(layout, "FormMaindock.xml")));
                Assert.True(File.Exists(Path.Combine(layout, "FormMaintabbed2.xml")));
                // releaseForm also switches the application mode to Exit.
                Assert.Equal(AppCore.ApplicationLaunchMode.Exit, AppCore.Instance.CurrentAppMode);
            }
            finally
            {
                // The mode is set back to Main by reflection through its property, so the
                // following tests see a running main window again.
                typeof(AppCore).GetProperty("CurrentAppMode").SetValue(AppCore.Instance, AppCore.ApplicationLaunchMode.Main);
            }
        }

        [Fact]
        public void RemoteSupportAddressComesFromTheTenantAndIsMissedWithout()
        {
            MainWindow.Get();
            // The address is kept so the finally block can put it back exactly.
            string url = AppCore.Instance.RemoteHelperUrl;
            Assert.Equal(AppCore.Instance.WebRestApiUrl, url);   // the stand-in answers b_remote with its own address
            // The property is set by reflection so the test can blank it for the click.
            PropertyInfo remote = typeof(AppCore).GetProperty("RemoteHelperUrl");
            try
            {
                // With an empty address, the remote-help click must show the not-found message
                // instead of opening anything.
                remote.SetValue(AppCore.Instance, "");
                List<string> messages = MainWindow.UiCatching(() => MainWindow.Call("btn_remote_help_ItemClick", null, null));
                Assert.Contains(messages, m => m.Contains("원격지원 주소를 찾지 못하였습니다."));
            }
            finally
            {
                remote.SetValue(AppCore.Instance, url);
            }
        }

        [Fact]
        public void ServerShutdownPushSetsTheMainWindowsExitFlag()
        {
            MainWindow.Get();
            // The login key identifies this program's session row, which the test moves to another
            // shop and back.
            string key = AppCore.Instance.LoginUserLoginKey;
            const int isolated_shop = 990013;   // the push goes to this connection only, not to other programs of shop 2001
            // The watch-dog is stopped before the sync server is restarted by hand; the finally
            // block restarts it with 1000 passed as its argument.
            MainWindow.Ui(() => MainWindow.Call("stopWatchDogTimer"));
            try
            {
                // The session row is moved to the isolated shop id just long enough for the
                // restarted sync server to read it.
                Sql("UPDATE session SET shop_id = @s WHERE login_key = @k", ("@s", isolated_shop), ("@k", key));
                // startSyncServer is run on the UI thread; the loop below then waits for it to
                // report running.
                MainWindow.Ui(() => MainWindow.Call("startSyncServer"));
                Assert.True(MainWindow.WaitFor(() => ((ModelSyncServer)MainWindow.Field("m_sync_server")).isRunning()));
                Thread.Sleep(1500);   // the server reads the session at the log-in packet
                // The session goes back to shop 2001 at once; the connection keeps the isolated id
                // it was registered with.
                Sql("UPDATE session SET shop_id = 2001 WHERE login_key = @k", ("@k", key));

                // as the agency's admin: a SHUTDOWN_CLIENT job row for the shop
                SqlInsert("INSERT INTO job_log (job_target, job_type, company_id, shop_id, data_key) VALUES (41, 901, 1001, @s, 0)", ("@s", isolated_shop));
                // Each poll processes the packet events waiting in the queue, then reads whether a
                // push asked the window to exit; WaitFor gives up after 20 s.
                Assert.True(MainWindow.WaitFor(() =>
                {
                    MainWindow.Call("procPacketEvent");
                    return (bool)MainWindow.Field("m_is_exit_app_with_system_message");
                }));
                // The push fills the window's system message with the shutdown head and body
                // asserted below.
                var message = (ObjSystemMessageToClient)MainWindow.Field("m_obj_system_message");
                Assert.Equal("시스템 종료", message.message_head);
                Assert.Equal("시스템 요청에 의해 클라이언트를 종료 합니다.", message.message_body);
            }
            finally
            {
                // Restores the session, clears the exit flag so the window does not act on it, and
                // restarts the sync server and the watch-dog on the UI thread.
                Sql("UPDATE session SET shop_id = 2001 WHERE login_key = @k", ("@k", key));
                MainWindow.Ui(() =>
                {
                    typeof(FormMain).GetField("m_is_exit_app_with_system_message", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(MainWindow.Get(), false);
                    MainWindow.Call("startSyncServer");
                    MainWindow.Call("startWatchDogTimer", 1000);
                });
            }
        }

        // ---- B. main window and lists ---------------------------------------------------------------------------------

        [Fact]
        public void MainWindowShowsItsPagesTodaysOrdersAndCalls()
        {
            // Getting the window first guarantees it exists before its ribbon is read.
            FormMain main = MainWindow.Get();
            // Page texts are trimmed and compared in ribbon order, so both the set of pages and
            // their order are checked.
            string[] pages = MainWindow.Ui(() => main.Ribbon.Pages.Cast<DevExpress.XtraBars.Ribbon.RibbonPage>().Select(p => p.Text.Trim()).ToArray());
            Assert.Equal(new[] { "접수", "전화주문", "매출통계", "공지사항", "환경설정" }, pages);
            Assert.Equal(AppCore.ApplicationLaunchMode.Main, AppCore.Instance.CurrentAppMode);
            // The window the tests hold must be the one AppCore registered as its main form.
            Assert.Same(main, AppCore.Instance.Mainform);

            // Order ids come from the delivery list's data source, which includes rows any filter
            // hides.
            long[] orders = MainWindow.Ui(() => DeliveryList().getGridViewDataSource().AsEnumerable().Select(r => Convert.ToInt64(r["order_id"])).ToArray());
            // Assert.Subset takes the superset first: the three seeded orders must all be listed,
            // and other rows are allowed.
            Assert.Subset(new HashSet<long>(orders), new HashSet<long> { 900001, 900002, 900003 });
            var calls = MainWindow.Ui(() => ((FormViewCallList)MainWindow.Field("m_form_call_list")).getGridViewDataSource().AsEnumerable().Select(r => Convert.ToInt64(r["call_id"])).ToArray());
            // Seeded call 1 has to be in the call list.
            Assert.Contains(1L, calls);
        }

        [Fact]
        public void BackgroundLoopConnectsTheSyncServerAndKeepsTicking()
        {
            MainWindow.Get();
            // Waits until the status bar shows the connected caption, which proves the background
            // loop connected the sync server.
            Assert.True(MainWindow.WaitFor(() => ((BarStaticItem)MainWindow.Field("status_sync_server")).Caption == "서버:연결"));
            // The form mode is read on the UI thread, where the loop sets it.
            Assert.Equal(FormMain.FORM_MODE.Running, MainWindow.Ui(() => MainWindow.Field("_currentFormMode")));
            Assert.Equal("소속:벨레노르 강남대리점", MainWindow.Ui(() => ((BarStaticItem)MainWindow.Field("status_login_company")).Caption));
        }

        [Fact]
        public void StateFilterButtonShowsOnlyThatState()
        {
            MainWindow.Get();
            try
            {
                int[] shown = MainWindow.Ui(() =>
                {
                    FormViewDeliveryList list = DeliveryList();
                    // The click handler is passed the button as its sender, so it knows which
                    // state was toggled; the first click turns every state off.
                    Reflect.Call(list, "ctr_check_state_Click", Reflect.Get(list, "ctr_check_state_all"), EventArgs.Empty);   // all off
                    Reflect.Call(list, "ctr_check_state_Click", Reflect.Get(list, "ctr_check_state_2"), EventArgs.Empty);     // accepted on
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)Reflect.Get(list, "gridView");
                    // Reads the grid view's visible rows, which the filter applies to, not the
                    // data source under it.
                    return Enumerable.Range(0, view.RowCount).Select(i => Convert.ToInt32(view.GetRowCellValue(i, "state_cd"))).ToArray();
                });
                Assert.NotEmpty(shown);   // seeded 900002 is accepted
                Assert.All(shown, s => Assert.Equal(2, s));
            }
            finally
            {
                MainWindow.Ui(() =>
                {
                    // Clears the filter and applies it again, so the following tests see every
                    // row.
                    DeliveryList().clearFilterState();
                    Reflect.Call(DeliveryList(), "setFilterState");
                });
            }
        }

        [Fact]
        public void AcceptFromTheListMovesAWaitingOrderToAccepted()
        {
            // Created with state 0 and a call time of now, so the order counts as waiting.
            long order_id = CreateWaitingOrder(DateTime.Now);
            Assert.True(MainWindow.WaitFor(() => ListState(order_id) == 0));   // pushed in by the job log

            MainWindow.Ui(() =>
            {
                // Focuses the order's row, since the accept action works on the focused row.
                FocusRow(order_id);
                // The first call moves the focused order from 0 to 2.
                Reflect.Call(DeliveryList(), "changeOrderState_0_to_2");
            });
            List<string> messages = MainWindow.UiCatching(() => Reflect.Call(DeliveryList(), "changeOrderState_0_to_2"));   // no longer waiting: refused
            // The list has to show the new state as well, not only the database.
            Assert.Equal(2, MainWindow.Ui(() => ListState(order_id)));
            var order = new ObjOrder();
            Assert.True(order.loadFromDB(order_id));
            Assert.Equal(2, order.state_cd);
            Assert.Contains(messages, m => m.Contains("선택하신 주문은 대기상태가 아닙니다."));
        }

        [Fact]
        public void StaleWaitingOrderIsCancelledAutomatically()
        {
            // Thirty seconds after midnight today: the call time of the stale order.
            DateTime early = DateTime.Today.AddSeconds(30);
            // Minutes since that call time, less two. At 10:00:30 that is 600 - 2 = 598, so the
            // midnight order has waited past the threshold and an order called now has not.
            int minutes = (int)(DateTime.Now - early).TotalMinutes - 2;   // only orders waiting since midnight are stale
            // Just after midnight the threshold would be too small to tell the two orders apart,
            // so the test refuses to run then.
            Assert.True(minutes > 5, "needs a few minutes after midnight");
            long stale = CreateWaitingOrder(early);
            long fresh = CreateWaitingOrder(DateTime.Now);
            // Both orders have to reach the list in the waiting state before the check runs.
            Assert.True(MainWindow.WaitFor(() => ListState(stale) == 0 && ListState(fresh) == 0));

            MainWindow.Ui(() =>
            {
                // Auto cancel is switched on and its threshold set through the private fields,
                // then the check runs once on the UI thread.
                typeof(FormMain).GetField("m_is_use_state_0_auto_cancel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(MainWindow.Get(), 1);
                typeof(FormMain).GetField("m_state_0_auto_cancel_min", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(MainWindow.Get(), minutes);
                try
                {
                    MainWindow.Call("checkState_0_AutoCancelOrder");
                }
                finally
                {
                    // Switched off again in finally, so later tests' waiting orders are never
                    // cancelled.
                    typeof(FormMain).GetField("m_is_use_state_0_auto_cancel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(MainWindow.Get(), 0);
                }
            });

            // The stale order becomes 7 in the list and in the database; the fresh one stays 0.
            Assert.Equal(7, MainWindow.Ui(() => ListState(stale)));
            Assert.Equal(0, MainWindow.Ui(() => ListState(fresh)));
            var order = new ObjOrder();
            order.loadFromDB(stale);
            Assert.Equal(7, order.state_cd);
        }

        [Fact]
        public void CallListAndCidPanelShowTodaysCallAndItsRing()
        {
            MainWindow.Get();
            var callList = MainWindow.Ui(() => (FormViewCallList)MainWindow.Field("m_form_call_list"));
            DataRow call = MainWindow.Ui(() => callList.getGridViewDataSource().AsEnumerable().First(r => Convert.ToInt64(r["call_id"]) == 1));
            // The caller number is stored as digits only, with no dashes.
            Assert.Equal("01012345678", call["caller_id"].ToString());

            // Single fails if no CID list form is open, or if more than one is.
            var cid = MainWindow.Ui(() => Application.OpenForms.OfType<FormViewCIDList>().Single());
            string[] callers = MainWindow.Ui(() =>
            {
                // Reloads before reading the grid's DataSource, so the list reflects the database
                // now.
                cid.loadReportControlData();
                return ((DataTable)Reflect.Get(Reflect.Get(cid, "gridControl"), "DataSource")).AsEnumerable().Select(r => r["caller_id"].ToString()).ToArray();
            });
            Assert.Contains("01012345678", callers);

            // the "전화수신 목록" toggle of the 전화주문 page shows and hides the panel
            MainWindow.Ui(() => MainWindow.Get().Ribbon.SelectPage((DevExpress.XtraBars.Ribbon.RibbonPage)MainWindow.Field("rbp_call_order")));
            bool before = MainWindow.Ui(() => ((SplitContainer)Reflect.Get(callList, "splitContainer")).Panel2Collapsed);
            // Each click flips Panel2Collapsed, so a change from the value read before is enough,
            // whichever state the panel started in.
            MainWindow.Ui(() => MainWindow.Call("button_cid_list_ItemClick", null, null));
            Assert.NotEqual(before, MainWindow.Ui(() => ((SplitContainer)Reflect.Get(callList, "splitContainer")).Panel2Collapsed));
            MainWindow.Ui(() =>
            {
                // Toggles the panel back and returns to the main page, leaving the window as it
                // was.
                callList.showToggleCIDListWindow();
                MainWindow.Get().Ribbon.SelectPage((DevExpress.XtraBars.Ribbon.RibbonPage)MainWindow.Field("rbp_main"));
            });
        }

        [Fact]
        public void WaitCallListCountsTheWaitingAndRunningOrders()
        {
            MainWindow.Get();
            // State 2 with a cost of 15000.
            long order_id = CreateWaitingOrder(DateTime.Now, 15000, 2);   // accepted: waits for a driver
            string label = MainWindow.Ui(() =>
            {
                // The dialog is built on the UI thread with the window as owner; it is disposed
                // before the step returns.
                var dlg = new FormDlgWaitCallList(MainWindow.Get(), AppCore.Instance.LoginUserShopID, false);
                Reflect.Call(dlg, "loadReportControlData");
                var rows = ((DataTable)Reflect.Get(Reflect.Get(dlg, "gridControl"), "DataSource")).AsEnumerable().ToList();
                Assert.Contains(rows, r => Convert.ToInt64(r["order_id"]) == order_id);
                // Rows in a state below 4 count as waiting for a driver; the rest count as
                // running.
                int wait = rows.Count(r => Convert.ToInt32(r["state_cd"]) < 4);
                string text = ((Control)Reflect.Get(dlg, "ctr_lbl_count")).Text;
                dlg.Dispose();
                // Returns "ok" on a match and otherwise the label's actual text, so a failed
                // assertion shows what was displayed.
                return text.StartsWith(string.Format("배차대기 {0}건 / 운행 {1}건", wait, rows.Count - wait)) ? "ok" : text;
            });
            Assert.Equal("ok", label);
        }

        [Fact]
        public void StatisticsCountAndSumTheCreatedOrder()
        {
            MainWindow.Get();
            var statistics = MainWindow.Ui(() => (FormViewStatistics)MainWindow.Field("m_form_statistics"));
            // Searches today only and expects exactly one daily row, read fresh on each call.
            Func<DataRow> today = () => MainWindow.Ui(() =>
            {
                Reflect.Call(statistics, "setSearchPeriod", DateTime.Today, DateTime.Today);
                Reflect.Call(statistics, "ctr_btn_search_Click", null, EventArgs.Empty);
                return ((DataTable)Reflect.Get(Reflect.Get(statistics, "gridControl_daily"), "DataSource")).AsEnumerable().Single();
            });
            DataRow before = today();
            // A 17000 order; the helper saves it with customer_pay_type_cd 1, which this test
            // expects to be summed as card.
            long order_id = CreateWaitingOrder(DateTime.Now, 17000);
            DataRow after = today();
            // Every total has to grow by exactly this order: a count of 5 becomes 6, and a card
            // sum of 30000 becomes 47000.
            Assert.Equal(Convert.ToInt64(before["order_count"]) + 1, Convert.ToInt64(after["order_count"]));
            Assert.Equal(Convert.ToInt64(before["running_count"]) + 1, Convert.ToInt64(after["running_count"]));
            Assert.Equal(Convert.ToInt64(before["customer_cost"]) + 17000, Convert.ToInt64(after["customer_cost"]));
            Assert.Equal(Convert.ToInt64(before["customer_cost_card"]) + 17000, Convert.ToInt64(after["customer_cost_card"]));

            // a reversed range is refused
            List<string> refused = MainWindow.UiCatching(() =>
            {
                // The end date is one day before the start date.
                Reflect.Call(statistics, "setSearchPeriod", DateTime.Today, DateTime.Today.AddDays(-1));
                // searchData is called directly, so its own check shows the message and the
                // catcher collects it.
                Reflect.Call(statistics, "searchData");
            });
            Assert.Contains(refused, m => m.Contains("조회 시작일이 종료일보다 늦습니다."));
        }

        [Fact]
        public void NoticeListDetailMarksReadAndStartUpPopupListsPopups()
        {
            MainWindow.Get();
            // A popup notice for shop 2001 with reg_datetime set to NOW(), so it is current when
            // the popup list is queried.
            long nid = SqlInsert("INSERT INTO notice_board (company_id, target_type_cd, target_shop_id, scope, is_popup, notice_head, notice_body, reg_user_name, reg_datetime) " +
                                 "VALUES (1001, 20, 2001, 1, 1, '테스트 공지', '테스트 공지 본문', '김대리 (배차)', NOW())");
            try
            {
                var notice = MainWindow.Ui(() => (FormViewNotice)MainWindow.Field("m_form_notice"));
                // Reloads the notice list and finds this notice's row each time it runs, so the
                // read flag is checked fresh.
                Func<DataRow> row = () => MainWindow.Ui(() =>
                {
                    notice.loadReportControlData();
                    return ((DataTable)Reflect.Get(Reflect.Get(notice, "gridControl"), "DataSource")).AsEnumerable().Single(r => Convert.ToInt64(r["nid"]) == nid);
                });
                Assert.Equal("테스트 공지", row()["notice_head"].ToString());
                Assert.Equal(0, Convert.ToInt32(row()["is_read"]));

                // The popup list comes straight from the stored procedure, without the window.
                DataTable popups = Db.Proc("csp_NoticeBoard_PopupList");
                Assert.Contains(popups.AsEnumerable(), r => Convert.ToInt64(r["nid"]) == nid);

                MainWindow.Ui(() =>
                {
                    // Opening the detail dialog is what marks the notice read.
                    var detail = new FormDlgNoticeDetail(MainWindow.Get(), nid);
                    detail.Show();
                    Assert.Equal("테스트 공지 본문", ((Control)Reflect.Get(detail, "ctr_tbx_notice_body")).Text);
                    detail.Close();
                });
                Assert.Equal(1, Convert.ToInt32(row()["is_read"]));
                // Once read, the notice must also drop out of the popup list.
                Assert.DoesNotContain(Db.Proc("csp_NoticeBoard_PopupList").AsEnumerable(), r => Convert.ToInt64(r["nid"]) == nid);
            }
            finally
            {
                // Read rows go before the notice they refer to.
                Sql("DELETE FROM notice_read WHERE nid = @n", ("@n", nid));
                Sql("DELETE FROM notice_board WHERE nid = @n", ("@n", nid));
            }
        }

        [Fact]
        public void WidgetCountsFollowTheDeliveryList()
        {
            MainWindow.Get();
            Func<int[]> counts = () => MainWindow.Ui(() =>
            {
                // The widget is refreshed before its labels are read, so the counts match the list
                // at that moment.
                MainWindow.Get().RefreshWidgetOrderCount();
                var widget = (FormDlgWidget)MainWindow.Field("_widgetDialog");
                // int.Parse throws if a label holds anything but a number.
                return new[] { widget.label_wait_count.Text, widget.label_running_count.Text, widget.label_complete_count.Text }.Select(int.Parse).ToArray();
            });
            int[] before = counts();
            int[] expected = MainWindow.Ui(() =>
            {
                var states = DeliveryList().getGridViewDataSource().AsEnumerable().Select(r => Convert.ToInt32(r["state_cd"])).ToList();
                // The widget's buckets: states up to 2 waiting, 4 or 5 running, 6 complete; states
                // 3 and 7 fall in none of them.
                return new[] { states.Count(s => s <= 2), states.Count(s => s == 4 || s == 5), states.Count(s => s == 6) };
            });
            Assert.Equal(expected, before);
            Assert.True(before[2] >= 1);   // seeded 900001 is complete

            long order_id = CreateWaitingOrder(DateTime.Now);
            Assert.True(MainWindow.WaitFor(() => ListState(order_id) == 0));
            // The new waiting order raises only the first count, by one.
            Assert.Equal(before[0] + 1, counts()[0]);
        }

        // ---- I. messaging, J. misc ------------------------------------------------------------------------------------

        [Fact]
        public void CompanyMessagePushedToTheShopBecomesAnAlert()
        {
            MainWindow.Get();
            string body = "테스트 알림 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            long nid;
            // The stored procedure is called directly with its named parameters, and the output
            // p_nid returns the new message's id.
            using (var conn = Db.OpenSql())
            using (var cmd = new MySqlCommand("sp_talk_message_company_to_shop", conn) { CommandType = CommandType.StoredProcedure })
            {
                cmd.Parameters.AddWithValue("p_shop_id", 2001);
                cmd.Parameters.AddWithValue("p_head", "대리점▶상점 메세지");
                cmd.Parameters.AddWithValue("p_body", body);
                cmd.Parameters.AddWithValue("p_config_flag", 0);
                cmd.Parameters.Add(new MySqlParameter("p_nid", MySqlDbType.Int64) { Direction = ParameterDirection.Output });
                cmd.ExecuteNonQuery();
                nid = Convert.ToInt64(cmd.Parameters["p_nid"].Value);
            }

            // Finds the alert by its type name and by the ObjTalkMessage in its Info.Tag whose nid
            // matches, so alerts left by other messages are ignored.
            Func<Form> alert = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "AlertForm" &&
                Reflect.Get(Reflect.Get(f, "Info"), "Tag") is ObjTalkMessage m && m.nid == nid);
            // The push arrives through the sync server, so the test waits for the alert to appear.
            Assert.True(MainWindow.WaitFor(() => alert() != null));
            MainWindow.Ui(() =>
            {
                object info = Reflect.Get(alert(), "Info");
                Assert.Equal("대리점▶상점 메세지", Reflect.Get(info, "Caption"));
                Assert.Contains(body, (string)Reflect.Get(info, "Text"));
                // The alert is closed so it does not stay open for the following tests.
                alert().Close();
            });
        }

        [Fact]
        public void BroadcastMessageViewShowsTheMessageAndTheCompany()
        {
            var message = new ObjTalkMessage(ObjTalkMessage.MESSAGE_DIRECTION.COMPANY_TO_SHOP);
            // Seeded message 2 is loaded from the database before the dialog is given it.
            message.loadFromDB(2);   // seeded broadcast of company 1001 (to_id 0)
            Assert.Equal(2, message.nid);
            MainWindow.Ui(() =>
            {
                // The dialog is built, shown and closed on the UI thread; its fields are filled
                // from the message passed in.
                var dlg = new FormDlgTalkMessageToAllCompany(MainWindow.Get(), message);
                dlg.Show();
                Assert.Equal("이번 달 정산 내역이 등록되었습니다. 확인 부탁드립니다.", ((Control)Reflect.Get(dlg, "ctr_tbx_recv_message")).Text);
                Assert.Equal("벨레노르 강남대리점", Convert.ToString(Reflect.Get(Reflect.Get(dlg, "ctr_tbx_shop_company_name"), "EditValue")));
                dlg.Close();
            });
        }

        [Fact]
        public void DirectManagementContractLoadsForTheShop()
        {
            MainWindow.Get();
            // The contract group on the ribbon is visible only for a shop that agreed.
            Assert.True(MainWindow.Ui(() => ((DevExpress.XtraBars.Ribbon.RibbonPageGroup)MainWindow.Field("ribbonPageGroupDmContract")).Visible));   // agreed shop
            MainWindow.Ui(() =>
            {
                var dlg = new FormDlgShopDirectManagementAgreement(MainWindow.Get(), AppCore.Instance.LoginUserLoginKey);
                // No message box may appear while the dialog loads, so an error box would show up
                // here.
                using (var boxes = new MessageBoxCatcher())
                {
                    dlg.Show();
                    Assert.Empty(boxes.Messages);
                }
                Assert.Equal("맛나치킨 역삼점", ((Control)Reflect.Get(dlg, "ctr_tbx_shop_name")).Text);
                Assert.Equal("120-12-34567", ((Control)Reflect.Get(dlg, "ctr_tbx_biz_num")).Text);
                // Only checks that the contract text is there, not what it says.
                Assert.NotEmpty(((Control)Reflect.Get(dlg, "ctr_tbx_contract")).Text);
                dlg.Close();
            });
        }

        [Fact]
        public void BannersShowTheCompanysOperatingState()
        {
            MainWindow.Get();
            MainWindow.Ui(() =>
            {
                // The company object is loaded first, because the operating state reads it.
                MainWindow.Call("setControlCompanyObject");
                MainWindow.Call("setControlCompanyOperatingState");
                Assert.Equal("[오늘도 안전운행 하겠습니다.][즉시 픽업가능!]", ((Control)MainWindow.Field("label_shop_notify")).Text);
                Assert.Equal("09:00~00:00", Convert.ToString(((BarEditItem)MainWindow.Field("textedit_operation_time")).EditValue));
                Assert.Equal("픽업시간: 0", ((BarItem)MainWindow.Field("bar_min_pickup_time")).Caption);
                Assert.True(((DevExpress.XtraBars.Ribbon.RibbonPageGroup)MainWindow.Field("ribbonPageGroupOrderState")).Visible);

                // a change pushed for the shop's management group reloads the shop itself
                AppCore.Instance.LoginShopObj.shop_management_group_id = 5000;
                // The change is sent with the group id 5000 set above and the second argument 3.
                // The shop is then reloaded, so its name is back from the database.
                MainWindow.Call("onRecvChangeObject", 5000L, 3);
                Assert.Equal("맛나치킨 역삼점", AppCore.Instance.LoginShopObj.shop_name);
            });
        }

        [Fact]
        public void KeyboardButtonWithNoKeyboardInstalledLeavesTheProgramRunning()
        {
            FormMain main = MainWindow.Get();
            MainWindow.Ui(() => MainWindow.Call("button_keyboard_ItemClick", null, null));   // 화상 키보드: no osk.exe on this machine
            // The window still being visible shows that the failed launch did not bring down the
            // program.
            Assert.True(MainWindow.Ui(() => main.Visible));
        }

        [Fact]
        public void CallProductDetailPopupListsTheCallsProducts()
        {
            MainWindow.Get();
            string[] products = MainWindow.Ui(() =>
            {
                // Popup for call 1, disposed before its rows are returned.
                var popup = new FormPopupCallOrderDetail(null, 1);
                string[] names = popup.getGridViewDataSource().AsEnumerable().Select(r => r["shop_product_name"].ToString()).ToArray();
                popup.Dispose();
                return names;
            });
            // Names are sorted with ordinal comparison, so the order of the rows does not matter.
            Assert.Equal(new[] { "양념치킨", "콜라 1.25L" }, products.OrderBy(p => p, StringComparer.Ordinal).ToArray());
        }

        // ---- helpers ---------------------------------------------------------------------------------------------------

        private static FormViewDeliveryList DeliveryList()
        {
            // Reads the list view by field name from the window; callers have to be on the UI
            // thread or inside a WaitFor poll.
            return (FormViewDeliveryList)MainWindow.Field("m_form_delivery_list");
        }

        /// <summary>The order's state in the delivery list (UI thread), -1 when it is not listed.</summary>
        private static int ListState(long _order_id)
        {
            // Matches on order_id in the data source, so the result is not affected by any filter
            // on the grid.
            DataRow row = DeliveryList().getGridViewDataSource().AsEnumerable().FirstOrDefault(r => Convert.ToInt64(r["order_id"]) == _order_id);
            return row == null ? -1 : Convert.ToInt32(row["state_cd"]);
        }

        private static void FocusRow(long _order_id)
        {
            // LocateByValue returns the row handle for the order id, and setting it moves the
            // grid's focus there.
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)Reflect.Get(DeliveryList(), "gridView");
            view.FocusedRowHandle = view.LocateByValue("order_id", _order_id);
        }

        /// <summary>A waiting order of the logged-in shop, saved through ObjOrder (as the order dialog saves one).</summary>
        private static long CreateWaitingOrder(DateTime _call_datetime, int _customer_cost = 15000, int _state_cd = 0)
        {
            // Phone suffix from Random.Next(1000, 9999), so 1000 to 9998; the upper bound is
            // exclusive.
            var order = new ObjOrder
            {
                state_cd = _state_cd,
                call_datetime = _call_datetime,
                arv_person_tel_num = "010-7777-" + new Random().Next(1000, 9999),
                arv_locate_name = "역삼 래미안",
                arv_locate_address = "서울특별시 강남구 역삼동 754",
                arv_locate_crypt_x = 127.0396,
                arv_locate_crypt_y = 37.5013,
                customer_cost = _customer_cost,
                customer_pay_type_cd = 1,
                shop_request_time = 20,
            };
            // Saved the way the order dialog saves, so the job log pushes the new order into the
            // window's list.
            ObjProcedureResult result = order.saveToDB(1, 1);
            // Any result code but 1 fails the test, and the procedure's message shows up in the
            // assertion.
            Assert.True(1 == result.ResultCode, result.ResultMessage);
            // saveToDB fills in order_id.
            return order.order_id;
        }

        /// <summary>stubs/Backend/files: the stand-in's file server (b_files).</summary>
        private static string BackendFilesFolder => Path.Combine(ProgramFixture.CheckoutFolder, "stubs", "Backend", "files");

        /// <summary>
        /// Adds each name and value pair as a parameter, so the SQL never has values pasted into
        /// it.
        /// </summary>
        private static MySqlCommand Command(MySqlConnection _conn, string _sql, (string, object)[] _args)
        {
            var cmd = new MySqlCommand(_sql, _conn);
            foreach (var (name, value) in _args)
                cmd.Parameters.AddWithValue(name, value);
            return cmd;
        }

        /// <summary>
        /// Each helper call opens and closes its own connection; no transaction spans several
        /// calls.
        /// </summary>
        private static void Sql(string _sql, params (string, object)[] _args)
        {
            using (var conn = Db.OpenSql())
            using (var cmd = Command(conn, _sql, _args))
                cmd.ExecuteNonQuery();
        }

        private static long SqlInsert(string _sql, params (string, object)[] _args)
        {
            using (var conn = Db.OpenSql())
            using (var cmd = Command(conn, _sql, _args))
            {
                cmd.ExecuteNonQuery();
                // The auto-increment id of the row the statement just inserted.
                return cmd.LastInsertedId;
            }
        }

        private static long SqlScalar(string _sql, params (string, object)[] _args)
        {
            using (var conn = Db.OpenSql())
            using (var cmd = Command(conn, _sql, _args))
                return Convert.ToInt64(cmd.ExecuteScalar());
        }

        /// <summary>Puts the local config (beside the tests) back as it was, and takes out the auto start a test registered.</summary>
        private sealed class LocalConfigRestore : IDisposable
        {
            /// <summary>
            /// The snapshot is taken when the helper is constructed, at the start of the using
            /// block.
            /// </summary>
            private readonly FileSnapshot m_settings = new FileSnapshot(FileSnapshot.LocalSettings);

            /// <summary>
            /// The auto start registration is cleared before the settings file is put back.
            /// </summary>
            public void Dispose()
            {
                FormDlgLogin.clearAutoProgramStart();
                m_settings.Dispose();
            }
        }
    }

    /// <summary>
    /// FormMain as AppCore.SetAppMode(Main) creates it after the login, once per test process, on the tests' UI thread
    /// (its watch-dog timer, the sync server's Invoke and the list views run while a test waits). The start-up's
    /// VAN agreement dialogs (modal inside the first watch-dog tick) are declined, as a user who closes them.
    /// </summary>
    internal static class MainWindow
    {
        /// <summary>
        /// Set once and kept for the whole test process; Field and Call read it directly, so Get
        /// has to have run first.
        /// </summary>
        private static FormMain s_main;
        /// <summary>
        /// After a failed start, every later Get throws with the same cause and does not try again.
        /// </summary>
        private static Exception s_error;

        public static FormMain Get()
        {
            // Only the first call, or calls made while neither field is set, start the window.
            if (s_main == null && s_error == null)
            {
                // Ticks inside the modal loops of start-up, closing each visible VAN agreement
                // dialog and each notice dialog until the first watch-dog tick is over.
                var decline = new System.Windows.Forms.Timer { Interval = 200 };
                decline.Tick += (s, e) =>
                {
                    foreach (var van in Application.OpenForms.OfType<FormDlgShopPaymentVanCompanyAgreement>().Where(f => f.Visible).ToList())
                        van.Close();
                    foreach (var notice in Application.OpenForms.OfType<FormDlgLoadNotice>().ToList())
                        notice.Close();
                    // s_main stays null until SetAppMode returns, so the timer keeps closing
                    // dialogs all through start-up; the status caption's prefix marks the end of
                    // the first tick.
                    if (s_main != null && ((BarStaticItem)Field("status_sync_server")).Caption.StartsWith("서버:"))
                        decline.Dispose();   // the first tick is over
                };
                decline.Start();
                try
                {
                    // SetAppMode returns an object whose MainForm is the new FormMain.
                    s_main = (FormMain)AppCore.Instance.SetAppMode(AppCore.ApplicationLaunchMode.Main).MainForm;
                }
                catch (Exception e)
                {
                    s_error = e;
                }
                // Waits up to 60 s for the first tick; without it, Get records a timeout.
                if (s_main != null && !WaitFor(() => ((BarStaticItem)Field("status_sync_server")).Caption.StartsWith("서버:"), 60))
                    s_error = new TimeoutException("the main window's first watch-dog tick did not end");
            }
            // The saved failure is wrapped as the inner exception of a new one each time.
            if (s_error != null)
                throw new InvalidOperationException("FormMain could not be started", s_error);
            return s_main;
        }

        public static T Ui<T>(Func<T> _f)
        {
            // Invoke runs the function on the window's thread and blocks until it returns; the
            // object it gives back is cast to T.
            return (T)Get().Invoke(_f);
        }

        public static void Ui(Action _a)
        {
            Get().Invoke(_a);
        }

        /// <summary>Runs on the UI thread and closes the message boxes the code shows there; their texts.</summary>
        public static List<string> UiCatching(Action _a)
        {
            // The catcher is created and disposed on the UI thread, inside the same Invoke as the
            // action, and its texts are copied out before it is disposed.
            return Ui(() =>
            {
                using (var boxes = new MessageBoxCatcher())
                {
                    _a();
                    return boxes.Messages.ToList();
                }
            });
        }

        /// <summary>
        /// Runs what opens a modal dialog and, inside its loop once the dialog is seen, the user's steps there (a
        /// failed step closes it and comes out here); the dialog.
        /// </summary>
        public static T WhileModal<T>(Action _open, Func<T> _find, Action<T> _steps) where T : Form
        {
            // Set inside the timer's tick, which runs on the UI thread inside the dialog's modal
            // loop.
            T shown = null;
            Exception failure = null;
            // A 50 ms WinForms timer, so the tick can run while _open blocks in the modal loop.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dlg = _find();
                // Until the dialog is found and visible, the tick does nothing and waits for the
                // next one.
                if (dlg == null || !dlg.Visible)
                    return;
                // Disposed before the steps run, so they run only once even if they take longer
                // than a tick.
                timer.Dispose();
                try
                {
                    _steps(dlg);
                }
                catch (Exception x)
                {
                    failure = x;
                    // Closing the dialog ends its modal loop, so _open returns and the failure can
                    // be rethrown here.
                    dlg.Close();
                }
                shown = dlg;
            };
            timer.Start();
            // Blocks until the dialog closes.
            _open();
            // Gives the tick up to 10 s to finish and set shown.
            Wait.Until(() => shown != null, 10000);
            timer.Dispose();
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.True(shown != null, "no " + typeof(T).Name + " shown");
            return shown;
        }

        /// <summary>
        /// Private members are read by name through Reflect on the started window.
        /// </summary>
        public static object Field(string _name) => Reflect.Get(s_main, _name);

        /// <summary>
        /// Private members are called by name through Reflect; the caller picks the thread.
        /// </summary>
        public static object Call(string _name, params object[] _args) => Reflect.Call(s_main, _name, _args);

        /// <summary>Waits (the UI thread's messages keep running) until the condition holds.</summary>
        public static bool WaitFor(Func<bool> _condition, int _seconds = 20)
        {
            // Seconds are turned into milliseconds: the default 20 gives 20000.
            return Wait.Until(_condition, _seconds * 1000);
        }
    }
}
