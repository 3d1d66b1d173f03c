/*
 * Stores one PC-local startup flag, which says whether external order relay starts automatically.
 * It lives in the PROGRAM_SETUP section, and each get or set makes a new ModelDevice to read or
 * write it. Every value is folded into "Y" or "N".
 */
using BelleNor.ShopUserPc.Model;

namespace FenrelorEngine
{
    /// <summary>
    /// 프로그램 자동 실행 설정 (PC 로컬 설정 PROGRAM_SETUP)
    /// </summary>
    public static class Constants
    {
        public const string APP_START_EXECUTE_Y = "Y";
        public const string APP_START_EXECUTE_N = "N";

        private const string CONFIG_SECTION = "PROGRAM_SETUP";
        private const string KEY_AUTO_EX_ORDER_INPUT = "app_start_auto_ex_order_input";

        /// <summary>
        /// 프로그램 시작때 외부주문 연동(주문연동)을 자동으로 시작할지 : APP_START_EXECUTE_Y / APP_START_EXECUTE_N
        /// </summary>
        public static string APP_START_IS_EXE_AUTO_EX_ORDER_INPUT
        {
            get
            {
                string value = new ModelDevice().readConfigString(CONFIG_SECTION, KEY_AUTO_EX_ORDER_INPUT, APP_START_EXECUTE_N);
                // Any stored text other than exactly "Y", such as "y" or an empty string, is
                // reported as "N".
                return APP_START_EXECUTE_Y == value ? APP_START_EXECUTE_Y : APP_START_EXECUTE_N;
            }
            set
            {
                // Null or any other text is saved as "N", so this setter only ever writes "Y" or
                // "N".
                new ModelDevice().writeConfigString(CONFIG_SECTION, KEY_AUTO_EX_ORDER_INPUT,
                    APP_START_EXECUTE_Y == value ? APP_START_EXECUTE_Y : APP_START_EXECUTE_N);
            }
        }
    }
}
