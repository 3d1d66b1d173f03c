/*
 * Walks a Windows PC through preparing serial-port tooling as a step machine that advances one
 * step per call. The caller calls procController repeatedly, and each call runs the handler for
 * the current step. A handler picks the next step with setNextStep, and that step runs on the
 * following call. The base class owns the step order, the result code and message, and the
 * SetupTemp working folder. Two subclasses fill in the steps: one for a virtual COM port driver
 * and one for a serial-port monitoring COM component. Each subclass checks for an existing
 * install, downloads and extracts a zip, may launch its installer, waits for the install, then
 * finishes its port setup.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Interop.hhdspmcLib;
using BelleNor.ShopUserPc.Model;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.Object;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.Controller
{
    /// <summary>
    /// Drives the step sequence and holds the shared state. Subclasses override the six protected
    /// step hooks and report progress only through setProcResult and setNextStep.
    /// </summary>
    public class ControllerOrderInputParsingEnvCheckBase
    {
        /// <summary>
        /// Values run from 1 to 9. STEP_NONE starts a run, and any value that reaches the default
        /// branch of procController, in practice STEP_END, stops it.
        /// </summary>
        public enum PROC_STEP
        {
            STEP_NONE = 1,
            STEP_CHECK_PROGRAM_INSTALLED = 2,
            STEP_DOWNLOAD_PROGRAM = 3,
            STEP_UNZIP_PROGRAM = 4,
            STEP_START_INSTALL_PROGRAM = 5,
            STEP_CHECK_PROGRAM_INSTALL_COMPLETED = 6,
            STEP_CHECK_PORT_SETTING = 7,
            STEP_FINISH = 8,
            STEP_END = 9
        }

        /// <summary>
        /// Set while procController is running, so a nested call made while a handler is still busy
        /// (for example during DoEvents) returns at once instead of running a step twice.
        /// </summary>
        private bool m_is_proc = false;
        /// <summary>
        /// 0 while in progress or after a failure; 1 only after a final port step succeeds, which
        /// STEP_FINISH checks to post its completion message.
        /// </summary>
        private int m_result_cd = 0;
        private string m_result_message = "실행 준비중 ...";
        private PROC_STEP m_curr_step = PROC_STEP.STEP_NONE;
        private PROC_STEP m_next_step = PROC_STEP.STEP_NONE;
        /// <summary>
        /// When true, STEP_FINISH keeps SetupTemp, so the downloaded zip is still there on the next
        /// run and the download can be skipped.
        /// </summary>
        private bool m_is_wait_install_compleate = false;

        /// <summary>
        /// Counts consecutive calls spent in the same step; 0 on the first call after a step
        /// change, so wait steps can time out by comparing against it.
        /// </summary>
        protected int m_step_tick = 0;
        protected Form m_owner = null;
        /// <summary>
        /// Base name of the package without extension; the zip, the installer exe and the URL are
        /// all built from it.
        /// </summary>
        protected string m_down_zip_file_name = "";
        protected string m_save_zip_file_path = "";
        protected string mMyRootPath = "";
        protected string mMyExeName = "";
        /// <summary>
        /// Set by setBaseDirectoryPath to the startup folder plus SetupTemp; every download,
        /// extract and cleanup path is built under it.
        /// </summary>
        protected string mSaveDirectoryPath = "";

        public ControllerOrderInputParsingEnvCheckBase(Form _owner)
        {
            m_owner = _owner;
        }

        /// <summary>
        /// Only records the request; the switch happens at the start of the next procController
        /// call, so the current handler always finishes first.
        /// </summary>
        public void setNextStep(PROC_STEP _next_step)
        {
            m_next_step = _next_step;
        }

        /// <summary>
        /// Subclasses set this once they have launched an installer, so the files it runs from are
        /// not deleted at finish.
        /// </summary>
        public void setWaitInstallCompleate(bool _is_wait_install_compleate)
        {
            m_is_wait_install_compleate = _is_wait_install_compleate;
        }

        /// <summary>
        /// Runs one step per call and returns true while more calls are needed, false once the run
        /// has ended. A step change resets m_step_tick, and staying in a step increments it, so a
        /// handler can tell its first call from a repeat.
        /// </summary>
        public bool procController()
        {
            // Re-entrant call: report "still running" without touching the step or tick.
            if (m_is_proc)
            {
                return true;
            }
            m_is_proc = true;

            // Example: a handler sets STEP_UNZIP_PROGRAM during call N; on call N+1 the step
            // becomes UNZIP with tick 0, and if UNZIP leaves the next step unchanged, call N+2
            // runs it again with tick 1.
            if (m_curr_step != m_next_step)
            {
                m_curr_step = m_next_step;
                m_step_tick = 0;
            }
            else
            {
                m_step_tick++;
            }

            // curr state 처리
            switch (m_curr_step)
            {
                // The first call only resolves the folders; the install check runs on the next
                // call.
                case PROC_STEP.STEP_NONE:
                    setBaseDirectoryPath();
                    setNextStep(PROC_STEP.STEP_CHECK_PROGRAM_INSTALLED);
                    break;
                case PROC_STEP.STEP_CHECK_PROGRAM_INSTALLED:
                    procStepCheckProgramInstalled();
                    break;
                case PROC_STEP.STEP_DOWNLOAD_PROGRAM:
                    procStepProgramDownload();
                    break;
                case PROC_STEP.STEP_UNZIP_PROGRAM:
                    procStepUpzipProgram();
                    break;
                case PROC_STEP.STEP_START_INSTALL_PROGRAM:
                    procStartInstallProgram();
                    break;
                case PROC_STEP.STEP_CHECK_PROGRAM_INSTALL_COMPLETED:
                    procCheckProgramInstallCompleted();
                    break;
                case PROC_STEP.STEP_CHECK_PORT_SETTING:
                    procStepCheckPortSetting();
                    break;
                // Every path through the subclasses, success or failure, ends here, so cleanup and
                // the final message are handled in one place.
                case PROC_STEP.STEP_FINISH:
                    // An installer launched by procStartInstallProgram runs from SetupTemp, so the
                    // folder is only removed when no install is pending.
                    if (!m_is_wait_install_compleate)
                    {
                        clearDirectory(mSaveDirectoryPath);
                    }
                    // Only a result code of 1 gets the completion message; a failure or a pending
                    // install keeps the message its step set.
                    if (1 == getProcResultCode())
                    {
                        setProcResult(getProcResultCode(), "파싱환경 셋업 완료");
                    }
                    setNextStep(PROC_STEP.STEP_END);
                    break;
                // Reached for STEP_END. The guard is cleared before returning so later calls are
                // not blocked, and every further call also lands here and returns false.
                default: // end
                    {
                        m_is_proc = false;
                        return false;
                    }
            }

            m_is_proc = false;
            return true;
        }

        /// <summary>
        /// Must run before any step that builds a path, which is why STEP_NONE calls it first.
        /// </summary>
        protected void setBaseDirectoryPath()
        {
            mMyRootPath = System.Windows.Forms.Application.StartupPath;
            // Cuts the startup folder and its trailing separator off the executable path; e.g.
            // folder C:\App (length 6) and path C:\App\Shop.exe (length 15) give Substring(7, 8) =
            // Shop.exe.
            mMyExeName = System.Windows.Forms.Application.ExecutablePath.Substring(mMyRootPath.Length + 1, System.Windows.Forms.Application.ExecutablePath.Length - mMyRootPath.Length - 1);
            mSaveDirectoryPath = mMyRootPath + @"\SetupTemp";
        }


        /// <summary>
        /// Step hooks: each override does its work and then calls setNextStep. A hook that never
        /// sets a new step is called again on every tick.
        /// </summary>
        protected virtual void procStepCheckProgramInstalled()
        {
        }
        protected virtual void procStepProgramDownload()
        {
        }
        protected virtual void procStepUpzipProgram()
        {
        }
        protected virtual void procStartInstallProgram()
        {
        }
        protected virtual void procCheckProgramInstallCompleted()
        {
        }
        protected virtual void procStepCheckPortSetting()
        {
        }

        public PROC_STEP getCurrStep()
        {
            return m_curr_step;
        }

        public int getProcResultCode()
        {
            return m_result_cd;
        }

        public string getProcResultMessage()
        {
            return m_result_message;
        }

        /// <summary>
        /// The only way subclasses change the code and message that callers read through
        /// getProcResultCode and getProcResultMessage.
        /// </summary>
        protected void setProcResult(int _result_cd, string _result_message)
        {
            m_result_cd = _result_cd;
            m_result_message = _result_message;
        }

        /// <summary>
        /// Busy-waits for MS milliseconds while calling DoEvents so the window keeps repainting,
        /// using the app's local clock for both the start and the checks, and returns the time at
        /// exit.
        /// </summary>
        protected static DateTime Delay(int MS)
        {
            DateTime ThisMoment = AppMain.AppCore.Instance.LocalDateTime;

            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MS);
            DateTime AfterWards = ThisMoment.Add(duration);

            // The loop exits only once the clock is strictly past start plus MS, so it always
            // waits at least MS.
            while (AfterWards >= ThisMoment)
            {
                System.Windows.Forms.Application.DoEvents();
                ThisMoment = AppMain.AppCore.Instance.LocalDateTime;
            }

            return AppMain.AppCore.Instance.LocalDateTime;
        }

        /// <summary>
        /// Returns false for a null or empty path and also when FileInfo throws, for example on a
        /// malformed path, so callers need no exception handling.
        /// </summary>
        protected bool isExgistsFile(string _file_full_path)
        {
            if (null == _file_full_path || 0 >= _file_full_path.Length)
            {
                return false;
            }

            try
            {
                FileInfo fileInfo = new FileInfo(_file_full_path);
                if (fileInfo.Exists == true)
                {
                    return true;
                }
            }
            catch (System.Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Leaves an empty folder at _path by deleting it recursively and recreating it. On failure
        /// it records result 0 and schedules STEP_FINISH, but it does not return an error, so the
        /// caller carries on after it.
        /// </summary>
        protected void makeSureClearDirectory(string _path)
        {
            if (null == _path || 0 >= _path.Length)
            {
                return;
            }

            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(_path);
                if (dirInfo.Exists == true)
                {
                    dirInfo.Delete(true);
                }
                // Create runs even when the folder did not exist before, so a first run also ends
                // with the folder present.
                dirInfo.Create();
            }
            catch (System.Exception ex)
            {
                KnLog.writeLog("Env makeSureExistsDirectory: " + ex.Message);
                setProcResult(0, "폴더 준비 실패...");
                setNextStep(PROC_STEP.STEP_FINISH);
            }
        }

        /// <summary>
        /// Deletes the folder and everything in it if present, and silently ignores any failure, so
        /// cleanup never changes the step or the result.
        /// </summary>
        protected void clearDirectory(string _path)
        {
            if (null == _path || 0 >= _path.Length)
            {
                return;
            }

            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(_path);
                if (dirInfo.Exists == true)
                {
                    dirInfo.Delete(true);
                }
            }
            catch (System.Exception ex)
            {
            }
        }
    }

    /// <summary>
    /// Prepares the virtual COM port driver. It looks for its setup tool under either Program Files
    /// folder; if none is found, it downloads and extracts a zip chosen by OS version, then
    /// launches the installer from it. Once the tool is found, the run finishes with result 1.
    /// </summary>
    public class ControllerOrderInputParsingVirtualComEnvCheck : ControllerOrderInputParsingEnvCheckBase
    {
        private PoolConfigOrderInput m_new_config_list = null;
        private string m_com0com_setup_file_path = "";

        public ControllerOrderInputParsingVirtualComEnvCheck(Form _owner, PoolConfigOrderInput _new_config_list) : base(_owner)
        {
            m_new_config_list = _new_config_list;
        }

        /// <summary>
        /// An existing install skips the download and goes straight to the completion check, which
        /// then moves on to port setting.
        /// </summary>
        protected override void procStepCheckProgramInstalled()
        {
            int result = setCom0ComSetupFilePath(ref m_com0com_setup_file_path);
            if (0 < result)
            {
                setProcResult(0, "포트연결 셋업 시작");
                setNextStep(PROC_STEP.STEP_CHECK_PROGRAM_INSTALL_COMPLETED);
                return;
            }
            else
            {
                setProcResult(0, "포트연결 설치 시작");
                setNextStep(PROC_STEP.STEP_DOWNLOAD_PROGRAM);
            }
        }

        /// <summary>
        /// Picks a zip name from the OS version and architecture, then gets the zip, reusing one
        /// left in SetupTemp by an earlier run. On success it moves to unzip; on a download error
        /// it records the message and finishes.
        /// </summary>
        protected override void procStepProgramDownload()
        {
            // The reported version depends on the OS and how the process is manifested; every
            // branch, including the fallback for unmatched versions, ends up with either the
            // 64-bit or the 32-bit name.
            Version v = Environment.OSVersion.Version;

            if (5 == v.Major && 0 < v.Minor)
            {
                KnLog.writeLog(string.Format("Env SETUP {0}.{1} - com0com download version window xp", v.Major, v.Minor));
                m_down_zip_file_name = "Windows7-32bit";
            }
            else if (7 == v.Major && 1 == v.Minor)
            {
                if (Environment.Is64BitOperatingSystem == true)
                {
                    KnLog.writeLog(string.Format("Env SETUP {0}.{1} - com0com download version window 7 64bit", v.Major, v.Minor));
                    m_down_zip_file_name = "Windows7-64bit";
                }
                else
                {
                    KnLog.writeLog(string.Format("Env SETUP {0}.{1} - com0com download version window 7 32bit", v.Major, v.Minor));
                    m_down_zip_file_name = "Windows7-32bit";
                }
            }
            else if (6 == v.Major && 2 == v.Minor)
            {
                if (Environment.Is64BitOperatingSystem == true)
                {
                    KnLog.writeLog(string.Format("Env SETUP {0}.{1} - com0com download version window 10 64bit", v.Major, v.Minor));
                    m_down_zip_file_name = "Windows7-64bit";
                }
                else
                {
                    KnLog.writeLog(string.Format("Env SETUP {0}.{1} - com0com download version window 10 32bit", v.Major, v.Minor));
                    m_down_zip_file_name = "Windows7-32bit";
                }
            }
            else if (6 == v.Major && 1 == v.Minor)
            {
                if (Environment.Is64BitOperatingSystem == true)
                {
                    KnLog.writeLog(string.Format("Env SETUP {0}.{1} - com0com download version window 7 64bit", v.Major, v.Minor));
                    m_down_zip_file_name = "Windows7-64bit";
                }
                else
                {
                    KnLog.writeLog(string.Format("Env SETUP {0}.{1} - com0com download version windows embedded standard 32bit", v.Major, v.Minor));
                    m_down_zip_file_name = "Windows7-32bit";
                }
            }
            else
            {
                KnLog.writeLog(string.Format("Env SETUP {0}.{1} - 일치하는 버전이 없음 (Windows7-32bit 설치 시도)", v.Major, v.Minor));
                m_down_zip_file_name = "Windows7-32bit";
            }

            // The zip is saved as SetupTemp/{name}.zip and requested from
            // {WebRestDownUri}/support/com0com/{name}.zip, e.g. SetupTemp/Windows7-64bit.zip.
            if (0 < m_down_zip_file_name.Length)
            {
                string web_rest_file_download_uri = AppMain.AppCore.Instance.WebRestDownUri;
                string req_uri = string.Format("{0}/support/com0com/{1}.zip", web_rest_file_download_uri, m_down_zip_file_name);
                m_save_zip_file_path = string.Format("{0}/{1}.zip", mSaveDirectoryPath, m_down_zip_file_name);
                // A zip kept because an earlier run left an install pending is reused without
                // downloading it again.
                if (isExgistsFile(m_save_zip_file_path) == true)
                {
                    setNextStep(PROC_STEP.STEP_UNZIP_PROGRAM);
                }
                else
                {
                    // Empties SetupTemp before the download so no older files remain next to the
                    // new zip.
                    makeSureClearDirectory(mSaveDirectoryPath);
                    try
                    {
                        WebClient req_download = new WebClient();
                        if (null != req_download)
                        {
                            req_download.DownloadProgressChanged += new DownloadProgressChangedEventHandler(downloadProgressChanged);	/* 파일 다운로드 진행 상태*/
                            req_download.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(downloadFileCompleted);   /*  파일 다운로드 완료*/
                            // DownloadFile is synchronous, so the whole download happens within
                            // this one tick and the UI does not respond until it returns or
                            // throws.
                            req_download.DownloadFile(req_uri, m_save_zip_file_path);
                            setNextStep(PROC_STEP.STEP_UNZIP_PROGRAM);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        string error = "Env download error: " + ex.Message;
                        KnLog.writeLog(error);
                        setProcResult(0, error);
                        setNextStep(PROC_STEP.STEP_FINISH);
                    }
                }
            }
            else
            {
                KnLog.writeLog("Env download error: file name length = 0 ");
                setProcResult(0, "파일 다운로드 실패...");
                setNextStep(PROC_STEP.STEP_FINISH);
            }
        }

        /// <summary>
        /// Extracts the zip into SetupTemp/temp and then checks again for an install. If one is
        /// found it goes to the completion check; otherwise it goes to launching the installer from
        /// the extracted files.
        /// </summary>
        protected override void procStepUpzipProgram()
        {
            if (0 < m_down_zip_file_name.Length)
            {
                string zipPath = m_save_zip_file_path;
                string extractPath = mSaveDirectoryPath + "/temp";

                try
                {
                    // ZipFile.ExtractToDirectory throws when a target file already exists, so any
                    // earlier extract is removed first.
                    clearDirectory(extractPath);
                    ZipFile.ExtractToDirectory(zipPath, extractPath);
                }
                catch (System.Exception ex)
                {
                    KnLog.writeLog("Env unzip error: " + ex.Message);
                    setProcResult(0, "대상파일 해제 실패...");
                    setNextStep(PROC_STEP.STEP_FINISH);
                    return;
                }

                // Return codes 1 and 2 are both treated as installed here; only 0 leads to running
                // the installer.
                int result = setCom0ComSetupFilePath(ref m_com0com_setup_file_path);
                if (0 < result)
                {
                    setProcResult(0, "포트연결 셋업중...");
                    setNextStep(PROC_STEP.STEP_CHECK_PROGRAM_INSTALL_COMPLETED);
                }
                else
                {
                    setProcResult(0, "포트연결 설치중...");
                    setNextStep(PROC_STEP.STEP_START_INSTALL_PROGRAM);
                }
            }
            else
            {
                string error = "Env Program prepare error: file name length = 0 ";
                KnLog.writeLog(error);
                setProcResult(0, error);
                setNextStep(PROC_STEP.STEP_FINISH);
            }
        }

        /// <summary>
        /// Starts SetupTemp/temp/{name}.exe and ends the run without result 1. The message asks for
        /// a reboot and another automatic setup, so the port step only happens on a later run.
        /// </summary>
        protected override void procStartInstallProgram()
        {
            try
            {
                System.Diagnostics.Process.Start(string.Format("{0}/temp/{1}.exe", mSaveDirectoryPath, m_down_zip_file_name));
                // Keeps SetupTemp at finish, since the installer just started runs from it.
                setWaitInstallCompleate(true);
                setProcResult(0, "설치완료 후 컴퓨터 재부팅, 자동설정 다시...");
                setNextStep(PROC_STEP.STEP_FINISH);
            }
            catch (System.Exception ex)
            {
                string error = "Env Install error: " + ex.Message;
                KnLog.writeLog(error);
                setProcResult(0, error);
                setNextStep(PROC_STEP.STEP_FINISH);
            }
        }

        /// <summary>
        /// Polls for the setup tool once per tick. While it is missing, the message shows the tick
        /// count. It gives up when the tick passes 5, which is the seventh call in this step (ticks
        /// 0 through 6).
        /// </summary>
        protected override void procCheckProgramInstallCompleted()
        {
            int result = setCom0ComSetupFilePath(ref m_com0com_setup_file_path);
            if (0 == result)
            {
                setProcResult(0, string.Format("설치완료 기다리는 중({0})...", m_step_tick));
                // The tick grows only because the next step stays unchanged while waiting; see
                // procController.
                if (5 < m_step_tick)
                {
                    setProcResult(0, "프로그램 설치 필요");
                    setNextStep(PROC_STEP.STEP_FINISH);
                    return;
                }
            }
            else
            {
                setNextStep(PROC_STEP.STEP_CHECK_PORT_SETTING);
            }
        }

        /// <summary>
        /// Nothing beyond a found install is checked here; setting result 1 is what makes
        /// STEP_FINISH post its completion message.
        /// </summary>
        protected override void procStepCheckPortSetting()
        {
            setProcResult(1, "포트설정 마무리 중...");
            setNextStep(PROC_STEP.STEP_FINISH);
        }

        /// <summary>
        /// Checks four fixed locations in order and stops at the first one found. setupc.exe under
        /// Program Files and then Program Files (x86) returns 1, setup.bat in the same order
        /// returns 2, and nothing found returns 0 with the path left empty.
        /// </summary>
        private int setCom0ComSetupFilePath(ref string _setup_file_path)
        {
            _setup_file_path = "";

            if (true == System.IO.File.Exists(@"C:\Program Files\com0com\setupc.exe"))
            {
                _setup_file_path = @"C:\Program Files\com0com\setupc.exe";
                return 1;
            }
            if (true == System.IO.File.Exists(@"C:\Program Files (x86)\com0com\setupc.exe"))
            {
                _setup_file_path = @"C:\Program Files (x86)\com0com\setupc.exe";
                return 1;
            }

            if (true == System.IO.File.Exists(@"C:\Program Files\com0com\setup.bat"))
            {
                _setup_file_path = @"C:\Program Files\com0com\setup.bat";
                return 2;
            }

            if (true == System.IO.File.Exists(@"C:\Program Files (x86)\com0com\setup.bat"))
            {
                _setup_file_path = @"C:\Program Files (x86)\com0com\setup.bat";
                return 2;
            }

            return 0;
        }

        /* 파일 다운로드 진행상태 표기*/
        public void downloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
        }

        /* 파일 다운로드 완료*/
        public void downloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Prepares the serial-port monitoring COM component. It always downloads a package: the full
    /// installer when the component is missing, or a configuration package when it is present. The
    /// final step creates the COM object, lists COM ports and installs a licence file taken from
    /// the extracted package.
    /// </summary>
    public class ControllerOrderInputParsingMonitoringEnvCheck : ControllerOrderInputParsingEnvCheckBase
    {
        private Interop.hhdspmcLib.SerialMonitorClass m_smc = null;
        bool m_is_with_unregister_dll = false;
        bool m_is_do_register_dll = false;
        /// <summary>
        /// Holds (port name, OpenedBy) pairs from the last scan, or one entry with an empty port
        /// and an error message when a scan fails; it is replaced on every scan.
        /// </summary>
        List<KeyValuePair<string, string>> m_list_port_info = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// _is_with_unreg_dll makes the completion check call the unregister method, and
        /// _is_do_reg_dll allows a register-and-retry when the port scan fails.
        /// </summary>
        public ControllerOrderInputParsingMonitoringEnvCheck(Form _owner, bool _is_with_unreg_dll, bool _is_do_reg_dll) : base(_owner)
        {
            m_is_with_unregister_dll = _is_with_unreg_dll;
            m_is_do_register_dll = _is_do_reg_dll;
        }

        /// <summary>
        /// Both branches go to download, because the package is needed in either case for its
        /// licence file; only the progress message differs.
        /// </summary>
        protected override void procStepCheckProgramInstalled()
        {
            if (this.isInstalledSerialMonitorProgram())
            {
                setProcResult(0, "포트감시 셋업 시작");
                setNextStep(PROC_STEP.STEP_DOWNLOAD_PROGRAM);
            }
            else
            {
                setProcResult(0, "포트감시 설치 시작");
                setNextStep(PROC_STEP.STEP_DOWNLOAD_PROGRAM);
            }
        }

        /// <summary>
        /// Same download flow as the virtual COM controller, but the zip name comes from
        /// getDownloadFileName and the URL path is {WebRestDownUri}/support/hhd/{name}.zip.
        /// </summary>
        protected override void procStepProgramDownload()
        {
            // Empty only if getDownloadFileName returns an empty name; that ends the run with an
            // error message.
            m_down_zip_file_name = getDownloadFileName();
            if (0 < m_down_zip_file_name.Length)
            {
                string web_rest_file_download_uri = AppMain.AppCore.Instance.WebRestDownUri;
                string req_uri = string.Format("{0}/support/hhd/{1}.zip", web_rest_file_download_uri, m_down_zip_file_name);
                m_save_zip_file_path = string.Format("{0}/{1}.zip", mSaveDirectoryPath, m_down_zip_file_name);
                if (isExgistsFile(m_save_zip_file_path) == true)
                {
                    setNextStep(PROC_STEP.STEP_UNZIP_PROGRAM);
                }
                else
                {
                    makeSureClearDirectory(mSaveDirectoryPath);
                    try
                    {
                        WebClient req_download = new WebClient();
                        if (null != req_download)
                        {
                            req_download.DownloadProgressChanged += new DownloadProgressChangedEventHandler(downloadProgressChanged);	/* 파일 다운로드 진행 상태*/
                            req_download.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(downloadFileCompleted);   /*  파일 다운로드 완료*/
                            req_download.DownloadFile(req_uri, m_save_zip_file_path);
                            setNextStep(PROC_STEP.STEP_UNZIP_PROGRAM);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        string error = "Env download error: " + ex.Message;
                        KnLog.writeLog(error);
                        setProcResult(0, error);
                        setNextStep(PROC_STEP.STEP_FINISH);
                    }
                }
            }
            else
            {
                KnLog.writeLog("Env download error: file name length = 0 ");
                setProcResult(0, "다운파일 이름얻기 실패...");
                setNextStep(PROC_STEP.STEP_FINISH);
            }
        }

        /// <summary>
        /// After extracting to SetupTemp/temp, an existing install goes to the completion check and
        /// a missing one goes to launching the installer. The extracted folder must survive until
        /// procStepCheckPortSetting reads the licence file from it.
        /// </summary>
        protected override void procStepUpzipProgram()
        {
            if (0 < m_down_zip_file_name.Length)
            {
                string zipPath = m_save_zip_file_path;
                string extractPath = mSaveDirectoryPath + "/temp";

                try
                {
                    clearDirectory(extractPath);
                    ZipFile.ExtractToDirectory(zipPath, extractPath);
                }
                catch (System.Exception ex)
                {
                    KnLog.writeLog("Env unzip error: " + ex.Message);
                    setProcResult(0, "대상파일 해제 실패...");
                    setNextStep(PROC_STEP.STEP_FINISH);
                    return;
                }

                // When the component is already installed, the zip was the configuration package,
                // so nothing is installed and the run goes on to port setting.
                if (isInstalledSerialMonitorProgram())
                {
                    setProcResult(0, "포트감시 셋업중...");
                    setNextStep(PROC_STEP.STEP_CHECK_PROGRAM_INSTALL_COMPLETED);
                }
                else
                {
                    setProcResult(0, "포트감시 설치중...");
                    setNextStep(PROC_STEP.STEP_START_INSTALL_PROGRAM);
                }
            }
            else
            {
                string error = "Env Program prepare error: file name length = 0 ";
                KnLog.writeLog(error);
                setProcResult(0, error);
                setNextStep(PROC_STEP.STEP_FINISH);
            }
        }

        /// <summary>
        /// Same launch-and-stop as the virtual COM controller: the run ends here, and the port and
        /// licence steps run on a later run after the install.
        /// </summary>
        protected override void procStartInstallProgram()
        {
            try
            {
                System.Diagnostics.Process.Start(string.Format("{0}/temp/{1}.exe", mSaveDirectoryPath, m_down_zip_file_name));
                setWaitInstallCompleate(true);
                setProcResult(0, "설치완료 후 컴퓨터 재부팅, 자동설정 다시...");
                setNextStep(PROC_STEP.STEP_FINISH);
            }
            catch (System.Exception ex)
            {
                string error = "Env Install error: " + ex.Message;
                KnLog.writeLog(error);
                setProcResult(0, error);
                setNextStep(PROC_STEP.STEP_FINISH);
            }
        }

        /// <summary>
        /// Waits for the component files the same way as the virtual COM check, giving up after
        /// tick 6 without updating the message each tick; once the files are found it moves on to
        /// port setting.
        /// </summary>
        protected override void procCheckProgramInstallCompleted()
        {
            if (false == isInstalledSerialMonitorProgram())
            {
                // Ticks 0 to 5 keep waiting; tick 6 finishes with a message saying the program
                // must be installed.
                if (5 < m_step_tick)
                {
                    setProcResult(0, "프로그램 설치 필요");
                    setNextStep(PROC_STEP.STEP_FINISH);
                    return;
                }
            }
            else
            {
                // Runs only when the controller was built with the unregister flag; the next step
                // follows regardless of its result.
                if (true == m_is_with_unregister_dll)
                {
                    setProcResult(0, "HHD DLL 해제 중...");
                    unRegisterSerialPortMonotorControlDLL();
                }
                setNextStep(PROC_STEP.STEP_CHECK_PORT_SETTING);
            }
        }

        /// <summary>
        /// Gets the COM object, scans ports, optionally re-registers and rescans, then installs the
        /// licence; any failure ends the run with result 0.
        /// </summary>
        protected override void procStepCheckPortSetting()
        {
            Interop.hhdspmcLib.SerialMonitorClass smc = getSerialMonitorClass();
            if (null == smc)
            {
                setProcResult(0, "SMC 가져오기 실패...");
                setNextStep(PROC_STEP.STEP_FINISH);
                return;
            }

            // A failed scan with the register flag off does not stop the step; the run goes
            // straight on to the licence install.
            bool is_port_info = printSerialPortInfo();
            // Example: with the register flag on, the first scan fails, registration returns true
            // and the second scan succeeds, so the run goes on to the licence; if the second scan
            // also fails, the run ends asking for a program restart.
            if (false == is_port_info && true == m_is_do_register_dll)
            {
                bool is_reg_dll = registerSerialPortMonotorControlDLL();
                if (false == is_reg_dll)
                {
                    setProcResult(0, "HHD DLL 등록 실패(2)...");
                    setNextStep(PROC_STEP.STEP_FINISH);
                    return;
                }

                is_port_info = printSerialPortInfo();
                if (false == is_port_info)
                {
                    setProcResult(0, "포트에러 - 프로그램 재시작 필요...");
                    setNextStep(PROC_STEP.STEP_FINISH);
                    return;
                }
            }

            // The licence file comes from the package extracted in the unzip step, so this step
            // depends on SetupTemp/temp still being in place.
            string lic_file = string.Format("{0}/temp/SPMC_License.spmclic", mSaveDirectoryPath);
            try
            {
                smc.InstallLicense(lic_file);
            }
            catch (System.Exception ex)
            {
                KnLog.writeLog("Env license error: " + ex.Message);
                setProcResult(0, "라이센스 등록 실패...");
                setNextStep(PROC_STEP.STEP_FINISH);
                return;
            }

            // Result 1 makes STEP_FINISH replace this message with the completion message and
            // remove SetupTemp.
            setProcResult(1, "파싱 설정 마무리중...");
            setNextStep(PROC_STEP.STEP_FINISH);
        }

        /// <summary>
        /// Treats the component as installed when its lib file exists in any of four places: the
        /// x86 or x64 lib folder under either Program Files or Program Files (x86).
        /// </summary>
        private bool isInstalledSerialMonitorProgram()
        {
            if (true == System.IO.File.Exists(@"C:\Program Files\HHD Software\Serial Port Monitoring Control\lib\x86\hhdspmc.lib"))
            {
                return true;
            }
            if (true == System.IO.File.Exists(@"C:\Program Files\HHD Software\Serial Port Monitoring Control\lib\x64\hhdspmc.lib"))
            {
                return true;
            }
            if (true == System.IO.File.Exists(@"C:\Program Files (x86)\HHD Software\Serial Port Monitoring Control\lib\x86\hhdspmc.lib"))
            {
                return true;
            }
            if (true == System.IO.File.Exists(@"C:\Program Files (x86)\HHD Software\Serial Port Monitoring Control\lib\x64\hhdspmc.lib"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every OS branch sets the same two names, so the OS check only affects the log line. The
        /// returned name depends only on whether the component is installed: the configuration
        /// package if so, otherwise the installer package.
        /// </summary>
        private string getDownloadFileName()
        {
            string file_name_spmc = "";
            string file_name_conf = "";

            Version v = Environment.OSVersion.Version;

            if (5 == v.Major && 0 < v.Minor)
            {
                KnLog.writeLog(string.Format("Env SETUP HHD {0}.{1} - hhd spmc download version window xp", v.Major, v.Minor));
                file_name_spmc = "hhdspmc_214";
                file_name_conf = "hhdspmc_214_conf";
            }
            else if (7 == v.Major && 1 == v.Minor)
            {
                if (Environment.Is64BitOperatingSystem == true)
                {
                    KnLog.writeLog(string.Format("Env SETUP HHD {0}.{1} - hhd spmc download version window 7 64bit", v.Major, v.Minor));
                    file_name_spmc = "hhdspmc_214";
                    file_name_conf = "hhdspmc_214_conf";
                }
                else
                {
                    KnLog.writeLog(string.Format("Env SETUP HHD {0}.{1} - hhd spmc download version window 7 32bit", v.Major, v.Minor));
                    file_name_spmc = "hhdspmc_214";
                    file_name_conf = "hhdspmc_214_conf";
                }
            }
            else if (6 == v.Major && 2 == v.Minor)
            {
                if (Environment.Is64BitOperatingSystem == true)
                {
                    KnLog.writeLog(string.Format("Env SETUP HHD {0}.{1} - hhd spmc download version window 10 64bit", v.Major, v.Minor));
                    file_name_spmc = "hhdspmc_214";
                    file_name_conf = "hhdspmc_214_conf";
                }
                else
                {
                    KnLog.writeLog(string.Format("Env SETUP HHD {0}.{1} - hhd spmc download version window 10 32bit", v.Major, v.Minor));
                    file_name_spmc = "hhdspmc_214";
                    file_name_conf = "hhdspmc_214_conf";
                }
            }
            else if (6 == v.Major && 1 == v.Minor)
            {
                if (Environment.Is64BitOperatingSystem == true)
                {
                    KnLog.writeLog(string.Format("Env SETUP HHD {0}.{1} - hhd spmc download version window 7 64bit", v.Major, v.Minor));
                    file_name_spmc = "hhdspmc_214";
                    file_name_conf = "hhdspmc_214_conf";
                }
                else
                {
                    KnLog.writeLog(string.Format("Env SETUP HHD {0}.{1} - hhd spmc download version windows embedded standard 32bit", v.Major, v.Minor));
                    file_name_spmc = "hhdspmc_214";
                    file_name_conf = "hhdspmc_214_conf";
                }
            }
            else
            {
                KnLog.writeLog(string.Format("Env SETUP HHD {0}.{1} - 일치하는 버전이 없음 (Windows7-32bit 설치 시도)", v.Major, v.Minor));
                file_name_spmc = "hhdspmc_214";
                file_name_conf = "hhdspmc_214_conf";
            }

            // The configuration package is used for an existing install, so the installer is not
            // downloaded again.
            if (isInstalledSerialMonitorProgram() == true)
            {
                return file_name_conf;
            }

            return file_name_spmc;
        }

        /// <summary>
        /// Creates the COM object on first use and returns the same instance afterwards.
        /// </summary>
        public Interop.hhdspmcLib.SerialMonitorClass getSerialMonitorClass()
        {
            if (null == m_smc)
            {
                try
                {
                    m_smc = new Interop.hhdspmcLib.SerialMonitorClass();
                }
                catch (System.Exception ex)
                {
                    // On failure the field stays null, so the next call tries to create the object
                    // again.
                    m_smc = null;
                    KnLog.writeLog(null == ex.Message ? "Error: Env GetMSC error message is null" : "Error: Env GetMSC " + ex.Message);
                }
            }

            return m_smc;
        }

        public bool unRegisterSerialPortMonotorControlDLL()
        {
            return true;
        }

        private bool registerSerialPortMonotorControlDLL()
        {
            return true;
        }

        /// <summary>
        /// Rebuilds m_list_port_info from the COM object's device list and returns whether the scan
        /// itself worked. It returns true even when no COM port is found, so an empty list with
        /// true means the scan worked but found no ports.
        /// </summary>
        private bool printSerialPortInfo()
        {
            if (null != m_list_port_info)
            {
                m_list_port_info.Clear();
            }

            Interop.hhdspmcLib.SerialMonitorClass smc = getSerialMonitorClass();
            if (null == smc)
            {
                // Leaves an entry with an empty port name and a message so the list shown to
                // callers explains the failure.
                m_list_port_info.Add(new KeyValuePair<string, string>("", "파싱 자동 설정 필요"));
                KnLog.writeLog("Env HHD print port info error: smc null ");
                return false;
            }

            try
            {
                foreach (Interop.hhdspmcLib.Device dv in smc.Devices)
                {
                    // Keeps devices whose port name is longer than 3 characters and contains COM;
                    // e.g. COM3 (length 4) is kept, while a bare COM (length 3) or a null port is
                    // skipped.
                    if (null != dv.Port && 3 < dv.Port.Length && -1 < dv.Port.IndexOf("COM"))
                    {
                        if (null != m_list_port_info)
                        {
                            m_list_port_info.Add(new KeyValuePair<string, string>(dv.Port, dv.OpenedBy));
                        }
                        KnLog.writeLog(string.Format("Env check {0} : {1}", dv.Port, dv.OpenedBy));
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Entries added before the exception stay in the list, followed by this error
                // entry.
                m_list_port_info.Add(new KeyValuePair<string, string>("", "포트정보 읽기 실패 - 프로그램 재 시작 필요"));
                KnLog.writeLog("Env dll register error: " + ex.Message);
                return false;
            }
            return true;
        }

        /* 파일 다운로드 진행상태 표기*/
        public void downloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
        }

        /* 파일 다운로드 완료*/
        public void downloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Rescans on every call and returns the field itself, so a list a caller keeps is cleared
        /// and refilled by the next scan.
        /// </summary>
        public List<KeyValuePair<string, string>> getPortInfo()
        {
            printSerialPortInfo();      // 재점검

            return m_list_port_info;
        }
    }
}
