// Stand-in for the agency's servers (REST API, map search, sync server), which can't be had here.
// HTTP side on 127.0.0.1:
//   GET /rest/where?uak=...        tenant lookup (csp_Tenant_Where); empty b_rest/b_files/b_remote get this server's address
//   GET|POST /legacy/object        header __pr names a csp_* procedure, run with the request's values; first row as JSON
//   GET /map/search?type=Address|Keyword|Coord&x=&y=&query=&road=   rows of table map_address as a JSON array
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using MySqlConnector;

namespace BelleNor.Backend;

public sealed class HttpServer
{
    const int MAP_LIMIT = 30;

    readonly Database m_db;
    readonly string m_base_url;
    readonly HttpListener m_listener = new();

    static readonly JsonWriterOptions JSON_OPTIONS = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public HttpServer(Database _db, int _port)
    {
        m_db = _db;
        m_base_url = $"http://127.0.0.1:{_port}";
        m_listener.Prefixes.Add($"http://127.0.0.1:{_port}/");
        m_listener.Prefixes.Add($"http://localhost:{_port}/");   // same loopback address, asked for by name
    }

    public void Start()
    {
        m_listener.Start();
        _ = Task.Run(AcceptLoopAsync);
        Log.Line($"HTTP listening on {m_base_url}/");
    }

    public void Stop()
    {
        try { m_listener.Stop(); m_listener.Close(); } catch (ObjectDisposedException) { }
    }

