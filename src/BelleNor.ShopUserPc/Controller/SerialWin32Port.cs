namespace BelleNor.ShopUserPc.Controller
{
	using System;
	using System.IO.Ports;
	using Lanlabex.Utility;
	using Snc.PcLibrary;

	/// <summary>
	/// 영수증 프린터 출력용 시리얼 포트 (출력 전달 전용)
	/// - FormMain.printRawData 에서 연결 → 쓰기 → 해제 순서로 사용
	/// </summary>
	public class SerialWin32Port
	{
		/// <summary>
		/// A baud rate of zero or less falls back to this value; see the constructor.
		/// </summary>
		private const int DEFAULT_BAUD_RATE = 9600;
		private const int WRITE_TIMEOUT_MS = 3000;

		private readonly object m_lock = new object();
		private SerialPort m_serial_port = null;

		/// <summary>
		/// 포트 이름 (COM1, /dev/ttyS0 …)
		/// </summary>
		public string PortName { get; private set; }

		/// <summary>
		/// 통신 속도
		/// </summary>
		public int BaudRate { get; private set; }

		/// <summary>
		/// 마지막 오류 메시지
		/// </summary>
		public string LastErrorMessage { get; private set; } = "";

		public SerialWin32Port(string _port_name, int _baud_rate)
		{
			// A null port name is stored as "", so connectSerialPort reports it as unset instead
			// of failing on open.
			PortName = _port_name ?? "";
			BaudRate = (0 < _baud_rate) ? _baud_rate : DEFAULT_BAUD_RATE;
		}


		/// <summary>
		/// 포트를 연다. (이미 열려 있으면 그대로 사용)
		/// </summary>
		public bool connectSerialPort()
		{
			lock (m_lock)
			{
				if (null != m_serial_port && m_serial_port.IsOpen)
					return true;

				// Disposes a port object left closed from an earlier session, so every open starts
				// on a fresh SerialPort.
				closePort();

				if (String.IsNullOrWhiteSpace(PortName))
				{
					LastErrorMessage = "포트가 설정되지 않았습니다.";
					return false;
				}

				try
				{
					m_serial_port = newSerialPort(PortName, BaudRate);
					// Timeouts are set before Open. A write blocked longer than 3000 ms throws and
					// is caught below, returning 0.
					m_serial_port.WriteTimeout = WRITE_TIMEOUT_MS;
					m_serial_port.ReadTimeout = WRITE_TIMEOUT_MS;
					m_serial_port.Open();

					LastErrorMessage = "";
					return true;
				}
				catch (Exception ex)
				{
					LastErrorMessage = ex.Message;
					KnLog.writeLog(KnUtil.getErrorMessageString("SerialWin32Port connect " + PortName, ex.Message));
					// Leaves m_serial_port null after a failed open, so the next call retries from
					// scratch.
					closePort();
					return false;
				}
			}
		}


		/// <summary>
		/// 포트를 닫는다.
		/// </summary>
		public void disconnectSerialPort()
		{
			lock (m_lock)
			{
				closePort();
			}
		}


		/// <summary>
		/// 데이터를 포트로 보낸다.
		/// </summary>
		/// <returns>보낸 바이트 수 (포트가 닫혀 있거나 실패하면 0)</returns>
		public int writeData(byte[] _data_buf, int _data_offset, int _data_len)
		{
			// These checks touch no shared state, so they run before taking the lock.
			if (null == _data_buf || 0 >= _data_len || 0 > _data_offset || _data_buf.Length < _data_offset + _data_len)
				return 0;

			lock (m_lock)
			{
				if (null == m_serial_port || !m_serial_port.IsOpen)
				{
					LastErrorMessage = "포트가 열려 있지 않습니다.";
					return 0;
				}

				try
				{
					m_serial_port.Write(_data_buf, _data_offset, _data_len);
					// Pushes buffered bytes out before returning, since callers disconnect right
					// after writing.
					m_serial_port.BaseStream.Flush();
					// The count is all or nothing: the full length on success, 0 on any failure. A
					// failed write leaves the port open.
					return _data_len;
				}
				catch (Exception ex)
				{
					LastErrorMessage = ex.Message;
					KnLog.writeLog(KnUtil.getErrorMessageString("SerialWin32Port write " + PortName, ex.Message));
					return 0;
				}
			}
		}


		private void closePort()
		{
			closeSerialPort(ref m_serial_port, "SerialWin32Port close " + PortName);
		}


		/// <summary>
		/// 이 프로그램의 시리얼 포트 : 8N1, 흐름제어 없음, DTR/RTS 켬 (열지 않은 채로)
		/// </summary>
		internal static SerialPort newSerialPort(string _port_name, int _baud_rate)
		{
			SerialPort port = new SerialPort(_port_name, _baud_rate, Parity.None, 8, StopBits.One);
			port.Handshake = Handshake.None;
			port.DtrEnable = true;
			port.RtsEnable = true;
			return port;
		}


		/// <summary>
		/// 포트를 닫고 버린다 (_port 는 null 이 된다)
		/// </summary>
		internal static void closeSerialPort(ref SerialPort _port, string _log_text)
		{
			if (null == _port)
				return;

			try
			{
				if (_port.IsOpen)
					_port.Close();
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString(_log_text, ex.Message));
			}
			finally
			{
				// Dispose and nulling run even when Close throws, so the caller's field never
				// keeps a half-closed port.
				_port.Dispose();
				_port = null;
			}
		}
	}
}
