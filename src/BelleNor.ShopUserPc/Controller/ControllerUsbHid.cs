/*
 * Listens on a USB HID port for caller-ID reports and hands each assembled number to a callback
 * supplied by the owner. The constructor creates the port, registers the owner's window handle and
 * subscribes the event handlers. The owner must forward its window messages through
 * parseWndProcMessage and choose a device with tryConnectToDevice. A number arrives spread over
 * two reports and is assembled in the public buffer fields before the callback fires. Disconect
 * unsubscribes, disposes and nulls the port, and requestSendRowData posts a byte payload to the
 * REST server as a length-prefixed binary body.
 */
namespace BelleNor.ShopUserPc.Controller
{
	using System;
	using System.Windows.Forms;
	using System.Net;
	using System.IO;
	using System.Text;
	using Lanlabex.Utility;
	using DevExpress.XtraEditors;
	using Snc.PcLibrary;
	using BelleNor.ShopUserPc.AppMain;
	using Newtonsoft.Json.Linq;
	using UsbLibrary;

	public class ControllerUsbHid
	{
		
		/// <summary>
		/// Holds the message of the last exception caught in tryConnectToDevice. A later successful
		/// call does not clear it.
		/// </summary>
		public string LastErrorMessage { get; private set; } = "";

		private UsbHidPort m_usb_hid_port;

		const int STX = 0x02;
		const int ETX = 0x03;

		/// <summary>
		/// Assembly state for a number spanning two reports. It is set by a report carrying STX and
		/// is consumed and reset by the next report.
		/// </summary>
		public byte[] _telephoneDataBuffer;
		public bool _isTelephoneBufferInitialized;
		public int _telephoneNumberLength;

		public delegate void UsbPortCidReceived(string _cid);
		UsbPortCidReceived m_callback_cid_received;


		/// <summary>
		/// The window handle is registered before any device is chosen. The vendor and product IDs
		/// stay 0 until tryConnectToDevice sets them.
		/// </summary>
		public ControllerUsbHid(System.ComponentModel.IContainer _components, IntPtr _handle, UsbPortCidReceived _callback_cid_received)
		{
			//------------------------------------
			// Create USP-HID instance
			// 
			m_usb_hid_port = new UsbHidPort(_components);

			// Register handle
			m_usb_hid_port.RegisterHandle(_handle);

			m_callback_cid_received = _callback_cid_received;

			//------------------------------------
			// Initial default states
			// 
			m_usb_hid_port.ProductId = 0;
			m_usb_hid_port.VendorId = 0;

			// Register event Handlers
			m_usb_hid_port.OnSpecifiedDeviceArrived += new EventHandler(usbHidPort_OnSpecifiedDeviceArrived);
			m_usb_hid_port.OnSpecifiedDeviceRemoved += new EventHandler(usbHidPort_OnSpecifiedDeviceRemoved);
			m_usb_hid_port.OnDeviceArrived += new EventHandler(usbHidPort_OnDeviceArrived);
			m_usb_hid_port.OnDeviceRemoved += new EventHandler(usbHidPort_OnDeviceRemoved);
			m_usb_hid_port.OnDataRecieved += new DataRecievedEventHandler(usbHidPort_OnDataRecieved);
			m_usb_hid_port.OnDataSend += new EventHandler(usbHidPort_OnDataSend);

		}

		public void Disconect()
		{
			m_usb_hid_port.ProductId = 0;
			m_usb_hid_port.VendorId = 0;

			// Unregister event Handlers
			m_usb_hid_port.OnSpecifiedDeviceArrived -= new EventHandler(usbHidPort_OnSpecifiedDeviceArrived);
			m_usb_hid_port.OnSpecifiedDeviceRemoved -= new EventHandler(usbHidPort_OnSpecifiedDeviceRemoved);
			m_usb_hid_port.OnDeviceArrived -= new EventHandler(usbHidPort_OnDeviceArrived);
			m_usb_hid_port.OnDeviceRemoved -= new EventHandler(usbHidPort_OnDeviceRemoved);
			m_usb_hid_port.OnDataRecieved -= new DataRecievedEventHandler(usbHidPort_OnDataRecieved);
			m_usb_hid_port.OnDataSend -= new EventHandler(usbHidPort_OnDataSend);

			m_callback_cid_received = null;

			// After this the port field is null, so any further call on this instance would throw;
			// listening again needs a new instance.
			m_usb_hid_port.UnregisterHandle();
			m_usb_hid_port.Dispose();
			m_usb_hid_port = null;
		}

