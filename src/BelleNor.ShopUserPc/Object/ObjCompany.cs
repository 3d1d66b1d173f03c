/*
 * Holds one company record as public fields and moves it between a stored-procedure result, an
 * ADO.NET DataTable and other instances of the same class. loadFromDB clears the fields with
 * initObj, runs a stored procedure and copies the first returned row in through setObj(DataRow).
 * makeTableSchema and setTableData go the other way, so their column names and types must stay in
 * step with each other and with the names read in setObj(DataRow). The hierarchy is kept as
 * company ids for levels 0 to 4 plus a parent id, which the Is...Company properties and the two
 * hierarchy checks compare against m_company_id. Two integer bitmasks are tested against the
 * nested flag enums, static helpers turn stored codes into display text, and database failures go
 * to AppCore.detectException instead of being thrown.
 */
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Helper;
using BelleNor.ShopUserPc.Model;
using System;
using System.Data;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjCompany
    {
        #region ENUM

        /// <summary>
        /// Codes that m_state_cd is meant to hold. getStateString checks against this set, so the 0
        /// that initObj writes, or any number other than 1, 2 or 9, gives an empty string.
        /// </summary>
        public enum STATE_TYPE
        {
            /// <summary>
            /// The display text comes from this attribute and is read through GetEnumDisplayName in
            /// getStateString.
            /// </summary>
            [ReceiptJsonReader.Attribute.EnumDisplayNameAttribute("운영중")]
            RUNNING = 1,

            [ReceiptJsonReader.Attribute.EnumDisplayNameAttribute("정지")]
            STOP = 2,

            [ReceiptJsonReader.Attribute.EnumDisplayNameAttribute("삭제")]
            DELETE = 9,
        }

        /// <summary>
        /// Values for m_company_type_cd. getTypeString and getCompanyLevelString accept only 0 and
        /// 1, and getCompanyLevelString picks its level-4 text by which of these two is passed.
        /// </summary>
        public enum COMPANY_TYPE
        {
            [ReceiptJsonReader.Attribute.EnumDisplayNameAttribute("발주사")]
            CREATE = 0,

            [ReceiptJsonReader.Attribute.EnumDisplayNameAttribute("수주사")]
            OBTAIN = 1,
        }

        /// <summary>
        /// Values for m_company_level_cd, from 0 to 4. SHOP carries no display attribute, so
        /// getCompanyLevelString returns its own fixed text for level 4 before it would ask
        /// GetEnumDisplayName for one.
        /// </summary>
        public enum COMPANY_LEVEL
        {
            [ReceiptJsonReader.Attribute.EnumDisplayNameAttribute("그룹")]
            GROUP = 0,

            [ReceiptJsonReader.Attribute.EnumDisplayNameAttribute("센터")]
            CENTER = 1,

            [ReceiptJsonReader.Attribute.EnumDisplayNameAttribute("본사")]
            MAIN = 2,

            [ReceiptJsonReader.Attribute.EnumDisplayNameAttribute("지사")]
            JISA = 3,

            SHOP = 4
        }

        /// <summary>
        /// Single-bit masks tested against m_company_config_flag by getCompanyConfigFlag. Each
        /// value is a distinct power of two, so several can be combined in one int; 32768, 524288,
        /// 4194304 and 8388608 are not assigned here. The largest, 1073741824, is 1 &lt;&lt; 30,
        /// the top positive bit of an int. A member at 1 &lt;&lt; 31 would be negative, the AND in
        /// getCompanyConfigFlag would come out negative when that bit is set, and its 0 &lt; test
        /// would then report false.
        /// </summary>
        public enum COMPANY_CONFIG_FLAG
        {
            ACCOUNT_WITHDRAW = 1, // 1, 계좌이체 출금
            NONE_XY_SET_BASIC_COST = 2,      // 2, 가맹점X 정산 달리기비용 기준값 설정
            WITHDRAW_ABLE = 4,      // 4, 출금 허용
            AUTO_DEDUCT = 8,      // 8, 자동차감
            SHARE_ORDER_OPERATING_CANCEL = 16,      // 16, 운영비용산정 다중배송모드 미활성화
            DONE_ORDER_COST_EDIT = 32,      // 32, 배송완료주문 비용 수정 기능 활성화
            WORKOUT_DRIVER_OPERATING_BLOCK = 64,      // 64, 업무종료기사 운영시 기사보임 차단
            QUICK_USE = 128,      // 128, Quick 사용
            TAX_DATA_PRINT = 256,      // 256, 세금계산서 양식 인쇄 활성화 여부
            SUB_COMPANY_ORDER_ADD = 512,      // 512, 종속회사 주문접수 권한
            SUB_COMPANY_CHARGE = 1024,     // 1024, 종속회사 충전 권한
            SUB_COMPANY_SHOP_SEARCH = 2048,     // 2048, 종속회사 가맹점 조회 권한
            USING_SHOP_DENY_DRIVER = 4096,     // 4096, 가맹점 기사 거부 활성화
            USING_SHOP_TO_COMPANY_MESSAGE = 8192,     // 8192, 가맹점->대표사 쪽지 사용
            USING_SHOP_DENY_DRIVER_SHOP_ABLE = 16384,    // 16384, 가맹점 차단기사 접수 가능

            USING_SUB_COMPANY_SHOP_CARD_SETUP = 65536,   // 65536 상위사에서 하위사 가맹점 카드설정
            USING_SUB_COMPANY_DRVSHP_CHANGE_COMPANY = 131072,
            USING_DRIVER_PENALTY_TO_SUPPORT_AMT = 262144,

            USE_TAX_MANAGEMENT_FOR_SHOP_COST = 1048576, // 1048576 상차비 용차 세금 관리 시스템 사용
            USE_TAX_MANAGEMENT_FOR_PROG_FEE = 2097152, // 2097152 프로그램수수료 용차 세금 관리 시스템 사용                                                  
            USE_VACCOUNT_NONE_FEE_OPTION = 16777216, // 16777216 가상계좌 매물 받기로 이동한 주문도 수수료 0원 없음으로 저장. 미설정 시 최초 수수료가 저장되며 가맹점 비용 결제시 매물 받기로 이동했던 주문이 선택되지 않음
            ALLOW_VACCOUNT_NONE_FEE_OPTION = 33554432, // 33554432 상위회사 가상계좌 매물 받기 비용 수수료 없음 수정 허용. 허용하지 않을 시 최초 저장된 비용과 수수료 계속해서 유지
            NOT_USE_CASH_MISU_TABLE = 67108864, // 67108864 캐시 미수 테이블 비사용
            TAX_SHOP_CALL_ONLY_TAX_DRIVER_CATCH = 134217728, // 134217728 용차주문을 고정용차기사가 접수 불가
            ALLOW_DRIVER_RUN_WITHOUT_CASH = 268435456, // 268435456 캐시 없이 운행 허용
            ALLOW_TAX_COMPANY_SELECT = 536870912, // 536870912 용차 회사 선택 여부
            USING_SHOP_CASH_SHORTAGE_ALERT = 1073741824    // 1073741824 가맹점 잔액 알람 사용
        }


        /// <summary>
        /// Masks tested against m_company_shop_config_flag by getCompanyShopConfigFlag. The
        /// Obsolete attributes pass true as their second argument, which makes any reference to
        /// those members a compile error. Only IS_HIDE_SHOP_CASH_CARD_CHARGE (16) and
        /// IS_USE_SHOP_CASH_POINT_WITHDRAW (128) can be named in code; the other bits can still be
        /// set in stored values but cannot be tested by name.
        /// </summary>
        public enum COMPANY_SHOP_CONFIG_FLAG
        {
            [Obsolete("가온퀵 설정값 복사한 것으로 현재 한빛로지스에서 미사용", true)]
            LOCK_SHOP_CASH_MOVE = 1,

            [Obsolete("가온퀵 설정값 복사한 것으로 현재 한빛로지스에서 미사용", true)]
            NOT_USE_FOOD_READY = 2,
            [Obsolete("가온퀵 설정값 복사한 것으로 현재 한빛로지스에서 미사용", true)]
            NOT_USE_FOOD_AFTER = 4,
            [Obsolete("가온퀵 설정값 복사한 것으로 현재 한빛로지스에서 미사용", true)]
            ALL_SHOP_VAT_USE_FORCE = 8,
            /// <summary>
            /// One of the two members code can use; it is bit 16 of m_company_shop_config_flag.
            /// </summary>
            IS_HIDE_SHOP_CASH_CARD_CHARGE = 16,
            [Obsolete("가온퀵 설정값 복사한 것으로 현재 한빛로지스에서 미사용", true)]
            IS_USE_FAST_DELIVERY = 32,

            [Obsolete("가온퀵 설정값 복사한 것으로 현재 한빛로지스에서 미사용", true)]
            BRAND_SHOP_CASH_POINT_WITHDRAW_ABLE = 64,
            /// <summary>
            /// The other usable member, bit 128; a stored 144 (128 + 16) turns on both usable
            /// members.
            /// </summary>
            IS_USE_SHOP_CASH_POINT_WITHDRAW = 128,
        }

        #endregion ENUM

        /// <summary>
        /// Sets nothing. Until initObj or a setObj runs, the string fields are null rather than the
        /// empty strings initObj writes, and m_reg_datetime is default(DateTime), which equals
        /// DateTime.MinValue. OpenCompanyName copes with a null public name; other readers of the
        /// strings should not assume non-null.
        /// </summary>
        public ObjCompany()
        {
        }
        #region Member        
        /// <summary>
        /// The record key. A value of 0 means no record is loaded, and loadFromDB reports success
        /// only when this ends above 0.
        /// </summary>
        public int m_company_id;                        // 1, 'int', 'NO'
        /// <summary>
        /// Holds a STATE_TYPE code as a plain int; nothing in this class checks it against the enum
        /// when it is set.
        /// </summary>
        public int m_state_cd;                          // 2, 'int', 'YES'
        /// <summary>
        /// The five level ids hold a company id for each level 0 to 4. When one equals
        /// m_company_id, this company sits at that level, which is how IsGroupCompany,
        /// IsCenterCompany and IsMainCompany decide.
        /// </summary>
        public int m_company_level_0_id;                // 3, 'int', 'YES'
        public int m_company_level_1_id;                // 4, 'int', 'YES'
        public int m_company_level_2_id;                // 5, 'int', 'YES'
        public int m_company_level_3_id;                // 6, 'int', 'YES'
        public int m_company_level_4_id;                // 7, 'int', 'YES
        /// <summary>
        /// Compared together with the level 0 to 2 ids in isParentCompany and isChildCompany.
        /// </summary>
        public int m_company_parent_id;                 // 8, 'int', 'YES'
        /// <summary>
        /// A COMPANY_TYPE code, valid only as 0 or 1.
        /// </summary>
        public int m_company_type_cd;                   // 9, 'int', 'YES'
        /// <summary>
        /// A COMPANY_LEVEL code, valid from 0 to 4; getCompanyLevelString takes it as its second
        /// argument.
        /// </summary>
        public int m_company_level_cd;                  // 10, 'int', 'YES'
        public int m_extra_flag;                        // 11, 'int', 'YES'
        /// <summary>
        /// DateTime.MinValue after initObj marks an unset time, and setTableData writes that value
        /// into the row unchanged.
        /// </summary>
        public DateTime m_reg_datetime;                 // 12, 'datetime', 'YES'
        public string m_company_name;                   // 13, 'varchar(50)', 'YES'
        /// <summary>
        /// Shown in place of m_company_name by OpenCompanyName whenever it is non-empty.
        /// saveCompanyPublicNameToDB overwrites it before its database call.
        /// </summary>
        public string m_company_public_name;            // 14, 'varchar(50)', 'YES'
        public string m_compnay_num;                    // 15, 'varchar(50)', 'YES'
        public string m_manager_name;                   // 16, 'varchar(50)', 'YES'
        public string m_manager_contact_num;            // 17, 'varchar(50)', 'YES'
        public string m_manager_email;                  // 18, 'varchar(50)', 'YES'
        public string m_tel_num;                        // 19, 'varchar(50)', 'YES'
        public string m_tel_counselling_num;            // 20, 'varchar(50)', 'YES'
        public string m_fax_num;                        // 21, 'varchar(50)', 'YES'
        public string m_homepage;                       // 22, 'varchar(50)', 'YES'
        public int m_locate_level_0_code;               // 23, 'int', 'YES'
        public int m_locate_level_1_code;               // 24, 'int', 'YES'
        public int m_locate_level_2_code;               // 25, 'int', 'YES'
        public int m_locate_level_3_code;               // 26, 'int', 'YES'
        public double m_locate_crypt_x;                 // 27, 'double', 'YES'
        public double m_locate_crypt_y;                 // 28, 'double', 'YES'
        public string m_locate_address;                 // 29, 'varchar(50)', 'YES'
        public string m_locate_alternative_address;     // 30, 'varchar(50)', 'YES'
        public int m_customer_point_save_type_cd;       // 31, 'int', 'YES'
        public int m_customer_point_save_amount;        // 32, 'int', 'YES'
        public int m_customer_point_save_measure;       // 33, 'int', 'YES'
        public int m_customer_point_min_use_amount;     // 34, 'int', 'YES'
        public int m_basic_order_time;                  // 35, 'int', 'YES'
        public int m_basic_order_cost;                  // 36, 'int', 'YES'
        public int m_basic_order_additional_cost;       // 37, 'int', 'YES'
        public int m_basic_order_support_cost;          // 38, 'int', 'YES'
        public int m_basic_shop_order_fee;              // 39, 'int', 'YES'
        public int m_basic_shop_order_fee_measure;      // 40, 'int', 'YES'
        public int m_basic_driver_order_fee;            // 41, 'int', 'YES'
        public int m_prog_fee_to_company_level_0;       // 42, 'int', 'YES'
        public int m_prog_fee_to_company_level_1;       // 43, 'int', 'YES'
        public int m_prog_fee_to_company_level_2;       // 44, 'int', 'YES'
        public int m_prog_fee_to_company_level_3;       // 45, 'int', 'YES'
        public int m_prog_fee_to_company_level_4;       // 46, 'int', 'YES'
        public int m_prog_fee_to_parent;                // 47, 'int', 'YES'
        public string m_account_bank_code;              // 48, 'varchar(50)', 'YES'
        public string m_account_bank_name;              // 49, 'varchar(50)', 'YES'
        public string m_account_num;                    // 50, 'varchar(50)', 'YES'
        public string m_account_person_name;            // 51, 'varchar(50)', 'YES'
        public string m_keyphone_recv_line_num;         // 52, 'varchar(50)', 'YES'
        public string m_keyphone_send_line_num;         // 53, 'varchar(50)', 'YES'
        public int m_message_service_type_cd;           // 54, 'int', 'YES'
        public int m_message_service_config_flag;       // 55, 'int', 'YES'
        public int m_message_service_cost_pay_type;     // 56, 'int', 'YES'
        public string m_message_service_callback_num;   // 57, 'varchar(50)', 'YES'
        public string m_memo;                           // 58, 'varchar(50)', 'YES'
        public int m_login_option_flag;                 // 59, 'int', 'YES'
        public int m_order_additional_cost_flag;        // 60, 'int', 'YES'
        public int m_order_obtain_flag;                 // 61, 'int', 'YES'
        public int m_order_notify_flag;                 // 62, 'int', 'YES'
        public string m_order_notify_memo;              // 63, 'varchar(50)', 'YES'
        public int m_operating_time_is_use;             // 64, 'int', 'YES'
        public int m_operating_time_f;                  // 65, 'int', 'YES'
        public int m_operating_time_t;                  // 66, 'int', 'YES'
        /// <summary>
        /// A bitmask of COMPANY_CONFIG_FLAG values, read through getCompanyConfigFlag.
        /// </summary>
        public int m_company_config_flag;               // 67,'int', 'YES'
        /// <summary>
        /// A bitmask of COMPANY_SHOP_CONFIG_FLAG values, read through getCompanyShopConfigFlag.
        /// </summary>
        public int m_company_shop_config_flag;          // 68,'int', 'YES'
        public int m_driver_reorder_penalty_type_cd;	// int	NO	YES	null	n/a			
        public int m_driver_reorder_penalty_count;      // int	NO	YES	null	n/a			
        public int m_driver_reorder_penalty_lock_sec;   // int	NO	YES	null	n/a			
        public int m_driver_reorder_penalty_point;      // int	NO	YES	null	n/a			
        public int m_driver_config_flag;                // int	NO	YES	null	n/a			
        public int m_driver_order_listup_delay_sec;     // int	NO	YES	null	n/a			
        public int m_driver_order_click_lock_sec;       // int	NO	YES	null	n/a			
        public int m_driver_order_show_max_count;       // int	NO	YES	null	n/a			 
        public int m_shop_cash_shortage_standard; // 81, 'int', 'YES'
        public int m_operating_time_show_to_shop; // 82, 'int', 'YES'
        public string m_biz_name;   // 83
        public string m_biz_num;    // 84
        public string m_biz_type;   // 85
        public string m_biz_condition;  // 86
        public string m_biz_ceo_name;   // 87
        public int m_biz_ceo_gender_type;   // 88
        public string m_biz_ceo_birthdate;  // 89
        public string m_biz_email;          // 90       
        /// <summary>
        /// The only 64-bit field. Its DataTable column is typed Int64 and setObj(DataRow) reads it
        /// with getDataRowInt64, so all three must change together if the width changes.
        /// </summary>
        public Int64 m_cash_point_amount;
        public int m_prog_point_amount;
        #endregion Member

        #region Property

        /// <summary>
        /// Falls back to m_company_name when m_company_public_name is null or empty, so a blank
        /// public name shows the registered name. A whitespace-only public name is not empty and is
        /// returned as is.
        /// </summary>
        public string OpenCompanyName
        {
            get
            {
                if (string.IsNullOrEmpty(m_company_public_name))
                {
                    return m_company_name;
                }
                else
                {
                    return m_company_public_name;
                }
            }
        }
        /// <summary>
        /// True when the level 0 id points back at this company. After initObj, or on a new
        /// instance, every id is 0, so this property and the two below all read true until a record
        /// is loaded.
        /// </summary>
        public bool IsGroupCompany
        {
            get
            {
                return m_company_level_0_id == m_company_id;
            }
        }

        /// <summary>
        /// The same self-reference test at level 1.
        /// </summary>
        public bool IsCenterCompany
        {
            get
            {
                return m_company_level_1_id == m_company_id;
            }
        }

        /// <summary>
        /// The same self-reference test at level 2.
        /// </summary>
        public bool IsMainCompany
        {
            get
            {
                return m_company_level_2_id == m_company_id;
            }
        }

        #endregion Property

        #region Function

        #region 기존 아키텍쳐 함수 ( class library 에 있던 부분 )

        /// <summary>
        /// Resets every field to 0, 0.0, an empty string or DateTime.MinValue, giving a known empty
        /// state. loadFromDB calls it first, so a lookup that returns no row leaves m_company_id at
        /// 0 and the load reports false. A new field needs a line here as well as in
        /// makeTableSchema, setTableData and both setObj overloads.
        /// </summary>
        public void initObj()
        {
            m_company_id = 0;
            m_state_cd = 0;
            m_company_level_0_id = 0;
            m_company_level_1_id = 0;
            m_company_level_2_id = 0;
            m_company_level_3_id = 0;
            m_company_level_4_id = 0;
            m_company_parent_id = 0;
            m_company_type_cd = 0;
            m_company_level_cd = 0;
            m_extra_flag = 0;
            // MinValue here matches the default that a new instance already has for this field.
            m_reg_datetime = DateTime.MinValue;
            // Empty strings rather than null let code that runs after a reset call string members
            // without a null check.
            m_company_name = "";
            m_company_public_name = "";
            m_compnay_num = "";
            m_manager_name = "";
            m_manager_contact_num = "";
            m_manager_email = "";
            m_tel_num = "";
            m_tel_counselling_num = "";
            m_fax_num = "";
            m_homepage = "";
            m_locate_level_0_code = 0;
            m_locate_level_1_code = 0;
            m_locate_level_2_code = 0;
            m_locate_level_3_code = 0;
            m_locate_crypt_x = 0.0;
            m_locate_crypt_y = 0.0;
            m_locate_address = "";
            m_locate_alternative_address = "";
            m_customer_point_save_type_cd = 0;
            m_customer_point_save_amount = 0;
            m_customer_point_save_measure = 0;
            m_customer_point_min_use_amount = 0;
            m_basic_order_time = 0;
            m_basic_order_cost = 0;
            m_basic_order_additional_cost = 0;
            m_basic_order_support_cost = 0;
            m_basic_shop_order_fee = 0;
            m_basic_shop_order_fee_measure = 0;
            m_basic_driver_order_fee = 0;
            m_prog_fee_to_company_level_0 = 0;
            m_prog_fee_to_company_level_1 = 0;
            m_prog_fee_to_company_level_2 = 0;
            m_prog_fee_to_company_level_3 = 0;
            m_prog_fee_to_company_level_4 = 0;
            m_prog_fee_to_parent = 0;
            m_account_bank_code = "";
            m_account_bank_name = "";
            m_account_num = "";
            m_account_person_name = "";
            m_keyphone_recv_line_num = "";
            m_keyphone_send_line_num = "";
            m_message_service_type_cd = 0;
            m_message_service_config_flag = 0;
            m_message_service_cost_pay_type = 0;
            m_message_service_callback_num = "";
            m_memo = "";
            m_login_option_flag = 0;
            m_order_additional_cost_flag = 0;
            m_order_obtain_flag = 0;
            m_order_notify_flag = 0;
            m_order_notify_memo = "";
            m_operating_time_is_use = 0;
            m_operating_time_f = 0;
            m_operating_time_t = 0;
            m_company_config_flag = 0;
            m_company_shop_config_flag = 0;
            m_driver_reorder_penalty_type_cd = 0;
            m_driver_reorder_penalty_count = 0;
            m_driver_reorder_penalty_lock_sec = 0;
            m_driver_reorder_penalty_point = 0;
            m_driver_config_flag = 0;
            m_driver_order_listup_delay_sec = 0;
            m_driver_order_click_lock_sec = 0;
            m_driver_order_show_max_count = 0;
            m_shop_cash_shortage_standard = 0;
            m_operating_time_show_to_shop = 0;
            m_biz_name = "";
            m_biz_num = "";
            m_biz_type = "";
            m_biz_condition = "";
            m_biz_ceo_name = "";
            m_biz_ceo_gender_type = 0;
            m_biz_ceo_birthdate = "";
            m_biz_email = "";
            m_cash_point_amount = 0;
            m_prog_point_amount = 0;
        }

        /// <summary>
        /// Adds one column per field, named as the field without its m_ prefix and typed to match
        /// it. The table passed in must not already hold these columns. DataTable throws
        /// DuplicateNameException when a column name is added twice, so a second call on the same
        /// table fails at the first column.
        /// </summary>
        static public void makeTableSchema(ref DataTable _des_table)
        {
            // Each name here must equal, character for character, the key used in setTableData and
            // setObj(DataRow); DataTable column lookup by name ignores case only when no exact
            // match exists.
            _des_table.Columns.Add("company_id", typeof(int));
            _des_table.Columns.Add("state_cd", typeof(int));
            _des_table.Columns.Add("company_level_0_id", typeof(int));
            _des_table.Columns.Add("company_level_1_id", typeof(int));
            _des_table.Columns.Add("company_level_2_id", typeof(int));
            _des_table.Columns.Add("company_level_3_id", typeof(int));
            _des_table.Columns.Add("company_level_4_id", typeof(int));
            _des_table.Columns.Add("company_parent_id", typeof(int));
            _des_table.Columns.Add("company_type_cd", typeof(int));
            _des_table.Columns.Add("company_level_cd", typeof(int));
            _des_table.Columns.Add("extra_flag", typeof(int));
            _des_table.Columns.Add("reg_datetime", typeof(DateTime));
            _des_table.Columns.Add("company_name", typeof(string));
            _des_table.Columns.Add("company_public_name", typeof(string));
            // The spelling compnay_num is shared by this column, setTableData, setObj(DataRow) and
            // the field, so renaming one alone breaks the round trip.
            _des_table.Columns.Add("compnay_num", typeof(string));
            _des_table.Columns.Add("manager_name", typeof(string));
            _des_table.Columns.Add("manager_contact_num", typeof(string));
            _des_table.Columns.Add("manager_email", typeof(string));
            _des_table.Columns.Add("tel_num", typeof(string));
            _des_table.Columns.Add("tel_counselling_num", typeof(string));
            _des_table.Columns.Add("fax_num", typeof(string));
            _des_table.Columns.Add("homepage", typeof(string));
            _des_table.Columns.Add("locate_level_0_code", typeof(int));
            _des_table.Columns.Add("locate_level_1_code", typeof(int));
            _des_table.Columns.Add("locate_level_2_code", typeof(int));
            _des_table.Columns.Add("locate_level_3_code", typeof(int));
            _des_table.Columns.Add("locate_crypt_x", typeof(double));
            _des_table.Columns.Add("locate_crypt_y", typeof(double));
            _des_table.Columns.Add("locate_address", typeof(string));
            _des_table.Columns.Add("locate_alternative_address", typeof(string));
            _des_table.Columns.Add("customer_point_save_type_cd", typeof(int));
            _des_table.Columns.Add("customer_point_save_amount", typeof(int));
            _des_table.Columns.Add("customer_point_save_measure", typeof(int));
            _des_table.Columns.Add("customer_point_min_use_amount", typeof(int));
            _des_table.Columns.Add("basic_order_time", typeof(int));
            _des_table.Columns.Add("basic_order_cost", typeof(int));
            _des_table.Columns.Add("basic_order_additional_cost", typeof(int));
            _des_table.Columns.Add("basic_order_support_cost", typeof(int));
            _des_table.Columns.Add("basic_shop_order_fee", typeof(int));
            _des_table.Columns.Add("basic_shop_order_fee_measure", typeof(int));
            _des_table.Columns.Add("basic_driver_order_fee", typeof(int));
            _des_table.Columns.Add("prog_fee_to_company_level_0", typeof(int));
            _des_table.Columns.Add("prog_fee_to_company_level_1", typeof(int));
            _des_table.Columns.Add("prog_fee_to_company_level_2", typeof(int));
            _des_table.Columns.Add("prog_fee_to_company_level_3", typeof(int));
            _des_table.Columns.Add("prog_fee_to_company_level_4", typeof(int));
            _des_table.Columns.Add("prog_fee_to_parent", typeof(int));
            _des_table.Columns.Add("account_bank_code", typeof(string));
            _des_table.Columns.Add("account_bank_name", typeof(string));
            _des_table.Columns.Add("account_num", typeof(string));
            _des_table.Columns.Add("account_person_name", typeof(string));
            _des_table.Columns.Add("keyphone_recv_line_num", typeof(string));
            _des_table.Columns.Add("keyphone_send_line_num", typeof(string));
            _des_table.Columns.Add("message_service_type_cd", typeof(int));
            _des_table.Columns.Add("message_service_config_flag", typeof(int));
            _des_table.Columns.Add("message_service_cost_pay_type", typeof(int));
            _des_table.Columns.Add("message_service_callback_num", typeof(string));
            _des_table.Columns.Add("memo", typeof(string));
            _des_table.Columns.Add("login_option_flag", typeof(int));
            _des_table.Columns.Add("order_additional_cost_flag", typeof(int));
            _des_table.Columns.Add("order_obtain_flag", typeof(int));
            _des_table.Columns.Add("order_notify_flag", typeof(int));
            _des_table.Columns.Add("order_notify_memo", typeof(string));
            _des_table.Columns.Add("operating_time_is_use", typeof(int));
            _des_table.Columns.Add("operating_time_f", typeof(int));
            _des_table.Columns.Add("operating_time_t", typeof(int));
            _des_table.Columns.Add("company_config_flag", typeof(int));
            _des_table.Columns.Add("company_shop_config_flag", typeof(int));
            _des_table.Columns.Add("driver_reorder_penalty_type_cd", typeof(int));
            _des_table.Columns.Add("driver_reorder_penalty_count", typeof(int));
            _des_table.Columns.Add("driver_reorder_penalty_lock_sec", typeof(int));
            _des_table.Columns.Add("driver_reorder_penalty_point", typeof(int));
            _des_table.Columns.Add("driver_config_flag", typeof(int));
            _des_table.Columns.Add("driver_order_listup_delay_sec", typeof(int));
            _des_table.Columns.Add("driver_order_click_lock_sec", typeof(int));
            _des_table.Columns.Add("driver_order_show_max_count", typeof(int));
            _des_table.Columns.Add("shop_cash_shortage_standard", typeof(int));
            _des_table.Columns.Add("operating_time_show_to_shop", typeof(int));
            _des_table.Columns.Add("biz_name", typeof(string));
            _des_table.Columns.Add("biz_num", typeof(string));
            _des_table.Columns.Add("biz_type", typeof(string));
            _des_table.Columns.Add("biz_condition", typeof(string));
            _des_table.Columns.Add("biz_ceo_name", typeof(string));
            _des_table.Columns.Add("biz_ceo_gender_type", typeof(int));
            _des_table.Columns.Add("biz_ceo_birthdate", typeof(string));
            _des_table.Columns.Add("biz_email", typeof(string));
            // Int64 to match m_cash_point_amount; every other numeric column is int or double.
            _des_table.Columns.Add("cash_point_amount", typeof(Int64));
            _des_table.Columns.Add("prog_point_amount", typeof(int));
        }

        /// <summary>
        /// Copies every field into a row built from makeTableSchema. Every column name must exist,
        /// because the DataRow indexer throws ArgumentException for an unknown name. BeginEdit and
        /// EndEdit group the assignments into one edit, so row events and constraint checks are
        /// held until EndEdit. If an assignment throws midway, EndEdit is not reached and the row
        /// stays in edit mode with the earlier values already written.
        /// </summary>
        static public void setTableData(ref DataRow _des_row, ObjCompany _src_obj)
        {
            _des_row.BeginEdit();
            // The assignment order follows makeTableSchema's column order, but the indexer finds
            // columns by name, so the order has no effect on the result.
            _des_row["company_id"] = _src_obj.m_company_id;
            _des_row["state_cd"] = _src_obj.m_state_cd;
            _des_row["company_level_0_id"] = _src_obj.m_company_level_0_id;
            _des_row["company_level_1_id"] = _src_obj.m_company_level_1_id;
            _des_row["company_level_2_id"] = _src_obj.m_company_level_2_id;
            _des_row["company_level_3_id"] = _src_obj.m_company_level_3_id;
            _des_row["company_level_4_id"] = _src_obj.m_company_level_4_id;
            _des_row["company_parent_id"] = _src_obj.m_company_parent_id;
            _des_row["company_type_cd"] = _src_obj.m_company_type_cd;
            _des_row["company_level_cd"] = _src_obj.m_company_level_cd;
            _des_row["extra_flag"] = _src_obj.m_extra_flag;
            // DateTime.MinValue from initObj is written as an ordinary date value, not as DBNull.
            _des_row["reg_datetime"] = _src_obj.m_reg_datetime;
            _des_row["company_name"] = _src_obj.m_company_name;
            _des_row["company_public_name"] = _src_obj.m_company_public_name;
            _des_row["compnay_num"] = _src_obj.m_compnay_num;
            _des_row["manager_name"] = _src_obj.m_manager_name;
            _des_row["manager_contact_num"] = _src_obj.m_manager_contact_num;
            _des_row["manager_email"] = _src_obj.m_manager_email;
            _des_row["tel_num"] = _src_obj.m_tel_num;
            _des_row["tel_counselling_num"] = _src_obj.m_tel_counselling_num;
            _des_row["fax_num"] = _src_obj.m_fax_num;
            _des_row["homepage"] = _src_obj.m_homepage;
            _des_row["locate_level_0_code"] = _src_obj.m_locate_level_0_code;
            _des_row["locate_level_1_code"] = _src_obj.m_locate_level_1_code;
            _des_row["locate_level_2_code"] = _src_obj.m_locate_level_2_code;
            _des_row["locate_level_3_code"] = _src_obj.m_locate_level_3_code;
            _des_row["locate_crypt_x"] = _src_obj.m_locate_crypt_x;
            _des_row["locate_crypt_y"] = _src_obj.m_locate_crypt_y;
            _des_row["locate_address"] = _src_obj.m_locate_address;
            _des_row["locate_alternative_address"] = _src_obj.m_locate_alternative_address;
            _des_row["customer_point_save_type_cd"] = _src_obj.m_customer_point_save_type_cd;
            _des_row["customer_point_save_amount"] = _src_obj.m_customer_point_save_amount;
            _des_row["customer_point_save_measure"] = _src_obj.m_customer_point_save_measure;
            _des_row["customer_point_min_use_amount"] = _src_obj.m_customer_point_min_use_amount;
            _des_row["basic_order_time"] = _src_obj.m_basic_order_time;
            _des_row["basic_order_cost"] = _src_obj.m_basic_order_cost;
            _des_row["basic_order_additional_cost"] = _src_obj.m_basic_order_additional_cost;
            _des_row["basic_order_support_cost"] = _src_obj.m_basic_order_support_cost;
            _des_row["basic_shop_order_fee"] = _src_obj.m_basic_shop_order_fee;
            _des_row["basic_shop_order_fee_measure"] = _src_obj.m_basic_shop_order_fee_measure;
            _des_row["basic_driver_order_fee"] = _src_obj.m_basic_driver_order_fee;
            _des_row["prog_fee_to_company_level_0"] = _src_obj.m_prog_fee_to_company_level_0;
            _des_row["prog_fee_to_company_level_1"] = _src_obj.m_prog_fee_to_company_level_1;
            _des_row["prog_fee_to_company_level_2"] = _src_obj.m_prog_fee_to_company_level_2;
            _des_row["prog_fee_to_company_level_3"] = _src_obj.m_prog_fee_to_company_level_3;
            _des_row["prog_fee_to_company_level_4"] = _src_obj.m_prog_fee_to_company_level_4;
            _des_row["prog_fee_to_parent"] = _src_obj.m_prog_fee_to_parent;
            _des_row["account_bank_code"] = _src_obj.m_account_bank_code;
            _des_row["account_bank_name"] = _src_obj.m_account_bank_name;
            _des_row["account_num"] = _src_obj.m_account_num;
            _des_row["account_person_name"] = _src_obj.m_account_person_name;
            _des_row["keyphone_recv_line_num"] = _src_obj.m_keyphone_recv_line_num;
            _des_row["keyphone_send_line_num"] = _src_obj.m_keyphone_send_line_num;
            _des_row["message_service_type_cd"] = _src_obj.m_message_service_type_cd;
            _des_row["message_service_config_flag"] = _src_obj.m_message_service_config_flag;
            _des_row["message_service_cost_pay_type"] = _src_obj.m_message_service_cost_pay_type;
            _des_row["message_service_callback_num"] = _src_obj.m_message_service_callback_num;
            _des_row["memo"] = _src_obj.m_memo;
            _des_row["login_option_flag"] = _src_obj.m_login_option_flag;
            _des_row["order_additional_cost_flag"] = _src_obj.m_order_additional_cost_flag;
            _des_row["order_obtain_flag"] = _src_obj.m_order_obtain_flag;
            _des_row["order_notify_flag"] = _src_obj.m_order_notify_flag;
            _des_row["order_notify_memo"] = _src_obj.m_order_notify_memo;
            _des_row["operating_time_is_use"] = _src_obj.m_operating_time_is_use;
            _des_row["operating_time_f"] = _src_obj.m_operating_time_f;
            _des_row["operating_time_t"] = _src_obj.m_operating_time_t;
            _des_row["company_config_flag"] = _src_obj.m_company_config_flag;
            _des_row["company_shop_config_flag"] = _src_obj.m_company_shop_config_flag;
            _des_row["driver_reorder_penalty_type_cd"] = _src_obj.m_driver_reorder_penalty_type_cd;
            _des_row["driver_reorder_penalty_count"] = _src_obj.m_driver_reorder_penalty_count;
            _des_row["driver_reorder_penalty_lock_sec"] = _src_obj.m_driver_reorder_penalty_lock_sec;
            _des_row["driver_reorder_penalty_point"] = _src_obj.m_driver_reorder_penalty_point;
            _des_row["driver_config_flag"] = _src_obj.m_driver_config_flag;
            _des_row["driver_order_listup_delay_sec"] = _src_obj.m_driver_order_listup_delay_sec;
            _des_row["driver_order_click_lock_sec"] = _src_obj.m_driver_order_click_lock_sec;
            _des_row["driver_order_show_max_count"] = _src_obj.m_driver_order_show_max_count;
            _des_row["shop_cash_shortage_standard"] = _src_obj.m_shop_cash_shortage_standard;
            _des_row["operating_time_show_to_shop"] = _src_obj.m_operating_time_show_to_shop;
            _des_row["biz_name"] = _src_obj.m_biz_name;
            _des_row["biz_num"] = _src_obj.m_biz_num;
            _des_row["biz_type"] = _src_obj.m_biz_type;
            _des_row["biz_condition"] = _src_obj.m_biz_condition;
            _des_row["biz_ceo_name"] = _src_obj.m_biz_ceo_name;
            _des_row["biz_ceo_gender_type"] = _src_obj.m_biz_ceo_gender_type;
            _des_row["biz_ceo_birthdate"] = _src_obj.m_biz_ceo_birthdate;
            _des_row["biz_email"] = _src_obj.m_biz_email;
            // A 64-bit value goes into the Int64 column created in makeTableSchema.
            _des_row["cash_point_amount"] = _src_obj.m_cash_point_amount;
            _des_row["prog_point_amount"] = _src_obj.m_prog_point_amount;
            _des_row.EndEdit();
        }

        /// <summary>
        /// Copies every field from another instance in declaration order, so this object keeps its
        /// identity and references held elsewhere see the new values. Strings are copied as
        /// references. Because string is immutable in .NET, a later change to one object's field
        /// replaces its own reference and does not reach the other. _obj must be non-null, since
        /// the first line dereferences it.
        /// </summary>
        public void setObj(ObjCompany _obj)
        {
            m_company_id = _obj.m_company_id;
            m_state_cd = _obj.m_state_cd;
            m_company_level_0_id = _obj.m_company_level_0_id;
            m_company_level_1_id = _obj.m_company_level_1_id;
            m_company_level_2_id = _obj.m_company_level_2_id;
            m_company_level_3_id = _obj.m_company_level_3_id;
            m_company_level_4_id = _obj.m_company_level_4_id;
            m_company_parent_id = _obj.m_company_parent_id;
            m_company_type_cd = _obj.m_company_type_cd;
            m_company_level_cd = _obj.m_company_level_cd;
            m_extra_flag = _obj.m_extra_flag;
            m_reg_datetime = _obj.m_reg_datetime;
            m_company_name = _obj.m_company_name;
            m_company_public_name = _obj.m_company_public_name;
            m_compnay_num = _obj.m_compnay_num;
            m_manager_name = _obj.m_manager_name;
            m_manager_contact_num = _obj.m_manager_contact_num;
            m_manager_email = _obj.m_manager_email;
            m_tel_num = _obj.m_tel_num;
            m_tel_counselling_num = _obj.m_tel_counselling_num;
            m_fax_num = _obj.m_fax_num;
            m_homepage = _obj.m_homepage;
            m_locate_level_0_code = _obj.m_locate_level_0_code;
            m_locate_level_1_code = _obj.m_locate_level_1_code;
            m_locate_level_2_code = _obj.m_locate_level_2_code;
            m_locate_level_3_code = _obj.m_locate_level_3_code;
            m_locate_crypt_x = _obj.m_locate_crypt_x;
            m_locate_crypt_y = _obj.m_locate_crypt_y;
            m_locate_address = _obj.m_locate_address;
            m_locate_alternative_address = _obj.m_locate_alternative_address;
            m_customer_point_save_type_cd = _obj.m_customer_point_save_type_cd;
            m_customer_point_save_amount = _obj.m_customer_point_save_amount;
            m_customer_point_save_measure = _obj.m_customer_point_save_measure;
            m_customer_point_min_use_amount = _obj.m_customer_point_min_use_amount;
            m_basic_order_time = _obj.m_basic_order_time;
            m_basic_order_cost = _obj.m_basic_order_cost;
            m_basic_order_additional_cost = _obj.m_basic_order_additional_cost;
            m_basic_order_support_cost = _obj.m_basic_order_support_cost;
            m_basic_shop_order_fee = _obj.m_basic_shop_order_fee;
            m_basic_shop_order_fee_measure = _obj.m_basic_shop_order_fee_measure;
            m_basic_driver_order_fee = _obj.m_basic_driver_order_fee;
            m_prog_fee_to_company_level_0 = _obj.m_prog_fee_to_company_level_0;
            m_prog_fee_to_company_level_1 = _obj.m_prog_fee_to_company_level_1;
            m_prog_fee_to_company_level_2 = _obj.m_prog_fee_to_company_level_2;
            m_prog_fee_to_company_level_3 = _obj.m_prog_fee_to_company_level_3;
            m_prog_fee_to_company_level_4 = _obj.m_prog_fee_to_company_level_4;
            m_prog_fee_to_parent = _obj.m_prog_fee_to_parent;
            m_account_bank_code = _obj.m_account_bank_code;
            m_account_bank_name = _obj.m_account_bank_name;
            m_account_num = _obj.m_account_num;
            m_account_person_name = _obj.m_account_person_name;
            m_keyphone_recv_line_num = _obj.m_keyphone_recv_line_num;
            m_keyphone_send_line_num = _obj.m_keyphone_send_line_num;
            m_message_service_type_cd = _obj.m_message_service_type_cd;
            m_message_service_config_flag = _obj.m_message_service_config_flag;
            m_message_service_cost_pay_type = _obj.m_message_service_cost_pay_type;
            m_message_service_callback_num = _obj.m_message_service_callback_num;
            m_memo = _obj.m_memo;
            m_login_option_flag = _obj.m_login_option_flag;
            m_order_additional_cost_flag = _obj.m_order_additional_cost_flag;
            m_order_obtain_flag = _obj.m_order_obtain_flag;
            m_order_notify_flag = _obj.m_order_notify_flag;
            m_order_notify_memo = _obj.m_order_notify_memo;
            m_operating_time_is_use = _obj.m_operating_time_is_use;
            m_operating_time_f = _obj.m_operating_time_f;
            m_operating_time_t = _obj.m_operating_time_t;
            m_company_config_flag = _obj.m_company_config_flag;
            m_company_shop_config_flag = _obj.m_company_shop_config_flag;
            m_driver_reorder_penalty_type_cd = _obj.m_driver_reorder_penalty_type_cd;
            m_driver_reorder_penalty_count = _obj.m_driver_reorder_penalty_count;
            m_driver_reorder_penalty_lock_sec = _obj.m_driver_reorder_penalty_lock_sec;
            m_driver_reorder_penalty_point = _obj.m_driver_reorder_penalty_point;
            m_driver_config_flag = _obj.m_driver_config_flag;
            m_driver_order_listup_delay_sec = _obj.m_driver_order_listup_delay_sec;
            m_driver_order_click_lock_sec = _obj.m_driver_order_click_lock_sec;
            m_driver_order_show_max_count = _obj.m_driver_order_show_max_count;
            m_shop_cash_shortage_standard = _obj.m_shop_cash_shortage_standard;
            m_operating_time_show_to_shop = _obj.m_operating_time_show_to_shop;
            m_biz_name = _obj.m_biz_name;
            m_biz_num = _obj.m_biz_num;
            m_biz_type = _obj.m_biz_type;
            m_biz_condition = _obj.m_biz_condition;
            m_biz_ceo_name = _obj.m_biz_ceo_name;
            m_biz_ceo_gender_type = _obj.m_biz_ceo_gender_type;
            m_biz_ceo_birthdate = _obj.m_biz_ceo_birthdate;
            m_biz_email = _obj.m_biz_email;
            m_cash_point_amount = _obj.m_cash_point_amount;
            m_prog_point_amount = _obj.m_prog_point_amount;
        }

        /// <summary>
        /// Fills every field from a row whose columns carry makeTableSchema's names. A null row
        /// returns at once and leaves all fields untouched.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            if (_dr == null)
            {
                return;
            }
            // The fields are assigned one by one. If a getDataRow helper throws, the fields read
            // before the failing column hold the row's values and the rest keep what they held;
            // after loadFromDB's initObj, those are the reset defaults.
            try
            {
                m_company_id = _dr.getDataRowInt32("company_id");
                m_state_cd = _dr.getDataRowInt32("state_cd");
                m_company_level_0_id = _dr.getDataRowInt32("company_level_0_id");
                m_company_level_1_id = _dr.getDataRowInt32("company_level_1_id");
                m_company_level_2_id = _dr.getDataRowInt32("company_level_2_id");
                m_company_level_3_id = _dr.getDataRowInt32("company_level_3_id");
                m_company_level_4_id = _dr.getDataRowInt32("company_level_4_id");
                m_company_parent_id = _dr.getDataRowInt32("company_parent_id");
                m_company_type_cd = _dr.getDataRowInt32("company_type_cd");
                m_company_level_cd = _dr.getDataRowInt32("company_level_cd");
                m_extra_flag = _dr.getDataRowInt32("extra_flag");
                // Read as a DateTime to match m_reg_datetime and the DateTime column type in
                // makeTableSchema.
                m_reg_datetime = _dr.getDataRowDateTime("reg_datetime");
                m_company_name = _dr.getDataRowString("company_name");
                m_company_public_name = _dr.getDataRowString("company_public_name");
                m_compnay_num = _dr.getDataRowString("compnay_num");
                m_manager_name = _dr.getDataRowString("manager_name");
                m_manager_contact_num = _dr.getDataRowString("manager_contact_num");
                m_manager_email = _dr.getDataRowString("manager_email");
                m_tel_num = _dr.getDataRowString("tel_num");
                m_tel_counselling_num = _dr.getDataRowString("tel_counselling_num");
                m_fax_num = _dr.getDataRowString("fax_num");
                m_homepage = _dr.getDataRowString("homepage");
                m_locate_level_0_code = _dr.getDataRowInt32("locate_level_0_code");
                m_locate_level_1_code = _dr.getDataRowInt32("locate_level_1_code");
                m_locate_level_2_code = _dr.getDataRowInt32("locate_level_2_code");
                m_locate_level_3_code = _dr.getDataRowInt32("locate_level_3_code");
                m_locate_crypt_x = _dr.getDataRowDouble("locate_crypt_x");
                m_locate_crypt_y = _dr.getDataRowDouble("locate_crypt_y");
                m_locate_address = _dr.getDataRowString("locate_address");
                m_locate_alternative_address = _dr.getDataRowString("locate_alternative_address");
                m_customer_point_save_type_cd = _dr.getDataRowInt32("customer_point_save_type_cd");
                m_customer_point_save_amount = _dr.getDataRowInt32("customer_point_save_amount");
                m_customer_point_save_measure = _dr.getDataRowInt32("customer_point_save_measure");
                m_customer_point_min_use_amount = _dr.getDataRowInt32("customer_point_min_use_amount");
                m_basic_order_time = _dr.getDataRowInt32("basic_order_time");
                m_basic_order_cost = _dr.getDataRowInt32("basic_order_cost");
                m_basic_order_additional_cost = _dr.getDataRowInt32("basic_order_additional_cost");
                m_basic_order_support_cost = _dr.getDataRowInt32("basic_order_support_cost");
                m_basic_shop_order_fee = _dr.getDataRowInt32("basic_shop_order_fee");
                m_basic_shop_order_fee_measure = _dr.getDataRowInt32("basic_shop_order_fee_measure");
                m_basic_driver_order_fee = _dr.getDataRowInt32("basic_driver_order_fee");
                m_prog_fee_to_company_level_0 = _dr.getDataRowInt32("prog_fee_to_company_level_0");
                m_prog_fee_to_company_level_1 = _dr.getDataRowInt32("prog_fee_to_company_level_1");
                m_prog_fee_to_company_level_2 = _dr.getDataRowInt32("prog_fee_to_company_level_2");
                m_prog_fee_to_company_level_3 = _dr.getDataRowInt32("prog_fee_to_company_level_3");
                m_prog_fee_to_company_level_4 = _dr.getDataRowInt32("prog_fee_to_company_level_4");
                m_prog_fee_to_parent = _dr.getDataRowInt32("prog_fee_to_parent");
                m_account_bank_code = _dr.getDataRowString("account_bank_code");
                m_account_bank_name = _dr.getDataRowString("account_bank_name");
                m_account_num = _dr.getDataRowString("account_num");
                m_account_person_name = _dr.getDataRowString("account_person_name");
                m_keyphone_recv_line_num = _dr.getDataRowString("keyphone_recv_line_num");
                m_keyphone_send_line_num = _dr.getDataRowString("keyphone_send_line_num");
                m_message_service_type_cd = _dr.getDataRowInt32("message_service_type_cd");
                m_message_service_config_flag = _dr.getDataRowInt32("message_service_config_flag");
                m_message_service_cost_pay_type = _dr.getDataRowInt32("message_service_cost_pay_type");
                m_message_service_callback_num = _dr.getDataRowString("message_service_callback_num");
                m_memo = _dr.getDataRowString("memo");
                m_login_option_flag = _dr.getDataRowInt32("login_option_flag");
                m_order_additional_cost_flag = _dr.getDataRowInt32("order_additional_cost_flag");
                m_order_obtain_flag = _dr.getDataRowInt32("order_obtain_flag");
                m_order_notify_flag = _dr.getDataRowInt32("order_notify_flag");
                m_order_notify_memo = _dr.getDataRowString("order_notify_memo");
                m_operating_time_is_use = _dr.getDataRowInt32("operating_time_is_use");
                m_operating_time_f = _dr.getDataRowInt32("operating_time_f");
                m_operating_time_t = _dr.getDataRowInt32("operating_time_t");
                m_company_config_flag = _dr.getDataRowInt32("company_config_flag");
                m_company_shop_config_flag = _dr.getDataRowInt32("company_shop_config_flag");
                m_driver_reorder_penalty_type_cd = _dr.getDataRowInt32("driver_reorder_penalty_type_cd");
                m_driver_reorder_penalty_count = _dr.getDataRowInt32("driver_reorder_penalty_count");
                m_driver_reorder_penalty_lock_sec = _dr.getDataRowInt32("driver_reorder_penalty_lock_sec");
                m_driver_reorder_penalty_point = _dr.getDataRowInt32("driver_reorder_penalty_point");
                m_driver_config_flag = _dr.getDataRowInt32("driver_config_flag");
                m_driver_order_listup_delay_sec = _dr.getDataRowInt32("driver_order_listup_delay_sec");
                m_driver_order_click_lock_sec = _dr.getDataRowInt32("driver_order_click_lock_sec");
                m_driver_order_show_max_count = _dr.getDataRowInt32("driver_order_show_max_count");
                m_shop_cash_shortage_standard = _dr.getDataRowInt32("shop_cash_shortage_standard");
                m_operating_time_show_to_shop = _dr.getDataRowInt32("operating_time_show_to_shop");
                m_biz_name = _dr.getDataRowString("biz_name");
                m_biz_num = _dr.getDataRowString("biz_num");
                m_biz_type = _dr.getDataRowString("biz_type");
                m_biz_condition = _dr.getDataRowString("biz_condition");
                m_biz_ceo_name = _dr.getDataRowString("biz_ceo_name");
                m_biz_ceo_gender_type = _dr.getDataRowInt32("biz_ceo_gender_type");
                m_biz_ceo_birthdate = _dr.getDataRowString("biz_ceo_birthdate");
                m_biz_email = _dr.getDataRowString("biz_email");
                // Read with the 64-bit helper to match the Int64 field and column.
                m_cash_point_amount = _dr.getDataRowInt64("cash_point_amount");
                m_prog_point_amount = _dr.getDataRowInt32("prog_point_amount");

            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers of setObj(DataRow) cannot tell
                // a partial fill from a full one by any return value.
                AppCore.detectException(ex.Message, false, false);
            }
        }

        #endregion 기존 아키텍쳐 함수 ( class library 에 있던 부분 )

        #region 데이터베이스 저장

        /// <summary>
        /// Starts from ObjProcedureResult(0, 0, ""), which is what the caller gets back when the
        /// connection does not open or an exception is caught. Otherwise the table returned by
        /// csp_Company_ObjSave is passed to setResult. The using block disposes the connection on
        /// every path, including when an exception leaves it.
        /// </summary>
        public ObjProcedureResult saveToDB()
        {
            ObjProcedureResult proc_obj = new ObjProcedureResult(0, 0, "");
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    // When openDB returns false, the procedure is skipped without logging and the
                    // initial result is returned.
                    if (conn.openDB() == true)
                    {
                        DataTable dt = conn.execDatatableProcedure("csp_Company_ObjSave");
                        proc_obj.setResult(dt);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in opening, running or reading are logged and swallowed. The result
                // object then holds whatever it held when the failure happened.
                AppCore.detectException(ex.Message, false, false);
            }
            return proc_obj;
        }

        /// <summary>
        /// Writes the new name into m_company_public_name before any database work. The in-memory
        /// object, and OpenCompanyName, therefore change even if the connection fails or the
        /// procedure throws, and the returned result is the only sign of the outcome.
        /// </summary>
        public ObjProcedureResult saveCompanyPublicNameToDB(string _company_public_name)
        {
            m_company_public_name = _company_public_name;
            ObjProcedureResult proc_obj = new ObjProcedureResult(0, 0, "");
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == true)
                    {
                        // The session's login key goes to the procedure together with the company
                        // id and new name. The parameters are added only after openDB succeeds and
                        // before the procedure runs.
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("company_id", m_company_id);
                        conn.addParameter("company_public_name", m_company_public_name);
                        DataTable dt = conn.execDatatableProcedure("csp_Company_SaveCompanyPublicName");
                        proc_obj.setResult(dt);
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message, false, false);
            }
            return proc_obj;
        }

        #endregion 데이터베이스 저장

        #region 데이터베이스 조회 / 검색

        /// <summary>
        /// Returns true only when a row was read and its company_id is above 0. No rows, a null
        /// table, a connection that does not open or a caught exception all leave m_company_id at
        /// the 0 set by initObj and give false. A row whose company_id is 0 also gives false. When
        /// several rows come back, only the first is used.
        /// </summary>
        public bool loadFromDB(int _obj_id)
        {
            initObj();
            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (conn.openDB() == true)
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("company_id", _obj_id);
                        DataTable dt = conn.execDatatableProcedure("csp_Company_ObjLoad");
                        // This check keeps an empty result from reaching Rows[0], which would
                        // throw IndexOutOfRangeException.
                        if (dt != null && 0 < dt.Rows.Count)
                        {
                            setObj(dt.Rows[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.detectException(ex.Message, false, false);
            }
            // Success is judged by the field value after loading, not by whether a row arrived.
            return (0 < m_company_id);
        }
        #endregion 데이터베이스 조회 / 검색

        /// <summary>
        /// True when this company's id equals the given company's own id, its parent id, or its
        /// level 0, 1 or 2 id. For example, with this.m_company_id = 7 and
        /// _com_obj.m_company_level_1_id = 7, it returns true, and any company matches itself.
        /// a.isParentCompany(b) gives the same answer as b.isChildCompany(a.m_company_id). _com_obj
        /// must be non-null. When this object's id is 0, it matches any given company that still
        /// has one of those five fields at 0.
        /// </summary>
        public bool isParentCompany(ObjCompany _com_obj)
        {
            if (m_company_id == _com_obj.m_company_level_0_id ||
                m_company_id == _com_obj.m_company_level_1_id ||
                m_company_id == _com_obj.m_company_level_2_id ||
                m_company_id == _com_obj.m_company_parent_id ||
                m_company_id == _com_obj.m_company_id)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the given id against this object's own id, parent id and level 0 to 2 ids. These
        /// are the same five comparisons as isParentCompany with the roles swapped. For example,
        /// this.m_company_parent_id = 12 and _com_id = 12 gives true. Passing 0 returns true
        /// whenever any of those five fields is still 0, as it is after initObj.
        /// </summary>
        public bool isChildCompany(int _com_id)
        {
            if (_com_id == this.m_company_level_0_id ||
                _com_id == this.m_company_level_1_id ||
                _com_id == this.m_company_level_2_id ||
                _com_id == this.m_company_parent_id ||
                _com_id == this.m_company_id)
            {
                return true;
            }
            return false;
        }

        #region FLAG 조회
        /// <summary>
        /// ANDs the stored mask with the flag and reports whether any bit remains. For example, a
        /// stored value of 136 is 128 + 8, so QUICK_USE and AUTO_DEDUCT read true while
        /// WITHDRAW_ABLE (4) reads false. A combined mask such as (COMPANY_CONFIG_FLAG)(4 | 8)
        /// returns true when either bit is set, not only when both are.
        /// </summary>
        public bool getCompanyConfigFlag(COMPANY_CONFIG_FLAG _flag)
        {
            if (0 < (this.m_company_config_flag & (int)_flag))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the same any-bit test to m_company_shop_config_flag. A stored 16 makes
        /// IS_HIDE_SHOP_CASH_CARD_CHARGE true and IS_USE_SHOP_CASH_POINT_WITHDRAW false.
        /// </summary>
        public bool getCompanyShopConfigFlag(COMPANY_SHOP_CONFIG_FLAG _flag)
        {
            if (0 < (this.m_company_shop_config_flag & (int)_flag))
            {
                return true;
            }
            return false;
        }
        #endregion FLAG 조회

        #region 이넘 -> STRING
        /// <summary>
        /// Takes the raw int code as stored in m_state_cd. Enum.IsDefined keeps undefined numbers
        /// such as 0 or 3 from being cast and passed on, and they yield an empty string; 9 yields
        /// DELETE's display name.
        /// </summary>
        public static string getStateString(int _type)
        {
            if (Enum.IsDefined(typeof(STATE_TYPE), _type))
            {                
                return ((STATE_TYPE)_type).GetEnumDisplayName();
            }
            return "";
        }

        /// <summary>
        /// The same pattern for COMPANY_TYPE: 0 and 1 map to their display names, and anything else
        /// maps to an empty string.
        /// </summary>
        public static string getTypeString(int _company_type)
        {
            if (Enum.IsDefined(typeof(COMPANY_TYPE), _company_type))
            {
                return ((COMPANY_TYPE)_company_type).GetEnumDisplayName();
            }
            return "";
        }

        /// <summary>
        /// A type outside COMPANY_TYPE, such as (COMPANY_TYPE)5, yields an empty string before the
        /// level is looked at. Level 4 is answered from the type alone with fixed text, one word
        /// for CREATE and another for OBTAIN. Levels 0 to 3 go to the COMPANY_LEVEL display name,
        /// and any other level, such as 7, yields an empty string.
        /// </summary>
        public static string getCompanyLevelString(COMPANY_TYPE _company_type, int _level)
        {
            if (Enum.IsDefined(typeof(COMPANY_TYPE), _company_type))
            {
                // SHOP's enum member carries no display attribute, and this branch supplies text
                // for it instead.
                if (_level == (int)COMPANY_LEVEL.SHOP)
                {
                    if (_company_type == COMPANY_TYPE.CREATE)
                    {
                        return "대리점";
                    }
                    else
                    {
                        return "회원사";
                    }
                }
                else
                {
                    // Level 3 (JISA) still reaches GetEnumDisplayName here, because only 4 is
                    // caught by the branch above.
                    return Enum.IsDefined(typeof(COMPANY_LEVEL), _level) ? ((COMPANY_LEVEL)_level).GetEnumDisplayName() : "";
                }
            }
            return "";
        }

        #endregion 이넘 -> STRING

        #endregion Function
    }
}
