/*
 * Represents one product of a shop, with price, discount, display order, keywords and flags,
 * mapped from DataRow columns that lack the m_ prefix. setObj loads a row. saveToDB sends every
 * field except the group name through one procedure, and deleteToDB sends only the ids. Two
 * view-order methods fetch a sequence number and change one product's position. Each database
 * method opens its own connection and passes the logged-in user's login key first.
 */
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using System;
using System.Data;
using System.Linq;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjShopProduct
    {
        public int m_product_id;
        public int m_shop_id;
        public int m_product_parent_id;
        public int m_product_type;
        public int m_product_group_id;
        /// <summary>
        /// Filled by setObj; saveToDB does not send it, and only m_product_group_id goes out.
        /// </summary>
        public string m_product_group_name;
        public string m_product_name;
        public int m_product_price;
        public int m_discount_percent;
        public int m_discount_amount;
        public int m_product_color;
        public string m_product_memo;
        public int m_view_seq;
        public string m_image_url;
        /// <summary>
        /// Five fixed keyword slots, each loaded and saved under its own column, keyword_00 through
        /// keyword_04.
        /// </summary>
        public string m_keyword_00;
        public string m_keyword_01;
        public string m_keyword_02;
        public string m_keyword_03;
        public string m_keyword_04;
        public int m_extra_flag;

        public ObjShopProduct()
        {
            initObj();
        }
        public void initObj()
        {
            m_product_id = 0;
            m_shop_id = 0;
            m_product_parent_id = 0;
            m_product_type = 0;
            m_product_group_id = 0;
            m_product_group_name = "";
            m_product_name = "";
            m_product_price = 0;
            m_discount_percent = 0;
            m_discount_amount = 0;
            m_product_color = 0;
            m_product_memo = "";
            m_view_seq = 0;
            m_image_url = "";
            m_keyword_00 = "";
            m_keyword_01 = "";
            m_keyword_02 = "";
            m_keyword_03 = "";
            m_keyword_04 = "";
            m_extra_flag = 0;
        }

        /// <summary>
        /// Resets all fields before reading, so a null row yields a blank product and no value from
        /// an earlier row survives. There is no try/catch here, so a failing column read reaches
        /// the caller with the object half filled.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            initObj();

            if (_dr == null)
                return;

            m_product_id = KnUtil.getDataRowInt32(_dr, "product_id");
            m_shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
            m_product_parent_id = KnUtil.getDataRowInt32(_dr, "product_parent_id");
            m_product_type = KnUtil.getDataRowInt32(_dr, "product_type");
            m_product_group_id = KnUtil.getDataRowInt32(_dr, "product_group_id");
            m_product_group_name = KnUtil.getDataRowString(_dr, "product_group_name");
            m_product_name = KnUtil.getDataRowString(_dr, "product_name");
            m_product_price = KnUtil.getDataRowInt32(_dr, "product_price");
            m_discount_percent = KnUtil.getDataRowInt32(_dr, "discount_percent");
            m_discount_amount = KnUtil.getDataRowInt32(_dr, "discount_amount");
            m_product_color = KnUtil.getDataRowInt32(_dr, "product_color");
            m_product_memo = KnUtil.getDataRowString(_dr, "product_memo");
            m_view_seq = KnUtil.getDataRowInt32(_dr, "view_seq");
            m_image_url = KnUtil.getDataRowString(_dr, "image_url");
            m_keyword_00 = KnUtil.getDataRowString(_dr, "keyword_00");
            m_keyword_01 = KnUtil.getDataRowString(_dr, "keyword_01");
            m_keyword_02 = KnUtil.getDataRowString(_dr, "keyword_02");
            m_keyword_03 = KnUtil.getDataRowString(_dr, "keyword_03");
            m_keyword_04 = KnUtil.getDataRowString(_dr, "keyword_04");
            m_extra_flag = KnUtil.getDataRowInt32(_dr, "extra_flag");
        }

        /// <summary>
        /// If openDB fails, or an exception is caught and only its message logged, the returned
        /// result is the freshly constructed one and setResult is never called.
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
                        _conn.addParameter("product_id", m_product_id);
                        _conn.addParameter("shop_id", m_shop_id);
                        _conn.addParameter("product_parent_id", m_product_parent_id);
                        _conn.addParameter("product_type", m_product_type);
                        _conn.addParameter("product_group_id", m_product_group_id);
                        _conn.addParameter("product_name", m_product_name);
                        _conn.addParameter("product_price", m_product_price);
                        _conn.addParameter("discount_percent", m_discount_percent);
                        _conn.addParameter("discount_amount", m_discount_amount);
                        _conn.addParameter("product_color", m_product_color);
                        _conn.addParameter("product_memo", m_product_memo);
                        _conn.addParameter("view_seq", m_view_seq);
                        _conn.addParameter("image_url", m_image_url);
                        _conn.addParameter("keyword_00", m_keyword_00);
                        _conn.addParameter("keyword_01", m_keyword_01);
                        _conn.addParameter("keyword_02", m_keyword_02);
                        _conn.addParameter("keyword_03", m_keyword_03);
                        _conn.addParameter("keyword_04", m_keyword_04);
                        _conn.addParameter("extra_flag", m_extra_flag);

                        DataTable _dt = _conn.execDatatableProcedure("csp_ShopProduct_ObjSave");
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
        /// Sends only product_id and shop_id; the other fields are ignored.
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
                        _conn.addParameter("product_id", m_product_id);
                        _conn.addParameter("shop_id", m_shop_id);

                        DataTable _dt = _conn.execDatatableProcedure("csp_ShopProduct_ObjDel");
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
        /// Sends only the login key, not this product's ids, and stores the first column of the
        /// first row in m_view_seq. It returns true when the open fails or no row comes back,
        /// leaving m_view_seq unchanged. It returns false only when an exception is caught, and
        /// that exception goes to KnDevexpressFunc rather than AppCore.
        /// </summary>
        public bool loadViewSeqFromDB()
        {
            try
            {
                using (var _conn = ModelDBServer.getConnection())
                {
                    if (_conn.openDB())
                    {
                        _conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        DataTable _dt = _conn.execDatatableProcedure("csp_ShopProduct_seq");

                        if (_dt != null && 0 < _dt.Rows.Count)
                        {
                            // Going through ToString means the cell's type does not matter: a
                            // stored 7 or "7" both give 7. A DBNull cell becomes "", so
                            // Convert.ToInt32 throws FormatException, which the catch turns into
                            // false.
                            m_view_seq = Convert.ToInt32(_dt.Rows[0][0].ToString());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                KnDevexpressFunc.detectException(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends only the ids and the current m_view_seq, so set m_view_seq before calling; other
        /// edits still need saveToDB.
        /// </summary>
        public ObjProcedureResult saveViewSeqToDB()
        {
            ObjProcedureResult _proc = new ObjProcedureResult();
            try
            {
                using (ModelDBServer.MyDbConnection _conn = ModelDBServer.getConnection())
                {
                    if (_conn.openDB())
                    {
                        _conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        _conn.addParameter("product_id", m_product_id);
                        _conn.addParameter("shop_id", m_shop_id);
                        _conn.addParameter("view_seq", m_view_seq);

                        DataTable _dt = _conn.execDatatableProcedure("csp_ShopProduct_Seq_Change");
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
