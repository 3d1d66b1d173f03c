using System;

using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.AppMain;


namespace BelleNor.ShopUserPc.Object
{
	/*-------------------------------------------------------------
	 * ObjTelServerSetup 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 전화 수신(CID) 장치 설정 클래스 (PC 로컬 설정, 섹션 CID, 로그인 아이디별)
	/// </summary>
	public class ObjTelServerSetup
	{
		/// <summary>
		/// Section name in the local config file. Each login id has its own keys under it, so two
		/// users on one PC keep separate settings.
		/// </summary>
		public const string CONFIG_SECTION = "CID";

		public System.Int32 m_cid = 0;				// CID 장치 사용 (통신 속도)
		public System.String m_port = "";			// 시리얼 포트 이름
		public System.Int32 m_port_num = 0;			// 포트 번호 (USB 장치)
		public System.Int32 m_zcall_use = 0;		// Z-CALL 사용
		public System.Int32 m_ad101_use = 0;		// AD101 사용


		public ObjTelServerSetup()
		{
			initObj();
		}


		public void initObj()
		{
			m_cid = 0;
			m_port = "";
			m_port_num = 0;
			m_zcall_use = 0;
			m_ad101_use = 0;
		}


		/// <summary>
		/// 로컬 설정 파일에서 로그인 아이디의 CID 설정 읽기
		/// </summary>
		public void loadFromLocalConfigFile()
		{
			// A key missing from the file reads back as 0 or empty, the same as the reset values.
			initObj();

			// Needs a logged-in user; LoginUserObj must be set before this runs.
			string login_id = AppCore.Instance.LoginUserObj.m_login_id;
			ModelDevice device = new ModelDevice();

			m_cid = device.readConfigInt(CONFIG_SECTION, login_id, "cid", 0);
			m_port = device.readConfigString(CONFIG_SECTION, login_id, "port", "");
			m_port_num = device.readConfigInt(CONFIG_SECTION, login_id, "port_num", 0);
			m_zcall_use = device.readConfigInt(CONFIG_SECTION, login_id, "zcall_use", 0);
			m_ad101_use = device.readConfigInt(CONFIG_SECTION, login_id, "ad101_use", 0);
		}
	}
}
