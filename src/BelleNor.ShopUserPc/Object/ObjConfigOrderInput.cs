using System;

using BelleNor.ShopUserPc.Model;


namespace BelleNor.ShopUserPc.Object
{
	/*-------------------------------------------------------------
	 * ObjConfigOrderInput 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 주문 자동입력 (POS 영수증 출력 가로채기) 시리얼 포트 하나의 설정 클래스
	/// 값은 PC 로컬 설정 (ModelDevice, 섹션 CONFIG_ORDER_INPUT) 에 저장한다.
	/// </summary>
	public class ObjConfigOrderInput
	{
		/// <summary>
		/// 주문연동 방식 (버전)
		/// </summary>
		public enum REG_TYPE
		{
			V_1_RELEASE = 1,				// 가상포트 연결 (입력포트 → 수신포트)
			V_2_ANGEL_SOFT = 2,				// 포트 모니터링
			V_3_NEW_PARSING_LOGIC = 3,		// 영수증 JSON 파서 (ReceiptOrderParserManager)
		}

		/// <summary>
		/// This one section holds both the per-port keys (suffixed with an index) and the
		/// unsuffixed global switches below.
		/// </summary>
		public const string CONFIG_SECTION = "CONFIG_ORDER_INPUT";

		public System.Int32 config_index = -1;			// 설정 번호 (0 ~ 3)
		public System.String input_type = "";			// 영수증 종류 (파서 코드)
		public System.Int32 connect_is_use = 0;			// 가상포트 연결 사용
		public System.String input_port_num = "";		// 입력 포트 (POS 가 출력하는 포트)
		public System.String listen_port_num = "";		// 수신 포트 (프린터로 전달)
		public System.Int32 monitor_is_use = 0;			// 포트 모니터링 사용
		public System.String monitor_port_num = "";		// 모니터링 포트

		public bool IS_USE_CONNECT { get { return connect_is_use != 0; } }
		public bool IS_USE_MONITOR { get { return monitor_is_use != 0; } }


		public ObjConfigOrderInput()
		{
			initObj();
		}


		public void initObj()
		{
			config_index = -1;
			input_type = "";
			connect_is_use = 0;
			input_port_num = "";
			listen_port_num = "";
			monitor_is_use = 0;
			monitor_port_num = "";
		}


		/// <summary>
		/// config_index is copied too, so saving the copy writes into the source's slot.
		/// </summary>
		public void setObj(ObjConfigOrderInput _src)
		{
			if (_src == null)
			{
				return;
			}

			config_index = _src.config_index;
			input_type = _src.input_type;
			connect_is_use = _src.connect_is_use;
			input_port_num = _src.input_port_num;
			listen_port_num = _src.listen_port_num;
			monitor_is_use = _src.monitor_is_use;
			monitor_port_num = _src.monitor_port_num;
		}


		/// <summary>
		/// For example, getKey("input_type", 2) gives "input_type_2".
		/// </summary>
		private static string getKey(string _name, int _index)
		{
			return string.Format("{0}_{1}", _name, _index);
		}

		/// <summary>
		/// 로컬 설정에서 _index 번째 포트 설정 읽기
		/// </summary>
		public void loadFromDevice(int _index)
		{
			ModelDevice device = new ModelDevice();

			// The index is set even when no keys exist for it. An unsaved slot reads back as empty
			// ports with both uses off.
			config_index = _index;
			input_type = device.readConfigString(CONFIG_SECTION, getKey("input_type", _index), "");
			connect_is_use = device.readConfigInt(CONFIG_SECTION, getKey("connect_is_use", _index), 0);
			input_port_num = device.readConfigString(CONFIG_SECTION, getKey("input_port_num", _index), "");
			listen_port_num = device.readConfigString(CONFIG_SECTION, getKey("listen_port_num", _index), "");
			monitor_is_use = device.readConfigInt(CONFIG_SECTION, getKey("monitor_is_use", _index), 0);
			monitor_port_num = device.readConfigString(CONFIG_SECTION, getKey("monitor_port_num", _index), "");
		}

		/// <summary>
		/// 로컬 설정에 저장 (loadFromDevice 로 읽은 번호에)
		/// </summary>
		public void saveToDevice()
		{
			// Does nothing until config_index is non-negative, which the constructor and initObj
			// never set.
			if (config_index < 0)
			{
				return;
			}

			ModelDevice device = new ModelDevice();

			// Null strings are stored as empty, so a later load gives "" rather than null.
			device.writeConfigString(CONFIG_SECTION, getKey("input_type", config_index), input_type ?? "");
			// The int flags are written with writeConfigLong and read back with readConfigInt.
			device.writeConfigLong(CONFIG_SECTION, getKey("connect_is_use", config_index), connect_is_use);
			device.writeConfigString(CONFIG_SECTION, getKey("input_port_num", config_index), input_port_num ?? "");
			device.writeConfigString(CONFIG_SECTION, getKey("listen_port_num", config_index), listen_port_num ?? "");
			device.writeConfigLong(CONFIG_SECTION, getKey("monitor_is_use", config_index), monitor_is_use);
			device.writeConfigString(CONFIG_SECTION, getKey("monitor_port_num", config_index), monitor_port_num ?? "");
		}


		#region 주문연동 스위치 (정적)

		/// <summary>
		/// 주문 자동입력(영수증 파싱) 사용 여부
		/// </summary>
		public static bool loadIsUseOrderInputParsing()
		{
			// Any nonzero stored value counts as on.
			return 0 != new ModelDevice().readConfigInt(CONFIG_SECTION, "is_use_order_input_parsing", 0);
		}

		public static void saveIsUseOrderInputParsing(bool _is_use)
		{
			new ModelDevice().writeConfigLong(CONFIG_SECTION, "is_use_order_input_parsing", _is_use ? 1 : 0);
		}

		/// <summary>
		/// 파싱된 주문 등록 방식 (0 주문창 띄우기, 1 바로 [대기] 등록, 2 바로 [접수] 등록)
		/// </summary>
		public static int loadIsUseOrderInputShowPopupWindow()
		{
			// The stored value is returned as is, with no range check against 0-2.
			return new ModelDevice().readConfigInt(CONFIG_SECTION, "order_input_reg_type", 0);
		}

		public static void saveIsUseOrderInputShowPopupWindow(int _reg_type)
		{
			new ModelDevice().writeConfigLong(CONFIG_SECTION, "order_input_reg_type", _reg_type);
		}

		/// <summary>
		/// 주문연동 방식 (REG_TYPE 값)
		/// </summary>
		public static int loadOrderInputParsingVersion()
		{
			// When the key is absent, the default is V_2_ANGEL_SOFT (2), not V_1_RELEASE.
			return new ModelDevice().readConfigInt(CONFIG_SECTION, "order_input_parsing_version", (int)REG_TYPE.V_2_ANGEL_SOFT);
		}

		public static void saveOrderInputParsingVersion(int _version)
		{
			new ModelDevice().writeConfigLong(CONFIG_SECTION, "order_input_parsing_version", _version);
		}

		#endregion
	}
}
