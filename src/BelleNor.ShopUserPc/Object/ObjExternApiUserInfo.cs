/*
 * Loads the login shop's two comma-separated external-order API lists as plain strings from one
 * stored-procedure row. loadFromDB clears the fields, sends the login key and copies the first row
 * through setObj. Success is judged afterwards by shop_id being positive. A missing row, a
 * connection that does not open or a logged exception all return false with empty lists.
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
	 * ObjExternApiUserInfo 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 가맹점의 외부주문 연동(Open API) 정보 : 연동 가능한 목록과 가맹점이 사용중인 목록 (쉼표 구분)
	/// </summary>
	public class ObjExternApiUserInfo
	{
		public System.Int32 shop_id = 0;
		public System.String m_possible_open_api_list = "";
		public System.String m_my_reg_open_api_list = "";


		public ObjExternApiUserInfo()
		{
			initObj();
		}


		public void initObj()
		{
			shop_id = 0;
			m_possible_open_api_list = "";
			m_my_reg_open_api_list = "";
		}


		/// <summary>
		/// Returns false for a null row, or after logging an exception from any column read.
		/// </summary>
		public bool setObj(DataRow _dr)
		{
			if (_dr == null)
			{
				return false;
			}

			try
			{
				shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
				m_possible_open_api_list = KnUtil.getDataRowString(_dr, "possible_open_api_list");
				m_my_reg_open_api_list = KnUtil.getDataRowString(_dr, "my_reg_open_api_list");
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj extern api user info setObj", ex.Message));
				return false;
			}

			return true;
		}


		/// <summary>
		/// 로그인 가맹점의 외부주문 연동 정보 읽기 (csp_Shop_ExternApiUserInfo_ObjLoad)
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
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);

						System.Data.DataTable dt = dbcon.execDatatableProcedure("csp_Shop_ExternApiUserInfo_ObjLoad");
						if (dt != null && 0 < dt.Rows.Count)
						{
							setObj(dt.Rows[0]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj extern api user info loadFromDB", ex.Message));
			}

			// Success depends on shop_id alone, not on setObj's return. A row whose shop_id is 0
			// or negative counts as a failure.
			return (0 < shop_id);
		}
	}
}
