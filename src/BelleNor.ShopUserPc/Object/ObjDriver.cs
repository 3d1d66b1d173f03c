/*
 * Holds one driver record in public fields and moves it between a DataRow, a DataTable schema,
 * another ObjDriver and the database's stored procedures. initObj gives every field its starting
 * value; the constructor and loadFromDB call it. setObj(DataRow) fills the fields from a result
 * row, setTableData writes them into a grid row whose columns makeTableSchema ensures, and
 * saveToDB sends most of them to a save procedure. Three integer bit masks are read and changed
 * through paired get/set helpers keyed by the flag enums. Static helpers turn state and license
 * codes into display text or icons, and three static checks send a value to a check procedure and
 * return true only when its result code is 1.
 */
using System;
using System.Data;

using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.AppMain;

using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Object
{
    /// <summary>
    /// A mutable record with no validation: every field is public and any caller may assign it.
    /// Adding a field means updating initObj, makeTableSchema, setTableData, both setObj overloads
    /// and, if it must be stored, saveToDB. Each of these refers to columns and parameters by
    /// string name, so a missed one fails only at run time.
    /// </summary>
    public class ObjDriver
    {
        #region Enum

        /// <summary>
        /// The integer value is what m_license_type_cd holds and what getLicenseTypeString casts
        /// back. The member names are Korean identifiers, and the display text reorders them. For
        /// example, 소형_2종 is shown as "2종 소형".
        /// </summary>
        public enum DRIVER_LICENSE_TYPE
        {
            원동기 = 0,
            소형_2종 = 1,
            보통_2종 = 2,
            보통_1종 = 3,
            대형_1종 = 4,
            특수_1종 = 5
        }

        /// <summary>
        /// The values are not contiguous: OUT is 9, not 3. All (-1) has a display label in
        /// getStateString but no icon in getStateImage. Any other integer gives "" or null from
        /// those helpers.
        /// </summary>
        public enum STATE_TYPE
        {
            All = -1,
            READY = 0,
            RUNNING = 1,
            STOP    = 2,
            OUT = 9
        }

        /// <summary>
        /// Each member is a distinct power of two, so several can be stored together in
        /// m_order_obatin_order_type_flag. For example, DELIVERY|ERRAND is 0x01|0x04 = 0x05.
        /// </summary>
        public enum ORDER_OBTAIN_ORDER_TYPE_FLAG
        {
            DELIVERY = 0x01,
            QUICK = 0x02,
            ERRAND = 0x04
        }

        /// <summary>
        /// Five single-bit values stored together in m_order_obtain_flag. With all five set the
        /// mask is 0x1F (31). Because each bit is separate, getOrderObtainFlag tests one vehicle
        /// kind without disturbing the others.
        /// </summary>
        public enum ORDER_OBTAIN_FLAG
        {
            MOTORCYCLE = 0x01,
            TRUCK = 0x02,
            DAMAS = 0x04,
            LABO = 0x08,
            VAN = 0x10
        }

        /// <summary>
        /// Bits stored in m_driver_config_flag and changed through setDriverConfigFlag and
        /// getDriverConfigFlag. A new member must take the next unused power of two (0x10) so it
        /// does not overlap the existing bits.
        /// </summary>
        public enum DRIVER_CONFIG_FLAG
        {
            ORDER_COPY = 0x01,  
            DRIVER_CONTROL = 0x02,
            FORCED_ORDER_ASSIGN_BLOCK = 0x04,
            BOHUM_END_AUTO_LOCK = 0x08
        }

        #endregion End of Enum

        #region Member Variables

        /// <summary>
        /// Each field maps to a column or procedure parameter named like the field without the m_
        /// prefix. The one exception is m_order_obatin_order_type_flag, whose column is
        /// "order_obtain_order_type_flag".
        /// </summary>
        public int m_company_id;
        public string m_company_name;
        public int m_driver_id;
        public string m_driver_name;
        public int m_driver_gender_type;
        public string m_driver_social_num;
        public string m_driver_num;
        public string m_driver_contact_num;
        public string m_device_name;
        public string m_memo;
        public string m_virtual_account;
        public string m_account_bank_name;
        public string m_account_num;
        public string m_account_person_name;
        public int m_driver_withdraw_min_remain;
        public int m_driver_withdraw_flag;
        /// <summary>
        /// Holds a DRIVER_LICENSE_TYPE value stored as an int, so a value outside 0 to 5 survives
        /// loading and saving but shows as "" in getLicenseTypeString.
        /// </summary>
        public int m_license_type_cd;
        public string m_license_num;
        public int m_car_type_cd;
        public string m_car_num;
        public string m_bohum_num;
        /// <summary>
        /// Both insurance dates start as AppCore.Instance.LocalDateTime rather than
        /// DateTime.MinValue. They are sent to the save procedure as strings produced by
        /// KnUtil.formatDateTimeYMD.
        /// </summary>
        public DateTime m_bohum_begin_datetime;
        public DateTime m_bohum_end_datetime;
        /// <summary>
        /// Bit mask of DRIVER_CONFIG_FLAG values. Change it through setDriverConfigFlag so that
        /// other bits are kept.
        /// </summary>
        public int m_driver_config_flag;
        /// <summary>
        /// The field name is spelled "obatin", but the column and procedure parameter are
        /// "order_obtain_order_type_flag". The string literals, not this field name, are what must
        /// match the database.
        /// </summary>
        public int m_order_obatin_order_type_flag;
        public int m_order_obtain_flag;
        public string m_paycoq_id;
        public string m_paycoq_pw;
        public string m_driver_picture_url;
        /// <summary>
        /// The only Int64 field. The schema column type and the getDataRowInt64 read must stay
        /// 64-bit to match it; narrowing any one of them would change how large balances are
        /// handled.
        /// </summary>
        public Int64 m_driver_cash_amount;
        public int m_driver_mileage_amount;
        public string m_auto_deduct_state;
        /// <summary>
        /// Holds a STATE_TYPE value. In a loaded record, All (-1) would be shown as the filter
        /// label "-전체-" by getStateString.
        /// </summary>
        public int m_state_cd;
        public int m_bohum_state;
        public int m_driver_order_fee;
        public int m_driver_reorder_penalty_point;
        public int m_order_max_running_count;
        public int m_order_obtain_delay_sec;
        public int m_driver_order_fee_group_id;
        public int m_driver_cash_deduct_group_id;
        public DateTime m_join_datetime;
        public DateTime m_work_begin_datetime;
        public DateTime m_work_end_datetime;
        public string m_work_end_memo;

        #endregion End of Member Variables

        #region Initialize

        /// <summary>
        /// Construction reads AppCore.Instance through initObj, so AppCore.Instance must already
        /// exist before any ObjDriver is created.
        /// </summary>
        public ObjDriver()
        {
            initObj();
        }

        /// <summary>
        /// Resets every field: numbers to 0, strings to "" and dates to the application's current
        /// local time. loadFromDB calls this before querying, so a failed or empty load leaves
        /// m_driver_id at 0. That is what makes loadFromDB return false in those cases.
        /// </summary>
        public void initObj()
        {
            m_company_id = 0;
            m_company_name = "";
            m_driver_id = 0;
            m_driver_name = "";
            m_driver_gender_type = 0;
            m_driver_social_num = "";
            m_driver_num = "";
            m_driver_contact_num = "";
            m_device_name = "";
            m_memo = "";
            m_virtual_account = "";
            m_account_bank_name = "";
            m_account_num = "";
            m_account_person_name = "";
            m_driver_withdraw_min_remain = 0;
            m_driver_withdraw_flag = 0;
            m_license_type_cd = 0;
            m_license_num = "";
            m_car_type_cd = 0;
            m_car_num = "";
            m_bohum_num = "";
            m_bohum_begin_datetime = AppCore.Instance.LocalDateTime;
            m_bohum_end_datetime = AppCore.Instance.LocalDateTime;
            m_driver_config_flag = 0;    
            m_order_obatin_order_type_flag = 0;
            m_order_obtain_flag = 0;
            m_paycoq_id = "";
            m_paycoq_pw = "";
            m_driver_picture_url = "";
            m_driver_cash_amount = 0;
            m_driver_mileage_amount = 0;
            m_auto_deduct_state = "";
            m_state_cd = 0;
            m_bohum_state = 0;
            m_driver_order_fee = 0;
            m_driver_reorder_penalty_point = 0;
            m_order_max_running_count = 0;
            m_order_obtain_delay_sec = 0;
            m_driver_order_fee_group_id = 0;
            m_driver_cash_deduct_group_id = 0;
            m_join_datetime = AppCore.Instance.LocalDateTime;
            m_work_begin_datetime = AppCore.Instance.LocalDateTime;
            m_work_end_datetime = AppCore.Instance.LocalDateTime;
            m_work_end_memo = "";
        }

        /// <summary>
        /// Ensures one typed column per stored field on the given table through
        /// KnUtil.insureTableColumn. Each column type mirrors its field type, for example Int64 for
        /// driver_cash_amount and DateTime for the date fields. Call it on a table before filling
        /// rows with setTableData.
        /// </summary>
        public static void makeTableSchema(ref DataTable _des_table)
        {
            KnUtil.insureTableColumn(ref _des_table, "company_id", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "driver_id", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "driver_name", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "driver_gender_type", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "driver_social_num", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "driver_num", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "driver_contact_num", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "device_name", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "memo", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "virtual_account", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "account_bank_name", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "account_num", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "account_person_name", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "driver_withdraw_min_remain", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "driver_withdraw_flag", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "license_type_cd", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "license_num", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "car_type_cd", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "car_num", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "bohum_num", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "bohum_begin_datetime", typeof(System.DateTime));
            KnUtil.insureTableColumn(ref _des_table, "bohum_end_datetime", typeof(System.DateTime));
            KnUtil.insureTableColumn(ref _des_table, "driver_config_flag", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "order_obtain_order_type_flag", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "order_obtain_flag", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "paycoq_id", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "paycoq_pw", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "driver_picture_url", typeof(System.String));
            // Int64 here must match m_driver_cash_amount and the getDataRowInt64 read in
            // setObj(DataRow).
            KnUtil.insureTableColumn(ref _des_table, "driver_cash_amount", typeof(System.Int64));
            KnUtil.insureTableColumn(ref _des_table, "driver_mileage_amount", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "auto_deduct_state", typeof(System.String));
            KnUtil.insureTableColumn(ref _des_table, "state_cd", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "bohum_state", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "driver_order_fee", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "driver_reorder_penalty_point", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "order_max_running_count", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "order_obtain_delay_sec", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "driver_order_fee_group_id", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "driver_cash_deduct_group_id", typeof(System.Int32));
            KnUtil.insureTableColumn(ref _des_table, "join_datetime", typeof(System.DateTime));
            KnUtil.insureTableColumn(ref _des_table, "work_begin_datetime", typeof(System.DateTime));
            KnUtil.insureTableColumn(ref _des_table, "work_end_datetime", typeof(System.DateTime));
            KnUtil.insureTableColumn(ref _des_table, "work_end_memo", typeof(System.String));
        }

        /// <summary>
        /// Writes each field into the row under its column name through KnUtil.setDataRowData,
        /// including company_name. A null _src_obj throws on the first field access, before any
        /// column is written.
        /// </summary>
        public static void setTableData(ref DataRow _des_row, ObjDriver _src_obj)
        {
            KnUtil.setDataRowData(_des_row, "company_id", _src_obj.m_company_id);
            KnUtil.setDataRowData(_des_row, "company_name", _src_obj.m_company_name);
            KnUtil.setDataRowData(_des_row, "driver_id", _src_obj.m_driver_id);
            KnUtil.setDataRowData(_des_row, "driver_name", _src_obj.m_driver_name);
            KnUtil.setDataRowData(_des_row, "driver_gender_type", _src_obj.m_driver_gender_type);
            KnUtil.setDataRowData(_des_row, "driver_social_num", _src_obj.m_driver_social_num);
            KnUtil.setDataRowData(_des_row, "driver_num", _src_obj.m_driver_num);
            KnUtil.setDataRowData(_des_row, "driver_contact_num", _src_obj.m_driver_contact_num);
            KnUtil.setDataRowData(_des_row, "device_name", _src_obj.m_device_name);
            KnUtil.setDataRowData(_des_row, "memo", _src_obj.m_memo);
            KnUtil.setDataRowData(_des_row, "virtual_account", _src_obj.m_virtual_account);
            KnUtil.setDataRowData(_des_row, "account_bank_name", _src_obj.m_account_bank_name);
            KnUtil.setDataRowData(_des_row, "account_num", _src_obj.m_account_num);
            KnUtil.setDataRowData(_des_row, "account_person_name", _src_obj.m_account_person_name);
            KnUtil.setDataRowData(_des_row, "driver_withdraw_min_remain", _src_obj.m_driver_withdraw_min_remain);
            KnUtil.setDataRowData(_des_row, "driver_withdraw_flag", _src_obj.m_driver_withdraw_flag);
            KnUtil.setDataRowData(_des_row, "license_type_cd", _src_obj.m_license_type_cd );
            KnUtil.setDataRowData(_des_row, "license_num", _src_obj.m_license_num );
            KnUtil.setDataRowData(_des_row, "car_type_cd", _src_obj.m_car_type_cd);
            KnUtil.setDataRowData(_des_row, "car_num", _src_obj.m_car_num);
            KnUtil.setDataRowData(_des_row, "bohum_num", _src_obj.m_bohum_num);
            KnUtil.setDataRowData(_des_row, "bohum_begin_datetime", _src_obj.m_bohum_begin_datetime);
            KnUtil.setDataRowData(_des_row, "bohum_end_datetime", _src_obj.m_bohum_end_datetime);
            KnUtil.setDataRowData(_des_row, "driver_config_flag", _src_obj.m_driver_config_flag);
            // The field with the "obatin" spelling is written to the correctly spelled
            // "order_obtain_order_type_flag" column.
            KnUtil.setDataRowData(_des_row, "order_obtain_order_type_flag", _src_obj.m_order_obatin_order_type_flag);
            KnUtil.setDataRowData(_des_row, "order_obtain_flag", _src_obj.m_order_obtain_flag);
            KnUtil.setDataRowData(_des_row, "paycoq_id", _src_obj.m_paycoq_id);
            KnUtil.setDataRowData(_des_row, "paycoq_pw", _src_obj.m_paycoq_pw);
            KnUtil.setDataRowData(_des_row, "driver_picture_url", _src_obj.m_driver_picture_url);
            KnUtil.setDataRowData(_des_row, "driver_cash_amount", _src_obj.m_driver_cash_amount);
            KnUtil.setDataRowData(_des_row, "driver_mileage_amount", _src_obj.m_driver_mileage_amount);
            KnUtil.setDataRowData(_des_row, "auto_deduct_state", _src_obj.m_auto_deduct_state);
            KnUtil.setDataRowData(_des_row, "state_cd", _src_obj.m_state_cd);
            KnUtil.setDataRowData(_des_row, "bohum_state", _src_obj.m_bohum_state);
            KnUtil.setDataRowData(_des_row, "driver_order_fee", _src_obj.m_driver_order_fee);
            KnUtil.setDataRowData(_des_row, "driver_reorder_penalty_point", _src_obj.m_driver_reorder_penalty_point);
            KnUtil.setDataRowData(_des_row, "order_max_running_count", _src_obj.m_order_max_running_count);
            KnUtil.setDataRowData(_des_row, "order_obtain_delay_sec", _src_obj.m_order_obtain_delay_sec);
            KnUtil.setDataRowData(_des_row, "driver_order_fee_group_id", _src_obj.m_driver_order_fee_group_id);
            KnUtil.setDataRowData(_des_row, "driver_cash_deduct_group_id", _src_obj.m_driver_cash_deduct_group_id);
            KnUtil.setDataRowData(_des_row, "join_datetime", _src_obj.m_join_datetime);
            KnUtil.setDataRowData(_des_row, "work_begin_datetime", _src_obj.m_work_begin_datetime);
            KnUtil.setDataRowData(_des_row, "work_end_datetime", _src_obj.m_work_end_datetime);
            KnUtil.setDataRowData(_des_row, "work_end_memo", _src_obj.m_work_end_memo);
        }


        /// <summary>
        /// Copies every field from _obj, company_name included, so afterward the two objects hold
        /// equal values. Strings are shared references, but .NET strings are immutable, and
        /// DateTime values are copied as structs. Later changes to either object therefore do not
        /// show in the other. A null _obj throws NullReferenceException on the first line.
        /// </summary>
        public void setObj(ObjDriver _obj)
        {
            m_company_id = _obj.m_company_id;
            m_company_name = _obj.m_company_name;
            m_driver_id = _obj.m_driver_id;
            m_driver_name = _obj.m_driver_name;
            m_driver_gender_type = _obj.m_driver_gender_type;
            m_driver_social_num = _obj.m_driver_social_num;
            m_driver_num = _obj.m_driver_num;
            m_driver_contact_num = _obj.m_driver_contact_num;
            m_device_name = _obj.m_device_name;
            m_memo = _obj.m_memo;
            m_virtual_account = _obj.m_virtual_account;
            m_account_bank_name = _obj.m_account_bank_name;
            m_account_num = _obj.m_account_num;
            m_account_person_name = _obj.m_account_person_name;
            m_driver_withdraw_min_remain = _obj.m_driver_withdraw_min_remain;
            m_driver_withdraw_flag = _obj.m_driver_withdraw_flag;
            m_license_type_cd = _obj.m_license_type_cd;
            m_license_num = _obj.m_license_num;
            m_car_type_cd = _obj.m_car_type_cd;
            m_car_num = _obj.m_car_num;
            m_bohum_num = _obj.m_bohum_num;
            m_bohum_begin_datetime = _obj.m_bohum_begin_datetime;
            m_bohum_end_datetime = _obj.m_bohum_end_datetime;
            m_driver_config_flag = _obj.m_driver_config_flag;
            m_order_obatin_order_type_flag = _obj.m_order_obatin_order_type_flag;
            m_order_obtain_flag = _obj.m_order_obtain_flag;
            m_paycoq_id = _obj.m_paycoq_id;
            m_paycoq_pw = _obj.m_paycoq_pw;
            m_driver_picture_url = _obj.m_driver_picture_url;
            m_driver_cash_amount = _obj.m_driver_cash_amount;
            m_driver_mileage_amount = _obj.m_driver_mileage_amount;
            m_auto_deduct_state = _obj.m_auto_deduct_state;
            m_state_cd = _obj.m_state_cd;
            m_bohum_state = _obj.m_bohum_state;
            m_driver_order_fee = _obj.m_driver_order_fee;
            m_driver_reorder_penalty_point = _obj.m_driver_reorder_penalty_point;
            m_order_max_running_count = _obj.m_order_max_running_count;
            m_order_obtain_delay_sec = _obj.m_order_obtain_delay_sec;
            m_driver_order_fee_group_id = _obj.m_driver_order_fee_group_id;
            m_driver_cash_deduct_group_id = _obj.m_driver_cash_deduct_group_id;
            m_join_datetime = _obj.m_join_datetime;
            m_work_begin_datetime = _obj.m_work_begin_datetime;
            m_work_end_datetime = _obj.m_work_end_datetime;
            m_work_end_memo = _obj.m_work_end_memo;
        }

        /// <summary>
        /// Fills the fields from a result row through KnUtil's typed getters, one column per field.
        /// A null row returns at once and leaves every field unchanged. If a read throws part way,
        /// the exception is passed to AppCore.detectException and not rethrown. Fields read before
        /// the failure keep their new values and the rest keep their old ones, so the object can
        /// hold a mix of both.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            if (_dr == null) return;

            try
            {
                m_company_id = KnUtil.getDataRowInt32(_dr, "company_id");
                m_company_name = KnUtil.getDataRowString(_dr, "company_name");
                m_driver_id = KnUtil.getDataRowInt32(_dr, "driver_id");
                m_driver_name = KnUtil.getDataRowString(_dr, "driver_name");
                m_driver_gender_type = KnUtil.getDataRowInt32(_dr, "driver_gender_type");
                m_driver_social_num = KnUtil.getDataRowString(_dr, "driver_social_num");
                m_driver_num = KnUtil.getDataRowString(_dr, "driver_num");
                m_driver_contact_num = KnUtil.getDataRowString(_dr, "driver_contact_num");
                m_device_name = KnUtil.getDataRowString(_dr, "device_name");
                m_memo = KnUtil.getDataRowString(_dr, "memo");
                m_virtual_account = KnUtil.getDataRowString(_dr, "virtual_account");
                m_account_bank_name = KnUtil.getDataRowString(_dr, "account_bank_name");
                m_account_num = KnUtil.getDataRowString(_dr, "account_num");
                m_account_person_name = KnUtil.getDataRowString(_dr, "account_person_name");
                m_driver_withdraw_min_remain = KnUtil.getDataRowInt32(_dr, "driver_withdraw_min_remain");
                m_driver_withdraw_flag = KnUtil.getDataRowInt32(_dr, "driver_withdraw_flag");
                m_license_type_cd = KnUtil.getDataRowInt32(_dr, "license_type_cd");
                m_license_num = KnUtil.getDataRowString(_dr, "license_num");
                m_car_type_cd = KnUtil.getDataRowInt32(_dr, "car_type_cd");
                m_car_num = KnUtil.getDataRowString(_dr, "car_num");
                m_bohum_num = KnUtil.getDataRowString(_dr, "bohum_num");
                // Dates come back as DateTime through getDataRowDateTime, while saveToDB sends
                // them as formatted strings. Both conversions must stay in step with the
                // procedures.
                m_bohum_begin_datetime = KnUtil.getDataRowDateTime(_dr, "bohum_begin_datetime");
                m_bohum_end_datetime = KnUtil.getDataRowDateTime(_dr, "bohum_end_datetime");
                m_driver_config_flag = KnUtil.getDataRowInt32(_dr, "driver_config_flag");
                // The field with the "obatin" spelling reads the correctly spelled column name.
                m_order_obatin_order_type_flag = KnUtil.getDataRowInt32(_dr, "order_obtain_order_type_flag");
                m_order_obtain_flag = KnUtil.getDataRowInt32(_dr, "order_obtain_flag");
                m_paycoq_id = KnUtil.getDataRowString(_dr, "paycoq_id");
                m_paycoq_pw = KnUtil.getDataRowString(_dr, "paycoq_pw");
                m_driver_picture_url = KnUtil.getDataRowString(_dr, "driver_picture_url");
                m_driver_cash_amount = KnUtil.getDataRowInt64(_dr, "driver_cash_amount");
                m_driver_mileage_amount = KnUtil.getDataRowInt32(_dr, "driver_mileage_amount");
                m_auto_deduct_state = KnUtil.getDataRowString(_dr, "auto_deduct_state");
                m_state_cd = KnUtil.getDataRowInt32(_dr, "state_cd");
                m_bohum_state = KnUtil.getDataRowInt32(_dr, "bohum_state");
                m_driver_order_fee = KnUtil.getDataRowInt32(_dr, "driver_order_fee");
                m_driver_reorder_penalty_point = KnUtil.getDataRowInt32(_dr, "driver_reorder_penalty_point");
                m_order_max_running_count = KnUtil.getDataRowInt32(_dr, "order_max_running_count");
                m_order_obtain_delay_sec = KnUtil.getDataRowInt32(_dr, "order_obtain_delay_sec");
                m_driver_order_fee_group_id = KnUtil.getDataRowInt32(_dr, "driver_order_fee_group_id");
                m_driver_cash_deduct_group_id = KnUtil.getDataRowInt32(_dr, "driver_cash_deduct_group_id");
                m_join_datetime = KnUtil.getDataRowDateTime(_dr, "join_datetime");
                m_work_begin_datetime = KnUtil.getDataRowDateTime(_dr, "work_begin_datetime");
                m_work_end_datetime = KnUtil.getDataRowDateTime(_dr, "work_end_datetime");
                m_work_end_memo = KnUtil.getDataRowString(_dr, "work_end_memo");
            }
            catch (System.Exception e)
            {
                // Errors are reported, not thrown, so a caller cannot tell from this method alone
                // that the row was only partly read.
                AppCore.detectException(e.Message, false, false);
            }
        }

        #endregion End of Initialize

        #region DB Object

        /// <summary>
        /// Sends the record to the "csp_Driver_ObjSave" procedure and returns what
        /// ObjProcedureResult.setResult makes of the returned table. If openDB returns false, or
        /// anything throws, the result keeps the values it was constructed with, and an exception
        /// goes to AppCore.detectException. company_name, device_name, virtual_account,
        /// driver_picture_url, the cash and mileage amounts, auto_deduct_state and
        /// work_end_datetime are not sent, so changing them on this object does not reach the
        /// procedure.
        /// </summary>
        public ObjProcedureResult saveToDB()
        {
            ObjProcedureResult result = new ObjProcedureResult(0, 0, "");

            try
            {
                // The using block disposes the connection whether the procedure succeeds or throws
                // into the catch below.
                using(ModelDBServer.MyDbConnection sh = ModelDBServer.getConnection())
                {
                    if(sh.openDB())
                    {
                        // Every procedure call in this class passes the logged-in user's login key
                        // as its first parameter.
                        sh.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        sh.addParameter("company_id", m_company_id);
                        sh.addParameter("driver_id", m_driver_id);
                        sh.addParameter("driver_name", m_driver_name);
                        sh.addParameter("driver_gender_type", m_driver_gender_type);
                        sh.addParameter("driver_social_num", m_driver_social_num);
                        sh.addParameter("driver_num", m_driver_num);
                        sh.addParameter("driver_contact_num", m_driver_contact_num);
                        sh.addParameter("memo", m_memo);
                        sh.addParameter("account_bank_name", m_account_bank_name);
                        sh.addParameter("account_num", m_account_num);
                        sh.addParameter("account_person_name", m_account_person_name);
                        sh.addParameter("driver_withdraw_min_remain", m_driver_withdraw_min_remain);
                        sh.addParameter("driver_withdraw_flag", m_driver_withdraw_flag);
                        sh.addParameter("license_type_cd", m_license_type_cd);
                        sh.addParameter("license_num", m_license_num);
                        sh.addParameter("car_type_cd", m_car_type_cd);
                        sh.addParameter("car_num", m_car_num);
                        sh.addParameter("bohum_num", m_bohum_num);
                        // Dates are passed as strings from KnUtil.formatDateTimeYMD with true as
                        // the second argument, not as DateTime values.
                        sh.addParameter("bohum_begin_datetime", KnUtil.formatDateTimeYMD(m_bohum_begin_datetime, true));
                        sh.addParameter("bohum_end_datetime", KnUtil.formatDateTimeYMD(m_bohum_end_datetime, true));
                        sh.addParameter("driver_config_flag", m_driver_config_flag);
                        sh.addParameter("order_obtain_order_type_flag", m_order_obatin_order_type_flag);
                        sh.addParameter("order_obtain_flag", m_order_obtain_flag);
                        sh.addParameter("paycoq_id", m_paycoq_id);
                        sh.addParameter("paycoq_pw", m_paycoq_pw);
                        sh.addParameter("state_cd", m_state_cd);
                        sh.addParameter("bohum_state", m_bohum_state);
                        sh.addParameter("driver_order_fee", m_driver_order_fee);
                        sh.addParameter("driver_reorder_penalty_point", m_driver_reorder_penalty_point);
                        sh.addParameter("order_max_running_count", m_order_max_running_count);
                        sh.addParameter("order_obtain_delay_sec", m_order_obtain_delay_sec);
                        sh.addParameter("driver_order_fee_group_id", m_driver_order_fee_group_id);
                        sh.addParameter("driver_cash_deduct_group_id", m_driver_cash_deduct_group_id);
                        sh.addParameter("join_datetime", KnUtil.formatDateTimeYMD(m_join_datetime, true));
                        sh.addParameter("work_begin_datetime", KnUtil.formatDateTimeYMD(m_work_begin_datetime, true));
                        sh.addParameter("work_end_memo", m_work_end_memo);
                        // The returned table is handed straight to setResult; this method does not
                        // inspect it.
                        DataTable dt = sh.execDatatableProcedure("csp_Driver_ObjSave");
                        result.setResult(dt);
                    }
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message, false, false);
            }

            return result;
        }

        /// <summary>
        /// Resets the object, runs "csp_Driver_ObjLoad" for the given id and, when rows come back,
        /// fills the fields from the first row only. Success is judged from the loaded m_driver_id,
        /// not from _obj_id. For example, loading id 15 with no matching row leaves m_driver_id at
        /// 0 from initObj, so the method returns false. A row whose driver_id is 0 or negative also
        /// gives false.
        /// </summary>
        public bool loadFromDB(int _obj_id)
        {
            initObj();

            try
            {
                using (ModelDBServer.MyDbConnection sh = ModelDBServer.getConnection())
                {
                    if (sh.openDB())
                    {
                        sh.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        sh.addParameter("driver_id", _obj_id);
                        DataTable dt = sh.execDatatableProcedure("csp_Driver_ObjLoad");
                        // Guards against a null table or zero rows. In either case the fields stay
                        // at the defaults initObj set.
                        if (dt != null && 0 < dt.Rows.Count)
                        {
                            setObj(dt.Rows[0]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                AppCore.detectException(e.Message, false, false);
            }

            // Exceptions are already reported in the catch, so reaching this line after a failure
            // still returns false, because m_driver_id is 0.
            return (0 < m_driver_id);
        }

        #endregion End of DBObject

        #region GetStaticString

        /// <summary>
        /// Casts the int to DRIVER_LICENSE_TYPE and maps each member to its display label. For
        /// example, 3 is 보통_1종 and gives "1종 보통". Any value without a matching member, such as 7 or
        /// -1, falls through the switch and returns "".
        /// </summary>
        public static string getLicenseTypeString(int _license_type)
        {
            switch((ObjDriver.DRIVER_LICENSE_TYPE)_license_type)
            {
                case DRIVER_LICENSE_TYPE.원동기:
                    return "원동기";
                case DRIVER_LICENSE_TYPE.소형_2종:
                    return "2종 소형";
                case DRIVER_LICENSE_TYPE.보통_2종:
                    return "2종 보통";
                case DRIVER_LICENSE_TYPE.보통_1종:
                    return "1종 보통";
                case DRIVER_LICENSE_TYPE.대형_1종:
                    return "1종 대형";
                case DRIVER_LICENSE_TYPE.특수_1종:
                    return "1종 특수";
            }
            return "";
        }

        /// <summary>
        /// Maps a state code to its label, including All (-1), which gives "-전체-". For example, 9
        /// gives "퇴직". Values without a member, such as 3, return "".
        /// </summary>
        public static string getStateString(int _state_type)
        {
            switch((STATE_TYPE)_state_type)
            {
                case STATE_TYPE.All:
                    return "-전체-";

                case STATE_TYPE.READY:
                    return "대기";

                case STATE_TYPE.RUNNING:
                    return "재직";

                case STATE_TYPE.STOP:
                    return "휴직";

                case STATE_TYPE.OUT:
                    return "퇴직";                    
            }
            return "";
        }

        /// <summary>
        /// Returns the 16x16 icon for each concrete state. All (-1) and any unknown code return
        /// null, so callers that draw the result must allow for null.
        /// </summary>
        public static System.Drawing.Bitmap getStateImage(int _state_type)
        {
            switch ((STATE_TYPE)_state_type)
            {
                case STATE_TYPE.READY:
                    return Properties.Resources.state_ready_16x16;

                case STATE_TYPE.RUNNING:
                    return Properties.Resources.state_running_16x16;

                case STATE_TYPE.STOP:
                    return Properties.Resources.state_stop_16x16;

                case STATE_TYPE.OUT:
                    return Properties.Resources.state_del_16x16;
            }
            return null;
        }
        #endregion End of GetStaticString

        #region OrderObtainOrderTypeFlag

        /// <summary>
        /// Setting ORs the bit in; clearing ANDs with its complement. Other bits are left as they
        /// are. For example, with a mask of 0x05, clearing ERRAND (0x04) gives 0x05 &amp; ~0x04 =
        /// 0x01, and setting QUICK then gives 0x03.
        /// </summary>
        public void setOrderObtainOrderTypeFlag(ORDER_OBTAIN_ORDER_TYPE_FLAG _flag, bool _is_set)
        {
            if (_is_set)
            {
                this.m_order_obatin_order_type_flag = this.m_order_obatin_order_type_flag | (int)_flag;
            }
            else
            {
                this.m_order_obatin_order_type_flag = this.m_order_obatin_order_type_flag & ~((int)_flag);
            }
        }

        /// <summary>
        /// True when the masked result is greater than zero. For example, a mask of 0x05 tested
        /// with ERRAND gives 0x04, which is true, and tested with QUICK gives 0, which is false.
        /// </summary>
        public bool getOrderObtinOrderTypeFlag(ORDER_OBTAIN_ORDER_TYPE_FLAG _flag)
        {
            if(0 < (this.m_order_obatin_order_type_flag & (int)_flag))
            {
                return true;
            }

            return false;
        }

        #endregion End of OrderObtainOrderTypeFlag

        #region OrderObtainFlag
        /// <summary>
        /// Same OR / AND-complement pattern as the order-type flag, applied to m_order_obtain_flag.
        /// For example, with 0x01 (MOTORCYCLE), setting VAN (0x10) gives 0x11.
        /// </summary>
        public void setOrderObtainFlag(ORDER_OBTAIN_FLAG _flag, bool _is_set)
        {
            if (_is_set)
            {
                this.m_order_obtain_flag = this.m_order_obtain_flag | (int)_flag;
            }
            else
            {
                this.m_order_obtain_flag = this.m_order_obtain_flag & ~((int)_flag);
            }
        }

        /// <summary>
        /// Tests one vehicle bit. With m_order_obtain_flag = 0x11, DAMAS (0x04) gives 0x11 &amp;
        /// 0x04 = 0, which is false.
        /// </summary>
        public bool getOrderObtainFlag(ORDER_OBTAIN_FLAG _flag)
        {
            if (0 < (this.m_order_obtain_flag & (int)_flag))
            {
                return true;
            }

            return false;
        }

        #endregion End of OrderObtainFlag

        #region Driver Config Flag

        /// <summary>
        /// Same set and clear pattern, applied to m_driver_config_flag. For example, with 0x0F,
        /// clearing DRIVER_CONTROL (0x02) leaves 0x0D.
        /// </summary>
        public void setDriverConfigFlag(DRIVER_CONFIG_FLAG _flag, bool _is_set)
        {
            if (_is_set)
            {
                this.m_driver_config_flag = this.m_driver_config_flag | (int)_flag;
            }
            else
            {
                this.m_driver_config_flag = this.m_driver_config_flag & ~((int)_flag);
            }
        }

        /// <summary>
        /// True only when the given config bit is present in m_driver_config_flag.
        /// </summary>
        public bool getDriverConfigFlag(DRIVER_CONFIG_FLAG _flag)
        {
            if (0 < (this.m_driver_config_flag & (int)_flag))
            {
                return true;
            }

            return false;
        }

        #endregion End of Driver Config Flag

        #region Duplicate Check
        /// <summary>
        /// Sends the company id, driver id and social number to "csp_Driver_SocialNum_Check" and
        /// returns true only when the result code is 1. Unlike saveToDB and loadFromDB there is no
        /// try/catch, so connection or procedure exceptions reach the caller. If openDB returns
        /// false, no procedure runs and the result keeps its constructed values.
        /// </summary>
        public static bool getSocialNumCheck(int _company_id, int _driver_id, string _driver_social_num)
        {
            ObjProcedureResult result = new ObjProcedureResult(0, 0, "");

            using (ModelDBServer.MyDbConnection sh = ModelDBServer.getConnection())
            {
                if (sh.openDB())
                {
                    sh.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    sh.addParameter("company_id", _company_id);
                    sh.addParameter("driver_id", _driver_id);
                    sh.addParameter("driver_social_num", _driver_social_num);
                    DataTable dt = sh.execDatatableProcedure("csp_Driver_SocialNum_Check");
                    result.setResult(dt);
                }
            }

            // Any result code other than 1 returns false, including the case where openDB failed.
            if (1 == result.ResultCode) return true;
            return false;
        }

        /// <summary>
        /// Same shape as getSocialNumCheck, but sends the driver number to "csp_Driver_Num_Check".
        /// Exceptions propagate, and only a result code of 1 gives true.
        /// </summary>
        public static bool getDriverNumCheck(int _company_id, int _driver_id, string _driver_num)
        {
            ObjProcedureResult result = new ObjProcedureResult(0, 0, "");

            using (ModelDBServer.MyDbConnection sh = ModelDBServer.getConnection())
            {
                if (sh.openDB())
                {
                    sh.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    sh.addParameter("company_id", _company_id);
                    sh.addParameter("driver_id", _driver_id);
                    sh.addParameter("driver_num", _driver_num);
                    DataTable dt = sh.execDatatableProcedure("csp_Driver_Num_Check");
                    result.setResult(dt);
                }
            }

            if (1 == result.ResultCode) return true;
            return false;
        }

        /// <summary>
        /// Same shape again, sending the contact number to "csp_Driver_ContactNum_Check".
        /// Exceptions propagate to the caller, and only a result code of 1 gives true.
        /// </summary>
        public static bool getDriverContactNumCheck(int _company_id, int _driver_id, string _driver_contact_num)
        {
            ObjProcedureResult result = new ObjProcedureResult(0, 0, "");

            using (ModelDBServer.MyDbConnection sh = ModelDBServer.getConnection())
            {
                if (sh.openDB())
                {
                    sh.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    sh.addParameter("company_id", _company_id);
                    sh.addParameter("driver_id", _driver_id);
                    sh.addParameter("driver_contact_num", _driver_contact_num);
                    DataTable dt = sh.execDatatableProcedure("csp_Driver_ContactNum_Check");
                    result.setResult(dt);
                }
            }

            if (1 == result.ResultCode) return true;
            return false;
        }


        #endregion End of Duplicate Check
    }
}
