/*
 * Holds one card-payment request as public fields, all text except the id and three integer codes.
 * It moves them between another instance, a DataRow, and a DataTable whose columns it adds.
 * saveToDB sends every field except nid, plus the current login key, to the
 * csp_PgCardPayRequestKicc_ObjSave procedure and wraps the returned table in an
 * ObjProcedureResult. The row reader goes through KnUtil and logs its own errors. The schema and
 * row writers use DataTable and DataRow members directly, so their errors reach the caller as
 * exceptions.
 */
using System;
using System.Data;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Utility;

using BelleNor.ShopUserPc.Model;
using System.Data.SqlClient;
using System.Data.Common;

namespace BelleNor.ShopUserPc.Object
{
    /// <summary>
    /// There is no constructor logic, so strings are null and numbers zero until initObj or a
    /// setObj overload runs.
    /// </summary>
    public class ObjPgCardPayRequestKicc
    {
        /// <summary>
        /// nid is read from and written to tables, but saveToDB does not send it.
        /// </summary>
        public long nid;
        public int reg_user_type_cd;
        public int reg_user_id;
        public int req_agency_cd;
        public string req_tr_cd;
        public string req_order_no;
        public string req_product_nm;
        /// <summary>
        /// Amounts such as req_product_amt, req_card_amt and req_mgr_amt stay strings throughout:
        /// the schema column, the row value and the procedure parameter are all text.
        /// </summary>
        public string req_product_amt;
        public string req_card_amt;
        public string req_noint;
        public string req_card_cd;
        public string req_card_no;
        public string req_expire_date;
        public string req_install_period;
        public string req_password;
        public string req_auth_value;
        public string req_user_type;
        public string req_memb_user_no;
        public string req_user_id;
        public string req_user_nm;
        public string req_user_email;
        public string req_user_phone1;
        public string req_mgr_txtype;
        public string req_org_cno;
        public string req_mgr_amt;
        public string req_mgr_msg;

        /// <summary>
        /// Sets every field to 0 or an empty string, so a saveToDB right after sends empty text,
        /// not null, for each string parameter.
        /// </summary>
        public void initObj()
        {
            nid = 0;
            reg_user_type_cd = 0;
            reg_user_id = 0;
            req_agency_cd = 0;
            req_tr_cd = "";
            req_order_no = "";
            req_product_nm = "";
            req_product_amt = "";
            req_card_amt = "";
            req_noint = "";
            req_card_cd = "";
            req_card_no = "";
            req_expire_date = "";
            req_install_period = "";
            req_password = "";
            req_auth_value = "";
            req_user_type = "";
            req_memb_user_no = "";
            req_user_id = "";
            req_user_nm = "";
            req_user_email = "";
            req_user_phone1 = "";
            req_mgr_txtype = "";
            req_org_cno = "";
            req_mgr_amt = "";
            req_mgr_msg = "";
        }

