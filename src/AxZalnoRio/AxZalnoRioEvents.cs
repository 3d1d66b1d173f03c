// The event half of the aximp wrapper of the KT PC-Biz OCX (AxZalnoRio.cs stops after the AxKTPCBizX class):
// the event delegates and event objects of AxKTPCBizX and the multicaster that forwards the COM events to it.
namespace AxZalnoRio {

    /// <summary>
    /// Handler shape for connect notifications; the multicaster supplies the parent AxKTPCBizX, not
    /// itself, as the sender argument, and the event object as e.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventConnectEventHandler(object sender, _IKTPCBizXEvents_EventConnectEvent e);

    /// <summary>
    /// Carries one connect notification as a plain class with a public mutable field; a new
    /// instance is built for every call to EventConnect, so handlers never share one across calls.
    /// </summary>
    public class _IKTPCBizXEvents_EventConnectEvent {
        /// <summary>
        /// Result code copied unchanged from the incoming call; nothing here checks or interprets
        /// its value.
        /// </summary>
        public int nResult;

        public _IKTPCBizXEvents_EventConnectEvent(int nResult) {
            this.nResult = nResult;
        }
    }

    /// <summary>
    /// Handler shape for CID notifications, raised through the multicaster's EventCID with the
    /// parent control as sender.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventCIDEventHandler(object sender, _IKTPCBizXEvents_EventCIDEvent e);

    /// <summary>
    /// All five fields are strings filled positionally, so a swapped argument at the construction
    /// site would still compile; keep the multicaster's call in the same order as this constructor.
    /// </summary>
    public class _IKTPCBizXEvents_EventCIDEvent {
        public string sCaller;
        public string sCallee;
        public string sResult;
        public string sClSeqno;
        public string sEventData;

        /// <summary>
        /// Assigns each argument straight to its field with no checks, so a null string from the
        /// caller stays null and handlers must test before dereferencing.
        /// </summary>
        public _IKTPCBizXEvents_EventCIDEvent(string sCaller, string sCallee, string sResult, string sClSeqno, string sEventData) {
            this.sCaller = sCaller;
            this.sCallee = sCallee;
            this.sResult = sResult;
            this.sClSeqno = sClSeqno;
            this.sEventData = sEventData;
        }
    }

    /// <summary>
    /// Handler shape for SMS notifications; the event object is created per call in EventSMS.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventSMSEventHandler(object sender, _IKTPCBizXEvents_EventSMSEvent e);

    /// <summary>
    /// Shares the caller and callee pair with the CID event but carries message text and a sequence
    /// string instead of a result and event data.
    /// </summary>
    public class _IKTPCBizXEvents_EventSMSEvent {
        public string sCaller;
        public string sCallee;
        public string sMessage;
        public string sSlSeqno;

        public _IKTPCBizXEvents_EventSMSEvent(string sCaller, string sCallee, string sMessage, string sSlSeqno) {
            this.sCaller = sCaller;
            this.sCallee = sCallee;
            this.sMessage = sMessage;
            this.sSlSeqno = sSlSeqno;
        }
    }

    /// <summary>
    /// Handler shape for CTC notifications, raised from EventCTC with the parent control as sender.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventCTCEventHandler(object sender, _IKTPCBizXEvents_EventCTCEvent e);

    /// <summary>
    /// Same five-string layout as the CID event except that the fourth field is sMiSeqno; handlers
    /// written for one cannot read the other's sequence field by the same name.
    /// </summary>
    public class _IKTPCBizXEvents_EventCTCEvent {
        public string sCaller;
        public string sCallee;
        public string sResult;
        public string sMiSeqno;
        public string sEventData;

        public _IKTPCBizXEvents_EventCTCEvent(string sCaller, string sCallee, string sResult, string sMiSeqno, string sEventData) {
            this.sCaller = sCaller;
            this.sCallee = sCallee;
            this.sResult = sResult;
            this.sMiSeqno = sMiSeqno;
            this.sEventData = sEventData;
        }
    }

    /// <summary>
    /// Handler shape for login notifications; like connect, it carries only an int result.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventLoginEventHandler(object sender, _IKTPCBizXEvents_EventLoginEvent e);

    /// <summary>
    /// Single-field carrier identical in layout to the connect event, kept as its own type so
    /// handlers for the two notifications cannot be swapped without a compile error.
    /// </summary>
    public class _IKTPCBizXEvents_EventLoginEvent {
        public int nResult;

