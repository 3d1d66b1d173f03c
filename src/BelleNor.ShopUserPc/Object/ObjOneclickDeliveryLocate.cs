/*
 * Holds one delivery area (name, base fee, memo, ARS number) along with its position and colour in
 * a table layout. It moves that data between DataTable rows, in-memory copies and database stored
 * procedures. makeTableSchema prepares a grid table and setTableData fills a row from an instance,
 * storing the instance itself in source_object so a selected row leads back to its object;
 * setObj(DataRow) goes the other way. getSaveValidCheckMessage is the check before adding: the two
 * add methods register the area under a company or a shop, while saveToDB writes the name, fee and
 * layout values. Every database call carries the logged-in user's login key.
 */
using System;
using System.Data;
using Snc.PcLibrary;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjOneclickDeliveryLocate
    {
        public string m_locate_name;
        public int m_delivery_cost;
        public string m_memo;
        public string m_ars_number;
        public int m_table_x;
        public int m_table_y;
        public int m_table_color;

        /// <summary>
        /// Call this on a fresh instance before validating it. There is no constructor, so the
        /// string fields start as null, and getSaveValidCheckMessage reads m_locate_name.Length.
        /// </summary>
        public void initObj()
        {
            this.m_locate_name = "";
            this.m_delivery_cost = 0;
            this.m_memo = "";
            this.m_ars_number = "";
            this.m_table_x = 0;
            this.m_table_y = 0;
            this.m_table_color = 0;
        }

        /// <summary>
        /// Column names are the field names without the m_ prefix, the same names setObj(DataRow)
        /// reads. source_object is typed object so it can hold the instance reference that
        /// setTableData stores.
        /// </summary>
        public static void makeTableSchema(ref DataTable _des_table)
        {
            KnUtil.insureTableColumn(ref _des_table, "locate_name", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "delivery_cost", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "memo", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "ars_number", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "table_x", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "table_y", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "table_color", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "source_object", typeof(object));
        }
        
        /// <summary>
        /// The row must come from a table prepared by makeTableSchema, because every column is
        /// addressed by name. The row keeps a reference to _src_obj rather than a copy, so later
        /// edits to the object reach the other columns only when this runs again.
        /// </summary>
        public static void setTableData(ref DataRow _des_row, ObjOneclickDeliveryLocate _src_obj)
        {
            _des_row["locate_name"] = _src_obj.m_locate_name;
            _des_row["delivery_cost"] = _src_obj.m_delivery_cost;
            _des_row["memo"] = _src_obj.m_memo;
            _des_row["ars_number"] = _src_obj.m_ars_number;
            _des_row["table_x"] = _src_obj.m_table_x;
            _des_row["table_y"] = _src_obj.m_table_y;
            _des_row["table_color"] = _src_obj.m_table_color;
            _des_row["source_object"] = _src_obj;
        }

        /// <summary>
        /// Returns the message of the first failing check, or null when both pass; the name is
        /// checked before the fee. Example: an empty name with fee 0 returns the area-name prompt,
        /// and a filled name with fee 0 returns the base-fee prompt. A negative fee passes, since
        /// only zero is rejected.
        /// </summary>
        public string getSaveValidCheckMessage()
        {
            if (m_locate_name.Length == 0)
            {
                return "지역명을 입력 해 주십시오";
            }
            if (m_delivery_cost == 0)
            {
                return "기본요금 값을 입력 해 주십시오";
            }
            return null;
        }

        /// <summary>
        /// Copies only the name, fee, memo and ARS number; m_table_x, m_table_y and m_table_color
        /// keep this instance's own values.
        /// </summary>
        public void setObj(ObjOneclickDeliveryLocate _obj)
        {
            this.m_locate_name = _obj.m_locate_name;
            this.m_delivery_cost = _obj.m_delivery_cost;
            this.m_memo = _obj.m_memo;
            this.m_ars_number = _obj.m_ars_number;
        }

        /// <summary>
        /// A null row leaves every field unchanged. If a read throws, the error goes to
        /// AppCore.detectException, and fields assigned before the failing column keep their new
        /// values.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            if (_dr == null) return;
            try
            {
                this.m_locate_name = KnUtil.getDataRowString(_dr, "locate_name");
                this.m_delivery_cost = KnUtil.getDataRowInt32(_dr, "delivery_cost");
                this.m_memo = KnUtil.getDataRowString(_dr, "memo");
                this.m_ars_number = KnUtil.getDataRowString(_dr, "ars_number");
                this.m_table_x = KnUtil.getDataRowInt32(_dr, "table_x");
                this.m_table_y = KnUtil.getDataRowInt32(_dr, "table_y");
                this.m_table_color = KnUtil.getDataRowInt32(_dr, "table_color");
            }
            catch (Exception _e)
            {
                AppCore.detectException(_e.Message, false);
            }
        }

        /// <summary>
        /// The result starts as (0, 0, "") and is returned unchanged when the connection does not
        /// open or an exception is caught. Callers therefore judge success only from what setResult
        /// stored.
        /// </summary>
        public ObjProcedureResult addCompanyOneclickDeliveryLocateToDB(int _company_id)
        {
            ObjProcedureResult _result = new ObjProcedureResult(0, 0, "");
            try
            {
                using (ModelDBServer.MyDbConnection cn = ModelDBServer.getConnection())
                {
                    if (cn.openDB() == true)
                    {
                        cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        cn.addParameter("company_id", _company_id);
                        cn.addParameter("locate_name", this.m_locate_name);
                        cn.addParameter("delivery_cost", this.m_delivery_cost);
                        cn.addParameter("memo", this.m_memo);
                        cn.addParameter("ars_number", this.m_ars_number);

                        DataTable _table = cn.execDatatableProcedure("csp_CompanyOneclickDeliveryLocate_ObjAdd");
                        _result.setResult(_table);
                    }
                }
            }
            catch (Exception _e)
            {
                AppCore.detectException(_e.Message, false);
            }
            return _result;
        }

        /// <summary>
        /// Same call sequence as the company version, but keyed by shop_id and sent to the shop
        /// procedure; the layout fields are not sent by either add method.
        /// </summary>
        public ObjProcedureResult addShopOneclickDeliveryLocateToDB(int _shop_id)
        {
            ObjProcedureResult _result = new ObjProcedureResult(0, 0, "");
            try
            {
                using (ModelDBServer.MyDbConnection cn = ModelDBServer.getConnection())
                {
                    if (cn.openDB() == true)
                    {
                        cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        cn.addParameter("shop_id", _shop_id);
                        cn.addParameter("locate_name", this.m_locate_name);
                        cn.addParameter("delivery_cost", this.m_delivery_cost);
                        cn.addParameter("memo", this.m_memo);
                        cn.addParameter("ars_number", this.m_ars_number);

                        DataTable _table = cn.execDatatableProcedure("csp_ShopOneclickDeliveryLocate_ObjAdd");
                        _result.setResult(_table);
                    }
                }
            }
            catch (Exception _e)
            {
                AppCore.detectException(_e.Message, false);
            }
            return _result;
        }

        /// <summary>
        /// Sends the name, fee and layout position and colour only; memo and ARS number are not
        /// passed. Nothing is returned and failures are only written to KnLog, so a caller cannot
        /// tell whether the save took place.
        /// </summary>
        public void saveToDB()
        {
            try
            {
                using (ModelDBServer.MyDbConnection cn = ModelDBServer.getConnection())
                {
                    if (cn.openDB() == true)
                    {
                        cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        cn.addParameter("locate_name", this.m_locate_name);
                        cn.addParameter("delivery_cost", this.m_delivery_cost);
                        cn.addParameter("table_x", this.m_table_x);
                        cn.addParameter("table_y", this.m_table_y);
                        cn.addParameter("table_color", this.m_table_color);

                        cn.execNoneProcedure("csp_ShopOneclickDeliveryLocate_ObjSave2");
                    }
                }
            }
            catch (Exception _e)
            {
                KnLog.writeLog(_e.Message);
            }
        }
    }
}
