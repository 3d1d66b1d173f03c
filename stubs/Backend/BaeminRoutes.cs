// Stand-in for the agency's servers (REST API, map search, sync server), which can't be had here.
// Baemin (배달의민족) order relay the client's ControllerExternApiBaemin talks to (in reality a vendor DLL / API).
// A shop links with its link key (shop_user.baemin_dll_link_key, given to the client at login). Orders live in
// memory until the server stops; every order and every status change gets the next sequence number of its link key.
// Client side (form values; answers are JSON with resultCode "0000" = OK, else resultCode + resultMessage):
//   POST /baemin/connect     link_key                     → {resultCode, resultMessage, lastSeq}   (9001 unknown key)
//   GET  /baemin/orders?link_key=&after=<seq>             → {resultCode, lastSeq, orders:[{seq, order_no, status,
//        phone, address, road_address, address_detail, x, y, cost, pay_type, memo, order_datetime}],
//        changes:[{seq, order_no, status}]}   (9002 when the key is not connected)
//   POST /baemin/status      link_key, order_no, delivery_status, rider_key, rider_name, eta → {resultCode, resultMessage}
//   POST /baemin/disconnect  link_key                     → {resultCode, resultMessage}
// "Baemin" side, to bring an order in (tests, or by hand with curl):
//   POST /baemin/order       link_key, [order_no], phone, address, road_address, address_detail, x, y, cost,
//                            pay_type (0 현금, 1 카드, 2 선결제), memo  → {resultCode, order_no, seq}
//   POST /baemin/order/status link_key, order_no, status (e.g. 9 = cancelled) → {resultCode, seq}
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Json;
using MySqlConnector;

namespace BelleNor.Backend;

public static class BaeminRoutes
{
    const string RESULT_SUCCESS = "0000";
    const string RESULT_UNKNOWN_KEY = "9001";
    const string RESULT_NOT_CONNECTED = "9002";
    const string RESULT_BAD_REQUEST = "9003";
    const string RESULT_UNKNOWN_ORDER = "9004";

    sealed class Order
    {
        public long Seq;
        public string OrderNo = "";
        public int Status;
        public string Phone = "", Address = "", RoadAddress = "", AddressDetail = "", Memo = "";
        public double X, Y;
        public int Cost, PayType;
        public DateTime OrderDateTime;
    }

    sealed class Change(long _seq, string _order_no, int _status)
    {
        public long Seq { get; } = _seq;
        public string OrderNo { get; } = _order_no;
        public int Status { get; } = _status;
    }

    sealed class Link
    {
        public readonly object Lock = new();
        public long LastSeq;
        public bool Connected;
        public readonly List<Order> Orders = new();
        public readonly List<Change> Changes = new();
    }

    static readonly ConcurrentDictionary<string, Link> s_links = new();

    /// <summary>Answers /baemin/... (_path in lower case); other paths are a BackendException.</summary>
    public static async Task<byte[]> HandleAsync(Database _db, HttpListenerRequest _req, string _path)
    {
        var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        HttpServer.ParseUrlEncoded(_req.Url?.Query, values);
        if (_req.HasEntityBody)
        {
            using var reader = new StreamReader(_req.InputStream, Encoding.UTF8);
            HttpServer.ParseUrlEncoded(await reader.ReadToEndAsync(), values);
        }
        string linkKey = Get(values, "link_key");
        bool post = _req.HttpMethod.Equals("POST", StringComparison.OrdinalIgnoreCase);

        switch (_path.TrimEnd('/'))
        {
            case "/baemin/connect" when post:
                return await ConnectAsync(_db, linkKey);
            case "/baemin/disconnect" when post:
                if (s_links.TryGetValue(linkKey, out Link? gone))
                {
                    lock (gone.Lock) { gone.Connected = false; }
                }
                return Answer(RESULT_SUCCESS, "연결을 끊었습니다.", null);
            case "/baemin/orders":
                return Orders(linkKey, Get(values, "after"));
            case "/baemin/status" when post:
                return DeliveryStatus(linkKey, values);
            case "/baemin/order" when post:
                return await NewOrderAsync(_db, linkKey, values);
            case "/baemin/order/status" when post:
                return OrderStatus(linkKey, Get(values, "order_no"), Get(values, "status"));
            default:
                throw new BackendException("not found: " + _req.HttpMethod + " " + _path);
        }
    }