        public _IKTPCBizXEvents_EventLoginEvent(int nResult) {
            this.nResult = nResult;
        }
    }

    public delegate void _IKTPCBizXEvents_EventCONEventHandler(object sender, _IKTPCBizXEvents_EventCONEvent e);

    /// <summary>
    /// Here sCallBackID precedes sResult, whereas the CID event puts its result before its
    /// sequence, so argument order is not uniform across similar events.
    /// </summary>
    public class _IKTPCBizXEvents_EventCONEvent {
        public string sCaller;
        public string sCallee;
        public string sCallBackID;
        public string sResult;

        public _IKTPCBizXEvents_EventCONEvent(string sCaller, string sCallee, string sCallBackID, string sResult) {
            this.sCaller = sCaller;
            this.sCallee = sCallee;
            this.sCallBackID = sCallBackID;
            this.sResult = sResult;
        }
    }

    /// <summary>
    /// Handler shape for call-memo sync notifications, raised from EventSyncCallMemo.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventSyncCallMemoEventHandler(object sender, _IKTPCBizXEvents_EventSyncCallMemoEvent e);

    public class _IKTPCBizXEvents_EventSyncCallMemoEvent {
        /// <summary>
        /// Mode arrives as a 32-bit int while sCmType beside it is declared short, not string; the
        /// constructor copies both without conversion.
        /// </summary>
        public int nMode;
        public short sCmType;
        public string sCmSeqno;
        public string sClSeqno;
        public string sCaller;
        public string sCallee;
        public string sCallName;
        public string sCallGroup;
        public string sProgGroup;
        public string sMemo;
        /// <summary>
        /// Both date fields stay strings exactly as delivered; no parsing or format check happens
        /// here, so any date handling belongs to the handler.
        /// </summary>
        public string sIDate;
        public string sUDate;

        /// <summary>
        /// Copies the twelve arguments into the twelve fields in declaration order with no
        /// validation.
        /// </summary>
        public _IKTPCBizXEvents_EventSyncCallMemoEvent(int nMode, short sCmType, string sCmSeqno, string sClSeqno, string sCaller, string sCallee, string sCallName, string sCallGroup, string sProgGroup, string sMemo, string sIDate, string sUDate) {
            this.nMode = nMode;
            this.sCmType = sCmType;
            this.sCmSeqno = sCmSeqno;
            this.sClSeqno = sClSeqno;
            this.sCaller = sCaller;
            this.sCallee = sCallee;
            this.sCallName = sCallName;
            this.sCallGroup = sCallGroup;
            this.sProgGroup = sProgGroup;
            this.sMemo = sMemo;
            this.sIDate = sIDate;
            this.sUDate = sUDate;
        }
    }

    /// <summary>
    /// Handler shape for address-group sync notifications, raised from EventSyncAddressGroup.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventSyncAddressGroupEventHandler(object sender, _IKTPCBizXEvents_EventSyncAddressGroupEvent e);

    /// <summary>
    /// Carries the group's own sequence and a parent sequence as separate strings, plus the same
    /// int mode and string date pair as the call-memo event.
    /// </summary>
    public class _IKTPCBizXEvents_EventSyncAddressGroupEvent {
        public int nMode;
        /// <summary>
        /// Declared short, like sCmType and sAdType in the other sync events; nMode stays a full
        /// int.
        /// </summary>
        public short sAgType;
        public string sAgName;
        public string sAgParentSeqno;
        public string sAgSeqno;
        public string sIDate;
        public string sUDate;

        public _IKTPCBizXEvents_EventSyncAddressGroupEvent(int nMode, short sAgType, string sAgName, string sAgParentSeqno, string sAgSeqno, string sIDate, string sUDate) {
            this.nMode = nMode;
            this.sAgType = sAgType;
            this.sAgName = sAgName;
            this.sAgParentSeqno = sAgParentSeqno;
            this.sAgSeqno = sAgSeqno;
            this.sIDate = sIDate;
            this.sUDate = sUDate;
        }
    }

    /// <summary>
    /// Handler shape for address-data sync notifications, raised from EventSyncAddressData.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventSyncAddressDataEventHandler(object sender, _IKTPCBizXEvents_EventSyncAddressDataEvent e);

