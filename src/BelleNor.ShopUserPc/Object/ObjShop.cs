/*
 * Holds one shop's settings in public fields. They are filled from a DataRow by setObj, or from
 * the first row of csp_Shop_ObjLoad by loadFromDB, and reset to zeros and empty strings by
 * initObj. shop_config_flag is a bit set read and changed through SHOP_CONFIG_FLAG.
 * saveConfigFlagItemSetToDB sends one flag to the database and changes the in-memory bits only
 * when the procedure returns code 1. loadFromDB clears the object first, so a failed load leaves
 * shop_id at 0, and its false result comes from that.
 */
using System;
using System.Data;

using Lanlabex.Utility;

using Snc.PcLibrary;

using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.AppMain;


namespace BelleNor.ShopUserPc.Object
{
	/*-------------------------------------------------------------
	 * ObjShop 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 가맹점(사업장) 정보 클래스 (AppCore.LoginShopObj)
	/// </summary>
	public class ObjShop
	{
		/// <summary>
		/// 가맹점 설정 플래그 (shop_config_flag 비트)
		/// </summary>
		[Flags]
		public enum SHOP_CONFIG_FLAG
		{
			CASH_ORDER_RECV_DRIVER_CASH = 1 << 0,				// 현금결제 주문을 [적립금]으로 수금
			NOT_USE_FOOD_READY = 1 << 10,						// 조리완료 기능 사용 안함
			IS_USE_EXTERN_ORDER_FROM_SERVER_STATE_0 = 1 << 23,	// 서버 연동 외부주문을 [대기] 상태로 등록 (8388608)
			NO_USING_2FACTOR_AUTH = 1 << 25,					// 2차 인증 사용 안함 (33554432)
		}

		/// <summary>
		/// 상점 카드충전 대행사코드 (shop_card_charge_agency_cd) 중 결제창으로 처리하는 대행사
		/// (51 KICC 는 별도 카드결제 창)
		/// </summary>
		public enum PG_TYPE
		{
			DANAL = 0,
			NICEPAY = 2,
		}


		public System.Int32 shop_id = 0;
		public System.Int32 company_id = 0;
		public System.String shop_name = "";
		public System.String tel_num = "";

		public System.String locate_name = "";
		public System.String locate_address = "";
		public System.String locate_alternative_address = "";
		public System.String locate_memo = "";
		public System.Double locate_crypt_x = 0;
		public System.Double locate_crypt_y = 0;

		public System.String vaccount_num = "";
		public System.String vaccount_bank_name = "";
		/// <summary>
		/// Agency code; PG_TYPE gives names to the values 0 and 2.
		/// </summary>
		public System.Int32 shop_card_charge_agency_cd = 0;

		/// <summary>
		/// Bit set tested and changed through getShopConfigFlag and setShopConfigFlag; each
		/// SHOP_CONFIG_FLAG member is a single bit.
		/// </summary>
		public System.Int32 shop_config_flag = 0;
		public System.Int32 shop_cash_amount = 0;
		public System.Int32 shop_management_group_id = 0;
		public System.Int32 direct_management_agreed = 0;
		public System.Int32 order_list_open_time = 0;


		public ObjShop()
		{
			initObj();
		}


		/// <summary>
		/// The constructor and loadFromDB both call this, so data from an earlier shop does not
		/// survive a reload.
		/// </summary>
		public void initObj()
		{
			shop_id = 0;
			company_id = 0;
			shop_name = "";
			tel_num = "";

			locate_name = "";
			locate_address = "";
			locate_alternative_address = "";
			locate_memo = "";
			locate_crypt_x = 0;
			locate_crypt_y = 0;

			vaccount_num = "";
			vaccount_bank_name = "";
			shop_card_charge_agency_cd = 0;

			shop_config_flag = 0;
			shop_cash_amount = 0;
			shop_management_group_id = 0;
			direct_management_agreed = 0;
			order_list_open_time = 0;
		}


		public bool setObj(DataRow _dr)
		{
			if (_dr == null)
			{
				return false;
			}

			// If reading a column throws, the fields already read keep their new values and the
			// rest keep their old ones; the error is logged and false returned.
			try
			{
				shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
				company_id = KnUtil.getDataRowInt32(_dr, "company_id");
				shop_name = KnUtil.getDataRowString(_dr, "shop_name");
				tel_num = KnUtil.getDataRowString(_dr, "tel_num");

				locate_name = KnUtil.getDataRowString(_dr, "locate_name");
				locate_address = KnUtil.getDataRowString(_dr, "locate_address");
				locate_alternative_address = KnUtil.getDataRowString(_dr, "locate_alternative_address");
				locate_memo = KnUtil.getDataRowString(_dr, "locate_memo");
				locate_crypt_x = KnUtil.getDataRowDouble(_dr, "locate_crypt_x");
				locate_crypt_y = KnUtil.getDataRowDouble(_dr, "locate_crypt_y");

				vaccount_num = KnUtil.getDataRowString(_dr, "vaccount_num");
				vaccount_bank_name = KnUtil.getDataRowString(_dr, "vaccount_bank_name");
				shop_card_charge_agency_cd = KnUtil.getDataRowInt32(_dr, "shop_card_charge_agency_cd");

				shop_config_flag = KnUtil.getDataRowInt32(_dr, "shop_config_flag");
				shop_cash_amount = KnUtil.getDataRowInt32(_dr, "shop_cash_amount");
				shop_management_group_id = KnUtil.getDataRowInt32(_dr, "shop_management_group_id");
				direct_management_agreed = KnUtil.getDataRowInt32(_dr, "direct_management_agreed");
				order_list_open_time = KnUtil.getDataRowInt32(_dr, "order_list_open_time");
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj shop setObj", ex.Message));
				return false;
			}

			return true;
		}


		/// <summary>
		/// DB 상의 가맹점 정보 읽기 (csp_Shop_ObjLoad)
		/// </summary>
		/// <param name="_shop_id">0 이면 로그인 세션의 가맹점</param>
		public bool loadFromDB(int _shop_id)
		{
			initObj();

			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("shop_id", _shop_id);

						System.Data.DataTable dt_shop = dbcon.execDatatableProcedure("csp_Shop_ObjLoad");
						if (dt_shop != null && 0 < dt_shop.Rows.Count)
						{
							// Only the first row is used, and setObj's return value is ignored, so
							// success is judged by shop_id instead.
							setObj(dt_shop.Rows[0]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj shop loadFromDB", ex.Message));
			}

			// A closed connection, an empty result or an exception all leave shop_id at 0 from
			// initObj, giving false.
			return (0 < shop_id);
		}


		public bool getShopConfigFlag(SHOP_CONFIG_FLAG _flag)
		{
			// True only when every bit of _flag is set, so a combined value such as
			// NOT_USE_FOOD_READY | NO_USING_2FACTOR_AUTH needs both bits.
			return (shop_config_flag & (int)_flag) == (int)_flag;
		}

		public void setShopConfigFlag(SHOP_CONFIG_FLAG _flag, bool _is_set)
		{
			if (_is_set)
			{
				shop_config_flag |= (int)_flag;
			}
			else
			{
				// Example: with flags 1025 and NOT_USE_FOOD_READY (1024), 1025 & ~1024 leaves 1.
				shop_config_flag &= ~(int)_flag;
			}
		}


		/// <summary>
		/// 가맹점 설정 플래그 한 비트를 DB 에 저장 (csp_Shop_ConfigFlagItemSet), 성공하면 객체에도 반영
		/// </summary>
		public ObjProcedureResult saveConfigFlagItemSetToDB(int _shop_config_flag_num, bool _is_set)
		{
			// Starts as code 0, so a connection that does not open, or an exception, returns a
			// failure result with an empty message.
			ObjProcedureResult ret_result = new ObjProcedureResult(0, 0, "");
			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("shop_id", shop_id);
						dbcon.addParameter("shop_config_flag_num", _shop_config_flag_num);
						dbcon.addParameter("shop_config_flag_is_set", _is_set ? 1 : 0);

						System.Data.DataTable dt_result = dbcon.execDatatableProcedure("csp_Shop_ConfigFlagItemSet");
						ret_result.setResult(dt_result);

						// The local flag follows the database only on code 1; other positive
						// codes, which setResult counts as success, leave it unchanged.
						if (ret_result.ResultCode == 1)
						{
							// The number is cast straight to SHOP_CONFIG_FLAG and OR-ed or masked
							// as a bit value, so 1024 changes NOT_USE_FOOD_READY.
							setShopConfigFlag((SHOP_CONFIG_FLAG)_shop_config_flag_num, _is_set);
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj shop saveConfigFlagItemSetToDB", ex.Message));
			}

			return ret_result;
		}
	}
}
