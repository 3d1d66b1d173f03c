/*
 * Holds today's waiting and running call counts for the login shop's company, taken from one
 * stored-procedure row. loadFromDB resets the fields, sends the login key and the share flag as 1
 * or 0, and copies the first returned row through setObj. It returns true only when a row arrived
 * and setObj succeeded. A failed connection, an empty result or a logged exception returns false
 * with the counts at 0.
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
	 * ObjCompanyTodayOrderState 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 배달대행사(회사) 오늘 주문 현황 (대기/진행 콜수) 클래스
	/// </summary>
	public class ObjCompanyTodayOrderState
	{
		public System.Int32 company_id = 0;
		public System.Int32 order_count_wait = 0;		// 대기콜수 (접수 ~ 배차전)
		public System.Int32 order_count_running = 0;	// 진행콜수 (배차 ~ 픽업)


		public ObjCompanyTodayOrderState()
		{
			initObj();
		}


		public void initObj()
		{
			company_id = 0;
			order_count_wait = 0;
			order_count_running = 0;
		}


		/// <summary>
		/// Returns false for a null row, or when a column read throws. Fields read before the throw
		/// keep their new values.
		/// </summary>
		public bool setObj(DataRow _dr)
		{
			if (_dr == null)
			{
				return false;
			}

			try
			{
				company_id = KnUtil.getDataRowInt32(_dr, "company_id");
				order_count_wait = KnUtil.getDataRowInt32(_dr, "order_count_wait");
				order_count_running = KnUtil.getDataRowInt32(_dr, "order_count_running");
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj company today order state setObj", ex.Message));
				return false;
			}

			return true;
		}


		/// <summary>
		/// 오늘 주문 현황 읽기 (csp_Company_TodayOrderState_ObjLoad)
		/// </summary>
		/// <param name="_is_with_share">공유콜 (상위/하위 단계 회사의 콜) 포함</param>
		public bool loadFromDB(bool _is_with_share)
		{
			// Resetting first means a failed load never leaves counts from an earlier call.
			initObj();

			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("is_with_share", _is_with_share ? 1 : 0);

						System.Data.DataTable dt = dbcon.execDatatableProcedure("csp_Company_TodayOrderState_ObjLoad");
						if (dt != null && 0 < dt.Rows.Count)
						{
							// Success here comes from setObj's result, so a row whose company_id
							// is 0 still counts as loaded.
							return setObj(dt.Rows[0]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj company today order state loadFromDB", ex.Message));
			}

			return false;
		}
	}
}
