/*
 * Carries one order's shop-side cost figures as public fields and moves them between three forms:
 * another instance, a DataRow, and a DataTable row whose columns are prepared here.
 * loadOrderDeliveryCostDetailFromDB resets the fields. It then calls the
 * csp_Shop_OrderDeliveryCostDetail procedure with the signed-in user's login key and the order id,
 * and passes the first returned row to setObj(DataRow). That reader also derives
 * calculated_extra_cost, the one field with no column of its own, by summing six surcharge fields.
 * setTableData writes by the same column names that makeTableSchema adds, so for a fresh table the
 * schema call comes first.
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
    /// There is no constructor logic, so a new instance has null strings and zero numbers until
    /// initObj or a setObj overload runs.
    /// </summary>
    public class ObjOrderShop
    {
        /// <summary>
        /// This is the only 64-bit field. It is read with getDataRowInt64 and given typeof(long) in
        /// the schema, while the other numeric fields use Int32 and typeof(int).
        /// </summary>
        public long order_id;
        public int shop_id;
        public string shop_name;
        public int shop_type_cd;
        public int shop_cost;
        public int shop_cost_tax_management_flag;
        public int shop_cost_tax_amount;
        public int shop_cost_tax_withholding_amount;
        public int shop_use_point;
        public int shop_cost_pay_type_cd;
        public int shop_cost_pay_step;
        public int shop_cost_company_support_amount;
        public int shop_cost_company_take_amount;
        public string shop_cost_memo;
        public int shop_order_fee;
        public int shop_request_option;
        public int shop_request_time;
        public string shop_request_memo;
        public int shop_biz_person_type_cd;
        public int shop_biz_person_id;
        public int shop_config_flag;
        public int charged_as;
        public int charged_by;
        public int basic_cost;
        public int added_cost;
        public int extra_cost;
        public int weekday_extra_cost;
        public int time_extra_cost;
        public int weather_extra_cost;
        public int pickup_extra_cost;
        public int something_extra_cost;
        public string something_extra_cost_memo;
        public int area_added_cost;
        public int area_extra_cost;
        public int bind_discount_cost;
        public int margin_cost;
        public int margin_vat;

        /// <summary>
        /// This value is derived, not stored. setObj(DataRow) fills it with the sum of extra_cost
        /// and the five named surcharges, and makeTableSchema and setTableData have no column for
        /// it, so it does not round-trip through a DataTable.
        /// </summary>
        public int calculated_extra_cost;

        /// <summary>
        /// Resets every field, calculated_extra_cost included, to 0 or an empty string, so the name
        /// and memo fields are empty rather than null right after the call.
        /// </summary>
        public void initObj()
        {
            order_id = 0;
            shop_id = 0;
            shop_name = "";
            shop_type_cd = 0;
            shop_cost = 0;
            shop_cost_tax_management_flag = 0;
            shop_cost_tax_amount = 0;
            shop_cost_tax_withholding_amount = 0;
            shop_use_point = 0;
            shop_cost_pay_type_cd = 0;
            shop_cost_pay_step = 0;
            shop_cost_company_support_amount = 0;
            shop_cost_company_take_amount = 0;
            shop_cost_memo = "";
            shop_order_fee = 0;
            shop_request_option = 0;
            shop_request_time = 0;
            shop_request_memo = "";
            shop_biz_person_type_cd = 0;
            shop_biz_person_id = 0;
            shop_config_flag = 0;
            charged_as = 0;
            charged_by = 0;
            basic_cost = 0;
            added_cost = 0;
            extra_cost = 0;
            weekday_extra_cost = 0;
            time_extra_cost = 0;
            weather_extra_cost = 0;
            pickup_extra_cost = 0;
            something_extra_cost = 0;
            something_extra_cost_memo = "";
            area_added_cost = 0;
            area_extra_cost = 0;
            bind_discount_cost = 0;
            margin_cost = 0;
            margin_vat = 0;
            calculated_extra_cost = 0;
        }

        /// <summary>
        /// Adds the 37 persisted columns through KnUtil.insureTableColumn in field order: long for
        /// order_id, string for the four text fields, and int for the rest.
        /// </summary>
        public static void makeTableSchema(ref DataTable _des_table)
        {
            KnUtil.insureTableColumn(ref _des_table, "order_id", typeof(long));
            KnUtil.insureTableColumn(ref _des_table, "shop_id", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_name", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "shop_type_cd", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_cost_tax_management_flag", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_cost_tax_amount", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_cost_tax_withholding_amount", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_use_point", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_cost_pay_type_cd", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_cost_pay_step", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_cost_company_support_amount", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_cost_company_take_amount", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_cost_memo", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "shop_order_fee", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_request_option", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_request_time", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_request_memo", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "shop_biz_person_type_cd", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_biz_person_id", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "shop_config_flag", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "charged_as", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "charged_by", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "basic_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "added_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "extra_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "weekday_extra_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "time_extra_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "weather_extra_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "pickup_extra_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "something_extra_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "something_extra_cost_memo", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "area_added_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "area_extra_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "bind_discount_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "margin_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "margin_vat", typeof(int));
        }
        /// <summary>
        /// Writes the same 37 values into _des_row by column name and leaves calculated_extra_cost
        /// out. The row should come from a table prepared by makeTableSchema so that every named
        /// column is present.
        /// </summary>
        public static void setTableData(ref DataRow _des_row, ObjOrderShop _src_obj)
        {
            KnUtil.setDataRowData(_des_row, "order_id", _src_obj.order_id);
            KnUtil.setDataRowData(_des_row, "shop_id", _src_obj.shop_id);
            KnUtil.setDataRowData(_des_row, "shop_name", _src_obj.shop_name);
            KnUtil.setDataRowData(_des_row, "shop_type_cd", _src_obj.shop_type_cd);
            KnUtil.setDataRowData(_des_row, "shop_cost", _src_obj.shop_cost);
            KnUtil.setDataRowData(_des_row, "shop_cost_tax_management_flag", _src_obj.shop_cost_tax_management_flag);
            KnUtil.setDataRowData(_des_row, "shop_cost_tax_amount", _src_obj.shop_cost_tax_amount);
            KnUtil.setDataRowData(_des_row, "shop_cost_tax_withholding_amount", _src_obj.shop_cost_tax_withholding_amount);
            KnUtil.setDataRowData(_des_row, "shop_use_point", _src_obj.shop_use_point);
            KnUtil.setDataRowData(_des_row, "shop_cost_pay_type_cd", _src_obj.shop_cost_pay_type_cd);
            KnUtil.setDataRowData(_des_row, "shop_cost_pay_step", _src_obj.shop_cost_pay_step);
            KnUtil.setDataRowData(_des_row, "shop_cost_company_support_amount", _src_obj.shop_cost_company_support_amount);
            KnUtil.setDataRowData(_des_row, "shop_cost_company_take_amount", _src_obj.shop_cost_company_take_amount);
            KnUtil.setDataRowData(_des_row, "shop_cost_memo", _src_obj.shop_cost_memo);
            KnUtil.setDataRowData(_des_row, "shop_order_fee", _src_obj.shop_order_fee);
            KnUtil.setDataRowData(_des_row, "shop_request_option", _src_obj.shop_request_option);
            KnUtil.setDataRowData(_des_row, "shop_request_time", _src_obj.shop_request_time);
            KnUtil.setDataRowData(_des_row, "shop_request_memo", _src_obj.shop_request_memo);
            KnUtil.setDataRowData(_des_row, "shop_biz_person_type_cd", _src_obj.shop_biz_person_type_cd);
            KnUtil.setDataRowData(_des_row, "shop_biz_person_id", _src_obj.shop_biz_person_id);
            KnUtil.setDataRowData(_des_row, "shop_config_flag", _src_obj.shop_config_flag);
            KnUtil.setDataRowData(_des_row, "charged_as", _src_obj.charged_as);
            KnUtil.setDataRowData(_des_row, "charged_by", _src_obj.charged_by);
            KnUtil.setDataRowData(_des_row, "basic_cost", _src_obj.basic_cost);
            KnUtil.setDataRowData(_des_row, "added_cost", _src_obj.added_cost);
            KnUtil.setDataRowData(_des_row, "extra_cost", _src_obj.extra_cost);
            KnUtil.setDataRowData(_des_row, "weekday_extra_cost", _src_obj.weekday_extra_cost);
            KnUtil.setDataRowData(_des_row, "time_extra_cost", _src_obj.time_extra_cost);
            KnUtil.setDataRowData(_des_row, "weather_extra_cost", _src_obj.weather_extra_cost);
            KnUtil.setDataRowData(_des_row, "pickup_extra_cost", _src_obj.pickup_extra_cost);
            KnUtil.setDataRowData(_des_row, "something_extra_cost", _src_obj.something_extra_cost);
            KnUtil.setDataRowData(_des_row, "something_extra_cost_memo", _src_obj.something_extra_cost_memo);
            KnUtil.setDataRowData(_des_row, "area_added_cost", _src_obj.area_added_cost);
            KnUtil.setDataRowData(_des_row, "area_extra_cost", _src_obj.area_extra_cost);
            KnUtil.setDataRowData(_des_row, "bind_discount_cost", _src_obj.bind_discount_cost);
            KnUtil.setDataRowData(_des_row, "margin_cost", _src_obj.margin_cost);
            KnUtil.setDataRowData(_des_row, "margin_vat", _src_obj.margin_vat);
        }

        /// <summary>
        /// Copies the persisted fields one by one from another instance; the strings are shared
        /// references, which strings' immutability makes harmless. calculated_extra_cost is not
        /// among the copied fields, so it keeps this instance's value. A null _obj throws
        /// NullReferenceException at the first read.
        /// </summary>
        public void setObj(ObjOrderShop _obj)
        {
            order_id = _obj.order_id;
            shop_id = _obj.shop_id;
            shop_name = _obj.shop_name;
            shop_type_cd = _obj.shop_type_cd;
            shop_cost = _obj.shop_cost;
            shop_cost_tax_management_flag = _obj.shop_cost_tax_management_flag;
            shop_cost_tax_amount = _obj.shop_cost_tax_amount;
            shop_cost_tax_withholding_amount = _obj.shop_cost_tax_withholding_amount;
            shop_use_point = _obj.shop_use_point;
            shop_cost_pay_type_cd = _obj.shop_cost_pay_type_cd;
            shop_cost_pay_step = _obj.shop_cost_pay_step;
            shop_cost_company_support_amount = _obj.shop_cost_company_support_amount;
            shop_cost_company_take_amount = _obj.shop_cost_company_take_amount;
            shop_cost_memo = _obj.shop_cost_memo;
            shop_order_fee = _obj.shop_order_fee;
            shop_request_option = _obj.shop_request_option;
            shop_request_time = _obj.shop_request_time;
            shop_request_memo = _obj.shop_request_memo;
            shop_biz_person_type_cd = _obj.shop_biz_person_type_cd;
            shop_biz_person_id = _obj.shop_biz_person_id;
            shop_config_flag = _obj.shop_config_flag;
            charged_as = _obj.charged_as;
            charged_by = _obj.charged_by;
            basic_cost = _obj.basic_cost;
            added_cost = _obj.added_cost;
            extra_cost = _obj.extra_cost;
            weekday_extra_cost = _obj.weekday_extra_cost;
            time_extra_cost = _obj.time_extra_cost;
            weather_extra_cost = _obj.weather_extra_cost;
            pickup_extra_cost = _obj.pickup_extra_cost;
            something_extra_cost = _obj.something_extra_cost;
            something_extra_cost_memo = _obj.something_extra_cost_memo;
            area_added_cost = _obj.area_added_cost;
            area_extra_cost = _obj.area_extra_cost;
            bind_discount_cost = _obj.bind_discount_cost;
            margin_cost = _obj.margin_cost;
            margin_vat = _obj.margin_vat;
        }
        /// <summary>
        /// Fills the fields from a result row by column name, then derives calculated_extra_cost
        /// from the surcharge fields just read.
        /// </summary>
        public void setObj(DataRow _dr)
        {            
            // A null row leaves every field as it was, including any values from an earlier
            // initObj.
            if (null == _dr)
                return;
            // The reads run in field order. If one throws, the fields before it hold the new row's
            // values, the fields after it keep their old values, and calculated_extra_cost is not
            // recomputed.
            try
            {
                order_id = KnUtil.getDataRowInt64(_dr, "order_id");
                shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
                shop_name = KnUtil.getDataRowString(_dr, "shop_name");
                shop_type_cd = KnUtil.getDataRowInt32(_dr, "shop_type_cd");
                shop_cost = KnUtil.getDataRowInt32(_dr, "shop_cost");
                shop_cost_tax_management_flag = KnUtil.getDataRowInt32(_dr, "shop_cost_tax_management_flag");
                shop_cost_tax_amount = KnUtil.getDataRowInt32(_dr, "shop_cost_tax_amount");
                shop_cost_tax_withholding_amount = KnUtil.getDataRowInt32(_dr, "shop_cost_tax_withholding_amount");
                shop_use_point = KnUtil.getDataRowInt32(_dr, "shop_use_point");
                shop_cost_pay_type_cd = KnUtil.getDataRowInt32(_dr, "shop_cost_pay_type_cd");
                shop_cost_pay_step = KnUtil.getDataRowInt32(_dr, "shop_cost_pay_step");
                shop_cost_company_support_amount = KnUtil.getDataRowInt32(_dr, "shop_cost_company_support_amount");
                shop_cost_company_take_amount = KnUtil.getDataRowInt32(_dr, "shop_cost_company_take_amount");
                shop_cost_memo = KnUtil.getDataRowString(_dr, "shop_cost_memo");
                shop_order_fee = KnUtil.getDataRowInt32(_dr, "shop_order_fee");
                shop_request_option = KnUtil.getDataRowInt32(_dr, "shop_request_option");
                shop_request_time = KnUtil.getDataRowInt32(_dr, "shop_request_time");
                shop_request_memo = KnUtil.getDataRowString(_dr, "shop_request_memo");
                shop_biz_person_type_cd = KnUtil.getDataRowInt32(_dr, "shop_biz_person_type_cd");
                shop_biz_person_id = KnUtil.getDataRowInt32(_dr, "shop_biz_person_id");
                shop_config_flag = KnUtil.getDataRowInt32(_dr, "shop_config_flag");
                charged_as = KnUtil.getDataRowInt32(_dr, "charged_as");
                charged_by = KnUtil.getDataRowInt32(_dr, "charged_by");
                basic_cost = KnUtil.getDataRowInt32(_dr, "basic_cost");
                added_cost = KnUtil.getDataRowInt32(_dr, "added_cost");
                extra_cost = KnUtil.getDataRowInt32(_dr, "extra_cost");
                weekday_extra_cost = KnUtil.getDataRowInt32(_dr, "weekday_extra_cost");
                time_extra_cost = KnUtil.getDataRowInt32(_dr, "time_extra_cost");
                weather_extra_cost = KnUtil.getDataRowInt32(_dr, "weather_extra_cost");
                pickup_extra_cost = KnUtil.getDataRowInt32(_dr, "pickup_extra_cost");
                something_extra_cost = KnUtil.getDataRowInt32(_dr, "something_extra_cost");
                something_extra_cost_memo = KnUtil.getDataRowString(_dr, "something_extra_cost_memo");
                area_added_cost = KnUtil.getDataRowInt32(_dr, "area_added_cost");
                area_extra_cost = KnUtil.getDataRowInt32(_dr, "area_extra_cost");
                bind_discount_cost = KnUtil.getDataRowInt32(_dr, "bind_discount_cost");
                margin_cost = KnUtil.getDataRowInt32(_dr, "margin_cost");
                margin_vat = KnUtil.getDataRowInt32(_dr, "margin_vat");

                // Example: extra 1000, weekday 500, time 0, weather 300, pickup 0 and something
                // 200 give 1000+500+0+300+0+200 = 2000. This is plain int addition, so in the
                // default unchecked context a total above int.MaxValue wraps instead of throwing.
                calculated_extra_cost =
                    extra_cost + weekday_extra_cost + time_extra_cost + weather_extra_cost +
                    pickup_extra_cost + something_extra_cost;
            }
            catch (Exception ex)
            {
                // Any exception from the reads goes to AppCore.detectException as message text
                // only and is not rethrown, so setObj returns normally whether the read was full
                // or partial.
                AppCore.detectException(ex.Message, false, false);
            }
        }
        
        /// <summary>
        /// Loads the cost detail for one order. It returns false only when an exception is caught
        /// here. It returns true otherwise, including when the connection does not open or the
        /// procedure returns no rows, and in both of those cases the fields stay at their initObj
        /// values.
        /// </summary>
        public bool loadOrderDeliveryCostDetailFromDB(long _order_id)
        {
            // Clearing first means a lookup that finds nothing leaves zeros and empty strings, not
            // the previous order's figures.
            initObj();            
            try
            {
                // The using block disposes the connection even when an exception escapes to the
                // catch below.
                using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
                {
                    // Both parameters are added on the opened connection before the procedure call
                    // that consumes them.
                    if (db.openDB())
                    {
                        // Each procedure call in these classes sends the current login key from
                        // AppCore.Instance as its first parameter.
                        db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        db.addParameter("order_id", _order_id);  
                        // setObj(DataRow) looks up columns by the field names, so the procedure's
                        // result must use those names; column order does not matter.
                        DataTable dt = db.execDatatableProcedure("csp_Shop_OrderDeliveryCostDetail");
                        // Only the first row is used and any further rows are ignored. A null or
                        // empty table leaves the cleared fields unchanged.
                        if (null != dt && 0 < dt.Rows.Count)
                        {
                            // This call also sets calculated_extra_cost, so after a load that
                            // finds a row it reflects that row's six surcharge columns.
                            setObj(dt.Rows[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for errors from getting, opening, querying or disposing the connection.
                // Errors while reading the row are caught inside setObj and do not arrive here.
                AppCore.detectException(ex.Message, false, false);
                return false;
            }
            return true;
        }
    }
}
