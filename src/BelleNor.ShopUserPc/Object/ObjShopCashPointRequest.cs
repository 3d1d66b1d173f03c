/*
 * Models one request to send a shop's point balance to a bank account, with requester details,
 * processor details and a processing state. It moves that record between DataRow, DataTable
 * schema, stored procedures and display labels. saveToDB passes only the account, amount and memo
 * fields plus the login key to csp_ShopCashPointRequest_ObjSave. loadFromDB clears the object,
 * calls csp_CompanyCashPointRequest_ObjLoad with a req_id and fills the fields through
 * setObj(DataRow). getStateString and getStateImage map proc_state codes to a Korean label and a
 * 16x16 icon, and neither DB method throws, reporting errors to AppCore.detectException instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


using Lanlabex.Utility;

using Snc.PcLibrary;



using BelleNor.ShopUserPc.Properties;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.AppMain;


namespace BelleNor.ShopUserPc.Object
{

	/*-------------------------------------------------------------
	 * ObjShopCashPointRequest 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 가맹점 콜포인트 송금 요청 정보 클래스
	/// </summary>
	internal class ObjShopCashPointRequest
	{

		/// <summary>
		/// Codes stored in proc_state; 3 to 7 have no member, so getStateString returns an empty
		/// string and getStateImage returns null for them.
		/// </summary>
		public enum PROC_STATE
		{
			REQUEST = 0
			, SEND = 1
			, HOLD = 2
			, CANCEL = 8
			, DELETE = 9
		}

	
		/// <summary>
		/// Zero means not loaded; loadFromDB reports success only by this becoming positive.
		/// </summary>
		public System.Int64 req_id = 0;				// 가맹점 콜포인트 요청일련번호 P(null)

		public int company_id = 0;					// 가맹점ID
		public int shop_id = 0;						// 가맹점ID
		public string company_name = "";			// 업체명

		public string account_bank_name = "";		// 가맹점 입금은행
		public string account_num = "";				// 가맹점 입금계좌 번호
		public string account_person_name = "";		// 가맹점 입금계좌 예금주명

		/// <summary>
		/// Spelled poinit here and in the columns makeTableSchema declares, while saveToDB sends
		/// the parameter as req_cash_point_amount; setObj(DataRow) reads whichever of the two
		/// spellings the row's table has.
		/// </summary>
		public int old_cash_poinit_amount = 0;		// 요청시 원본콜포인트 금액(잔여금액)
		public int req_cash_poinit_amount = 0;		// 송금 요청금액

		public int reg_company_id = 0; 				// 요청사업장아이디
		public string reg_company_name = "";				// 요청사업장명
		public int reg_company_user_id = 0;				// 요청자일련번호
		public string reg_company_user_name = "";		// 요청자명
		/// <summary>
		/// DateTime.MinValue marks a time that has not been set, here and in proc_datetime.
		/// </summary>
		public System.DateTime reg_datetime = DateTime.MinValue;		// 요청일시
		public string reg_memo = "";						// 요청메모

		/// <summary>
		/// Kept as a plain int, so any value can be stored; the two state helpers cast it to
		/// PROC_STATE.
		/// </summary>
		public int proc_state = 0; 							// 처리상태 ( 0(null)요청,1송금,2대기,8취소,9삭제

		public int proc_company_id = 0; 			// 처리사업장아이디
		public string proc_company_name = "";				// 처리사업장명
		public int proc_company_user_id = 0;				// 처리자일련번호
		public string proc_company_user_name = "";			// 처리자명
		public System.DateTime proc_datetime = DateTime.MinValue;		// 처리일시
		public string proc_memo = "";						// 처리메모




		public ObjShopCashPointRequest()
		{
			initObj();
		}

		/// <summary>
		/// Restores the field-initializer defaults; loadFromDB calls it first so that a load that
		/// finds no row leaves req_id at 0 and returns false.
		/// </summary>
		public void initObj()
		{
			req_id = 0; 				// 가맹점 콜포인트 요청일련번호 P(null)

			company_id = 0; 			// 가맹점ID
			shop_id = 0; 				// 가맹점ID
			company_name = "";				// 업체명

			account_bank_name = "";				// 가맹점 입금은행
			account_num = "";				// 가맹점 입금계좌 번호
			account_person_name = "";				// 가맹점 입금계좌 예금주명

			old_cash_poinit_amount = 0;			// 요청시 원본콜포인트 금액(잔여금액)
			req_cash_poinit_amount = 0;				// 송금 요청금액

			reg_company_id = 0; 				// 요청사업장아이디
			reg_company_name = "";				// 요청사업장명
			reg_company_user_id = 0;				// 요청자일련번호
			reg_company_user_name = "";			// 요청자명
			reg_datetime = DateTime.MinValue;			// 요청일시
			reg_memo = "";						// 요청메모

			proc_state = 0; 							// 처리상태 ( 0(null)요청,1송금,2대기,8취소,9삭제

			proc_company_id = 0; 					// 처리사업장아이디
			proc_company_name = "";				// 처리사업장명
			proc_company_user_id = 0;				// 처리자일련번호
			proc_company_user_name = "";			// 처리자명
			proc_datetime = DateTime.MinValue;			// 처리일시
			proc_memo = "";						// 처리메모
		}

		/// <summary>
		/// Column names and types mirror the fields, so setTableData can fill a row of the
		/// resulting table and setObj(DataRow) can read it back through the poinit amount columns,
		/// since the point spelling is absent here.
		/// </summary>
		public static void makeTableSchema(ref System.Data.DataTable _des_table)
		{
			KnUtil.insureTableColumn(ref _des_table, "req_id", typeof(System.Int64));

			KnUtil.insureTableColumn(ref _des_table, "company_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "company_name", typeof(System.String));

			KnUtil.insureTableColumn(ref _des_table, "account_bank_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "account_num", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "account_person_name", typeof(System.String));

			KnUtil.insureTableColumn(ref _des_table, "old_cash_poinit_amount", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "req_cash_poinit_amount", typeof(System.Int32));

			KnUtil.insureTableColumn(ref _des_table, "reg_company_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "reg_company_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "reg_company_user_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "reg_company_user_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "reg_datetime", typeof(System.DateTime));
			KnUtil.insureTableColumn(ref _des_table, "reg_memo", typeof(System.String));

			KnUtil.insureTableColumn(ref _des_table, "proc_state", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "proc_company_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "proc_company_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "proc_company_user_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "proc_company_user_name", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "proc_datetime", typeof(System.DateTime));
			KnUtil.insureTableColumn(ref _des_table, "proc_memo", typeof(System.String));
		}

		/// <summary>
		/// Copies each field into the column of the same name declared by makeTableSchema;
		/// proc_state goes in as the raw int code.
		/// </summary>
		public static void setTableData(ref System.Data.DataRow _des_row, ObjShopCashPointRequest _src_obj)
		{

			KnUtil.setDataRowData(_des_row, "req_id", _src_obj.req_id);

			KnUtil.setDataRowData(_des_row, "company_id", _src_obj.company_id);
			KnUtil.setDataRowData(_des_row, "company_name", _src_obj.company_name);

			KnUtil.setDataRowData(_des_row, "account_bank_name", _src_obj.account_bank_name);
			KnUtil.setDataRowData(_des_row, "account_num", _src_obj.account_num);
			KnUtil.setDataRowData(_des_row, "account_person_name", _src_obj.account_person_name);

			KnUtil.setDataRowData(_des_row, "old_cash_poinit_amount", _src_obj.old_cash_poinit_amount);
			KnUtil.setDataRowData(_des_row, "req_cash_poinit_amount", _src_obj.req_cash_poinit_amount);

			KnUtil.setDataRowData(_des_row, "reg_company_id", _src_obj.reg_company_id);
			KnUtil.setDataRowData(_des_row, "reg_company_name", _src_obj.reg_company_name);
			KnUtil.setDataRowData(_des_row, "reg_company_user_id", _src_obj.reg_company_user_id);
			KnUtil.setDataRowData(_des_row, "reg_company_user_name", _src_obj.reg_company_user_name);
			KnUtil.setDataRowData(_des_row, "reg_datetime", _src_obj.reg_datetime);
			KnUtil.setDataRowData(_des_row, "reg_memo", _src_obj.reg_memo);

			KnUtil.setDataRowData(_des_row, "proc_state", _src_obj.proc_state);
			KnUtil.setDataRowData(_des_row, "proc_company_id", _src_obj.proc_company_id);
			KnUtil.setDataRowData(_des_row, "proc_company_name", _src_obj.proc_company_name);
			KnUtil.setDataRowData(_des_row, "proc_company_user_id", _src_obj.proc_company_user_id);
			KnUtil.setDataRowData(_des_row, "proc_company_user_name", _src_obj.proc_company_user_name);
			KnUtil.setDataRowData(_des_row, "proc_datetime", _src_obj.proc_datetime);
			KnUtil.setDataRowData(_des_row, "proc_memo", _src_obj.proc_memo);
		}



		/// <summary>
		/// 상태값의 한글 설명
		/// </summary>
		/// <param name="_state_cd"></param>
		/// <returns></returns>
		public static string getStateString(int _state_cd)
		{
			// Casting an int to an enum does not throw, so an undefined code such as 5 matches no
			// case and falls through to the empty string.
			switch((PROC_STATE) _state_cd)
			{
				case PROC_STATE.REQUEST:
					return "요청";

				case PROC_STATE.SEND:
					return "송금";

				case PROC_STATE.HOLD:
					return "대기";

				case PROC_STATE.CANCEL:
					return "취소";

				case PROC_STATE.DELETE:
					return "삭제";
			}

			return "";
		}

		/// <summary>
		/// 상태값의 Icon Image
		/// </summary>
		/// <param name="_state_cd"></param>
		/// <returns></returns>
		public static System.Drawing.Bitmap getStateImage(int _state_cd)
		{
			// Same mapping as getStateString; an undefined code returns null, so a caller showing
			// the icon must handle having no image.
			switch((PROC_STATE) _state_cd)
			{
				case PROC_STATE.REQUEST:
					return Properties.Resources.additem_16x16;

				case PROC_STATE.SEND:
					return Properties.Resources.state_running_16x16;

				case PROC_STATE.HOLD:
					return Properties.Resources.state_ready_16x16;

				case PROC_STATE.CANCEL:
					return Properties.Resources.state_stop_16x16;

				case PROC_STATE.DELETE:
					return Properties.Resources.state_del_16x16;
			}

			return null;
		}


		/// <summary>
		/// Copies every field from _obj; a null _obj throws NullReferenceException.
		/// </summary>
		public void setObj(ObjShopCashPointRequest _obj)
		{

			req_id = _obj.req_id;

			company_id = _obj.company_id;
			company_name = _obj.company_name;

			account_bank_name = _obj.account_bank_name;
			account_num = _obj.account_num;
			account_person_name = _obj.account_person_name;

			old_cash_poinit_amount = _obj.old_cash_poinit_amount;
			req_cash_poinit_amount = _obj.req_cash_poinit_amount;

			reg_company_id = _obj.reg_company_id;
			reg_company_name = _obj.reg_company_name;
			reg_company_user_id = _obj.reg_company_user_id;
			reg_company_user_name = _obj.reg_company_user_name;
			reg_datetime = _obj.reg_datetime;
			reg_memo = _obj.reg_memo;

			proc_state = _obj.proc_state;
			proc_company_id = _obj.proc_company_id;
			proc_company_name = _obj.proc_company_name;
			proc_company_user_id = _obj.proc_company_user_id;
			proc_company_user_name = _obj.proc_company_user_name;
			proc_datetime = _obj.proc_datetime;
			proc_memo = _obj.proc_memo;
		}

		public void setObj(DataRow _dr)
		{
			// A null row returns without changes; there is no try block here, so a failing read
			// propagates to the caller, and loadFromDB catches it.
			if (_dr == null)
			{
				return;
			}

			req_id = KnUtil.getDataRowInt64(_dr, "req_id");

			company_id = KnUtil.getDataRowInt32(_dr, "company_id");
			company_name = KnUtil.getDataRowString(_dr, "company_name");

			account_bank_name = KnUtil.getDataRowString(_dr, "account_bank_name");
			account_num = KnUtil.getDataRowString(_dr, "account_num");
			account_person_name = KnUtil.getDataRowString(_dr, "account_person_name");

			// Example: a row from a table built by makeTableSchema has only
			// old_cash_poinit_amount, so Contains is false and that name is read; a row whose
			// table has old_cash_point_amount reads that one instead, and the next line makes the
			// same choice for the request amount.
			old_cash_poinit_amount = KnUtil.getDataRowInt32(_dr, _dr.Table.Columns.Contains("old_cash_point_amount") ? "old_cash_point_amount" : "old_cash_poinit_amount");
			req_cash_poinit_amount = KnUtil.getDataRowInt32(_dr, _dr.Table.Columns.Contains("req_cash_point_amount") ? "req_cash_point_amount" : "req_cash_poinit_amount");

			reg_company_id = KnUtil.getDataRowInt32(_dr, "reg_company_id");
			reg_company_name = KnUtil.getDataRowString(_dr, "reg_company_name");
			reg_company_user_id = KnUtil.getDataRowInt32(_dr, "reg_company_user_id");
			reg_company_user_name = KnUtil.getDataRowString(_dr, "reg_company_user_name");
			reg_datetime = KnUtil.getDataRowDateTime(_dr, "reg_datetime");
			reg_memo = KnUtil.getDataRowString(_dr, "reg_memo");

			proc_state = KnUtil.getDataRowInt32(_dr, "proc_state");
			proc_company_id = KnUtil.getDataRowInt32(_dr, "proc_company_id");
			proc_company_name = KnUtil.getDataRowString(_dr, "proc_company_name");
			proc_company_user_id = KnUtil.getDataRowInt32(_dr, "proc_company_user_id");
			proc_company_user_name = KnUtil.getDataRowString(_dr, "proc_company_user_name");
			proc_datetime = KnUtil.getDataRowDateTime(_dr, "proc_datetime");
			proc_memo = KnUtil.getDataRowString(_dr, "proc_memo");

		}



		public ObjProcedureResult saveToDB()
		{
			// Starts as (0, 0, "") and is returned unchanged if the connection does not open or an
			// exception occurs before setResult.
			ObjProcedureResult ret_result = new ObjProcedureResult(0, 0, "");
			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						// The login key comes from AppCore rather than from a field; the ids,
						// requester, state and processor fields of this object are not sent.
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("account_bank_name", account_bank_name);
						dbcon.addParameter("account_num", account_num);
						dbcon.addParameter("account_person_name", account_person_name);
						// The parameter name uses the point spelling while the field uses poinit.
						dbcon.addParameter("req_cash_point_amount", req_cash_poinit_amount);
						dbcon.addParameter("reg_memo", reg_memo);

						DataTable dt_result = dbcon.execDatatableProcedure("csp_ShopCashPointRequest_ObjSave");


						// setResult reads the procedure's result table into ret_result; its bool
						// return is not checked here, so the caller inspects ret_result.
						ret_result.setResult(dt_result);
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.detectException(ex.Message, false, false);
			}

			return ret_result;
		}

		public bool loadFromDB(System.Int64 _obj_id)
		{

			// Clearing first ties the return value to this load alone: if no row comes back,
			// req_id stays 0 and the method returns false.
			initObj();

			try
			{

				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("req_id", _obj_id);

						System.Data.DataTable dt_order = dbcon.execDatatableProcedure("csp_CompanyCashPointRequest_ObjLoad");
						// Only the first row is used; a null or empty table leaves the cleared
						// object.
						if (dt_order != null && 0 < dt_order.Rows.Count)
						{
							setObj(dt_order.Rows[0]);
						}


					}
				}
			}
			catch (Exception ex)
			{
				// Errors, including those thrown by setObj, are reported and swallowed; because
				// setObj reads req_id first, a failure on a later column still returns true with
				// the remaining fields at their defaults.
				AppCore.detectException(ex.Message, false, false);
			}

			// Success is judged by req_id alone, e.g. a loaded row with req_id 42 returns true and
			// a cleared object returns false.
			return (0 < req_id);
		}
	}
}
