/*
 * Holds one shop-table order record and moves it between DataRows, other instances and stored
 * procedures. The record has two parts: header values (state, shop, table, two timestamps,
 * customer cost, discount, payment type) and a single product line. setObj fills the fields either
 * from another instance or from a DataRow. saveToDB then sends the header to
 * csp_ShopTable_ObjSave, and saveShopTableProduct sends the product line to
 * csp_ShopTableProduct_ObjSave, each on its own connection. Both save methods read the login key
 * from AppCore.Instance, so a user must be logged in first. The static makeTableSumSchema stands
 * apart and only shapes a caller's summary table.
 */
using System;
using System.Data;
using Snc.PcLibrary;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjShopTable
    {
        /// <summary>
        /// Header values for the order as a whole; initObj resets all of them except
        /// m_torder_biz_date, and both setObj overloads leave that field untouched.
        /// </summary>
        public int m_torder_biz_date;
        public int m_torder_state_cd;
        public int m_shop_id;
        public int m_table_num;
        public DateTime m_date_0;
        public DateTime m_date_1;
        public int m_customer_cost;
        public int m_customer_cost_discount_amount;
        public int m_customer_pay_type_cd;

        /// <summary>
        /// Product-line values; m_torder_id links the line to its order when saveShopTableProduct
        /// sends it.
        /// </summary>
        public long m_torder_id;
        public int m_view_seq;
        public string m_shop_product_group_code;
        public string m_shop_product_group_name;
        public string m_shop_product_code;
        public string m_shop_product_name;
        public string m_shop_product_memo;
        public int m_shop_product_price;
        public int m_shop_product_supply_price;
        public int m_shop_product_qty;
        public int m_shop_product_option_id;
        public string m_shop_product_option_name;
        public int m_shop_product_option_price;

        public ObjShopTable()
        {
            initObj();
        }

        /// <summary>
        /// Puts every field it sets back to zero, an empty string or DateTime.MinValue. saveToDB
        /// turns a date left at MinValue into an empty string.
        /// </summary>
        public void initObj()
        {
            this.m_torder_state_cd = 0;
            this.m_shop_id = 0;
            this.m_table_num = 0;
            this.m_date_0 = DateTime.MinValue;
            this.m_date_1 = DateTime.MinValue;
            this.m_customer_cost = 0;
            this.m_customer_cost_discount_amount = 0;
            this.m_customer_pay_type_cd = 0;
            this.m_torder_id = 0;
            this.m_view_seq = 0;
            this.m_shop_product_group_code = "";
            this.m_shop_product_group_name = "";
            this.m_shop_product_code = "";
            this.m_shop_product_name = "";
            this.m_shop_product_memo = "";
            this.m_shop_product_price = 0;
            this.m_shop_product_supply_price = 0;
            this.m_shop_product_qty = 0;
            this.m_shop_product_option_id = 0;
            this.m_shop_product_option_name = "";
            this.m_shop_product_option_price = 0;
        }

        /// <summary>
        /// Static helper that adds nothing to the instance. It passes the caller's table by ref to
        /// KnUtil.insureTableColumn with four integer column names for table count, cost, discount
        /// and total cost. A null table returns at once with no change.
        /// </summary>
        static public void makeTableSumSchema(ref DataTable _des_table)
        {
            if (_des_table == null) return;
            KnUtil.insureTableColumn(ref _des_table, "table_cnt", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "customer_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "customer_cost_discount_amount", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "total_customer_cost", typeof(int));
        }

        /// <summary>
        /// Copies field by field from another instance, with m_torder_biz_date the one field not
        /// copied. Strings are immutable, so sharing their references is harmless. A null argument
        /// throws NullReferenceException on the first read.
        /// </summary>
        public void setObj(ObjShopTable _obj_shoptable)
        {
            this.m_torder_state_cd = _obj_shoptable.m_torder_state_cd;
            this.m_shop_id = _obj_shoptable.m_shop_id;
            this.m_table_num = _obj_shoptable.m_table_num;
            this.m_date_0 = _obj_shoptable.m_date_0;
            this.m_date_1 = _obj_shoptable.m_date_1;
            this.m_customer_cost = _obj_shoptable.m_customer_cost;
            this.m_customer_cost_discount_amount = _obj_shoptable.m_customer_cost_discount_amount;
            this.m_customer_pay_type_cd = _obj_shoptable.m_customer_pay_type_cd;
            this.m_torder_id = _obj_shoptable.m_torder_id;
            this.m_view_seq = _obj_shoptable.m_view_seq;
            this.m_shop_product_group_code = _obj_shoptable.m_shop_product_group_code;
            this.m_shop_product_group_name = _obj_shoptable.m_shop_product_group_name;
            this.m_shop_product_code = _obj_shoptable.m_shop_product_code;
            this.m_shop_product_name = _obj_shoptable.m_shop_product_name;
            this.m_shop_product_memo = _obj_shoptable.m_shop_product_memo;
            this.m_shop_product_price = _obj_shoptable.m_shop_product_price;
            this.m_shop_product_supply_price = _obj_shoptable.m_shop_product_supply_price;
            this.m_shop_product_qty = _obj_shoptable.m_shop_product_qty;
            this.m_shop_product_option_id = _obj_shoptable.m_shop_product_option_id;
            this.m_shop_product_option_name = _obj_shoptable.m_shop_product_option_name;
            this.m_shop_product_option_price = _obj_shoptable.m_shop_product_option_price;
        }

        /// <summary>
        /// Reads only the product-line columns, so header fields and m_torder_id keep whatever they
        /// held before. Returns false for a null row, or when any KnUtil read throws; fields
        /// assigned before the failing column keep their new values.
        /// </summary>
        public bool setObj(DataRow _dr)
        {
            if (_dr == null) return false;
            try
            {
                this.m_view_seq = KnUtil.getDataRowInt32(_dr, "view_seq");
                this.m_shop_product_group_code = KnUtil.getDataRowString(_dr, "shop_product_group_code");
                this.m_shop_product_group_name = KnUtil.getDataRowString(_dr, "shop_product_group_name");
                this.m_shop_product_code = KnUtil.getDataRowString(_dr, "shop_product_code");
                this.m_shop_product_name = KnUtil.getDataRowString(_dr, "shop_product_name");
                this.m_shop_product_memo = KnUtil.getDataRowString(_dr, "shop_product_memo");
                this.m_shop_product_price = KnUtil.getDataRowInt32(_dr, "shop_product_price");
                this.m_shop_product_supply_price = KnUtil.getDataRowInt32(_dr, "shop_product_supply_price");
                this.m_shop_product_qty = KnUtil.getDataRowInt32(_dr, "shop_product_qty");
                this.m_shop_product_option_id = KnUtil.getDataRowInt32(_dr, "shop_product_option_id");
                this.m_shop_product_option_name = KnUtil.getDataRowString(_dr, "shop_product_option_name");
                this.m_shop_product_option_price = KnUtil.getDataRowInt32(_dr, "shop_product_option_price");
            }
            catch (Exception _e)
            {
                // The exception is logged and swallowed; callers learn of it only through the
                // false result.
                KnLog.writeLog(_e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the header values and returns an ObjProcedureResult. That result still holds its
        /// initial (0, 0, "") when the connection does not open or an exception is caught.
        /// </summary>
        public ObjProcedureResult saveToDB(int m_table_id)
        {
            ObjProcedureResult _result = new ObjProcedureResult(0, 0, "");
            try
            {
                using (ModelDBServer.MyDbConnection cn = ModelDBServer.getConnection())
                {
                    if (cn.openDB() == true)
                    {
                        cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        // Order id 0, business date 0 and state 1 are sent as constants here. The
                        // m_torder_id and m_torder_state_cd fields are ignored, and m_table_num is
                        // likewise replaced by the m_table_id argument.
                        cn.addParameter("torder_id", 0);
                        cn.addParameter("torder_biz_date", 0);
                        cn.addParameter("torder_state_cd", 1);
                        // Shop comes from the logged-in user, not from m_shop_id.
                        cn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        cn.addParameter("table_num", m_table_id);
                        // An unset date is sent as an empty string. Otherwise the value uses a
                        // 24-hour pattern, so a time of 2:05:09 PM appears as "14:05:09" after the
                        // date part.
                        cn.addParameter("date_0", (DateTime.MinValue == this.m_date_0) ? "" : this.m_date_0.ToString("yyyy-MM-dd HH:mm:ss"));
                        cn.addParameter("date_1", (DateTime.MinValue == this.m_date_1) ? "" : this.m_date_1.ToString("yyyy-MM-dd HH:mm:ss"));
                        cn.addParameter("customer_cost", this.m_customer_cost);
                        cn.addParameter("customer_cost_discount_amount", this.m_customer_cost_discount_amount);
                        cn.addParameter("customer_pay_type_cd", this.m_customer_pay_type_cd);

                        // setResult is handed the returned table; its false path does not change
                        // what this method returns.
                        DataTable _table = cn.execDatatableProcedure("csp_ShopTable_ObjSave");
                        if (_result.setResult(_table) == false)
                        {
                            if (cn.getLastError() != null)
                            {
                                Exception _ex = cn.getLastError();
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                KnLog.writeLog(_e.Message);
            }
            return _result;
        }

        /// <summary>
        /// Sends the current product line for the order in m_torder_id, which the caller must set
        /// beforehand since setObj(DataRow) never fills it. Returns what execNoneProcedure reports.
        /// It returns false when the connection fails to open or an exception is logged.
        /// </summary>
        public bool saveShopTableProduct()
        {
            try
            {
                using (ModelDBServer.MyDbConnection _cn = ModelDBServer.getConnection())
                {
                    if (_cn.openDB() == true)
                    {
                        _cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        _cn.addParameter("torder_id", m_torder_id);
                        _cn.addParameter("view_seq", this.m_view_seq);
                        _cn.addParameter("shop_product_group_code", this.m_shop_product_group_code);
                        _cn.addParameter("shop_product_group_name", this.m_shop_product_group_name);
                        _cn.addParameter("shop_product_code", this.m_shop_product_code);
                        _cn.addParameter("shop_product_name", this.m_shop_product_name);
                        _cn.addParameter("shop_product_memo", this.m_shop_product_memo);
                        _cn.addParameter("shop_product_price", this.m_shop_product_price);
                        _cn.addParameter("shop_product_supply_price", this.m_shop_product_supply_price);
                        _cn.addParameter("shop_product_qty", this.m_shop_product_qty);
                        _cn.addParameter("shop_product_option_id", this.m_shop_product_option_id);
                        _cn.addParameter("shop_product_option_name", this.m_shop_product_option_name);
                        _cn.addParameter("shop_product_option_price", this.m_shop_product_option_price);

                        // Returning inside the using block still disposes the connection before
                        // the caller sees the result.
                        return _cn.execNoneProcedure("csp_ShopTableProduct_ObjSave");
                    }
                }
            }
            catch (Exception _e)
            {
                KnLog.writeLog(_e.Message);
            }
            return false;
        }
    }
}
