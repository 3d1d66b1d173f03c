using System;
using System.Linq;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using System.Data;

namespace BelleNor.ShopUserPc.Object
{
    /// <summary>
    /// One job-log record. job_type holds a TYPE value and job_target holds a TARGET value, both as
    /// plain ints. data_key and data carry payload for the type.
    /// </summary>
    public class ObjJobLog : IKnRecycleObj<ObjJobLog>
    {
        /// <summary>
        /// ALL = 0 is also the value initObj leaves in job_target.
        /// </summary>
        public enum TARGET
        {
            ALL = 0,  // 모든 클라이언트
            MAIN_SERVER = 11,  // 메인 서버 스케쥴러
            SYNC_SERVER = 13,  // 싱크 서버
            COMPANY_USER_PC = 21,  // 업체 PC
            COMPANY_USER_APP = 23,  // 업체 앱
            DRIVER_APP = 33,  // 기사 앱
            SHOP_USER_PC = 41,  // 매장 PC
            SHOP_USER_APP = 43,  // 매장 앱
            OBTAIN_COMPANY_USER_PC = 51,  // 수주업체 PC
            OBTAIN_COMPANY_USER_APP = 53   // 수주업체 앱
        };

        public enum TYPE
        {
            ORDER_INSERT = 101,
            ORDER_UPDATE = 102,
            ORDER_STATE_CHANGE = 103,
            ORDER_EDIT_LOCK = 106,

            OBJECT_CHANGE = 201,

            BOARD_NOTICE_INSERT = 211,
            BOARD_NOTICE_UPDATE = 212,

            SEND_MSG_DRIVER_TO_COMPANY = 301,
            SEND_MSG_COMPANY_TO_DRIVER = 302,
            SEND_MSG_DRIVER_TO_SHOP = 303,
            SEND_MSG_SHOP_TO_DRIVER = 304,

            SEND_MSG_COMPANY_TO_SHOP = 305,
            SEND_MSG_SHOP_TO_COMPANY = 306,

            CHANGE_COMPANY_ORDER_SHARE_INFO = 401,
            CHANGE_SHOP_ORDER_OBTAIN_COMPANY_INFO = 402,
            CHANGE_SHOP_DENY_DRIVER_INFO = 403,

            CHANGE_COMPANY_OPERATING_STATE = 451,

            SYSTEM_MSG_TO_CLIENT = 801,

            SHUTDOWN_CLIENT = 901,

            DAILY_FINISH = 991
        };

        public enum CHANGE_OBJECT_TYPE
        {
            COMPANY = 1,
            DRIVER = 2,
            SHOP = 3
        };

        /// <summary>
        /// Leaves every field at its default and data as ten zeros, the same state as initObj.
        /// </summary>
        public ObjJobLog() { }
        /// <summary>
        /// Only job_type is set. Everything else is cleared, so job_target starts as ALL.
        /// </summary>
        public ObjJobLog( TYPE _type )
        {
            this.initObj();
            this.job_type = (int)_type;
        }
		
		public long		job_id;		    // BigInt Direction.InputOutput
		public int		job_target;		// Int Target / TARGET - Direction.Input
		public int		job_type;		// Int Type / TYPE - Direction.Input
		public int		company_level_0_id;		// Int - Direction.Input
		public int		company_level_1_id;		// Int - Direction.Input
		public int		company_level_2_id;		// Int - Direction.Input
		public int		company_level_3_id;		// Int - Direction.Input
		public int		company_level_4_id;		// Int - Direction.Input
		public int		company_parent_id;		// Int - Direction.Input
		public int		company_id;		// Int - Direction.Input
		public int		shop_id;		// Int - Direction.Input
		public long		data_key;		// BigInt 데이터 키( 주문 아이디나 블라블라 ) - Direction.Input
        /// <summary>
        /// data always has DATA_LEN entries; copyObj reads this many from the source.
        /// </summary>
        public const int DATA_LEN = 10;
        public int[]	data = new int[DATA_LEN];   // int data[10] - 데이터

        public void initObj()
        {
            this.job_id = 0L;		// BigInt Direction.InputOutput
            this.job_target = 0;		// Int Direction.Input
            this.job_type = 0;		// Int Direction.Input
            this.company_level_0_id = 0;		// Int Direction.Input
            this.company_level_1_id = 0;		// Int Direction.Input
            this.company_level_2_id = 0;		// Int Direction.Input
            this.company_level_3_id = 0;		// Int Direction.Input
            this.company_level_4_id = 0;		// Int Direction.Input
            this.company_parent_id = 0;		// Int Direction.Input
            this.company_id = 0;		// Int Direction.Input
            this.shop_id = 0;		// Int Direction.Input
            this.data_key = 0L;		// BigInt 데이터 키( 주문 아이디나 블라블라 ) Direction.Input
            Array.Clear(this.data, 0, this.data.Length);        // int data[10] - 데이터
        }

        /// <summary>
        /// Copies field by field. data's contents go into this object's own array and are not
        /// shared with _src. _src must not be null.
        /// </summary>
        public void copyObj(ObjJobLog _src)
        {
            this.job_id = _src.job_id;		// BigInt Direction.InputOutput
            this.job_target = _src.job_target;		// Int Direction.Input
            this.job_type = _src.job_type;		// Int Direction.Input
            this.company_level_0_id = _src.company_level_0_id;		// Int Direction.Input
            this.company_level_1_id = _src.company_level_1_id;		// Int Direction.Input
            this.company_level_2_id = _src.company_level_2_id;		// Int Direction.Input
            this.company_level_3_id = _src.company_level_3_id;		// Int Direction.Input
            this.company_level_4_id = _src.company_level_4_id;		// Int Direction.Input
            this.company_parent_id = _src.company_parent_id;		// Int Direction.Input
            this.company_id = _src.company_id;		// Int Direction.Input
            this.shop_id = _src.shop_id;		// Int Direction.Input
            this.data_key = _src.data_key;		// BigInt 데이터 키( 주문 아이디나 블라블라 ) Direction.Input
            // Throws ArgumentException if _src.data holds fewer than this.data.Length entries.
            Array.Copy(_src.data, this.data, this.data.Length);                // int data[10] - 데이터
        }

        /// <summary>
        /// Asks the server for the highest job id for the logged-in user's login key, stores it in
        /// job_id and returns it. Returns 0 when the connection doesn't open, no row comes back, or
        /// anything throws, so 0 also means "not known".
        /// </summary>
        public long getMaxJobLogId()
        {
            // Runs before the lookup, so a failed lookup still leaves every field cleared.
            this.initObj();
            try
            {
                using (ModelDBServer.MyDbConnection v_conn = ModelDBServer.getConnection())
                {
                    if (v_conn.openDB())
                    {
                        v_conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        DataTable v_dt = v_conn.execDatatableProcedure("csp_Joblog_MaxIdGet");
                        if (null != v_dt && 0 < v_dt.Rows.Count)
                        {
                            // Only the first column of the first row is read. A NULL cell becomes
                            // an empty string through ToString, fails to convert, and ends in the
                            // catch with 0.
                            this.job_id = Convert.ToInt64(v_dt.Rows[0][0].ToString());
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                KnDevexpressFunc.detectException(_e.Message, false, false);
                return 0L;
            }
            return this.job_id;
        }

    }
}
