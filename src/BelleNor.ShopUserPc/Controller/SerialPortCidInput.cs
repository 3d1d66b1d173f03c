/*
 * Reads a serial caller-ID device and passes the bytes to ParserCidData. connectSerialPort opens
 * the port with the shared 8N1 settings and starts a SerialReadThread that calls onReceived for
 * each chunk and onReadError on failure. Until the device type is known, chunks are collected in
 * m_pending and checked by detectDeviceType; once a type is found, the whole collected buffer and
 * every later chunk go straight to the parser. Connect and disconnect reset the pending bytes and
 * the parser buffer, but a detected DeviceType is kept for the life of the object.
 */
namespace BelleNor.ShopUserPc.Controller
{
	using System;
	using System.IO.Ports;
	using System.Text;
	using Lanlabex.Utility;
	using Snc.PcLibrary;
	using BelleNor.ShopUserPc.Parser;

	/// <summary>
	/// 시리얼 착신표시기(CID 장치) 수신
	/// - SerialReadThread 로 반복해서 읽고 (Mono 에서는 DataReceived 가 오지 않음) ParserCidData 로 해석한다
	///   (해석된 번호는 ParserCidData 가 FormMain.showDlgCallOrderCallback 으로 넘긴다)
	/// - 장치 종류를 모르면 받은 데이터의 형식으로 정한다 (배달1 "Number:", 브룸 0x10..0x1F, 콜스타 STX..ETX)
	/// - 오류는 Notify(TEXT_ERROR_MESSAGE, string)
	/// </summary>
	public class SerialPortCidInput : KnNotify
	{
		public enum ORDER_INPUT_NOTIFY_WHAT
		{
			TEXT_NOTIFY_MESSAGE = 1,
			TEXT_ERROR_MESSAGE = 2,
		}

		/// <summary>
		/// At most this many bytes of unrecognized data are held while the device type is still
		/// unknown.
		/// </summary>
		private const int MAX_PENDING_SIZE = 4096;
		private const byte CHR_STX = 0x02;
		private const byte CHR_BRUME_START = 0x10;
		/// <summary>
		/// This marker is searched for as raw ASCII bytes in the received data.
		/// </summary>
		private static readonly byte[] BAEDAL_MARK = Encoding.ASCII.GetBytes("umber:");

		private readonly object m_lock = new object();
		private readonly ParserCidData m_parser_cid_data = new ParserCidData();
		/// <summary>
		/// Replaced with a new array on each change and never resized in place.
		/// </summary>
		private byte[] m_pending = new byte[0];

		private SerialPort m_serial_port = null;
		private SerialReadThread m_read_thread = null;

		public string PortName { get; private set; }
		public int BaudRate { get; private set; }

		/// <summary>장치 종류 (P_NONE 이면 받은 데이터로 정함)</summary>
		public ParserCidData.CID_DEVICE_TYPE DeviceType { get; private set; }

		public string LastErrorMessage { get; private set; } = "";

		public bool IsConnected
		{
			// Becomes false once the read thread stops itself after a read error.
			get { return null != m_read_thread && m_read_thread.IsReading; }
		}


		public SerialPortCidInput(string _port_name, int _baud_rate)
		{
			PortName = _port_name ?? "";
			BaudRate = _baud_rate;
			DeviceType = ParserCidData.CID_DEVICE_TYPE.P_NONE;
		}


		/// <summary>
		/// 포트를 열고 읽기 시작 (열지 못하면 예외)
		/// </summary>
		public void connectSerialPort()
		{
			lock (m_lock)
			{
				// Calling connect while already connected returns without doing anything.
				if (IsConnected)
					return;

				closePort();

				if (String.IsNullOrWhiteSpace(PortName) || 0 >= BaudRate)
				{
					LastErrorMessage = "착신표시기 포트 설정을 확인 해 주십시오.";
					throw new InvalidOperationException(LastErrorMessage);
				}

				try
				{
					m_serial_port = SerialWin32Port.newSerialPort(PortName, BaudRate);
					m_serial_port.Open();
					// Bytes already buffered before opening are discarded, so detection starts
					// from fresh data.
					m_serial_port.DiscardInBuffer();
				}
				catch (Exception ex)
				{
					closePort();
					LastErrorMessage = string.Format("착신표시기 {0} 포트를 열 수 없습니다. ({1})", PortName, ex.Message);
					KnLog.writeLog(LastErrorMessage);
					throw new InvalidOperationException(LastErrorMessage, ex);
				}

				m_parser_cid_data.clearBuffer();
				m_pending = new byte[0];
				// Reads of up to 1024 bytes are made, with no idle callback.
				m_read_thread = new SerialReadThread(m_serial_port, "CidInput " + PortName, 1024, onReceived, null, onReadError);
				LastErrorMessage = "";
			}
		}


