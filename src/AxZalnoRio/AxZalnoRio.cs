/*
 * Hosts a COM control in a Windows Forms AxHost so a form can place it, call its methods and
 * receive its notifications. AxHost creates the control from the CLSID. AttachInterfaces then
 * casts the result of GetOcx to ZalnoRio.IKTPCBizX and stores it in ocx. Each public method checks
 * ocx, throwing InvalidActiveXStateException while it is null, and otherwise forwards its
 * arguments in order and returns the control's result unchanged. CreateSink connects a multicaster
 * to the control's _IKTPCBizXEvents connection point, and DetachSink disconnects it through the
 * saved cookie. The internal RaiseOn methods pass each notification on to the matching public
 * event.
 */
namespace AxZalnoRio {

    /// <summary>
    /// ClsidAttribute names the COM class that AxHost instantiates. DesignTimeVisible(true) lets
    /// the designer offer the control. DefaultEvent makes EventConnect the handler the designer
    /// wires up when the control is double-clicked. The CLSID here and the one passed to the base
    /// constructor must name the same class.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{16ab1b2a-a22e-4fac-92cb-84102df5ce3d}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.ComponentModel.DefaultEvent("EventConnect")]
    public class AxKTPCBizX : System.Windows.Forms.AxHost {

        /// <summary>
        /// Typed view of the hosted control. Only AttachInterfaces assigns it, so it stays null
        /// until AxHost has created the control, or if the cast there fails. Every public wrapper
        /// checks it before each call.
        /// </summary>
        private ZalnoRio.IKTPCBizX ocx;

        /// <summary>
        /// Sink object handed to the connection point in CreateSink. It is built with a reference
        /// back to this host, and the host keeps this field so the sink is not collected while
        /// connected.
        /// </summary>
        private AxKTPCBizXEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection made in CreateSink and released in DetachSink. If CreateSink threw before
        /// this was assigned, it stays null, and DetachSink's Disconnect call then throws and is
        /// caught there.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Passes the CLSID, without braces, to AxHost, which uses it to create the control.
        /// Nothing else is set up here, so ocx is null and any wrapper call throws until
        /// AttachInterfaces has run.
        /// </summary>
        public AxKTPCBizX() : 
                base("16ab1b2a-a22e-4fac-92cb-84102df5ce3d") {
        }
        
        /// <summary>
        /// Public events for the form. Each one is fired only from its RaiseOn method further down,
        /// with the sender and event-args object passed through untouched. A handler that throws
        /// propagates into whatever called that RaiseOn method.
        /// </summary>
        public event _IKTPCBizXEvents_EventConnectEventHandler EventConnect;
        
        public event _IKTPCBizXEvents_EventCIDEventHandler EventCID;
        
        public event _IKTPCBizXEvents_EventSMSEventHandler EventSMS;
        
        public event _IKTPCBizXEvents_EventCTCEventHandler EventCTC;
        
        public event _IKTPCBizXEvents_EventLoginEventHandler EventLogin;
        
        public event _IKTPCBizXEvents_EventCONEventHandler EventCON;
        
        /// <summary>
        /// The three Sync events and EventSyncRecode further down are plain relays like the rest,
        /// and this class does not reorder or merge them.
        /// </summary>
        public event _IKTPCBizXEvents_EventSyncCallMemoEventHandler EventSyncCallMemo;
        
        public event _IKTPCBizXEvents_EventSyncAddressGroupEventHandler EventSyncAddressGroup;
        
        public event _IKTPCBizXEvents_EventSyncAddressDataEventHandler EventSyncAddressData;
        
        public event _IKTPCBizXEvents_EventAddinCallEventHandler EventAddinCall;
        
        public event _IKTPCBizXEvents_EventFaxRecvEventHandler EventFaxRecv;
        
        public event _IKTPCBizXEvents_EventFaxSendDetailEventHandler EventFaxSendDetail;
        
        public event _IKTPCBizXEvents_EventFaxRecvDetailEventHandler EventFaxRecvDetail;
        
        public event _IKTPCBizXEvents_EventChangePasswdEventHandler EventChangePasswd;
        
        public event _IKTPCBizXEvents_EventMMSEventHandler EventMMS;
        
        public event _IKTPCBizXEvents_EventCallTerminateEventHandler EventCallTerminate;
        
        public event _IKTPCBizXEvents_EventRecodeEventHandler EventRecode;
        
        public event _IKTPCBizXEvents_EventDTCEventHandler EventDTC;
        
        public event _IKTPCBizXEvents_EventSyncRecodeEventHandler EventSyncRecode;

