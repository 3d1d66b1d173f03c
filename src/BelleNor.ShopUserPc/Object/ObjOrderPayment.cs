/*
 * Makes sure a payment DataTable has the columns that order payment rows are read through, each
 * with a fixed type, by handing every name and type to KnUtil.insureTableColumn.
 */
using System;
using System.Data;

using Lanlabex.Utility;


namespace BelleNor.ShopUserPc.Object
{
	/*-------------------------------------------------------------
	 * ObjOrderPayment 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 주문 결제 내역 (csp_OrderPayment_List 행)
	/// </summary>
	public class ObjOrderPayment
	{
		/// <summary>
		/// 테이블 스키마 생성 (결과에 없는 컬럼 추가)
		/// </summary>
		public static void makeTableSchema(ref System.Data.DataTable _des_table)
		{
			// A null table is replaced by a new empty one; because the parameter is ref, the
			// caller's variable then refers to it.
			if (_des_table == null)
			{
				_des_table = new DataTable();
			}

			KnUtil.insureTableColumn(ref _des_table, "display_index", typeof(System.String));

			KnUtil.insureTableColumn(ref _des_table, "nid", typeof(System.Int64));
			KnUtil.insureTableColumn(ref _des_table, "order_id", typeof(System.Int64));
			// amount and taxfree_cost are Int32 columns, so values beyond about 2.1 billion do not
			// fit them.
			KnUtil.insureTableColumn(ref _des_table, "amount", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "taxfree_cost", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "type", typeof(System.Int32));				// 0 현금, 1 카드, 2 선결제
			KnUtil.insureTableColumn(ref _des_table, "approval_number", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "pay_request_type", typeof(System.Int32));	// 1 승인, 2 취소
			KnUtil.insureTableColumn(ref _des_table, "reg_datetime", typeof(System.DateTime));
		}
	}
}
