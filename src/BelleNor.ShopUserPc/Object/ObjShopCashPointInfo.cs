/*
 * Holds the signed-in shop's cash point balance and the bank account used for withdrawals, read
 * from the first row of csp_Shop_CashPointInfo_ObjLoad. loadFromDB clears the fields with initObj
 * and then fills them through setObj. It reports success by whether a positive shop_id came back.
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
	 * ObjShopCashPointInfo 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 가맹점 적립금 잔액과 출금 계좌 정보 클래스 (출금 요청용)
	/// </summary>
	public class ObjShopCashPointInfo
	{
		public System.Int32 shop_id = 0;
		public System.String bank_name = "";
		public System.String account_num = "";
		public System.String account_owner = "";
		/// <summary>
		/// Read with getDataRowInt64, so balances beyond the Int32 range fit.
		/// </summary>
		public System.Int64 shop_money = 0;		// 적립금 잔액


		public ObjShopCashPointInfo()
		{
			initObj();
		}


		public void initObj()
		{
			shop_id = 0;
			bank_name = "";
			account_num = "";
			account_owner = "";
			shop_money = 0;
		}


		public bool setObj(DataRow _dr)
		{
			if (_dr == null)
			{
				return false;
			}

			// An exception partway through leaves the earlier fields set and the later ones
			// unchanged; the error is logged and false returned.
			try
			{
				shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
				bank_name = KnUtil.getDataRowString(_dr, "bank_name");
				account_num = KnUtil.getDataRowString(_dr, "account_num");
				account_owner = KnUtil.getDataRowString(_dr, "account_owner");
				shop_money = KnUtil.getDataRowInt64(_dr, "shop_money");
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj shop cash point info setObj", ex.Message));
				return false;
			}

			return true;
		}


		/// <summary>
		/// 로그인 가맹점의 출금 정보 읽기 (csp_Shop_CashPointInfo_ObjLoad)
		/// </summary>
		public bool loadFromDB()
		{
			initObj();

			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						// No shop_id is sent, only the session's login_key.
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);

						System.Data.DataTable dt = dbcon.execDatatableProcedure("csp_Shop_CashPointInfo_ObjLoad");
						if (dt != null && 0 < dt.Rows.Count)
						{
							setObj(dt.Rows[0]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj shop cash point info loadFromDB", ex.Message));
			}

			// A failed connection, an empty result or an exception leaves shop_id at 0 from
			// initObj, so the result is false.
			return (0 < shop_id);
		}
	}
}
