using System;
using System.Data;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
namespace BelleNor.ShopUserPc.Object
{
/// <summary>
/// 가맹점정보 주문등록정보
/// </summary>
	public class ObjShopOrderRegistrationSetting
	{
		#region 멤버 변수

		/// <summary>
		/// 회원 아이디
		/// </summary>
		public int shop_id;
		/// <summary>
		/// 카드결제 사용 여부(0=사용불가, 1=사용가능, 2=무통장입금)
		/// </summary>
		public int card_payment_use;
		/// <summary>
		/// 주문바인드 옵션 플래그
		/// </summary>
		public int order_bind_option_flag;
		/// <summary>
		/// 주문바인드 할인 금액
		/// </summary>
		public int order_bind_discount_cost;
		/// <summary>
		/// 주문 등록가능 여부
		/// </summary>
		public int order_registration_use;
		/// <summary>
		/// 주문등록플래그(0x01=일정횟수초과시주문불가,0x02=자가배달,0x04=주문건수제한초과 메시지)
		/// </summary>
		public int order_registration_flag;
		/// <summary>
		/// 월간주문건수제한
		/// </summary>
		public int order_monthly_max_count;
		/// <summary>
		/// 일간주문건수제한
		/// </summary>
		public int order_daily_max_count;
		/// <summary>
		/// 주문요금지불형식코드 - csc_SHOP_ORDER_COST_PAY_TYPE_CODE_XXX 참조
		/// </summary>
		public int order_cost_pay_type_cd;
		/// <summary>
		/// 고용량주문관련 고정할증요금
		/// </summary>
		public int order_fee_fix_amount;
		/// <summary>
		/// 고용량주문관련 배달료비율할증요금
		/// </summary>
		public int order_fee_percent_amount;
		/// <summary>
		/// 기사미입금시 추가 고정요금
		/// </summary>
		public int driver_fee_fix_amount;
		/// <summary>
		/// 기사미입금시 배달료비율요금
		/// </summary>
		public int driver_fee_percent_amount;
		/// <summary>
		/// 등록일
		/// </summary>
		public DateTime reg_datetime;
		/// <summary>
		/// 대행주문 flag
		/// </summary>
		public int agency_order_flag;
		/// <summary>
		/// 대행주문비용
		/// </summary>
		public int agency_order_fee;
		/// <summary>
		/// 대행주문비용 계산단위(차수)
		/// </summary>
		public int agency_order_fee_measure;
		/// <summary>
		/// 대행주문을 배송요청할 대행기사 키폰 수신폰번호
		/// </summary>
		public string agency_order_keyphone_recv_line_num;
		/// <summary>
		/// 키폰서버 사용유무-0:키폰서버 사용, 1:앱푸시 사용,2-SMS전송,3-불가능(0+doping>0이면 키폰서버에서 전화,문자메시지 도핑발송)
		/// </summary>
		public int keyphone_server_flag;
		/// <summary>
		/// 클라이언트 키폰수신자 Ip
		/// </summary>
		public string keyphone_server_ip;
		/// <summary>
		/// 키폰서버 전화,문자발송 로그인 ID
		/// </summary>
		public string keyphone_server_login_id;
        /// <summary>
        /// 제휴 아이디
        /// </summary>
        public int obtain_company_id;
        /// <summary>
        /// 제휴 접수건당 요금
        /// </summary>
        public int obtain_company_order_fee;

        /// <summary>
        /// 일간 주문수
        /// </summary>
        public int order_daily_count;
        /// <summary>
        /// 월간 주문수
        /// </summary>
        public int order_monthly_count;

        /// <summary>
        /// 수수료 안내 플래그
        /// </summary>
        public int shop_cash_alert_flag;
        /// <summary>
        /// 수수료 부족 기준건수
        /// </summary>
        public int shop_cash_shortage_terms;

        /// <summary>
        /// 월간 주문 제한수
        /// </summary>
        public int monthly_use_count;
        /// <summary>
        /// 일간 주문 제한수
        /// </summary>
        public int daily_use_count;
		#endregion
		
