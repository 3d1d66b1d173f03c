/*
 * Holds the delivery fee, its tax, distance figures, margin values and a message for one order,
 * and loads them from one of two stored procedures. Both loaders first reset the fields with
 * initObj, open a connection, bind the login key and their own inputs, and copy only the first
 * returned row into the fields through setObj(DataRow). The pricing loader sends pickup and
 * drop-off coordinates, region codes and address text to its procedure, while the one-click loader
 * sends only a place name. makeTableSchema and setTableData move the same seven fields into a
 * DataTable row through KnUtil helpers.
 */
using System;
using System.Data;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Object
{
/// <summary>
/// 주문 배달요금 정보
/// </summary>
	public class ObjShopOrderDeliveryCost
	{
		/// <summary>
		/// 배달료
		/// </summary>
		public int delivery_cost;
		/// <summary>
		/// 배달료 부가세 금액
		/// </summary>
		public int delivery_cost_tax_amount;
		/// <summary>
		/// 배달료 거리
		/// </summary>
		public int delivery_distance;
		/// <summary>
		/// 거리 비율
		/// </summary>
		public int delivery_ratio_distance;
		/// <summary>
		/// 요금정보 메시지
		/// </summary>
		public string cost_info_message;
		/// <summary>
		/// 건마진
		/// </summary>
		public int	margin_cost;
		/// <summary>
		/// 건마진 - 부가세
		/// </summary>
		public int	margin_vat;
		

        /// <summary>
        /// The class has no constructor, so until this runs the string field is null and the ints
        /// are 0, and both loaders call it first for that reason.
        /// </summary>
        public void initObj()
		{
			delivery_cost = 0;
			delivery_cost_tax_amount = 0;
			delivery_distance = 0;
			delivery_ratio_distance = 0;
			cost_info_message = "";
			margin_cost = 0;
			margin_vat=0;
		}


		/// <summary>
		/// 테이블 스키마 생성
		/// </summary>
		/// <param name="_des_table"></param>
		public static void makeTableSchema(ref DataTable _des_table)
		{
			// Adds columns through KnUtil.insureTableColumn rather than Columns.Add, so the column
			// set matches the seven fields written by setTableData.
			KnUtil.insureTableColumn(ref _des_table, "delivery_cost",typeof(int));
			KnUtil.insureTableColumn(ref _des_table, "delivery_cost_tax_amount", typeof(int));
			KnUtil.insureTableColumn(ref _des_table, "delivery_distance", typeof(int));
			KnUtil.insureTableColumn(ref _des_table, "delivery_ratio_distance", typeof(int));
			KnUtil.insureTableColumn(ref _des_table, "cost_info_message", typeof(string));
			KnUtil.insureTableColumn(ref _des_table, "margin_cost", typeof(int));
			KnUtil.insureTableColumn(ref _des_table, "margin_vat",typeof(int));
		}


		/// <summary>
		/// 테이블 데이터 설정
		/// </summary>
		/// <param name="_des_row"></param>
		/// <param name="_src_obj"></param>
		public static void setTableData(ref DataRow _des_row, ObjShopOrderDeliveryCost _src_obj)
		{
			// Relies on KnUtil.setDataRowData to place each value under the column of the same
			// name, so those names must match the ones used by makeTableSchema.
			KnUtil.setDataRowData(_des_row, "delivery_cost", _src_obj.delivery_cost);
			KnUtil.setDataRowData(_des_row, "delivery_cost_tax_amount", _src_obj.delivery_cost_tax_amount);
			KnUtil.setDataRowData(_des_row, "delivery_distance", _src_obj.delivery_distance);
			KnUtil.setDataRowData(_des_row, "delivery_ratio_distance", _src_obj.delivery_ratio_distance);
			KnUtil.setDataRowData(_des_row, "cost_info_message", _src_obj.cost_info_message);
			KnUtil.setDataRowData(_des_row, "margin_cost",_src_obj.margin_cost);
			KnUtil.setDataRowData(_des_row, "margin_vat", _src_obj.margin_vat);
		}


		/// <summary>
		/// 다른 객체로부터 현재 객체 설정
		/// </summary>
		/// <param name="_obj"></param>
		public void setObj(ObjShopOrderDeliveryCost _obj)
		{
			// Copies all seven fields from _obj, and a null _obj throws NullReferenceException
			// because there is no guard.
			delivery_cost = _obj.delivery_cost;
			delivery_cost_tax_amount = _obj.delivery_cost_tax_amount;
			delivery_distance = _obj.delivery_distance;
			delivery_ratio_distance = _obj.delivery_ratio_distance;
			cost_info_message = _obj.cost_info_message;
			margin_cost = _obj.margin_cost;
			margin_vat = _obj.margin_vat;
		}

		/// <summary>
		/// DataRow로부터 객체 설정
		/// </summary>
		/// <param name="_dr"></param>
		public void setObj(DataRow _dr )
		{
            // A null row returns at once and leaves the fields as they were, which in both loaders
            // are the values set by initObj.
            if (null == _dr) return;

            try
            {
                // Any exception here is sent to AppCore.detectException and is not rethrown, so
                // the loaders still return true even when some fields stay at their reset values.
                delivery_cost = KnUtil.getDataRowInt32(_dr, "delivery_cost");
                delivery_cost_tax_amount = KnUtil.getDataRowInt32(_dr, "delivery_cost_tax_amount");
                delivery_distance = KnUtil.getDataRowInt32(_dr, "delivery_distance");
                delivery_ratio_distance = KnUtil.getDataRowInt32(_dr, "delivery_ratio_distance");
                cost_info_message = KnUtil.getDataRowString(_dr, "cost_info_message");
                margin_cost = KnUtil.getDataRowInt32(_dr, "margin_cost");
                margin_vat = KnUtil.getDataRowInt32(_dr, "margin_vat");
            }
            catch( Exception exp )
            {
                AppCore.detectException(exp.Message);
            }
		}
	

		/// <summary>
		/// DB에서 로드
		/// </summary>
		/// <param name="_shop_id"></param>
		/// <param name="_customer_cost"></param>
		/// <param name="_dpt_locate_crypt_x"></param>
		/// <param name="_dpt_locate_crypt_y"></param>
		/// <param name="_arv_locate_crypt_x"></param>
		/// <param name="_arv_locate_crypt_y"></param>
		/// <param name="_arv_locate_level_0_code"></param>
		/// <param name="_arv_locate_level_1_code"></param>
		/// <param name="_arv_locate_level_2_code"></param>
		/// <param name="_arv_locate_level_3_code"></param>
		/// <param name="_arv_locate_name"></param>
		/// <param name="_arv_locate_address"></param>
		/// <param name="_arv_locate_alternative_address"></param>
		/// <param name="_arv_locate_memo"></param>
		/// <returns></returns>
		public bool loadDeliveryCostFromDB(int _shop_id, int _customer_cost, double _dpt_locate_crypt_x, double _dpt_locate_crypt_y, double _arv_locate_crypt_x, double _arv_locate_crypt_y, int _arv_locate_level_0_code, int _arv_locate_level_1_code, int _arv_locate_level_2_code, int _arv_locate_level_3_code,
			string _arv_locate_name, string _arv_locate_address, string _arv_locate_alternative_address, string _arv_locate_memo, int _delivery_distance)
		{
			// Resetting first means every early return below leaves the object zeroed, with an
			// empty message, rather than holding values from an earlier call.
			initObj();

			try
			{
				using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
				{
					if (true == conn.openDB())
					{
						conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						conn.addParameter("shop_id", _shop_id);
						conn.addParameter("customer_cost", _customer_cost);
						conn.addParameter("dpt_locate_crypt_x", _dpt_locate_crypt_x);
						conn.addParameter("dpt_locate_crypt_y", _dpt_locate_crypt_y);
						conn.addParameter("arv_locate_crypt_x", _arv_locate_crypt_x);
						conn.addParameter("arv_locate_crypt_y", _arv_locate_crypt_y);
						conn.addParameter("arv_locate_level_0_code", _arv_locate_level_0_code);
						conn.addParameter("arv_locate_level_1_code", _arv_locate_level_1_code);
						conn.addParameter("arv_locate_level_2_code", _arv_locate_level_2_code);
						conn.addParameter("arv_locate_level_3_code", _arv_locate_level_3_code);
						conn.addParameter("arv_locate_name", _arv_locate_name);
						conn.addParameter("arv_locate_address", _arv_locate_address);
						conn.addParameter("arv_locate_alternative_address", _arv_locate_alternative_address);
						conn.addParameter("arv_locate_memo", _arv_locate_memo);
						// The distance passed in is sent only as a procedure input, and the
						// delivery_distance field is then taken from the returned row.
						conn.addParameter("delivery_distance", _delivery_distance);

						DataTable schema_table = conn.execDatatableProcedure("csp_Shop_OrderDeliveryCostGet3");
						// A missing table or one with no rows returns false, and if several rows
						// come back, only row 0 is used.
						if (null != schema_table && 0 < schema_table.Rows.Count)
						{
							setObj(schema_table.Rows[0]);
						}
						else
						{
							return false;
						}
					}
					else
					{
						// A connection that fails to open also returns false, and the using block
						// still disposes the connection on these returns.
						return false;
					}
				}
			}
			catch (Exception exp)
			{
				// This catch handles every exception type, logs its message and returns false, so
				// no exception reaches the caller.
				AppCore.detectException(exp.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// DB에서 로드
		/// </summary>
		/// <param name="_shop_id"></param>
		/// <param name="_oneclick_locate_name"></param>
		/// <returns></returns>
		public bool loadOneclickLocateOrderDeliveryCostFromDB(int _shop_id, string _oneclick_locate_name)
		{
			// Resets the fields first, so a call that finds no row leaves zeros and an empty
			// message behind.
			initObj();

			try
			{
				using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
				{
					if (true == conn.openDB())
					{
						conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
						conn.addParameter("shop_id", _shop_id);
						conn.addParameter("oneclick_locate_name", _oneclick_locate_name);

						DataTable schema_table = conn.execDatatableProcedure("csp_Shop_OneclickLocateOrderDeliveryCostGet");
						// With no rows, or if the connection does not open, nothing is copied, yet
						// the method still reaches return true.
						if (null != schema_table && 0 < schema_table.Rows.Count)
						{
							setObj(schema_table.Rows[0]);
						}
					}
				}
			}
			catch (Exception exp)
			{
				AppCore.detectException(exp.Message);
				return false;
			}

			// Returns false only when an exception was caught, so callers cannot tell a loaded fee
			// from the reset values by the return value alone.
			return true;
		}
	}////////////////////////////////////////// DBTable class ends
}
