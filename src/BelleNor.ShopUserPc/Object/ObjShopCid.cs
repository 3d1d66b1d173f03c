/*
 * Represents one caller record for a shop and moves it between a DataRow, a DataTable schema and
 * two stored procedures. loadFromDB clears the object, calls csp_Shop_Cid_ObjLoad with the login
 * key and an nid, and fills fields from the first row through setObj; success is judged by nid
 * becoming positive. saveToDB sends the caller fields to csp_Shop_Cid_ObjSave and returns the
 * procedure result. Errors in each of these methods are written with KnLog.writeLog rather than
 * thrown.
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
	 * ObjShopCid 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 가맹점 전화수신(CID) 정보 클래스
	/// </summary>
	public class ObjShopCid
	{

		/// <summary>
		/// Zero means not loaded; loadFromDB returns whether this became positive.
		/// </summary>
		public System.Int64 nid = 0;
		public System.Int32 shop_id = 0;					//*사업장ID
		public System.String signal = "";					//*회사구분파라미터: 
		public System.Int32 call_flag = 0;					//*전화수신 구분코드
		public System.String caller_line = "";				//*시그날(발신자ID-전화번호) 
		public System.String caller_id = "";
		/// <summary>
		/// Has no initializer, but the constructor's initObj call sets it to 0.
		/// </summary>
		public int caller_customer_id;
		public string caller_customer_info = "";
		public System.Int64 caller_order_id = 0;
		public System.Int32 extra_data = 0;
		public System.DateTime reg_datetime = DateTime.MinValue;	//*최초유입일시
		public System.DateTime upd_datetime = DateTime.MinValue;	//*갱신일시(ON UPDATE)


		public ObjShopCid()
		{
			initObj();
		}


		public void initObj()
		{
			nid = 0;
			shop_id = 0;																//*사업장ID
			signal = "";																//*회사구분파라미터: 
			call_flag = 0;																//*전화수신 구분코드
			caller_line = "";															//*시그날(발신자ID-전화번호) 
			caller_id = "";
			caller_customer_id = 0;
			caller_customer_info = "";
			caller_order_id = 0;
			extra_data = 0;
			reg_datetime = DateTime.MinValue;											//*최초유입일시
			upd_datetime = DateTime.MinValue;											//*갱신일시(ON UPDATE)
		}



		/// <summary>
		/// Returns false for a null row or when a read throws; in the second case fields read
		/// before the failure keep their new values.
		/// </summary>
		public bool setObj(DataRow _dr)
		{
			if (_dr == null)
			{
				return false;
			}

			try
			{
				nid= KnUtil.getDataRowInt64(_dr, "nid");
				shop_id= KnUtil.getDataRowInt32(_dr, "shop_id");
				signal= KnUtil.getDataRowString(_dr, "signal");
				call_flag= KnUtil.getDataRowInt32(_dr, "call_flag");
				caller_line= KnUtil.getDataRowString(_dr, "caller_line");
				caller_id= KnUtil.getDataRowString(_dr, "caller_id");
				caller_customer_id= KnUtil.getDataRowInt32(_dr, "caller_customer_id");
				caller_customer_info= KnUtil.getDataRowString(_dr, "caller_customer_info");
				caller_order_id= KnUtil.getDataRowInt64(_dr, "caller_order_id");
				extra_data= KnUtil.getDataRowInt32(_dr, "extra_data");
				reg_datetime= KnUtil.getDataRowDateTime(_dr, "reg_datetime");
				upd_datetime= KnUtil.getDataRowDateTime(_dr, "upd_datetime");
			}
			catch (Exception ex)
			{
				KnLog.writeLog(ex.Message);
				return false;
			}

			return true;
		}





		/// <summary>
		/// 테이블에 설정 적용
		/// </summary>
		/// <param name="_des_row"></param>
		/// <param name="_obj_cid"></param>
		public static void setTableData(ref System.Data.DataRow _des_row, ObjShopCid _obj_cid)
		{
			// Writes through the DataRow indexer, which throws for a missing column;
			// makeTableSchema creates every column used here. EndEdit in finally closes the edit
			// even when a write fails, with the columns before the failure already written.
			try
			{
				_des_row.BeginEdit();


				_des_row["nid"] = _obj_cid.nid;
				_des_row["shop_id"] = _obj_cid.shop_id;
				_des_row["signal"] = _obj_cid.signal;
				_des_row["call_flag"] = _obj_cid.call_flag;
				_des_row["caller_line"] = _obj_cid.caller_line;
				_des_row["caller_id"] = _obj_cid.caller_id;
				_des_row["caller_customer_id"] = _obj_cid.caller_customer_id;
				_des_row["caller_customer_info"] = _obj_cid.caller_customer_info;
				_des_row["caller_order_id"] = _obj_cid.caller_order_id;
				_des_row["extra_data"] = _obj_cid.extra_data;
				_des_row["reg_datetime"] = _obj_cid.reg_datetime;
				_des_row["upd_datetime"] = _obj_cid.upd_datetime;
			}
			catch (Exception ex)
			{
				KnLog.writeLog(ex.Message);
			}
			finally
			{
				_des_row.EndEdit();
			}
		}

		/// <summary>
		/// 테이블 스키마 생성
		/// </summary>
		/// <param name="_des_table"></param>
		public static void makeTableSchema(ref System.Data.DataTable _des_table)
		{

			// A null table returns without adding any column.
			if (_des_table == null)
			{
				return;
			}

			// display_index is a string column that neither setTableData nor setObj fills; only
			// the table carries it.
			KnUtil.insureTableColumn(ref _des_table, "display_index", typeof(System.String));
			
			KnUtil.insureTableColumn(ref _des_table, "nid", typeof(System.Int64));
			KnUtil.insureTableColumn(ref _des_table, "shop_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "signal", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "call_flag", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "caller_line", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "caller_id", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "caller_customer_id", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "caller_customer_info", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "caller_order_id", typeof(System.Int64));
			KnUtil.insureTableColumn(ref _des_table, "extra_data", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "reg_datetime", typeof(System.DateTime));
			KnUtil.insureTableColumn(ref _des_table, "upd_datetime", typeof(System.DateTime));
		}


		/// <summary>
		/// DB 상의 데이터 읽기
		/// </summary>
		/// <param name="_nid"></param>
		/// <returns></returns>
		public bool loadFromDB(System.Int64 _nid)
		{

			// Clearing first means nid stays 0, and the method returns false, when no row comes
			// back or the load throws.
			initObj();

			try
			{

				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{
						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						dbcon.addParameter("nid", _nid);

						System.Data.DataTable dt_order = dbcon.execDatatableProcedure("csp_Shop_Cid_ObjLoad");
						if (dt_order != null && 0 < dt_order.Rows.Count)
						{
							// setObj's bool result is not checked; success is read from nid below.
							setObj(dt_order.Rows[0]);
						}
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(ex.Message);
			}

			// Example: a row with nid 17 returns true; an empty result table returns false.
			return (0 < nid);
		}

		public ObjProcedureResult saveToDB()
		{
			// Returned as (0, 0, "") when the connection does not open or an exception is thrown.
			ObjProcedureResult ret_result = new ObjProcedureResult(0, 0, "");
			try
			{
				using (ModelDBServer.MyDbConnection dbcon = ModelDBServer.getConnection())
				{
					if (dbcon.openDB())
					{

						dbcon.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						// shop_id is taken from the logged-in user rather than from this object's
						// shop_id field; nid and the two timestamps are not sent.
						dbcon.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
						dbcon.addParameter("signal", signal);
						dbcon.addParameter("call_flag", call_flag);
						dbcon.addParameter("caller_line", caller_line);
						dbcon.addParameter("caller_id", caller_id);
						dbcon.addParameter("caller_customer_id", caller_customer_id);
						dbcon.addParameter("caller_customer_info", caller_customer_info);
						dbcon.addParameter("caller_order_id", caller_order_id);
						dbcon.addParameter("extra_data", extra_data);


						System.Data.DataTable dt_result = dbcon.execDatatableProcedure("csp_Shop_Cid_ObjSave");


						// ret_result is returned as setResult left it, whether or not setResult
						// reported success.
						if(! (ret_result.setResult(dt_result)))
						{
							if(dbcon.getLastError() != null)
							{
								SqlException se = dbcon.getLastError();
							}
						}
						
					}
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(ex.Message);
			}

			return ret_result;
		}
	}


}
