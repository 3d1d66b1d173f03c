/*
 * Wraps an ActiveX call-manager control, created lazily inside a hidden host form, and exposes
 * login, logout, kick-out, account and line screens, phone list and SMS. getControl tries to
 * create the control once; requireControl turns a missing control into an
 * InvalidOperationException carrying LastErrorMessage. The ActiveX methods return integer codes,
 * which toResult maps onto KT_API_RESULT so their Description text can be shown. Login state is
 * kept in m_is_logined, which TryLogin, Logout, the control's login event and disposeControl all
 * update. Registering or unregistering the OCX with regsvr32 resets or tears down the control, so
 * the next use tries creation again.
 */
namespace BelleNor.ShopUserPc.Controller
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;
	using Lanlabex.Utility;
	using Snc.PcLibrary;
	using BelleNor.ShopUserPc.Helper;
	using BelleNor.ShopUserPc.Model;
	using AxZalnoRio;
	using ZalnoRio;

	/// <summary>
	/// KT 통화매니저 (KT PC Biz, AxKTPCBizX ActiveX) 연동
	/// - 로그인 / 중복로그인 해제 / 로그아웃, 회원가입 / 비밀번호 찾기 / 도움말 / 회선 가입 / 설정 화면
	/// - 착신(CID) 이벤트를 OnCid 로 전달
	/// - ActiveX 를 만들 수 없는 환경 (모듈 미설치, Mono) 에서는 연결되지 않은 상태로 남고 이벤트가 없다
	/// </summary>
	public class ControllerKtOpenApi : IDisposable
	{
		/// <summary>
		/// KT PC Biz API 결과 코드
		/// </summary>
		public enum KT_API_RESULT
		{
			/// <summary>
			/// Codes that are not listed here are mapped to UNKNOWN by toResult.
			/// </summary>
			[Description("알 수 없는 오류")]
			UNKNOWN = -1,
			[Description("KT 통화매니저 모듈을 사용할 수 없습니다.")]
			NOT_AVAILABLE = 0,
			[Description("성공")]
			SUCCESS = 200,
			[Description("잘못된 요청입니다.")]
			BAD_REQUEST = 400,
			[Description("인증키가 올바르지 않습니다.")]
			UNAUTHORIZED = 401,
			[Description("아이디 또는 비밀번호가 일치하지 않습니다.")]
			INVALID_ACCOUNT = 402,
			[Description("사용 권한이 없습니다.")]
			FORBIDDEN = 403,
			[Description("가입된 회선이 없습니다.")]
			NOT_FOUND = 404,
			[Description("이미 다른 PC 에서 로그인 중입니다.")]
			ALREADY_LOGIN = 405,
			[Description("로그인이 필요합니다.")]
			NOT_LOGIN = 406,
			[Description("잔액이 부족합니다.")]
			NOT_ENOUGH_CASH = 407,
			[Description("서버 오류입니다.")]
			SERVER_ERROR = 500,
		}

		/// <summary>KT 에서 받은 CP 코드 (인증키)</summary>
		public const string CP_AUTH_KEY = "70597";
		/// <summary>상용 서버</summary>
		public const int KT_SERVER = 0;
		/// <summary>
		/// Resolved against the application startup folder when regsvr32 is run.
		/// </summary>
		public const string OCX_FILE_NAME = "KTPCBizX.ocx";

		/// <summary>
		/// The control is added to this form so that CreateControl can build it; this class never
		/// shows the form, and it is disposed together with the control.
		/// </summary>
		private Form m_host_form = null;
		private AxKTPCBizX m_ax_control = null;
		/// <summary>
		/// Once set, a failed creation is not retried until AddRegistry or disposeControl clears
		/// this flag.
		/// </summary>
		private bool m_is_create_tried = false;
		private bool m_is_logined = false;
		/// <summary>
		/// Set only for the duration of the Login call inside TryLogin, which uses it to turn away
		/// a second login attempt made meanwhile.
		/// </summary>
		private volatile bool m_is_busy = false;

		/// <summary>착신 이벤트 (sResult "201" = 착신)</summary>
		public event AxZalnoRio._IKTPCBizXEvents_EventCIDEventHandler OnCid;

		/// <summary>연동 사용 (설정 KtOpenApi.is_use 로 시작)</summary>
		public bool IsActivated { get; set; }

		/// <summary>로그인 처리 중</summary>
		public bool IsBusy
		{
			get { return m_is_busy; }
		}

		/// <summary>로그인 되어 있는지 (모듈이 없으면 항상 false)</summary>
		public bool IsLogined
		{
			// Without a control this is false even when the flag was left true.
			get { return m_is_logined && null != m_ax_control; }
		}

		public string LastErrorMessage { get; private set; } = "";


		public ControllerKtOpenApi()
		{
			try
			{
				// If reading the settings throws, the link is simply left off.
				IsActivated = new ModelDevice().IsUseExternKtOpenApi;
			}
			catch (Exception ex)
			{
				IsActivated = false;
				KnLog.writeLog(KnUtil.getErrorMessageString("ControllerKtOpenApi", ex.Message));
			}
		}


		/// <summary>
		/// ActiveX 를 한번만 만든다 (실패하면 null 로 남음)
		/// </summary>
		private AxKTPCBizX getControl()
		{
			// After one attempt this returns whatever is stored, including null, without trying
			// again.
			if (null != m_ax_control || m_is_create_tried)
				return m_ax_control;

			m_is_create_tried = true;
			AxKTPCBizX control = null;
			try
			{
				control = new AxKTPCBizX();
				((ISupportInitialize)control).BeginInit();
				control.Visible = false;

				m_host_form = new Form();
				m_host_form.ShowInTaskbar = false;
				m_host_form.Controls.Add(control);
				((ISupportInitialize)control).EndInit();
				control.CreateControl();

				// The handlers are attached only after creation succeeds, and disposeControl
				// detaches them.
				control.EventCID += onEventCid;
				control.EventLogin += onEventLogin;
				m_ax_control = control;
				LastErrorMessage = "";
			}
			catch (Exception ex)
			{
				// The message joins the NOT_AVAILABLE description with the exception text;
				// TryLogin returns it as the reason, and requireControl throws it.
				LastErrorMessage = KT_API_RESULT.NOT_AVAILABLE.GetDescription() + " (" + ex.Message + ")";
				KnLog.writeLog("ControllerKtOpenApi create: " + ex.Message);
				try
				{
					// Cleanup errors are ignored so that the original failure message is the one
					// kept.
					control?.Dispose();
					m_host_form?.Dispose();
				}
				catch (Exception)
				{
				}
				m_host_form = null;
				m_ax_control = null;
			}
			return m_ax_control;
		}


		private AxKTPCBizX requireControl()
		{
			AxKTPCBizX control = getControl();
			if (null == control)
				throw new InvalidOperationException(LastErrorMessage);
			return control;
		}


		private static KT_API_RESULT toResult(int _code)
		{
			// Example: 402 becomes INVALID_ACCOUNT, 0 becomes NOT_AVAILABLE, and 999 becomes
			// UNKNOWN.
			return Enum.IsDefined(typeof(KT_API_RESULT), _code) ? (KT_API_RESULT)_code : KT_API_RESULT.UNKNOWN;
		}


		#region 로그인

		/// <summary>
		/// 로그인. 실패하면 false 와 이유
		/// </summary>
		public bool TryLogin(string _id, string _pw, out string _reason)
		{
			// The input is checked before the control is created, so empty credentials never
			// trigger a creation attempt.
			if (String.IsNullOrWhiteSpace(_id) || String.IsNullOrWhiteSpace(_pw))
			{
				_reason = "아이디와 비밀번호를 입력해 주십시오.";
				return false;
			}

			AxKTPCBizX control = getControl();
			if (null == control)
			{
				_reason = LastErrorMessage;
				return false;
			}

			if (m_is_busy)
			{
				_reason = "로그인 처리 중입니다.";
				return false;
			}

			m_is_busy = true;
			try
			{
				// The login flag becomes true only for SUCCESS; every other code, or an exception,
				// leaves it false.
				KT_API_RESULT result = toResult(control.Login(KT_SERVER, CP_AUTH_KEY, _id, _pw));
				m_is_logined = (KT_API_RESULT.SUCCESS == result);
				_reason = result.GetDescription();
				return m_is_logined;
			}
			catch (Exception ex)
			{
				m_is_logined = false;
				_reason = ex.Message;
				return false;
			}
			finally
			{
				// Cleared on every path, including when an exception is thrown, so one failed
				// login does not block later ones.
				m_is_busy = false;
			}
		}

		/// <summary>
		/// 다른 PC 의 로그인을 끊는다
		/// </summary>
		public bool Kickout(out string _reason)
		{
			// Like the other public operations that use requireControl, this throws when no
			// control exists, and it does not change the login flag.
			KT_API_RESULT result = toResult(requireControl().LoginKickOut());
			_reason = result.GetDescription();
			return KT_API_RESULT.SUCCESS == result;
		}

		public void Logout()
		{
			AxKTPCBizX control = requireControl();
			control.Logout();
			// The flag is cleared only after Logout returns; if Logout throws, the flag keeps its
			// value.
			m_is_logined = false;
		}

		#endregion


		#region KT 화면

		/// <summary>회원가입</summary>
		public void Register()
		{
			requireControl().UserJoinEx(KT_SERVER);
		}

		public void FindPassword()
		{
			requireControl().FindPasswdEx(KT_SERVER);
		}

		public void Help()
		{
			requireControl().HelpEx(KT_SERVER);
		}

		/// <summary>회선 가입</summary>
		public void LineJoin()
		{
			// Any result other than SUCCESS is raised as an exception carrying that code's
			// description.
			KT_API_RESULT result = toResult(requireControl().LineJoin(CP_AUTH_KEY));
			if (KT_API_RESULT.SUCCESS != result)
				throw new InvalidOperationException(result.GetDescription());
		}

		/// <summary>설정 화면</summary>
		public void Setting()
		{
			requireControl().ShowConfig(0, 0);
		}

		#endregion


		#region 회선 / 문자

		/// <summary>
		/// 가입 회선 목록
		/// </summary>
		public IEnumerable<IKTDPhone> GetPhoneList()
		{
			List<IKTDPhone> list = new List<IKTDPhone>();
			// The control may return a collection or a single phone object; anything else results
			// in an empty list.
			object phones = requireControl().GetPhoneList();

			IEnumerable items = phones as IEnumerable;
			if (null != items)
			{
				foreach (object item in items)
				{
					IKTDPhone phone = item as IKTDPhone;
					if (null != phone)
						list.Add(phone);
				}
			}
			else if (phones is IKTDPhone)
			{
				list.Add((IKTDPhone)phones);
			}
			return list;
		}

		/// <summary>
		/// 문자 보내기 (_caller 보내는 회선, _display 표시 번호)
		/// </summary>
		public KT_API_RESULT SendSMS(string _caller, string _display, string _message)
		{
			// This check comes first, so when the user is not logged in, NOT_LOGIN is returned
			// without creating the control.
			if (!IsLogined)
				return KT_API_RESULT.NOT_LOGIN;
			return toResult(requireControl().SendSMS(_caller, _display, _message));
		}

		#endregion


		#region 모듈 등록 (regsvr32)

		private static string OcxFilePath
		{
			get { return Path.Combine(Application.StartupPath, OCX_FILE_NAME); }
		}

		/// <summary>KT 통화매니저 모듈(OCX) 등록</summary>
		public void AddRegistry()
		{
			runRegsvr32("/s \"" + OcxFilePath + "\"");
			// The creation attempt is allowed again only if no control exists; an existing control
			// is kept as it is.
			m_is_create_tried = false;   // 다음 사용때 다시 만들어 본다
		}

		/// <summary>KT 통화매니저 모듈(OCX) 해제</summary>
		public void RemoveRegistry()
		{
			// The control is released before the OCX is unregistered, and the tried flag is
			// cleared as part of that.
			disposeControl();
			runRegsvr32("/u /s \"" + OcxFilePath + "\"");
		}

		private static void runRegsvr32(string _arguments)
		{
			if (!File.Exists(OcxFilePath))
				throw new FileNotFoundException("KT 통화매니저 모듈 파일이 없습니다.", OcxFilePath);

			ProcessStartInfo info = new ProcessStartInfo("regsvr32.exe", _arguments);
			info.UseShellExecute = true;
			// With shell execute, the "runas" verb asks for elevation. The process gets 30
			// seconds; after that, or on a nonzero exit code, an exception is thrown.
			info.Verb = "runas";
			using (Process process = Process.Start(info))
			{
				process.WaitForExit(30000);
				if (!process.HasExited)
					throw new TimeoutException("모듈 등록이 끝나지 않습니다.");
				if (0 != process.ExitCode)
					throw new InvalidOperationException(string.Format("모듈 등록 실패 (코드 {0})", process.ExitCode));
			}
		}

		#endregion


		#region 이벤트

		private void onEventCid(object sender, _IKTPCBizXEvents_EventCIDEvent e)
		{
			// Forwarded with this controller as the sender.
			OnCid?.Invoke(this, e);
		}

		private void onEventLogin(object sender, _IKTPCBizXEvents_EventLoginEvent e)
		{
			// 서버가 로그인을 끊은 경우 (다른 PC 로그인 등)
			m_is_logined = (KT_API_RESULT.SUCCESS == toResult(e.nResult));
		}

		#endregion


		/// <summary>
		/// Logs out first if logged in, then resets every flag, so a later call starts with a fresh
		/// creation attempt.
		/// </summary>
		private void disposeControl()
		{
			if (null != m_ax_control)
			{
				try
				{
					m_ax_control.EventCID -= onEventCid;
					m_ax_control.EventLogin -= onEventLogin;
					if (m_is_logined)
						m_ax_control.Logout();
					m_ax_control.Dispose();
				}
				catch (Exception ex)
				{
					KnLog.writeLog("ControllerKtOpenApi dispose: " + ex.Message);
				}
			}
			m_host_form?.Dispose();
			m_host_form = null;
			m_ax_control = null;
			m_is_logined = false;
			m_is_create_tried = false;
		}

		public void Dispose()
		{
			disposeControl();
		}
	}
}
