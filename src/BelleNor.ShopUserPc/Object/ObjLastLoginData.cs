/*
 * Holds the login settings remembered on this PC and moves them to and from the local config file
 * through ModelDevice, all under the RUNNING_ENVIROMENT section. Load and the instance save map
 * the same four keys to fields, while the static overload rewrites only the auto-start key.
 * m_login_culture is reset by initObj but is neither loaded nor saved.
 */
using System;
using BelleNor.ShopUserPc.Model;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.Object
{
	internal class ObjLastLoginData
	{
		public int		m_is_save_login_pw;		// Int Direction.Input    ', ' - 패스워드 저장 여부
		public string	m_login_id;		// VarChar Direction.Input    ', ' - 로그인 ID
		public string	m_login_pw;		// VarChar Direction.Input    ', ' - 암호화 된 로그인 암호
		public string	m_login_culture;		// VarChar Direction.Input    ', ' - 마지막 로그인 언어
        public int m_is_auto_program_start;

        public void initObj()
        {
            this.m_is_save_login_pw = 0;		// Int Direction.Input    ', ' - 패스워드 저장 여부
            this.m_login_id = "";		// VarChar Direction.Input    ', ' - 로그인 ID
            this.m_login_pw = "";		// VarChar Direction.Input    ', ' - 암호화 된 로그인 암호
            this.m_login_culture = "";		// VarChar Direction.Input    ', ' - 마지막 로그인 언어
            this.m_is_auto_program_start = 0;
        }

        public void loadFromLocalConfigFile()
        {
            ModelDevice v_device = new ModelDevice();
            if( null == v_device )
            {
                return;
            }

            // Missing keys fall back to 0 or an empty string, and the long values read here are
            // cast down to int.
            this.m_is_save_login_pw = (int)v_device.readConfigLong("RUNNING_ENVIROMENT", "is_save_login_pw", 0);
            this.m_login_id = v_device.readConfigString("RUNNING_ENVIROMENT", "pc_login_id", "");
            this.m_login_pw = v_device.readConfigString("RUNNING_ENVIROMENT", "pc_login_pw", "");
            this.m_is_auto_program_start = (int)v_device.readConfigLong("RUNNING_ENVIROMENT", "is_auto_program_start", 0);
        }

        public void saveToLocalConfigFile()
        {
            ModelDevice v_device = new ModelDevice();
            if( null == v_device )
            {
                return;
            }

            // Writes the fields back under the same keys that load reads, for example m_login_id
            // to pc_login_id, so a save followed by a load restores the same values.
            v_device.writeConfigLong("RUNNING_ENVIROMENT", "is_save_login_pw", this.m_is_save_login_pw);
            v_device.writeConfigString("RUNNING_ENVIROMENT", "pc_login_id", this.m_login_id);
            v_device.writeConfigString("RUNNING_ENVIROMENT", "pc_login_pw", this.m_login_pw);
            v_device.writeConfigLong("RUNNING_ENVIROMENT", "is_auto_program_start", this.m_is_auto_program_start);
        }

        /// <summary>
        /// Updates only is_auto_program_start without needing an instance, and leaves the stored
        /// login id, password and save flag as they are.
        /// </summary>
        public static void saveToLocalConfigFile( int _is_auto_program_start )
        {
            ModelDevice v_device = new ModelDevice();
            if (null == v_device)
            {
                return;
            }

            v_device.writeConfigLong("RUNNING_ENVIROMENT", "is_auto_program_start", _is_auto_program_start);
        }
    }
}
