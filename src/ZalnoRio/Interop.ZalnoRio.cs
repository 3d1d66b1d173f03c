using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ZalnoRio
{
	/// <summary>
	/// COM event sink helper for _IKTPCBizXEvents
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IKTPCBizXEvents_SinkHelper : _IKTPCBizXEvents
	{
		/// <summary>
		/// Every handler field starts null and is public. Assigning with = replaces any earlier
		/// handler, while += builds a multicast delegate that the matching method invokes in
		/// subscription order. Each field's delegate type must keep the same parameter types and
		/// order as the method that forwards to it.
		/// </summary>
		public _IKTPCBizXEvents_EventConnectEventHandler m_EventConnectDelegate = null;
		public _IKTPCBizXEvents_EventCIDEventHandler m_EventCIDDelegate = null;
		public _IKTPCBizXEvents_EventSMSEventHandler m_EventSMSDelegate = null;
		public _IKTPCBizXEvents_EventCTCEventHandler m_EventCTCDelegate = null;
		public _IKTPCBizXEvents_EventLoginEventHandler m_EventLoginDelegate = null;
		public _IKTPCBizXEvents_EventCONEventHandler m_EventCONDelegate = null;
		public _IKTPCBizXEvents_EventSyncCallMemoEventHandler m_EventSyncCallMemoDelegate = null;
		public _IKTPCBizXEvents_EventSyncAddressGroupEventHandler m_EventSyncAddressGroupDelegate = null;
		public _IKTPCBizXEvents_EventSyncAddressDataEventHandler m_EventSyncAddressDataDelegate = null;
		public _IKTPCBizXEvents_EventAddinCallEventHandler m_EventAddinCallDelegate = null;
		public _IKTPCBizXEvents_EventFaxRecvEventHandler m_EventFaxRecvDelegate = null;
		public _IKTPCBizXEvents_EventFaxSendDetailEventHandler m_EventFaxSendDetailDelegate = null;
		public _IKTPCBizXEvents_EventFaxRecvDetailEventHandler m_EventFaxRecvDetailDelegate = null;
		public _IKTPCBizXEvents_EventChangePasswdEventHandler m_EventChangePasswdDelegate = null;
		public _IKTPCBizXEvents_EventMMSEventHandler m_EventMMSDelegate = null;
		public _IKTPCBizXEvents_EventCallTerminateEventHandler m_EventCallTerminateDelegate = null;
		public _IKTPCBizXEvents_EventRecodeEventHandler m_EventRecodeDelegate = null;
		public _IKTPCBizXEvents_EventDTCEventHandler m_EventDTCDelegate = null;
		public _IKTPCBizXEvents_EventSyncRecodeEventHandler m_EventSyncRecodeDelegate = null;
		/// <summary>
		/// Connection cookie, 0 until something outside this class assigns it. This class never
		/// reads or writes it, so whoever sets it is responsible for any later use of it.
		/// </summary>
		public int m_dwCookie = 0;
		/// <summary>
		/// 
		///EventConnect 이벤트
		/// 
		///[in]bConnected : 연결 변경(1=정상연결, 0=비정상종료)
		/// 
		/// </summary>
		public void EventConnect(int bConnected)
		{
			// These method signatures must stay identical to the _IKTPCBizXEvents members they
			// implement, because changing a parameter type or order breaks the interface
			// implementation. If no handler is attached, the event is dropped here and is not
			// queued for a handler attached later.
			if ((this.m_EventConnectDelegate != null))
			{
				// A handler's exception isn't caught here, so it propagates out of this method. In
				// a multicast chain, the handlers after the one that threw are not called.
				this.m_EventConnectDelegate(bConnected);
				return;
			}
		}

		/// <summary>
		/// 
		///EventCID 이벤트
		/// 
		///[in]sTelNo : 전화번호
		/// 
		///[in]sType : 전화번호의 타입
		/// 
		///touchLink : 착신 (RecptionDate, RecptionTime)번호와 이름이 넘어 옴
		///
		///[in]sMsg : 메시지
		/// 
		///[in]Name : 이름
		/// 
		///[in]dt : 일, touchLink 일때만 유효(yyyymmdd)
		/// 
		///[in]tm : 시, touchLink 일때만 유효(hhmmss)
		/// 
		///Call : 발신 (HangupDate, HangupTime, Billtime, Result 값이 유효함)
		/// 
		///[in]sMsg : 메시지
		/// 
		///[in]Name : 이름
		/// 
		///[in]dt : 일, Call 일때만 유효(yyyymmdd)
		/// 
		///[in]tm : 시, Call 일때만 유효(hhmmss)
		/// 
		///[in]billsec : 통화시간, Call 일때만 유효
		/// 
		///[in]result : 종료코드, Call 일때만 유효
		/// 
		///Supplement : 부재
		/// 
		///[in]sMsg : 메시지
		/// 
		///[in]Name : 이름
		/// 
		///[in]dt : 일, 부재 일때만 유효(yyyymmdd)
		/// 
		///[in]tm : 시, 부재 일때만 유효(hhmmss)
		/// 
		///Connect : 지역정보, 메신저아이디, 프로필경로
		/// 
		///[in]sMsg : 주소지
		/// 
		///[in]Name : Marker3
		/// 
		///[in]dt : 메신저아이디
		/// 
		///[in]tm : 프로필이미지(full path)
		/// 
		/// </summary>
		public void EventCID(string sTelNo, string sType, string sMsg, string Name, string dt)
		{
			// The meaning of sMsg, Name and dt depends on sType, as the summary describes. All of
			// them are forwarded unchanged and never interpreted here, so the handler does any
			// branching on sType.
			if ((this.m_EventCIDDelegate != null))
			{
				this.m_EventCIDDelegate(sTelNo, sType, sMsg, Name, dt);
				return;
			}
		}

		/// <summary>
		/// 
		///EventSMS 이벤트
		/// 
		///[in]sTelNo : 전화번호(수신시 "수신", 결과 시 "발신_결과")
		/// 
		///[in]sType : "수신" 또는 결과(S+성공, F+실패, P+진행)
		/// 
		///[in]sMsg : 메시지(공백 가능)
		/// 
		///[in]dt : 일시(yyyymmddhhmmss)
		/// 
		/// </summary>
		public void EventSMS(string sTelNo, string sType, string sMsg, string dt)
		{
			if ((this.m_EventSMSDelegate != null))
			{
				this.m_EventSMSDelegate(sTelNo, sType, sMsg, dt);
				return;
			}
		}

		/// <summary>
		///EventCTC 이벤트 사용하면 주기가 너무 반빈하게 발생된다.	사용 안합니다.
		/// 
		///[in]sIP : IP주소
		/// 
		///[in]sBusy : 통화중(Y/N)
		/// 
		///[in]sRingTime : 통화중 링 시간(초)
		/// 
		///[in]sErrCode : 에러코드
		/// 
		///[in]sErrMsg : 에러메시지
		/// 
		///EventCTC 이벤트 사용하면 주기가 너무 반빈하게 발생된다.	사용 안합니다.
		/// 
		///[in]sIP : IP주소
		/// 
		///[in]sBusy : 통화중(Y/N)
		/// 
		///[in]sRingTime : 통화중 링 시간(초)
		/// 
		///[in]sErrCode : 에러코드
		/// 
		///[in]sErrMsg : 에러메시지
		/// 
		/// </summary>
		public void EventCTC(string sIP, string sBusy, string sRingTime, string sErrCode, string sErrMsg)
		{
			// The summary says this event fires very often. Any handler attached here runs on
			// every occurrence, so it should be cheap.
			if ((this.m_EventCTCDelegate != null))
			{
				this.m_EventCTCDelegate(sIP, sBusy, sRingTime, sErrCode, sErrMsg);
				return;
			}
		}

		/// <summary>
		/// 
		///EventLogin 이벤트
		/// 
		///[in]iRet : 전송성공 여부(1=정상, 0=실패)
		/// 
		/// </summary>
		public void EventLogin(int iRet)
		{
			if ((this.m_EventLoginDelegate != null))
			{
				this.m_EventLoginDelegate(iRet);
				return;
			}
		}

		/// <summary>
		/// 
		///EventCON 이벤트
		/// 
		///[in]type : PC기 접속/없음 (1=접속, 0=미접속)
		/// 
		///[in]sMAC : MAC Address
		/// 
		///[in]sIP : IP Address
		/// 
		///[in]sETC : 기타
		/// 
		/// </summary>
		public void EventCON(string sType, string sMAC, string sIP, string sEtc)
		{
			if ((this.m_EventCONDelegate != null))
			{
				this.m_EventCONDelegate(sType, sMAC, sIP, sEtc);
				return;
			}
		}

		/// <summary>
		/// 
		///EventSyncCallMemo 이벤트
		/// 
		///[in]wMsgType : 메시지 종류
		/// 
		///0=Error
		/// 
		///1=Call List
		/// 
		///2=지정일전체
		/// 
		///100=Sync회원가입
		/// 
		///[in]wLastdata : 마지막 데이터
		/// 
		///[in]sUserID : 사용자 아이디
		/// 
		///[in]sDT : 시간(20050305184404)
		/// 
		///[in]sISDN : 전화번호(호출시에는 인수3에 전화번호, 인수10에 tomorrow를 셋팅해서 등록 API 호출, 실제 등록 하지 않음, 단순 회원가입 조건임, AddCallMemo API
		/// 
		///[in]sMemo : 메모내용
		/// 
		///[in]sName : 이름(의뢰인)
		/// 
		///[in]sPref : 지역
		/// 
		///[in]sRes : 결과값(종료코드)
		/// 
		///[in]wType : 구분 1=착신 2=발신 3=부재
		/// 
		///[in]sFirstAction : 1.매핑2.PopupAddress3.PopupCallMemo4.DoNothing5.ShowaMessage
		/// 
		///[in]sSecondAction : 같음
		/// 
		///sFirstAction+sSecondAction 값이 0xFF 이면 수신정보 표시 팝업 생략하고 두번째 동작을 자동수행합니다.
		/// 
		/// </summary>
		public void EventSyncCallMemo(int wMsgType, short wLastdata, string sUserID, string sDT, string sISDN, string sMemo, string sName, string sPref, string sRes, string sMAC, string sFirstAction, string sSecondAction)
		{
			if ((this.m_EventSyncCallMemoDelegate != null))
			{
				// All twelve values are forwarded in the order received, with no range check on
				// wMsgType or wLastdata. Swapping two string parameters in the delegate type would
				// still compile but would hand the handler the wrong fields.
				this.m_EventSyncCallMemoDelegate(wMsgType, wLastdata, sUserID, sDT, sISDN, sMemo, sName, sPref, sRes, sMAC, sFirstAction, sSecondAction);
				return;
			}
		}

		/// <summary>
		/// 
		///EventSyncAddressGroup 이벤트
		/// 
		///[in]wMsgType : 메시지 종류
		/// 
		///0=Error
		/// 
		///1=주소록그룹
		/// 
		///2=주소록
		/// 
		///100=Sync회원가입
		/// 
		///[in]wLastdata : 마지막 데이터
		/// 
		///[in]sUserID : 사용자 아이디
		/// 
		///[in]sRefID : 콜메모 Ref ID
		/// 
		///[in]sGroupName : 그룹명
		/// 
		///[in]sMemo : 메모
		/// 
		///[in]sTabType : TabType
		/// 
		/// </summary>
		public void EventSyncAddressGroup(int wMsgType, short wLastdata, string sUserID, string sRefID, string sGroupName, string sMemo, string sTabType)
		{
			if ((this.m_EventSyncAddressGroupDelegate != null))
			{
				this.m_EventSyncAddressGroupDelegate(wMsgType, wLastdata, sUserID, sRefID, sGroupName, sMemo, sTabType);
				return;
			}
		}

		/// <summary>
		/// 
		///EventSyncAddressData 이벤트
		/// 
		///[in]wMsgType : 메시지 종류
		/// 
		///0=Error
		/// 
		///1=주소록그룹
		/// 
		///2=주소록
		/// 
		///100=Sync회원가입
		/// 
		///[in]wLastdata : 마지막 데이터
		/// 
		///[in]sUserID : 사용자 아이디
		/// 
		///[in]sSeq : SEQ
		/// 
		///[in]sRefID : CallMemo Ref ID
		/// 
		///[in]sGroupName : 그룹명
		/// 
		///[in]sGroupID : GroupID
		/// 
		///[in]sType : 1=그룹추가, 2=멤버추가, 3=자세히보기
		/// 
		///[in]sName : 이름
		/// 
		///[in]sTelNo : 전화번호(쉼표 구분) - 문자열(최대 100) 이미 분리됨
		/// 
		///[in]sTelNo1 : 숫자만
		/// 
		///[in]sTelNo2 : 숫자만
		/// 
		///[in]sTelNo3 : 숫자만
		/// 
		///[in]sTelNo4 : 숫자만
		/// 
		///[in]sTelNo5 : 숫자만
		/// 
		///[in]sTelNo6 : 숫자만
		/// 
		///[in]sMemo : 메모
		/// 
		///[in]sEMail : 이메일
		/// 
		///[in]sTotalCallCnt : 총 통화 건수
		/// 
		///[in]sTotalCallTime : 총 통화시간
		/// 
		///[in]sTabType : TabType
		/// 
		///[in]sETC1 : 확장필드
		/// 
		///[in]sETC2 : 확장필드
		/// 
		/// </summary>
		public void EventSyncAddressData(int wMsgType, short wLastdata, string sUserID, string sSeq, string sRefID, string sGroupName, string sGroupID, string sType, string sName, string sTelNo, string sTelNo1, string sTelNo2, string sTelNo3, string sTelNo4, string sTelNo5, string sTelNo6, string sMemo, string sEMail, string sTotalCallCnt, string sTotalCallTime, string sTabType, string sETC1, string sETC2)
		{
			if ((this.m_EventSyncAddressDataDelegate != null))
			{
				// Twenty-three positional arguments are passed straight through, and most of them
				// are strings. Keeping the delegate's parameter order aligned with this call
				// matters more than the types, because a string-for-string swap gives no compile
				// error.
				this.m_EventSyncAddressDataDelegate(wMsgType, wLastdata, sUserID, sSeq, sRefID, sGroupName, sGroupID, sType, sName, sTelNo, sTelNo1, sTelNo2, sTelNo3, sTelNo4, sTelNo5, sTelNo6, sMemo, sEMail, sTotalCallCnt, sTotalCallTime, sTabType, sETC1, sETC2);
				return;
			}
		}

		/// <summary>
		/// 
		///EventAddinCall 이벤트
		/// 
		///[in]wMsgType : 콜백호출(0)
		/// 
		///[in]wCallType : 전화번호가 착신번호 또는 발신번호(0:착신, 1:발신)
		/// 
		///[in]wOper : OnBnt-Call-Back-Reject(0) : 화면OP('O') OnBnt-Call-Back-Connect(1) : 화면OP('0') OnBnt-Registration(2) : 화면OP('1')
		/// 
		/// </summary>
		public void EventAddinCall(int wMsgType, short wCallType, short wOper)
		{
			if ((this.m_EventAddinCallDelegate != null))
			{
				this.m_EventAddinCallDelegate(wMsgType, wCallType, wOper);
				return;
			}
		}

		/// <summary>
		/// 
		///EventFaxRecv 이벤트
		/// 
		///[in]dwPos : 팩스번호 등록시의 고유값
		/// 
		///[in]FaxNo : 상대편 팩스번호
		/// 
		///[in]LID : LID Label
		/// 
		///[in]MYFaxNo : 자신의 팩스번호
		/// 
		///[in]ILines : 수신된총라인, R09MSG를클릭하면받아볼라인의라인수
		/// 
		/// </summary>
		public void EventFaxRecv(int dwPos, string FaxNo, string LID, string MYFaxNo, short ILines)
		{
			if ((this.m_EventFaxRecvDelegate != null))
			{
				this.m_EventFaxRecvDelegate(dwPos, FaxNo, LID, MYFaxNo, ILines);
				return;
			}
		}

		/// <summary>
		/// 
		///EventFaxSendDetail 이벤트
		/// 
		///[in]FaxSendUpdate : Fax 전송 Update Flag(8500=c_ID_SEND_UPDATE_STATE, 8501=c_ID_SEND_END_STATE)
		/// 
		///[in]IKIND : ID of Fax Message
		/// 
		///[in]ICALL : ID of Fax Owner
		/// 
		///[in]IRESULT : Result
		/// 
		///[in]FaxNo : 상대편 팩스전화번호
		/// 
		///[in]MYFaxID : 자신의 팩스아이디
		/// 
		///[in]TotPages : 총 페이지수
		/// 
		///[in]CurPages : 전송된 페이지수
		/// 
		///[in]ETC : ETC
		/// 
		/// </summary>
		public void EventFaxSendDetail(short FaxSendUpdate, int IKIND, int ICALL, int IRESULT, string FaxNo, string MYFaxID, string TotPages, int CurPages, int SentPages, string ETC)
		{
			if ((this.m_EventFaxSendDetailDelegate != null))
			{
				// This event has the same argument shape as EventFaxRecvDetail, but it goes to a
				// different delegate field. A handler attached to one never sees the other's
				// events.
				this.m_EventFaxSendDetailDelegate(FaxSendUpdate, IKIND, ICALL, IRESULT, FaxNo, MYFaxID, TotPages, CurPages, SentPages, ETC);
				return;
			}
		}

		/// <summary>
		/// 
		///EventFaxRecvDetail 이벤트
		/// 
		///[in]FaxRecvUpdate : Fax 전송 Update Flag(F4510 = c_ID_RECV_END_STATE, F4511 = c_ID_RECV_SUB_END_STATE, F4512 = c_ID_RECV_DELETE_STATE,F4513 = c_ID_RECV_UNDELETED_STATE, F4514 c_ID_RECV_DISCARDED_STATE, F4515 c_ID_RECV_END_STATE_APD)
		/// 
		///[in]IKIND : ID of Fax Message
		/// 
		///[in]ICALL : ID of Fax Owner
		/// 
		///[in]IRESULT : Result
		/// 
		///[in]FaxNo : Fax Call Phone Number
		/// 
		///[in]MYFaxID : My Fax Call Phone Number
		/// 
		///[in]TotPages : 총 페이지수
		/// 
		///[in]CurPages : 수신된 페이지수
		/// 
		///[in]ETC : 기타
		/// 
		/// </summary>
		public void EventFaxRecvDetail(short FaxRecvUpdate, int IKIND, int ICALL, int IRESULT, string FaxNo, string MYFaxID, string TotPages, int CurPages, int SentPages, string ETC)
		{
			if ((this.m_EventFaxRecvDetailDelegate != null))
			{
				// FaxRecvUpdate arrives as a short and is forwarded as-is. Mapping it to the
				// states listed in the summary is up to the handler.
				this.m_EventFaxRecvDetailDelegate(FaxRecvUpdate, IKIND, ICALL, IRESULT, FaxNo, MYFaxID, TotPages, CurPages, SentPages, ETC);
				return;
			}
		}

		/// <summary>
		/// 
		///EventChangePasswd 이벤트
		/// 
		///[in]bRet : 변경 성공여부 ("1" : 성공, 그외 실패)
		/// 
		/// </summary>
		public void EventChangePasswd(string sType)
		{
			if ((this.m_EventChangePasswdDelegate != null))
			{
				this.m_EventChangePasswdDelegate(sType);
				return;
			}
		}

		/// <summary>
		/// 
		///EventMMS 이벤트
		/// 
		///[in]sTelNo : 전화번호(수신시 "수신", 결과 시 "발신_결과")
		/// 
		///[in]sType : "수신" 또는 결과(S+성공, F+실패, P+진행)
		/// 
		///[in]sMsg : 메시지(공백 가능)
		/// 
		///[in]sDT : 일시(yyyymmddhhmmss)
		/// 
		///[in]sMMSFilePath : 수신된 MMS 경로
		/// 
		///[in]sTotalCnt : 총건수
		/// 
		///[in]sCurCnt : 현재건수
		/// 
		/// </summary>
		public void EventMMS(string sTelNo, string sType, string sMsg, string sDT, short sMMSFilePath, string sTotalCnt, short sCurCnt)
		{
			if ((this.m_EventMMSDelegate != null))
			{
				// Values go through unconverted. The handler receives exactly the types in this
				// signature, whatever the summary says about their content.
				this.m_EventMMSDelegate(sTelNo, sType, sMsg, sDT, sMMSFilePath, sTotalCnt, sCurCnt);
				return;
			}
		}

		/// <summary>
		/// 
		///EventCallTerminate 이벤트
		/// 
		///[in]sISDN : 전화번호
		/// 
		///[in]wType : 구분 1=착신 2=발신 3=부재
		/// 
		///[in]wInOut : 구분 0=국외 1=국내
		/// 
		/// </summary>
		public void EventCallTerminate(string sISDN, short wType, int wInOut)
		{
			if ((this.m_EventCallTerminateDelegate != null))
			{
				// wType and wInOut are not checked against the values the summary lists, so
				// out-of-range numbers reach the handler unchanged.
				this.m_EventCallTerminateDelegate(sISDN, wType, wInOut);
				return;
			}
		}

		/// <summary>
		/// 
		///EventRecode
		/// 
		///[in]userid : 사용자 아이디
		/// 
		///[in]calldate : 수신일시(yyyymmddhhmmss)
		/// 
		///[in]fromno : 발신전화번호
		/// 
		///[in]duration : 통화초
		/// 
		///[in]code : 통화결과코드(최종확인시간?)
		/// 
		///[in]waveuri : 녹취파일(Full Path)
		/// 
		/// </summary>
		public void EventRecode(string userid, string calldate, string fromno, int duration, int code, string waveuri)
		{
			if ((this.m_EventRecodeDelegate != null))
			{
				this.m_EventRecodeDelegate(userid, calldate, fromno, duration, code, waveuri);
				return;
			}
		}

		/// <summary>
		/// 
		///EventDTC
		/// 
		///[in]userid : 사용자 아이디
		/// 
		///[in]date : yyyymmdd
		/// 
		///[in]time : hhmmss
		/// 
		///[in]code : IDB_RESULT_INIT_VALUE Any_value
		/// 
		///[in]fromno : 발신전화번호
		/// 
		///[in]calleeno : 검사 대상 전화번호
		/// 
		/// </summary>
		public void EventDTC(string userid, string date, string time, int code, string fromno, string calleeno)
		{
			if ((this.m_EventDTCDelegate != null))
			{
				// date and time arrive as separate strings and are not parsed here. A handler that
				// needs one moment in time joins them itself, e.g. "yyyymmdd" + "hhmmss".
				this.m_EventDTCDelegate(userid, date, time, code, fromno, calleeno);
				return;
			}
		}

		/// <summary>
		/// 
		///EventSyncRecode 이벤트
		/// 
		///[in]wID : 메시지종류
		/// 
		///c_RECODE_START = 1
		/// 
		///c_RECODE_START_N = 11
		/// 
		///c_RECODE_STOP_S = 2
		/// 
		///c_RECODE_STOP_F = 22
		/// 
		///c_RECODE_FILE = 3
		/// 
		///[in]sISDN : 발신전화번호
		/// 
		///[in]wType : 타입(1:착신, 2:발신, 3:부재)
		/// 
		///[in]sDate : Date(yyyymmddhhmmss, c_RECODE_START/c_RECODE_STOP_S 타입)
		/// 
		///[in]sName : Name
		/// 
		///[in]sTime : Time(yyyymmddhhmmss)
		/// 
		///[in]wBytes : wBytes
		/// 
		///[in]sSourceFile : 원래파일명
		/// 
		/// </summary>
		public void EventSyncRecode(int wID, string sISDN, int wType, string sDate, string sName, int wBytes, string sSourceFile)
		{
			if ((this.m_EventSyncRecodeDelegate != null))
			{
				// wID is forwarded without validation. A handler that switches on the listed
				// values (1, 11, 2, 22, 3) needs its own default branch for anything else.
				this.m_EventSyncRecodeDelegate(wID, sISDN, wType, sDate, sName, wBytes, sSourceFile);
				return;
			}
		}

		/// <summary>
		/// Only code in this assembly can construct a sink. With no public parameterless
		/// constructor, COM activation can't create it either, so instances come from managed code
		/// that then attaches it as an event sink.
		/// </summary>
		internal _IKTPCBizXEvents_SinkHelper()
		{
		}
	}
}