        /// <summary>
        /// 주문등록플래그
        /// </summary>
        public enum ORDER_REGISTRATION_FLAG
        {
            /// <summary>
            /// 일정횟수초과시주문불가
            /// </summary>
	        ORDER_CANCEL	= 0x01,
            /// <summary>
            /// 자가배달(개인기사를 통해서만 배달)
            /// </summary>
            SELF_DELIVERY = 0x02,
            /// <summary>
            /// 주문건수제한초과 메시지 
            /// </summary>
            ORDER_COUNT_LIMIT = 0x04,
        }
        
        /// <summary>
        /// 생성자
        /// </summary>
		public ObjShopOrderRegistrationSetting()
		{
			initObj();
        }


        /// <summary>
        /// Resets every field, including the counters, so a load can start from known defaults and
        /// not keep a previous shop's values.
        /// </summary>
        public void initObj()
		{
			shop_id = 0;
			card_payment_use = 0;
			order_bind_option_flag = 0;
			order_bind_discount_cost = 0;
			order_registration_use = 0;
			order_registration_flag = 0;
			order_monthly_max_count = 0;
			order_daily_max_count = 0;
			order_cost_pay_type_cd = 0;
			order_fee_fix_amount = 0;
			order_fee_percent_amount = 0;
			driver_fee_fix_amount = 0;
			driver_fee_percent_amount = 0;
			reg_datetime = DateTime.MinValue;
			agency_order_flag = 0;
			agency_order_fee = 0;
			agency_order_fee_measure = 0;
			agency_order_keyphone_recv_line_num = "";
			keyphone_server_flag = 0;
			keyphone_server_ip = "";
			keyphone_server_login_id = "";
            obtain_company_id = 0;
            obtain_company_order_fee = 0;
            order_monthly_count = 0;
            order_daily_count = 0;
            shop_cash_alert_flag = 0;
            shop_cash_shortage_terms = 0;
            monthly_use_count = 0;
            daily_use_count = 0;
        }

		/// <summary>
		/// 테이블 데이터 설정
		/// </summary>
		/// <param name="_dr"></param>
		public void setObj(DataRow _dr)
		{
            // A null row returns without calling initObj, so the object keeps whatever it held
            // before.
            if( null == _dr )
                return;

			// Both load procedures fill the object through this one mapping, so the columns each
			// procedure returns decide which fields get values.
			shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
			card_payment_use = KnUtil.getDataRowInt32(_dr,"card_payment_use");
			order_bind_option_flag = KnUtil.getDataRowInt32(_dr,"order_bind_option_flag");
			order_bind_discount_cost = KnUtil.getDataRowInt32(_dr,"order_bind_discount_cost");
			order_registration_use = KnUtil.getDataRowInt32(_dr,"order_registration_use");
			order_registration_flag = KnUtil.getDataRowInt32(_dr,"order_registration_flag");
			order_monthly_max_count = KnUtil.getDataRowInt32(_dr,"order_monthly_max_count");
			order_daily_max_count = KnUtil.getDataRowInt32(_dr,"order_daily_max_count");
			order_cost_pay_type_cd = KnUtil.getDataRowInt32(_dr,"order_cost_pay_type_cd");
			order_fee_fix_amount = KnUtil.getDataRowInt32(_dr,"order_fee_fix_amount");
			order_fee_percent_amount = KnUtil.getDataRowInt32(_dr,"order_fee_percent_amount");
			driver_fee_fix_amount = KnUtil.getDataRowInt32(_dr,"driver_fee_fix_amount");
			driver_fee_percent_amount = KnUtil.getDataRowInt32(_dr,"driver_fee_percent_amount");
			reg_datetime = KnUtil.getDataRowDateTime(_dr, "reg_datetime");
			agency_order_flag = KnUtil.getDataRowInt32(_dr,"agency_order_flag");
			agency_order_fee = KnUtil.getDataRowInt32(_dr,"agency_order_fee");
			agency_order_fee_measure = KnUtil.getDataRowInt32(_dr,"agency_order_fee_measure");
			agency_order_keyphone_recv_line_num = KnUtil.getDataRowString(_dr, "agency_order_keyphone_recv_line_num");
			keyphone_server_flag = KnUtil.getDataRowInt32(_dr,"keyphone_server_flag");
			keyphone_server_ip = KnUtil.getDataRowString(_dr, "keyphone_server_ip");
			keyphone_server_login_id = KnUtil.getDataRowString(_dr, "keyphone_server_login_id");
            obtain_company_id = KnUtil.getDataRowInt32(_dr, "obtain_company_id");
            obtain_company_order_fee = KnUtil.getDataRowInt32(_dr, "obtain_company_order_fee");
            order_monthly_count = KnUtil.getDataRowInt32(_dr, "order_monthly_count");
            order_daily_count = KnUtil.getDataRowInt32(_dr, "order_daily_count");
            shop_cash_alert_flag = KnUtil.getDataRowInt32(_dr, "shop_cash_alert_flag");
            shop_cash_shortage_terms = KnUtil.getDataRowInt32(_dr, "shop_cash_shortage_terms");
            monthly_use_count = KnUtil.getDataRowInt32(_dr, "monthly_use_count");
            daily_use_count = KnUtil.getDataRowInt32(_dr, "daily_use_count");
        }


