/*
 * Holds the single application-wide object that starts the shop client and keeps shared state
 * after startup. InitializeInstance reads a brand code from a file next to the executable and
 * matches it to a TenantType. It then asks a tenant endpoint for the REST and download base URLs,
 * which it writes into a private copy of the app settings. Next it checks the server version to
 * choose Update or Login mode, and SetAppMode swaps the ApplicationContext main form to match.
 * Later mode changes go through ProceedNextMode. The login user, company, shop and shop setup
 * objects are created on first read and cached, and LocalDateTime adds a network-time offset to
 * the machine clock.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Device.Location;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.OpenApi;
using BelleNor.ShopUserPc.Model;
using System.IO;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.Attributes;
using BelleNor.ShopUserPc.Helper;
using Newtonsoft.Json.Linq;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Parser;
using DevExpress.LookAndFeel;
using DevExpress.XtraSpreadsheet;
using System.ComponentModel;
using BelleNor.ShopUserPc.Properties;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService;
using BelleNor.ShopUserPc.Manager;

namespace BelleNor.ShopUserPc.AppMain
{
    /// <summary>
    /// Built only through the private constructor, via Instance. Restart and Exit clear the static
    /// reference, so the next Instance read builds a new object.
    /// </summary>
    public class AppCore : IDisposable
    {
        //30초
        public const int DefaultApiTimeout = 30000;

        /// <summary>
        /// Assigned only in SetAppMode's Main branch, from the per-user map_type config with a
        /// default of KAKAO (0). Both map URL properties return an empty string for any value other
        /// than KAKAO or NAVER.
        /// </summary>
        public AppCore.MapVendor MapType { get; private set; }
        public AppCore.APP_SUB_BRAND_TYPE AppSubBrandType { get; private set; } = AppCore.APP_SUB_BRAND_TYPE.NONE;
        /// <summary>
        /// Starts as HERO_DELIVERY and is replaced in InitializeInstance once the brand code is
        /// matched. AppTitle, AppCopyright, the description properties and the brand icons all read
        /// it.
        /// </summary>
        public AppCore.TenantType AppTenantType { get; private set; } = TenantType.HERO_DELIVERY;
        /// <summary>
        /// Handed to FormDlgUpdate when SetAppMode builds the Update form.
        /// </summary>
        public string UpdateNoticeUrl { get; private set; } = "";
        /// <summary>
        /// Filled from b_remote of whichever tenant reply RefreshTenantUrlInfo accepts.
        /// </summary>
        public string RemoteHelperUrl { get; private set; } = "";
        /// <summary>
        /// Created on the first SetAppMode call and then reused. Every mode change replaces the
        /// MainForm of this same context, which is also the object returned to callers.
        /// </summary>
        private ApplicationContext m_context;
        private FormDlgCertifyIdentity.IPersonalVerification _personalVerification;
        private ISessionManager _sessionManager;
        private IReceiptOrderParserManager _receiptOrderParserManager;
        public string DbConnectionString
        {
            get
            {
                return this._dbConnectionString;
            }
        }
        public string ApplicationBrandCode { get; private set; } = "";
        private string m_app_sub_brand_code { get; set; } = "";
        public string WebRestApiUrl
        {
            get
            {
                // Reads the mutable settings copy. After RefreshTenantUrlInfo succeeds, this
                // returns the tenant's b_rest rather than the value from the config file, and
                // every derived URL here follows it.
                return _appSettings["apiUrl"];
            }
        }
        public string WebRestDownUri
        {
            get
            {
                // Returns the tenant's b_files after RefreshTenantUrlInfo, otherwise the
                // configured downUrl.
                return _appSettings["downUrl"];
            }
        }
        public string WebMapUrl
        {
            get
            {
                switch (this.MapType)
                {
                    default:
                        return "";
                    case AppCore.MapVendor.KAKAO:
                        // The page path is appended to the current REST base, so the map URL
                        // changes if the tenant lookup rewrote apiUrl.
                        return this.WebRestApiUrl + "/legacy/statics/map/pc_map_kakao.html";
                    case AppCore.MapVendor.NAVER:
                        return this.WebRestApiUrl + "/legacy/statics/map/pc_map_naver.html";
                }
            }
        }
        public string WebMapDriverControlUrl
        {
            get
            {
                switch (this.MapType)
                {
                    default:
                        return "";
                    case AppCore.MapVendor.KAKAO:
                        return WebRestApiUrl + "/legacy/statics/map/pc_map_kakao_driver_control_for_shop.html";
                    case AppCore.MapVendor.NAVER:
                        return this.WebRestApiUrl + "/legacy/statics/map/pc_map_naver_driver_control.html";
                }
            }
        }
        public string WebCardChargeGuideUrl
        {
            get
            {
                // The nocache value is a 17-digit yyyyMMddHHmmssfff stamp taken from
                // LocalDateTime, so each call gives a different URL and no cached guide page is
                // served. The fixed address is used only when cardChargeGuideUrl is missing from
                // the settings.
                return String.Format("{0}?nocache={1}", _appSettings["cardChargeGuideUrl"] ?? "http://rest.calvezo.example/rest/guide/cardchargeguide.html", LocalDateTime.ToString("yyyyMMddHHmmssfff"));
            }
        }
        public FormMain Mainform { get; set; }
        public AppDoc AppDoc
        {
            get
            {
                return this._appDoc;
            }
        }
        public int IEVersion
        {
            get
            {
                // Creates and disposes a WebBrowser control just to read the installed engine's
                // major version, so each read costs one control construction.
                using (WebBrowser webBrowser = new WebBrowser())
                {
                    return webBrowser.Version.Major;
                }
            }
        }
        public string CurrentProcess
        {
            get
            {
                String sCurrentProcess = "";

                String sTemp = _appSettings["appProduct"];

                // Only dev, qa or stage are reported, and any other appProduct value, including a
                // missing one, gives an empty string. LoadVersionInfo uses that empty string to
                // leave the environment suffix off its User-Agent.
                if (sTemp == "dev" || sTemp == "qa" || sTemp == "stage")
                    sCurrentProcess = _appSettings["appProduct"];

                return sCurrentProcess;
            }
        }
        public string AppVersion
        {
            get
            {
                // AcquireAppMode compares this string to the server's app_version_new with plain
                // string equality.
                return Application.ProductVersion;
            }
        }
        public int AppLayoutVersion
        {
            get
            {
                return 1;
            }
        }
        public string AppTitle
        {
            get
            {
                return AppTenantType.GetApplicationTitle();
            }
        }
        public string AppCopyright
        {
            get
            {
                return AppTenantType.GetApplicationCopyRights();
            }
        }
        public string CompanyDescription
        {
            get
            {
                // Any tenant value outside the three listed members gives an empty string.
                switch (this.AppTenantType)
                {
                    default:
                        return "";
                    case AppCore.TenantType.HERO_DELIVERY:
                        return "한빛물류";
                    case AppCore.TenantType.NORLEMEX:
                        return "mellemex";
                    case AppCore.TenantType.INFRA:
                        return "인프라";
                }
            }
        }
        public string BrandDescription
        {
            get
            {
                switch (this.AppTenantType)
                {
                    default:
                        return "";
                    case AppCore.TenantType.HERO_DELIVERY:
                        return "영웅배송";
                    case AppCore.TenantType.NORLEMEX:
                        return "mellemex";
                    case AppCore.TenantType.INFRA:
                        return "인프라";
                }
            }
        }
        public string SyncServerIP
        {
            get
            {
                // LoginUserObj creates an empty user when none exists, so this reads the fields of
                // that empty object before login. The ?? turns a null IP into an empty string.
                ObjLoginUser user = this.LoginUserObj;
                return user?.m_sync_server_ip ?? "";
            }
        }
        public int SyncServerPort
        {
            get
            {
                ObjLoginUser user = this.LoginUserObj;
                // Returns the empty user's default port before login.
                return user != null ? user.m_sync_server_port : 0;
            }
        }

        public FormDlgCertifyIdentity.IPersonalVerification PersonalVerificationApi
        {
            get
            {
                // Built once on first access. The client's base address comes from identityApiUrl,
                // or the fixed fallback when that setting is absent, and its timeout is
                // DefaultApiTimeout (30 s).
                if (_personalVerification == null)
                {
                    var httpClient = new HttpClient
                    {
                        BaseAddress = new Uri(_appSettings["identityApiUrl"] ?? "https://thirdparty-api.calvezo.example/"),
                        Timeout = TimeSpan.FromMilliseconds(DefaultApiTimeout)
                    };

                    _personalVerification = new PersonalVerification(httpClient);
                }

                return _personalVerification;
            }
        }

        public ISessionManager SessionManager
        {
            get
            {
                // Created on first read. Dispose disposes it and clears the field, so a later read
                // builds a new one.
                if (_sessionManager == null)
                {
                    _sessionManager = new SessionManager();
                }

                return _sessionManager;
            }
        }

        public IReceiptOrderParserManager ReceiptOrderParserManager
        {
            get
            {
                // Created on first read and kept for the object's lifetime. Dispose does not clear
                // it.
                if (_receiptOrderParserManager == null)
                {
                    _receiptOrderParserManager = new ReceiptOrderParserManager();
                }
                return _receiptOrderParserManager;
            }
        }

        #region update info

        /// <summary>
        /// The four update fields are filled only by AcquireAppMode when the server version
        /// differs, and are read by SetAppMode's Update branch. They stay at their defaults if
        /// SetAppMode(Update) runs first.
        /// </summary>
        private string _updateUrl { get; set; }
        private string _updateKey { get; set; }
        private string _updateVersion { get; set; }
        private bool _updateSkinPossible { get; set; }

        #endregion

        /// <summary>
        /// Milliseconds added to DateTime.Now. It stays 0 until RefreashLocalTimeOffset succeeds.
        /// </summary>
        private int _localDateTimeOffset;
        public DateTime LocalDateTime
        {
            get
            {
                // For example, an offset of -1500 gives a time 1.5 seconds behind the machine
                // clock, and an offset of 0 gives the machine clock unchanged.
                return DateTime.Now.AddMilliseconds(_localDateTimeOffset);
            }
        }

        public ObjLoginUser LoginUserObj
        {
            get
            {
                // Creates an empty user instead of returning null, so callers can read fields
                // before login. The same object is reused until Dispose clears it.
                if (this.m_login_user == null)
                {
                    this.m_login_user = new ObjLoginUser();
                }
                return this.m_login_user;
            }
        }

        public string LoginUserLoginKey
        {
            get
            {
                ObjLoginUser login_user = this.LoginUserObj;
                // Gives an empty string when the key field is null, for example before login.
                return login_user?.m_login_unique_key ?? "";
            }
        }

        public int LoginUserCompanyID
        {
            get
            {
                ObjLoginUser login_user = this.LoginUserObj;
                return login_user != null ? login_user.m_company_id : 0;
            }
        }

        public string LoginUserCompanyName
        {
            get
            {
                ObjLoginUser login_user = this.LoginUserObj;
                return login_user?.m_company_name ?? "";
            }
        }

        public int LoginUserShopID
        {
            get
            {
                ObjLoginUser login_user = this.LoginUserObj;
                return login_user != null ? login_user.m_shop_id : 0;
            }
        }

        public string LoginUserShopName
        {
            get
            {
                ObjLoginUser login_user = this.LoginUserObj;
                return login_user?.m_shop_name ?? "";
            }
        }
        public string LoginUserCompanyTelNum
        {
            get
            {
                ObjLoginUser login_user = this.LoginUserObj;
                return login_user?.m_company_tel_num ?? "";
            }
        }

        public ObjCompany LoginCompanyObj
        {
            get
            {
                // Loaded once, using the company ID current at first access. Unlike
                // ShopOrderSetup, it is not reloaded if LoginUserCompanyID changes later; only
                // Dispose clears it.
                if (this.m_login_user_company == null)
                {
                    this.m_login_user_company = new ObjCompany();
                    this.m_login_user_company.loadFromDB(this.LoginUserCompanyID);
                }
                return this.m_login_user_company;
            }
        }

        public ObjShop LoginShopObj
        {
            get
            {
                if (this.m_login_user_shop == null)
                {
                    // Loaded once, using the shop ID current at first access, and kept until
                    // Dispose even if LoginUserShopID changes.
                    this.m_login_user_shop = new ObjShop();
                    this.m_login_user_shop.loadFromDB(this.LoginUserShopID);
                }
                return this.m_login_user_shop;
            }
        }

        private ObjShopOrderSetup _objShopOrderSetup = null;
        public ObjShopOrderSetup ShopOrderSetup
        {
            get
            {
                // Reloads when nothing is cached or the cached setup belongs to another shop. For
                // example, a cached shop_id of 12 with LoginUserShopID now 15 triggers a new
                // loadFromDB(15).
                if (_objShopOrderSetup == null || _objShopOrderSetup.shop_id != LoginUserShopID)
                {
                    _objShopOrderSetup = new ObjShopOrderSetup();
                    _objShopOrderSetup.loadFromDB(this.LoginUserShopID);
                }
                return _objShopOrderSetup;
            }
        }

        private ObjShopOrderRegistrationSetting _objShopOrderRegistrationSetting = null;
        public ObjShopOrderRegistrationSetting ShopOrderRegistrationSetting
        {
            get
            {
                // Uses the same reload rule as ShopOrderSetup: a missing cache or a different
                // shop_id causes a reload for the current shop.
                if (_objShopOrderRegistrationSetting == null || _objShopOrderRegistrationSetting.shop_id != LoginUserShopID)
                {
                    _objShopOrderRegistrationSetting = new ObjShopOrderRegistrationSetting();
                    _objShopOrderRegistrationSetting.loadFromDB(this.LoginUserShopID);
                }
                return _objShopOrderRegistrationSetting;
            }
        }

        private ObjLoginUser m_login_user;
        private ObjCompany m_login_user_company;
        private ObjShop m_login_user_shop;

        private YogiyoOrder _previousYogiyoOrder;

        public YogiyoOrder PreviousYogiyoOrder
        {
            get => _previousYogiyoOrder;
            // Every assignment, including null, also resets the main form's order tick. Before
            // FormMain exists Mainform is null, so only the field changes.
            set
            {
                _previousYogiyoOrder = value;
                Mainform?.ResetYogoyoOrderTick();
            }
        }

        /// <summary>
        /// Tracks the last mode passed to SetAppMode, and ProceedNextMode uses it to pick the next
        /// mode.
        /// </summary>
        public ApplicationLaunchMode CurrentAppMode { get; private set; } = ApplicationLaunchMode.None;

        private static AppCore m_this;
        private readonly NameValueCollection _appSettings;
        private readonly AppDoc _appDoc;
        private string _dbConnectionString { get; set; } = "";
        public static AppCore Instance
        {
            get
            {
                // Created on the first read of Instance, and again after Restart or Exit sets
                // m_this to null.
                if (m_this == null)
                {
                    m_this = new AppCore();
                }
                return m_this;
            }
        }

        public string TelServerKey { get; set; } = "";

        private AppCore()
        {
            this._appSettings = new NameValueCollection(ConfigurationManager.AppSettings); // 실행 중 apiUrl/downUrl 을 바꾸므로 사본 (원본은 읽기 전용)
            // The document object is created once here, and its field is readonly, so it lasts for
            // this instance's lifetime.
            this._appDoc = new AppDoc();
            this.Mainform = null;
            // Runs in the constructor so that ReceiptParserJsons holds an entry for every parser
            // type before any caller reads it.
            InitParserJson();
        }

        public void LoadAppCoreBaseData()
        {
            // Loading base data currently means only refreshing the clock offset from network
            // time.
            RefreashLocalTimeOffset();
        }

        public void RefreashLocalTimeOffset()
        {
            try
            {
                // Queries the public time.windows.com server. If Connect returns false or anything
                // throws, the offset is 0 and LocalDateTime falls back to the raw machine clock.
                ObjSynchronizationTime sync_time = new ObjSynchronizationTime("time.windows.com");
                this._localDateTimeOffset = (sync_time.Connect() == true) ? sync_time.LocalClockOffset : 0;
            }
            catch (Exception e)
            {
                this._localDateTimeOffset = 0;
                // With _isShow false, detectException shows nothing, so a sync failure only leaves
                // the offset at zero.
                AppCore.detectException(e.Message, false, false);
            }
        }

        /// <summary>
        /// 로그인 / 설치 업데이트 버전 확인 / 정상로그인 프로그램 구동.
        /// </summary>
        /// <returns></returns>
        public ApplicationContext InitializeInstance( bool _is_debug = false)
        {
            // 브랜드 코드를 읽지 못하면 더이상 가동할 수 없음.
            if (!LoadApplicationBrandCode()) {
                // LoadApplicationBrandCode has already shown its own E201 message on failure, so
                // the user sees that message and then this one before null is returned.
                KnDevexpressFunc.showMessage("설치된 파일이 손상(E102)되었습니다. 프로그램을 재설치 해주세요.",  "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }

            // 브랜드 코드에 따라 테넌트 타입을 설정.
            string appKey = this.ApplicationBrandCode;
            // The trimmed brand code must equal one tenant's ApplicationTenantKey exactly. Each
            // member is checked in order and the first match sets AppTenantType.
            if (appKey == EnumHelper.GetApplicationTenantKey(TenantType.HERO_DELIVERY))
            {
                AppTenantType = TenantType.HERO_DELIVERY;
            }
            else if (appKey == EnumHelper.GetApplicationTenantKey(TenantType.NORLEMEX))
            {
                AppTenantType = TenantType.NORLEMEX;
            }
            else if (appKey == EnumHelper.GetApplicationTenantKey(TenantType.INFRA))
            {
                AppTenantType = TenantType.INFRA;
            }
            else
            {
                // A code that matches no tenant stops startup before any network call, so no
                // tenant or version request is made.
                KnDevexpressFunc.showMessage("설치된 파일이 손상(E103)되었습니다. 프로그램을 재설치 해주세요.",
                     "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }

            // 결정된 테넌트 타입을 참조하여 서버주소를 확인합니다.
            RefreshTenantUrlInfo();

            // 구동모드를 결정합니다.
            ApplicationLaunchMode appMode = AcquireAppMode();
            // None comes back when the version data is empty or another copy of this executable is
            // running, and the caller then receives null. RefreshTenantUrlInfo rethrows its
            // failures, so a tenant lookup error leaves InitializeInstance as an exception, not as
            // null.
            if (appMode == ApplicationLaunchMode.None) return null; // 작동될 수 없음.

            return SetAppMode(appMode);
        }

        /// <summary>
        /// 애플리케이션의 모드를 결정해서 반환합니다.
        /// </summary>
        private ApplicationLaunchMode AcquireAppMode()
        {
            // 업데이트 정보를 확인합니다.
            String appKey = this.ApplicationBrandCode;
            // LoadVersionInfo shows any request error itself and returns an empty AppVersionInfo.
            // The empty-version check below turns that result into None.
            AppVersionInfo appVerInfo = LoadVersionInfo(appKey);

            ////////////////////////////////////////////////////////////////////////
            // 버전정보에 이상이 감지되었을 때.
            if (string.IsNullOrEmpty(appVerInfo.app_version_new))
            {
                KnDevexpressFunc.showMessage("업데이트 정보가 잘못되었습니다.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ApplicationLaunchMode.None;
            }
            // 현재 클라이언트 버전이 최신이 아닐 경우 Update 모드.
            if (appVerInfo.app_version_new != this.AppVersion)
            {
                this._updateUrl = WebRestApiUrl + "/legacy/object";
                this._updateKey = appKey;
                this._updateVersion = appVerInfo.app_version_new;
                // Only is_allow_low_version equal to 1 sets the flag; any other value, including a
                // missing one (parsed as 0), gives false.
                this._updateSkinPossible = appVerInfo.is_allow_low_version == 1;
                return ApplicationLaunchMode.Update;
            }
            else
            {
                // 버전이 최신일 때에도, 가맹점 클라이언트 중복 실행 방지.
                try
                {
                    string procName = Process.GetCurrentProcess().ProcessName;
                    string procPath = Process.GetCurrentProcess().MainModule.FileName;
                    // Counts processes that share both the name and the full executable path, so a
                    // copy started from another folder is not counted. This process is always one
                    // of them, hence the test for more than one.
                    int procUseCounts = Process.GetProcesses().Where(p => p.ProcessName == procName).Where(p => p.MainModule.FileName == procPath).Count();
                    if (procUseCounts > 1)
                    {
                        StringBuilder msg = new StringBuilder();
                        msg.AppendLine("Ver." + appVerInfo.app_version_new);
                        msg.AppendLine("현재 가맹점 프로그램이 2개 이상 실행 중 입니다.");
                        msg.AppendLine("실행중인 프로그램을 닫고 업데이트 해주세요.");
                        KnDevexpressFunc.showMessage(msg.ToString().Trim(), "업데이트 안내",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // A second running copy blocks startup with a warning, even though the
                        // version is already current.
                        return ApplicationLaunchMode.None;
                    }
                }
                catch (Exception uemsg)
                {
                    (new ModelDevice()).writeLog(uemsg.Message);
                }

                // 로그인 프로그램 구동.
                return ApplicationLaunchMode.Login;
            }
            ////////////////////////////////////////////////////////////////////////
        }

        /// <summary>
        /// Calls the server's object endpoint, sending a procedure name in __pr and the brand key
        /// in __ak, then reads app_version_new and is_allow_low_version from the JSON reply. On an
        /// empty body the result keeps null and 0. On any exception the error is shown and the same
        /// default object is returned.
        /// </summary>
        public AppVersionInfo LoadVersionInfo(string _app_key)
        {
            AppVersionInfo appVersionInfo = new AppVersionInfo();

            HttpWebRequest hwRequest = ((HttpWebRequest)WebRequest.Create(String.Format("{0}/legacy/object", WebRestApiUrl)));
            hwRequest.Method = "GET";
            hwRequest.ContentType = "application/x-www-form-urlencoded";
            hwRequest.UserAgent = CurrentProcess == "" ? String.Format("{0}/{1}", AppTitle, AppVersion) : String.Format("{0}/{1}-{2}", AppTitle, AppVersion, CurrentProcess);
            hwRequest.Headers.Add("__pr", "csp_Application_GetAppVersion"); // 프로시저명 전달. 이때 프로시저는 APP_KEY값이 필수 입력요소이며 테넌트 키 값이다.
            hwRequest.Headers.Add("__ak", _app_key); // APP_KEY값이 필수 입력요소이며 테넌트 키 값이다.
            hwRequest.Timeout = DefaultApiTimeout;

            try
            {
                string sRet = String.Empty;
                using (HttpWebResponse hwResponse = (HttpWebResponse)hwRequest.GetResponse())
                {
                    sRet = new StreamReader(hwResponse.GetResponseStream()).ReadToEnd();
                }
                if (!string.IsNullOrEmpty(sRet))
                {
                    // A reply that is not a JSON object fails this cast, and the catch below
                    // reports it like a network error.
                    JObject jRet = (JObject)JsonConvert.DeserializeObject(sRet);

                    appVersionInfo.app_version_new = jRet["app_version_new"]?.ToString() ?? "";
                    // A missing field is parsed from the string "0", so is_allow_low_version
                    // defaults to 0.
                    appVersionInfo.is_allow_low_version = KnUtil.parseInt32(jRet["is_allow_low_version"]?.ToString() ?? "0");
                }
            }
            catch (Exception ex)
            {
                KnDevexpressFunc.showMessage("버전 정보를 가져오지 못했습니다.\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return appVersionInfo;
        }

        /// <summary>
        /// Tries the primary apiTenantUrl first, then apiTenantUrlSub. The first reply with a
        /// non-blank b_rest replaces apiUrl and downUrl in the settings copy. If both fail, a
        /// TenantInfoException is thrown, and this or any other error is shown to the user and
        /// rethrown.
        /// </summary>
        private void RefreshTenantUrlInfo()
        {
            try
            {
                TenantInfo tenantInfo = null;

                // REST Api 주소
                if (this.RequestTenantInfo(_appSettings["apiTenantUrl"], this.ApplicationBrandCode, out tenantInfo) &&
                    !string.IsNullOrWhiteSpace(tenantInfo.b_rest))
                {
                    _appSettings["apiUrl"] = tenantInfo.b_rest;
                    // Only b_rest is checked, so a blank b_files still overwrites downUrl.
                    _appSettings["downUrl"] = tenantInfo.b_files;
                    RemoteHelperUrl = tenantInfo.b_remote;
                }
                else if (this.RequestTenantInfo
                    (_appSettings["apiTenantUrlSub"], this.ApplicationBrandCode, out tenantInfo) &&
                    !string.IsNullOrWhiteSpace(tenantInfo.b_rest))
                {
                    _appSettings["apiUrl"] = tenantInfo.b_rest;
                    _appSettings["downUrl"] = tenantInfo.b_files;
                    RemoteHelperUrl = tenantInfo.b_remote;
                }
                else
                {
                    throw new TenantInfoException("테넌트 정보를 불러오지 못했습니다.");
                }

            }
            catch (Exception exc)
            {
                KnDevexpressFunc.showMessage(exc.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }

        /// <summary>
        /// Matches the tenant lookup JSON. Every property starts as an empty string, so a field
        /// missing from the reply stays empty rather than null.
        /// </summary>
        public class TenantInfo
        {
            public string b_name { get; set; } = "";
            public string b_tel { get; set; } = "";
            public string b_copy { get; set; } = "";
            public string b_rest { get; set; } = "";
            public string b_files { get; set; } = "";
            public string b_remote { get; set; } = "";
            public string b_notify { get; set; } = "";
        }

        public class TenantInfoException : Exception
        {
            public TenantInfoException(string message) : base(message) { }
        }

        private bool RequestTenantInfo(string baseUrl, string appKey, out TenantInfo tenantInfo)
        {
            // The lts query value is the current tick count, so every request URL is distinct and
            // no cached reply is reused. This line runs outside the try, so a malformed URL throws
            // to the caller instead of returning false.
            HttpWebRequest hwRequest = ((HttpWebRequest)WebRequest.Create(string.Format("{0}/rest/where?uak={1}&lts={2}", baseUrl, Instance.ApplicationBrandCode, DateTime.Now.Ticks)));
            hwRequest.Method = "GET";
            hwRequest.ContentType = "application/x-www-form-urlencoded";
            hwRequest.Timeout = DefaultApiTimeout;

            try
            {
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)hwRequest.GetResponse())
                {
                    using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                    {
                        var jsonDocument = streamReader.ReadToEnd();
                        var tenant = JsonConvert.DeserializeObject<TenantInfo>(jsonDocument);
                        tenantInfo = tenant;
                        // A body of the literal null deserializes to null, which returns false.
                        // Timeouts, HTTP error statuses and invalid JSON land in the catch, which
                        // also returns false.
                        return tenant != null;
                    }
                }
            }
            catch
            {
                tenantInfo = null;
                return false;
            }
        }

        /// <summary>
        /// 빌드에 필요한 브랜딩 코드를 로딩합니다.
        /// </summary>
        /// <returns></returns>
        private bool LoadApplicationBrandCode()
        {
            // The brand file sits beside the executable, and only its first line is used as the
            // key.
            string brandFile = Path.Combine(Application.StartupPath, "DevExtraEnviroment.XData.bin");

            if (!File.Exists(brandFile))
            {
                KnDevexpressFunc.showMessage("설치된 파일이 손상(E201)되었습니다. 프로그램을 재설치 해주세요.",
                     "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // FirstOrDefault gives null for an empty file, and the blank check below catches that
            // along with whitespace-only lines.
            string appKey = File.ReadLines(brandFile).FirstOrDefault();

            if (string.IsNullOrWhiteSpace(appKey))
            {
                KnDevexpressFunc.showMessage("설치된 파일이 손상(E201)되었습니다. 프로그램을 재설치 해주세요.",
                    "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            this.ApplicationBrandCode = appKey.Trim();

            return true;
        }
        
        /// <summary>
        /// Reuses one ApplicationContext and swaps its MainForm. The new form is built first, then
        /// the previous main form is hidden and closed, and then the new one is shown. Exit returns
        /// at once without touching any form, and None clears MainForm so nothing is shown.
        /// </summary>
        public ApplicationContext SetAppMode(ApplicationLaunchMode _app_mode)
        {
            if (m_context == null)
            {
                this.m_context = new ApplicationContext();
            }
            Form formOld = null;
            if (m_context != null && m_context.MainForm != null)
            {
                formOld = m_context.MainForm;
            }
            switch (_app_mode)
            {
                case ApplicationLaunchMode.Login:
                    this.CurrentAppMode = ApplicationLaunchMode.Login;
                    this.m_context.MainForm = new FormDlgLogin(null);
                    break;
                case ApplicationLaunchMode.Update:
                    this.CurrentAppMode = ApplicationLaunchMode.Update;
                    this.m_context.MainForm = new FormDlgUpdate(null, this._updateUrl, this._updateKey, this._updateVersion
                        , this._updateSkinPossible, UpdateNoticeUrl);
                    break;
                case ApplicationLaunchMode.Main:
                    ModelDevice tmodel = new ModelDevice();
                    if (tmodel != null)
                    {
                        // Every tenant branch reads the same skin_mode key for the current login
                        // id, with LIGHT (0) as the default.
                        int iSkinMode = 1;
                        switch(AppTenantType)
                        {
                            case TenantType.HERO_DELIVERY:
                                // 스킨모드 기본 라이트로
                                iSkinMode = tmodel.readConfigInt("PROGRAM_SETUP", LoginUserObj.m_login_id, "skin_mode", (int)AppCore.SkinMode.LIGHT);
                                break;
                            case TenantType.NORLEMEX:
                                // 스킨모드 기본 라이트로
                                iSkinMode = tmodel.readConfigInt("PROGRAM_SETUP", LoginUserObj.m_login_id, "skin_mode", (int)AppCore.SkinMode.LIGHT);
                                break;
                            case TenantType.INFRA:
                                // 스킨모드 기본 라이트로
                                iSkinMode = tmodel.readConfigInt("PROGRAM_SETUP", LoginUserObj.m_login_id, "skin_mode", (int)AppCore.SkinMode.LIGHT);
                                break;
                            default:
                                iSkinMode = tmodel.readConfigInt("PROGRAM_SETUP", LoginUserObj.m_login_id, "skin_mode", (int)AppCore.SkinMode.LIGHT);
                                break;
                        }
                            
                        // For example, a stored value of 1 casts to GRAY. If GetDescription
                        // returns a blank string, the DevExpress Style skin is applied instead.
                        string tstring = ((AppCore.SkinMode)iSkinMode).GetDescription();
                        string skinName = !string.IsNullOrWhiteSpace(tstring) ? tstring : "DevExpress Style";
                        UserLookAndFeel.Default.SetSkinStyle(skinName);

                        // The map vendor is read per login id with KAKAO as the default. The
                        // WebMap URL properties depend on it from this point on.
                        this.MapType = (AppCore.MapVendor)tmodel.readConfigInt("PROGRAM_SETUP", LoginUserObj.m_login_id, "map_type", (int)AppCore.MapVendor.KAKAO);
                    }
                    this.CurrentAppMode = ApplicationLaunchMode.Main;


                    
                    ////////////////////////////////////////////////////////////////////
                    /// 메인화면 이동 전에, 세무처리 업무 이용동의 팝업 여부 확인
                    /// 1. 이용동의 여부가 없는 경우 이용동의 법적고지 팝업창 켜기.

                    ObjLoginUser login_user = LoginUserObj;
                    bool check1 = (login_user.m_shop_tax_management_kind_cd != 0);
                    bool check2 = ((login_user.m_shop_config_flag & 0x1000000) > 0);
                    // The agreement dialog opens modally before FormMain is built when the shop's
                    // tax management kind is nonzero and bit 0x1000000 of m_shop_config_flag is
                    // clear. For example, kind 2 with flag 0x10 shows it, while flag 0x1000010
                    // skips it.
                    if (check1 && check2 == false)
                    {
                        FormDlgShopTaxManagementAgreeement frm = new FormDlgShopTaxManagementAgreeement();
                        frm.ShowDialog();
                    }

                    ////////////////////////////////////////////////////////////

                    this.m_context.MainForm = new FormMain();


                    break;
                case ApplicationLaunchMode.None:
                    this.CurrentAppMode = ApplicationLaunchMode.None;
                    this.m_context.MainForm = null;
                    break;
                case ApplicationLaunchMode.Exit:
                    this.CurrentAppMode = ApplicationLaunchMode.Exit;
                    // Exit leaves the current main form and context untouched and only records the
                    // mode.
                    return this.m_context;
            }
            // The old form is closed only after MainForm points at its replacement. The context
            // stops tracking a form once MainForm is reassigned, so closing the old form does not
            // end the message loop.
            if (formOld != null)
            {
                formOld.Hide();
                formOld.Close();
            }
            m_context.MainForm?.Show();



            return m_context;
        }
        /// <summary>
        /// Advances None to Login, Login or Update to Main, and Main to None. Exit falls into the
        /// default case and also goes to None. Each step rebuilds the main form through SetAppMode.
        /// </summary>
        public void ProceedNextMode()
        {
            switch (CurrentAppMode)
            {
                case ApplicationLaunchMode.None:
                    this.SetAppMode(ApplicationLaunchMode.Login);
                    break;
                case ApplicationLaunchMode.Login:
                    this.SetAppMode(ApplicationLaunchMode.Main);
                    break;
                case ApplicationLaunchMode.Update:
                    this.SetAppMode(ApplicationLaunchMode.Main);
                    break;
                case ApplicationLaunchMode.Main:
                default:
                    this.SetAppMode(ApplicationLaunchMode.None);
                    break;

            }
        }

        public void Restart()
        {
            try
            {
                // Clearing the singleton first means the restarted process, or any code that runs
                // before shutdown, builds a new AppCore. Exceptions from the restart are
                // swallowed.
                m_this = null;
                Application.Restart();
            }
            catch { }
        }

        public void Exit()
        {
            try
            {
                // Clears the singleton and then asks WinForms to end the message loops. Any
                // exception is swallowed.
                m_this = null;
                Application.Exit();
            }
            catch { }
        }

        /// <summary>
        /// None is 1, not 0, so default(ApplicationLaunchMode) is Update, not None.
        /// </summary>
        public enum ApplicationLaunchMode
        {
            Update = 0,

            None = 1,

            Login = 2,

            Main = 3,

            Exit = 4
        }

        public enum MapVendor
        {
            KAKAO = 0,
            NAVER = 1
        }

        public enum TenantType
        {
            [Description("영웅배송")]
            [ApplicationTenantKey("YOUR_HERO_DELIVERY_APP_KEY")]
            [ApplicationTitle("CalvezoShopPC")]
            [ApplicationCopyRights("(C)Eltelor Inc.")]
            HERO_DELIVERY = 1,
            [Description("mellemex")]
            [ApplicationTenantKey("YOUR_NORLEMEX_APP_KEY")]
            [ApplicationTitle("NorlemexShopPC")]
            [ApplicationCopyRights("(C)NORLEMEX Inc.")]
            NORLEMEX = 2,
            [Description("인프라")]
            [ApplicationTenantKey("YOUR_INFRA_APP_KEY")]
            [ApplicationTitle("InfraCompanyPC")]
            [ApplicationCopyRights("(C)Infra Inc.")]
            INFRA = 3
        }

        public enum APP_SUB_BRAND_TYPE
        {
            NONE = 0,
            RESERVED_1 = 1
        }

        /// <summary>
        /// LoadVersionInfo fills only app_version_new and is_allow_low_version, and the remaining
        /// fields keep their defaults.
        /// </summary>
        public class AppVersionInfo
        {
            public string app_version_new;
            public int app_version;
            public int is_allow_low_version;
            public string down_url;
            public string down_relative_path;
            public string down_file_name;
        }

        /// <summary>
        /// The integer values are what is stored under skin_mode in the per-user config, and
        /// SetAppMode casts them back.
        /// </summary>
        public enum SkinMode
        {
            [Description("DevExpress Style"), EnumDisplayName("라이트 모드")]
            LIGHT = 0,

            [Description("The Bezier"), EnumDisplayName("그레이 모드")]
            GRAY = 1,
        }

        /// <summary>
        /// Sub-brand RESERVED_1 takes priority over the tenant. Otherwise the icon resource is
        /// looked up by name for the tenant, and any other tenant value gives null.
        /// </summary>
        public Icon AppBrandIcon
        {
            get
            {
                /// <summary>
                /// tenant에 따라, subBrand 조건이 적용된다면 우선순위로 적용함.
                /// </summary>
                if (AppSubBrandType == APP_SUB_BRAND_TYPE.RESERVED_1)
                {
                    return (Icon)Properties.Resources.ResourceManager.GetObject("ic_launcher_c");
                }

                switch (AppTenantType)
                {
                    case TenantType.HERO_DELIVERY:
                        return (Icon)Properties.Resources.ResourceManager.GetObject("ic_launcher_1");
                    case TenantType.NORLEMEX:
                        return (Icon)Properties.Resources.ResourceManager.GetObject("ic_launcher_2");
                    case TenantType.INFRA:
                        return (Icon)Properties.Resources.ResourceManager.GetObject("ic_launcher_3");
                }
                return null;
            }
        }

        /// <summary>
        /// 브랜드 리본 아이콘을 가져옵니다.
        /// </summary>
        public Image AppBrandRibbonIconImage
        {
            get
            {
                /// <summary>
                /// tenant에 따라, subBrand 조건이 적용된다면 우선순위로 적용함.
                /// </summary>
                if (AppSubBrandType == APP_SUB_BRAND_TYPE.RESERVED_1)
                {
                    // Uses the same priority as AppBrandIcon: sub-brand first, then tenant, with
                    // null for an unknown tenant.
                    return Properties.Resources.icon_ribon_c;
                }
                
                switch (AppTenantType)
                {
                    case TenantType.HERO_DELIVERY:
                        return Properties.Resources.icon_ribon_1;
                    case TenantType.NORLEMEX:
                        return Properties.Resources.icon_ribon_2;
                    case TenantType.INFRA:
                        return Properties.Resources.icon_ribon_3;


                }
                return null;
            }
        }

        // 파서 필요할 때마다 매번 가져오면 비효율적이라 따로 변수 선언해둠.
        private Dictionary<ParserOrderInputBase.PARSER_TYPE, string> _ReceiptParserJsons = new Dictionary<ParserOrderInputBase.PARSER_TYPE, string>();
        /// <summary>
        /// Returns the same dictionary instance each time, so callers store JSON text per parser
        /// type in place. Every value starts as an empty string.
        /// </summary>
        public Dictionary<ParserOrderInputBase.PARSER_TYPE, string> ReceiptParserJsons
        {
            get
            {
                return _ReceiptParserJsons;
            }
        }

        private void InitParserJson()
        {
            // Enum.GetValues can list aliased members that share one value. The second Add for the
            // same key throws, and the catch skips it, so each distinct value ends up with one
            // empty entry.
            foreach (var item in Enum.GetValues(typeof(ParserOrderInputBase.PARSER_TYPE)))
            {
                try
                {
                    var parserType = (ParserOrderInputBase.PARSER_TYPE)item;
                    ReceiptParserJsons.Add(parserType, "");
                }
                catch { }
            }
        }

        public class YogiyoOrder
        {
            public string PhoneNum { get; set; }
            public string Address { get; set; }


            /// <summary>
            /// The first argument is stored as PhoneNum, and Address stays null unless it is given.
            /// </summary>
            public YogiyoOrder(string order_num, string address = null)
            {
                this.PhoneNum = order_num;
                this.Address = address;
            }
        }

        public void SetDbConnectionString(string _db_ip, string _db_port, string _db_name, string _db_user, string _db_pwd)
        {
            // For example, ip "tcp:host", port "1433", database "db", user "u" and password "p"
            // give "Data Source=host,1433;Initial Catalog=db;User ID=u;Password=p;Encrypt=True;"
            // after the replace below.
            string sValue = "Data Source=" + _db_ip + "," + _db_port + ";"
                + "Initial Catalog=" + _db_name + ";"
                + "User ID=" + _db_user + ";"
                + "Password=" + _db_pwd + ";"
                + "Encrypt=True;";

            //현장에서 SQL Connection String에 "tcp:" prefix를 추가 할 수 있음
            //그러면 최상단에 "tcp:"를 제거 해야 SqlConnection.Open()에 exception이 나오지 않음
            this._dbConnectionString = sValue.Replace("tcp:", "");
        }

        /// <summary>
        /// Passes the message to the DevExpress helper only when _isShow is true; otherwise the
        /// call does nothing.
        /// </summary>
        public static void detectException(string _message, bool _isShow = false, bool _isSaveLog = false)
        {
            if (_isShow)
            {
                KnDevexpressFunc.detectException(_message, true, false);
            }
        }

        /// <summary>
        /// Disposes and clears the context, drops the cached login, company and shop objects so
        /// later reads rebuild them, and disposes and clears the session manager. The static
        /// instance reference is left in place.
        /// </summary>
        public void Dispose()
        {
            if (m_context != null)
            {
                m_context.Dispose();
                m_context = null;
            }
            if (this.m_login_user != null)
            {
                this.m_login_user = null;
            }
            if (this.m_login_user_company != null)
            {
                this.m_login_user_company = null;
            }
            if (this.m_login_user_shop != null)
            {
                this.m_login_user_shop = null;
            }
            if (_sessionManager != null)
            {
                _sessionManager.Dispose();
                _sessionManager = null;
            }
        }
    }
}
