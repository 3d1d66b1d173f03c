using System;
using System.Data;

using Lanlabex.Utility;

using Snc.PcLibrary;

using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.AppMain;


namespace BelleNor.ShopUserPc.Object
{
	/*-------------------------------------------------------------
	 * ObjCompanyOperatingState 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 배달대행사(회사) 영업 상태 클래스 (csp_Company_OperatingState_ObjLoad)
	/// </summary>
	public class ObjCompanyOperatingState
	{
		/// <summary>
		/// 콜 상태 표시 설정 플래그 (call_state_flag 비트)
		/// </summary>
		[Flags]
		public enum CALL_STATE_FLAG
		{
			STATE_VIEW = 1 << 0,					// 영업 상태 표시
			STATE_VIEW_IS_AUTO = 1 << 1,			// 대기콜수에 따라 상태 자동 결정
			MIN_PICKUP_TIME_VIEW = 1 << 2,			// 픽업가능시간 표시
			WAIT_COUNT_VIEW = 1 << 3,				// 대기콜수 표시
			RUNNING_COUNT_VIEW = 1 << 4,			// 진행콜수 표시
			WAIT_CALL_LIST_ENABLE = 1 << 5,			// 대기콜 목록 보기
			WAIT_CALL_LIST_WITH_SHARE = 1 << 6,		// 대기콜 목록/수에 공유콜 포함
		}

		public System.Int32 company_id = 0;
		public System.Int32 call_state_flag = 0;
		public System.Int32 call_state_type_cd = 0;			// 0 원활, 1 보통, 2 지연 (수동 설정)
		public System.Int32 call_auto_state_1_count = 0;	// 자동: 대기콜수가 이 값 이상이면 [보통]
		public System.Int32 call_auto_state_2_count = 0;	// 자동: 대기콜수가 이 값 이상이면 [지연]
		public System.Int32 work_delay_time = -1;			// 픽업가능 분 (-1 미표시, 0 즉시, 999 90분이내 불가)
		public System.String shop_notify_text = "";


		public ObjCompanyOperatingState()
		{
			initObj();
		}


		public void initObj()
		{
			company_id = 0;
			call_state_flag = 0;
			call_state_type_cd = 0;
			call_auto_state_1_count = 0;
			call_auto_state_2_count = 0;
			work_delay_time = -1;
			shop_notify_text = "";
		}


		public bool setObj(DataRow _dr)
		{
			if (_dr == null)
			{
				return false;
			}

			// If a read throws partway, the fields read before it keep their new values and the
			// rest keep their old ones.
			try
			{
				company_id = KnUtil.getDataRowInt32(_dr, "company_id");
				call_state_flag = KnUtil.getDataRowInt32(_dr, "call_state_flag");
				call_state_type_cd = KnUtil.getDataRowInt32(_dr, "call_state_type_cd");
				call_auto_state_1_count = KnUtil.getDataRowInt32(_dr, "call_auto_state_1_count");
				call_auto_state_2_count = KnUtil.getDataRowInt32(_dr, "call_auto_state_2_count");
				work_delay_time = KnUtil.getDataRowInt32(_dr, "work_delay_time");
				shop_notify_text = KnUtil.getDataRowString(_dr, "shop_notify_text");
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj company operating state setObj", ex.Message));
				return false;
			}

			return true;
		}


		/// <summary>
		/// 로그인 가맹점이 속한 회사의 영업 상태 읽기
		/// </summary>
		public bool loadFromDB()
		{
			// Clear first so that no row, a closed connection or an exception leaves company_id at
			// 0 and work_delay_time back at -1.
			initObj();

			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);

						System.Data.DataTable dt = dbcon.execDatatableProcedure("csp_Company_OperatingState_ObjLoad");
						if (dt != null && 0 < dt.Rows.Count)
						{
							// The result of setObj is not used here. Success is decided by
							// company_id at the return.
							setObj(dt.Rows[0]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj company operating state loadFromDB", ex.Message));
			}

			// A row with company_id 0 counts as a failed load, the same as no row at all.
			return (0 < company_id);
		}


		/// <summary>
		/// True only when every bit in _flag is set. For example, STATE_VIEW | WAIT_COUNT_VIEW (1 |
		/// 8 = 9) needs both bits.
		/// </summary>
		public bool getCallStateFlag(CALL_STATE_FLAG _flag)
		{
			return (call_state_flag & (int)_flag) == (int)_flag;
		}
	}
}