        /// <summary>
        /// DB에서 로드
        /// </summary>
        /// <param name="_obj_id"></param>
        /// <returns></returns>
        public bool loadFromDB(int _obj_id)
		{
			// Reset first, so an early return or failed query leaves every field at zero, empty or
			// MinValue.
			initObj();

			// 0이하의경우 쿼리 실행 않함.
			if( 0 >= _obj_id )
				return false;

			try
			{
				using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
				{
					if( true == conn.openDB() )
					{
						conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						conn.addParameter("shop_id", _obj_id);
						DataTable schema_table = conn.execDatatableProcedure("csp_Shop_OrderRegistrationSetting_ObjLoad");
						// With no row, shop_id is set to the requested id and the method still
						// returns true. All settings then stay at their initObj defaults, with
						// every flag off and every limit 0.
						if( null != schema_table && 0 < schema_table.Rows.Count )
						{
							// shop_id is the first column read in setObj. If a later column
							// throws, the catch below still sees a positive shop_id and the method
							// returns true with some fields unset.
							setObj(schema_table.Rows[0]);
						}
						else
						{
							shop_id = _obj_id;
						}
					}
				}
			}
			catch( Exception exp )
			{
				AppCore.detectException(exp.Message);
			}
			// False only when the id is not positive, openDB fails, an exception hits before
			// shop_id is set, or the loaded row's shop_id is not positive.
			return (0 < shop_id);
		}


        /// <summary>
        /// DB에서 로드
        /// </summary>
        /// <param name="_obj_id"></param>
        /// <returns></returns>
        public bool loadMaxCountFromDB(int _obj_id)
        {
            initObj();

            // 0이하의경우 쿼리 실행 않함.
            if (0 >= _obj_id)
                return false;

            try
            {
                using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
                {
                    if (true == conn.openDB())
                    {
                        conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        conn.addParameter("shop_id", _obj_id);
                        // Same flow and return rule as loadFromDB, but fills the object from the
                        // order-count procedure instead of the full settings.
                        DataTable schema_table = conn.execDatatableProcedure("csp_order_count_ObjLoad");
                        if (null != schema_table && 0 < schema_table.Rows.Count)
                        {
                            setObj(schema_table.Rows[0]);
                        }
                        else
                        {
                            shop_id = _obj_id;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                AppCore.detectException(exp.Message);
            }
            return (0 < shop_id);
        }

        /// <summary>
        /// 주문등록플래그 검증 
        /// </summary>
        /// <param name="_flag">ORDER_REGISTRATION_FLAG</param>
        /// <returns></returns>
        public bool getOrderRegistrationFlag(ORDER_REGISTRATION_FLAG _flag)
		{
            // Bit test against the stored flags. For example, with order_registration_flag = 0x05,
            // ORDER_CANCEL and ORDER_COUNT_LIMIT give true and SELF_DELIVERY (0x02) gives false. A
            // combined argument gives true when any one of its bits is set.
            if ( 0 < (order_registration_flag & (int)_flag))
                return true;

            return false;
        }
	}////////////////////////////////////////// DBTable class ends
}