    /// <summary>
    /// The widest event: twenty-three fields, of which only nMode and sAdType are numeric and the
    /// rest are strings filled in parameter order.
    /// </summary>
    public class _IKTPCBizXEvents_EventSyncAddressDataEvent {
        public int nMode;
        public short sAdType;
        public string sAdParentSeqno;
        public string sAdSeqno;
        public string sAdName;
        public string sAdMNumber;
        public string sAdONumber;
        public string sAdHNumber;
        public string sAdFNumber;
        public string sAdCompany;
        public string sAdTeam;
        public string sAdTitle;
        public string sAdBusiness;
        public string sAdZipCode;
        public string sAdAddress;
        public string sAdEmail;
        public string sAdMemo;
        public string sAdBirthDay;
        public string sAdBirthType;
        public string sNgName;
        public string sAdMetChance;
        public string sAdKeyman;
        public string sAdFavorite;

        /// <summary>
        /// Every argument is copied to the field of the same name; with twenty-one string
        /// parameters in a row, positional mistakes would not be caught by the compiler, so any
        /// edit must keep this list and the multicaster's call aligned.
        /// </summary>
        public _IKTPCBizXEvents_EventSyncAddressDataEvent(int nMode, short sAdType, string sAdParentSeqno, string sAdSeqno, string sAdName, string sAdMNumber, string sAdONumber, string sAdHNumber, string sAdFNumber, string sAdCompany, string sAdTeam, string sAdTitle, string sAdBusiness, string sAdZipCode, string sAdAddress, string sAdEmail, string sAdMemo, string sAdBirthDay, string sAdBirthType, string sNgName, string sAdMetChance, string sAdKeyman, string sAdFavorite) {
            this.nMode = nMode;
            this.sAdType = sAdType;
            this.sAdParentSeqno = sAdParentSeqno;
            this.sAdSeqno = sAdSeqno;
            this.sAdName = sAdName;
            this.sAdMNumber = sAdMNumber;
            this.sAdONumber = sAdONumber;
            this.sAdHNumber = sAdHNumber;
            this.sAdFNumber = sAdFNumber;
            this.sAdCompany = sAdCompany;
            this.sAdTeam = sAdTeam;
            this.sAdTitle = sAdTitle;
            this.sAdBusiness = sAdBusiness;
            this.sAdZipCode = sAdZipCode;
            this.sAdAddress = sAdAddress;
            this.sAdEmail = sAdEmail;
            this.sAdMemo = sAdMemo;
            this.sAdBirthDay = sAdBirthDay;
            this.sAdBirthType = sAdBirthType;
            this.sNgName = sNgName;
            this.sAdMetChance = sAdMetChance;
            this.sAdKeyman = sAdKeyman;
            this.sAdFavorite = sAdFavorite;
        }
    }

    /// <summary>
    /// Handler shape for add-in call notifications, raised from EventAddinCall.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventAddinCallEventHandler(object sender, _IKTPCBizXEvents_EventAddinCallEvent e);

    /// <summary>
    /// Mixes one int and two shorts; the multicaster passes them through without widening or range
    /// checks.
    /// </summary>
    public class _IKTPCBizXEvents_EventAddinCallEvent {
        public int nSelectType;
        public short sAddinType;
        public short nCount;

        public _IKTPCBizXEvents_EventAddinCallEvent(int nSelectType, short sAddinType, short nCount) {
            this.nSelectType = nSelectType;
            this.sAddinType = sAddinType;
            this.nCount = nCount;
        }
    }

    /// <summary>
    /// Handler shape for received-fax notifications, raised from EventFaxRecv.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventFaxRecvEventHandler(object sender, _IKTPCBizXEvents_EventFaxRecvEvent e);

    /// <summary>
    /// Fax numbers and receive time are strings; only the message id (int) and page count (short)
    /// are numeric.
    /// </summary>
    public class _IKTPCBizXEvents_EventFaxRecvEvent {
        public int nMsgID;
        public string sSendFaxNum;
        public string sRecvFaxNum;
        public string sRecvTime;
        public short sPageCount;

        public _IKTPCBizXEvents_EventFaxRecvEvent(int nMsgID, string sSendFaxNum, string sRecvFaxNum, string sRecvTime, short sPageCount) {
            this.nMsgID = nMsgID;
            this.sSendFaxNum = sSendFaxNum;
            this.sRecvFaxNum = sRecvFaxNum;
            this.sRecvTime = sRecvTime;
            this.sPageCount = sPageCount;
        }
    }

