/*
 * Holds the session described by the login procedure's result row. It covers the login key, shop
 * and company identity with four company level ids, title and timeout settings, several flag
 * words, database connection fields and a sync server endpoint. setObj clears every field before
 * copying the columns. A null row or an exception therefore leaves no values from an earlier
 * session. It reports a usable login only when a non-empty login key and a positive shop id both
 * came back.
 */
using System;
using System.Data;

using Lanlabex.Utility;

using Snc.PcLibrary;


namespace BelleNor.ShopUserPc.Object
{
	/*-------------------------------------------------------------
	 * ObjLoginUser 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 로그인한 가맹점 사용자 (세션) 정보 클래스
	/// 로그인 응답 (csp_ShopUser_Login 결과 행) 의 컬럼명으로 채운다.
	/// </summary>
	public class ObjLoginUser
	{
		/// <summary>
		/// When this is empty, setObj reports the login as unusable.
		/// </summary>
		public System.String m_login_unique_key = "";		// login_key (모든 프로시저 호출에 사용)
		public System.Int32 m_user_id = 0;
		public System.String m_login_id = "";

		public System.Int32 m_shop_id = 0;
		public System.String m_shop_name = "";

		public System.Int32 m_company_id = 0;
		public System.String m_company_name = "";
		public System.String m_company_tel_num = "";
		public System.Int32 m_company_level_0_id = 0;
		public System.Int32 m_company_level_1_id = 0;
		public System.Int32 m_company_level_2_id = 0;
		public System.Int32 m_company_level_3_id = 0;

		/// <summary>
		/// Bit flags tested with &amp;. A value of 196608 has both listed bits set (65536 +
		/// 131072).
		/// </summary>
		public System.Int32 m_login_extra_flag = 0;			// 65536 테스트 메뉴, 131072 주문입력 원본 전송
		public System.String m_app_title = "";
		/// <summary>
		/// Both timeouts are in minutes. 0 is the cleared default.
		/// </summary>
		public System.Int32 m_application_timeout = 0;		// 분
		public System.Int32 m_crm_timeout = 0;				// 분

		public System.Int32 m_baemin_authcode = 0;
		public System.String m_baemin_dll_link_key = "";

		/// <summary>
		/// Tested as a bit, for example (m_shop_config_flag &amp; 0x1000000) != 0.
		/// </summary>
		public System.Int32 m_shop_config_flag = 0;			// 0x1000000 세무처리 이용동의
		public System.Int32 m_shop_tax_management_kind_cd = 0;
		public System.Int32 m_verification_type = 0;		// 본인인증 (Kakao 1, Naver 2, Pass 4)

		// DB 접속 정보 (AppCore.SetDbConnectionString)
		public System.String m_db_ip = "";
		/// <summary>
		/// The port is kept as text, exactly as the row gives it, not as an integer.
		/// </summary>
		public System.String m_db_port = "";
		public System.String m_db_name = "";
		public System.String m_db_user = "";
		public System.String m_db_pwd = "";

		// 동기화 서버
		public System.String m_sync_server_ip = "";
		/// <summary>
		/// Stays 0 when the row has no sync server port.
		/// </summary>
		public System.Int32 m_sync_server_port = 0;


		public ObjLoginUser()
		{
			initObj();
		}


		/// <summary>
		/// setObj calls this first, so every field that is not read again keeps these defaults.
		/// </summary>
		public void initObj()
		{
			m_login_unique_key = "";
			m_user_id = 0;
			m_login_id = "";

			m_shop_id = 0;
			m_shop_name = "";

			m_company_id = 0;
			m_company_name = "";
			m_company_tel_num = "";
			m_company_level_0_id = 0;
			m_company_level_1_id = 0;
			m_company_level_2_id = 0;
			m_company_level_3_id = 0;

			m_login_extra_flag = 0;
			m_app_title = "";
			m_application_timeout = 0;
			m_crm_timeout = 0;

			m_baemin_authcode = 0;
			m_baemin_dll_link_key = "";

			m_shop_config_flag = 0;
			m_shop_tax_management_kind_cd = 0;
			m_verification_type = 0;

			m_db_ip = "";
			m_db_port = "";
			m_db_name = "";
			m_db_user = "";
			m_db_pwd = "";

			m_sync_server_ip = "";
			m_sync_server_port = 0;
		}


		/// <summary>
		/// 로그인 응답 행 (csp_ShopUser_Login) 으로 설정
		/// </summary>
		/// <returns>login_key 와 shop_id 가 있으면 true</returns>
		public bool setObj(DataRow _dr)
		{
			// Clearing first means a null row returns false with an empty session, not with the
			// previous one.
			initObj();

			if (_dr == null)
			{
				return false;
			}

			try
			{
				m_login_unique_key = KnUtil.getDataRowString(_dr, "login_key");
				m_user_id = KnUtil.getDataRowInt32(_dr, "user_id");
				m_login_id = KnUtil.getDataRowString(_dr, "login_id");

				m_shop_id = KnUtil.getDataRowInt32(_dr, "shop_id");
				m_shop_name = KnUtil.getDataRowString(_dr, "shop_name");

				m_company_id = KnUtil.getDataRowInt32(_dr, "company_id");
				m_company_name = KnUtil.getDataRowString(_dr, "company_name");
				m_company_tel_num = KnUtil.getDataRowString(_dr, "company_tel_num");
				m_company_level_0_id = KnUtil.getDataRowInt32(_dr, "company_level_0_id");
				m_company_level_1_id = KnUtil.getDataRowInt32(_dr, "company_level_1_id");
				m_company_level_2_id = KnUtil.getDataRowInt32(_dr, "company_level_2_id");
				m_company_level_3_id = KnUtil.getDataRowInt32(_dr, "company_level_3_id");

				m_login_extra_flag = KnUtil.getDataRowInt32(_dr, "login_extra_flag");
				m_app_title = KnUtil.getDataRowString(_dr, "app_title");
				m_application_timeout = KnUtil.getDataRowInt32(_dr, "application_timeout");
				m_crm_timeout = KnUtil.getDataRowInt32(_dr, "crm_timeout");

				m_baemin_authcode = KnUtil.getDataRowInt32(_dr, "baemin_authcode");
				m_baemin_dll_link_key = KnUtil.getDataRowString(_dr, "baemin_dll_link_key");

				m_shop_config_flag = KnUtil.getDataRowInt32(_dr, "shop_config_flag");
				m_shop_tax_management_kind_cd = KnUtil.getDataRowInt32(_dr, "shop_tax_management_kind_cd");
				m_verification_type = KnUtil.getDataRowInt32(_dr, "verification_type");

				m_db_ip = KnUtil.getDataRowString(_dr, "db_ip");
				m_db_port = KnUtil.getDataRowString(_dr, "db_port");
				m_db_name = KnUtil.getDataRowString(_dr, "db_name");
				m_db_user = KnUtil.getDataRowString(_dr, "db_user");
				m_db_pwd = KnUtil.getDataRowString(_dr, "db_pwd");

				m_sync_server_ip = KnUtil.getDataRowString(_dr, "sync_server_ip");
				m_sync_server_port = KnUtil.getDataRowInt32(_dr, "sync_server_port");
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Obj login user setObj", ex.Message));
				// Fields copied before the failing column keep their new values. The rest stay
				// cleared.
				return false;
			}

			// Both conditions must hold: a key of "x" with shop_id 0 still returns false.
			return (0 < m_login_unique_key.Length && 0 < m_shop_id);
		}
	}
}