        /// <summary>
        /// The same shape repeats in every public method below: guard on ocx, one forwarded call,
        /// and the result returned as is. This method takes no arguments, whereas RemoveMmsFile
        /// takes an sPath.
        /// </summary>
        public virtual int RemoveAllMmsFile() {
            if ((this.ocx == null)) {
                // The exception carries the method's own name as a literal string and the
                // MethodInvoke kind. A renamed wrapper must also have its string updated, or the
                // error names the wrong member.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveAllMmsFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The call goes straight through the COM interface on the calling thread. No try block
            // surrounds it, so any error the control reports reaches the caller as an exception.
            int retVal = this.ocx.RemoveAllMmsFile();
            return retVal;
        }

        /// <summary>
        /// All three arguments are strings, forwarded in the order sCaller, sDisplay, sMessage. A
        /// swapped pair still compiles, so callers must match positions exactly. SendSMS and
        /// SendCashSMS share the same signature.
        /// </summary>
        public virtual int SendMMS(string sCaller, string sDisplay, string sMessage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendMMS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SendMMS(sCaller, sDisplay, sMessage);
            return retVal;
        }

        /// <summary>
        /// Same leading pair as SendMMS, without a message argument. The int result is returned
        /// without being interpreted here.
        /// </summary>
        public virtual int SendMap(string sCaller, string sDisplay) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendMap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SendMap(sCaller, sDisplay);
            return retVal;
        }

        /// <summary>
        /// Same four parameters as Login plus a trailing sKind. The credentials go straight to the
        /// control, and this wrapper stores none of them.
        /// </summary>
        public virtual int LoginEx(int nServer, string sAuthKey, string sLoginID, string sLoginPwd, string sKind) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoginEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.LoginEx(nServer, sAuthKey, sLoginID, sLoginPwd, sKind);
            return retVal;
        }

        /// <summary>
        /// Returns whatever object the control hands back through COM interop. The wrapper does no
        /// cast or null check, so the caller must test the shape before using it.
        /// </summary>
        public virtual object GetReserveSMS(string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetReserveSMS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetReserveSMS(sDBID);
            return retVal;
        }

        /// <summary>
        /// cCmType is a short, passed without any range check. Values the control rejects surface
        /// only through its own result or exception.
        /// </summary>
        public virtual object GetAbsenceCallMemo(short cCmType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAbsenceCallMemo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetAbsenceCallMemo(cCmType);
            return retVal;
        }

        /// <summary>
        /// nMode is an int but nOn is a short, so an int switch value must be narrowed by the
        /// caller before this call.
        /// </summary>
        public virtual int SetApiMode(int nMode, short nOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetApiMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetApiMode(nMode, nOn);
            return retVal;
        }

        /// <summary>
        /// ShowConfig and ViewConfig share the trailing nMode and nStyle pair. ViewConfig adds
        /// nHandle and nMsg in front of them.
        /// </summary>
        public virtual int ShowConfig(int nMode, int nStyle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowConfig", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ShowConfig(nMode, nStyle);
            return retVal;
        }

        /// <summary>
        /// cAdType has the same short type as the cAdType arguments of the address-data methods. It
        /// is forwarded unchecked.
        /// </summary>
        public virtual int ReSyncAddress(short cAdType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReSyncAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ReSyncAddress(cAdType);
            return retVal;
        }

        /// <summary>
        /// Four ints forwarded in order. nHandle is a plain int, so a window handle passed here
        /// must already fit in 32 bits.
        /// </summary>
        public virtual int ViewConfig(int nHandle, int nMsg, int nMode, int nStyle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewConfig", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ViewConfig(nHandle, nMsg, nMode, nStyle);
            return retVal;
        }