		public void parseWndProcMessage(ref System.Windows.Forms.Message m) {
			m_usb_hid_port.ParseMessages(ref m);
		}

		/// <summary>
		/// Returns true whenever CheckDevicePresent does not throw. On false, the exception message
		/// is stored in LastErrorMessage.
		/// </summary>
		public bool tryConnectToDevice(int _vid, int _pid)
		{
			try {
				m_usb_hid_port.ProductId = _pid;
				m_usb_hid_port.VendorId = _vid;
				m_usb_hid_port.CheckDevicePresent();
				return true;
			}
			catch(Exception _e) {
				LastErrorMessage = _e.Message;
				return false;
			}
		}

		void usbHidPort_OnDataRecieved(object sender, DataRecievedEventArgs args)
		{
			if (args?.data == null)
			{
				return; // -- Raw Data가 Null이면 리턴
			}

			// A starting report has STX at index 1 and the number's length at index 2, and up to
			// six bytes of the number follow from index 3. For example, length 11 copies
			// data[3..8] into buffer[0..5].
			if (args.data[1] == STX && !_isTelephoneBufferInitialized)
			{
				_isTelephoneBufferInitialized = true;
				_telephoneNumberLength = args.data[2];
				_telephoneDataBuffer = new byte[_telephoneNumberLength];
				Array.Copy(args.data, 3, _telephoneDataBuffer, 0, Math.Min(6, _telephoneNumberLength));
				return;
			}

			if (_isTelephoneBufferInitialized)
			{
				// The next report supplies the rest from index 1; for length 11 it copies 5 bytes
				// into buffer[6..10]. A number of six bytes or fewer still waits for this report,
				// which then adds no bytes.
				Array.Copy(args.data, 1, _telephoneDataBuffer, Math.Min(6, _telephoneNumberLength), Math.Max(0, _telephoneNumberLength - 6));
				_isTelephoneBufferInitialized = false;

				// The buffer is decoded with the system's default code page before being passed to
				// the callback.
				string _cid = Encoding.Default.GetString(_telephoneDataBuffer);
				
				m_callback_cid_received?.Invoke(_cid);

				return;
			}

			// A report that neither starts nor continues a number resets all three assembly
			// fields.
			_telephoneDataBuffer = null;
			_isTelephoneBufferInitialized = false;
			_telephoneNumberLength = 0;
		}

