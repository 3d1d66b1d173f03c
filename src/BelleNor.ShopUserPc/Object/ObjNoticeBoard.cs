/*
 * Holds one notice row of the kind the popup-list and single-load procedures return. loadFromDB
 * clears the object, fetches one notice by nid with the login key and copies the first row.
 * Success means the loaded nid is positive. setReadToDB marks the notice as read for the login
 * shop, using the nid already in the object. It should therefore follow a successful load or
 * setObj. Its ObjProcedureResult stays at the (0, 0, "") defaults when the connection does not
 * open or an exception is logged.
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
	 * ObjNoticeBoard 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 공지사항 클래스 (csp_NoticeBoard_PopupList / csp_NoticeBoard_ObjLoad 행)
	/// </summary>
	public class ObjNoticeBoard
	{
		public System.Int64 nid = 0;
		public System.Int32 company_id = 0;
		public System.Int32 target_type_cd = 0;		// 20 = 가맹점 공지
		public System.Int32 target_shop_id = 0;
		public System.Int32 scope = 0;				// 1 회사만, 2 회사와 하위 단계
		public System.Int32 is_popup = 0;
		public System.String notice_head = "";
		public System.String notice_body = "";
		/// <summary>
		/// DateTime.MinValue means there is no registration time.
		/// </summary>
		public System.DateTime reg_datetime = DateTime.MinValue;


		public ObjNoticeBoard()
		{
			initObj();
		}


		public void initObj()
		{
			nid = 0;
			company_id = 0;
			target_type_cd = 0;
			target_shop_id = 0;
			scope = 0;
			is_popup = 0;
			notice_head = "";
			notice_body = "";
			reg_datetime = DateTime.MinValue;
		}


		/// <summary>
		/// Returns false for a null row, or after logging a read exception. Columns read before the
		/// exception keep their new values.
		/// </summary>
		public bool setObj(DataRow _dr)
		{
			if (_dr == null)
			{
				return false;
			}

			try
			{
				nid = KnUtil.getDataRowInt64(_dr, "nid");
				company_id = KnUtil.getDataRowInt32(_dr, "company_id");
				target_type_cd = KnUtil.getDataRowInt32(_dr, "target_type_cd");
				target_shop_id = KnUtil.getDataRowInt32(_dr, "target_shop_id");
				scope = KnUtil.getDataRowInt32(_dr, "scope");
				is_popup = KnUtil.getDataRowInt32(_dr, "is_popup");
				notice_head = KnUtil.getDataRowString(_dr, "notice_head");
				notice_body = KnUtil.getDataRowString(_dr, "notice_body");
				reg_datetime = KnUtil.getDataRowDateTime(_dr, "reg_datetime");
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj notice board setObj", ex.Message));
				return false;
			}

			return true;
		}


		/// <summary>
		/// DB 상의 공지 읽기 (csp_NoticeBoard_ObjLoad)
		/// </summary>
		public bool loadFromDB(System.Int64 _nid)
		{
			// Resetting first means a failed lookup leaves nid at 0, which the return check treats
			// as failure.
			initObj();

			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("nid", _nid);

						System.Data.DataTable dt = dbcon.execDatatableProcedure("csp_NoticeBoard_ObjLoad");
						if (dt != null && 0 < dt.Rows.Count)
						{
							setObj(dt.Rows[0]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj notice board loadFromDB", ex.Message));
			}

			// setObj's own result is not used. Only a positive nid counts as loaded.
			return (0 < nid);
		}


		/// <summary>
		/// 로그인 가맹점이 이 공지를 읽었음을 저장 (csp_NoticeBoard_ReadSet)
		/// </summary>
		public ObjProcedureResult setReadToDB()
		{
			// The return value when the procedure never runs.
			ObjProcedureResult ret_result = new ObjProcedureResult(0, 0, "");
			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						// Sends the object's current nid. After initObj or a failed load that
						// value is 0.
						dbcon.addParameter("nid", nid);

						System.Data.DataTable dt = dbcon.execDatatableProcedure("csp_NoticeBoard_ReadSet");
						ret_result.setResult(dt);
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj notice board setReadToDB", ex.Message));
			}

			return ret_result;
		}
	}
}
