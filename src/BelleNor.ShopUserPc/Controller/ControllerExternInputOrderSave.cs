/*
 * Saves one order that came from an external link (receipt parsing or the delivery-app DLL)
 * through the stored procedure csp_Order_ExternInput_ObjSave and reports the outcome as an
 * ObjProcedureResult. The requested state is first reduced to wait or accept, and the order's link
 * bits are filled in when the parser left them empty. Every order field is then sent as a named
 * parameter, with null strings sent as "". The returned row becomes the result. Only a positive
 * code with a positive value writes the new order id and state back into the caller's ObjOrder.
 */
namespace BelleNor.ShopUserPc.Controller
{
	using System;
	using System.Data;
	using Lanlabex.Utility;
	using Snc.PcLibrary;
	using BelleNor.ShopUserPc.AppMain;
	using BelleNor.ShopUserPc.Model;
	using BelleNor.ShopUserPc.Object;

	/// <summary>
	/// 외부 연동(영수증 분석, 배민 API)으로 받은 주문을 바로 DB 에 저장 (csp_Order_ExternInput_ObjSave)
	/// - 요청 상태 0 = [대기], 2 = [접수]
	/// - 같은 연동주문(연동구분 + 외부주문데이터)이 이미 있으면 저장하지 않고 ret_cd 0 + 안내 메세지
	/// </summary>
	public class ControllerExternInputOrderSave
	{
		/// <summary>
		/// Only these two values reach the procedure; any other request state is treated as
		/// REQ_STATE_WAIT.
		/// </summary>
		public const int REQ_STATE_WAIT = 0;
		public const int REQ_STATE_ACCEPT = 2;

		/// <summary>
		/// 주문 저장. 성공이면 ResultValue = 새 order_id. DB 에 닿지 못하면 null
		/// </summary>
		public ObjProcedureResult saveExternOrderToDB(int _req_state_cd, ObjOrder _order, bool _is_baemin_dll_order)
		{
			// A null order gets a result object with code 0 rather than null, so callers can tell
			// it apart from a database failure.
			if (null == _order)
				return new ObjProcedureResult(0, 0, "저장할 주문이 없습니다.");

			// Example: 2 stays 2, while 1, 5 or -1 all become 0.
			int req_state_cd = (REQ_STATE_ACCEPT == _req_state_cd) ? REQ_STATE_ACCEPT : REQ_STATE_WAIT;

			// 연동구분이 비어 있으면 (파서가 정하지 않음) 배민 API 또는 기타 연동으로
			if (0 == (_order.order_flag & (int)ObjOrder.ORDER_FLAG.LINK_MASK))
				_order.setOrderFlagWithLinkMask(_is_baemin_dll_order ? ObjOrder.ORDER_FLAG.LINK_BAEMIN : ObjOrder.ORDER_FLAG.LINK_ETC);

			// Null is returned in three cases: the connection does not open, no table comes back,
			// or any exception is thrown (that last case is logged).
			try
			{
				using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
				{
					if (!conn.openDB())
						return null;

					conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
					conn.addParameter("req_state_cd", req_state_cd);
					conn.addParameter("is_baemin_dll_order", _is_baemin_dll_order ? 1 : 0);
					conn.addParameter("order_type_cd", _order.order_type_cd);
					conn.addParameter("order_flag", _order.order_flag);
					conn.addParameter("extra_flag", _order.extra_flag);
					conn.addParameter("call_datetime", ObjOrder.toDbDateTimeString(_order.call_datetime));
					conn.addParameter("caller_id", _order.caller_id ?? "");
					conn.addParameter("shop_request_option", _order.shop_request_option);
					conn.addParameter("shop_request_time", _order.shop_request_time);
					conn.addParameter("shop_request_memo", _order.shop_request_memo ?? "");
					conn.addParameter("customer_request_option", _order.customer_request_option);
					conn.addParameter("customer_request_time", _order.customer_request_time);
					conn.addParameter("customer_name", _order.customer_name ?? "");
					conn.addParameter("arv_person_tel_num", _order.arv_person_tel_num ?? "");
					conn.addParameter("arv_person_memo", _order.arv_person_memo ?? "");
					conn.addParameter("arv_locate_name", _order.arv_locate_name ?? "");
					conn.addParameter("arv_locate_address", _order.arv_locate_address ?? "");
					conn.addParameter("arv_locate_alternative_address", _order.arv_locate_alternative_address ?? "");
					conn.addParameter("arv_locate_memo", _order.arv_locate_memo ?? "");
					conn.addParameter("arv_locate_crypt_x", _order.arv_locate_crypt_x);
					conn.addParameter("arv_locate_crypt_y", _order.arv_locate_crypt_y);
					conn.addParameter("customer_cost", _order.customer_cost);
					conn.addParameter("customer_additional_cost", _order.customer_additional_cost);
					conn.addParameter("customer_additional_cost_memo", _order.customer_additional_cost_memo ?? "");
					conn.addParameter("customer_pay_type_cd", _order.customer_pay_type_cd);
					conn.addParameter("customer_pay_type_memo", _order.customer_pay_type_memo ?? "");
					conn.addParameter("extern_code", _order.extern_code ?? "");
					conn.addParameter("extern_data_string", _order.extern_data_string ?? "");

					// The parameters above are named, so the procedure matches them by name and
					// not by the order they are added in.
					DataTable result_table = conn.execDatatableProcedure("csp_Order_ExternInput_ObjSave");
					if (null == result_table)
						return null;

					ObjProcedureResult result = new ObjProcedureResult(0, 0, "");
					// A message from the procedure is kept even when parsing the row fails; the
					// generic text is used only when the procedure gave none.
					if (!result.setResult(result_table) && String.IsNullOrEmpty(result.ResultMessage))
						result.ResultMessage = "연동주문을 저장하지 못 했습니다.";

					// Writing back the id and state also happens only here, so a duplicate result
					// (code 0) leaves the order untouched.
					if (0 < result.ResultCode && 0 < result.ResultValue)
					{
						_order.order_id = result.ResultValue;
						_order.state_cd = req_state_cd;
					}
					return result;
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("ControllerExternInputOrderSave", ex.Message));
				return null;
			}
		}
	}
}