        /// <summary>
        /// The old value comes first and the new one second. Both are strings, so a swap compiles,
        /// and nothing here compares or validates them.
        /// </summary>
        public virtual int PasswdChange(string sOldPwd, string sNewPwd) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PasswdChange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PasswdChange(sOldPwd, sNewPwd);
            return retVal;
        }

        /// <summary>
        /// Takes no arguments, and the int result comes back unchanged.
        /// </summary>
        public virtual int PasswdExpiredExtend() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PasswdExpiredExtend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.PasswdExpiredExtend();
            return retVal;
        }

        /// <summary>
        /// Looks an item up by the sDBID string and returns it as an untyped object. GetRecodeFile
        /// and DelRecode take the same sDBID parameter.
        /// </summary>
        public virtual object GetRecode(string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRecode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetRecode(sDBID);
            return retVal;
        }

        /// <summary>
        /// Adds an int nID after sDBID. Unlike GetRecode, the result is typed as string.
        /// </summary>
        public virtual string GetRecodeFile(string sDBID, int nID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRecodeFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetRecodeFile(sDBID, nID);
            return retVal;
        }

        /// <summary>
        /// Returns an int status from the control. Nothing in this wrapper records that the item
        /// was removed.
        /// </summary>
        public virtual int DelRecode(string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DelRecode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DelRecode(sDBID);
            return retVal;
        }

        /// <summary>
        /// RecodeStart and RecodeStop have identical parameter lists (sSvcNumber, sCallId,
        /// nSource), and each is forwarded without change.
        /// </summary>
        public virtual int RecodeStart(string sSvcNumber, string sCallId, int nSource) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RecodeStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.RecodeStart(sSvcNumber, sCallId, nSource);
            return retVal;
        }

        /// <summary>
        /// The stop call is independent of RecodeStart on this side. No state links the two, so
        /// their order is left entirely to the caller and the control.
        /// </summary>
        public virtual int RecodeStop(string sSvcNumber, string sCallId, int nSource) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RecodeStop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.RecodeStop(sSvcNumber, sCallId, nSource);
            return retVal;
        }

        /// <summary>
        /// nServer comes first as an int, followed by three strings. LoginEx uses the same first
        /// four parameters plus sKind.
        /// </summary>
        public virtual int Login(int nServer, string sAuthKey, string sLoginID, string sLoginPwd) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Login", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.Login(nServer, sAuthKey, sLoginID, sLoginPwd);
            return retVal;
        }

        /// <summary>
        /// Takes no arguments. Like every other wrapper it still needs ocx to be set, so it cannot
        /// run before the control is created.
        /// </summary>
        public virtual int LoginKickOut() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoginKickOut", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.LoginKickOut();
            return retVal;
        }

        /// <summary>
        /// Returns nothing, so the only failure a caller can see is an exception, from the guard or
        /// from the COM call.
        /// </summary>
        public virtual void Logout() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Logout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Logout();
        }

        /// <summary>
        /// Two strings, sCaller then sCallee, forwarded in that order. The int result is not
        /// checked here.
        /// </summary>
        public virtual int SendCTC(string sCaller, string sCallee) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendCTC", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SendCTC(sCaller, sCallee);
            return retVal;
        }

        /// <summary>
        /// GetPhoneList, GetAbsenceCallList and GetAbsenceSmsList all take no arguments and return
        /// untyped objects from the control.
        /// </summary>
        public virtual object GetPhoneList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPhoneList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetPhoneList();
            return retVal;
        }

        public virtual object GetAbsenceCallList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAbsenceCallList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetAbsenceCallList();
            return retVal;
        }

        public virtual object GetAbsenceSmsList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAbsenceSmsList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetAbsenceSmsList();
            return retVal;
        }

        /// <summary>
        /// Returns nothing and takes no input, so any values it uses come from inside the control.
        /// </summary>
        public virtual void SetMyInfo() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMyInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMyInfo();
        }

        /// <summary>
        /// SetRecvPhone, GetRecvPhone, RemoveRecvPhone and RemoveAllRecvPhone all pass through to
        /// the control. This class keeps no local list, so GetRecvPhone reflects only the control's
        /// state.
        /// </summary>
        public virtual int SetRecvPhone(string sRecvPhone) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRecvPhone", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetRecvPhone(sRecvPhone);
            return retVal;
        }

        public virtual object GetRecvPhone() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRecvPhone", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetRecvPhone();
            return retVal;
        }

        /// <summary>
        /// The string is forwarded as given, with no trimming or normalising. A caller that adds a
        /// value in one form and removes it in another gets whatever the control does with that
        /// mismatch.
        /// </summary>
        public virtual int RemoveRecvPhone(string sRecvPhone) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveRecvPhone", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.RemoveRecvPhone(sRecvPhone);
            return retVal;
        }

        /// <summary>
        /// Takes no arguments, unlike RemoveRecvPhone, which takes one string.
        /// </summary>
        public virtual int RemoveAllRecvPhone() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveAllRecvPhone", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.RemoveAllRecvPhone();
            return retVal;
        }

        /// <summary>
        /// Same three-string signature as SendMMS and SendCashSMS. Each of them forwards to a
        /// distinct method on the control.
        /// </summary>
        public virtual int SendSMS(string sCaller, string sDisplay, string sMessage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendSMS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SendSMS(sCaller, sDisplay, sMessage);
            return retVal;
        }

        /// <summary>
        /// Returns a string straight from the control.
        /// </summary>
        public virtual string GetApiVer() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetApiVer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetApiVer();
            return retVal;
        }

        /// <summary>
        /// Six arguments forwarded in order. The result is a string, whereas EditCallMemo and
        /// DelCallMemo return int.
        /// </summary>
        public virtual string NewCallMemo(short cCmType, string sCLDBID, string sCallName, string sCallGroup, string sProgGroup, string sMemo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewCallMemo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.NewCallMemo(cCmType, sCLDBID, sCallName, sCallGroup, sProgGroup, sMemo);
            return retVal;
        }

        /// <summary>
        /// The argument list matches NewCallMemo except that the second argument is sDBID rather
        /// than sCLDBID.
        /// </summary>
        public virtual int EditCallMemo(short cCmType, string sDBID, string sCallName, string sCallGroup, string sProgGroup, string sMemo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditCallMemo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.EditCallMemo(cCmType, sDBID, sCallName, sCallGroup, sProgGroup, sMemo);
            return retVal;
        }

        /// <summary>
        /// Takes the same cCmType plus sDBID. Both go through unchecked.
        /// </summary>
        public virtual int DelCallMemo(short cCmType, string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DelCallMemo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DelCallMemo(cCmType, sDBID);
            return retVal;
        }

        /// <summary>
        /// The parameters match SendSMS plus sSendDate, but the result is a string. sSendDate is
        /// passed as text, so its format is not checked here.
        /// </summary>
        public virtual string SendReserveSMS(string sCaller, string sDisplay, string sMessage, string sSendDate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendReserveSMS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.SendReserveSMS(sCaller, sDisplay, sMessage, sSendDate);
            return retVal;
        }

        /// <summary>
        /// Takes sSmsGroupSeqNo where SendReserveSMS takes sDisplay. Like every argument here, it
        /// is passed as given.
        /// </summary>
        public virtual int EditReserveSMS(string sCaller, string sSmsGroupSeqNo, string sMessage, string sSendDate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditReserveSMS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.EditReserveSMS(sCaller, sSmsGroupSeqNo, sMessage, sSendDate);
            return retVal;
        }

        /// <summary>
        /// Same first two parameters as EditReserveSMS, without the message and date.
        /// </summary>
        public virtual int CancelReserveSMS(string sCaller, string sSmsGroupSeqNo) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CancelReserveSMS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.CancelReserveSMS(sCaller, sSmsGroupSeqNo);
            return retVal;
        }

        /// <summary>
        /// GetAddressGroupList and GetAddressDataList take a short type code and sPDBID and return
        /// untyped objects.
        /// </summary>
        public virtual object GetAddressGroupList(short cAgType, string sPDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAddressGroupList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetAddressGroupList(cAgType, sPDBID);
            return retVal;
        }

        public virtual object GetAddressDataList(short cAdType, string sPDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAddressDataList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetAddressDataList(cAdType, sPDBID);
            return retVal;
        }

        /// <summary>
        /// Twenty-one positional arguments are forwarded in exactly this order, nineteen of them
        /// strings. Inserting, dropping or reordering a parameter still compiles against the
        /// interface only if both sides match, so the two must be changed together. cAdBirthType is
        /// the only short apart from cAdType.
        /// </summary>
        public virtual string NewAddressData(short cAdType, string sPDBID, string sAdName, string sAdMNumber, string sAdONumber, string sAdHNumber, string sAdFNumber, string sAdCompany, string sAdTeam, string sAdTitle, string sAdBusiness, string sAdZipCode, string sAdAddress, string sAdEmail, string sAdMemo, string sAdBirthDay, short cAdBirthType, string sNgName, string sAdMetChance, string sAdKeyman, string sAdFavorite) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewAddressData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.NewAddressData(cAdType, sPDBID, sAdName, sAdMNumber, sAdONumber, sAdHNumber, sAdFNumber, sAdCompany, sAdTeam, sAdTitle, sAdBusiness, sAdZipCode, sAdAddress, sAdEmail, sAdMemo, sAdBirthDay, cAdBirthType, sNgName, sAdMetChance, sAdKeyman, sAdFavorite);
            return retVal;
        }

        /// <summary>
        /// Same layout as NewAddressData with sDBID inserted third, so every later argument shifts
        /// by one position. The zip-code parameter is named sZipCode here but sits in the position
        /// NewAddressData gives to sAdZipCode.
        /// </summary>
        public virtual int EditAddressData(short cAdType, string sPDBID, string sDBID, string sAdName, string sAdMNumber, string sAdONumber, string sAdHNumber, string sAdFNumber, string sAdCompany, string sAdTeam, string sAdTitle, string sAdBusiness, string sZipCode, string sAdAddress, string sAdEmail, string sAdMemo, string sAdBirthDay, short cAdBirthType, string sNgName, string sAdMetChance, string sAdKeyman, string sAdFavorite) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditAddressData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.EditAddressData(cAdType, sPDBID, sDBID, sAdName, sAdMNumber, sAdONumber, sAdHNumber, sAdFNumber, sAdCompany, sAdTeam, sAdTitle, sAdBusiness, sZipCode, sAdAddress, sAdEmail, sAdMemo, sAdBirthDay, cAdBirthType, sNgName, sAdMetChance, sAdKeyman, sAdFavorite);
            return retVal;
        }

        /// <summary>
        /// Needs both sPDBID and sDBID, whereas DelAddressGroup takes only sDBID together with its
        /// type code.
        /// </summary>
        public virtual int DelAddressData(short cAdType, string sPDBID, string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DelAddressData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DelAddressData(cAdType, sPDBID, sDBID);
            return retVal;
        }

        /// <summary>
        /// Returns an untyped object for one entry, keyed by cAdType and sDBID.
        /// </summary>
        public virtual object GetAddressData(short cAdType, string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAddressData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetAddressData(cAdType, sDBID);
            return retVal;
        }

        /// <summary>
        /// The argument order is cAgType, sAgName, sPDBID. This differs from EditAddressGroup only
        /// by its added trailing sDBID, and the result is a string rather than an int.
        /// </summary>
        public virtual string NewAddressGroup(short cAgType, string sAgName, string sPDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewAddressGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.NewAddressGroup(cAgType, sAgName, sPDBID);
            return retVal;
        }

        /// <summary>
        /// sDBID comes last here, after sPDBID, unlike EditAddressData, where it comes third.
        /// </summary>
        public virtual int EditAddressGroup(short cAgType, string sAgName, string sPDBID, string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditAddressGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.EditAddressGroup(cAgType, sAgName, sPDBID, sDBID);
            return retVal;
        }

        /// <summary>
        /// Takes the group type and sDBID only.
        /// </summary>
        public virtual int DelAddressGroup(short cAgType, string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DelAddressGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DelAddressGroup(cAgType, sDBID);
            return retVal;
        }

        /// <summary>
        /// Returns an untyped object; the caller casts it.
        /// </summary>
        public virtual object GetAddressGroup(short cAgType, string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAddressGroup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetAddressGroup(cAgType, sDBID);
            return retVal;
        }

        /// <summary>
        /// nStart and nCount pass straight through, with no clamping against GetCallCount. For
        /// example, GetCallList(k, 40, 20) asks the control for 20 entries starting at 40, even if
        /// GetCallCount(k) returned 45.
        /// </summary>
        public virtual object GetCallList(short sKind, int nStart, int nCount) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCallList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetCallList(sKind, nStart, nCount);
            return retVal;
        }

        /// <summary>
        /// Same paging parameters as GetCallList, forwarded unchanged and unchecked.
        /// </summary>
        public virtual object GetSmsList(short sKind, int nStart, int nCount) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSmsList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetSmsList(sKind, nStart, nCount);
            return retVal;
        }

        /// <summary>
        /// The count is returned as the control gives it. This class does not cache it, so it can
        /// differ from a later list call.
        /// </summary>
        public virtual int GetCallCount(short sKind) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCallCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCallCount(sKind);
            return retVal;
        }

        public virtual int GetSmsCount(short sKind) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSmsCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetSmsCount(sKind);
            return retVal;
        }

        /// <summary>
        /// GetCall and GetSms each take a single sDBID string and return an untyped object.
        /// </summary>
        public virtual object GetCall(string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetCall(sDBID);
            return retVal;
        }

        public virtual object GetSms(string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSms", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetSms(sDBID);
            return retVal;
        }

        /// <summary>
        /// Paging works as in GetCallList: cCmType, nStart and nCount are forwarded without a
        /// bounds check.
        /// </summary>
        public virtual object GetCallMemoList(short cCmType, int nStart, int nCount) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCallMemoList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetCallMemoList(cCmType, nStart, nCount);
            return retVal;
        }

        public virtual int GetCallMemoCount(short cCmType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCallMemoCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetCallMemoCount(cCmType);
            return retVal;
        }

        /// <summary>
        /// The lowercase "memo" in GetCallmemo matches the interface member it calls. Renaming it
        /// here alone would break nothing, but the forwarded call must keep the interface's
        /// spelling.
        /// </summary>
        public virtual object GetCallmemo(short cCmType, string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCallmemo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetCallmemo(cCmType, sDBID);
            return retVal;
        }

        /// <summary>
        /// SendCON takes only sCaller. SendCONAddUser and SendCONKickOutUser add sDBID in front and
        /// sCallee after it.
        /// </summary>
        public virtual int SendCON(string sCaller) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendCON", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SendCON(sCaller);
            return retVal;
        }

        /// <summary>
        /// Three strings forwarded in order; the int result comes back unchanged.
        /// </summary>
        public virtual int SendCONAddUser(string sDBID, string sCaller, string sCallee) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendCONAddUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SendCONAddUser(sDBID, sCaller, sCallee);
            return retVal;
        }

        /// <summary>
        /// Same parameter list as SendCONAddUser.
        /// </summary>
        public virtual int SendCONKickOutUser(string sDBID, string sCaller, string sCallee) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendCONKickOutUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SendCONKickOutUser(sDBID, sCaller, sCallee);
            return retVal;
        }

        /// <summary>
        /// DelSms and DelCall each take one sDBID string and return the control's int result.
        /// </summary>
        public virtual int DelSms(string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DelSms", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DelSms(sDBID);
            return retVal;
        }

        public virtual int DelCall(string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DelCall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DelCall(sDBID);
            return retVal;
        }

        /// <summary>
        /// Forwards a single string and returns an int.
        /// </summary>
        public virtual int LineJoin(string sAuthKey) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LineJoin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.LineJoin(sAuthKey);
            return retVal;
        }

        /// <summary>
        /// Help, FindPasswd and UserJoin take no arguments and return nothing. The Ex variants
        /// further down add an int nServer.
        /// </summary>
        public virtual void Help() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Help", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Help();
        }

        public virtual void FindPasswd() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FindPasswd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FindPasswd();
        }

        public virtual void UserJoin() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UserJoin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UserJoin();
        }

        /// <summary>
        /// FaxSend and FaxReserve return untyped objects. FaxReserve takes the same three arguments
        /// plus sReserveTime as a string.
        /// </summary>
        public virtual object FaxSend(short sSendType, string sSubject, string sFilePath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxSend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.FaxSend(sSendType, sSubject, sFilePath);
            return retVal;
        }

        public virtual object FaxReserve(short sSendType, string sSubject, string sFilePath, string sReserveTime) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxReserve", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.FaxReserve(sSendType, sSubject, sFilePath, sReserveTime);
            return retVal;
        }

        /// <summary>
        /// FaxReSend and FaxCancel both take an int job id and sub-job id pair, forwarded in that
        /// order.
        /// </summary>
        public virtual int FaxReSend(int nJobID, int nSubJobID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxReSend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.FaxReSend(nJobID, nSubJobID);
            return retVal;
        }

        public virtual int FaxCancel(int nJobID, int nSubJobID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxCancel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.FaxCancel(nJobID, nSubJobID);
            return retVal;
        }

        /// <summary>
        /// The second parameter is named nSbuJobID, but it occupies the same position as nSubJobID
        /// in FaxReSend and FaxCancel.
        /// </summary>
        public virtual int FaxSendInfo(int nJobID, int nSbuJobID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxSendInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.FaxSendInfo(nJobID, nSbuJobID);
            return retVal;
        }

        /// <summary>
        /// Both short paging values come before the two time strings. FaxRecvList has the identical
        /// signature, and neither validates the time text.
        /// </summary>
        public virtual object FaxSendList(short sPageLines, short sPageIndex, string sListStartTime, string sListEndTime) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxSendList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.FaxSendList(sPageLines, sPageIndex, sListStartTime, sListEndTime);
            return retVal;
        }

        /// <summary>
        /// Takes a single int nMsgID rather than the job id pair used by the send-side methods.
        /// </summary>
        public virtual int FaxRecvInfo(int nMsgID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxRecvInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.FaxRecvInfo(nMsgID);
            return retVal;
        }

        public virtual object FaxRecvList(short sPageLines, short sPageIndex, string sListStartTime, string sListEndTime) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxRecvList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.FaxRecvList(sPageLines, sPageIndex, sListStartTime, sListEndTime);
            return retVal;
        }

        /// <summary>
        /// FaxAddNumber, FaxClearNumber, FaxGetNumbers and FaxGetNumberCount all act through the
        /// control. No number list is held in this wrapper.
        /// </summary>
        public virtual int FaxAddNumber(string sName, string sFaxNumber) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxAddNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.FaxAddNumber(sName, sFaxNumber);
            return retVal;
        }

        /// <summary>
        /// Returns nothing. FaxGetNumberCount afterwards reports whatever the control now holds.
        /// </summary>
        public virtual void FaxClearNumber() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxClearNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FaxClearNumber();
        }

        public virtual object FaxGetNumbers() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxGetNumbers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.FaxGetNumbers();
            return retVal;
        }

        public virtual int FaxGetNumberCount() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxGetNumberCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.FaxGetNumberCount();
            return retVal;
        }

        /// <summary>
        /// Takes only nJobID, with no sub-job id, and returns an untyped object.
        /// </summary>
        public virtual object FaxSendStatusInfo(int nJobID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxSendStatusInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.FaxSendStatusInfo(nJobID);
            return retVal;
        }

        /// <summary>
        /// GetRemainCash and GetIsUseCash both return ints from the control without interpretation.
        /// </summary>
        public virtual int GetRemainCash() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRemainCash", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetRemainCash();
            return retVal;
        }

        public virtual int GetIsUseCash() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetIsUseCash", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetIsUseCash();
            return retVal;
        }

        /// <summary>
        /// Same three-string signature as SendSMS.
        /// </summary>
        public virtual int SendCashSMS(string sCaller, string sDisplay, string sMessage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendCashSMS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SendCashSMS(sCaller, sDisplay, sMessage);
            return retVal;
        }

        /// <summary>
        /// Mirrors SendReserveSMS, with a string result.
        /// </summary>
        public virtual string SendCashReserveSMS(string sCaller, string sDisplay, string sMessage, string sSendDate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendCashReserveSMS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.SendCashReserveSMS(sCaller, sDisplay, sMessage, sSendDate);
            return retVal;
        }

        /// <summary>
        /// HelpEx, FindPasswdEx and UserJoinEx each forward only nServer, and none returns a value.
        /// </summary>
        public virtual void HelpEx(int nServer) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HelpEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.HelpEx(nServer);
        }

        public virtual void FindPasswdEx(int nServer) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FindPasswdEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FindPasswdEx(nServer);
        }

        public virtual void UserJoinEx(int nServer) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UserJoinEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UserJoinEx(nServer);
        }

        /// <summary>
        /// FaxEnable takes a short and returns nothing. FaxIsEnable returns an int, so the caller
        /// must convert between the two.
        /// </summary>
        public virtual void FaxEnable(short sFaxEnable) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FaxEnable(sFaxEnable);
        }

        public virtual int FaxIsEnable() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FaxIsEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.FaxIsEnable();
            return retVal;
        }

        /// <summary>
        /// GetCallEx and GetCallListEx mirror GetCall and GetCallList and call distinct interface
        /// members.
        /// </summary>
        public virtual object GetCallEx(string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCallEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetCallEx(sDBID);
            return retVal;
        }

        public virtual object GetCallListEx(short sKind, int nStart, int nCount) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCallListEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetCallListEx(sKind, nStart, nCount);
            return retVal;
        }

        /// <summary>
        /// Arguments go in the order string, short, string. sTelState is a short despite its
        /// prefix.
        /// </summary>
        public virtual int SetLineState(string sTelNum, short sTelState, string sRecvTel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLineState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetLineState(sTelNum, sTelState, sRecvTel);
            return retVal;
        }

        /// <summary>
        /// Takes no arguments and returns an untyped object.
        /// </summary>
        public virtual object GetAbsenceCallListEx() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAbsenceCallListEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetAbsenceCallListEx();
            return retVal;
        }

        public virtual object GetMobilePhoneList() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMobilePhoneList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetMobilePhoneList();
            return retVal;
        }

        /// <summary>
        /// The dates travel as plain strings, in whatever format the control expects. Nothing here
        /// parses them or checks that sStartDate precedes sEndDate.
        /// </summary>
        public virtual object GetCallListByDate(short sKind, string sStartDate, string sEndDate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCallListByDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetCallListByDate(sKind, sStartDate, sEndDate);
            return retVal;
        }

        /// <summary>
        /// Same date-range shape as GetCallListByDate.
        /// </summary>
        public virtual object GetSmsListByDate(short sKind, string sStartDate, string sEndDate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSmsListByDate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetSmsListByDate(sKind, sStartDate, sEndDate);
            return retVal;
        }

        /// <summary>
        /// Both the group and the name are forwarded. The string result is returned as is,
        /// including null if the control yields none.
        /// </summary>
        public virtual string GetEnv(string sEnvGroup, string sEnvName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEnv", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetEnv(sEnvGroup, sEnvName);
            return retVal;
        }

        /// <summary>
        /// GetSmsEx and GetSmsListEx mirror GetSms and GetSmsList.
        /// </summary>
        public virtual object GetSmsEx(string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSmsEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetSmsEx(sDBID);
            return retVal;
        }

        public virtual object GetSmsListEx(short sKind, int nStart, int nCount) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSmsListEx", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetSmsListEx(sKind, nStart, nCount);
            return retVal;
        }

        /// <summary>
        /// Returns a string from the control with no path normalising.
        /// </summary>
        public virtual string GetApiPath() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetApiPath", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.GetApiPath();
            return retVal;
        }

        /// <summary>
        /// Returns an int from the control.
        /// </summary>
        public virtual int GetAddressConfig() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAddressConfig", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetAddressConfig();
            return retVal;
        }

        /// <summary>
        /// Takes one sDBID and returns an untyped object.
        /// </summary>
        public virtual object GetMmsData(string sDBID) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMmsData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object retVal = this.ocx.GetMmsData(sDBID);
            return retVal;
        }

        /// <summary>
        /// SetMmsFile and RemoveMmsFile forward sPath unchanged. The path is not checked for
        /// existence here.
        /// </summary>
        public virtual int SetMmsFile(string sPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMmsFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetMmsFile(sPath);
            return retVal;
        }

        public virtual int RemoveMmsFile(string sPath) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveMmsFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.RemoveMmsFile(sPath);
            return retVal;
        }

        /// <summary>
        /// AxHost calls this to hook up events. It reads ocx, so it depends on AttachInterfaces
        /// having already set it. Any exception, including one from a null or unsuitable ocx, is
        /// caught and dropped, which leaves the form's events silent with no error shown.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxKTPCBizXEventMulticaster(this);
                // The cookie ties the multicaster to the control's connection point for
                // _IKTPCBizXEvents. The sink must implement that interface for the connection to
                // succeed.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(ZalnoRio._IKTPCBizXEvents));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Undoes CreateSink. If cookie was never assigned, the resulting exception is caught, so
        /// teardown continues either way.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// AxHost calls this once the control exists. A failed cast is caught, which leaves ocx
        /// null, so every wrapper then throws InvalidActiveXStateException instead of reaching the
        /// control.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((ZalnoRio.IKTPCBizX)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Forwards a connect notification to subscribers. The null check skips the call when no
        /// handler is attached; otherwise every attached handler runs in turn on the calling
        /// thread.
        /// </summary>
        internal void RaiseOnEventConnect(object sender, _IKTPCBizXEvents_EventConnectEvent e) {
            if ((this.EventConnect != null)) {
                this.EventConnect(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventCID.
        /// </summary>
        internal void RaiseOnEventCID(object sender, _IKTPCBizXEvents_EventCIDEvent e) {
            if ((this.EventCID != null)) {
                this.EventCID(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventSMS. The event-args object reaches handlers unchanged.
        /// </summary>
        internal void RaiseOnEventSMS(object sender, _IKTPCBizXEvents_EventSMSEvent e) {
            if ((this.EventSMS != null)) {
                this.EventSMS(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventCTC.
        /// </summary>
        internal void RaiseOnEventCTC(object sender, _IKTPCBizXEvents_EventCTCEvent e) {
            if ((this.EventCTC != null)) {
                this.EventCTC(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventLogin.
        /// </summary>
        internal void RaiseOnEventLogin(object sender, _IKTPCBizXEvents_EventLoginEvent e) {
            if ((this.EventLogin != null)) {
                this.EventLogin(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventCON.
        /// </summary>
        internal void RaiseOnEventCON(object sender, _IKTPCBizXEvents_EventCONEvent e) {
            if ((this.EventCON != null)) {
                this.EventCON(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventSyncCallMemo.
        /// </summary>
        internal void RaiseOnEventSyncCallMemo(object sender, _IKTPCBizXEvents_EventSyncCallMemoEvent e) {
            if ((this.EventSyncCallMemo != null)) {
                this.EventSyncCallMemo(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventSyncAddressGroup.
        /// </summary>
        internal void RaiseOnEventSyncAddressGroup(object sender, _IKTPCBizXEvents_EventSyncAddressGroupEvent e) {
            if ((this.EventSyncAddressGroup != null)) {
                this.EventSyncAddressGroup(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventSyncAddressData.
        /// </summary>
        internal void RaiseOnEventSyncAddressData(object sender, _IKTPCBizXEvents_EventSyncAddressDataEvent e) {
            if ((this.EventSyncAddressData != null)) {
                this.EventSyncAddressData(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventAddinCall.
        /// </summary>
        internal void RaiseOnEventAddinCall(object sender, _IKTPCBizXEvents_EventAddinCallEvent e) {
            if ((this.EventAddinCall != null)) {
                this.EventAddinCall(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventFaxRecv.
        /// </summary>
        internal void RaiseOnEventFaxRecv(object sender, _IKTPCBizXEvents_EventFaxRecvEvent e) {
            if ((this.EventFaxRecv != null)) {
                this.EventFaxRecv(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventFaxSendDetail.
        /// </summary>
        internal void RaiseOnEventFaxSendDetail(object sender, _IKTPCBizXEvents_EventFaxSendDetailEvent e) {
            if ((this.EventFaxSendDetail != null)) {
                this.EventFaxSendDetail(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventFaxRecvDetail.
        /// </summary>
        internal void RaiseOnEventFaxRecvDetail(object sender, _IKTPCBizXEvents_EventFaxRecvDetailEvent e) {
            if ((this.EventFaxRecvDetail != null)) {
                this.EventFaxRecvDetail(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventChangePasswd.
        /// </summary>
        internal void RaiseOnEventChangePasswd(object sender, _IKTPCBizXEvents_EventChangePasswdEvent e) {
            if ((this.EventChangePasswd != null)) {
                this.EventChangePasswd(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventMMS.
        /// </summary>
        internal void RaiseOnEventMMS(object sender, _IKTPCBizXEvents_EventMMSEvent e) {
            if ((this.EventMMS != null)) {
                this.EventMMS(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventCallTerminate.
        /// </summary>
        internal void RaiseOnEventCallTerminate(object sender, _IKTPCBizXEvents_EventCallTerminateEvent e) {
            if ((this.EventCallTerminate != null)) {
                this.EventCallTerminate(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventRecode.
        /// </summary>
        internal void RaiseOnEventRecode(object sender, _IKTPCBizXEvents_EventRecodeEvent e) {
            if ((this.EventRecode != null)) {
                this.EventRecode(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventDTC.
        /// </summary>
        internal void RaiseOnEventDTC(object sender, _IKTPCBizXEvents_EventDTCEvent e) {
            if ((this.EventDTC != null)) {
                this.EventDTC(sender, e);
            }
        }

        /// <summary>
        /// Same relay pattern for EventSyncRecode. A new event added to the interface needs a
        /// public event, a RaiseOn method like this one, and handling in the multicaster.
        /// </summary>
        internal void RaiseOnEventSyncRecode(object sender, _IKTPCBizXEvents_EventSyncRecodeEvent e) {
            if ((this.EventSyncRecode != null)) {
                this.EventSyncRecode(sender, e);
            }
        }
    }
}
