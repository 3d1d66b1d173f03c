/*
 * Listens on the configured serial ports for order receipts and turns each completed print job
 * into an ObjOrder that is sent through KnNotify. startListen reads the parsing version and the
 * config groups, then registers one parser per group in ManagerOrderInputParser. Groups on the
 * same port share a single SerialPortOrderInput that holds several frame finders. When a port
 * reports a job, the manager picks a parser for that port and data, the parser builds the order,
 * and the result is sent as an order, a notice or an error. m_lock protects the port map, the
 * parser manager and the started flag; stopListen clears all of them before closing the ports.
 */
namespace BelleNor.ShopUserPc.Controller
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Lanlabex.Utility;
	using Snc.PcLibrary;
	using BelleNor.ShopUserPc.AppMain;
	using BelleNor.ShopUserPc.Model;
	using BelleNor.ShopUserPc.Object;
	using BelleNor.ShopUserPc.Parser;

	/// <summary>
	/// 주문연동 V1 (가상포트 연결) / V2 (포트 모니터링) 수신 컨트롤러
	/// - 설정(PoolConfigOrderInput)의 사용 그룹마다 포트를 열고 영수증 종류(PARSER_TYPE)의 파서를 등록한다
	/// - 한 장의 출력(작업)을 파서의 SOD/EOD 로 나누어 ManagerOrderInputParser.GetParser 로 고른 파서로 주문을 만든다
	/// - 알림 : ORDER_OBJECT (ObjOrder), RAW_DATA_STREAM (SerialPortOrderInput.SerialRawDataBufInfo), TEXT_* (string)
	/// </summary>
	public class ControllerOrderInput : KnNotify
	{
		public enum ORDER_INPUT_NOTIFY_WHAT
		{
			TEXT_NOTIFY_MESSAGE = 1,
			TEXT_ERROR_MESSAGE = 2,
			RAW_DATA_STREAM = 3,
			ORDER_OBJECT = 4,
		}

		/// <summary>
		/// This is the number of config groups loaded from PoolConfigOrderInput.
		/// </summary>
		public const int CONFIG_GROUP_COUNT = 4;

		/// <summary>
		/// Guards m_dic_serial_port, m_parser_manager and m_is_started, which the port event
		/// threads and the start and stop calls share.
		/// </summary>
		private readonly object m_lock = new object();
		private readonly ManagerOrderInputParser m_parser_manager = new ManagerOrderInputParser();
		/// <summary>
		/// Keyed by the trimmed port name, so two groups that name the same port share one object.
		/// </summary>
		private readonly Dictionary<string, SerialPortOrderInput> m_dic_serial_port = new Dictionary<string, SerialPortOrderInput>();
		private bool m_is_started = false;

		/// <summary>
		/// 주문연동 방식 (ObjConfigOrderInput.REG_TYPE : 1 가상포트 연결, 2 포트 모니터링)
		/// </summary>
		public int ParsingVersion { get; private set; }

		/// <summary>
		/// 열려서 수신중인 포트 수
		/// </summary>
		public int CONNECTED_INPUT_PORT_COUNT
		{
			get
			{
				lock (m_lock)
				{
					return m_dic_serial_port.Values.Count(i => i.IsConnected);
				}
			}
		}

		/// <summary>
		/// 시작되었고 설정된 포트가 모두 수신중인지 (아니면 FormMain 이 다시 시작한다)
		/// </summary>
		public bool IS_RUNNING
		{
			get
			{
				lock (m_lock)
				{
					// An empty port map gives false even after a start, because of the Count
					// check.
					return m_is_started && 0 < m_dic_serial_port.Count && m_dic_serial_port.Values.All(i => i.IsConnected);
				}
			}
		}


		/// <summary>
		/// 설정을 읽어 포트별로 수신을 시작한다
		/// </summary>
		public void startListen()
		{
			// Any earlier ports and parsers are released first, so a restart begins from nothing.
			stopListen();

			ParsingVersion = ObjConfigOrderInput.loadOrderInputParsingVersion();

			PoolConfigOrderInput config_pool = new PoolConfigOrderInput(CONFIG_GROUP_COUNT);
			config_pool.loadObjectAll();

			string print_port = "";
			// If reading the device settings throws, the default buffer size and an empty print
			// port are used.
			int read_buffer_size = SerialPortOrderInput.DEFAULT_READ_BUFFER_SIZE;
			try
			{
				ModelDevice device = new ModelDevice();
				read_buffer_size = device.readConfigInt(ObjConfigOrderInput.CONFIG_SECTION, "order_parsing_buffer_size", SerialPortOrderInput.DEFAULT_READ_BUFFER_SIZE);
				// V1 은 가상포트로 받은 데이터를 실제 영수증 프린터로 보내야 한다 (V2 는 프린터가 직접 받음)
				if ((int)ObjConfigOrderInput.REG_TYPE.V_1_RELEASE == ParsingVersion)
					print_port = device.readConfigString("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "port", "");
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("ControllerOrderInput config", ex.Message));
			}

			lock (m_lock)
			{
				for (int ii = 0; ii < config_pool.COUNT; ii++)
				{
					ObjConfigOrderInput config = config_pool.getObject(ii);
					string port_num = getListenPortNum(config);
					if (String.IsNullOrWhiteSpace(port_num))
						continue;

					// A group with an unknown receipt type is reported and skipped, and its port
					// is not opened for that group.
					ParserOrderInputBase parser = createParser(config.input_type);
					if (null == parser)
					{
						sendText(ORDER_INPUT_NOTIFY_WHAT.TEXT_ERROR_MESSAGE,
								 string.Format("{0} 포트의 영수증 종류({1})를 처리할 수 없습니다.", port_num, config.input_type));
						continue;
					}

					m_parser_manager.AddParser(port_num, parser.ParserType, parser);

					SerialPortOrderInput serial_port;
					// An existing port is reused; each further group only adds its own frame
					// finder to it.
					if (!m_dic_serial_port.TryGetValue(port_num, out serial_port))
					{
						serial_port = new SerialPortOrderInput(port_num, SerialPortOrderInput.DEFAULT_BAUD_RATE, print_port);
						serial_port.ReadBufferSize = read_buffer_size;
						serial_port.RawDataReceived += onSerialPortRawData;
						serial_port.JobReceived += onSerialPortJob;
						serial_port.PortError += onSerialPortError;
						m_dic_serial_port.Add(port_num, serial_port);
					}
					ParserOrderInputBase frame_parser = parser;
					// Each finder searches the whole received buffer from offset 0 using that
					// group's parser.
					serial_port.addFrameFinder((byte[] _buf, int _len, out int _frame_start, out int _frame_len) =>
						frame_parser.findInputDataFrame(_buf, 0, _len, out _frame_start, out _frame_len));
				}

				// Set even when no port was configured, which makes the early return below leave
				// the controller started with an empty map.
				m_is_started = true;
			}

			if (0 == m_dic_serial_port.Count)
			{
				sendText(ORDER_INPUT_NOTIFY_WHAT.TEXT_ERROR_MESSAGE, "사용하도록 설정된 주문연동 포트가 없습니다.");
				return;
			}

			// Ports are connected outside the lock, working on a copy of the values.
			foreach (SerialPortOrderInput serial_port in m_dic_serial_port.Values.ToList())
			{
				if (serial_port.connectSerialPort())
					sendText(ORDER_INPUT_NOTIFY_WHAT.TEXT_NOTIFY_MESSAGE, string.Format("{0} 포트 주문연동 시작", serial_port.InputPortNum));
				else
					sendText(ORDER_INPUT_NOTIFY_WHAT.TEXT_ERROR_MESSAGE, serial_port.LastErrorMessage);
			}
		}


		/// <summary>
		/// 모든 포트의 수신을 멈춘다
		/// </summary>
		public void stopListen()
		{
			List<SerialPortOrderInput> ports;
			lock (m_lock)
			{
				m_is_started = false;
				ports = m_dic_serial_port.Values.ToList();
				m_dic_serial_port.Clear();
				m_parser_manager.ClearAll();
			}

			// The handlers are detached before disconnecting, so no further events reach this
			// controller.
			foreach (SerialPortOrderInput serial_port in ports)
			{
				serial_port.RawDataReceived -= onSerialPortRawData;
				serial_port.JobReceived -= onSerialPortJob;
				serial_port.PortError -= onSerialPortError;
				serial_port.disconnectSerialPort();
			}
		}


		/// <summary>
		/// 설정 그룹에서 이 방식(버전)으로 읽을 포트. 사용 안함이면 ""
		/// </summary>
		private string getListenPortNum(ObjConfigOrderInput _config)
		{
			if (null == _config)
				return "";

			// V2 reads the monitor port; every other version takes the V1 path below.
			if ((int)ObjConfigOrderInput.REG_TYPE.V_2_ANGEL_SOFT == ParsingVersion)
				return _config.IS_USE_MONITOR ? (_config.monitor_port_num ?? "").Trim() : "";

			// V1 : POS 는 입력포트로 출력, 가상포트 쌍의 반대편(수신포트)을 읽는다
			return _config.IS_USE_CONNECT ? (_config.listen_port_num ?? "").Trim() : "";
		}


		/// <summary>
		/// 영수증 종류 코드(PARSER_TYPE 값, 설정의 input_type)의 파서 객체. 모르는 코드이면 null
		/// </summary>
		public static ParserOrderInputBase createParser(string _input_type)
		{
			ParserOrderInputBase.PARSER_TYPE parser_type;
			// An input_type that does not parse as a PARSER_TYPE returns null instead of throwing.
			if (!ParserOrderInputBase.TryParseParserType(_input_type, out parser_type))
				return null;

			return ParserOrderInputBase.CreateParser(parser_type);
		}


		#region 포트 이벤트

		private void onSerialPortRawData(SerialPortOrderInput.SerialRawDataBufInfo _info)
		{
			sendNotify(ORDER_INPUT_NOTIFY_WHAT.RAW_DATA_STREAM, _info);
		}

		private void onSerialPortJob(SerialPortOrderInput _sender, byte[] _job_buf, int _job_len)
		{
			ParserOrderInputBase parser;
			lock (m_lock)
			{
				// Jobs that arrive after stopListen are dropped.
				if (!m_is_started)
					return;
				parser = m_parser_manager.GetParser(_sender.InputPortNum, _job_buf, _job_len);
			}

			if (null == parser)
			{
				sendText(ORDER_INPUT_NOTIFY_WHAT.TEXT_ERROR_MESSAGE, string.Format("{0} 포트에 등록된 파서가 없습니다.", _sender.InputPortNum));
				return;
			}

			ObjOrder order = null;
			try
			{
				// Locking on the parser means a parser instance shared by several ports parses one
				// job at a time.
				lock (parser)
				{
					order = parser.parsingInputOrderRawDataPublic(_job_buf, _job_len);
				}
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("ControllerOrderInput parsing " + parser.ParserType, ex.Message));
				sendText(ORDER_INPUT_NOTIFY_WHAT.TEXT_ERROR_MESSAGE, string.Format("{0} 영수증 분석 오류 ({1})", ParserOrderInputBase.GetParserTypeName(parser.ParserType), ex.Message));
				return;
			}

			// A null order means the parser did not recognize the job as an order, which is
			// reported as a notice rather than an error.
			if (null == order)
			{
				sendText(ORDER_INPUT_NOTIFY_WHAT.TEXT_NOTIFY_MESSAGE, string.Format("{0} : 주문 영수증이 아닙니다.", ParserOrderInputBase.GetParserTypeName(parser.ParserType)));
				return;
			}

			sendNotify(ORDER_INPUT_NOTIFY_WHAT.ORDER_OBJECT, order);
		}

		private void onSerialPortError(SerialPortOrderInput _sender, string _message)
		{
			sendText(ORDER_INPUT_NOTIFY_WHAT.TEXT_ERROR_MESSAGE, _message);
		}

		#endregion


		private void sendText(ORDER_INPUT_NOTIFY_WHAT _what, string _message)
		{
			// Every message is also logged, and a null message is sent as "".
			KnLog.writeLog("ControllerOrderInput " + _message);
			sendNotify(_what, _message ?? "");
		}
	}
}
