/*
 * Wraps one delivery memo row for a shop and moves it between memory, a DataTable layout and
 * stored procedures. Callers fill the three public fields, either directly or by copying another
 * instance with setObj, and then call saveToDB or deleteToDB. Each of those opens its own
 * connection, sends the logged-in user's login key along with the ids, and hands the returned
 * table to an ObjProcedureResult.
 */
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using System;
using System.Data;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjShopDeliveryMemo
    {
        public int m_shop_id;
        public int m_delivery_memo_id;
        public string m_delivery_memo;

        public ObjShopDeliveryMemo()
        {
            initObj();
        }
        /// <summary>
        /// Sets both ids to zero and the memo to an empty string; the constructor runs it, so
        /// strings start out non-null.
        /// </summary>
        public void initObj()
        {
            m_shop_id = 0;
            m_delivery_memo_id = 0;
            m_delivery_memo = "";
        }
        /// <summary>
        /// Adds three columns to the caller's table, named after the fields including the m_
        /// prefix; calling it twice on one table throws DuplicateNameException because the names
        /// repeat.
        /// </summary>
        public static void makeTableSchema(ref DataTable _des_table)
        {
            _des_table.Columns.Add("m_shop_id", typeof(int));
            _des_table.Columns.Add("m_delivery_memo_id", typeof(int));
            _des_table.Columns.Add("m_delivery_memo", typeof(string));
        }
        /// <summary>
        /// Copies field by field; a null _obj throws NullReferenceException before any field
        /// changes.
        /// </summary>
        public void setObj(ObjShopDeliveryMemo _obj)
        {
            m_shop_id = _obj.m_shop_id;
            m_delivery_memo_id = _obj.m_delivery_memo_id;
            m_delivery_memo = _obj.m_delivery_memo;
        }
        /// <summary>
        /// If openDB returns false, or an exception is caught and only its message logged, the
        /// caller still gets the freshly constructed result, with setResult never reached.
        /// </summary>
        public ObjProcedureResult saveToDB()
        {
            ObjProcedureResult _proc = new ObjProcedureResult();
            try
            {
                using (ModelDBServer.MyDbConnection _conn = ModelDBServer.getConnection())
                {
                    if (_conn.openDB())
                    {
                        _conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        _conn.addParameter("delivery_memo_id", m_delivery_memo_id);
                        _conn.addParameter("shop_id", m_shop_id);
                        _conn.addParameter("delivery_memo", m_delivery_memo);

                        DataTable _dt = _conn.execDatatableProcedure("csp_ShopDeliveryMemo_ObjSave");
                        _proc.setResult(_dt);
                    }
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message);
            }
            return _proc;
        }
        /// <summary>
        /// Sends only the two ids, not the memo text.
        /// </summary>
        public ObjProcedureResult deleteToDB()
        {
            ObjProcedureResult _proc = new ObjProcedureResult();
            try
            {
                using (ModelDBServer.MyDbConnection _conn = ModelDBServer.getConnection())
                {
                    if (_conn.openDB())
                    {
                        _conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        _conn.addParameter("delivery_memo_id", m_delivery_memo_id);
                        _conn.addParameter("shop_id", m_shop_id);

                        DataTable _dt = _conn.execDatatableProcedure("csp_ShopDeliveryMemo_ObjDel");
                        _proc.setResult(_dt);
                    }
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message);
            }
            return _proc;
        }
    }
}
