/*
 * Holds one phone-number search result in nine public fields and moves it between the object and a
 * DataTable row. makeTableSchema declares the same nine column names that setTableData writes and
 * setObj(DataRow) reads, so a table built by the first and filled by the second can be read back
 * by the third. initObj resets every string to empty and every number to zero, and the constructor
 * calls it, so a new instance never holds null strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using Lanlabex.Utility;

using Snc.PcLibrary;


using BelleNor.ShopUserPc.AppMain;



namespace BelleNor.ShopUserPc.Object
{

	/*-------------------------------------------------------------
* ObjPhoneNumSearchResult 객체정의
-------------------------------------------------------------*/

	/// <summary>
	/// 전화검색 단일 결과 클래스
	/// </summary>
	public class ObjPhoneNumSearchResult
	{


		public string ARV_PERSON_TEL_NUM = "";
		public string ARV_LOCATE_ADDRESS = "";
		public string ARV_LOCATE_ALTERNATIVE_ADDRESS = "";
		public string ARV_LOCATE_MEMO = "";
		public string ARV_LOCATE_NAME = "";
		public double LOCATE_CRYPT_X = 0;
		public double LOCATE_CRYPT_Y = 0;
		public int ARV_PERSON_TEL_COUNT = 0;
		public string SHOP_REQUEST_MEMO = "";




		public ObjPhoneNumSearchResult()
		{
			initObj();
		}

		/// <summary>
		/// Restores the same defaults the field initializers give, so an instance can be reused;
		/// setObj(DataRow) does not clear anything itself when it returns early on a null row.
		/// </summary>
		public void initObj()
		{
			ARV_PERSON_TEL_NUM = "";
			ARV_LOCATE_ADDRESS = "";
			ARV_LOCATE_ALTERNATIVE_ADDRESS = "";
			ARV_LOCATE_MEMO = "";
			ARV_LOCATE_NAME = "";
			LOCATE_CRYPT_X = 0;
			LOCATE_CRYPT_Y = 0;
			ARV_PERSON_TEL_COUNT = 0;
			SHOP_REQUEST_MEMO = "";
		}

		/// <summary>
		/// Passes each of the nine columns to KnUtil.insureTableColumn with a string, double or int
		/// type matching its field; setTableData and setObj(DataRow) depend on these exact names.
		/// </summary>
		public static void makeTableSchema(ref System.Data.DataTable _des_table)
		{
			KnUtil.insureTableColumn(ref _des_table, "ARV_PERSON_TEL_NUM", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "ARV_LOCATE_ADDRESS", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "ARV_LOCATE_ALTERNATIVE_ADDRESS", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "ARV_LOCATE_MEMO", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "ARV_LOCATE_NAME", typeof(System.String));
			KnUtil.insureTableColumn(ref _des_table, "LOCATE_CRYPT_X", typeof(System.Double));
			KnUtil.insureTableColumn(ref _des_table, "LOCATE_CRYPT_Y", typeof(System.Double));
			KnUtil.insureTableColumn(ref _des_table, "ARV_PERSON_TEL_COUNT", typeof(System.Int32));
			KnUtil.insureTableColumn(ref _des_table, "SHOP_REQUEST_MEMO", typeof(System.String));
		}

		/// <summary>
		/// Writes each field into the column of the same name, so the row should belong to a table
		/// prepared by makeTableSchema; a null _src_obj throws NullReferenceException on the first
		/// line.
		/// </summary>
		public static void setTableData(ref System.Data.DataRow _des_row, ObjPhoneNumSearchResult _src_obj)
		{
			KnUtil.setDataRowData(_des_row, "ARV_PERSON_TEL_NUM", _src_obj.ARV_PERSON_TEL_NUM);
			KnUtil.setDataRowData(_des_row, "ARV_LOCATE_ADDRESS", _src_obj.ARV_LOCATE_ADDRESS);
			KnUtil.setDataRowData(_des_row, "ARV_LOCATE_ALTERNATIVE_ADDRESS", _src_obj.ARV_LOCATE_ALTERNATIVE_ADDRESS);
			KnUtil.setDataRowData(_des_row, "ARV_LOCATE_MEMO", _src_obj.ARV_LOCATE_MEMO);
			KnUtil.setDataRowData(_des_row, "ARV_LOCATE_NAME", _src_obj.ARV_LOCATE_NAME);
			KnUtil.setDataRowData(_des_row, "LOCATE_CRYPT_X", _src_obj.LOCATE_CRYPT_X);
			KnUtil.setDataRowData(_des_row, "LOCATE_CRYPT_Y", _src_obj.LOCATE_CRYPT_Y);
			KnUtil.setDataRowData(_des_row, "ARV_PERSON_TEL_COUNT", _src_obj.ARV_PERSON_TEL_COUNT);
			KnUtil.setDataRowData(_des_row, "SHOP_REQUEST_MEMO", _src_obj.SHOP_REQUEST_MEMO);
		}


		/// <summary>
		/// Copies all nine fields from _obj; a null _obj throws NullReferenceException.
		/// </summary>
		public void setObj(ObjPhoneNumSearchResult _obj)
		{
			ARV_PERSON_TEL_NUM = _obj.ARV_PERSON_TEL_NUM;
			ARV_LOCATE_ADDRESS = _obj.ARV_LOCATE_ADDRESS;
			ARV_LOCATE_ALTERNATIVE_ADDRESS = _obj.ARV_LOCATE_ALTERNATIVE_ADDRESS;
			ARV_LOCATE_MEMO = _obj.ARV_LOCATE_MEMO;
			ARV_LOCATE_NAME = _obj.ARV_LOCATE_NAME;
			LOCATE_CRYPT_X = _obj.LOCATE_CRYPT_X;
			LOCATE_CRYPT_Y = _obj.LOCATE_CRYPT_Y;
			ARV_PERSON_TEL_COUNT = _obj.ARV_PERSON_TEL_COUNT;
			SHOP_REQUEST_MEMO = _obj.SHOP_REQUEST_MEMO;
		}

		public void setObj(DataRow _dr)
		{

			// A null row leaves the object unchanged rather than resetting it.
			if (_dr == null)
			{
				return;
			}

			// If any read throws, the fields read before it keep their new values and the rest
			// keep their old ones; the error goes to AppCore.detectException and is not rethrown.
			try
			{
				ARV_PERSON_TEL_NUM = KnUtil.getDataRowString(_dr, "ARV_PERSON_TEL_NUM");
				ARV_LOCATE_ADDRESS = KnUtil.getDataRowString(_dr, "ARV_LOCATE_ADDRESS");
				ARV_LOCATE_ALTERNATIVE_ADDRESS = KnUtil.getDataRowString(_dr, "ARV_LOCATE_ALTERNATIVE_ADDRESS");
				ARV_LOCATE_MEMO = KnUtil.getDataRowString(_dr, "ARV_LOCATE_MEMO");
				ARV_LOCATE_NAME = KnUtil.getDataRowString(_dr, "ARV_LOCATE_NAME");
				LOCATE_CRYPT_X = KnUtil.getDataRowDouble(_dr, "LOCATE_CRYPT_X");
				LOCATE_CRYPT_Y = KnUtil.getDataRowDouble(_dr, "LOCATE_CRYPT_Y");
				ARV_PERSON_TEL_COUNT = KnUtil.getDataRowInt32(_dr, "ARV_PERSON_TEL_COUNT");
				SHOP_REQUEST_MEMO = KnUtil.getDataRowString(_dr, "SHOP_REQUEST_MEMO");
			}
			catch (Exception ex)
			{
				AppCore.detectException(ex.Message, false, false);
			}
		}
	}
}
