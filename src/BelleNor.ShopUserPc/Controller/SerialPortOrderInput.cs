namespace BelleNor.ShopUserPc.Controller
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Ports;
	using Lanlabex.Utility;
	using Snc.PcLibrary;

	/// <summary>
	/// 주문연동 시리얼 포트 하나 (POS 영수증 출력 수신)
	/// - SerialReadThread 로 반복해서 읽는다 (Mono 에서는 DataReceived 가 오지 않음)
	/// - 읽은 조각은 RawDataReceived (프린터 전달용), 한 장의 출력(작업)은 JobReceived 로 알린다
	/// - 작업 구분: 파서의 SOD(시작) / EOD(끝) 바이트, EOD 가 없으면 수신이 멈춘 시간(IdleTimeoutMs)
	/// </summary>
	public class SerialPortOrderInput
	{
		/// <summary>
		/// 수신한 원본 데이터 조각 정보 (RAW_DATA_STREAM 알림 데이터)
		/// </summary>
		public class SerialRawDataBufInfo
		{
			public SerialPortOrderInput SerialPortOrderInput { get; private set; }
			public byte[] Buffer { get; private set; }
			public int Offset { get; private set; }
			public int Length { get; private set; }

			public SerialRawDataBufInfo(SerialPortOrderInput _port, byte[] _buffer, int _offset, int _length)
			{
				SerialPortOrderInput = _port;
				Buffer = _buffer;
				Offset = _offset;
				Length = _length;
			}
		}

		public delegate void RawDataReceivedHandler(SerialRawDataBufInfo _info);
		public delegate void JobReceivedHandler(SerialPortOrderInput _sender, byte[] _job_buf, int _job_len);
		public delegate void PortErrorHandler(SerialPortOrderInput _sender, string _message);

		/// <summary>
		/// 버퍼(_buf 의 앞 _len 바이트)에서 끝까지 받은 작업 한 건을 찾는다 (파서의 SOD/EOD).
		/// 찾으면 true 와 작업 시작 위치 / 길이
		/// </summary>
		public delegate bool FrameFinder(byte[] _buf, int _len, out int _frame_start, out int _frame_len);

		public const int DEFAULT_BAUD_RATE = 9600;
		public const int DEFAULT_READ_BUFFER_SIZE = 4096;
		public const int DEFAULT_IDLE_TIMEOUT_MS = 700;
		/// <summary>
		/// A job buffer this large (262144 bytes) is flushed as one job even without an end mark.
		/// </summary>
		private const int MAX_JOB_SIZE = 256 * 1024;

		private readonly object m_lock = new object();
		private readonly List<FrameFinder> m_frame_finders = new List<FrameFinder>();
		private readonly MemoryStream m_job_buf = new MemoryStream();

		private SerialPort m_serial_port = null;
		private SerialReadThread m_read_thread = null;
		private DateTime m_last_recv_time = DateTime.MinValue;

		/// <summary>수신 포트 (COM 이름 또는 장치 경로)</summary>
		public string InputPortNum { get; private set; }

		/// <summary>통신 속도</summary>
		public int BaudRate { get; private set; }

		/// <summary>받은 데이터를 그대로 전달할 프린터 포트 (없으면 "")</summary>
		public string OutputPrintPortNum { get; private set; }

		/// <summary>한번에 읽는 크기</summary>
		public int ReadBufferSize { get; set; } = DEFAULT_READ_BUFFER_SIZE;

		/// <summary>EOD 가 없을 때 작업의 끝으로 보는 무수신 시간</summary>
		public int IdleTimeoutMs { get; set; } = DEFAULT_IDLE_TIMEOUT_MS;

		public string LastErrorMessage { get; private set; } = "";

		/// <summary>포트가 열려 있고 읽기 쓰레드가 돌고 있는지</summary>
		public bool IsConnected
		{
			get { return null != m_read_thread && m_read_thread.IsReading; }
		}

		public event RawDataReceivedHandler RawDataReceived;
		public event JobReceivedHandler JobReceived;
		public event PortErrorHandler PortError;


		public SerialPortOrderInput(string _input_port_num, int _baud_rate, string _output_print_port_num)
		{
			InputPortNum = _input_port_num ?? "";
			// A baud rate of 0 or less falls back to 9600.
			BaudRate = (0 < _baud_rate) ? _baud_rate : DEFAULT_BAUD_RATE;
			OutputPrintPortNum = _output_print_port_num ?? "";
		}


		/// <summary>
		/// 작업 구분 방법 추가 (포트에 등록된 파서마다 하나). 없으면 수신이 멈춘 시간으로만 나눈다
		/// </summary>
		public void addFrameFinder(FrameFinder _finder)
		{
			if (null == _finder)
				return;
			lock (m_lock)
			{
				m_frame_finders.Add(_finder);
			}
		}


		/// <summary>
		/// 포트를 열고 읽기 쓰레드 시작
		/// </summary>
		public bool connectSerialPort()
		{
			lock (m_lock)
			{
				if (IsConnected)
					return true;

				closePort();

				if (String.IsNullOrWhiteSpace(InputPortNum))
				{
					LastErrorMessage = "수신 포트가 설정되지 않았습니다.";
					return false;
				}

				try
				{
					m_serial_port = SerialWin32Port.newSerialPort(InputPortNum, BaudRate);
					m_serial_port.WriteTimeout = 3000;
					// The driver buffer is never below 4096. The read chunk given to the thread is
					// never below 256.
					m_serial_port.ReadBufferSize = Math.Max(ReadBufferSize, DEFAULT_READ_BUFFER_SIZE);
					m_serial_port.Open();
					m_serial_port.DiscardInBuffer();
				}
				catch (Exception ex)
				{
					LastErrorMessage = string.Format("{0} 포트를 열 수 없습니다. ({1})", InputPortNum, ex.Message);
					KnLog.writeLog(KnUtil.getErrorMessageString("SerialPortOrderInput connect", LastErrorMessage));
					closePort();
					return false;
				}

				// Resets so bytes from the last session never join the first new job.
				m_job_buf.SetLength(0);
				m_last_recv_time = DateTime.MinValue;
				m_read_thread = new SerialReadThread(m_serial_port, "OrderInput " + InputPortNum, Math.Max(ReadBufferSize, 256), onReceived, onReadIdle, onReadError);
				LastErrorMessage = "";
				return true;
			}
		}


		/// <summary>
		/// 읽기 중지, 포트 닫기 (남은 작업은 버림)
		/// </summary>
		public void disconnectSerialPort()
		{
			SerialReadThread thread;
			lock (m_lock)
			{
				thread = m_read_thread;
				m_read_thread = null;
			}

			thread?.stop();

			lock (m_lock)
			{
				closePort();
				m_job_buf.SetLength(0);
			}
		}


		/// <summary>
		/// Called after each 100 ms read timeout. A job is flushed between IdleTimeoutMs and about
		/// 100 ms later. With the default that is about 700 to 800 ms. MinValue means nothing has
		/// been received yet.
		/// </summary>
		private void onReadIdle()
		{
			if (0 < m_job_buf.Length && DateTime.MinValue != m_last_recv_time
				&& IdleTimeoutMs <= (DateTime.Now - m_last_recv_time).TotalMilliseconds)
			{
				// 수신이 멈춤 : 지금까지를 한 작업으로
				flushJob(0, (int)m_job_buf.Length);
			}
		}


		private void onReadError(Exception _ex)
		{
			// 포트가 사라짐 (장치 해제 등): 읽기를 멈추고 알린다 (다시 연결은 상위에서)
			LastErrorMessage = string.Format("{0} 포트 읽기 오류 ({1})", InputPortNum, _ex.Message);
			KnLog.writeLog(KnUtil.getErrorMessageString("SerialPortOrderInput read", LastErrorMessage));
			PortError?.Invoke(this, LastErrorMessage);
		}


		private void onReceived(byte[] _buf, int _len)
		{
			// Set before the handlers run, so idle time counts from when the data arrived.
			m_last_recv_time = DateTime.Now;

			// 1> 원본 조각 (프린터 전달)
			RawDataReceivedHandler raw_handler = RawDataReceived;
			if (null != raw_handler)
			{
				// The thread reuses _buf on its next read, so listeners get their own copy.
				byte[] copy = new byte[_len];
				Buffer.BlockCopy(_buf, 0, copy, 0, _len);
				// An exception escaping here would be unhandled on the read thread.
				try
				{
					raw_handler(new SerialRawDataBufInfo(this, copy, 0, _len));
				}
				catch (Exception ex)
				{
					KnLog.writeLog(KnUtil.getErrorMessageString("SerialPortOrderInput raw", ex.Message));
				}
			}

			// 2> 작업 버퍼에 쌓고 끝 표시를 찾는다
			m_job_buf.Write(_buf, 0, _len);

			int job_start, job_len;
			// One read can complete more than one job.
			while (findJob(out job_start, out job_len))
			{
				flushJob(job_start, job_len);
			}

			if (MAX_JOB_SIZE <= m_job_buf.Length)
				flushJob(0, (int)m_job_buf.Length);
		}


		/// <summary>
		/// 작업 버퍼에서 끝까지 받은 작업 (등록된 구분 방법 중 가장 먼저 끝나는 것)
		/// </summary>
		private bool findJob(out int _job_start, out int _job_len)
		{
			_job_start = 0;
			_job_len = 0;

			// GetBuffer returns the internal array, which can be longer than Length. Only data_len
			// bytes are valid.
			byte[] data = m_job_buf.GetBuffer();
			int data_len = (int)m_job_buf.Length;
			if (0 >= data_len)
				return false;

			List<FrameFinder> finders;
			lock (m_lock)
			{
				// Finders run on a copy outside the lock, so addFrameFinder can run at the same
				// time.
				finders = new List<FrameFinder>(m_frame_finders);
			}

			int best_end = -1;
			foreach (FrameFinder finder in finders)
			{
				int start, len;
				try
				{
					// Results that fall outside the received bytes, or have zero length, are
					// ignored.
					if (!finder(data, data_len, out start, out len) || 0 > start || 0 >= len || start + len > data_len)
						continue;
				}
				catch (Exception ex)
				{
					KnLog.writeLog(KnUtil.getErrorMessageString("SerialPortOrderInput frame", ex.Message));
					continue;
				}

				// The earliest job end wins. On a tie, the first registered finder is kept.
				if (0 > best_end || start + len < best_end)
				{
					best_end = start + len;
					_job_start = start;
					_job_len = len;
				}
			}
			return 0 <= best_end;
		}


		/// <summary>
		/// 작업 버퍼의 [_start, _start + _len) 를 한 작업으로 알리고, 그 뒤는 남긴다 (앞의 찌꺼기는 버림)
		/// </summary>
		private void flushJob(int _start, int _len)
		{
			byte[] data = m_job_buf.GetBuffer();
			int data_len = (int)m_job_buf.Length;
			// Clamped to the buffer. Example: start 5, len 100 with 40 bytes gives start 5, len
			// 35.
			_start = Math.Max(0, Math.Min(_start, data_len));
			_len = Math.Max(0, Math.Min(_len, data_len - _start));

			byte[] job = new byte[_len];
			Buffer.BlockCopy(data, _start, job, 0, _len);

			int rest_offset = _start + _len;
			// Bytes before _start are dropped. Bytes after the job stay as the start of the next
			// one.
			byte[] rest = new byte[data_len - rest_offset];
			Buffer.BlockCopy(data, rest_offset, rest, 0, rest.Length);
			m_job_buf.SetLength(0);
			m_job_buf.Write(rest, 0, rest.Length);

			// A job made only of bytes below 0x20 (control codes) is dropped without notice.
			if (0 >= job.Length || isOnlyControlBytes(job))
				return;

			JobReceivedHandler job_handler = JobReceived;
			if (null == job_handler)
				return;

			try
			{
				job_handler(this, job, job.Length);
			}
			catch (Exception ex)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("SerialPortOrderInput job", ex.Message));
			}
		}


		private static bool isOnlyControlBytes(byte[] _data)
		{
			foreach (byte b in _data)
			{
				if (0x20 <= b)
					return false;
			}
			return true;
		}


		private void closePort()
		{
			SerialWin32Port.closeSerialPort(ref m_serial_port, "SerialPortOrderInput close " + InputPortNum);
		}
	}
}
