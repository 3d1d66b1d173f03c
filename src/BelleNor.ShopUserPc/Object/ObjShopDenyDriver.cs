/*
 * Maps one shop-to-driver restriction entry between an in-memory object, a DataTable row and
 * stored procedures. A caller builds a table with makeTableSchema, then fills each row with
 * setTableData. Rows read back from the database go into an object through setObj(DataRow).
 * saveToDB and deleteFromDB each open a connection, send the login key with a few fields to a
 * procedure, and turn the returned table into an ObjProcedureResult.
 */
using System;
using System.Data;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjShopDenyDriver
    {
        /// <summary>
        /// 상점 아이디
        /// </summary>
        public int shop_id;
        /// <summary>
        /// 배송기사 아이디
        /// </summary>
        public int deny_driver_id;
        /// <summary>
        /// 제한 사유
        /// </summary>
        public string deny_memo;
        /// <summary>
        /// 배송기사 업체명
        /// </summary>
        public string deny_driver_company_name;
        /// <summary>
        /// 배송기사 이름
        /// </summary>
        public string deny_driver_name;
        /// <summary>
        /// 등록자
        /// </summary>
        public string reg_person_name;
        /// <summary>
        /// 등록일
        /// </summary>
        public DateTime reg_datetime;

        public ObjShopDenyDriver()
        {
            // Every field starts from a known value (empty strings, zeros, DateTime.MinValue), so
            // an object that is never loaded has no null strings.
            initObj();
        }

        public void initObj()
        {
            shop_id = 0;
            deny_driver_id = 0;
            deny_memo = "";
            deny_driver_company_name = "";
            deny_driver_name = "";
            reg_person_name = "";
            reg_datetime = DateTime.MinValue;
        }

        /// <summary>
        /// 테이블 스키마 생성
        /// </summary>
        /// <param name="_des_table"></param>
        public static void makeTableSchema(ref DataTable _des_table)
        {
            // DataColumnCollection.Add throws DuplicateNameException when a column with that name
            // already exists, so this method must run only once per table.
            _des_table.Columns.Add("shop_id", typeof(int));
            _des_table.Columns.Add("deny_driver_id", typeof(int));
            _des_table.Columns.Add("deny_memo", typeof(string));
            _des_table.Columns.Add("deny_driver_company_name", typeof(string));
            _des_table.Columns.Add("deny_driver_name", typeof(string));
            _des_table.Columns.Add("reg_person_name", typeof(string));
            _des_table.Columns.Add("reg_datetime", typeof(DateTime));
        }

        /// <summary>
        /// 테이블 데이터 설정
        /// </summary>
        /// <param name="_des_row"></param>
        /// <param name="_src_obj"></param>
        public static void setTableData(ref DataRow _des_row, ObjShopDenyDriver _src_obj)
        {
            // Writes through the row indexer, which needs every column to exist already, so the
            // row must come from a table prepared by makeTableSchema.
            _des_row["shop_id"] = _src_obj.shop_id;
            _des_row["deny_driver_id"] = _src_obj.deny_driver_id;
            _des_row["deny_memo"] = _src_obj.deny_memo;
            _des_row["deny_driver_company_name"] = _src_obj.deny_driver_company_name;
            _des_row["deny_driver_name"] = _src_obj.deny_driver_name;
            _des_row["reg_person_name"] = _src_obj.reg_person_name;
            _des_row["reg_datetime"] = _src_obj.reg_datetime;
        }

        /// <summary>
        /// 다른 객체로부터 현재 객체 설정
        /// </summary>
        /// <param name="_obj"></param>
        public void setObj(ObjShopDenyDriver _obj)
        {
            // Strings are reference-copied, and DateTime and int are value types, so the two
            // objects end up holding equal values.
            shop_id = _obj.shop_id;
            deny_driver_id = _obj.deny_driver_id;
            deny_memo = _obj.deny_memo;
            deny_driver_company_name = _obj.deny_driver_company_name;
            deny_driver_name = _obj.deny_driver_name;
            reg_person_name = _obj.reg_person_name;
            reg_datetime = _obj.reg_datetime;
        }

        /// <summary>
        /// DataRow로부터 객체 설정
        /// </summary>
        /// <param name="_dr"></param>
        public void setObj(DataRow _dr)
        {
            // A null row leaves the object untouched instead of resetting it, so a caller that
            // needs defaults should call initObj first.
            if (null == _dr) return;

            try
            {
                // If a read throws partway through, the fields assigned before it keep their new
                // values and the rest keep their old ones.
                shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
                deny_driver_id = KnUtil.getDataRowInt32(_dr, "deny_driver_id");
                deny_memo = KnUtil.getDataRowString(_dr, "deny_memo");
                deny_driver_company_name = KnUtil.getDataRowString(_dr, "deny_driver_company_name");
                deny_driver_name = KnUtil.getDataRowString(_dr, "deny_driver_name");
                reg_person_name = KnUtil.getDataRowString(_dr, "reg_person_name");
                reg_datetime = KnUtil.getDataRowDateTime(_dr, "reg_datetime");
            }
            catch (Exception exp)
            {
                AppCore.detectException(exp.Message);
            }
        }

        /// <summary>
        /// DB에 저장
        /// </summary>
        /// <returns></returns>
        public ObjProcedureResult saveToDB()
        {
            // If the connection does not open, this result is returned exactly as constructed,
            // with setResult never called.
            ObjProcedureResult procres = new ObjProcedureResult(0, 0, "");
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (true == conn.openDB())
                    {
                        // Only shop_id, deny_driver_id and deny_memo go to the procedure, so the
                        // company name, driver name, registrant and date held in this object are
                        // not saved here.
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("shop_id", this.shop_id);
                        conn.addParameter("deny_driver_id", deny_driver_id);
                        conn.addParameter("deny_memo", deny_memo);

                        DataTable schema_table = conn.execDatatableProcedure("csp_ShopDenyDriver_ObjSave");
                        procres.setResult(schema_table);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                AppCore.detectException(ex.Message);
            }

            return procres;
        }

        /// <summary>
        /// DB에서 삭제
        /// </summary>
        /// <returns></returns>
        public ObjProcedureResult deleteFromDB(int deny_driver_id)
        {
            // The deny_driver_id parameter hides the field of the same name, so the driver being
            // removed is the argument and not this object's own value.
            ObjProcedureResult procres = new ObjProcedureResult(0, 0, "");
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (true == conn.openDB())
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        // The shop id comes from the logged-in user, not from this object's
                        // shop_id, so a delete always targets the current user's shop.
                        conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                        conn.addParameter("deny_driver_id", deny_driver_id);

                        DataTable schema_table = conn.execDatatableProcedure("csp_ShopDenyDriver_ObjDel");
                        procres.setResult(schema_table);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                AppCore.detectException(ex.Message);
            }

            return procres;
        }
    }
}