    static async Task<byte[]> ConnectAsync(Database _db, string _link_key)
    {
        if (!await IsLinkKeyAsync(_db, _link_key))
        {
            return Answer(RESULT_UNKNOWN_KEY, "등록되지 않은 배민 연동키입니다.", null);
        }
        Link link = s_links.GetOrAdd(_link_key, _ => new Link());
        long lastSeq;
        lock (link.Lock)
        {
            link.Connected = true;
            lastSeq = link.LastSeq;
        }
        return Answer(RESULT_SUCCESS, "연결되었습니다.", w => w.WriteNumber("lastSeq", lastSeq));
    }

    static byte[] Orders(string _link_key, string _after)
    {
        if (!s_links.TryGetValue(_link_key, out Link? link) || !link.Connected)
        {
            return Answer(RESULT_NOT_CONNECTED, "연결되지 않은 연동키입니다.", null);
        }
        long after = long.TryParse(_after, out long a) ? a : 0;
        lock (link.Lock)
        {
            return Answer(RESULT_SUCCESS, "", w =>
            {
                w.WriteNumber("lastSeq", link.LastSeq);
                w.WriteStartArray("orders");
                foreach (Order o in link.Orders.Where(o => o.Seq > after))
                {
                    w.WriteStartObject();
                    w.WriteNumber("seq", o.Seq);
                    w.WriteString("order_no", o.OrderNo);
                    w.WriteNumber("status", o.Status);
                    w.WriteString("phone", o.Phone);
                    w.WriteString("address", o.Address);
                    w.WriteString("road_address", o.RoadAddress);
                    w.WriteString("address_detail", o.AddressDetail);
                    w.WriteNumber("x", o.X);
                    w.WriteNumber("y", o.Y);
                    w.WriteNumber("cost", o.Cost);
                    w.WriteNumber("pay_type", o.PayType);
                    w.WriteString("memo", o.Memo);
                    w.WriteString("order_datetime", o.OrderDateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                    w.WriteEndObject();
                }
                w.WriteEndArray();
                w.WriteStartArray("changes");
                foreach (Change c in link.Changes.Where(c => c.Seq > after))
                {
                    w.WriteStartObject();
                    w.WriteNumber("seq", c.Seq);
                    w.WriteString("order_no", c.OrderNo);
                    w.WriteNumber("status", c.Status);
                    w.WriteEndObject();
                }
                w.WriteEndArray();
            });
        }
    }

    static byte[] DeliveryStatus(string _link_key, Dictionary<string, string> _values)
    {
        if (!s_links.TryGetValue(_link_key, out Link? link) || !link.Connected)
        {
            return Answer(RESULT_NOT_CONNECTED, "연결되지 않은 연동키입니다.", null);
        }
        string orderNo = Get(_values, "order_no");
        lock (link.Lock)
        {
            if (!link.Orders.Any(o => o.OrderNo == orderNo))
            {
                return Answer(RESULT_UNKNOWN_ORDER, "주문을 찾을 수 없습니다.", null);
            }
        }
        Log.Line($"baemin delivery status {orderNo} -> {Get(_values, "delivery_status")}");
        return Answer(RESULT_SUCCESS, "전달되었습니다.", null);
    }

    static async Task<byte[]> NewOrderAsync(Database _db, string _link_key, Dictionary<string, string> _values)
    {
        if (!await IsLinkKeyAsync(_db, _link_key))
        {
            return Answer(RESULT_UNKNOWN_KEY, "등록되지 않은 배민 연동키입니다.", null);
        }
        string phone = Get(_values, "phone");
        if (phone.Length == 0 || (Get(_values, "address").Length == 0 && Get(_values, "road_address").Length == 0))
        {
            return Answer(RESULT_BAD_REQUEST, "전화번호와 주소가 필요합니다.", null);
        }
        Link link = s_links.GetOrAdd(_link_key, _ => new Link());
        Order order;
        lock (link.Lock)
        {
            string orderNo = Get(_values, "order_no");
            if (orderNo.Length == 0)
            {
                orderNo = $"B{DateTime.Now:yyMMdd}{link.Orders.Count + 1:D4}";
            }
            if (link.Orders.Any(o => o.OrderNo == orderNo))
            {
                return Answer(RESULT_BAD_REQUEST, "이미 있는 주문번호입니다.", null);
            }
            order = new Order
            {
                Seq = ++link.LastSeq,
                OrderNo = orderNo,
                Phone = phone,
                Address = Get(_values, "address"),
                RoadAddress = Get(_values, "road_address"),
                AddressDetail = Get(_values, "address_detail"),
                X = GetDouble(_values, "x"),
                Y = GetDouble(_values, "y"),
                Cost = GetInt(_values, "cost"),
                PayType = GetInt(_values, "pay_type"),
                Memo = Get(_values, "memo"),
                OrderDateTime = DateTime.Now,
            };
            link.Orders.Add(order);
        }
        return Answer(RESULT_SUCCESS, "주문이 등록되었습니다.", w =>
        {
            w.WriteString("order_no", order.OrderNo);
            w.WriteNumber("seq", order.Seq);
        });
    }

    static byte[] OrderStatus(string _link_key, string _order_no, string _status)
    {
        if (!s_links.TryGetValue(_link_key, out Link? link))
        {
            return Answer(RESULT_UNKNOWN_KEY, "등록되지 않은 배민 연동키입니다.", null);
        }
        if (!int.TryParse(_status, out int status))
        {
            return Answer(RESULT_BAD_REQUEST, "상태값이 올바르지 않습니다.", null);
        }
        long seq;
        lock (link.Lock)
        {
            Order? order = link.Orders.FirstOrDefault(o => o.OrderNo == _order_no);
            if (order == null)
            {
                return Answer(RESULT_UNKNOWN_ORDER, "주문을 찾을 수 없습니다.", null);
            }
            order.Status = status;
            seq = ++link.LastSeq;
            link.Changes.Add(new Change(seq, _order_no, status));
        }
        return Answer(RESULT_SUCCESS, "", w => w.WriteNumber("seq", seq));
    }

    /// <summary>A link key belongs to a shop user in use (shop_user.baemin_dll_link_key, never the empty key).</summary>
    static async Task<bool> IsLinkKeyAsync(Database _db, string _link_key)
    {
        if (string.IsNullOrWhiteSpace(_link_key))
        {
            return false;
        }
        await using MySqlConnection conn = await _db.OpenAsync();
        await using var cmd = new MySqlCommand(
            "SELECT COUNT(*) FROM shop_user su WHERE su.baemin_dll_link_key = @key AND su.state_cd = 1", conn);
        cmd.Parameters.AddWithValue("@key", _link_key);
        return Convert.ToInt64(await cmd.ExecuteScalarAsync()) > 0;
    }

    static byte[] Answer(string _code, string _message, Action<Utf8JsonWriter>? _more) =>
        HttpServer.JsonObject(w =>
        {
            w.WriteString("resultCode", _code);
            w.WriteString("resultMessage", _message);
            _more?.Invoke(w);
        });

    static string Get(Dictionary<string, string> _values, string _key) =>
        _values.TryGetValue(_key, out string? v) ? v.Trim() : "";

    static int GetInt(Dictionary<string, string> _values, string _key) =>
        int.TryParse(Get(_values, _key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : 0;

    static double GetDouble(Dictionary<string, string> _values, string _key) =>
        double.TryParse(Get(_values, _key), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0;
}