    /// <summary>
    /// Handler shape for fax-send detail notifications, raised from EventFaxSendDetail.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventFaxSendDetailEventHandler(object sender, _IKTPCBizXEvents_EventFaxSendDetailEvent e);

    /// <summary>
    /// Return code is a short while the job, sub-job, duration and page values are ints; start and
    /// end times are strings with no parsing.
    /// </summary>
    public class _IKTPCBizXEvents_EventFaxSendDetailEvent {
        public short sRetCode;
        public int nJobType;
        public int nJobID;
        public int nSubJobID;
        public string sFaxAddr;
        public string sStartTime;
        public string sEndTime;
        public int nDuration;
        public int nPages;
        public string sRecvFile;

        public _IKTPCBizXEvents_EventFaxSendDetailEvent(short sRetCode, int nJobType, int nJobID, int nSubJobID, string sFaxAddr, string sStartTime, string sEndTime, int nDuration, int nPages, string sRecvFile) {
            this.sRetCode = sRetCode;
            this.nJobType = nJobType;
            this.nJobID = nJobID;
            this.nSubJobID = nSubJobID;
            this.sFaxAddr = sFaxAddr;
            this.sStartTime = sStartTime;
            this.sEndTime = sEndTime;
            this.nDuration = nDuration;
            this.nPages = nPages;
            this.sRecvFile = sRecvFile;
        }
    }

    /// <summary>
    /// Handler shape for fax-receive detail notifications, raised from EventFaxRecvDetail.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventFaxRecvDetailEventHandler(object sender, _IKTPCBizXEvents_EventFaxRecvDetailEvent e);

    /// <summary>
    /// Same ten-field layout as the send detail event except that the second field is nMbnNo
    /// instead of nJobType and the fifth is sSenderAddr instead of sFaxAddr.
    /// </summary>
    public class _IKTPCBizXEvents_EventFaxRecvDetailEvent {
        public short sRetCode;
        public int nMbnNo;
        public int nJobID;
        public int nSubJobID;
        public string sSenderAddr;
        public string sStartTime;
        public string sEndTime;
        public int nDuration;
        public int nPages;
        public string sRecvFile;

        public _IKTPCBizXEvents_EventFaxRecvDetailEvent(short sRetCode, int nMbnNo, int nJobID, int nSubJobID, string sSenderAddr, string sStartTime, string sEndTime, int nDuration, int nPages, string sRecvFile) {
            this.sRetCode = sRetCode;
            this.nMbnNo = nMbnNo;
            this.nJobID = nJobID;
            this.nSubJobID = nSubJobID;
            this.sSenderAddr = sSenderAddr;
            this.sStartTime = sStartTime;
            this.sEndTime = sEndTime;
            this.nDuration = nDuration;
            this.nPages = nPages;
            this.sRecvFile = sRecvFile;
        }
    }

    /// <summary>
    /// Handler shape for password-change notifications, raised from EventChangePasswd.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventChangePasswdEventHandler(object sender, _IKTPCBizXEvents_EventChangePasswdEvent e);

    public class _IKTPCBizXEvents_EventChangePasswdEvent {
        /// <summary>
        /// The string is held in a public field for the life of the event object, readable by any
        /// code that receives it.
        /// </summary>
        public string sPasswd;

        public _IKTPCBizXEvents_EventChangePasswdEvent(string sPasswd) {
            this.sPasswd = sPasswd;
        }
    }

    /// <summary>
    /// Handler shape for MMS notifications, raised from EventMMS.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventMMSEventHandler(object sender, _IKTPCBizXEvents_EventMMSEvent e);

    /// <summary>
    /// Extends the SMS event's four strings with nType, sResult and nMode; the two shorts sit on
    /// either side of the string result, which matters for positional construction.
    /// </summary>
    public class _IKTPCBizXEvents_EventMMSEvent {
        public string sCaller;
        public string sCallee;
        public string sMessage;
        public string sSlSeqno;
        public short nType;
        public string sResult;
        public short nMode;

