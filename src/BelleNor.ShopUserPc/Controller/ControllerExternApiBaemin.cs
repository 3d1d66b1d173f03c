/*
 * Connects to an HTTP relay under AppCore's REST API URL and polls it on a background thread,
 * turning new orders into ObjOrder objects for one callback and passing status changes to another.
 * startExternApiConnection posts /connect and launches pollLoop; stopExternApiConnection signals
 * m_stop_event, joins the thread and posts /disconnect. The poll thread only ever raises
 * m_last_seq and sends it as 'after' on each poll. Every call goes through request, which returns
 * parsed JSON or null.
 */
namespace BelleNor.ShopUserPc.Controller
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Threading;
	using Newtonsoft.Json.Linq;
	using Lanlabex.Utility;
	using Snc.PcLibrary;
	using BelleNor.ShopUserPc.AppMain;
	using BelleNor.ShopUserPc.Object;

	/// <summary>
	/// 배달의민족 주문중계 연동 (연동키 = 로그인 정보의 baemin_dll_link_key)
	/// - startExternApiConnection : 중계 서버에 연결 확인 후 주문 수신 쓰레드 시작
	/// - 새 주문 : callback_order_new(ObjOrder), 주문 상태 변경 : callback_order_change(주문번호, 상태)
	/// - 배달 상태 전달 : sendUpdateDeliveryStatus
	/// 중계 서버 주소 : {apiUrl}/baemin/... (connect, orders, status, disconnect)
	/// </summary>
	public class ControllerExternApiBaemin
	{
		/// <summary>
		/// Returns false when the receiver did not take the order; processOrders only logs that and
		/// still moves the sequence past it.
		/// </summary>
		public delegate bool CallbackOrderNew(ObjOrder _new_order);
		public delegate void CallbackOrderChange(string _order_no, int _order_status);

		public const string RESULT_SUCCESS = "0000";
		public const string EXTERN_CODE = "BaeminApi";
		/// <summary>
		/// Prefixed to the relay order number for extern_data_string, so order_no "123" becomes
		/// "BM-123".
		/// </summary>
		public const string ORDER_NUM_HEAD_TEXT = "BM-";
		private const int POLL_INTERVAL_MS = 3000;
		/// <summary>
		/// Used for both Timeout and ReadWriteTimeout; stopExternApiConnection joins for this plus
		/// 1000, i.e. 11000 ms, so a poll blocked in request can still finish.
		/// </summary>
		private const int HTTP_TIMEOUT_MS = 10000;

		private readonly object m_lock = new object();
		private readonly CallbackOrderNew m_callback_order_new;
		private readonly CallbackOrderChange m_callback_order_change;

		private Thread m_poll_thread = null;
		/// <summary>
		/// Volatile because the poll thread reads it while start and stop write it under m_lock,
		/// and pollLoop clears it without the lock after a failed poll.
		/// </summary>
		private volatile bool m_is_start = false;
		private string m_link_key = "";
		private long m_last_seq = 0;
		/// <summary>
		/// Auto-reset: Set in stop wakes the WaitOne in pollLoop at once. If no loop consumed a
		/// previous Set, it stays signalled, which is why start calls Reset before launching a new
		/// thread.
		/// </summary>
		private readonly AutoResetEvent m_stop_event = new AutoResetEvent(false);

		/// <summary>연결되어 주문을 받는 중인지</summary>
		public bool IsStart
		{
			get { return m_is_start; }
		}

		public string LastErrorMessage { get; private set; } = "";


		public ControllerExternApiBaemin(CallbackOrderNew _callback_order_new, CallbackOrderChange _callback_order_change)
		{
			m_callback_order_new = _callback_order_new;
			m_callback_order_change = _callback_order_change;
		}


		/// <summary>
		/// Trailing slashes are trimmed so a base ending in '/' does not give '//baemin'; a null
		/// base yields just "/baemin".
		/// </summary>
		private static string RelayUrl
		{
			get { return (AppCore.Instance.WebRestApiUrl ?? "").TrimEnd('/') + "/baemin"; }
		}


		/// <summary>
		/// 연동키로 중계 서버에 연결하고 주문 수신을 시작한다
		/// </summary>
		public bool startExternApiConnection(string _link_key)
		{
			// The /connect request runs while holding the lock, so a concurrent start or stop
			// waits up to the HTTP timeout.
			lock (m_lock)
			{
				if (m_is_start)
					return true;

				if (String.IsNullOrWhiteSpace(_link_key))
				{
					LastErrorMessage = "배민 연동키가 없습니다.";
					return false;
				}

				JObject answer = request("POST", "/connect", new Dictionary<string, string> { { "link_key", _link_key } });
				// A null answer from a network failure and any resultCode other than "0000" both
				// count as failure.
				if (!isSuccess(answer))
				{
					LastErrorMessage = getMessage(answer, "배민 연동 서버에 연결할 수 없습니다.");
					KnLog.writeLog("ControllerExternApiBaemin connect: " + LastErrorMessage);
					return false;
				}

				m_link_key = _link_key;
				// Starting point for polling; a missing lastSeq gives 0, so the first poll asks
				// for after=0.
				m_last_seq = answer.Value<long?>("lastSeq") ?? 0;
				m_stop_event.Reset();
				m_is_start = true;

				m_poll_thread = new Thread(pollLoop);
				m_poll_thread.IsBackground = true;
				m_poll_thread.Name = "ExternApiBaemin";
				m_poll_thread.Start();
				return true;
			}
		}


		/// <summary>
		/// 주문 수신 중지
		/// </summary>
		public void stopExternApiConnection()
		{
			Thread thread;
			string link_key;
			lock (m_lock)
			{
				// was_start decides whether /disconnect is sent: calling stop when never started,
				// or after pollLoop cleared m_is_start on a failed poll, sends nothing.
				bool was_start = m_is_start;
				m_is_start = false;
				thread = m_poll_thread;
				m_poll_thread = null;
				link_key = was_start ? m_link_key : "";
			}

			m_stop_event.Set();
			// Skipped when stop runs on the poll thread itself, for example from a callback, since
			// joining itself would only run out the timeout.
			if (null != thread && thread != Thread.CurrentThread)
				thread.Join(HTTP_TIMEOUT_MS + 1000);

			if (!String.IsNullOrEmpty(link_key))
				request("POST", "/disconnect", new Dictionary<string, string> { { "link_key", link_key } });
		}


		/// <summary>
		/// 배달 상태를 배민으로 전달
		/// </summary>
		public void sendUpdateDeliveryStatus(string _order_no, int _delivery_status, string _rider_key, string _rider_name, int _eta)
		{
			// Reads m_is_start and m_link_key without the lock and returns silently when not
			// connected or given no order number.
			if (!m_is_start || String.IsNullOrEmpty(_order_no))
				return;

			JObject answer = request("POST", "/status", new Dictionary<string, string>
			{
				{ "link_key", m_link_key },
				{ "order_no", _order_no },
				{ "delivery_status", _delivery_status.ToString(CultureInfo.InvariantCulture) },
				{ "rider_key", _rider_key ?? "" },
				{ "rider_name", _rider_name ?? "" },
				{ "eta", _eta.ToString(CultureInfo.InvariantCulture) },
			});

			if (!isSuccess(answer))
			{
				LastErrorMessage = getMessage(answer, "배민 배달상태 전달 실패");
				KnLog.writeLog(string.Format("ControllerExternApiBaemin status {0}: {1}", _order_no, LastErrorMessage));
			}
		}


		private void pollLoop()
		{
			while (m_is_start)
			{
				JObject answer = request("GET", "/orders?link_key=" + Uri.EscapeDataString(m_link_key) + "&after=" + m_last_seq.ToString(CultureInfo.InvariantCulture), null);
				// Re-checked because stop may have run during the request, which can take up to
				// 10000 ms; the answer is then dropped.
				if (!m_is_start)
					break;

				if (!isSuccess(answer))
				{
					// 연결 끊김 : FormMain 이 다시 연결한다
					LastErrorMessage = getMessage(answer, "배민 연동 서버 연결이 끊어졌습니다.");
					KnLog.writeLog("ControllerExternApiBaemin poll: " + LastErrorMessage);
					// Ends polling without touching m_poll_thread; a later stop then joins the
					// finished thread and skips /disconnect.
					m_is_start = false;
					break;
				}

				processOrders(answer["orders"] as JArray);
				processChanges(answer["changes"] as JArray);

				// Applied after the per-item seq values and only if larger, e.g. items up to 50
				// with lastSeq 48 leave m_last_seq at 50.
				long last_seq = answer.Value<long?>("lastSeq") ?? m_last_seq;
				if (last_seq > m_last_seq)
					m_last_seq = last_seq;

				// True when stop sets the event, ending the loop at once instead of after the 3000
				// ms wait.
				if (m_stop_event.WaitOne(POLL_INTERVAL_MS))
					break;
			}
		}


		private void processOrders(JArray _orders)
		{
			if (null == _orders)
				return;

			foreach (JToken item in _orders)
			{
				// Read before the try, so the sequence moves past an item even when conversion or
				// the callback throws, and that item is not fetched again.
				long seq = item.Value<long?>("seq") ?? 0;
				try
				{
					ObjOrder order = toOrder(item);
					if (null != m_callback_order_new && !m_callback_order_new(order))
						KnLog.writeLog(string.Format("ControllerExternApiBaemin order {0} not registered", order.extern_data_string));
				}
				catch (Exception ex)
				{
					KnLog.writeLog(KnUtil.getErrorMessageString("ControllerExternApiBaemin order", ex.Message));
				}

				if (seq > m_last_seq)
					m_last_seq = seq;
			}
		}


		private void processChanges(JArray _changes)
		{
			if (null == _changes)
				return;

			foreach (JToken item in _changes)
			{
				long seq = item.Value<long?>("seq") ?? 0;
				try
				{
					m_callback_order_change?.Invoke(item.Value<string>("order_no") ?? "", item.Value<int?>("status") ?? 0);
				}
				catch (Exception ex)
				{
					KnLog.writeLog(KnUtil.getErrorMessageString("ControllerExternApiBaemin change", ex.Message));
				}

				if (seq > m_last_seq)
					m_last_seq = seq;
			}
		}


		/// <summary>
		/// 중계 주문 → ObjOrder (pay_type : 0 현금, 1 카드, 2 선결제)
		/// </summary>
		private static ObjOrder toOrder(JToken _item)
		{
			ObjOrder order = new ObjOrder();
			string order_no = _item.Value<string>("order_no") ?? "";

			order.arv_person_tel_num = digitsOnly(_item.Value<string>("phone"));
			order.arv_locate_address = _item.Value<string>("address") ?? "";
			order.arv_locate_alternative_address = _item.Value<string>("road_address") ?? "";
			order.arv_locate_memo = _item.Value<string>("address_detail") ?? "";
			order.arv_locate_crypt_x = _item.Value<double?>("x") ?? 0;
			order.arv_locate_crypt_y = _item.Value<double?>("y") ?? 0;
			order.customer_cost = _item.Value<int?>("cost") ?? 0;
			order.customer_pay_type_cd = _item.Value<int?>("pay_type") ?? 0;
			order.memo = _item.Value<string>("memo") ?? "";

			DateTime order_datetime;
			// A missing or unparsable order_datetime falls back to AppCore's LocalDateTime instead
			// of failing.
			order.call_datetime = DateTime.TryParse(_item.Value<string>("order_datetime"), CultureInfo.InvariantCulture, DateTimeStyles.None, out order_datetime)
				? order_datetime : AppCore.Instance.LocalDateTime;

			order.extern_code = EXTERN_CODE;
			order.extern_data_string = ORDER_NUM_HEAD_TEXT + order_no;
			order.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_BAEMIN);
			return order;
		}


		private static string digitsOnly(string _phone)
		{
			if (String.IsNullOrEmpty(_phone))
				return "";
			StringBuilder digits = new StringBuilder();
			foreach (char c in _phone)
			{
				if (char.IsDigit(c))
					digits.Append(c);
			}
			return digits.ToString();
		}


		#region HTTP

		private static bool isSuccess(JObject _answer)
		{
			return null != _answer && RESULT_SUCCESS == (_answer.Value<string>("resultCode") ?? "");
		}

		private static string getMessage(JObject _answer, string _default)
		{
			string message = (null == _answer) ? null : _answer.Value<string>("resultMessage");
			return String.IsNullOrEmpty(message) ? _default : message;
		}

		/// <summary>
		/// 중계 서버 요청 (POST 는 form 값). 응답 JSON, 실패하면 null
		/// </summary>
		private JObject request(string _method, string _path, Dictionary<string, string> _form)
		{
			try
			{
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(RelayUrl + _path);
				req.Method = _method;
				req.Timeout = HTTP_TIMEOUT_MS;
				req.ReadWriteTimeout = HTTP_TIMEOUT_MS;
				req.Headers.Add("__ak", AppCore.Instance.ApplicationBrandCode ?? "");
				req.Headers.Add("__av", AppCore.Instance.AppVersion ?? "");
				req.Headers.Add("__lk", AppCore.Instance.LoginUserLoginKey ?? "");

				// GET calls pass null and send no body; a POST form {link_key: "a b"} is written
				// as "link_key=a%20b".
				if (null != _form)
				{
					StringBuilder body = new StringBuilder();
					foreach (KeyValuePair<string, string> kv in _form)
					{
						if (0 < body.Length)
							body.Append('&');
						body.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value ?? ""));
					}
					byte[] body_bytes = Encoding.UTF8.GetBytes(body.ToString());
					req.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
					req.ContentLength = body_bytes.Length;
					using (Stream stream = req.GetRequestStream())
					{
						stream.Write(body_bytes, 0, body_bytes.Length);
					}
				}

				using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
				using (StreamReader reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
				{
					return JObject.Parse(reader.ReadToEnd());
				}
			}
			catch (WebException ex) when (null != ex.Response)
			{
				try
				{
					using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
					{
						return JObject.Parse(reader.ReadToEnd());
					}
				}
				catch (Exception)
				{
					LastErrorMessage = ex.Message;
					return null;
				}
			}
			catch (Exception ex)
			{
				LastErrorMessage = ex.Message;
				KnLog.writeLog(KnUtil.getErrorMessageString("ControllerExternApiBaemin " + _path, ex.Message));
				return null;
			}
		}

		#endregion
	}
}
