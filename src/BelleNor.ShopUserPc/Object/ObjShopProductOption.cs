/*
 * Holds one option of a shop product (name, extra price, memo), keyed by option id, shop and
 * product, and moves it between DataRows, copies and stored procedures. The constructor resets
 * every field, so strings start empty rather than null. loadFromDB fills the object through
 * setObj(DataRow) and reports success by the loaded option id. saveToDB and deleteToDB send the
 * current fields and return the procedure's outcome in an ObjProcedureResult, with the logged-in
 * user's key on each call.
 */
using System;
using System.Data;
using Snc.PcLibrary;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjShopProductOption
    {
        public int m_product_option_id;
        public int m_shop_id;
        public int m_shop_product_id;
        public string m_option_name;
        public int m_option_price;
        public string m_memo;

        public ObjShopProductOption()
        {
            initObj();
        }

        public void initObj()
        {
            m_product_option_id = 0;
            m_shop_id = 0;
            m_shop_product_id = 0;
            m_option_name = "";
            m_option_price = 0;
            m_memo = "";
        }

        /// <summary>
        /// DataTable.Columns.Add throws if a column with the same name already exists, so call this
        /// once, on a table that lacks these columns. The column names keep the m_ prefix of the
        /// fields.
        /// </summary>
        public static void makeTableSchema(ref DataTable _des_table)
        {
            _des_table.Columns.Add("m_product_option_id", typeof(int));
            _des_table.Columns.Add("m_shop_id", typeof(int));
            _des_table.Columns.Add("m_shop_product_id", typeof(int));
            _des_table.Columns.Add("m_option_name", typeof(string));
            _des_table.Columns.Add("m_option_price", typeof(int));
            _des_table.Columns.Add("m_memo", typeof(string));
        }

        public void setObj(ObjShopProductOption _obj)
        {
            m_product_option_id = _obj.m_product_option_id;
            m_shop_id = _obj.m_shop_id;
            m_shop_product_id = _obj.m_shop_product_id;
            m_option_name = _obj.m_option_name;
            m_option_price = _obj.m_option_price;
            m_memo = _obj.m_memo;
        }

        /// <summary>
        /// There is no try/catch here, so a failing read reaches the caller; inside loadFromDB it
        /// is caught there.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            if (_dr == null) return;
            m_product_option_id = KnUtil.getDataRowInt32(_dr, "product_option_id");
            m_shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
            m_shop_product_id = KnUtil.getDataRowInt32(_dr, "shop_product_id");
            m_option_name = KnUtil.getDataRowString(_dr, "option_name");
            m_option_price = KnUtil.getDataRowInt32(_dr, "option_price");
            m_memo = KnUtil.getDataRowString(_dr, "memo");
        }

        /// <summary>
        /// Sends every field, including m_product_option_id. The result stays (0, 0, "") if the
        /// connection does not open or an exception is caught.
        /// </summary>
        public ObjProcedureResult saveToDB()
        {
            ObjProcedureResult _result = new ObjProcedureResult(0, 0, "");
            try
            {
                using (ModelDBServer.MyDbConnection cn = ModelDBServer.getConnection())
                {
                    if (cn.openDB() == true)
                    {
                        cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        cn.addParameter("product_option_id", this.m_product_option_id);
                        cn.addParameter("shop_id", this.m_shop_id);
                        cn.addParameter("shop_product_id", this.m_shop_product_id);
                        cn.addParameter("option_name", this.m_option_name);
                        cn.addParameter("option_price", this.m_option_price);
                        cn.addParameter("memo", this.m_memo);

                        DataTable _table = cn.execDatatableProcedure("csp_ShopProductOption_ObjSave");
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
        /// Identifies the option by shop id and option id alone; no other field is sent.
        /// </summary>
        public ObjProcedureResult deleteToDB()
        {
            ObjProcedureResult _result = new ObjProcedureResult(0, 0, "");
            try
            {
                using (ModelDBServer.MyDbConnection _cn = ModelDBServer.getConnection())
                {
                    if (_cn.openDB() == true)
                    {
                        _cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        _cn.addParameter("shop_id", this.m_shop_id);
                        _cn.addParameter("product_option_id", this.m_product_option_id);

                        DataTable _table = _cn.execDatatableProcedure("csp_ShopProductOption_ObjDel");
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
        /// Resets first, so a missing row, an unopened connection or a caught exception all leave
        /// m_product_option_id at 0, and the method returns false. _obj_id is sent as product_id
        /// together with the logged-in shop, and only the first returned row is used. Example: if
        /// two rows come back and the first has option id 12, the object holds that first row and
        /// the result is true.
        /// </summary>
        public bool loadFromDB(int _obj_id)
        {
            initObj();
            try
            {
                using (ModelDBServer.MyDbConnection cn = ModelDBServer.getConnection())
                {
                    if (cn.openDB() == true)
                    {
                        cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        cn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        cn.addParameter("product_id", _obj_id);
                        DataTable _table = cn.execDatatableProcedure("csp_ShopProductOption_ObjLoad");
                        if (_table != null && 0 < _table.Rows.Count)
                        {
                            this.setObj(_table.Rows[0]);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                AppCore.detectException(_e.Message, false);
            }
            return (0 < m_product_option_id);
        }
    }
}
