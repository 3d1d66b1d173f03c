/*
 * Holds the settings of the receipt printer output port. The field initializers and initObj give
 * the same defaults: connect type "0", an empty port and 9600 baud. IS_USE turns the integer flag
 * into a bool, so any non-zero value means in use.
 */
using System;


namespace BelleNor.ShopUserPc.Object
{
	/*-------------------------------------------------------------
	 * ObjConfigPrintOutput 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 영수증 출력 (프린터로 전달) 포트 설정 클래스
	/// </summary>
	public class ObjConfigPrintOutput
	{
		public System.Int32 m_config_id = 0;
		public System.Int32 m_is_use = 0;
		public System.String m_print_connect_type = "0";	// 0 시리얼
		public System.String m_print_port_num = "";
		public System.Int32 m_print_port_baud = 9600;

		public bool IS_USE { get { return m_is_use != 0; } }


		public ObjConfigPrintOutput()
		{
			initObj();
		}


		public void initObj()
		{
			m_config_id = 0;
			m_is_use = 0;
			m_print_connect_type = "0";
			m_print_port_num = "";
			m_print_port_baud = 9600;
		}
	}
}
