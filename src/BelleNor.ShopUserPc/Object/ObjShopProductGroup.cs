/*
 * Models a product group that can sit under a parent group, with a memo and a display order.
 * Instances are filled by copying another instance or a DataRow, and saveToDB and deleteToDB write
 * through their own connections with the login key. The two static loaders build lists for the
 * logged-in user's shop: one for top-level groups and one for the children of a given parent id.
 */
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjShopProductGroup
    {
        /// <summary>
        /// These match the column names setObj reads for the id and the name.
        /// </summary>
        public const string db_product_group_id = "product_group_id";
        public const string db_product_group_name = "product_group_name";

        public int m_product_group_id;
        public int m_shop_id;
        public int m_product_group_parent_id;
        public string m_product_group_name;
        public string m_product_group_memo;
        public int m_view_seq;

        public ObjShopProductGroup()
        {
            initObj();
        }
        public void initObj()
        {
            m_product_group_id = 0;
            m_shop_id = 0;
            m_product_group_parent_id = 0;
            m_product_group_name = "";
            m_product_group_memo = "";
            m_view_seq = 0;
        }
        /// <summary>
        /// These column names carry the m_ prefix, unlike the procedure result columns, so rows
        /// from one table do not map onto the other by name. Calling it twice on one table throws
        /// DuplicateNameException.
        /// </summary>
        public static void makeTableSchema(ref DataTable _des_table)
        {
            _des_table.Columns.Add("m_product_group_id", typeof(int));
            _des_table.Columns.Add("m_shop_id", typeof(int));
            _des_table.Columns.Add("m_product_group_parent_id", typeof(int));
            _des_table.Columns.Add("m_product_group_name", typeof(string));
            _des_table.Columns.Add("m_product_group_memo", typeof(string));
            _des_table.Columns.Add("m_view_seq", typeof(string));
        }
        /// <summary>
        /// Copies all six fields; a null _obj throws NullReferenceException.
        /// </summary>
        public void setObj(ObjShopProductGroup _obj)
        {
            m_product_group_id = _obj.m_product_group_id;
            m_shop_id = _obj.m_shop_id;
            m_product_group_parent_id = _obj.m_product_group_parent_id;
            m_product_group_name = _obj.m_product_group_name;
            m_product_group_memo = _obj.m_product_group_memo;
            m_view_seq = _obj.m_view_seq;
        }
        /// <summary>
        /// Does not reset fields first, so a null row leaves the object unchanged. The static
        /// loaders give each row a fresh instance, so nothing carries over there.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            if (_dr == null)
                return;

            m_product_group_id = KnUtil.getDataRowInt32(_dr, "product_group_id");
            m_shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
            m_product_group_parent_id = KnUtil.getDataRowInt32(_dr, "product_group_parent_id");
            m_product_group_name = KnUtil.getDataRowString(_dr, "product_group_name");
            m_product_group_memo = KnUtil.getDataRowString(_dr, "product_group_memo");
            m_view_seq = KnUtil.getDataRowInt32(_dr, "view_seq");
        }
        /// <summary>
        /// On a failed open or a caught exception, the returned result is the freshly constructed
        /// one.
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
                        _conn.addParameter("product_group_id", m_product_group_id);
                        _conn.addParameter("shop_id", m_shop_id);
                        _conn.addParameter("product_group_parent_id", m_product_group_parent_id);
                        _conn.addParameter("product_group_name", m_product_group_name);
                        _conn.addParameter("product_group_memo", m_product_group_memo);
                        _conn.addParameter("view_seq", m_view_seq);

                        DataTable _dt = _conn.execDatatableProcedure("csp_ShopProductGroup_ObjSave");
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
        /// Sends only the group id and shop id.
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
                        _conn.addParameter("product_group_id", m_product_group_id);
                        _conn.addParameter("shop_id", m_shop_id);

                        DataTable _dt = _conn.execDatatableProcedure("csp_ShopProductGroup_ObjDel");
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
        /// Uses AppCore.Instance.LoginUserShopID as the shop, not any instance field. There is no
        /// try/catch, so a connection or procedure error reaches the caller. A failed open or a
        /// null table returns an empty list.
        /// </summary>
        public static List<ObjShopProductGroup> loadShopProductGroupList()
        {
            var list = new List<ObjShopProductGroup>();
            using (var _conn = ModelDBServer.getConnection())
            {
                if (_conn.openDB())
                {
                    _conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    _conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    DataTable _dt = _conn.execDatatableProcedure("csp_ShopProductGroupmajor_list");

                    if (_dt != null)
                    {
                        foreach (DataRow _dr in _dt.Rows)
                        {
                            var obj = new ObjShopProductGroup();
                            obj.setObj(_dr);
                            list.Add(obj);
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Same flow as the top-level loader, but also sends _parent_group_id as
        /// product_group_parent_id; rows are mapped in table order, one new instance each.
        /// </summary>
        public static List<ObjShopProductGroup> loadShopProductGroupMinorList(int _parent_group_id)
        {
            var list = new List<ObjShopProductGroup>();
            using (var _conn = ModelDBServer.getConnection())
            {
                if (_conn.openDB())
                {
                    _conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    _conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    _conn.addParameter("product_group_parent_id", _parent_group_id);
                    DataTable _dt = _conn.execDatatableProcedure("csp_ShopProductGroupminor_list");

                    if (_dt != null)
                    {
                        foreach (DataRow _dr in _dt.Rows)
                        {
                            var obj = new ObjShopProductGroup();
                            obj.setObj(_dr);
                            list.Add(obj);
                        }
                    }
                }
            }
            return list;
        }
    }



}
