namespace BelleNor.ShopUserPc.Controller
{
	using System;
	using System.IO;
	using System.IO.Ports;
	using System.Threading;

	/// <summary>
	/// 열린 시리얼 포트를 읽기 쓰레드에서 반복해서 읽는다 (Mono 에서는 DataReceived 가 오지 않음)
	/// - 받은 조각은 _on_data, 읽기 제한시간 동안 받은 것이 없으면 _on_idle, 읽기 오류(포트가 사라짐 등)는 _on_error
	/// - 멈추는 중(stop)이거나 쓰레드가 중단되는 중(프로그램 종료)이면 오류가 아니다 : 알리지 않고 끝낸다
	/// SerialPortCidInput (착신표시기), SerialPortOrderInput (주문연동) 이 쓴다
	/// </summary>
	public class SerialReadThread
	{
		public const int READ_TIMEOUT_MS = 100;

		private readonly SerialPort m_serial_port;
		private readonly byte[] m_read_buf;
		private readonly Action<byte[], int> m_on_data;
		private readonly Action m_on_idle;
		private readonly Action<Exception> m_on_error;
		private readonly Thread m_thread;
		private volatile bool m_is_reading = true;

		public SerialReadThread(SerialPort _serial_port, string _name, int _read_size, Action<byte[], int> _on_data, Action _on_idle, Action<Exception> _on_error)
		{
			m_serial_port = _serial_port;
			// Read throws TimeoutException every 100 ms. That drives _on_idle and lets the loop
			// notice stop().
			m_serial_port.ReadTimeout = READ_TIMEOUT_MS;
			m_read_buf = new byte[_read_size];
			m_on_data = _on_data;
			m_on_idle = _on_idle;
			m_on_error = _on_error;
			m_thread = new Thread(readLoop);
			// A background thread, so it does not keep the process alive at exit.
			m_thread.IsBackground = true;
			m_thread.Name = _name;
			m_thread.Start();
		}

		public bool IsReading
		{
			get { return m_is_reading && m_thread.IsAlive; }
		}

		/// <summary>
		/// 읽기를 멈추고 쓰레드가 끝나기를 잠시 기다린다 (포트는 부르는 쪽이 닫는다)
		/// </summary>
		public void stop()
		{
			m_is_reading = false;
			// No Join when called from the read thread itself, such as from a callback. Otherwise
			// it waits up to 2000 ms.
			if (m_thread != Thread.CurrentThread)
				m_thread.Join(READ_TIMEOUT_MS * 20);
		}

		private void readLoop()
		{
			while (m_is_reading)
			{
				int read_len;
				try
				{
					read_len = m_serial_port.Read(m_read_buf, 0, m_read_buf.Length);
					if (0 == read_len)
						throw new IOException("포트 연결이 끊어졌습니다."); // 읽기 제한시간 전에 0 바이트 : 상대편이 없어짐
				}
				catch (TimeoutException)
				{
					m_on_idle?.Invoke();
					continue;
				}
				catch (ThreadAbortException)
				{
					break; // 프로그램 종료 : 오류가 아님
				}
				catch (Exception ex)
				{
					// Reported once, and not at all if stop() already cleared the flag before the
					// read failed.
					if (m_is_reading)
					{
						m_is_reading = false;
						m_on_error(ex);
					}
					break;
				}

				// _on_data gets the shared read buffer, valid only during the call. Its exceptions
				// are not caught here.
				m_on_data(m_read_buf, read_len);
			}
		}
	}
}
