/*
 * Carries one payment agreement row for a shop. setObj loads it from a DataRow, and
 * saveAggrementToDB records the agreement by sending only req_id with the login key.
 */
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using System;
using System.Data;
using System.Data.SqlClient;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjShopPaymentVanCompanyAgreement
    {
        public int shop_id;
        public string shop_name;
        public string van_company_name;

        public long req_id;
        public string biz_name;
        public string biz_num;
        public string biz_ceo_name;

        public int shop_agreement_flag;
        public DateTime agree_datetime;

        /// <summary>
        /// No constructor calls this, so a new instance keeps C# defaults, including null strings,
        /// until a caller runs initObj or setObj fills the fields.
        /// </summary>
        public void initObj()
        {
            shop_id = 0;
            shop_name = "";
            van_company_name = "";

            req_id = 0;
            biz_name = "";
            biz_num = "";
            biz_ceo_name = "";

            shop_agreement_flag = 0;
            agree_datetime = DateTime.MinValue;
        }
        /// <summary>
        /// Does not reset first, so a null row changes nothing. A read that throws part way leaves
        /// earlier fields updated and later ones untouched, and the message is only logged.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            if (_dr == null)
                return;

            try
            {
                shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
                shop_name = KnUtil.getDataRowString(_dr, "shop_name");
                van_company_name = KnUtil.getDataRowString(_dr, "van_company_name");

                req_id = KnUtil.getDataRowInt64(_dr, "req_id");
                biz_name = KnUtil.getDataRowString(_dr, "biz_name");
                biz_num = KnUtil.getDataRowString(_dr, "biz_num");
                biz_ceo_name = KnUtil.getDataRowString(_dr, "biz_ceo_name");

                shop_agreement_flag = KnUtil.getDataRowInt32(_dr, "shop_agreement_flag");
                agree_datetime = KnUtil.getDataRowDateTime(_dr, "agree_datetime");
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message);
            }
        }

        /// <summary>
        /// Only req_id identifies what is saved; the other fields stay local. Only SqlException is
        /// caught and logged, so any other exception reaches the caller. On a failed open, the
        /// result comes back without setResult.
        /// </summary>
        public ObjProcedureResult saveAggrementToDB()
        {
            ObjProcedureResult proc = new ObjProcedureResult();
            try
            {
                using (var _conn = ModelDBServer.getConnection())
                {
                    if (_conn.openDB())
                    {
                        _conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        _conn.addParameter("req_id", req_id);

                        DataTable _dt = _conn.execDatatableProcedure("csp_ShopPaymentVanCompanyAgreement_AggrementSave2");
                        proc.setResult(_dt);
                    }
                }
            }
            catch (SqlException e)
            {
                AppCore.detectException(e.Message);
            }
            return proc;
        }
    }


}