		public void disconnectSerialPort()
		{
			SerialReadThread thread;
			lock (m_lock)
			{
				// The thread is taken out under the lock, while stop, which waits for the thread,
				// is called outside it.
				thread = m_read_thread;
				m_read_thread = null;
			}

			thread?.stop();

			lock (m_lock)
			{
				closePort();
				m_parser_cid_data.clearBuffer();
				m_pending = new byte[0];
			}
		}


		private void onReadError(Exception _ex)
		{
			// Read errors are logged and reported as notifications; the thread has already stopped
			// by this point.
			LastErrorMessage = string.Format("착신표시기 {0} 포트 읽기 오류 ({1})", PortName, _ex.Message);
			KnLog.writeLog(LastErrorMessage);
			sendNotify(ORDER_INPUT_NOTIFY_WHAT.TEXT_ERROR_MESSAGE, LastErrorMessage);
		}


		private void onReceived(byte[] _buf, int _len)
		{
			byte[] data;
			int data_len;

			if (ParserCidData.CID_DEVICE_TYPE.P_NONE == DeviceType)
			{
				// 장치 종류를 알 때까지 모아 둔다
				byte[] pending = new byte[m_pending.Length + _len];
				Buffer.BlockCopy(m_pending, 0, pending, 0, m_pending.Length);
				Buffer.BlockCopy(_buf, 0, pending, m_pending.Length, _len);

				DeviceType = detectDeviceType(pending);
				if (ParserCidData.CID_DEVICE_TYPE.P_NONE == DeviceType)
				{
					// 형식을 알 수 없는 데이터가 너무 많으면 앞부분을 버린다
					m_pending = (MAX_PENDING_SIZE < pending.Length)
						? subBytes(pending, pending.Length - MAX_PENDING_SIZE, MAX_PENDING_SIZE)
						: pending;
					return;
				}

				KnLog.writeLog(string.Format("착신표시기 {0} 장치 종류 : {1}", PortName, DeviceType));
				m_pending = new byte[0];
				// The first data handed to the parser is everything collected, including the bytes
				// that identified the device.
				data = pending;
				data_len = pending.Length;
			}
			else
			{
				data = _buf;
				data_len = _len;
			}

			try
			{
				m_parser_cid_data.onRecvData(DeviceType, data, data_len);
			}
			catch (Exception ex)
			{
				// 깨진 데이터 : 버퍼를 비우고 다음 데이터부터 다시
				m_parser_cid_data.clearBuffer();
				KnLog.writeLog(KnUtil.getErrorMessageString("SerialPortCidInput parse", ex.Message));
				sendNotify(ORDER_INPUT_NOTIFY_WHAT.TEXT_NOTIFY_MESSAGE, "착신표시기 데이터를 해석할 수 없습니다.");
			}
		}


		/// <summary>
		/// 받은 데이터의 형식으로 장치 종류 결정 (모르면 P_NONE)
		/// </summary>
		public static ParserCidData.CID_DEVICE_TYPE detectDeviceType(byte[] _data)
		{
			if (null == _data)
				return ParserCidData.CID_DEVICE_TYPE.P_NONE;

			// The order of the checks matters: data containing both 0x10 and STX is classed as
			// P_BRUME1, because the 0x10 check runs first.
			if (0 <= ParserOrderInputBase.indexOfBytes(_data, 0, _data.Length, BAEDAL_MARK))
				return ParserCidData.CID_DEVICE_TYPE.P_BAEDAL1;
			if (0 <= Array.IndexOf(_data, CHR_BRUME_START))
				return ParserCidData.CID_DEVICE_TYPE.P_BRUME1;
			if (0 <= Array.IndexOf(_data, CHR_STX))
				return ParserCidData.CID_DEVICE_TYPE.P_CALLSTAR;

			return ParserCidData.CID_DEVICE_TYPE.P_NONE;
		}



		private static byte[] subBytes(byte[] _data, int _offset, int _len)
		{
			// Copies _len bytes starting at _offset; the caller keeps the range inside _data.
			byte[] sub = new byte[_len];
			Buffer.BlockCopy(_data, _offset, sub, 0, _len);
			return sub;
		}


		private void closePort()
		{
			SerialWin32Port.closeSerialPort(ref m_serial_port, "SerialPortCidInput close " + PortName);
		}
	}
}
