/*
 * Represents one talk message between company, driver and shop, and moves it between the database,
 * DataRow/DataTable form and the UI. The direction set at construction selects which stored
 * procedure loadFromDB and saveToDB call, so it must be right before either is used; only
 * shop-sent directions can be saved. setObj fills the fields from another message or from a query
 * row, and makeTableSchema and setTableData build and fill a matching table. The static helpers
 * turn a direction or config flag into an icon or display text.
 */
using System;
using System.Data;
using System.Drawing;
using Lanlabex.Utility;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Helper;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Properties;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjTalkMessage
    {
        /// <summary>
        /// 메시지 수신 대상을 결정한다.
        /// </summary>
        public enum MESSAGE_DIRECTION
        {
            /// <summary>
            /// These display names are what getMessageDirectionString returns through
            /// GetEnumDisplayName.
            /// </summary>
            [ReceiptJsonReader.Attribute.EnumDisplayName("대리점▶기사")]
            COMPANY_TO_DRIVER = 0,
            [ReceiptJsonReader.Attribute.EnumDisplayName("대리점▶상점")]
            COMPANY_TO_SHOP = 1,
            [ReceiptJsonReader.Attribute.EnumDisplayName("기사▶대리점")]
            DRIVER_TO_COMPANY = 2,
            [ReceiptJsonReader.Attribute.EnumDisplayName("기사▶상점")]
            DRIVER_TO_SHOP = 3,
            [ReceiptJsonReader.Attribute.EnumDisplayName("상점▶대리점")]
            SHOP_TO_COMPANY = 4,
            [ReceiptJsonReader.Attribute.EnumDisplayName("상점▶기사")]
            SHOP_TO_DRIVER = 5,
            [ReceiptJsonReader.Attribute.EnumDisplayName("대리점공지")]
            NOTICE_COMPANY = 6, 
            [ReceiptJsonReader.Attribute.EnumDisplayName("기사공지")]
            NOTICE_DRIVER = 7, 
            [ReceiptJsonReader.Attribute.EnumDisplayName("상점공지")]
            NOTICE_SHOP = 8
        };

        /// <summary>
        /// 메시지 수신 대상을 결정한다.
        /// </summary>
        public enum MESSAGE_TYPE_CD
        {
            TO_TARGET = 0,  // 지정 업체의 지정 사용자
            IN_COMPANY = 1, // 지정 업체의 모든 사용자
            INCLUDE_SUB_COMPANY = 2,        // 지정 업체 및 산하 업체들의 모든 사용자
            TO_POPUP = 3    // 지정 업체 전체에 팝업 노출
        };

        /// <summary>
        /// Only value 1 is defined, so the default message_config_flag of 0 gives an empty string
        /// from getMessageConfigFlagString.
        /// </summary>
        public enum MESSAGE_CONFIG_FLAG
        {
            [ReceiptJsonReader.Attribute.EnumDisplayName("적립금 이동")]
            MOVE_CASH = 1
        };
        //==========================================================
        private MESSAGE_DIRECTION message_direction;
        /// <summary>
        /// The direction chooses the stored procedure in loadFromDB and saveToDB. setObj(DataRow)
        /// never reads it, so loading from a row keeps the direction set at construction.
        /// </summary>
        public MESSAGE_DIRECTION MessageDirection { get => message_direction; set => message_direction = value; }
        public Int64 nid;
        public int from_id, from_user_id;
        public int to_id, to_user_id;
        /// <summary>
        /// Kept as a raw int rather than MESSAGE_TYPE_CD, so whatever integer a row or caller
        /// supplies is stored and sent as is.
        /// </summary>
        public int message_type_cd;
        public string message_head, message_body;
        public int is_read;
        public int read_user_id;
        public string read_user_name;
        public DateTime read_datetime;
        public int reg_user_id;
        public string reg_user_name;
        public DateTime reg_datetime;
        public string company_name;
        public int message_config_flag;    // 상점설정에... 적립금표현여부...를 위한 추가. 메시지에 표기된다.

        public ObjTalkMessage()
        {
            initObj();
        }

        public ObjTalkMessage(MESSAGE_DIRECTION _direction)
        {
            initObj(_direction);
        }

        public void initObj(MESSAGE_DIRECTION? _direction = null)
        {
            // With no argument the direction falls back to COMPANY_TO_DRIVER. Strings are reset to
            // empty and dates to DateTime.MinValue, so an unset field reads as empty rather than
            // null.
            MessageDirection = _direction != null ? (MESSAGE_DIRECTION)_direction : MESSAGE_DIRECTION.COMPANY_TO_DRIVER;       // 각 생성자에서 인자가 선언됨

            nid = 0;
            from_id = 0;
            from_user_id = 0;
            to_id = 0;
            to_user_id = 0;
            message_type_cd = 0;
            message_head = "";
            message_body = "";
            is_read = 0;
            read_user_id = 0;
            read_user_name = "";
            read_datetime = DateTime.MinValue;
            reg_user_id = 0;
            reg_user_name = "";
            reg_datetime = DateTime.MinValue;
            company_name = "";
            message_config_flag = 0;
        }

        public void setObj(ObjTalkMessage _obj)
        {
            // All fields except company_name are copied; company_name keeps this object's current
            // value.
            MessageDirection = _obj.message_direction;

            nid = _obj.nid;
            from_id = _obj.from_id;
            from_user_id = _obj.from_user_id;
            to_id = _obj.to_id;
            to_user_id = _obj.to_user_id;
            message_type_cd = _obj.message_type_cd;
            message_head = _obj.message_head;
            message_body = _obj.message_body;
            is_read = _obj.is_read;
            read_user_id = _obj.read_user_id;
            read_user_name = _obj.read_user_name;
            read_datetime = _obj.read_datetime;
            reg_user_id = _obj.reg_user_id;
            reg_user_name = _obj.reg_user_name;
            reg_datetime = _obj.reg_datetime;
            message_config_flag = _obj.message_config_flag;
        }

        public void setObj(DataRow _dr)
        {
            // A null row leaves every field as it was.
            if (_dr == null)
                return;

            // company_name and message_direction are not read from the row, so they keep their
            // prior values.
            nid = _dr.getDataRowInt64("nid");
            from_id = _dr.getDataRowInt32("from_id");
            from_user_id = _dr.getDataRowInt32("from_user_id");
            to_id = _dr.getDataRowInt32("to_id");
            to_user_id = _dr.getDataRowInt32("to_user_id");
            message_type_cd = _dr.getDataRowInt32("message_type_cd");
            message_head = _dr.getDataRowString("message_head");
            message_body = _dr.getDataRowString("message_body");
            is_read = _dr.getDataRowInt32("is_read");
            read_user_id = _dr.getDataRowInt32("read_user_id");
            read_user_name = _dr.getDataRowString("read_user_name");
            read_datetime = _dr.getDataRowDateTime("read_datetime");
            reg_user_id = _dr.getDataRowInt32("reg_user_id");
            reg_user_name = _dr.getDataRowString("reg_user_name");
            reg_datetime = _dr.getDataRowDateTime("reg_datetime");
            message_config_flag = _dr.getDataRowInt32("message_config_flag");
        }

        public bool loadFromDB(Int64 _obj_id)
        {
            // An id of 0 or less returns false before any connection is opened and leaves the
            // object unchanged.
            if (0 >= _obj_id)
                return false;

            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == true)
                    {
                        // login_key and nid are bound before the procedure is chosen, so every
                        // loadable direction gets the same two parameters.
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("nid", _obj_id);

                        String story = "";
                        // Only the six person-to-person directions have a load procedure. The
                        // three NOTICE directions leave story empty, so no query runs.
                        switch (message_direction)
                        {
                            case MESSAGE_DIRECTION.COMPANY_TO_DRIVER: story = "csp_TalkMessageCompanyToDriver_ObjLoad"; break;
                            case MESSAGE_DIRECTION.COMPANY_TO_SHOP: story = "csp_TalkMessageCompanyToShop_ObjLoad"; break;
                            case MESSAGE_DIRECTION.DRIVER_TO_COMPANY: story = "csp_TalkMessageDriverToCompany_ObjLoad"; break;
                            case MESSAGE_DIRECTION.DRIVER_TO_SHOP: story = "csp_TalkMessageDriverToShop_ObjLoad"; break;
                            case MESSAGE_DIRECTION.SHOP_TO_COMPANY: story = "csp_TalkMessageShopToCompany_ObjLoad"; break;
                            case MESSAGE_DIRECTION.SHOP_TO_DRIVER: story = "csp_TalkMessageShopToDriver_ObjLoad"; break;
                        }
                        if ("" != story)
                        {
                            DataTable dataTable = conn.execDatatableProcedure(story);
                            // Only the first row is used; a null or empty table leaves the fields
                            // unchanged.
                            if (dataTable != null && 0 < dataTable.Rows.Count)
                                setObj(dataTable.Rows[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported by its message only and not rethrown, so the method
                // still returns a result based on nid.
                AppCore.detectException(ex.Message);
            }
            // Success is judged from nid after the call, not from whether a row arrived. For
            // example, a fresh object (nid 0) with no matching row returns false.
            return 0 < nid;
        }

        public ObjProcedureResult saveToDB()
        {
            // A default result is returned unchanged when the direction has no save procedure,
            // when the connection does not open, or when an exception is caught.
            ObjProcedureResult result = new ObjProcedureResult();
            String story = "";
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == true)
                    {
                        // Only SHOP_TO_COMPANY and SHOP_TO_DRIVER can be saved, and each binds its
                        // own parameter set; every other direction skips the query.
                        switch (message_direction)
                        {
                            case MESSAGE_DIRECTION.SHOP_TO_COMPANY:
                                story = "csp_TalkMessageShopToCompany_ObjSave2";
                                conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                                conn.addParameter("nid", nid);
                                // For SHOP_TO_COMPANY, the target company goes in to_company_id
                                // and the target user in to_id. SHOP_TO_DRIVER instead sends to_id
                                // itself as to_id.
                                conn.addParameter("to_company_id", to_id);
                                conn.addParameter("to_id", to_user_id);   // 입력 안하면 null이므로 입력한다.
                                conn.addParameter("message_type_cd", message_type_cd);
                                conn.addParameter("message_head", message_head);
                                conn.addParameter("message_body", message_body);
                                conn.addParameter("is_read", is_read);
                                break;
                            case MESSAGE_DIRECTION.SHOP_TO_DRIVER:
                                story = "csp_TalkMessageShopToDriver_ObjSave";
                                conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                                conn.addParameter("nid", nid);
                                conn.addParameter("to_id", to_id);
                                conn.addParameter("message_type_cd", message_type_cd);
                                conn.addParameter("message_head", message_head);
                                conn.addParameter("message_body", message_body);
                                conn.addParameter("is_read", is_read);
                                break;
                        }
                        if ("" != story)
                        {
                            DataTable dataTable = conn.execDatatableProcedure(story);
                            // The procedure's returned table is passed whole to setResult, which
                            // decides the outcome held in the result.
                            result.setResult(dataTable);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 쿼리 결과를 받을 테이블 구조 생성
        /// </summary>
        public static void makeTableSchema(ref DataTable _des_table)
        {
            // The column set covers every field plus message_direction. setTableData does not
            // write company_name, so that column keeps whatever value the row had.
            KnUtil.insureTableColumn(ref _des_table, "message_direction", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "nid", typeof(Int64));
            KnUtil.insureTableColumn(ref _des_table, "from_id", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "from_user_id", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "to_id", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "to_user_id", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "message_type_cd", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "message_head", typeof(String));
            KnUtil.insureTableColumn(ref _des_table, "message_body", typeof(String));
            KnUtil.insureTableColumn(ref _des_table, "is_read", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "read_user_id", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "read_user_name", typeof(String));
            KnUtil.insureTableColumn(ref _des_table, "read_datetime", typeof(DateTime));
            KnUtil.insureTableColumn(ref _des_table, "reg_user_id", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "reg_user_name", typeof(String));
            KnUtil.insureTableColumn(ref _des_table, "reg_datetime", typeof(DateTime));
            KnUtil.insureTableColumn(ref _des_table, "company_name", typeof(String));
            KnUtil.insureTableColumn(ref _des_table, "message_config_flag", typeof(int));
        }

        /// <summary>
        /// Writes every field except company_name, including the direction enum, into the row by
        /// column name.
        /// </summary>
        public static void setTableData(ref DataRow _des_row, ObjTalkMessage _src_obj)
        {
            _des_row.setDataRowData("message_direction", _src_obj.message_direction);
            _des_row.setDataRowData("nid", _src_obj.nid);
            _des_row.setDataRowData("from_id", _src_obj.from_id);
            _des_row.setDataRowData("from_user_id", _src_obj.from_user_id);
            _des_row.setDataRowData("to_id", _src_obj.to_id);
            _des_row.setDataRowData("to_user_id", _src_obj.to_user_id);
            _des_row.setDataRowData("message_type_cd", _src_obj.message_type_cd);
            _des_row.setDataRowData("message_head", _src_obj.message_head);
            _des_row.setDataRowData("message_body", _src_obj.message_body);
            _des_row.setDataRowData("is_read", _src_obj.is_read);
            _des_row.setDataRowData("read_user_id", _src_obj.read_user_id);
            _des_row.setDataRowData("read_user_name", _src_obj.read_user_name);
            _des_row.setDataRowData("read_datetime", _src_obj.read_datetime);
            _des_row.setDataRowData("reg_user_id", _src_obj.reg_user_id);
            _des_row.setDataRowData("reg_user_name", _src_obj.reg_user_name);
            _des_row.setDataRowData("reg_datetime", _src_obj.reg_datetime);
            _des_row.setDataRowData("message_config_flag", _src_obj.message_config_flag);
        }

        public static Bitmap getMessageDirectionImage(MESSAGE_DIRECTION _type, bool _is_small = true)
        {
            // Directions into the shop share the receive icon, shop-sent directions share the send
            // icon, and both company–driver directions use the running-state icon. NOTICE_COMPANY
            // and NOTICE_DRIVER fall through to null, so callers get no image for them. _is_small
            // picks 16x16, otherwise 32x32.
            switch (_type)
            {
                case MESSAGE_DIRECTION.COMPANY_TO_DRIVER: return _is_small ? Resources.state_running_16x16 : Resources.state_running_32x32;
                case MESSAGE_DIRECTION.COMPANY_TO_SHOP: return _is_small ? Resources.message_recv_16x16 : Resources.message_recv_32x32;
                case MESSAGE_DIRECTION.DRIVER_TO_COMPANY: return _is_small ? Resources.state_running_16x16 : Resources.state_running_32x32;
                case MESSAGE_DIRECTION.DRIVER_TO_SHOP: return _is_small ? Resources.message_recv_16x16 : Resources.message_recv_32x32;
                case MESSAGE_DIRECTION.SHOP_TO_COMPANY: return _is_small ? Resources.message_send_16x16 : Resources.message_send_32x32;
                case MESSAGE_DIRECTION.SHOP_TO_DRIVER: return _is_small ? Resources.message_send_16x16 : Resources.message_send_32x32;
                case MESSAGE_DIRECTION.NOTICE_SHOP: return _is_small ? Resources.shop_notice_board_16x16 : Resources.shop_notice_board_32x32;
            }
            return null;
        }

        public static String getMessageDirectionString(MESSAGE_DIRECTION _type)
        {
            // Enum.IsDefined catches integers cast to the enum that have no member; for example,
            // (MESSAGE_DIRECTION)42 returns "" instead of a name.
            if (Enum.IsDefined(typeof(MESSAGE_DIRECTION), _type) == true)
                return _type.GetEnumDisplayName();
            return "";
        }

        public static String getMessageConfigFlagString(MESSAGE_CONFIG_FLAG _type)
        {
            // The same guard applies here; for example, a flag of 0 is not defined and returns "".
            if (Enum.IsDefined(typeof(MESSAGE_CONFIG_FLAG), _type) == true)
            {
                return _type.GetEnumDisplayName();
            }
            return "";
        }

    }

}
