/*
 * Holds one product line tied to a call_id and moves its values between ADO.NET tables and rows,
 * another instance, and a stored procedure. makeTableSchema prepares a DataTable with one column
 * per field, setTableData writes an instance into a row of such a table, and setObj(DataRow) reads
 * one back. saveToDB sends every field plus the logged-in user's login key to the procedure. Both
 * setObj overloads call initObj first, so a null source or a partial load leaves defaults (zero,
 * empty string) instead of values from an earlier load.
 */
using System;
using System.Data;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Object {
    public class ObjShopCallProduct {
        /// <summary>
        /// These column-name constants are for callers. The methods below spell column names as
        /// string literals, so renaming a column means editing both the constant and each literal.
        /// </summary>
        public const string db_col_display_index = "display_index";
        public const string db_col_view_seq = "view_seq";
        public const string db_col_shop_product_group_code = "shop_product_group_code";
        public const string db_col_shop_product_group_name = "shop_product_group_name";
        public const string db_col_shop_product_code = "shop_product_code";
        public const string db_col_shop_product_name = "shop_product_name";
        public const string db_col_shop_product_price = "shop_product_price";
        public const string db_col_shop_product_qty = "shop_product_qty";
        public const string db_col_shop_product_option_id = "shop_product_option_id";
        public const string db_col_shop_product_option_name = "shop_product_option_name";
        public const string db_col_shop_product_option_price = "shop_product_option_price";

        // 오브젝트 멤버 변수 선언 --Start
        public long call_id;
        public int view_seq;
        public string shop_product_group_code;
        public string shop_product_group_name;
        public string shop_product_code;
        public string shop_product_name;
        public string shop_product_memo;
        /// <summary>
        /// Prices and quantity are plain ints, matching the Int32 columns and parameters used
        /// below. Any total built from them is computed elsewhere.
        /// </summary>
        public int shop_product_price;
        public int shop_product_supply_price;
        public int shop_product_qty;
        public int shop_product_option_id;
        public string shop_product_option_name;
        public int shop_product_option_price;
        // 오브젝트 멤버 변수 선언 --End

        public ObjShopCallProduct() {
            // Runs initObj so a new instance starts with empty strings rather than nulls in its
            // string fields.
            initObj();
        }
        // 오브젝트 초기화(모든 멤버 초기화) --Start
        public void initObj() {
            // Resets all thirteen fields: numbers to zero and strings to empty. Both setObj
            // overloads call this before copying, which is what keeps stale values from surviving
            // a null or failed load.
            call_id = 0;
            view_seq = 0;
            shop_product_group_code = "";
            shop_product_group_name = "";
            shop_product_code = "";
            shop_product_name = "";
            shop_product_memo = "";
            shop_product_price = 0;
            shop_product_supply_price = 0;
            shop_product_qty = 0;
            shop_product_option_id = 0;
            shop_product_option_name = "";
            shop_product_option_price = 0;
        } // public void initObj() --End

        // Table 스키마 생성 --Start
        public static void makeTableSchema(ref System.Data.DataTable _des_table) {
            // A null table is ignored silently, with no columns added and no error raised.
            if(null == _des_table) { return; }

            // Column names and CLR types mirror the fields one for one: Int64 for call_id, Int32
            // for every numeric field, and String for text. The values setTableData writes
            // therefore match the column types.
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "call_id", typeof(System.Int64));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "view_seq", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_group_code", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_group_name", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_code", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_name", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_memo", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_price", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_supply_price", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_qty", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_option_id", typeof(System.Int32));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_option_name", typeof(System.String));
            Lanlabex.Utility.KnUtil.insureTableColumn(ref _des_table, "shop_product_option_price", typeof(System.Int32));
            
            // Every column of the table is made writable, including columns that existed before
            // this call. This lets setTableData write into rows of a table whose columns were
            // read-only.
            foreach(DataColumn dc in _des_table.Columns) {
                dc.ReadOnly = false;
            }
        } // public static void makeTableSchema(ref System.Data.DataTable _des_table) --End

        // 오브젝트 상호 대입 --Start
        public void setObj(ObjShopCallProduct _obj) {
            // The reset comes first, so setObj(null) leaves this instance fully cleared rather
            // than unchanged.
            initObj();
            if(null != _obj) {
                call_id = _obj.call_id;
                view_seq = _obj.view_seq;
                // Strings are copied by reference, but .NET strings are immutable, so later
                // changes to either instance do not affect the other.
                shop_product_group_code = _obj.shop_product_group_code;
                shop_product_group_name = _obj.shop_product_group_name;
                shop_product_code = _obj.shop_product_code;
                shop_product_name = _obj.shop_product_name;
                shop_product_memo = _obj.shop_product_memo;
                shop_product_price = _obj.shop_product_price;
                shop_product_supply_price = _obj.shop_product_supply_price;
                shop_product_qty = _obj.shop_product_qty;
                shop_product_option_id = _obj.shop_product_option_id;
                shop_product_option_name = _obj.shop_product_option_name;
                shop_product_option_price = _obj.shop_product_option_price;
            }
        } // public void setObj(ObjShopCallProduct _obj) --End
        
        public bool setObj(DataRow _dr) {
            initObj();
            // For a null row the fields are already reset by initObj, and false tells the caller
            // nothing was loaded.
            if(null == _dr) { return false; }
            // Fields are assigned in order. If a read throws partway, earlier fields keep their
            // loaded values and later ones stay at defaults. For example, a failure on
            // shop_product_price leaves call_id through shop_product_memo filled and the remaining
            // fields zero or empty, and the method returns false.
            try {
                call_id = Lanlabex.Utility.KnUtil.getDataRowInt64(_dr, "call_id");
                view_seq = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "view_seq");
                shop_product_group_code = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "shop_product_group_code");
                shop_product_group_name = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "shop_product_group_name");
                shop_product_code = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "shop_product_code");
                shop_product_name = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "shop_product_name");
                shop_product_memo = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "shop_product_memo");
                shop_product_price = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "shop_product_price");
                shop_product_supply_price = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "shop_product_supply_price");
                shop_product_qty = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "shop_product_qty");
                shop_product_option_id = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "shop_product_option_id");
                shop_product_option_name = Lanlabex.Utility.KnUtil.getDataRowString(_dr, "shop_product_option_name");
                shop_product_option_price = Lanlabex.Utility.KnUtil.getDataRowInt32(_dr, "shop_product_option_price");
            } catch(Exception _ex) {
                // Only the exception message is logged; the stack trace and the failing column
                // name are not kept.
                Snc.PcLibrary.KnLog.writeLog(_ex.Message);
                return false;
            }
            return true;
        } // public bool setObj(DataRow _dr) --End

        // 테이블 데이터 로우에 오브젝트 데이터 넣기 --Start
        public static void setTableData(ref System.Data.DataRow _des_row, ObjShopCallProduct _src_obj) {
            try {
                // BeginEdit and EndEdit group all the writes into one row edit. Because EndEdit
                // sits in finally, it runs even when a write throws, so a partly written row is
                // still ended as an edit.
                _des_row.BeginEdit();
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "view_seq", _src_obj.view_seq);
                // Writes target columns by name, so the row's table should already have these
                // columns, for example after makeTableSchema.
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "call_id", _src_obj.call_id);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "view_seq", _src_obj.view_seq);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_group_code", _src_obj.shop_product_group_code);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_group_name", _src_obj.shop_product_group_name);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_code", _src_obj.shop_product_code);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_name", _src_obj.shop_product_name);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_memo", _src_obj.shop_product_memo);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_price", _src_obj.shop_product_price);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_supply_price", _src_obj.shop_product_supply_price);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_qty", _src_obj.shop_product_qty);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_option_id", _src_obj.shop_product_option_id);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_option_name", _src_obj.shop_product_option_name);
                Lanlabex.Utility.KnUtil.setDataRowData(_des_row, "shop_product_option_price", _src_obj.shop_product_option_price);
            } catch(Exception _ex) {
                // Exceptions are logged and swallowed. The method returns void, so the caller gets
                // no signal that some columns were not written.
                Snc.PcLibrary.KnLog.writeLog(_ex.Message);
            } finally {
                _des_row.EndEdit();
            }
        } // public static void setTableData(ref System.Data.DataRow _des_row, ObjShopCallProduct _src_obj) --End

        // DB에 저장 --Start
        public bool saveToDB() {
            try {
                // The using block disposes the connection on every exit, including the return from
                // inside the if and any exception.
                using(ModelDBServer.MyDbConnection _dc = ModelDBServer.getConnection()) {
                    // If openDB returns false, control falls through to the final return false
                    // without logging anything. Callers cannot tell a failed open from a failed
                    // save.
                    if(_dc.openDB()) {
                        // login_key comes from the application-wide AppCore instance rather than
                        // from this object, so saving depends on the current login state.
                        _dc.addParameter("login_key", AppMain.AppCore.Instance.LoginUserLoginKey);
                        _dc.addParameter("call_id", call_id);
                        _dc.addParameter("view_seq", view_seq);
                        _dc.addParameter("shop_product_group_code", shop_product_group_code);
                        _dc.addParameter("shop_product_group_name", shop_product_group_name);
                        _dc.addParameter("shop_product_code", shop_product_code);
                        _dc.addParameter("shop_product_name", shop_product_name);
                        _dc.addParameter("shop_product_memo", shop_product_memo);
                        _dc.addParameter("shop_product_price", shop_product_price);
                        _dc.addParameter("shop_product_supply_price", shop_product_supply_price);
                        _dc.addParameter("shop_product_qty", shop_product_qty);
                        _dc.addParameter("shop_product_option_id", shop_product_option_id);
                        _dc.addParameter("shop_product_option_name", shop_product_option_name);
                        _dc.addParameter("shop_product_option_price", shop_product_option_price);
                        // The boolean from the procedure call is passed straight back as the save
                        // result. No field on this object is updated from the database.
                        return _dc.execNoneProcedure("csp_ShopCallProduct_ObjSave");
                    }
                }
            } catch(Exception _ex) {
                // Any exception while connecting, adding parameters or executing is logged here.
                // The method then falls through to return false.
                Snc.PcLibrary.KnLog.writeLog(_ex.Message);
            }
            return false;
        } // public bool saveToDB() --End
    }
}