        public _IKTPCBizXEvents_EventMMSEvent(string sCaller, string sCallee, string sMessage, string sSlSeqno, short nType, string sResult, short nMode) {
            this.sCaller = sCaller;
            this.sCallee = sCallee;
            this.sMessage = sMessage;
            this.sSlSeqno = sSlSeqno;
            this.nType = nType;
            this.sResult = sResult;
            this.nMode = nMode;
        }
    }

    /// <summary>
    /// Handler shape for call-terminate notifications, raised from EventCallTerminate.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventCallTerminateEventHandler(object sender, _IKTPCBizXEvents_EventCallTerminateEvent e);

    /// <summary>
    /// Three mixed-type fields: a string id, a short mode and an int time, copied as delivered.
    /// </summary>
    public class _IKTPCBizXEvents_EventCallTerminateEvent {
        public string sDBID;
        public short nMode;
        public int nTime;

        public _IKTPCBizXEvents_EventCallTerminateEvent(string sDBID, short nMode, int nTime) {
            this.sDBID = sDBID;
            this.nMode = nMode;
            this.nTime = nTime;
        }
    }

    /// <summary>
    /// Handler shape for Recode notifications, raised from EventRecode.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventRecodeEventHandler(object sender, _IKTPCBizXEvents_EventRecodeEvent e);

    /// <summary>
    /// Two int fields sit between the caller strings and the event data string; the constructor
    /// keeps that order.
    /// </summary>
    public class _IKTPCBizXEvents_EventRecodeEvent {
        public string sDBID;
        public string sCaller;
        public string sCallee;
        public int nResult;
        public int nSource;
        public string sEventData;

        public _IKTPCBizXEvents_EventRecodeEvent(string sDBID, string sCaller, string sCallee, int nResult, int nSource, string sEventData) {
            this.sDBID = sDBID;
            this.sCaller = sCaller;
            this.sCallee = sCallee;
            this.nResult = nResult;
            this.nSource = nSource;
            this.sEventData = sEventData;
        }
    }

    /// <summary>
    /// Handler shape for DTC notifications, raised from EventDTC.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventDTCEventHandler(object sender, _IKTPCBizXEvents_EventDTCEvent e);

    /// <summary>
    /// Same layout as the Recode event except that the fifth field is the string sCallId rather
    /// than the int nSource.
    /// </summary>
    public class _IKTPCBizXEvents_EventDTCEvent {
        public string sDBID;
        public string sCaller;
        public string sCallee;
        public int nResult;
        public string sCallId;
        public string sEventData;

        public _IKTPCBizXEvents_EventDTCEvent(string sDBID, string sCaller, string sCallee, int nResult, string sCallId, string sEventData) {
            this.sDBID = sDBID;
            this.sCaller = sCaller;
            this.sCallee = sCallee;
            this.nResult = nResult;
            this.sCallId = sCallId;
            this.sEventData = sEventData;
        }
    }

    /// <summary>
    /// Handler shape for Recode sync notifications, raised from EventSyncRecode.
    /// </summary>
    public delegate void _IKTPCBizXEvents_EventSyncRecodeEventHandler(object sender, _IKTPCBizXEvents_EventSyncRecodeEvent e);

    /// <summary>
    /// Begins with the int mode like the other sync events, then mixes a string id, an int id and
    /// string begin and end times.
    /// </summary>
    public class _IKTPCBizXEvents_EventSyncRecodeEvent {
        public int nMode;
        public string sDBID;
        public int nID;
        public string sBeginTime;
        public string sEndTime;
        public int nSource;
        public string sEventData;

        public _IKTPCBizXEvents_EventSyncRecodeEvent(int nMode, string sDBID, int nID, string sBeginTime, string sEndTime, int nSource, string sEventData) {
            this.nMode = nMode;
            this.sDBID = sDBID;
            this.nID = nID;
            this.sBeginTime = sBeginTime;
            this.sEndTime = sEndTime;
            this.nSource = nSource;
            this.sEventData = sEventData;
        }
    }

    /// <summary>
    /// Implements ZalnoRio._IKTPCBizXEvents so calls through that interface land here; each method
    /// wraps its arguments in a new event object and hands it to the parent's matching RaiseOnEvent
    /// method with the parent as sender, adding no logic of its own.
    /// </summary>
    public class AxKTPCBizXEventMulticaster : ZalnoRio._IKTPCBizXEvents {

