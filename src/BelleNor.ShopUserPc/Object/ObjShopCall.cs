/*
 * Holds one shop call in public fields and moves it between four places: another ObjShopCall, a
 * DataRow, a DataTable row, and the database through the csp_ShopCall_ObjSave and
 * csp_ShopCall_ObjLoad procedures. initObj sets the defaults that the constructor and loadFromDB
 * start from, so any field a load does not fill keeps its default. A table needs its columns from
 * makeTableSchema before setTableData writes into its rows, because setTableData assigns by column
 * name. m_call_id marks whether a call is stored: zero makes saveToDB send a new call with state 0
 * and order_count_flag 1, and loadFromDB reports success only when it ends above zero. Static
 * helpers turn state and payment codes into colors and labels.
 */
using System;
using System.Data;
using System.Drawing;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Object {
    /// <summary>
    /// Fields are public and read or written directly. Not every group travels through every path:
    /// the delivery fields move only through initObj and setObj(ObjShopCall), and the margin and
    /// order-count fields are loaded and shown in a table but never sent by saveToDB.
    /// </summary>
    public class ObjShopCall {
        #region 오브젝트 멤버 변수 선언 --Start
        // call
        public Int64 m_call_id;
        /// <summary>
        /// m_call_num is passed through unchanged on every path; only m_call_id, declared above,
        /// drives the new-or-existing decision in saveToDB and the success result of loadFromDB.
        /// </summary>
        public string m_call_num;
        /// <summary>
        /// m_call_state_cd holds a STATE_TYPE value. When saving an existing call, CALL_STATE_2 is
        /// kept and every other value is sent as CALL_STATE_1, so the value held here is not always
        /// the value stored.
        /// </summary>
        public int m_call_type_cd, m_call_state_cd, m_call_state_flag;
        public int m_call_flag;
        /// <summary>
        /// DateTime.MinValue here and in m_date_1 to m_date_5 means unset; initObj starts them
        /// there, and saveToDB turns that value into an empty string instead of a formatted time.
        /// </summary>
        public DateTime m_call_datetime;
        public string m_caller_line, m_caller_id;
        public int m_shop_id;
        public int m_customer_cost;
        public int m_customer_additional_cost;
        /// <summary>
        /// Pay type starts at 1 and pay step at BANK_WAIT (0) after initObj; getCustPayStepString
        /// gives the label for the step.
        /// </summary>
        public int m_customer_pay_type_cd, m_customer_pay_step_cd;
        public string m_customer_request_memo;
        public DateTime m_date_1, m_date_2, m_date_3, m_date_4, m_date_5;

        /// <summary>
        /// The two coordinates are doubles and are copied unchanged to the table row and to the
        /// save procedure, with 0 as the initObj default.
        /// </summary>
        public double m_arv_locate_crypt_x, m_arv_locate_crypt_y;
        public string m_arv_locate_name;
        public string m_arv_locate_address;
        public string m_arv_locate_alternative_address;
        public string m_arv_locate_memo;

        /// <summary>
        /// The four delivery fields are not read from a DataRow, not written to a table row and not
        /// sent by saveToDB; only initObj and setObj(ObjShopCall) touch them.
        /// </summary>
        public int m_delivery_cost;
        public int m_delivery_cost_tax_amount;
        public int m_delivery_distance;
        public int m_delivery_ratio_distance;

        /// <summary>
        /// m_reg_user_id is read from a DataRow but has no table column and is not saved, while
        /// m_reg_user_login_id does get written to the table.
        /// </summary>
        public int m_reg_user_id;
        public string m_reg_user_login_id;
        /// <summary>
        /// Margin and accepted-order count come from the load result and go into the table, but
        /// they are not among the save parameters.
        /// </summary>
        public int m_margin_cost;
        public int m_margin_vat;
        public int m_order_count_accept;
        #endregion 오브젝트 멤버 변수 선언 --End

        #region 오브젝트 constructor --Start
        /// <summary>
        /// Starts from the initObj defaults, so a new object has call id 0 and saveToDB treats it
        /// as a new call.
        /// </summary>
        public ObjShopCall() {
            initObj();
        } // public ObjShopCall() --End
        #endregion 오브젝트 constructor --End

        #region 오브젝트 초기화(모든 멤버 초기화) --Start
        /// <summary>
        /// Resets every field, the delivery ones included. loadFromDB calls it first, so an empty
        /// or failed load leaves defaults rather than the previous call's values.
        /// </summary>
        public void initObj() {
            // call
            m_call_id = 0;
            m_call_num = "";
            m_call_type_cd = 0;
            m_call_state_cd = m_call_state_flag = 0;
            m_call_flag = 0;
            m_call_datetime = DateTime.MinValue;
            m_caller_line = "";
            m_caller_id = "";
            m_shop_id = 0;
            m_customer_cost = 0;
            m_customer_additional_cost = 0;
            m_customer_pay_type_cd = 1;
            m_customer_pay_step_cd = (int)CUSTOMER_PAY_STEP.BANK_WAIT;
            m_customer_request_memo = "";
            m_date_1 = DateTime.MinValue;
            m_date_2 = DateTime.MinValue;
            m_date_3 = DateTime.MinValue;
            m_date_4 = DateTime.MinValue;
            m_date_5 = DateTime.MinValue;
            m_arv_locate_crypt_x = m_arv_locate_crypt_y = 0;
            m_arv_locate_name = "";
            m_arv_locate_address = "";
            m_arv_locate_alternative_address = "";
            m_arv_locate_memo = "";

            m_delivery_cost = 0;
            m_delivery_cost_tax_amount = 0;
            m_delivery_distance = 0;
            m_delivery_ratio_distance = 0;

            m_reg_user_id = 0;
            m_reg_user_login_id = "";
            m_margin_cost = 0;
            m_margin_vat = 0;
            m_order_count_accept = 0;
        } // public void initObj() --End
        #endregion 오브젝트 초기화(모든 멤버 초기화) --End

        #region summary 1개 기사에 대한 배송수, 매출 합계 구하는 테이블 --Start
        /// <summary>
        /// Prepares a summary table of counts and sums, all Int32, in a total group and a complete
        /// group; a null table is ignored. Unlike makeTableSchema it leaves the ReadOnly setting of
        /// the columns as it finds it.
        /// </summary>
        public static void makeTableSumSchema(ref System.Data.DataTable _des_table) {
            if(null == _des_table) { return; }

            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "call_cnt", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_dis_price", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_price", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "customer_cost", typeof(System.Int32));
            // = complete
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "complete_call_cnt", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "complete_customer_cost", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "complete_shop_product_dis_price", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "complete_shop_product_price", typeof(System.Int32));
        } // public static void makeTableSumSchema(ref System.Data.DataTable _des_table) --End
        #endregion summary 1개 기사에 대한 배송수, 매출 합계 구하는 테이블 --End


        // Table 스키마 생성 --Start
        public static void makeTableSchema(ref System.Data.DataTable _des_table) {
            // A null table is ignored, so the caller gets no columns and no error.
            if(null == _des_table) { return; }

            // display_index and call_biz_date get columns here, but setTableData writes neither,
            // so it leaves them at whatever the row already holds.
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "display_index", typeof(System.String));

            // call
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "call_id", typeof(System.Int64));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "call_biz_date", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "call_num", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "call_type_cd", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "call_state_cd", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "call_state_flag", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "call_flag", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "call_datetime", typeof(System.DateTime));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "caller_line", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "caller_id", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_id", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "customer_cost", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "customer_additional_cost", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "customer_pay_type_cd", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "customer_pay_step_cd", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "customer_request_memo", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "date_1", typeof(System.DateTime));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "date_2", typeof(System.DateTime));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "date_3", typeof(System.DateTime));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "date_4", typeof(System.DateTime));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "date_5", typeof(System.DateTime));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "arv_locate_crypt_x", typeof(System.Double));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "arv_locate_crypt_y", typeof(System.Double));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "arv_locate_name", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "arv_locate_address", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "arv_locate_alternative_address", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "arv_locate_memo", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "reg_user_login_id", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "margin_cost", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "margin_vat", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "order_count_accept", typeof(System.Int32));

            // Clears ReadOnly on every column, including ones the table already had, because
            // assigning to a read-only DataColumn throws and setTableData would then stop partway.
            foreach(DataColumn dc in _des_table.Columns) {
                dc.ReadOnly = false;
            }
        } // public static void makeTableSchema(ref System.Data.DataTable _des_table) --End

        #region 오브젝트 상호 대입 --Start
        /// <summary>
        /// Copies every field, delivery ones included, from another object. The argument must not
        /// be null, since it is dereferenced without a check; string fields share references, which
        /// cannot leak later edits because strings are immutable.
        /// </summary>
        public void setObj(ObjShopCall _obj_shopcall) {
            // call
            m_call_id = _obj_shopcall.m_call_id;
            m_call_num = _obj_shopcall.m_call_num;
            m_call_type_cd = _obj_shopcall.m_call_type_cd;
            m_call_state_cd = _obj_shopcall.m_call_state_cd;
            m_call_state_flag = _obj_shopcall.m_call_state_flag;
            m_call_flag = _obj_shopcall.m_call_flag;
            m_call_datetime =_obj_shopcall.m_call_datetime;
            m_caller_line = _obj_shopcall.m_caller_line;
            m_caller_id = _obj_shopcall.m_caller_id;
            m_shop_id = _obj_shopcall.m_shop_id;
            m_customer_cost = _obj_shopcall.m_customer_cost;
            m_customer_additional_cost = _obj_shopcall.m_customer_additional_cost;
            m_customer_pay_type_cd = _obj_shopcall.m_customer_pay_type_cd;
            m_customer_pay_step_cd = _obj_shopcall.m_customer_pay_step_cd;
            m_customer_request_memo = _obj_shopcall.m_customer_request_memo;
            m_date_1 = _obj_shopcall.m_date_1;
            m_date_2 = _obj_shopcall.m_date_2;
            m_date_3 = _obj_shopcall.m_date_3;
            m_date_4 = _obj_shopcall.m_date_4;
            m_date_5 = _obj_shopcall.m_date_5;
            m_arv_locate_crypt_x = _obj_shopcall.m_arv_locate_crypt_x;
            m_arv_locate_crypt_y = _obj_shopcall.m_arv_locate_crypt_y;
            m_arv_locate_name = _obj_shopcall.m_arv_locate_name;
            m_arv_locate_address = _obj_shopcall.m_arv_locate_address;
            m_arv_locate_alternative_address = _obj_shopcall.m_arv_locate_alternative_address;
            m_arv_locate_memo = _obj_shopcall.m_arv_locate_memo;

            m_delivery_cost = _obj_shopcall.m_delivery_cost;
            m_delivery_cost_tax_amount = _obj_shopcall.m_delivery_cost_tax_amount;
            m_delivery_distance = _obj_shopcall.m_delivery_distance;
            m_delivery_ratio_distance = _obj_shopcall.m_delivery_ratio_distance;

            m_reg_user_id = _obj_shopcall.m_reg_user_id;
            m_reg_user_login_id = _obj_shopcall.m_reg_user_login_id;
            m_margin_cost = _obj_shopcall.m_margin_cost;
            m_margin_vat = _obj_shopcall.m_margin_vat;
            m_order_count_accept = _obj_shopcall.m_order_count_accept;
        } // public void setObj(ObjShopCall _obj_shopcall) --End

        /// <summary>
        /// Reads fields by column name from a load result and returns false for a null row. It does
        /// not call initObj, so if one read throws, the fields read before it hold new values and
        /// the rest keep their old ones; the error is logged and false returned. Delivery fields
        /// are not read.
        /// </summary>
        public bool setObj(DataRow _dr) {
            if(null == _dr) { return false; }
            try {
                // call
                m_call_id = Lanlabex.Utility.KnUtil.getDataRowInt64(_dr, "call_id");
                m_call_num = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "call_num");
                m_call_type_cd = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "call_type_cd");
                m_call_state_cd = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "call_state_cd");
                m_call_state_flag = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "call_state_flag");
                m_call_flag = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "call_flag");
                m_call_datetime = Lanlabex.Utility.KnUtil.getDataRowDateTime(_dr, "call_datetime");
                m_caller_line = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "caller_line");
                m_caller_id = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "caller_id");
                m_shop_id = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "shop_id");
                m_customer_cost = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "customer_cost");
                m_customer_additional_cost = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "customer_additional_cost");
                m_customer_pay_type_cd = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "customer_pay_type_cd");
                m_customer_pay_step_cd = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "customer_pay_step_cd");
                m_customer_request_memo = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "customer_request_memo");
                m_date_1 = Lanlabex.Utility.KnUtil.getDataRowDateTime(_dr, "date_1");
                m_date_2 = Lanlabex.Utility.KnUtil.getDataRowDateTime(_dr, "date_2");
                m_date_3 = Lanlabex.Utility.KnUtil.getDataRowDateTime(_dr, "date_3");
                m_date_4 = Lanlabex.Utility.KnUtil.getDataRowDateTime(_dr, "date_4");
                m_date_5 = Lanlabex.Utility.KnUtil.getDataRowDateTime(_dr, "date_5");
                m_arv_locate_crypt_x = Lanlabex.Utility.KnUtil.getDataRowDouble(_dr, "arv_locate_crypt_x");
                m_arv_locate_crypt_y = Lanlabex.Utility.KnUtil.getDataRowDouble(_dr, "arv_locate_crypt_y");
                m_arv_locate_name = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "arv_locate_name");
                m_arv_locate_address = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "arv_locate_address");
                m_arv_locate_alternative_address = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "arv_locate_alternative_address");
                m_arv_locate_memo = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "arv_locate_memo");
                m_reg_user_id = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "reg_user_id");
                m_reg_user_login_id = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "reg_user_login_id");
                m_margin_cost = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "margin_cost");
                m_margin_vat = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "margin_vat");
                m_order_count_accept = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "order_count_accept");
            } catch(Exception _ex) {
                // The tag "Obj shop call 1" marks this method in the log; the methods below use 2,
                // 3 and 4.
                Snc.PcLibrary.KnLog.writeLog(Lanlabex.Utility.KnUtil.getErrorMessageString("Obj shop call 1", _ex.Message));
                return false;
            }
            return true;
        } // public bool setObj(DataRow _dr) --End
        #endregion 오브젝트 상호 대입 --End

        #region 테이블 데이터 로우에 오브젝트 데이터 넣기 --Start
        /// <summary>
        /// Writes the object into a row laid out by makeTableSchema. The finally block always ends
        /// the edit begun first, so values assigned before an exception, such as a missing column,
        /// stay in the row while later columns keep their old values; the error is only logged.
        /// </summary>
        public static void setTableData(ref System.Data.DataRow _des_row, ObjShopCall _obj_call) {
            try {
                //  최초 등록 및 업데이트
                _des_row.BeginEdit();
                // call
                _des_row["call_id"] = _obj_call.m_call_id;
                _des_row["call_num"] = _obj_call.m_call_num;
                _des_row["call_type_cd"] = _obj_call.m_call_type_cd;
                _des_row["call_state_cd"] = _obj_call.m_call_state_cd;
                _des_row["call_state_flag"] = _obj_call.m_call_state_flag;
                _des_row["call_flag"] = _obj_call.m_call_flag;
                _des_row["call_datetime"] = _obj_call.m_call_datetime;
                _des_row["caller_line"] = _obj_call.m_caller_line;
                _des_row["caller_id"] = _obj_call.m_caller_id;
                _des_row["shop_id"] = _obj_call.m_shop_id;
                _des_row["customer_cost"] = _obj_call.m_customer_cost;
                _des_row["customer_additional_cost"] = _obj_call.m_customer_additional_cost;
                _des_row["customer_pay_type_cd"] = _obj_call.m_customer_pay_type_cd;
                _des_row["customer_pay_step_cd"] = _obj_call.m_customer_pay_step_cd;
                _des_row["customer_request_memo"] = _obj_call.m_customer_request_memo;
                _des_row["date_1"] = _obj_call.m_date_1;
                _des_row["date_2"] = _obj_call.m_date_2;
                _des_row["date_3"] = _obj_call.m_date_3;
                _des_row["date_4"] = _obj_call.m_date_4;
                _des_row["date_5"] = _obj_call.m_date_5;
                _des_row["arv_locate_crypt_x"] = _obj_call.m_arv_locate_crypt_x;
                _des_row["arv_locate_crypt_y"] = _obj_call.m_arv_locate_crypt_y;
                _des_row["arv_locate_name"] = _obj_call.m_arv_locate_name;
                _des_row["arv_locate_address"] = _obj_call.m_arv_locate_address;
                _des_row["arv_locate_alternative_address"] = _obj_call.m_arv_locate_alternative_address;
                _des_row["arv_locate_memo"] = _obj_call.m_arv_locate_memo;
                _des_row["reg_user_login_id"] = _obj_call.m_reg_user_login_id;
                _des_row["margin_cost"] = _obj_call.m_margin_cost;
                _des_row["margin_vat"] = _obj_call.m_margin_vat;
                _des_row["order_count_accept"] = _obj_call.m_order_count_accept;
            } catch(Exception _ex) {
                Snc.PcLibrary.KnLog.writeLog(Lanlabex.Utility.KnUtil.getErrorMessageString("Obj shop call 2", _ex.Message));
            } finally {
                _des_row.EndEdit();
            }
        } // public static void setTableData(ref System.Data.DataRow _des_row, ObjShopCall _obj_call) --End
        #endregion 테이블 데이터 로우에 오브젝트 데이터 넣기 --End

        #region DB에 저장 --Start
        /// <summary>
        /// Sends the call to csp_ShopCall_ObjSave and returns the procedure result. The result
        /// starts as (0, 0, "") and comes back that way if the connection does not open or an
        /// exception is logged, so callers must inspect it rather than wait for an exception.
        /// </summary>
        public ObjProcedureResult saveToDB() {
            ObjProcedureResult _pr = new ObjProcedureResult(0, 0, "");
            try {
                using(ModelDBServer.MyDbConnection _dc = ModelDBServer.getConnection()) {
                    if(_dc.openDB()) {
                        // Every procedure call passes the login key of the current user from the
                        // application core.
                        _dc.addParameter("login_key", AppMain.AppCore.Instance.LoginUserLoginKey);
                        _dc.addParameter("call_id", m_call_id);
                        _dc.addParameter("call_num", m_call_num);
                        _dc.addParameter("call_type_cd", m_call_type_cd);
                        // State is derived, not sent as held: a new call (id 0) goes as
                        // CALL_STATE_0; an existing call keeps CALL_STATE_2, and any other state
                        // is sent as CALL_STATE_1. For example, id 57 with state 0 is saved as 1,
                        // and id 57 with state 2 stays 2.
                        _dc.addParameter("call_state_cd", m_call_id == 0 ? (int)ObjShopCall.STATE_TYPE.CALL_STATE_0 : (m_call_state_cd == (int)ObjShopCall.STATE_TYPE.CALL_STATE_2 ? m_call_state_cd : (int)ObjShopCall.STATE_TYPE.CALL_STATE_1));
                        _dc.addParameter("call_state_flag", m_call_state_flag);
                        _dc.addParameter("call_flag", m_call_flag);
                        // An unset time (MinValue) goes as an empty string; any other time goes as
                        // text in yyyy-MM-dd HH:mm:ss form with a 24-hour clock.
                        _dc.addParameter("call_datetime", (DateTime.MinValue == m_call_datetime ? "" : m_call_datetime.ToString("yyyy-MM-dd HH:mm:ss")));
                        _dc.addParameter("caller_line", m_caller_line);
                        _dc.addParameter("caller_id", m_caller_id);
                        _dc.addParameter("shop_id", m_shop_id);
                        _dc.addParameter("customer_cost", m_customer_cost);
                        _dc.addParameter("customer_additional_cost", m_customer_additional_cost);
                        _dc.addParameter("customer_pay_type_cd", m_customer_pay_type_cd);
                        _dc.addParameter("customer_pay_step_cd", m_customer_pay_step_cd);
                        _dc.addParameter("customer_request_memo", m_customer_request_memo);
                        // The five numbered dates use the same rule: empty string when unset,
                        // otherwise the same 24-hour text form.
                        _dc.addParameter("date_1", (DateTime.MinValue == m_date_1 ? "" : m_date_1.ToString("yyyy-MM-dd HH:mm:ss")));
                        _dc.addParameter("date_2", (DateTime.MinValue == m_date_2 ? "" : m_date_2.ToString("yyyy-MM-dd HH:mm:ss")));
                        _dc.addParameter("date_3", (DateTime.MinValue == m_date_3 ? "" : m_date_3.ToString("yyyy-MM-dd HH:mm:ss")));
                        _dc.addParameter("date_4", (DateTime.MinValue == m_date_4 ? "" : m_date_4.ToString("yyyy-MM-dd HH:mm:ss")));
                        _dc.addParameter("date_5", (DateTime.MinValue == m_date_5 ? "" : m_date_5.ToString("yyyy-MM-dd HH:mm:ss")));
                        _dc.addParameter("arv_locate_crypt_x", m_arv_locate_crypt_x);
                        _dc.addParameter("arv_locate_crypt_y", m_arv_locate_crypt_y);
                        _dc.addParameter("arv_locate_name", m_arv_locate_name);
                        _dc.addParameter("arv_locate_address", m_arv_locate_address);
                        _dc.addParameter("arv_locate_alternative_address", m_arv_locate_alternative_address);
                        _dc.addParameter("arv_locate_memo", m_arv_locate_memo);
                        // 1 only for a new call (id 0) and 0 for an update, derived from the id
                        // just like the state.
                        _dc.addParameter("order_count_flag", (0 == m_call_id ? 1 : 0));

                        // Runs the save and hands the returned table to _pr.setResult.
                        DataTable _result_dt = _dc.execDatatableProcedure("csp_ShopCall_ObjSave");
                        if(!_pr.setResult(_result_dt) && null != _dc.getLastError()) {
                            _dc.getLastError();
                        }
                    }
                }
            } catch(Exception _ex) {
                Snc.PcLibrary.KnLog.writeLog(Lanlabex.Utility.KnUtil.getErrorMessageString("Obj shop call 3", _ex.Message));
            }
            return _pr;
        } // public ObjProcedureResult saveToDB() --End
        #endregion DB에 저장 --End


        #region call_id로 DB에서 해당 로우를 읽어들여 오브젝트에 저장 --Start
        /// <summary>
        /// Resets the object, runs csp_ShopCall_ObjLoad for the given id and fills fields from the
        /// first returned row, ignoring any others. Success depends only on m_call_id being above
        /// zero afterwards, so no row, a connection that does not open or a logged exception all
        /// return false with defaults in place.
        /// </summary>
        public bool loadFromDB(long _call_id) {
            initObj();
            try {
                using(ModelDBServer.MyDbConnection _dc = ModelDBServer.getConnection()) {
                    if(_dc.openDB()) {
                        _dc.addParameter("login_key", AppMain.AppCore.Instance.LoginUserLoginKey);
                        _dc.addParameter("call_id", _call_id);
                        
                        DataTable _result_dt = _dc.execDatatableProcedure("csp_ShopCall_ObjLoad");
                        if(null != _result_dt && 0 < _result_dt.Rows.Count) {
                            setObj(_result_dt.Rows[0]);
                        }
                    }
                }
            } catch(Exception _ex) {
                Snc.PcLibrary.KnLog.writeLog(Lanlabex.Utility.KnUtil.getErrorMessageString("Obj shop call 4", _ex.Message));
            }
            return (0 < m_call_id);
        } // public bool loadFromDB(long _call_id) --End
        #endregion call_id로 DB에서 해당 로우를 읽어들여 오브젝트에 저장 --End

        #region 정적 맴버 --Start
        /// <summary>
        /// BANK_WAIT is 0 and is the initObj default; PAY_OK is 1.
        /// </summary>
        public enum CUSTOMER_PAY_STEP { BANK_WAIT = 0, PAY_OK }
        public enum CALL_TYPE { SHOP_CALL = 0 }
        // CALL STATE 관련
        public enum STATE_TYPE {
            /// <summary>
            /// States run 0, 1, 2; saveToDB uses 0 for a new call and 1 for an edited one, and
            /// keeps 2 as it is.
            /// </summary>
            CALL_STATE_0 = 0
            , CALL_STATE_1
            , CALL_STATE_2
        }
        /// <summary>
        /// Casting an int to the enum does not check its range, so any code outside 0 to 2 falls
        /// through to Color.Empty. States 0 and 1 both give white, and state 2 gives R 0xCC, G
        /// 0xEC, B 0xFF.
        /// </summary>
        public static System.Drawing.Color getStateColor(int _state_cd) {
            switch((STATE_TYPE)_state_cd) {
                case STATE_TYPE.CALL_STATE_0 : { return Color.FromArgb(0xff, 0xff, 0xff); }
                case STATE_TYPE.CALL_STATE_1 : { return Color.FromArgb(0xff, 0xff, 0xFF); }
                case STATE_TYPE.CALL_STATE_2 : { return Color.FromArgb(0xCC, 0xec, 0xff); }
            }
            return Color.Empty;
        } // public static System.Drawing.Color getStateColor(int _state_cd) --End
        /// <summary>
        /// Returns a fixed Korean label for states 0, 1 and 2, and an empty string for any other
        /// code.
        /// </summary>
        public static string getStateString(int _state_cd) {
            switch((STATE_TYPE)_state_cd) {
                case STATE_TYPE.CALL_STATE_0 : { return "접수"; }
                case STATE_TYPE.CALL_STATE_1 : { return "수정"; }
                case STATE_TYPE.CALL_STATE_2 : { return "완료"; }
            }
            return "";
        } // public static string getStateString(int _state_cd) --End
        /// <summary>
        /// Follows the same pattern for payment steps: a label for 0 and for 1, and an empty string
        /// otherwise.
        /// </summary>
        public static string getCustPayStepString(int _pay_step) {
            switch((CUSTOMER_PAY_STEP)_pay_step) {
                case CUSTOMER_PAY_STEP.BANK_WAIT : { return "미결제"; }
                case CUSTOMER_PAY_STEP.PAY_OK : { return "결제완료"; }
            }
            return "";
        } // public static string getCustPayStepString(int _pay_step) --End
        #endregion 정적 맴버 --End
    }
}