    async Task AcceptLoopAsync()
    {
        while (m_listener.IsListening)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = await m_listener.GetContextAsync();
            }
            catch (Exception) when (!m_listener.IsListening)
            {
                return;
            }
            catch (HttpListenerException ex)
            {
                Log.Line("HTTP accept error: " + ex.Message);
                continue;
            }
            _ = Task.Run(() => HandleAsync(ctx));
        }
    }

    async Task HandleAsync(HttpListenerContext _ctx)
    {
        var watch = Stopwatch.StartNew();
        HttpListenerRequest req = _ctx.Request;
        string path = req.Url?.AbsolutePath.TrimEnd('/') ?? "";
        if (path.StartsWith("/billing/", StringComparison.OrdinalIgnoreCase)) { await BillingRoutes.HandleAsync(m_db, _ctx, path); return; }
        if (path.StartsWith("/files/", StringComparison.OrdinalIgnoreCase)) { await ServeFileAsync(_ctx, path); return; }
        string detail = "";
        int status = 200;
        byte[] body;
        try
        {
            switch (path.ToLowerInvariant())
            {
                case "/rest/where":
                    detail = "csp_Tenant_Where";
                    body = await RestWhereAsync(req);
                    break;
                case "/legacy/object":
                    detail = req.Headers["__pr"] ?? "";
                    body = await LegacyObjectAsync(req, detail);
                    break;
                case "/map/search":
                    detail = req.QueryString["type"] ?? "";
                    body = await MapSearchAsync(req);
                    break;
                case string p when p.StartsWith("/baemin/"):
                    detail = "baemin";
                    body = await BaeminRoutes.HandleAsync(m_db, req, p);
                    break;
                case string p when p.StartsWith("/identity/"):
                    detail = "identity";
                    body = await IdentityRoutes.HandleAsync(m_db, req, p);
                    break;
                default:
                    status = 404;
                    body = ErrorJson("not found: " + path);
                    break;
            }
        }
        catch (Exception ex)
        {
            status = ex is BackendException && path.Equals("/map/search", StringComparison.OrdinalIgnoreCase) ? 400 : 500;
            detail += (detail.Length > 0 ? " " : "") + "error: " + ex.Message;
            body = ErrorJson(ex.Message);
        }

        try
        {
            HttpListenerResponse res = _ctx.Response;
            res.StatusCode = status;
            res.ContentType = "application/json; charset=utf-8";
            res.ContentLength64 = body.Length;
            await res.OutputStream.WriteAsync(body);
            res.Close();
        }
        catch (Exception ex) when (ex is HttpListenerException or IOException or ObjectDisposedException)
        {
            detail += " (reply failed: " + ex.Message + ")";
        }
        // the query string is left out of the log: it may carry a password
        Log.Line($"HTTP {req.HttpMethod} {path} {detail} -> {status} ({watch.ElapsedMilliseconds} ms)");
    }

    // ---- /files/... (b_files: the update's setup program) : files under stubs/Backend/files ---------------------------

    static readonly string FilesRoot = Path.GetFullPath(Environment.GetEnvironmentVariable("BACKEND_FILES")
        ?? Path.Combine(AppContext.BaseDirectory, "..", "..", "files"));

    static async Task ServeFileAsync(HttpListenerContext _ctx, string _path)
    {
        string file = Path.GetFullPath(Path.Combine(FilesRoot, Uri.UnescapeDataString(_path.Substring("/files/".Length))));
        HttpListenerResponse res = _ctx.Response;
        if (file.StartsWith(FilesRoot + Path.DirectorySeparatorChar) && File.Exists(file))
        {
            byte[] data = await File.ReadAllBytesAsync(file);
            res.ContentType = "application/octet-stream";
            res.ContentLength64 = data.Length;
            await res.OutputStream.WriteAsync(data);
        }
        else
        {
            res.StatusCode = 404;
        }
        res.Close();
        Log.Line($"HTTP {_ctx.Request.HttpMethod} {_path} -> {res.StatusCode}");
    }

    // ---- /rest/where -------------------------------------------------------------------------------------------------

    async Task<byte[]> RestWhereAsync(HttpListenerRequest _req)
    {
        var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        ParseUrlEncoded(_req.Url?.Query, values);
        List<KeyValuePair<string, object?>>? row = await m_db.CallFirstRowAsync("csp_Tenant_Where", values);
        if (row != null)
        {
            FillAddress(row, "b_rest", m_base_url);
            FillAddress(row, "b_files", m_base_url + "/files");
            FillAddress(row, "b_remote", m_base_url);
        }
        return RowJson(row);
    }

    static void FillAddress(List<KeyValuePair<string, object?>> _row, string _column, string _address)
    {
        int i = _row.FindIndex(kv => kv.Key.Equals(_column, StringComparison.OrdinalIgnoreCase));
        if (i < 0)
        {
            _row.Add(new(_column, _address));
        }
        else if (string.IsNullOrWhiteSpace(Convert.ToString(_row[i].Value, CultureInfo.InvariantCulture)))
        {
            _row[i] = new(_row[i].Key, _address);
        }
    }

    // ---- /legacy/object ----------------------------------------------------------------------------------------------

    async Task<byte[]> LegacyObjectAsync(HttpListenerRequest _req, string _proc)
    {
        if (string.IsNullOrWhiteSpace(_proc))
        {
            throw new BackendException("header __pr (procedure name) is missing");
        }

        var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // headers first: a value named in the query string or the form wins
        AddHeader(_req, "__ak", "app_key", values);
        AddHeader(_req, "__lk", "login_key", values);
        AddHeader(_req, "__av", "app_version", values);
        ParseUrlEncoded(_req.Url?.Query, values);
        if (_req.HasEntityBody && (_req.ContentType ?? "").Contains("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
        {
            using var reader = new StreamReader(_req.InputStream, Encoding.UTF8);
            ParseUrlEncoded(await reader.ReadToEndAsync(), values);
        }

        return RowJson(await m_db.CallFirstRowAsync(_proc.Trim(), values));
    }

    static void AddHeader(HttpListenerRequest _req, string _header, string _name, Dictionary<string, string> _values)
    {
        string? v = _req.Headers[_header];
        if (v != null)
        {
            _values[_name] = v;
        }
    }

    /// <summary>name=value&amp;... (UTF-8, '+' = space) into _values; a later name replaces an earlier one.</summary>
    internal static void ParseUrlEncoded(string? _text, Dictionary<string, string> _values)
    {
        if (string.IsNullOrEmpty(_text))
        {
            return;
        }
        foreach (string pair in _text.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            string name = WebUtility.UrlDecode(eq < 0 ? pair : pair[..eq]);
            string value = eq < 0 ? "" : WebUtility.UrlDecode(pair[(eq + 1)..]);
            if (name.Length > 0)
            {
                _values[name] = value;
            }
        }
    }

    // ---- /map/search -------------------------------------------------------------------------------------------------

    async Task<byte[]> MapSearchAsync(HttpListenerRequest _req)
    {
        var q = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        ParseUrlEncoded(_req.Url?.Query, q);
        string type = q.GetValueOrDefault("type", "").Trim();
        double x = ParseDouble(q.GetValueOrDefault("x"));
        double y = ParseDouble(q.GetValueOrDefault("y"));
        string query = q.GetValueOrDefault("query", "").Trim();
        string road = q.GetValueOrDefault("road", "").Trim();
        bool hasCenter = x != 0 || y != 0;

        string where;
        string order = hasCenter ? "(m.x - @x) * (m.x - @x) + (m.y - @y) * (m.y - @y), m.address" : "m.address, m.name";
        int limit = MAP_LIMIT;
        switch (type.ToLowerInvariant())
        {
            case "address":
                // the text in the lot-number or road-name address, or the road-name address given apart
                if (query.Length == 0 && road.Length == 0) return Encoding.UTF8.GetBytes("[]");
                where = "((@q <> '' AND (m.address LIKE @like OR m.road_address LIKE @like)) OR (@road <> '' AND m.road_address LIKE @road_like))";
                break;
            case "keyword":
                if (query.Length == 0) return Encoding.UTF8.GetBytes("[]");
                where = "(m.name LIKE @like OR m.address LIKE @like OR m.road_address LIKE @like)";
                break;
            case "coord":
                // the place nearest to the point
                if (!hasCenter) throw new BackendException("type=Coord needs x and y");
                where = "1 = 1";
                limit = 1;
                break;
            default:
                throw new BackendException("type must be Address, Keyword or Coord");
        }

        await using MySqlConnection conn = await m_db.OpenAsync();
        await using var cmd = new MySqlCommand(
            $"SELECT m.x, m.y, m.address, m.road_address, m.name FROM map_address m WHERE {where} ORDER BY {order} LIMIT {limit}", conn);
        cmd.Parameters.AddWithValue("@x", x);
        cmd.Parameters.AddWithValue("@y", y);
        cmd.Parameters.AddWithValue("@q", query);
        cmd.Parameters.AddWithValue("@like", "%" + EscapeLike(query) + "%");
        cmd.Parameters.AddWithValue("@road", road);
        cmd.Parameters.AddWithValue("@road_like", "%" + EscapeLike(road) + "%");

        using var ms = new MemoryStream();
        using (var w = new Utf8JsonWriter(ms, JSON_OPTIONS))
        {
            w.WriteStartArray();
            await using MySqlDataReader r = await cmd.ExecuteReaderAsync();
            while (await r.ReadAsync())
            {
                w.WriteStartObject();
                w.WriteNumber("x", r.IsDBNull(0) ? 0 : Convert.ToDouble(r.GetValue(0), CultureInfo.InvariantCulture));
                w.WriteNumber("y", r.IsDBNull(1) ? 0 : Convert.ToDouble(r.GetValue(1), CultureInfo.InvariantCulture));
                w.WriteString("address", r.IsDBNull(2) ? "" : r.GetString(2));
                w.WriteString("road_address", r.IsDBNull(3) ? "" : r.GetString(3));
                w.WriteString("name", r.IsDBNull(4) ? "" : r.GetString(4));
                w.WriteEndObject();
            }
            w.WriteEndArray();
        }
        return ms.ToArray();
    }

    static double ParseDouble(string? _text) =>
        double.TryParse(_text, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) && double.IsFinite(d) ? d : 0;

    static string EscapeLike(string _text) => _text.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");

    // ---- JSON --------------------------------------------------------------------------------------------------------

    static byte[] RowJson(List<KeyValuePair<string, object?>>? _row) =>
        JsonObject(w =>
        {
            foreach (var (name, value) in _row ?? [])
            {
                w.WritePropertyName(name);
                WriteValue(w, value);
            }
        });

    static void WriteValue(Utf8JsonWriter _w, object? _value)
    {
        switch (_value)
        {
            case null or DBNull: _w.WriteNullValue(); break;
            case string s: _w.WriteStringValue(s); break;
            case bool b: _w.WriteBooleanValue(b); break;
            case sbyte or byte or short or ushort or int or uint or long: _w.WriteNumberValue(Convert.ToInt64(_value, CultureInfo.InvariantCulture)); break;
            case ulong u: _w.WriteNumberValue(u); break;
            case float or double:
                double d = Convert.ToDouble(_value, CultureInfo.InvariantCulture);
                if (double.IsFinite(d)) _w.WriteNumberValue(d); else _w.WriteNullValue();
                break;
            case decimal m: _w.WriteNumberValue(m); break;
            case DateTime dt: _w.WriteStringValue(dt.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)); break;
            case DateOnly date: _w.WriteStringValue(date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)); break;
            case byte[] bytes: _w.WriteBase64StringValue(bytes); break;
            default: _w.WriteStringValue(Convert.ToString(_value, CultureInfo.InvariantCulture)); break;
        }
    }

    static byte[] ErrorJson(string _message) =>
        JsonObject(w => { w.WriteNumber("ret_cd", -1); w.WriteString("ret_msg", _message); });

    /// <summary>One JSON object, its members written by _write.</summary>
    internal static byte[] JsonObject(Action<Utf8JsonWriter> _write)
    {
        using var ms = new MemoryStream();
        using (var w = new Utf8JsonWriter(ms, JSON_OPTIONS))
        {
            w.WriteStartObject();
            _write(w);
            w.WriteEndObject();
        }
        return ms.ToArray();
    }
}