        /// <summary>
        /// Set once by the constructor and never checked for null; with a null parent every event
        /// method throws NullReferenceException when called.
        /// </summary>
        private AxKTPCBizX parent;

        /// <summary>
        /// Takes the control whose events should be raised; the object reference is kept, not
        /// copied.
        /// </summary>
        public AxKTPCBizXEventMulticaster(AxKTPCBizX parent) {
            this.parent = parent;
        }

        /// <summary>
        /// Methods are virtual, so a subclass can override one to filter or log an event before, or
        /// instead of, forwarding it.
        /// </summary>
        public virtual void EventConnect(int nResult) {
            this.parent.RaiseOnEventConnect(this.parent, new _IKTPCBizXEvents_EventConnectEvent(nResult));
        }

        /// <summary>
        /// Passes the five strings in the constructor's order; a new CID event object is allocated
        /// per call.
        /// </summary>
        public virtual void EventCID(string sCaller, string sCallee, string sResult, string sClSeqno, string sEventData) {
            this.parent.RaiseOnEventCID(this.parent, new _IKTPCBizXEvents_EventCIDEvent(sCaller, sCallee, sResult, sClSeqno, sEventData));
        }

        public virtual void EventSMS(string sCaller, string sCallee, string sMessage, string sSlSeqno) {
            this.parent.RaiseOnEventSMS(this.parent, new _IKTPCBizXEvents_EventSMSEvent(sCaller, sCallee, sMessage, sSlSeqno));
        }

        public virtual void EventCTC(string sCaller, string sCallee, string sResult, string sMiSeqno, string sEventData) {
            this.parent.RaiseOnEventCTC(this.parent, new _IKTPCBizXEvents_EventCTCEvent(sCaller, sCallee, sResult, sMiSeqno, sEventData));
        }

        public virtual void EventLogin(int nResult) {
            this.parent.RaiseOnEventLogin(this.parent, new _IKTPCBizXEvents_EventLoginEvent(nResult));
        }

        /// <summary>
        /// Argument order here must match the CON constructor, where sCallBackID comes before
        /// sResult.
        /// </summary>
        public virtual void EventCON(string sCaller, string sCallee, string sCallBackID, string sResult) {
            this.parent.RaiseOnEventCON(this.parent, new _IKTPCBizXEvents_EventCONEvent(sCaller, sCallee, sCallBackID, sResult));
        }

        public virtual void EventSyncCallMemo(int nMode, short sCmType, string sCmSeqno, string sClSeqno, string sCaller, string sCallee, string sCallName, string sCallGroup, string sProgGroup, string sMemo, string sIDate, string sUDate) {
            this.parent.RaiseOnEventSyncCallMemo(this.parent, new _IKTPCBizXEvents_EventSyncCallMemoEvent(nMode, sCmType, sCmSeqno, sClSeqno, sCaller, sCallee, sCallName, sCallGroup, sProgGroup, sMemo, sIDate, sUDate));
        }

        public virtual void EventSyncAddressGroup(int nMode, short sAgType, string sAgName, string sAgParentSeqno, string sAgSeqno, string sIDate, string sUDate) {
            this.parent.RaiseOnEventSyncAddressGroup(this.parent, new _IKTPCBizXEvents_EventSyncAddressGroupEvent(nMode, sAgType, sAgName, sAgParentSeqno, sAgSeqno, sIDate, sUDate));
        }

        /// <summary>
        /// Forwards all twenty-three parameters positionally; an insertion or reorder here or in
        /// the constructor shifts values into the wrong fields without a compile error.
        /// </summary>
        public virtual void EventSyncAddressData(int nMode, short sAdType, string sAdParentSeqno, string sAdSeqno, string sAdName, string sAdMNumber, string sAdONumber, string sAdHNumber, string sAdFNumber, string sAdCompany, string sAdTeam, string sAdTitle, string sAdBusiness, string sAdZipCode, string sAdAddress, string sAdEmail, string sAdMemo, string sAdBirthDay, string sAdBirthType, string sNgName, string sAdMetChance, string sAdKeyman, string sAdFavorite) {
            this.parent.RaiseOnEventSyncAddressData(this.parent, new _IKTPCBizXEvents_EventSyncAddressDataEvent(nMode, sAdType, sAdParentSeqno, sAdSeqno, sAdName, sAdMNumber, sAdONumber, sAdHNumber, sAdFNumber, sAdCompany, sAdTeam, sAdTitle, sAdBusiness, sAdZipCode, sAdAddress, sAdEmail, sAdMemo, sAdBirthDay, sAdBirthType, sNgName, sAdMetChance, sAdKeyman, sAdFavorite));
        }