        /// <summary>
        /// Adds all 26 columns with DataColumnCollection.Add. That throws DuplicateNameException if
        /// a column with the same name already exists, so this must run once, on a table that lacks
        /// these columns.
        /// </summary>
        public static void makeTableSchema(ref DataTable _des_table)
        {
            _des_table.Columns.Add("nid", typeof(long));
            _des_table.Columns.Add("reg_user_type_cd", typeof(int));
            _des_table.Columns.Add("reg_user_id", typeof(int));
            _des_table.Columns.Add("req_agency_cd", typeof(int));
            _des_table.Columns.Add("req_tr_cd", typeof(string));
            _des_table.Columns.Add("req_order_no", typeof(string));
            _des_table.Columns.Add("req_product_nm", typeof(string));
            _des_table.Columns.Add("req_product_amt", typeof(string));
            _des_table.Columns.Add("req_card_amt", typeof(string));
            _des_table.Columns.Add("req_noint", typeof(string));
            _des_table.Columns.Add("req_card_cd", typeof(string));
            _des_table.Columns.Add("req_card_no", typeof(string));
            _des_table.Columns.Add("req_expire_date", typeof(string));
            _des_table.Columns.Add("req_install_period", typeof(string));
            _des_table.Columns.Add("req_password", typeof(string));
            _des_table.Columns.Add("req_auth_value", typeof(string));
            _des_table.Columns.Add("req_user_type", typeof(string));
            _des_table.Columns.Add("req_memb_user_no", typeof(string));
            _des_table.Columns.Add("req_user_id", typeof(string));
            _des_table.Columns.Add("req_user_nm", typeof(string));
            _des_table.Columns.Add("req_user_email", typeof(string));
            _des_table.Columns.Add("req_user_phone1", typeof(string));
            _des_table.Columns.Add("req_mgr_txtype", typeof(string));
            _des_table.Columns.Add("req_org_cno", typeof(string));
            _des_table.Columns.Add("req_mgr_amt", typeof(string));
            _des_table.Columns.Add("req_mgr_msg", typeof(string));
        }
        /// <summary>
        /// Writes the 26 values by column name. The DataRow indexer throws ArgumentException when a
        /// name is not in the row's table, so the row must belong to a table prepared by
        /// makeTableSchema.
        /// </summary>
        public static void setTableData(ref DataRow _des_row, ObjPgCardPayRequestKicc _src_obj)
        {
            // The value types match makeTableSchema: nid goes to the long column, the three codes
            // to int columns, and every other field to a string column.
            _des_row["nid"] = _src_obj.nid;
            _des_row["reg_user_type_cd"] = _src_obj.reg_user_type_cd;
            _des_row["reg_user_id"] = _src_obj.reg_user_id;
            _des_row["req_agency_cd"] = _src_obj.req_agency_cd;
            _des_row["req_tr_cd"] = _src_obj.req_tr_cd;
            _des_row["req_order_no"] = _src_obj.req_order_no;
            _des_row["req_product_nm"] = _src_obj.req_product_nm;
            _des_row["req_product_amt"] = _src_obj.req_product_amt;
            _des_row["req_card_amt"] = _src_obj.req_card_amt;
            _des_row["req_noint"] = _src_obj.req_noint;
            _des_row["req_card_cd"] = _src_obj.req_card_cd;
            _des_row["req_card_no"] = _src_obj.req_card_no;
            _des_row["req_expire_date"] = _src_obj.req_expire_date;
            _des_row["req_install_period"] = _src_obj.req_install_period;
            _des_row["req_password"] = _src_obj.req_password;
            _des_row["req_auth_value"] = _src_obj.req_auth_value;
            _des_row["req_user_type"] = _src_obj.req_user_type;
            _des_row["req_memb_user_no"] = _src_obj.req_memb_user_no;
            _des_row["req_user_id"] = _src_obj.req_user_id;
            _des_row["req_user_nm"] = _src_obj.req_user_nm;
            _des_row["req_user_email"] = _src_obj.req_user_email;
            _des_row["req_user_phone1"] = _src_obj.req_user_phone1;
            _des_row["req_mgr_txtype"] = _src_obj.req_mgr_txtype;
            _des_row["req_org_cno"] = _src_obj.req_org_cno;
            _des_row["req_mgr_amt"] = _src_obj.req_mgr_amt;
            _des_row["req_mgr_msg"] = _src_obj.req_mgr_msg;
        }
        /// <summary>
        /// Copies all 26 fields one by one from another instance. A null _obj throws
        /// NullReferenceException at the first read.
        /// </summary>
        public void setObj(ObjPgCardPayRequestKicc _obj)
        {
            nid = _obj.nid;
            reg_user_type_cd = _obj.reg_user_type_cd;
            reg_user_id = _obj.reg_user_id;
            req_agency_cd = _obj.req_agency_cd;
            req_tr_cd = _obj.req_tr_cd;
            req_order_no = _obj.req_order_no;
            req_product_nm = _obj.req_product_nm;
            req_product_amt = _obj.req_product_amt;
            req_card_amt = _obj.req_card_amt;
            req_noint = _obj.req_noint;
            req_card_cd = _obj.req_card_cd;
            req_card_no = _obj.req_card_no;
            req_expire_date = _obj.req_expire_date;
            req_install_period = _obj.req_install_period;
            req_password = _obj.req_password;
            req_auth_value = _obj.req_auth_value;
            req_user_type = _obj.req_user_type;
            req_memb_user_no = _obj.req_memb_user_no;
            req_user_id = _obj.req_user_id;
            req_user_nm = _obj.req_user_nm;
            req_user_email = _obj.req_user_email;
            req_user_phone1 = _obj.req_user_phone1;
            req_mgr_txtype = _obj.req_mgr_txtype;
            req_org_cno = _obj.req_org_cno;
            req_mgr_amt = _obj.req_mgr_amt;
            req_mgr_msg = _obj.req_mgr_msg;
        }
        /// <summary>
        /// Reads the 26 columns by name. A null row leaves every field untouched.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            if (null == _dr)
                return;
            // The reads run in field order, so an exception leaves earlier fields updated and
            // later ones with their previous values. The exception is reported through
            // AppCore.detectException and is not rethrown.
            try
            {
                // nid uses the Int64 reader to match its long column, the three codes use Int32,
                // and all other fields use the string reader, so amount and date values are not
                // parsed here.
                nid = KnUtil.getDataRowInt64(_dr, "nid");
                reg_user_type_cd = KnUtil.getDataRowInt32(_dr, "reg_user_type_cd");
                reg_user_id = KnUtil.getDataRowInt32(_dr, "reg_user_id");
                req_agency_cd = KnUtil.getDataRowInt32(_dr, "req_agency_cd");
                req_tr_cd = KnUtil.getDataRowString(_dr, "req_tr_cd");
                req_order_no = KnUtil.getDataRowString(_dr, "req_order_no");
                req_product_nm = KnUtil.getDataRowString(_dr, "req_product_nm");
                req_product_amt = KnUtil.getDataRowString(_dr, "req_product_amt");
                req_card_amt = KnUtil.getDataRowString(_dr, "req_card_amt");
                req_noint = KnUtil.getDataRowString(_dr, "req_noint");
                req_card_cd = KnUtil.getDataRowString(_dr, "req_card_cd");
                req_card_no = KnUtil.getDataRowString(_dr, "req_card_no");
                req_expire_date = KnUtil.getDataRowString(_dr, "req_expire_date");
                req_install_period = KnUtil.getDataRowString(_dr, "req_install_period");
                req_password = KnUtil.getDataRowString(_dr, "req_password");
                req_auth_value = KnUtil.getDataRowString(_dr, "req_auth_value");
                req_user_type = KnUtil.getDataRowString(_dr, "req_user_type");
                req_memb_user_no = KnUtil.getDataRowString(_dr, "req_memb_user_no");
                req_user_id = KnUtil.getDataRowString(_dr, "req_user_id");
                req_user_nm = KnUtil.getDataRowString(_dr, "req_user_nm");
                req_user_email = KnUtil.getDataRowString(_dr, "req_user_email");
                req_user_phone1 = KnUtil.getDataRowString(_dr, "req_user_phone1");
                req_mgr_txtype = KnUtil.getDataRowString(_dr, "req_mgr_txtype");
                req_org_cno = KnUtil.getDataRowString(_dr, "req_org_cno");
                req_mgr_amt = KnUtil.getDataRowString(_dr, "req_mgr_amt");
                req_mgr_msg = KnUtil.getDataRowString(_dr, "req_mgr_msg");
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message, false, false);
            }
        }

        /// <summary>
        /// Saves the request through the procedure and returns its result. No field of this
        /// instance is changed, so nid is not filled in from the result here.
        /// </summary>
        public ObjProcedureResult saveToDB()
        {
            // This starting result, built from 0, 0 and an empty string, is what comes back
            // unchanged when the connection does not open or a SqlException is caught.
            ObjProcedureResult ret = new ObjProcedureResult(0, 0, "");
            try
            {
                // The connection is disposed when the block ends, including when an exception
                // leaves it.
                using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
                {
                    if (db.openDB())
                    {
                        // All parameters are added on the opened connection before
                        // execDatatableProcedure runs: the login key first, then every field
                        // except nid in declaration order.
                        db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        db.addParameter("reg_user_type_cd", reg_user_type_cd);
                        db.addParameter("reg_user_id", reg_user_id);
                        db.addParameter("req_agency_cd", req_agency_cd);
                        db.addParameter("req_tr_cd", req_tr_cd);
                        db.addParameter("req_order_no", req_order_no);
                        db.addParameter("req_product_nm", req_product_nm);
                        db.addParameter("req_product_amt", req_product_amt);
                        db.addParameter("req_card_amt", req_card_amt);
                        db.addParameter("req_noint", req_noint);
                        db.addParameter("req_card_cd", req_card_cd);
                        db.addParameter("req_card_no", req_card_no);
                        db.addParameter("req_expire_date", req_expire_date);
                        db.addParameter("req_install_period", req_install_period);
                        db.addParameter("req_password", req_password);
                        db.addParameter("req_auth_value", req_auth_value);
                        db.addParameter("req_user_type", req_user_type);
                        db.addParameter("req_memb_user_no", req_memb_user_no);
                        db.addParameter("req_user_id", req_user_id);
                        db.addParameter("req_user_nm", req_user_nm);
                        db.addParameter("req_user_email", req_user_email);
                        db.addParameter("req_user_phone1", req_user_phone1);
                        db.addParameter("req_mgr_txtype", req_mgr_txtype);
                        db.addParameter("req_org_cno", req_org_cno);
                        db.addParameter("req_mgr_amt", req_mgr_amt);
                        db.addParameter("req_mgr_msg", req_mgr_msg);

                        // The returned table goes straight to ret.setResult, with no null or
                        // row-count check here.
                        DataTable dt = db.execDatatableProcedure("csp_PgCardPayRequestKicc_ObjSave");
                        ret.setResult(dt);
                    }
                }
            }
            catch(SqlException ex)
            {
                // Only SqlException is handled here. Any other exception type leaves the method
                // and reaches the caller, after the using block has disposed the connection.
                AppCore.detectException(ex.Message, false, false);
            }
            return ret;
        }
    }
}
