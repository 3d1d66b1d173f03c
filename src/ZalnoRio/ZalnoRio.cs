/*
 * Declares the managed side of a COM dispatch event interface and a set of delegate types that
 * match it. A COM object raising events calls the interface's methods through IDispatch::Invoke,
 * naming each call by its DispId. The runtime then converts the arguments into the declared int,
 * short and BSTR-backed string parameters. Each delegate repeats one interface method's parameter
 * list exactly, so a method with that signature can take an event's arguments unchanged. Nothing
 * here holds state or has a body; every type is a signature only.
 */
namespace ZalnoRio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because the interface is IDispatch-only, incoming calls are matched by DispId, not by where
    /// a method sits, so members may appear in any order. Each DispId and each parameter list must
    /// still agree with what the event source sends, or calls for that id stop reaching the method.
    /// The Guid is the interface identifier a sink is looked up by, so it must match the source's.
    /// </summary>
    [ComImport, Guid("32B062FE-4E69-4738-BC0A-7BB4FE277C92"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IKTPCBizXEvents
    {
        /// <summary>
        /// DispId 1 carries one int result code whose values are not defined here. PreserveSig
        /// keeps the void signature as written, with no HRESULT rewriting.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void EventConnect(int nResult);
        /// <summary>
        /// DispId 10 takes an int mode, a short type, then five strings. The two date values arrive
        /// as strings and are not parsed anywhere in this code.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventSyncAddressGroup(int nMode, short sAgType, [MarshalAs(UnmanagedType.BStr)] string sAgName, [MarshalAs(UnmanagedType.BStr)] string sAgParentSeqno, [MarshalAs(UnmanagedType.BStr)] string sAgSeqno, [MarshalAs(UnmanagedType.BStr)] string sIDate, [MarshalAs(UnmanagedType.BStr)] string sUDate);
        /// <summary>
        /// DispId 11 has the longest list: an int, a short, then 21 strings. Neighbours share the
        /// string type, so a dropped or swapped parameter shifts every later value under the wrong
        /// name without any type error.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventSyncAddressData(int nMode, short sAdType, [MarshalAs(UnmanagedType.BStr)] string sAdParentSeqno, [MarshalAs(UnmanagedType.BStr)] string sAdSeqno, [MarshalAs(UnmanagedType.BStr)] string sAdName, [MarshalAs(UnmanagedType.BStr)] string sAdMNumber, [MarshalAs(UnmanagedType.BStr)] string sAdONumber, [MarshalAs(UnmanagedType.BStr)] string sAdHNumber, [MarshalAs(UnmanagedType.BStr)] string sAdFNumber, [MarshalAs(UnmanagedType.BStr)] string sAdCompany, [MarshalAs(UnmanagedType.BStr)] string sAdTeam, [MarshalAs(UnmanagedType.BStr)] string sAdTitle, [MarshalAs(UnmanagedType.BStr)] string sAdBusiness, [MarshalAs(UnmanagedType.BStr)] string sAdZipCode, [MarshalAs(UnmanagedType.BStr)] string sAdAddress, [MarshalAs(UnmanagedType.BStr)] string sAdEmail, [MarshalAs(UnmanagedType.BStr)] string sAdMemo, [MarshalAs(UnmanagedType.BStr)] string sAdBirthDay, [MarshalAs(UnmanagedType.BStr)] string sAdBirthType, [MarshalAs(UnmanagedType.BStr)] string sNgName, [MarshalAs(UnmanagedType.BStr)] string sAdMetChance, [MarshalAs(UnmanagedType.BStr)] string sAdKeyman, [MarshalAs(UnmanagedType.BStr)] string sAdFavorite);
        /// <summary>
        /// sAddinType and nCount are both short despite their different prefixes, so go by the
        /// declared types, not the letters.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventAddinCall(int nSelectType, short sAddinType, short nCount);
        /// <summary>
        /// DispId 2 gets five strings, with sResult as a string. EventDTC and EventRecode take
        /// their result as an int instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void EventCID([MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sResult, [MarshalAs(UnmanagedType.BStr)] string sClSeqno, [MarshalAs(UnmanagedType.BStr)] string sEventData);
        /// <summary>
        /// DispId 6 passes four strings and puts sCallBackID before sResult, whereas EventCID and
        /// EventCTC put sResult third.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void EventCON([MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sCallBackID, [MarshalAs(UnmanagedType.BStr)] string sResult);
        /// <summary>
        /// DispId 4 has the same shape as EventCID: five strings, result third, event data last.
        /// Only the fourth argument's name and the DispId differ.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventCTC([MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sResult, [MarshalAs(UnmanagedType.BStr)] string sMiSeqno, [MarshalAs(UnmanagedType.BStr)] string sEventData);
        /// <summary>
        /// 0x12 is 18. Ids in this interface mix hex and decimal notation, so compare them as
        /// numbers when checking for clashes. nMode is short here while nTime is int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        void EventCallTerminate([MarshalAs(UnmanagedType.BStr)] string sDBID, short nMode, int nTime);
        /// <summary>
        /// 0x10 is 16, and the new value arrives as a single string argument.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventChangePasswd([MarshalAs(UnmanagedType.BStr)] string sPasswd);
        /// <summary>
        /// DispId 20 takes six arguments, with the int nResult placed between the caller and callee
        /// strings and the call id.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventDTC([MarshalAs(UnmanagedType.BStr)] string sDBID, [MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, int nResult, [MarshalAs(UnmanagedType.BStr)] string sCallId, [MarshalAs(UnmanagedType.BStr)] string sEventData);
        /// <summary>
        /// DispId 15 shares its ten-parameter layout with EventFaxSendDetail (DispId 14): a short
        /// code, three ints, three strings, two ints, then a string. Only the second and fifth
        /// argument names differ between the two.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventFaxRecvDetail(short sRetCode, int nMbnNo, int nJobID, int nSubJobID, [MarshalAs(UnmanagedType.BStr)] string sSenderAddr, [MarshalAs(UnmanagedType.BStr)] string sStartTime, [MarshalAs(UnmanagedType.BStr)] string sEndTime, int nDuration, int nPages, [MarshalAs(UnmanagedType.BStr)] string sRecvFile);
        /// <summary>
        /// DispId 13 passes its page count as a short, while both fax detail events pass nPages as
        /// an int.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventFaxRecv(int nMsgID, [MarshalAs(UnmanagedType.BStr)] string sSendFaxNum, [MarshalAs(UnmanagedType.BStr)] string sRecvFaxNum, [MarshalAs(UnmanagedType.BStr)] string sRecvTime, short sPageCount);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        void EventFaxSendDetail(short sRetCode, int nJobType, int nJobID, int nSubJobID, [MarshalAs(UnmanagedType.BStr)] string sFaxAddr, [MarshalAs(UnmanagedType.BStr)] string sStartTime, [MarshalAs(UnmanagedType.BStr)] string sEndTime, int nDuration, int nPages, [MarshalAs(UnmanagedType.BStr)] string sRecvFile);
        /// <summary>
        /// DispId 5 has the same (int) signature as EventConnect, so one handler method can be
        /// bound to either delegate type.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventLogin(int nResult);
        /// <summary>
        /// 0x11 is 17. The two shorts sit between strings: nType is fifth and nMode seventh, after
        /// the string sResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
        void EventMMS([MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sMessage, [MarshalAs(UnmanagedType.BStr)] string sSlSeqno, short nType, [MarshalAs(UnmanagedType.BStr)] string sResult, short nMode);
        /// <summary>
        /// 0x13 is 19. The first four arguments match EventDTC, but the fifth is the int nSource
        /// and no call id follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
        void EventRecode([MarshalAs(UnmanagedType.BStr)] string sDBID, [MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, int nResult, int nSource, [MarshalAs(UnmanagedType.BStr)] string sEventData);
        /// <summary>
        /// DispId 3 takes the first four parameters of EventMMS in the same order, without the
        /// trailing type, result and mode.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventSMS([MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sMessage, [MarshalAs(UnmanagedType.BStr)] string sSlSeqno);
        /// <summary>
        /// DispId 9 takes an int mode, a short type, then ten strings ending with two date strings,
        /// the same ending EventSyncAddressGroup uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        void EventSyncCallMemo(int nMode, short sCmType, [MarshalAs(UnmanagedType.BStr)] string sCmSeqno, [MarshalAs(UnmanagedType.BStr)] string sClSeqno, [MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sCallName, [MarshalAs(UnmanagedType.BStr)] string sCallGroup, [MarshalAs(UnmanagedType.BStr)] string sProgGroup, [MarshalAs(UnmanagedType.BStr)] string sMemo, [MarshalAs(UnmanagedType.BStr)] string sIDate, [MarshalAs(UnmanagedType.BStr)] string sUDate);
        /// <summary>
        /// 0x15 is 21, the highest DispId here. nID and nSource are ints interleaved with the
        /// string time values.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventSyncRecode(int nMode, [MarshalAs(UnmanagedType.BStr)] string sDBID, int nID, [MarshalAs(UnmanagedType.BStr)] string sBeginTime, [MarshalAs(UnmanagedType.BStr)] string sEndTime, int nSource, [MarshalAs(UnmanagedType.BStr)] string sEventData);
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate out of what COM sees. It mirrors EventAddinCall
    /// argument for argument, so a handler gets the same three values in the same order.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventAddinCallEventHandler(int nSelectType, short sAddinType, short nCount);

    /// <summary>
    /// Matches EventCID. If a parameter is added, removed or retyped on the interface method, this
    /// list must change the same way or the two no longer line up.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventCIDEventHandler([MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sResult, [MarshalAs(UnmanagedType.BStr)] string sClSeqno, [MarshalAs(UnmanagedType.BStr)] string sEventData);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventCONEventHandler([MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sCallBackID, [MarshalAs(UnmanagedType.BStr)] string sResult);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventCTCEventHandler([MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sResult, [MarshalAs(UnmanagedType.BStr)] string sMiSeqno, [MarshalAs(UnmanagedType.BStr)] string sEventData);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventCallTerminateEventHandler([MarshalAs(UnmanagedType.BStr)] string sDBID, short nMode, int nTime);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventChangePasswdEventHandler([MarshalAs(UnmanagedType.BStr)] string sPasswd);

    /// <summary>
    /// Identical in shape to the EventLogin delegate; the two stay separate types, so one cannot be
    /// assigned to a variable of the other directly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventConnectEventHandler(int nResult);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventDTCEventHandler([MarshalAs(UnmanagedType.BStr)] string sDBID, [MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, int nResult, [MarshalAs(UnmanagedType.BStr)] string sCallId, [MarshalAs(UnmanagedType.BStr)] string sEventData);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventFaxRecvDetailEventHandler(short sRetCode, int nMbnNo, int nJobID, int nSubJobID, [MarshalAs(UnmanagedType.BStr)] string sSenderAddr, [MarshalAs(UnmanagedType.BStr)] string sStartTime, [MarshalAs(UnmanagedType.BStr)] string sEndTime, int nDuration, int nPages, [MarshalAs(UnmanagedType.BStr)] string sRecvFile);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventFaxRecvEventHandler(int nMsgID, [MarshalAs(UnmanagedType.BStr)] string sSendFaxNum, [MarshalAs(UnmanagedType.BStr)] string sRecvFaxNum, [MarshalAs(UnmanagedType.BStr)] string sRecvTime, short sPageCount);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventFaxSendDetailEventHandler(short sRetCode, int nJobType, int nJobID, int nSubJobID, [MarshalAs(UnmanagedType.BStr)] string sFaxAddr, [MarshalAs(UnmanagedType.BStr)] string sStartTime, [MarshalAs(UnmanagedType.BStr)] string sEndTime, int nDuration, int nPages, [MarshalAs(UnmanagedType.BStr)] string sRecvFile);

    /// <summary>
    /// Same single int parameter as the EventConnect delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventLoginEventHandler(int nResult);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventMMSEventHandler([MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sMessage, [MarshalAs(UnmanagedType.BStr)] string sSlSeqno, short nType, [MarshalAs(UnmanagedType.BStr)] string sResult, short nMode);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventRecodeEventHandler([MarshalAs(UnmanagedType.BStr)] string sDBID, [MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, int nResult, int nSource, [MarshalAs(UnmanagedType.BStr)] string sEventData);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventSMSEventHandler([MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sMessage, [MarshalAs(UnmanagedType.BStr)] string sSlSeqno);

    /// <summary>
    /// Must track the 23-parameter EventSyncAddressData list exactly, including the short in second
    /// place and the order of all 21 strings.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventSyncAddressDataEventHandler(int nMode, short sAdType, [MarshalAs(UnmanagedType.BStr)] string sAdParentSeqno, [MarshalAs(UnmanagedType.BStr)] string sAdSeqno, [MarshalAs(UnmanagedType.BStr)] string sAdName, [MarshalAs(UnmanagedType.BStr)] string sAdMNumber, [MarshalAs(UnmanagedType.BStr)] string sAdONumber, [MarshalAs(UnmanagedType.BStr)] string sAdHNumber, [MarshalAs(UnmanagedType.BStr)] string sAdFNumber, [MarshalAs(UnmanagedType.BStr)] string sAdCompany, [MarshalAs(UnmanagedType.BStr)] string sAdTeam, [MarshalAs(UnmanagedType.BStr)] string sAdTitle, [MarshalAs(UnmanagedType.BStr)] string sAdBusiness, [MarshalAs(UnmanagedType.BStr)] string sAdZipCode, [MarshalAs(UnmanagedType.BStr)] string sAdAddress, [MarshalAs(UnmanagedType.BStr)] string sAdEmail, [MarshalAs(UnmanagedType.BStr)] string sAdMemo, [MarshalAs(UnmanagedType.BStr)] string sAdBirthDay, [MarshalAs(UnmanagedType.BStr)] string sAdBirthType, [MarshalAs(UnmanagedType.BStr)] string sNgName, [MarshalAs(UnmanagedType.BStr)] string sAdMetChance, [MarshalAs(UnmanagedType.BStr)] string sAdKeyman, [MarshalAs(UnmanagedType.BStr)] string sAdFavorite);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventSyncAddressGroupEventHandler(int nMode, short sAgType, [MarshalAs(UnmanagedType.BStr)] string sAgName, [MarshalAs(UnmanagedType.BStr)] string sAgParentSeqno, [MarshalAs(UnmanagedType.BStr)] string sAgSeqno, [MarshalAs(UnmanagedType.BStr)] string sIDate, [MarshalAs(UnmanagedType.BStr)] string sUDate);

    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventSyncCallMemoEventHandler(int nMode, short sCmType, [MarshalAs(UnmanagedType.BStr)] string sCmSeqno, [MarshalAs(UnmanagedType.BStr)] string sClSeqno, [MarshalAs(UnmanagedType.BStr)] string sCaller, [MarshalAs(UnmanagedType.BStr)] string sCallee, [MarshalAs(UnmanagedType.BStr)] string sCallName, [MarshalAs(UnmanagedType.BStr)] string sCallGroup, [MarshalAs(UnmanagedType.BStr)] string sProgGroup, [MarshalAs(UnmanagedType.BStr)] string sMemo, [MarshalAs(UnmanagedType.BStr)] string sIDate, [MarshalAs(UnmanagedType.BStr)] string sUDate);

    /// <summary>
    /// Mirrors EventSyncRecode (DispId 21), keeping its int, string, int, two strings, int, string
    /// order.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IKTPCBizXEvents_EventSyncRecodeEventHandler(int nMode, [MarshalAs(UnmanagedType.BStr)] string sDBID, int nID, [MarshalAs(UnmanagedType.BStr)] string sBeginTime, [MarshalAs(UnmanagedType.BStr)] string sEndTime, int nSource, [MarshalAs(UnmanagedType.BStr)] string sEventData);
}
