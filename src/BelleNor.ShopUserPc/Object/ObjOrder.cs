/*
 * Models one delivery order as a flat set of public fields named after database columns, together
 * with code enums and display helpers. Rows come in through setObj(DataRow), from loadFromDB or
 * from grid rows. Another ObjOrder can be copied in by reflection. saveToDB sends a chosen subset
 * of fields and takes the new order_id back on insert. makeTableSchema and setTableData go the
 * other way and build and fill grid rows, writing DateTime.MinValue as DBNull. Each DB call sends
 * the login key from AppCore and logs exceptions instead of throwing them. The static helpers turn
 * codes and flags into text, colors, icons and remaining minutes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;

using Lanlabex.Utility;

using Snc.PcLibrary;

using BelleNor.ShopUserPc.Properties;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.AppMain;


namespace BelleNor.ShopUserPc.Object
{
	/*-------------------------------------------------------------
	 * ObjOrder 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 배달 주문(콜) 정보 클래스
	/// 필드명은 DB 컬럼명 (csp_Order_List_Today3 / csp_Order_ObjLoad 결과) 과 같다.
	/// </summary>
	public class ObjOrder
	{
		#region 정적 맴버 (코드값)

		/// <summary>
		/// 주문 상태 코드 (state_cd)
		/// 0 대기, 1 요청, 2 접수, 3 배차대기, 4 배차(운행), 5 픽업, 6 완료, 7 취소
		/// </summary>
		public enum STATE_TYPE
		{
			/// <summary>
			/// The display helpers cast state_cd straight to this type. A code outside 0 to 7 falls
			/// through to their empty or null defaults.
			/// </summary>
			ORDER_STATE_0 = 0,
			ORDER_STATE_1 = 1,
			ORDER_STATE_2 = 2,
			ORDER_STATE_3 = 3,
			ORDER_STATE_4 = 4,
			ORDER_STATE_5 = 5,
			ORDER_STATE_6 = 6,
			ORDER_STATE_7 = 7,
		}

		/// <summary>
		/// 주문 상태 코드 (파서용 별칭) : 대기 = 0
		/// </summary>
		public enum ORDER_STATE_CD
		{
			/// <summary>
			/// This, ORDER_STATE_CODE and ORDER_FLAG_STATE_CD are separate types that all hold the
			/// same 0. Comparing any of them with state_cd needs an int cast.
			/// </summary>
			WAIT = 0,
		}

		/// <summary>
		/// 주문 상태 코드 (파서용 별칭) : 대기 = 0
		/// </summary>
		public enum ORDER_STATE_CODE
		{
			WAITING = 0,
		}

		/// <summary>
		/// 주문 상태 코드 (파서용 별칭) : 콜 등록(대기) = 0
		/// </summary>
		public enum ORDER_FLAG_STATE_CD
		{
			CALL = 0,
		}

		/// <summary>
		/// 고객 결제방법 (customer_pay_type_cd) : 0 현금, 1 카드, 2 선결제
		/// </summary>
		public enum CUSTOMER_PAY_TYPE
		{
			/// <summary>
			/// Several names below share these three numbers. A switch can list only one name per
			/// value, which is why getCustPayTypeString uses CASH, CARD and PRE_PAYMENT. ToString
			/// on a shared value may print any of its names.
			/// </summary>
			CASH = 0,
			CARD = 1,
			PRE_PAYMENT = 2,

			// 미선택은 현금으로 처리 (출력시 "현금")
			NOT_SEELCT = CASH,

			// 수령시 결제 (만나서 결제)
			RECV_CASH = CASH,
			RECV_CARD = CARD,
			// 가게에서 이미 카드결제 완료
			SHOP_ALREADY_CARD = PRE_PAYMENT,

			// 배민/요기요 영수증 표기
			PAYMENT_BY_CASH = CASH,
			PAYMENT_BY_CARD = CARD,
			PAYMENT_COMPLETION = PRE_PAYMENT,
		}

		/// <summary>
		/// 고객 결제방법 (customer_pay_type_cd, 파서용 별칭) : 0 현금, 1 카드, 2 선결제
		/// </summary>
		public enum CUSTOMER_PAY_TYPE_CD
		{
			/// <summary>
			/// Uses the same numbers as CUSTOMER_PAY_TYPE, so casting between the two enums keeps
			/// the meaning. PRE_COST and PRE_PAYMENT are both 2.
			/// </summary>
			CASH = 0,
			CARD = 1,
			PRE_COST = 2,

			PAY_CASH = CASH,
			PAY_CARD = CARD,
			// 외상/선결제 (받을 금액 없음)
			USE_CHARGE = PRE_COST,
		}

		/// <summary>
		/// 주문 연동 구분 (order_flag 의 하위 8비트 : LINK_MASK)
		/// </summary>
		public enum ORDER_FLAG
		{
			/// <summary>
			/// The link kind is stored in the low byte of order_flag. setOrderFlagWithLinkMask and
			/// getOrderFlagImage mask with LINK_MASK, so the higher bits are kept apart.
			/// </summary>
			LINK_NONE = 0,
			LINK_ETC = 1,
			LINK_SHOPANGEL = 2,
			LINK_BAEMIN = 5,
			LINK_YOGIYO = 8,

			/// <summary>
			/// A mask, not a link kind. order_flag 0x105 &amp; LINK_MASK gives 5, which is
			/// LINK_BAEMIN.
			/// </summary>
			LINK_MASK = 0xFF,
		}

		/// <summary>
		/// 주문 유형 (order_type_cd) : 0 배달대행 콜, 1 자체(배달/픽업)
		/// </summary>
		public enum ORDER_TYPE
		{
			DELIVERY_SHOP_ORDER = 0,
			NORMAL = 1,

			AGENCY_DELIVERY = 10,
			ERRAND = 11,
			EATS = 12,
			EATS_FOOD = 13,
			SHOPPING = 14,
			SHOPPING_LARGE = 15,

			// order_flag 와 비교 (배민 연동 주문)
			BAEMIN = ORDER_FLAG.LINK_BAEMIN,
		}

		/// <summary>
		/// 가게 요청 옵션 (shop_request_option)
		/// </summary>
		public enum SHOP_REQUEST_OPTION
		{
			/// <summary>
			/// initObj uses this 0 as the default for shop_request_option.
			/// </summary>
			NONE = 0,
		}

		/// <summary>
		/// 고객 요청 옵션 (customer_request_option)
		/// </summary>
		public enum CUSTOMER_REQUEST_OPTION
		{
			/// <summary>
			/// initObj uses this 0 as the default for customer_request_option.
			/// </summary>
			NONE = 0,
		}

		/// <summary>
		/// 기사 주문 플래그 (driver_order_flag)
		/// </summary>
		[Flags]
		public enum DRIVER_ORDER_FLAG
		{
			// 현금결제 주문을 [적립금]으로 수금
			CASH_ORDER_RECV_DRIVER_CASH = 0x1,
		}

		/// <summary>
		/// 취소 요청자 구분 (csp_Order_StateChange5 extra_data_int)
		/// </summary>
		public enum CANCEL_USER_TYPE
		{
			COMPANY = 1,
			SHOP = 2,
			DRIVER = 3,
		}

		/// <summary>
		/// 추가정보 플래그 (extra_flag)
		/// </summary>
		public const int EXTRA_FLAG_FOOD_READY = 0x1;		// 조리완료
		/// <summary>
		/// Both bits can be set at the same time. getExtraFlagImage then shows only the FOOD_READY
		/// icon.
		/// </summary>
		public const int EXTRA_FLAG_FOOD_AFTER = 0x2;		// 나중에 조리 (조리완료 후 배차요청)

		#endregion


		#region 필드 (DB 컬럼)

		/// <summary>
		/// 0 means not saved yet. saveToDB treats order_id &lt;= 0 as an insert and stores the id
		/// that comes back.
		/// </summary>
		public System.Int64 order_id = 0;
		public System.Int32 order_biz_date = 0;
		public System.String order_num = "";
		public System.Int32 shop_id = 0;
		public System.String shop_name = "";
		public System.Int32 company_id = 0;
		public System.Int32 brand_company_id = 0;
		/// <summary>
		/// Cast to STATE_TYPE by getStateString, getStateColor and getStateImage.
		/// </summary>
		public System.Int32 state_cd = 0;
		public System.Int32 order_type_cd = 0;
		/// <summary>
		/// The low 8 bits hold an ORDER_FLAG link kind. Higher bits survive
		/// setOrderFlagWithLinkMask.
		/// </summary>
		public System.Int32 order_flag = 0;
		/// <summary>
		/// A combination of EXTRA_FLAG_FOOD_READY and EXTRA_FLAG_FOOD_AFTER bits.
		/// </summary>
		public System.Int32 extra_flag = 0;
		public System.Int32 edit_lock = 0;
		public System.Int32 driver_order_flag = 0;
		public System.Int64 bind_order_id = 0;

		/// <summary>
		/// Throughout this class, DateTime.MinValue means "no value". It is written as DBNull to
		/// grid rows and as "" to the save procedure.
		/// </summary>
		public System.DateTime call_datetime = DateTime.MinValue;
		/// <summary>
		/// The eight timestamps are handled together. makeTableSchema adds them with a 0 to 7 loop,
		/// so a ninth one would need that bound, setObj and setTableData changed in step.
		/// getOrderElapsedString counts its minutes from date_2.
		/// </summary>
		public System.DateTime date_0 = DateTime.MinValue;
		public System.DateTime date_1 = DateTime.MinValue;
		public System.DateTime date_2 = DateTime.MinValue;
		public System.DateTime date_3 = DateTime.MinValue;
		public System.DateTime date_4 = DateTime.MinValue;
		public System.DateTime date_5 = DateTime.MinValue;
		public System.DateTime date_6 = DateTime.MinValue;
		public System.DateTime date_7 = DateTime.MinValue;

		public System.String caller_id = "";
		public System.String reg_user_login_id = "";

		public System.Int32 shop_request_option = 0;
		/// <summary>
		/// A number of minutes. getOrderElapsedString subtracts the minutes elapsed since date_2
		/// from it.
		/// </summary>
		public System.Int32 shop_request_time = 0;
		public System.String shop_request_memo = "";
		public System.Int32 customer_request_option = 0;
		public System.Int32 customer_request_time = 0;

		public System.String customer_name = "";
		public System.String arv_person_tel_num = "";
		public System.String arv_person_memo = "";

		public System.String arv_locate_name = "";
		public System.String arv_locate_address = "";
		public System.String arv_locate_alternative_address = "";
		public System.String arv_locate_memo = "";
		/// <summary>
		/// Coordinates keep full double precision both in the object and in the grid's Double
		/// columns.
		/// </summary>
		public System.Double arv_locate_crypt_x = 0;
		public System.Double arv_locate_crypt_y = 0;

		public System.String dpt_locate_pre = "";
		public System.String dpt_locate_name = "";
		public System.String dpt_locate_address = "";
		public System.String dpt_locate_alternative_address = "";
		public System.String dpt_locate_memo = "";
		public System.Double dpt_locate_crypt_x = 0;
		public System.Double dpt_locate_crypt_y = 0;

		/// <summary>
		/// Kept as a double here, but rounded to a whole number for the grid's Int32 column and for
		/// the save procedure. Math.Round rounds halves to even, so 1234.5 becomes 1234 and 1235.5
		/// becomes 1236.
		/// </summary>
		public System.Double locate_distance = 0;			// 미터
		public System.Double locate_ratio_distance = 0;		// 미터

		public System.Int32 customer_cost = 0;
		public System.Int32 customer_taxfree_cost = 0;
		public System.Int32 customer_additional_cost = 0;
		public System.String customer_additional_cost_memo = "";
		public System.Int32 customer_pay_type_cd = 0;
		/// <summary>
		/// Falls back to customer_pay_type_cd when a row has no such column or holds DBNull there.
		/// The original-versus-current display then shows no change. saveToDB does not send this
		/// field.
		/// </summary>
		public System.Int32 original_customer_pay_type_cd = 0;
		public System.String customer_pay_type_memo = "";
		public System.Int32 customer_pay_card_amount = 0;
		public System.Int32 customer_pay_cash_amount = 0;
		public System.Int32 customer_pay_step = 0;
		public System.String customer_pay_step_memo = "";
		public System.Int32 order_payment_state = 0;

		public System.Int32 shop_cost = 0;
		public System.Int32 shop_cost_tax_amount = 0;
		public System.String shop_cost_memo = "";
		public System.Int32 shop_cost_company_support_amount = 0;
		public System.Int32 shop_order_fee = 0;
		public System.Int32 margin_cost = 0;
		public System.Int32 margin_vat = 0;
		public System.Int32 extra_cost = 0;
		public System.Int32 weekday_extra_cost = 0;
		public System.Int32 time_extra_cost = 0;
		public System.Int32 weather_extra_cost = 0;
		public System.Int32 pickup_extra_cost = 0;
		public System.Int32 something_extra_cost = 0;

		public System.Int32 driver_id = 0;
		public System.String driver_name = "";
		public System.String driver_contact_num = "";
		public System.String driver_company_name = "";
		public System.Int32 driver_order_fee = 0;
		public System.Int32 driver_shop_cost_discount_amount = 0;
		public System.String driver_message = "";
		public System.Int32 reg_deny_driver = 0;

		public System.String cancel_user_login_id = "";
		public System.String cancel_reason = "";

		public System.String extern_code = "";
		public System.String extern_data_string = "";

		/// <summary>
		/// Not in makeTableSchema or setTableData, so it stays in the object and never reaches grid
		/// rows.
		/// </summary>
		public System.String order_proc_report_info = "";	// 처리 경과 (csp_Order_ObjLoad 가 조립)

		/// <summary>
		/// 영수증의 요청사항 (= 배달메모 shop_request_memo)
		/// </summary>
		public System.String memo
		{
			get { return shop_request_memo; }
			// Null is stored as "", so setting through memo never leaves shop_request_memo null.
			// Being a property, it is not visited by the reflection copy in setObj(ObjOrder), but
			// its backing field is.
			set { shop_request_memo = value ?? ""; }
		}

		#endregion


		public ObjOrder()
		{
			initObj();
		}


		/// <summary>
		/// Resets every field: coded ints to their 0 enum members, other numbers to 0, strings to
		/// "" and dates to MinValue. loadFromDB calls it first, so a failed load returns an empty
		/// order.
		/// </summary>
		public void initObj()
		{
			order_id = 0;
			order_biz_date = 0;
			order_num = "";
			shop_id = 0;
			shop_name = "";
			company_id = 0;
			brand_company_id = 0;
			state_cd = (int)STATE_TYPE.ORDER_STATE_0;
			order_type_cd = (int)ORDER_TYPE.DELIVERY_SHOP_ORDER;
			order_flag = 0;
			extra_flag = 0;
			edit_lock = 0;
			driver_order_flag = 0;
			bind_order_id = 0;

			call_datetime = DateTime.MinValue;
			date_0 = DateTime.MinValue;
			date_1 = DateTime.MinValue;
			date_2 = DateTime.MinValue;
			date_3 = DateTime.MinValue;
			date_4 = DateTime.MinValue;
			date_5 = DateTime.MinValue;
			date_6 = DateTime.MinValue;
			date_7 = DateTime.MinValue;

			caller_id = "";
			reg_user_login_id = "";

			shop_request_option = (int)SHOP_REQUEST_OPTION.NONE;
			shop_request_time = 0;
			shop_request_memo = "";
			customer_request_option = (int)CUSTOMER_REQUEST_OPTION.NONE;
			customer_request_time = 0;

			customer_name = "";
			arv_person_tel_num = "";
			arv_person_memo = "";

			arv_locate_name = "";
			arv_locate_address = "";
			arv_locate_alternative_address = "";
			arv_locate_memo = "";
			arv_locate_crypt_x = 0;
			arv_locate_crypt_y = 0;

			dpt_locate_pre = "";
			dpt_locate_name = "";
			dpt_locate_address = "";
			dpt_locate_alternative_address = "";
			dpt_locate_memo = "";
			dpt_locate_crypt_x = 0;
			dpt_locate_crypt_y = 0;

			locate_distance = 0;
			locate_ratio_distance = 0;

			customer_cost = 0;
			customer_taxfree_cost = 0;
			customer_additional_cost = 0;
			customer_additional_cost_memo = "";
			customer_pay_type_cd = (int)CUSTOMER_PAY_TYPE.CASH;
			original_customer_pay_type_cd = (int)CUSTOMER_PAY_TYPE.CASH;
			customer_pay_type_memo = "";
			customer_pay_card_amount = 0;
			customer_pay_cash_amount = 0;
			customer_pay_step = 0;
			customer_pay_step_memo = "";
			order_payment_state = 0;

			shop_cost = 0;
			shop_cost_tax_amount = 0;
			shop_cost_memo = "";
			shop_cost_company_support_amount = 0;
			shop_order_fee = 0;
			margin_cost = 0;
			margin_vat = 0;
			extra_cost = 0;
			weekday_extra_cost = 0;
			time_extra_cost = 0;
			weather_extra_cost = 0;
			pickup_extra_cost = 0;
			something_extra_cost = 0;

			driver_id = 0;
			driver_name = "";
			driver_contact_num = "";
			driver_company_name = "";
			driver_order_fee = 0;
			driver_shop_cost_discount_amount = 0;
			driver_message = "";
			reg_deny_driver = 0;

			cancel_user_login_id = "";
			cancel_reason = "";

			extern_code = "";
			extern_data_string = "";

			order_proc_report_info = "";
		}


		/// <summary>
		/// DataRow (csp_Order_List_Today3 / csp_Order_ObjLoad / 그리드 행) 로 부터 설정
		/// </summary>
		public bool setObj(DataRow _dr)
		{
			// Unlike the loaders, this does not call initObj first. If a column read throws,
			// fields read before it are overwritten and the rest keep their old values before
			// false is returned.
			if (_dr == null)
			{
				return false;
			}

			try
			{
				order_id = KnUtil.getDataRowInt64(_dr, "order_id");
				order_biz_date = KnUtil.getDataRowInt32(_dr, "order_biz_date");
				order_num = KnUtil.getDataRowString(_dr, "order_num");
				shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
				shop_name = KnUtil.getDataRowString(_dr, "shop_name");
				company_id = KnUtil.getDataRowInt32(_dr, "company_id");
				brand_company_id = KnUtil.getDataRowInt32(_dr, "brand_company_id");
				state_cd = KnUtil.getDataRowInt32(_dr, "state_cd");
				order_type_cd = KnUtil.getDataRowInt32(_dr, "order_type_cd");
				order_flag = KnUtil.getDataRowInt32(_dr, "order_flag");
				extra_flag = KnUtil.getDataRowInt32(_dr, "extra_flag");
				edit_lock = KnUtil.getDataRowInt32(_dr, "edit_lock");
				driver_order_flag = KnUtil.getDataRowInt32(_dr, "driver_order_flag");
				bind_order_id = KnUtil.getDataRowInt64(_dr, "bind_order_id");

				call_datetime = KnUtil.getDataRowDateTime(_dr, "call_datetime");
				date_0 = KnUtil.getDataRowDateTime(_dr, "date_0");
				date_1 = KnUtil.getDataRowDateTime(_dr, "date_1");
				date_2 = KnUtil.getDataRowDateTime(_dr, "date_2");
				date_3 = KnUtil.getDataRowDateTime(_dr, "date_3");
				date_4 = KnUtil.getDataRowDateTime(_dr, "date_4");
				date_5 = KnUtil.getDataRowDateTime(_dr, "date_5");
				date_6 = KnUtil.getDataRowDateTime(_dr, "date_6");
				date_7 = KnUtil.getDataRowDateTime(_dr, "date_7");

				caller_id = KnUtil.getDataRowString(_dr, "caller_id");
				reg_user_login_id = KnUtil.getDataRowString(_dr, "reg_user_login_id");

				shop_request_option = KnUtil.getDataRowInt32(_dr, "shop_request_option");
				shop_request_time = KnUtil.getDataRowInt32(_dr, "shop_request_time");
				shop_request_memo = KnUtil.getDataRowString(_dr, "shop_request_memo");
				customer_request_option = KnUtil.getDataRowInt32(_dr, "customer_request_option");
				customer_request_time = KnUtil.getDataRowInt32(_dr, "customer_request_time");

				customer_name = KnUtil.getDataRowString(_dr, "customer_name");
				arv_person_tel_num = KnUtil.getDataRowString(_dr, "arv_person_tel_num");
				arv_person_memo = KnUtil.getDataRowString(_dr, "arv_person_memo");

				arv_locate_name = KnUtil.getDataRowString(_dr, "arv_locate_name");
				arv_locate_address = KnUtil.getDataRowString(_dr, "arv_locate_address");
				arv_locate_alternative_address = KnUtil.getDataRowString(_dr, "arv_locate_alternative_address");
				arv_locate_memo = KnUtil.getDataRowString(_dr, "arv_locate_memo");
				arv_locate_crypt_x = KnUtil.getDataRowDouble(_dr, "arv_locate_crypt_x");
				arv_locate_crypt_y = KnUtil.getDataRowDouble(_dr, "arv_locate_crypt_y");

				dpt_locate_pre = KnUtil.getDataRowString(_dr, "dpt_locate_pre");
				dpt_locate_name = KnUtil.getDataRowString(_dr, "dpt_locate_name");
				dpt_locate_address = KnUtil.getDataRowString(_dr, "dpt_locate_address");
				dpt_locate_alternative_address = KnUtil.getDataRowString(_dr, "dpt_locate_alternative_address");
				dpt_locate_memo = KnUtil.getDataRowString(_dr, "dpt_locate_memo");
				dpt_locate_crypt_x = KnUtil.getDataRowDouble(_dr, "dpt_locate_crypt_x");
				dpt_locate_crypt_y = KnUtil.getDataRowDouble(_dr, "dpt_locate_crypt_y");

				locate_distance = KnUtil.getDataRowDouble(_dr, "locate_distance");
				locate_ratio_distance = KnUtil.getDataRowDouble(_dr, "locate_ratio_distance");

				customer_cost = KnUtil.getDataRowInt32(_dr, "customer_cost");
				customer_taxfree_cost = KnUtil.getDataRowInt32(_dr, "customer_taxfree_cost");
				customer_additional_cost = KnUtil.getDataRowInt32(_dr, "customer_additional_cost");
				customer_additional_cost_memo = KnUtil.getDataRowString(_dr, "customer_additional_cost_memo");
				customer_pay_type_cd = KnUtil.getDataRowInt32(_dr, "customer_pay_type_cd");
				// A row without this column, or with DBNull in it, gets the current pay type.
				original_customer_pay_type_cd = isHaveColumnValue(_dr, "original_customer_pay_type_cd")
												? KnUtil.getDataRowInt32(_dr, "original_customer_pay_type_cd")
												: customer_pay_type_cd;
				customer_pay_type_memo = KnUtil.getDataRowString(_dr, "customer_pay_type_memo");
				customer_pay_card_amount = KnUtil.getDataRowInt32(_dr, "customer_pay_card_amount");
				customer_pay_cash_amount = KnUtil.getDataRowInt32(_dr, "customer_pay_cash_amount");
				customer_pay_step = KnUtil.getDataRowInt32(_dr, "customer_pay_step");
				customer_pay_step_memo = KnUtil.getDataRowString(_dr, "customer_pay_step_memo");
				order_payment_state = KnUtil.getDataRowInt32(_dr, "order_payment_state");

				shop_cost = KnUtil.getDataRowInt32(_dr, "shop_cost");
				shop_cost_tax_amount = KnUtil.getDataRowInt32(_dr, "shop_cost_tax_amount");
				shop_cost_memo = KnUtil.getDataRowString(_dr, "shop_cost_memo");
				shop_cost_company_support_amount = KnUtil.getDataRowInt32(_dr, "shop_cost_company_support_amount");
				shop_order_fee = KnUtil.getDataRowInt32(_dr, "shop_order_fee");
				margin_cost = KnUtil.getDataRowInt32(_dr, "margin_cost");
				margin_vat = KnUtil.getDataRowInt32(_dr, "margin_vat");
				extra_cost = KnUtil.getDataRowInt32(_dr, "extra_cost");
				weekday_extra_cost = KnUtil.getDataRowInt32(_dr, "weekday_extra_cost");
				time_extra_cost = KnUtil.getDataRowInt32(_dr, "time_extra_cost");
				weather_extra_cost = KnUtil.getDataRowInt32(_dr, "weather_extra_cost");
				pickup_extra_cost = KnUtil.getDataRowInt32(_dr, "pickup_extra_cost");
				something_extra_cost = KnUtil.getDataRowInt32(_dr, "something_extra_cost");

				driver_id = KnUtil.getDataRowInt32(_dr, "driver_id");
				driver_name = KnUtil.getDataRowString(_dr, "driver_name");
				driver_contact_num = KnUtil.getDataRowString(_dr, "driver_contact_num");
				driver_company_name = KnUtil.getDataRowString(_dr, "driver_company_name");
				driver_order_fee = KnUtil.getDataRowInt32(_dr, "driver_order_fee");
				driver_shop_cost_discount_amount = KnUtil.getDataRowInt32(_dr, "driver_shop_cost_discount_amount");
				driver_message = KnUtil.getDataRowString(_dr, "driver_message");
				reg_deny_driver = KnUtil.getDataRowInt32(_dr, "reg_deny_driver");

				cancel_user_login_id = KnUtil.getDataRowString(_dr, "cancel_user_login_id");
				cancel_reason = KnUtil.getDataRowString(_dr, "cancel_reason");

				extern_code = KnUtil.getDataRowString(_dr, "extern_code");
				extern_data_string = KnUtil.getDataRowString(_dr, "extern_data_string");

				order_proc_report_info = KnUtil.getDataRowString(_dr, "order_proc_report_info");
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj order setObj", ex.Message));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Both checks are needed. Contains guards the string indexer, which throws for a column
		/// name the table does not have.
		/// </summary>
		private static bool isHaveColumnValue(DataRow _dr, string _column)
		{
			return _dr.Table.Columns.Contains(_column) && _dr[_column] != DBNull.Value;
		}


		/// <summary>
		/// 다른 주문 객체의 값을 복사 (파서가 만든 주문 → 주문등록 창)
		/// </summary>
		public void setObj(ObjOrder _src)
		{
			// Does nothing for null. Copying an object onto itself would change nothing, so that
			// case is skipped too.
			if (_src == null || ReferenceEquals(_src, this))
			{
				return;
			}

			// 값 필드 전체 복사 (참조 필드는 모두 string 이므로 얕은 복사로 충분)
			foreach (System.Reflection.FieldInfo field in typeof(ObjOrder).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
			{
				// Walks only public instance fields, in whatever order reflection returns them.
				// Each field is set on its own, so the order does not matter. A new public field
				// is copied automatically.
				field.SetValue(this, field.GetValue(_src));
			}
		}


		/// <summary>
		/// 연동 구분 (order_flag 의 LINK_MASK 부분) 설정, 나머지 비트는 유지
		/// </summary>
		public void setOrderFlagWithLinkMask(ORDER_FLAG _link)
		{
			int mask = (int)ORDER_FLAG.LINK_MASK;
			// Clears the low byte, then ORs in the masked link. Example: order_flag 0x302 with
			// LINK_YOGIYO (8) gives 0x300 | 8 = 0x308, and the high bits 0x300 are kept.
			order_flag = (order_flag & ~mask) | ((int)_link & mask);
		}


		/// <summary>
		/// 추가정보 플래그 비트 확인
		/// </summary>
		public bool isHaveOrderExtraFlag(int _flag)
		{
			// Every bit of _flag must be set. A _flag of 0 returns false rather than being
			// trivially true. Example: with extra_flag 1, _flag 3 gives 1 & 3 = 1, which is not 3,
			// so the result is false.
			return (extra_flag & _flag) == _flag && _flag != 0;
		}

		/// <summary>
		/// 추가정보 플래그 비트 설정/해제 (나중에 조리 = 2, 조리완료 = 1)
		/// </summary>
		public void setExtraFlagImage(int _flag, bool _is_set)
		{
			// Changes only the object. setOrderExtraFlagToDB is what stores the value. Example:
			// extra_flag 1 with _flag 2 set gives 3, and clearing 2 from 3 gives 1 again.
			if (_is_set)
			{
				extra_flag |= _flag;
			}
			else
			{
				extra_flag &= ~_flag;
			}
		}


		#region 테이블 (그리드)

		/// <summary>
		/// 테이블 스키마 생성 (csp_Order_List_Today3 결과에 없는 컬럼 추가)
		/// </summary>
		public static void makeTableSchema(ref System.Data.DataTable _des_table)
		{
			// A null table is replaced by a new one, which goes back to the caller through the ref
			// parameter.
			if (_des_table == null)
			{
				_des_table = new DataTable();
			}

			KnUtil.insureTableColumn(ref _des_table, "order_id", typeof(System.Int64));
			KnUtil.insureTableColumn(ref _des_table, "order_biz_date", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "order_num", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "shop_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "shop_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "company_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "brand_company_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "state_cd", typeof(System.Int32));
			// btn_state_cd and the three elapsed_time columns exist only in the grid. No field
			// maps to them, and setTableData never writes them.
			KnUtil.insureTableColumn(ref _des_table, "btn_state_cd", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "order_type_cd", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "order_flag", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "extra_flag", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "edit_lock", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "driver_order_flag", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "bind_order_id", typeof(System.Int64));

			KnUtil.insureTableColumn(ref _des_table, "call_datetime", typeof(System.DateTime));
			// The inclusive bound 7 covers date_0 to date_7.
			for (int i = 0; i <= 7; i++)
			{
				KnUtil.insureTableColumn(ref _des_table, "date_" + i, typeof(System.DateTime));
			}
			KnUtil.insureTableColumn(ref _des_table, "elapsed_time", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "date_5_elapsed_time", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "date_6_elapsed_time", typeof(System.String));

			KnUtil.insureTableColumn(ref _des_table, "caller_id", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "reg_user_login_id", typeof(System.String));

			KnUtil.insureTableColumn(ref _des_table, "shop_request_option", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "shop_request_time", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "shop_request_memo", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "customer_request_option", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "customer_request_time", typeof(System.Int32));

			KnUtil.insureTableColumn(ref _des_table, "customer_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "arv_person_tel_num", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "arv_person_memo", typeof(System.String));

			KnUtil.insureTableColumn(ref _des_table, "arv_locate_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "arv_locate_address", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "arv_locate_alternative_address", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "arv_locate_memo", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "arv_locate_crypt_x", typeof(System.Double));
			KnUtil.insureTableColumn(ref _des_table, "arv_locate_crypt_y", typeof(System.Double));

			KnUtil.insureTableColumn(ref _des_table, "dpt_locate_pre", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "dpt_locate_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "dpt_locate_address", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "dpt_locate_alternative_address", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "dpt_locate_memo", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "dpt_locate_crypt_x", typeof(System.Double));
			KnUtil.insureTableColumn(ref _des_table, "dpt_locate_crypt_y", typeof(System.Double));

			// These are Int32 columns while the fields are doubles. setTableData rounds the values
			// before writing them.
			KnUtil.insureTableColumn(ref _des_table, "locate_distance", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "locate_ratio_distance", typeof(System.Int32));

			KnUtil.insureTableColumn(ref _des_table, "customer_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "customer_taxfree_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "customer_additional_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "customer_additional_cost_memo", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "customer_pay_type_cd", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "original_customer_pay_type_cd", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "customer_pay_type_memo", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "customer_pay_card_amount", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "customer_pay_cash_amount", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "customer_pay_step", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "customer_pay_step_memo", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "order_payment_state", typeof(System.Int32));

			KnUtil.insureTableColumn(ref _des_table, "shop_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "shop_cost_tax_amount", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "shop_cost_memo", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "shop_cost_company_support_amount", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "shop_order_fee", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "margin_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "margin_vat", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "extra_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "weekday_extra_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "time_extra_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "weather_extra_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "pickup_extra_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "something_extra_cost", typeof(System.Int32));

			KnUtil.insureTableColumn(ref _des_table, "driver_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "driver_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "driver_contact_num", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "driver_company_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "driver_order_fee", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "driver_shop_cost_discount_amount", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "driver_message", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "reg_deny_driver", typeof(System.Int32));

			KnUtil.insureTableColumn(ref _des_table, "cancel_user_login_id", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "cancel_reason", typeof(System.String));

			KnUtil.insureTableColumn(ref _des_table, "extern_code", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "extern_data_string", typeof(System.String));
		}


		/// <summary>
		/// 테이블 행에 주문 값 적용 (행의 컬럼 형식으로 변환, 없는 컬럼은 무시)
		/// </summary>
		public static void setTableData(ref System.Data.DataRow _des_row, ObjOrder _obj)
		{
			// Does nothing when either the row or the order is null.
			if (_des_row == null || _obj == null)
			{
				return;
			}

			DataRow row = _des_row;
			try
			{
				// The writes are grouped into one edit. EndEdit runs in finally even after a
				// logged exception, so the values written before the failure are kept.
				row.BeginEdit();

				row.setDataRowData("order_id", _obj.order_id);
				row.setDataRowData("order_biz_date", _obj.order_biz_date);
				row.setDataRowData("order_num", _obj.order_num);
				row.setDataRowData("shop_id", _obj.shop_id);
				row.setDataRowData("shop_name", _obj.shop_name);
				row.setDataRowData("company_id", _obj.company_id);
				row.setDataRowData("brand_company_id", _obj.brand_company_id);
				row.setDataRowData("state_cd", _obj.state_cd);
				row.setDataRowData("order_type_cd", _obj.order_type_cd);
				row.setDataRowData("order_flag", _obj.order_flag);
				row.setDataRowData("extra_flag", _obj.extra_flag);
				row.setDataRowData("edit_lock", _obj.edit_lock);
				row.setDataRowData("driver_order_flag", _obj.driver_order_flag);
				row.setDataRowData("bind_order_id", _obj.bind_order_id);

				setDataRowDateTime(row, "call_datetime", _obj.call_datetime);
				setDataRowDateTime(row, "date_0", _obj.date_0);
				setDataRowDateTime(row, "date_1", _obj.date_1);
				setDataRowDateTime(row, "date_2", _obj.date_2);
				setDataRowDateTime(row, "date_3", _obj.date_3);
				setDataRowDateTime(row, "date_4", _obj.date_4);
				setDataRowDateTime(row, "date_5", _obj.date_5);
				setDataRowDateTime(row, "date_6", _obj.date_6);
				setDataRowDateTime(row, "date_7", _obj.date_7);

				row.setDataRowData("caller_id", _obj.caller_id);
				row.setDataRowData("reg_user_login_id", _obj.reg_user_login_id);

				row.setDataRowData("shop_request_option", _obj.shop_request_option);
				row.setDataRowData("shop_request_time", _obj.shop_request_time);
				row.setDataRowData("shop_request_memo", _obj.shop_request_memo);
				row.setDataRowData("customer_request_option", _obj.customer_request_option);
				row.setDataRowData("customer_request_time", _obj.customer_request_time);

				row.setDataRowData("customer_name", _obj.customer_name);
				row.setDataRowData("arv_person_tel_num", _obj.arv_person_tel_num);
				row.setDataRowData("arv_person_memo", _obj.arv_person_memo);

				row.setDataRowData("arv_locate_name", _obj.arv_locate_name);
				row.setDataRowData("arv_locate_address", _obj.arv_locate_address);
				row.setDataRowData("arv_locate_alternative_address", _obj.arv_locate_alternative_address);
				row.setDataRowData("arv_locate_memo", _obj.arv_locate_memo);
				row.setDataRowData("arv_locate_crypt_x", _obj.arv_locate_crypt_x);
				row.setDataRowData("arv_locate_crypt_y", _obj.arv_locate_crypt_y);

				row.setDataRowData("dpt_locate_pre", _obj.dpt_locate_pre);
				row.setDataRowData("dpt_locate_name", _obj.dpt_locate_name);
				row.setDataRowData("dpt_locate_address", _obj.dpt_locate_address);
				row.setDataRowData("dpt_locate_alternative_address", _obj.dpt_locate_alternative_address);
				row.setDataRowData("dpt_locate_memo", _obj.dpt_locate_memo);
				row.setDataRowData("dpt_locate_crypt_x", _obj.dpt_locate_crypt_x);
				row.setDataRowData("dpt_locate_crypt_y", _obj.dpt_locate_crypt_y);

				// Math.Round gives a whole-valued double, for example 1234.6 becomes 1235. It is
				// then written to the Int32 column.
				row.setDataRowData("locate_distance", Math.Round(_obj.locate_distance));
				row.setDataRowData("locate_ratio_distance", Math.Round(_obj.locate_ratio_distance));

				row.setDataRowData("customer_cost", _obj.customer_cost);
				row.setDataRowData("customer_taxfree_cost", _obj.customer_taxfree_cost);
				row.setDataRowData("customer_additional_cost", _obj.customer_additional_cost);
				row.setDataRowData("customer_additional_cost_memo", _obj.customer_additional_cost_memo);
				row.setDataRowData("customer_pay_type_cd", _obj.customer_pay_type_cd);
				row.setDataRowData("original_customer_pay_type_cd", _obj.original_customer_pay_type_cd);
				row.setDataRowData("customer_pay_type_memo", _obj.customer_pay_type_memo);
				row.setDataRowData("customer_pay_card_amount", _obj.customer_pay_card_amount);
				row.setDataRowData("customer_pay_cash_amount", _obj.customer_pay_cash_amount);
				row.setDataRowData("customer_pay_step", _obj.customer_pay_step);
				row.setDataRowData("customer_pay_step_memo", _obj.customer_pay_step_memo);
				row.setDataRowData("order_payment_state", _obj.order_payment_state);

				row.setDataRowData("shop_cost", _obj.shop_cost);
				row.setDataRowData("shop_cost_tax_amount", _obj.shop_cost_tax_amount);
				row.setDataRowData("shop_cost_memo", _obj.shop_cost_memo);
				row.setDataRowData("shop_cost_company_support_amount", _obj.shop_cost_company_support_amount);
				row.setDataRowData("shop_order_fee", _obj.shop_order_fee);
				row.setDataRowData("margin_cost", _obj.margin_cost);
				row.setDataRowData("margin_vat", _obj.margin_vat);
				row.setDataRowData("extra_cost", _obj.extra_cost);
				row.setDataRowData("weekday_extra_cost", _obj.weekday_extra_cost);
				row.setDataRowData("time_extra_cost", _obj.time_extra_cost);
				row.setDataRowData("weather_extra_cost", _obj.weather_extra_cost);
				row.setDataRowData("pickup_extra_cost", _obj.pickup_extra_cost);
				row.setDataRowData("something_extra_cost", _obj.something_extra_cost);

				row.setDataRowData("driver_id", _obj.driver_id);
				row.setDataRowData("driver_name", _obj.driver_name);
				row.setDataRowData("driver_contact_num", _obj.driver_contact_num);
				row.setDataRowData("driver_company_name", _obj.driver_company_name);
				row.setDataRowData("driver_order_fee", _obj.driver_order_fee);
				row.setDataRowData("driver_shop_cost_discount_amount", _obj.driver_shop_cost_discount_amount);
				row.setDataRowData("driver_message", _obj.driver_message);
				row.setDataRowData("reg_deny_driver", _obj.reg_deny_driver);

				row.setDataRowData("cancel_user_login_id", _obj.cancel_user_login_id);
				row.setDataRowData("cancel_reason", _obj.cancel_reason);

				row.setDataRowData("extern_code", _obj.extern_code);
				row.setDataRowData("extern_data_string", _obj.extern_data_string);
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj order setTableData", ex.Message));
			}
			finally
			{
				row.EndEdit();
			}
		}

		// 날짜 컬럼: 값이 없으면 (MinValue) DBNull
		private static void setDataRowDateTime(DataRow _row, string _column, DateTime _value)
		{
			// MinValue becomes null, written as an empty cell. Other values are boxed to object so
			// both branches of the conditional have the same type.
			_row.setDataRowData(_column, _value == DateTime.MinValue ? null : (object)_value);
		}

		#endregion


		#region DB

		/// <summary>
		/// MinValue becomes "". Any other value is formatted as 24-hour "yyyy-MM-dd HH:mm:ss" with
		/// the invariant culture, so the text does not depend on the PC's locale or calendar.
		/// </summary>
		internal static string toDbDateTimeString(DateTime _dt)
		{
			return _dt == DateTime.MinValue ? "" : _dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
		}


		/// <summary>
		/// DB 상의 주문 읽기 (csp_Order_ObjLoad)
		/// </summary>
		public bool loadFromDB(System.Int64 _order_id)
		{
			// Resetting first means a failed lookup leaves order_id at 0, and the method returns
			// false.
			initObj();

			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("order_id", _order_id);

						System.Data.DataTable dt_order = dbcon.execDatatableProcedure("csp_Order_ObjLoad");
						if (dt_order != null && 0 < dt_order.Rows.Count)
						{
							// setObj's result is not checked. Success is decided below from
							// order_id alone.
							setObj(dt_order.Rows[0]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj order loadFromDB", ex.Message));
			}

			return (0 < order_id);
		}


		/// <summary>
		/// 주문 저장 (csp_Order_ObjSave)
		/// order_id 가 0 이면 신규 등록 (ResultValue = 새 order_id), 아니면 수정 (ResultValue = 저장 후의 state_cd)
		/// </summary>
		/// <param name="_order_count_idx">화물건수 중 몇번째 (1부터)</param>
		/// <param name="_order_total_count">주문 화물건수 (1 이상, 2 이상이면 배달메모에 [n/N] 표시)</param>
		public ObjProcedureResult saveToDB(int _order_count_idx, int _order_total_count)
		{
			// Returned unchanged, with ResultCode 0, when the connection does not open or an
			// exception is logged.
			ObjProcedureResult ret_result = new ObjProcedureResult(0, 0, "");
			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						// Only a subset of fields is sent. The dpt_locate_pre, driver,
						// payment-step, cancel, support/fee/extra cost and
						// original_customer_pay_type_cd fields are not parameters, so edits to
						// them are not saved here.
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("order_id", order_id);
						dbcon.addParameter("order_count_idx", _order_count_idx);
						dbcon.addParameter("order_total_count", _order_total_count);
						dbcon.addParameter("state_cd", state_cd);
						dbcon.addParameter("order_type_cd", order_type_cd);
						dbcon.addParameter("order_flag", order_flag);
						dbcon.addParameter("extra_flag", extra_flag);
						// An unset call_datetime is sent as "".
						dbcon.addParameter("call_datetime", toDbDateTimeString(call_datetime));
						dbcon.addParameter("caller_id", caller_id);
						dbcon.addParameter("shop_request_option", shop_request_option);
						dbcon.addParameter("shop_request_time", shop_request_time);
						dbcon.addParameter("shop_request_memo", shop_request_memo);
						dbcon.addParameter("customer_request_option", customer_request_option);
						dbcon.addParameter("customer_request_time", customer_request_time);
						dbcon.addParameter("customer_name", customer_name);
						dbcon.addParameter("arv_person_tel_num", arv_person_tel_num);
						dbcon.addParameter("arv_person_memo", arv_person_memo);
						dbcon.addParameter("arv_locate_name", arv_locate_name);
						dbcon.addParameter("arv_locate_address", arv_locate_address);
						dbcon.addParameter("arv_locate_alternative_address", arv_locate_alternative_address);
						dbcon.addParameter("arv_locate_memo", arv_locate_memo);
						dbcon.addParameter("arv_locate_crypt_x", arv_locate_crypt_x);
						dbcon.addParameter("arv_locate_crypt_y", arv_locate_crypt_y);
						dbcon.addParameter("dpt_locate_name", dpt_locate_name);
						dbcon.addParameter("dpt_locate_address", dpt_locate_address);
						dbcon.addParameter("dpt_locate_alternative_address", dpt_locate_alternative_address);
						dbcon.addParameter("dpt_locate_memo", dpt_locate_memo);
						dbcon.addParameter("dpt_locate_crypt_x", dpt_locate_crypt_x);
						dbcon.addParameter("dpt_locate_crypt_y", dpt_locate_crypt_y);
						// Distances are rounded and cast to int, for example 880.4 becomes 880.
						dbcon.addParameter("locate_distance", (int)Math.Round(locate_distance));
						dbcon.addParameter("locate_ratio_distance", (int)Math.Round(locate_ratio_distance));
						dbcon.addParameter("customer_cost", customer_cost);
						dbcon.addParameter("customer_taxfree_cost", customer_taxfree_cost);
						dbcon.addParameter("customer_additional_cost", customer_additional_cost);
						dbcon.addParameter("customer_additional_cost_memo", customer_additional_cost_memo);
						dbcon.addParameter("customer_pay_type_cd", customer_pay_type_cd);
						dbcon.addParameter("customer_pay_type_memo", customer_pay_type_memo);
						dbcon.addParameter("shop_cost", shop_cost);
						dbcon.addParameter("shop_cost_tax_amount", shop_cost_tax_amount);
						dbcon.addParameter("shop_cost_memo", shop_cost_memo);
						dbcon.addParameter("margin_cost", margin_cost);
						dbcon.addParameter("margin_vat", margin_vat);
						dbcon.addParameter("extern_code", extern_code);
						dbcon.addParameter("extern_data_string", extern_data_string);

						System.Data.DataTable dt_result = dbcon.execDatatableProcedure("csp_Order_ObjSave");
						ret_result.setResult(dt_result);

						// 신규 등록이면 새 주문번호 보관
						if (order_id <= 0 && 0 < ret_result.ResultCode && 0 < ret_result.ResultValue)
						{
							// Taken only on insert and only when both code and value are positive.
							// Example: order_id 0 with a result of code 1 and value 9876 sets
							// order_id to 9876. On update, order_id and state_cd stay as they
							// were.
							order_id = ret_result.ResultValue;
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj order saveToDB", ex.Message));
			}

			return ret_result;
		}


		/// <summary>
		/// 주문 추가정보 플래그 저장 (csp_Order_ExtraFlagSet)
		/// </summary>
		public static ObjProcedureResult setOrderExtraFlagToDB(System.Int64 _order_id, int _extra_flag)
		{
			// Sends the whole flag word, not one bit, so pass the combined value, for example 3
			// for both bits. The default result comes back when the procedure never runs.
			ObjProcedureResult ret_result = new ObjProcedureResult(0, 0, "");
			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("order_id", _order_id);
						dbcon.addParameter("extra_flag", _extra_flag);

						System.Data.DataTable dt_result = dbcon.execDatatableProcedure("csp_Order_ExtraFlagSet");
						ret_result.setResult(dt_result);
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj order setOrderExtraFlagToDB", ex.Message));
			}

			return ret_result;
		}


		/// <summary>
		/// 같은 외부연동 주문(연동구분 + 외부주문데이터)이 오늘 이미 등록되어 있는지 (csp_Order_SameExternCheck)
		/// </summary>
		public static bool isHaveSameExternOrderFromDB(int _order_flag, string _extern_data_string)
		{
			// Null or empty extern data returns false without a DB call, so an order with no
			// external data is never reported as a duplicate.
			if (string.IsNullOrEmpty(_extern_data_string))
			{
				return false;
			}

			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("order_flag", _order_flag);
						dbcon.addParameter("extern_data_string", _extern_data_string);

						System.Data.DataTable dt_result = dbcon.execDatatableProcedure("csp_Order_SameExternCheck");
						ObjProcedureResult ret_result = new ObjProcedureResult(0, 0, "");
						// The count is trusted only when setResult accepts the table. Otherwise
						// the method falls through to false.
						if (ret_result.setResult(dt_result))
						{
							// ret_val = 같은 주문 건수
							return 0 < ret_result.ResultValue;
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj order isHaveSameExternOrderFromDB", ex.Message));
			}

			// Every failure path answers "no duplicate".
			return false;
		}

		#endregion


		#region 표시용 정적 함수

		public static string getStateString(int _state_cd)
		{
			// Codes outside 0 to 7 give "".
			switch ((STATE_TYPE)_state_cd)
			{
				case STATE_TYPE.ORDER_STATE_0: return "대기";
				case STATE_TYPE.ORDER_STATE_1: return "요청";
				case STATE_TYPE.ORDER_STATE_2: return "접수";
				case STATE_TYPE.ORDER_STATE_3: return "배차대기";
				case STATE_TYPE.ORDER_STATE_4: return "배차";
				case STATE_TYPE.ORDER_STATE_5: return "픽업";
				case STATE_TYPE.ORDER_STATE_6: return "완료";
				case STATE_TYPE.ORDER_STATE_7: return "취소";
			}
			return "";
		}

		/// <summary>
		/// 상태별 색상
		/// </summary>
		/// <param name="_is_row_back_color">true: 그리드 행 배경색 (옅은색), false: 글자색</param>
		public static Color getStateColor(int _state_cd, bool _is_row_back_color)
		{
			// Each state gets a paired background and text color. States 0 and 1, and states 3 and
			// 4, share colors. Color.Empty for the state-2 background and for unknown codes means
			// no color is set.
			switch ((STATE_TYPE)_state_cd)
			{
				case STATE_TYPE.ORDER_STATE_0:
				case STATE_TYPE.ORDER_STATE_1:
					return _is_row_back_color ? Color.FromArgb(0xFF, 0xF4, 0xD6) : Color.FromArgb(0xE0, 0x8A, 0x00);
				case STATE_TYPE.ORDER_STATE_2:
					return _is_row_back_color ? Color.Empty : Color.Black;
				case STATE_TYPE.ORDER_STATE_3:
				case STATE_TYPE.ORDER_STATE_4:
					return _is_row_back_color ? Color.FromArgb(0xDD, 0xEE, 0xFF) : Color.FromArgb(0x1E, 0x5A, 0xC8);
				case STATE_TYPE.ORDER_STATE_5:
					return _is_row_back_color ? Color.FromArgb(0xE2, 0xF6, 0xE0) : Color.FromArgb(0x2E, 0x8B, 0x3A);
				case STATE_TYPE.ORDER_STATE_6:
					return _is_row_back_color ? Color.FromArgb(0xEE, 0xEE, 0xEE) : Color.Gray;
				case STATE_TYPE.ORDER_STATE_7:
					return _is_row_back_color ? Color.FromArgb(0xFF, 0xE1, 0xE1) : Color.FromArgb(0xD0, 0x20, 0x20);
			}
			return Color.Empty;
		}

		/// <summary>
		/// 상태 아이콘 (상태 1 은 대기 아이콘)
		/// </summary>
		public static Bitmap getStateImage(int _state_cd)
		{
			// State 1 reuses the state-0 icon. An unknown code returns null, so callers must
			// handle a missing image.
			switch ((STATE_TYPE)_state_cd)
			{
				case STATE_TYPE.ORDER_STATE_0:
				case STATE_TYPE.ORDER_STATE_1:
					return Resources.order_state_0;
				case STATE_TYPE.ORDER_STATE_2: return Resources.order_state_2;
				case STATE_TYPE.ORDER_STATE_3: return Resources.order_state_3;
				case STATE_TYPE.ORDER_STATE_4: return Resources.order_state_4;
				case STATE_TYPE.ORDER_STATE_5: return Resources.order_state_5;
				case STATE_TYPE.ORDER_STATE_6: return Resources.order_state_6;
				case STATE_TYPE.ORDER_STATE_7: return Resources.order_state_7;
			}
			return null;
		}

		/// <summary>
		/// 연동 주문 아이콘 (연동이 아니면 null)
		/// </summary>
		public static Bitmap getOrderFlagImage(int _order_flag)
		{
			// Masks to the low byte first, so other order_flag bits never change the icon. Any
			// non-zero link except LINK_BAEMIN, including unlisted values, gets the generic link
			// icon. Example: 0x108 masks to 8, which gives the generic icon.
			switch ((ORDER_FLAG)(_order_flag & (int)ORDER_FLAG.LINK_MASK))
			{
				case ORDER_FLAG.LINK_NONE:
					return null;
				case ORDER_FLAG.LINK_BAEMIN:
					return Resources.baemin_setting_16x16;
				default:
					return Resources.hyperlink_16x16;
			}
		}

		/// <summary>
		/// 추가정보 아이콘 (조리완료 우선, 나중에 조리)
		/// </summary>
		public static Bitmap getExtraFlagImage(int _extra_flag)
		{
			// FOOD_READY is checked first, so with both bits set only its icon shows.
			if ((_extra_flag & EXTRA_FLAG_FOOD_READY) != 0)
			{
				return Resources.food_ready_15;
			}
			if ((_extra_flag & EXTRA_FLAG_FOOD_AFTER) != 0)
			{
				return Resources.food_after_15;
			}
			return null;
		}

		public static string getCustPayTypeString(int _customer_pay_type_cd)
		{
			// Only the three base names are cases. The aliases share their numbers, so they give
			// the same text. Unknown codes give "".
			switch ((CUSTOMER_PAY_TYPE)_customer_pay_type_cd)
			{
				case CUSTOMER_PAY_TYPE.CASH: return "현금";
				case CUSTOMER_PAY_TYPE.CARD: return "카드";
				case CUSTOMER_PAY_TYPE.PRE_PAYMENT: return "선결제";
			}
			return "";
		}

		/// <summary>
		/// 결제방법 (원래 결제방법과 다르면 "원래→현재")
		/// </summary>
		public static string getCustPayTypeStringWithOriginal(int _original_customer_pay_type_cd, int _customer_pay_type_cd)
		{
			string current = getCustPayTypeString(_customer_pay_type_cd);
			string original = getCustPayTypeString(_original_customer_pay_type_cd);
			// Shows only the current text when the two codes are the same or the original is
			// unknown. Example: original 0 and current 1 give "현금→카드".
			if (_original_customer_pay_type_cd == _customer_pay_type_cd || original.Length == 0)
			{
				return current;
			}
			return string.Format("{0}→{1}", original, current);
		}

		/// <summary>
		/// 현금수금 방법 표시 (기사 주문 플래그)
		/// </summary>
		public static string getCash_Order_Recv_Driver_CashString(int _driver_order_flag, DRIVER_ORDER_FLAG _flag)
		{
			// Any overlap with _flag gives "적립금". For the single-bit CASH_ORDER_RECV_DRIVER_CASH
			// this is the same as testing that bit.
			return (_driver_order_flag & (int)_flag) != 0 ? "적립금" : "현금";
		}

		/// <summary>
		/// 배차요청(date_2) 이후 요청시간까지 남은 분 (초과시 빨간색, 5분 이내 주황색)
		/// </summary>
		public static string getOrderElapsedString(DateTime _date_2, int _shop_request_time, DateTime _now, ref Color _fore_color)
		{
			// No date_2 yet shows "-" in black.
			if (_date_2 == DateTime.MinValue)
			{
				_fore_color = Color.Black;
				return "-";
			}

			// Elapsed minutes are floored. Example: after 12.9 minutes with a request time of 15,
			// elapsed is 12 and 3 remain, which is orange. After 20 minutes, -5 remains, which
			// shows as red "-5분". A date_2 in the future floors to a negative elapsed value, so
			// more minutes remain than were requested.
			int elapsed_min = (int)Math.Floor((_now - _date_2).TotalMinutes);
			int remain_min = _shop_request_time - elapsed_min;

			if (remain_min < 0)
			{
				_fore_color = Color.Red;
			}
			else if (remain_min <= 5)
			{
				_fore_color = Color.DarkOrange;
			}
			else
			{
				_fore_color = Color.Black;
			}
			return string.Format("{0}분", remain_min);
		}

		#endregion
	}
}