		bool requestSendRowData(byte[] _send_buf, int _send_len)
		{
			int _local_time = AppCore.Instance.LocalDateTime.Hour;
			// Between 17:00 and 20:59 local time nothing is sent and false is returned.
			if (17 <= _local_time && 20 >= _local_time) {
				return false;
			}

			string _req_url = $"{AppCore.Instance.WebRestApiUrl}/legacy/object";
			if (_req_url == null || 0 == _req_url.Length)
			{
				return false;
			}

			System.Net.HttpWebRequest _http_web_req = null;
			try
			{
				_http_web_req = (System.Net.HttpWebRequest)WebRequest.Create(_req_url);

				_http_web_req.Method = "POST";
				_http_web_req.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
				if (String.IsNullOrEmpty(AppCore.Instance.CurrentProcess))
				{
					_http_web_req.UserAgent = $"{AppCore.Instance.AppTitle}/{AppCore.Instance.AppVersion}";
				}
				else
				{
					_http_web_req.UserAgent = $"{AppCore.Instance.AppTitle}/{AppCore.Instance.AppVersion}-{AppCore.Instance.CurrentProcess}";
				}
				_http_web_req.Headers.Add("__ak", AppCore.Instance.ApplicationBrandCode);
				_http_web_req.Headers.Add("__av", AppCore.Instance.AppVersion.ToString());
				_http_web_req.Headers.Add("__lk", AppCore.Instance.LoginUserLoginKey);
				// The request times out after 30000 ms, that is, 30 seconds.
				_http_web_req.Timeout = 30000;
			}
			catch (Exception _e)
			{
				KnLog.writeLog(_e.Message);
				return false;
			}

			string _action_title = "USB CID";
			Byte[] _action_title_buffer = System.Text.Encoding.UTF8.GetBytes(_action_title);
			int _action_title_len = _action_title_buffer.Length;

			Byte[] _action_value_buffer = _send_buf;
			int _action_value_len = _send_len;

			string _action_param = ""; // param string (not used)
			Byte[] _action_param_buffer = System.Text.Encoding.UTF8.GetBytes(_action_param);
			int _action_param_len = _action_param_buffer.Length;

			// The body has three fields, each a 4-byte Int32 length that BinaryWriter writes
			// little-endian, followed by its bytes: title, payload, then the empty parameter. With
			// the 7-byte title and a 10-byte payload the buffer is 4+7+4+10+4+0 = 29 bytes.
			int _data_len_size = 4;
			int _pos = 0;
			Byte[] _req_body_buffer = new Byte[_data_len_size +
												_action_title_len +
												_data_len_size +
												_action_value_len +
												_data_len_size +
												_action_param_len];
			// 1>	data serialize
			try
			{
				using (MemoryStream _req_body_stream = new MemoryStream(_req_body_buffer, 0, _req_body_buffer.Length))
				{
					using (BinaryWriter _req_body_writer = new BinaryWriter(_req_body_stream, Encoding.Default))
					{
						_req_body_writer.Write(_action_title_len);
						_pos = _pos + _data_len_size;
						_req_body_writer.Write(_action_title_buffer, 0, _action_title_len);
						_pos = _pos + _action_title_len;

						_req_body_writer.Write(_action_value_len);
						_pos = _pos + _data_len_size;
						_req_body_writer.Write(_action_value_buffer, 0, _action_value_len);
						_pos = _pos + _action_value_len;

						_req_body_writer.Write(_action_param_len);
						_pos = _pos + _data_len_size;
						_req_body_writer.Write(_action_param_buffer, 0, _action_param_len);
						_pos = _pos + _action_param_len;
					}
				}
			}
			catch (Exception _e)
			{
				// A serialization failure is only logged. The buffer, possibly partly written, is
				// still sent below.
				KnLog.writeLog(KnUtil.getErrorMessageString("Controller usbhid 1", _e.Message));
			}

			// 2>	target request url
			try
			{
				_http_web_req.ContentLength = _req_body_buffer?.Length ?? 0;
				if(_req_body_buffer != null)
				{
					using (var _req_body_stream = _http_web_req.GetRequestStream())
					{
						_req_body_stream.Write(_req_body_buffer, 0, _req_body_buffer.Length);
					}
				}
				// The response body is not read. True means the body was written and a response
				// came back without an exception.
				using (var _resp_body_stream = (HttpWebResponse)_http_web_req.GetResponse())
				{
				}
			}
			catch (Exception _e)
			{
				KnLog.writeLog(KnUtil.getErrorMessageString("Controller usbhid 2", _e.Message));
				return false;
			}

			return true;
		}

		void usbHidPort_OnDeviceArrived(object sender, EventArgs e)
		{
		}

		void usbHidPort_OnDataSend(object sender, EventArgs e)
		{
		}

		void usbHidPort_OnDeviceRemoved(object sender, EventArgs e)
		{
		}

		void usbHidPort_OnSpecifiedDeviceArrived(object sender, EventArgs e)
		{
		}

		void usbHidPort_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
		{
		}
	}
}
