/*
 * Loads the parser packages stored on the server for one receipt type, then uses them to parse
 * receipt text and log parse results. The constructor calls csp_Bill_ParserComposite_ObjLoad with
 * the login key, shop ID, app version and the type's numeric code. It deserializes each row's
 * package JSON into a ParserPackageModel keyed to that row's extern code. ReceiptJsonParse tries
 * the packages in the dictionary's enumeration order and returns the first result with a non-empty
 * Validate value and a non-blank Contact. SaveJsonParseResultToDB records a result and its applied
 * package through csp_Bill_ParsingResultLog_ObjSave.
 */
using Lanlabex.Utility;
using Newtonsoft.Json;
using ReceiptJsonReader.Model;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Extension;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using System;
using System.Collections.Generic;
using System.Data;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>JSON 파서</summary>
    public class ReceiptJsonParser : KnNotify
    {
        /// <summary>대상 영수증 타입</summary>
        public ParserOrderInputBase.PARSER_TYPE TargetParserType { get; private set; }
        /// <summary>관리 패키지</summary>
        public Dictionary<ParserPackageModel, string> ParserJsonPackageList { get; private set; } = new Dictionary<ParserPackageModel, string>();

        /// <summary>Extern_Code1</summary>
        public string m_extern_code { get; set; } = "";
        /// <summary>생성자</summary>
        /// <param name="ParserType">대상 영수증 , 배달 주문파서 형태</param>
        public ReceiptJsonParser(ParserOrderInputBase.PARSER_TYPE ParserType)
        {
            TargetParserType = ParserType;
            // Loading runs inside the constructor with no catch on that path, so database or JSON
            // errors from GetParserJsonFromDB propagate out of it.
            InitParserJsons(ParserType);
        }

        private void InitParserJsons(ParserOrderInputBase.PARSER_TYPE ParserType)
        {
            Dictionary<ParserPackageModel, string> jsonListFromFile = GetParserJsonFromDB(ParserType);

            ParserJsonPackageList = jsonListFromFile;
        }

        private Dictionary<ParserPackageModel, string> GetParserJsonFromDB(ParserOrderInputBase.PARSER_TYPE paserType)
        {
            // The enum's integer value is what the procedure receives as bill_code.
            int _enum = (int)paserType;

            Dictionary<ParserPackageModel, string> dicData = new Dictionary<ParserPackageModel, string>();

            using (ModelDBServer.MyDbConnection v_conn = ModelDBServer.getConnection())
            {
                // If the connection doesn't open, an empty dictionary is returned, and
                // ReceiptJsonParse will then return null.
                if (v_conn.openDB())
                {
                    v_conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    v_conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    v_conn.addParameter("app_version", AppCore.Instance.AppVersion);
                    v_conn.addParameter("bill_code", _enum);

                    foreach (DataRow row in v_conn.ExecuteProcedure("csp_Bill_ParserComposite_ObjLoad").ReturnDataTable.Rows)
                    {
                        // Each column is read through string.Format, so a DBNull value becomes an
                        // empty string rather than throwing.
                        string billCode = string.Format("{0}", row["bill_code"]);
                        string billName = string.Format("{0}", row["bill_name"]);
                        string packageId = string.Format("{0}", row["package_id"]);
                        string packageName = string.Format("{0}", row["package_name"]);
                        string packageExternCode = string.Format("{0}", row["package_extern_code"]);
                        string packageSequence = string.Format("{0}", row["package_sequence"]);

                        // 패키지
                        string packageJson = string.Format("{0}", row["package_json"]);
                        // Of each row, only the package JSON and the extern code are kept.
                        ParserPackageModel package = JsonConvert.DeserializeObject<ParserPackageModel>(packageJson);

                        // Add throws if an equal package key is already present, which aborts the
                        // whole load.
                        dicData.Add(package, packageExternCode);
                    }
                }
            }
            return dicData;
        }

        /// <summary>
        /// 패키지셋팅(캡쳐tool + parser + additioanl 정보) 에 의한 주문서
        /// </summary>
        /// <param name="receiptText">접수된 문자열 값</param>
        /// <param name="appliedPack">적용된 패키지</param>
        public ParserResultModel ReceiptJsonParse(string receiptText, out ParserPackageModel appliedPack)
        {
            try
            {
                ParserResultModel parsingResult = null;
                foreach(var packageItem in ParserJsonPackageList)
                {
                    // Each package parses the full text on its own. Later packages are tried only
                    // when earlier ones fail the checks below.
                    parsingResult = packageItem.Key.ExecuteParsing(receiptText);
                    if (parsingResult.Results.ContainsKey(ReceiptData.Validate))
                    {
                        string address = parsingResult.Results[ReceiptData.Validate];
                        // IsSuccess is set from the Validate value alone. A result that passes it
                        // but lacks a usable Contact keeps IsSuccess true while the loop moves on.
                        // If the Validate key is absent, IsSuccess stays as ExecuteParsing left
                        // it.
                        parsingResult.IsSuccess = !string.IsNullOrEmpty(address);

                        if (parsingResult.IsSuccess)
                        {
                            if (parsingResult.Results.TryGetValue(ReceiptData.Contact, out string telnumber) &&
                                !string.IsNullOrWhiteSpace(telnumber))
                            {
                                appliedPack = packageItem.Key;
                                return parsingResult;
                            }
                        }
                    }
                }
                
                // When no package qualifies, the last package's result is returned with
                // appliedPack null. With no packages the result is null, and any exception also
                // yields null for both.
                appliedPack = null;
                return parsingResult;
            }
            catch
            {
                appliedPack = null;
                return null;
            }
        }

        /// <summary>
        /// JSON 파싱 결과를 DB에 저장
        /// </summary>
        /// <param name="ParsingResult"></param>
        public void SaveJsonParseResultToDB(long nid, ParserPackageModel appliedPack, ParserResultModel ParsingResult)
        {
            // ParsingResult must not be null, because its Results are read at once with no catch,
            // and ReceiptJsonParse can return null.
            Dictionary<ReceiptData, string> pr = ParsingResult.Results;
            string parserTypeName = ParserOrderInputBase.GetParserTypeName(TargetParserType);

            pr.TryGetValue(ReceiptData.Validate, out string n_address);

            int bill_code = (int)TargetParserType;
            int packageId = -1;
            if (appliedPack != null)
            {
                // A PackageId that isn't an integer leaves packageId at 0 rather than -1, because
                // int.TryParse writes 0 on failure. -1 is logged only when no package applied.
                int.TryParse(appliedPack.PackageId, out packageId);
            }

            int isValid = ParsingResult.IsSuccess ? 1 : 0;

            // 기본값 입력
            string v_tk_tel_num = "";
            // Keys missing from Results keep these defaults. The call time defaults to
            // DateTime.MinValue in yyyy-MM-dd HH:mm:ss form and the pay type to "0".
            string v_tk_locate_address = "";
            string v_tk_locate_alternative_address = "";
            string v_tk_customer_cost = "";
            string v_tk_call_datetime = DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss");
            string v_tk_customer_pay_type_cd = "0";
            string v_tk_customer_request_memo = "";

            // 입력
            if (pr.TryGetValue(ReceiptData.Contact, out string n_tel))
                v_tk_tel_num = n_tel;

            if (pr.TryGetValue(ReceiptData.AddressOld, out string n_add))
                v_tk_locate_address = n_add;

            if (pr.TryGetValue(ReceiptData.AddressNew, out string n_altAdd))
                v_tk_locate_alternative_address = n_altAdd;

            if (pr.TryGetValue(ReceiptData.Price, out string n_fee))
                v_tk_customer_cost = n_fee;

            if (pr.TryGetValue(ReceiptData.RequestDt, out string n_callTime))
                v_tk_call_datetime = n_callTime;

            if (pr.TryGetValue(ReceiptData.Payment, out string n_payType))
                v_tk_customer_pay_type_cd = n_payType;

            if (pr.TryGetValue(ReceiptData.Memo, out string n_etc))
                v_tk_customer_request_memo = n_etc;


            ObjProcedureResult return_msg = new ObjProcedureResult(0, 0, "");
            using (ModelDBServer.MyDbConnection v_conn = ModelDBServer.getConnection())
            {
                if (v_conn.openDB())
                {
                    v_conn.addParameter("bill_nid", nid);
                    v_conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    v_conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    v_conn.addParameter("app_version", AppCore.Instance.AppVersion);
                    v_conn.addParameter("bill_code", bill_code);
                    v_conn.addParameter("package_id", packageId);
                    v_conn.addParameter("is_valid", isValid);
                    // Each value passes through TakeLeft with a per-column length of 20, 200, 30
                    // or 1 before being sent.
                    v_conn.addParameter("arv_person_tel_num", v_tk_tel_num.TakeLeft(20));
                    v_conn.addParameter("arv_locate_address", v_tk_locate_address.TakeLeft(200));
                    v_conn.addParameter("arv_locate_alternative_address", v_tk_locate_alternative_address.TakeLeft(200));
                    v_conn.addParameter("customer_cost", v_tk_customer_cost.TakeLeft(20));
                    v_conn.addParameter("call_datetime", v_tk_call_datetime.TakeLeft(30));
                    v_conn.addParameter("customer_pay_type_cd", v_tk_customer_pay_type_cd.TakeLeft(1));
                    v_conn.addParameter("shop_request_memo", v_tk_customer_request_memo.TakeLeft(200));

                    // The ServerHasMessage result is discarded, so the caller learns nothing about
                    // whether the save took effect. If openDB fails, nothing is sent.
                    _ = v_conn.ExecuteProcedure("csp_Bill_ParsingResultLog_ObjSave").ServerHasMessage;
                }
            }
        }
    }
}