        public virtual void EventAddinCall(int nSelectType, short sAddinType, short nCount) {
            this.parent.RaiseOnEventAddinCall(this.parent, new _IKTPCBizXEvents_EventAddinCallEvent(nSelectType, sAddinType, nCount));
        }

        public virtual void EventFaxRecv(int nMsgID, string sSendFaxNum, string sRecvFaxNum, string sRecvTime, short sPageCount) {
            this.parent.RaiseOnEventFaxRecv(this.parent, new _IKTPCBizXEvents_EventFaxRecvEvent(nMsgID, sSendFaxNum, sRecvFaxNum, sRecvTime, sPageCount));
        }

        public virtual void EventFaxSendDetail(short sRetCode, int nJobType, int nJobID, int nSubJobID, string sFaxAddr, string sStartTime, string sEndTime, int nDuration, int nPages, string sRecvFile) {
            this.parent.RaiseOnEventFaxSendDetail(this.parent, new _IKTPCBizXEvents_EventFaxSendDetailEvent(sRetCode, nJobType, nJobID, nSubJobID, sFaxAddr, sStartTime, sEndTime, nDuration, nPages, sRecvFile));
        }

        /// <summary>
        /// Passes nMbnNo and sSenderAddr in the positions that the send-detail method uses for
        /// nJobType and sFaxAddr.
        /// </summary>
        public virtual void EventFaxRecvDetail(short sRetCode, int nMbnNo, int nJobID, int nSubJobID, string sSenderAddr, string sStartTime, string sEndTime, int nDuration, int nPages, string sRecvFile) {
            this.parent.RaiseOnEventFaxRecvDetail(this.parent, new _IKTPCBizXEvents_EventFaxRecvDetailEvent(sRetCode, nMbnNo, nJobID, nSubJobID, sSenderAddr, sStartTime, sEndTime, nDuration, nPages, sRecvFile));
        }

        public virtual void EventChangePasswd(string sPasswd) {
            this.parent.RaiseOnEventChangePasswd(this.parent, new _IKTPCBizXEvents_EventChangePasswdEvent(sPasswd));
        }

        /// <summary>
        /// The shorts nType and nMode are passed around sResult in the same order the MMS
        /// constructor expects.
        /// </summary>
        public virtual void EventMMS(string sCaller, string sCallee, string sMessage, string sSlSeqno, short nType, string sResult, short nMode) {
            this.parent.RaiseOnEventMMS(this.parent, new _IKTPCBizXEvents_EventMMSEvent(sCaller, sCallee, sMessage, sSlSeqno, nType, sResult, nMode));
        }

        public virtual void EventCallTerminate(string sDBID, short nMode, int nTime) {
            this.parent.RaiseOnEventCallTerminate(this.parent, new _IKTPCBizXEvents_EventCallTerminateEvent(sDBID, nMode, nTime));
        }

        public virtual void EventRecode(string sDBID, string sCaller, string sCallee, int nResult, int nSource, string sEventData) {
            this.parent.RaiseOnEventRecode(this.parent, new _IKTPCBizXEvents_EventRecodeEvent(sDBID, sCaller, sCallee, nResult, nSource, sEventData));
        }

        public virtual void EventDTC(string sDBID, string sCaller, string sCallee, int nResult, string sCallId, string sEventData) {
            this.parent.RaiseOnEventDTC(this.parent, new _IKTPCBizXEvents_EventDTCEvent(sDBID, sCaller, sCallee, nResult, sCallId, sEventData));
        }

        /// <summary>
        /// Hands the sync mode first, as in every sync method here, followed by the remaining six
        /// values in constructor order.
        /// </summary>
        public virtual void EventSyncRecode(int nMode, string sDBID, int nID, string sBeginTime, string sEndTime, int nSource, string sEventData) {
            this.parent.RaiseOnEventSyncRecode(this.parent, new _IKTPCBizXEvents_EventSyncRecodeEvent(nMode, sDBID, nID, sBeginTime, sEndTime, nSource, sEventData));
        }
    }
}
