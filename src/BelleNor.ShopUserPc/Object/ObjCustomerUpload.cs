/*
 * Holds one customer row to upload, with no customer id or state code, and sends it through
 * csp_CustomerUpload_ObjSave with execNoneProcedure. saveToDB returns nothing and only logs
 * exceptions, so a caller cannot tell whether the row was stored. Unlike ObjCustomer, it sends
 * both datetime fields, as text.
 */
namespace BelleNor.ShopUserPc.Object {
    using System;
    using Snc.PcLibrary;
    using BelleNor.ShopUserPc.AppMain;
    using BelleNor.ShopUserPc.Model;

    public class ObjCustomerUpload {
        public int m_shop_id;
        public string m_tel_num;
        public double m_locate_crypt_x;
        public double m_locate_crypt_y;
        public string m_locate_address;
        public string m_locate_alternative_address;
        public string m_locate_memo;
        public string m_customer_num;
        public string m_customer_name;
        public int m_order_count_accept;
        public DateTime m_reg_datetime;
        public DateTime m_upd_datetime;

        public ObjCustomerUpload() {
            this.initObj();
        }

        public void initObj() {
            this.m_shop_id = 0;
            this.m_tel_num = "";
            this.m_locate_crypt_x = 0d;
            this.m_locate_crypt_y = 0d;
            this.m_locate_address = "";
            this.m_locate_alternative_address = "";
            this.m_locate_memo = "";
            this.m_customer_num = "";
            this.m_customer_name = "";
            this.m_order_count_accept = 0;
            this.m_reg_datetime = DateTime.MinValue;
            this.m_upd_datetime = DateTime.MinValue;
        }

        /// <summary>
        /// The connection is opened and disposed within this call, and nothing is sent when openDB
        /// returns false.
        /// </summary>
        public void saveToDB() {
            try {
                using(ModelDBServer.MyDbConnection dbCon = ModelDBServer.getConnection()) {
                    if(dbCon.openDB()) {
                        dbCon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        dbCon.addParameter("shop_id", this.m_shop_id);
                        dbCon.addParameter("tel_num", this.m_tel_num);
                        dbCon.addParameter("locate_crypt_x", this.m_locate_crypt_x);
                        dbCon.addParameter("locate_crypt_y", this.m_locate_crypt_y);
                        dbCon.addParameter("locate_address", this.m_locate_address);
                        dbCon.addParameter("locate_alternative_address", this.m_locate_alternative_address);
                        dbCon.addParameter("customer_num", this.m_customer_num);
                        dbCon.addParameter("customer_name", this.m_customer_name);
                        dbCon.addParameter("locate_memo", this.m_locate_memo);
                        dbCon.addParameter("order_count_accept", this.m_order_count_accept);
                        // An unset time (DateTime.MinValue) is sent as an empty string. Otherwise
                        // it is formatted with a 24-hour HH, so a time of 2:05 PM goes out as
                        // 14:05:00 after the date part.
                        dbCon.addParameter("reg_datetime", (DateTime.MinValue == this.m_reg_datetime) ? "" : this.m_reg_datetime.ToString("yyyy-MM-dd HH:mm:ss"));
                        dbCon.addParameter("upd_datetime", (DateTime.MinValue == this.m_upd_datetime) ? "" : this.m_upd_datetime.ToString("yyyy-MM-dd HH:mm:ss"));
                        dbCon.execNoneProcedure("csp_CustomerUpload_ObjSave");
                    }
                }
            }catch(Exception ex) {
                KnLog.writeLog(ex.Message);
            }
        }
    }
}
