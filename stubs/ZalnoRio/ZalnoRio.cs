// Stand-in for the COM interfaces of the KT PC-Biz OCX (KTPCBizX) type library, which is Windows-only and not to be had here.
// Declared from the calls AxKTPCBizX (src/AxZalnoRio/AxZalnoRio.cs) and FormDlgKtOpenApiSetting make; nothing implements them:
// the OCX cannot be created under Mono, so AxKTPCBizX never gets an object behind IKTPCBizX.
namespace ZalnoRio
{
    /// <summary>
    /// Unlike an interface imported from a COM type library, this one carries no ComImport or Guid
    /// attribute, so no COM object could be cast to it; the members only give the callers
    /// signatures to compile against.
    /// </summary>
    public interface IKTPCBizX
    {
        int RemoveAllMmsFile();
        int SendMMS(string sCaller, string sDisplay, string sMessage);
        int SendMap(string sCaller, string sDisplay);
        int LoginEx(int nServer, string sAuthKey, string sLoginID, string sLoginPwd, string sKind);
        object GetReserveSMS(string sDBID);
        object GetAbsenceCallMemo(short cCmType);
        int SetApiMode(int nMode, short nOn);
        int ShowConfig(int nMode, int nStyle);
        int ReSyncAddress(short cAdType);
        int ViewConfig(int nHandle, int nMsg, int nMode, int nStyle);
        int PasswdChange(string sOldPwd, string sNewPwd);
        int PasswdExpiredExtend();
        object GetRecode(string sDBID);
        string GetRecodeFile(string sDBID, int nID);
        int DelRecode(string sDBID);
        int RecodeStart(string sSvcNumber, string sCallId, int nSource);
        int RecodeStop(string sSvcNumber, string sCallId, int nSource);
        int Login(int nServer, string sAuthKey, string sLoginID, string sLoginPwd);
        int LoginKickOut();
        void Logout();
        int SendCTC(string sCaller, string sCallee);
        object GetPhoneList();
        object GetAbsenceCallList();
        object GetAbsenceSmsList();
        void SetMyInfo();
        int SetRecvPhone(string sRecvPhone);
        object GetRecvPhone();
        int RemoveRecvPhone(string sRecvPhone);
        int RemoveAllRecvPhone();
        int SendSMS(string sCaller, string sDisplay, string sMessage);
        string GetApiVer();
        string NewCallMemo(short cCmType, string sCLDBID, string sCallName, string sCallGroup, string sProgGroup, string sMemo);
        int EditCallMemo(short cCmType, string sDBID, string sCallName, string sCallGroup, string sProgGroup, string sMemo);
        int DelCallMemo(short cCmType, string sDBID);
        string SendReserveSMS(string sCaller, string sDisplay, string sMessage, string sSendDate);
        int EditReserveSMS(string sCaller, string sSmsGroupSeqNo, string sMessage, string sSendDate);
        int CancelReserveSMS(string sCaller, string sSmsGroupSeqNo);
        object GetAddressGroupList(short cAgType, string sPDBID);
        object GetAddressDataList(short cAdType, string sPDBID);
        string NewAddressData(short cAdType, string sPDBID, string sAdName, string sAdMNumber, string sAdONumber, string sAdHNumber, string sAdFNumber, string sAdCompany, string sAdTeam, string sAdTitle, string sAdBusiness, string sAdZipCode, string sAdAddress, string sAdEmail, string sAdMemo, string sAdBirthDay, short cAdBirthType, string sNgName, string sAdMetChance, string sAdKeyman, string sAdFavorite);
        int EditAddressData(short cAdType, string sPDBID, string sDBID, string sAdName, string sAdMNumber, string sAdONumber, string sAdHNumber, string sAdFNumber, string sAdCompany, string sAdTeam, string sAdTitle, string sAdBusiness, string sZipCode, string sAdAddress, string sAdEmail, string sAdMemo, string sAdBirthDay, short cAdBirthType, string sNgName, string sAdMetChance, string sAdKeyman, string sAdFavorite);
        int DelAddressData(short cAdType, string sPDBID, string sDBID);
        object GetAddressData(short cAdType, string sDBID);
        string NewAddressGroup(short cAgType, string sAgName, string sPDBID);
        int EditAddressGroup(short cAgType, string sAgName, string sPDBID, string sDBID);
        int DelAddressGroup(short cAgType, string sDBID);
        object GetAddressGroup(short cAgType, string sDBID);
        object GetCallList(short sKind, int nStart, int nCount);
        object GetSmsList(short sKind, int nStart, int nCount);
        int GetCallCount(short sKind);
        int GetSmsCount(short sKind);
        object GetCall(string sDBID);
        object GetSms(string sDBID);
        object GetCallMemoList(short cCmType, int nStart, int nCount);
        int GetCallMemoCount(short cCmType);
        object GetCallmemo(short cCmType, string sDBID);
        int SendCON(string sCaller);
        int SendCONAddUser(string sDBID, string sCaller, string sCallee);
        int SendCONKickOutUser(string sDBID, string sCaller, string sCallee);
        int DelSms(string sDBID);
        int DelCall(string sDBID);
        int LineJoin(string sAuthKey);
        void Help();
        void FindPasswd();
        void UserJoin();
        object FaxSend(short sSendType, string sSubject, string sFilePath);
        object FaxReserve(short sSendType, string sSubject, string sFilePath, string sReserveTime);
        int FaxReSend(int nJobID, int nSubJobID);
        int FaxCancel(int nJobID, int nSubJobID);
        int FaxSendInfo(int nJobID, int nSbuJobID);
        object FaxSendList(short sPageLines, short sPageIndex, string sListStartTime, string sListEndTime);
        int FaxRecvInfo(int nMsgID);
        object FaxRecvList(short sPageLines, short sPageIndex, string sListStartTime, string sListEndTime);
        int FaxAddNumber(string sName, string sFaxNumber);
        void FaxClearNumber();
        object FaxGetNumbers();
        int FaxGetNumberCount();
        object FaxSendStatusInfo(int nJobID);
        int GetRemainCash();
        int GetIsUseCash();
        int SendCashSMS(string sCaller, string sDisplay, string sMessage);
        string SendCashReserveSMS(string sCaller, string sDisplay, string sMessage, string sSendDate);
        void HelpEx(int nServer);
        void FindPasswdEx(int nServer);
        void UserJoinEx(int nServer);
        void FaxEnable(short sFaxEnable);
        int FaxIsEnable();
        object GetCallEx(string sDBID);
        object GetCallListEx(short sKind, int nStart, int nCount);
        int SetLineState(string sTelNum, short sTelState, string sRecvTel);
        object GetAbsenceCallListEx();
        object GetMobilePhoneList();
        object GetCallListByDate(short sKind, string sStartDate, string sEndDate);
        object GetSmsListByDate(short sKind, string sStartDate, string sEndDate);
        string GetEnv(string sEnvGroup, string sEnvName);
        object GetSmsEx(string sDBID);
        object GetSmsListEx(short sKind, int nStart, int nCount);
        string GetApiPath();
        int GetAddressConfig();
        object GetMmsData(string sDBID);
        int SetMmsFile(string sPath);
        int RemoveMmsFile(string sPath);
    }

    public interface IKTDPhone
    {
        string Telnum { get; }
        int Ctc { get; }
        int Intercall { get; }
        int Tollline { get; }
        int Localcall { get; }
        int Mobile { get; }
        int Cid { get; }
        int Smssend { get; }
        int Smsrecv { get; }
        int Mainnum { get; }
        int LineState { get; }
        string RecvTel { get; }
    }
}
