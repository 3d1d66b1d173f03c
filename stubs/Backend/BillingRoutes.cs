// Stand-in for the agency's servers (REST API, map search, sync server), which can't be had here.
// Card billing (the card gateways and the card-charge guide page), under /billing/ on the stand-in's HTTP port:
//   POST /billing/kicc/easypay_request.aspx      KICC keyed-in card charge: form key (login key), rid (request id of
//        csp_PgCardPayRequestKicc_ObjSave), acd (agency code), tcd; header Authorization must be the client's key
//        (BILLING_KICC_AUTH, default YOUR_CARD_PAY_AUTH_KEY) → JSON {ret_cd ("0000" = approved), ret_msg, r_cno}
//   GET  /billing/pg/nicepay/  /billing/pg/danal/   web payment page (LoginKey, LoginType, ShopId, Amt): records a
//        pending (unpaid) payment and shows it; its button calls window.external.CloseFrom()
//   GET|HEAD /billing/guide/cardchargeguide.html    the card-charge guide; buttons call window.external.ConfirmCharge()
//        / CloseFrom()
// Every charge is declined / stays unpaid. Only a test's own call can approve one: POST /billing/test/approve with header
// X-Billing-Test-Secret equal to the environment variable BILLING_TEST_SECRET given at server start (the route does not
// exist when it is unset) and form fields pg=kicc|nicepay|danal, shop_id=N. kicc: the shop's next KICC request is
// approved; nicepay/danal: the shop's newest pending page payment is approved now, or, when there is none, the next page
// the shop opens. An approved charge adds the amount to the shop's cash (csp_CashPoint) and sends the shop a cash-move
// notice (company→shop message, job 305) — all in procs_settings.sql (sp_billing_*).
using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using MySqlConnector;

namespace BelleNor.Backend;

public static class BillingRoutes
{
    const string DEFAULT_KICC_AUTH = "YOUR_CARD_PAY_AUTH_KEY";
    const string TEST_SECRET_HEADER = "X-Billing-Test-Secret";
    const int MAX_BODY = 16 * 1024;

    static readonly string[] WEB_PGS = ["nicepay", "danal"];

    // approvals armed by the test call: (pg, shop_id) → how many of the next charges are approved
    static readonly ConcurrentDictionary<(string Pg, int Shop), int> s_armed = new();

    static string KiccAuth => Environment.GetEnvironmentVariable("BILLING_KICC_AUTH") is { Length: > 0 } s ? s : DEFAULT_KICC_AUTH;
    static string? TestSecret => Environment.GetEnvironmentVariable("BILLING_TEST_SECRET") is { Length: > 0 } s ? s : null;

    sealed record Reply(int Status, string ContentType, byte[] Body, string Detail);

    /// <summary>Answers a request whose path starts with /billing/ (writes the whole response and logs it).</summary>
    public static async Task HandleAsync(Database _db, HttpListenerContext _ctx, string _path)
    {
        HttpListenerRequest req = _ctx.Request;
        string path = _path.ToLowerInvariant();
        Reply reply;
        try
        {
            reply = path switch
            {
                "/billing/kicc/easypay_request.aspx" => await KiccAsync(_db, req),
                "/billing/pg/nicepay" or "/billing/pg/danal" => await WebPageAsync(_db, req, path["/billing/pg/".Length..]),
                "/billing/guide/cardchargeguide.html" => GuidePage(),
                "/billing/test/approve" => await TestApproveAsync(_db, req),
                _ => NotFound(_path),
            };
        }
        catch (Exception ex)
        {
            reply = new Reply(500, "application/json; charset=utf-8", HttpServer.JsonObject(w => { w.WriteString("ret_cd", "9999"); w.WriteString("ret_msg", ex.Message); }),
                              "error: " + ex.Message);
        }

        try
        {
            HttpListenerResponse res = _ctx.Response;
            res.StatusCode = reply.Status;
            res.ContentType = reply.ContentType;
            res.Headers["Cache-Control"] = "no-store";
            bool head = req.HttpMethod.Equals("HEAD", StringComparison.OrdinalIgnoreCase);
            res.ContentLength64 = head ? 0 : reply.Body.Length;
            if (!head)
            {
                await res.OutputStream.WriteAsync(reply.Body);
            }
            res.Close();
        }
        catch (Exception ex) when (ex is HttpListenerException or IOException or ObjectDisposedException)
        {
        }
        // the query string and the body are left out of the log: they carry the login key and card data
        Log.Line($"HTTP {req.HttpMethod} {_path} billing {reply.Detail} -> {reply.Status}");
    }

    static Reply NotFound(string _path) =>
        new(404, "application/json; charset=utf-8", HttpServer.JsonObject(w => { w.WriteString("ret_cd", "9404"); w.WriteString("ret_msg", "not found: " + _path); }), "not found");

    // ---- KICC -------------------------------------------------------------------------------------------------------

    static async Task<Reply> KiccAsync(Database _db, HttpListenerRequest _req)
    {
        if (!_req.HttpMethod.Equals("POST", StringComparison.OrdinalIgnoreCase))
        {
            return KiccAnswer(405, "9405", "POST 로만 요청할 수 있습니다.", "", "not POST");
        }
        if (!FixedEquals(_req.Headers["Authorization"] ?? "", KiccAuth))
        {
            return KiccAnswer(401, "9002", "결제 인증키가 올바르지 않습니다.", "", "bad Authorization");
        }

        Dictionary<string, string> form = await ReadFormAsync(_req);
        string key = form.GetValueOrDefault("key", "");
        long rid = ParseLong(form.GetValueOrDefault("rid"));
        int acd = (int)ParseLong(form.GetValueOrDefault("acd"), -1);
        string tcd = form.GetValueOrDefault("tcd", "");
        if (key.Length == 0 || rid <= 0)
        {
            return KiccAnswer(200, "9100", "결제 요청 값이 올바르지 않습니다.", "", "bad request");
        }

        await using MySqlConnection conn = await _db.OpenAsync();
        int shop = await SessionShopAsync(conn, key);
        bool approve = shop > 0 && TryConsumeArm("kicc", shop);

        await using var cmd = new MySqlCommand("sp_billing_kicc_pay", conn) { CommandType = CommandType.StoredProcedure };
        cmd.Parameters.AddWithValue("p_rid", rid);
        cmd.Parameters.AddWithValue("p_login_key", key);
        cmd.Parameters.AddWithValue("p_acd", acd);
        cmd.Parameters.AddWithValue("p_tcd", tcd);
        cmd.Parameters.AddWithValue("p_approve", approve ? 1 : 0);
        string cd = "9999", msg = "결제 처리 결과가 없습니다.", cno = "";
        await using (MySqlDataReader r = await cmd.ExecuteReaderAsync())
        {
            if (await r.ReadAsync())
            {
                cd = Convert.ToString(r["result_cd"], CultureInfo.InvariantCulture) ?? cd;
                msg = Convert.ToString(r["result_msg"], CultureInfo.InvariantCulture) ?? msg;
                cno = Convert.ToString(r["r_cno"], CultureInfo.InvariantCulture) ?? "";
            }
        }
        if (approve && cd != "0000")
        {
            Rearm("kicc", shop);   // the armed approval was not used (bad request): keep it for the next one
        }
        return KiccAnswer(200, cd, msg, cno, $"kicc rid={rid} shop={shop} -> {cd}");
    }

    static Reply KiccAnswer(int _status, string _cd, string _msg, string _cno, string _detail) =>
        new(_status, "application/json; charset=utf-8",
            HttpServer.JsonObject(w => { w.WriteString("ret_cd", _cd); w.WriteString("ret_msg", _msg); w.WriteString("r_cno", _cno); }), _detail);

    // ---- web payment pages (Nicepay / Danal) ------------------------------------------------------------------------

    static async Task<Reply> WebPageAsync(Database _db, HttpListenerRequest _req, string _pg)
    {
        var q = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        HttpServer.ParseUrlEncoded(_req.Url?.Query, q);
        string key = q.GetValueOrDefault("LoginKey", "");
        int shopArg = (int)ParseLong(q.GetValueOrDefault("ShopId"));
        long amount = ParseLong(q.GetValueOrDefault("Amt"));
        string pgName = _pg == "danal" ? "다날" : "나이스페이";

        await using MySqlConnection conn = await _db.OpenAsync();
        int shop = await SessionShopAsync(conn, key);
        bool approve = shop > 0 && shop == shopArg && TryConsumeArm(_pg, shop);

        await using var cmd = new MySqlCommand("sp_billing_web_open", conn) { CommandType = CommandType.StoredProcedure };
        cmd.Parameters.AddWithValue("p_pg", _pg);
        cmd.Parameters.AddWithValue("p_login_key", key);
        cmd.Parameters.AddWithValue("p_shop_id", shopArg);
        cmd.Parameters.AddWithValue("p_amount", amount);
        cmd.Parameters.AddWithValue("p_approve", approve ? 1 : 0);
        long payId = 0;
        int state = -1;
        string message = "", shopName = "";
        long balance = 0;
        await using (MySqlDataReader r = await cmd.ExecuteReaderAsync())
        {
            if (await r.ReadAsync())
            {
                payId = Convert.ToInt64(r["pay_id"], CultureInfo.InvariantCulture);
                state = Convert.ToInt32(r["state"], CultureInfo.InvariantCulture);
                message = Convert.ToString(r["message"], CultureInfo.InvariantCulture) ?? "";
                shopName = Convert.ToString(r["shop_name"], CultureInfo.InvariantCulture) ?? "";
                balance = Convert.ToInt64(r["point_amount"], CultureInfo.InvariantCulture);
            }
        }
        if (approve && state != 1)
        {
            Rearm(_pg, shop);
        }

        string title = $"{pgName} 카드결제";
        var body = new StringBuilder();
        body.Append("<h1>").Append(Html(title)).Append("</h1>");
        if (payId > 0)
        {
            body.Append("<table>")
                .Append("<tr><th>상점</th><td>").Append(Html(shopName)).Append("</td></tr>")
                .Append("<tr><th>결제번호</th><td id=\"pay_id\">").Append(payId).Append("</td></tr>")
                .Append("<tr><th>결제금액</th><td id=\"amount\">").Append(amount.ToString("#,0", CultureInfo.InvariantCulture)).Append("원</td></tr>")
                .Append("<tr><th>상태</th><td id=\"state\">").Append(state == 1 ? "승인" : "미결제").Append("</td></tr>")
                .Append("<tr><th>적립금 잔액</th><td>").Append(balance.ToString("#,0", CultureInfo.InvariantCulture)).Append("원</td></tr>")
                .Append("</table>");
        }
        body.Append("<p class=\"").Append(state == 1 ? "ok" : "fail").Append("\" id=\"message\">").Append(Html(message)).Append("</p>");
        if (state != 1)
        {
            body.Append("<p class=\"note\">이 결제창은 결제 대행 서비스의 대역입니다. 실제 카드 결제는 이루어지지 않습니다.</p>");
        }
        body.Append("<div class=\"buttons\"><button onclick=\"closeForm()\">닫기</button></div>");
        return new Reply(200, "text/html; charset=utf-8", Page(title, body.ToString()), $"{_pg} pay={payId} shop={shop} state={state}");
    }

    // ---- card-charge guide ------------------------------------------------------------------------------------------

    static Reply GuidePage()
    {
        const string body =
            "<h1>적립금 카드충전 안내</h1>" +
            "<ul>" +
            "<li>카드로 충전한 적립금은 배달 대행료 결제에만 사용할 수 있습니다.</li>" +
            "<li>배송료 외 다른 용도로 이용하면 법적 처벌을 받을 수 있습니다.</li>" +
            "<li>결제가 승인되면 적립금이 바로 충전되고, 적립금 이동 알림으로 알려 드립니다.</li>" +
            "<li>결제 취소는 대리점에 문의해 주세요.</li>" +
            "</ul>" +
            "<div class=\"buttons\"><button onclick=\"confirmCharge()\">충전하기</button> <button onclick=\"closeForm()\">닫기</button></div>";
        return new Reply(200, "text/html; charset=utf-8", Page("적립금 카드충전 안내", body), "guide");
    }

    static byte[] Page(string _title, string _body)
    {
        string html =
            "<!DOCTYPE html><html lang=\"ko\"><head><meta charset=\"utf-8\"><meta http-equiv=\"X-UA-Compatible\" content=\"IE=edge\">" +
            "<title>" + Html(_title) + "</title><style>" +
            "body{font-family:'맑은 고딕',sans-serif;margin:24px;color:#222}h1{font-size:20px;color:#2d325a}" +
            "table{border-collapse:collapse;margin:12px 0}th,td{border:1px solid #ccc;padding:6px 12px;text-align:left}th{background:#f4ebe4}" +
            ".ok{color:#1a7f37;font-weight:bold}.fail{color:#c62828;font-weight:bold}.note{color:#666;font-size:12px}" +
            ".buttons{margin-top:20px}button{font-size:15px;padding:8px 24px}" +
            "</style><script>" +
            "function closeForm(){try{window.external.CloseFrom();}catch(e){window.close();}}" +
            "function confirmCharge(){try{window.external.ConfirmCharge();}catch(e){window.close();}}" +
            "</script></head><body>" + _body + "</body></html>";
        return Encoding.UTF8.GetBytes(html);
    }

    static string Html(string _text) => WebUtility.HtmlEncode(_text);

    // ---- test approval (only with BILLING_TEST_SECRET) --------------------------------------------------------------

    static async Task<Reply> TestApproveAsync(Database _db, HttpListenerRequest _req)
    {
        string? secret = TestSecret;
        if (secret == null || !_req.HttpMethod.Equals("POST", StringComparison.OrdinalIgnoreCase)
            || !FixedEquals(_req.Headers[TEST_SECRET_HEADER] ?? "", secret))
        {
            return NotFound(_req.Url?.AbsolutePath ?? "");
        }

        Dictionary<string, string> form = await ReadFormAsync(_req);
        string pg = form.GetValueOrDefault("pg", "").Trim().ToLowerInvariant();
        int shop = (int)ParseLong(form.GetValueOrDefault("shop_id"));
        if ((pg != "kicc" && !WEB_PGS.Contains(pg)) || shop <= 0)
        {
            return new Reply(400, "application/json; charset=utf-8",
                             HttpServer.JsonObject(w => { w.WriteBoolean("ok", false); w.WriteString("error", "pg=kicc|nicepay|danal and shop_id are needed"); }), "test approve: bad request");
        }

        long payId = 0;
        if (pg != "kicc")
        {
            await using MySqlConnection conn = await _db.OpenAsync();
            await using (var find = new MySqlCommand("sp_billing_web_pending", conn) { CommandType = CommandType.StoredProcedure })
            {
                find.Parameters.AddWithValue("p_pg", pg);
                find.Parameters.AddWithValue("p_shop_id", shop);
                payId = Convert.ToInt64(await find.ExecuteScalarAsync() ?? 0L, CultureInfo.InvariantCulture);
            }
            if (payId > 0)
            {
                await using var approve = new MySqlCommand("sp_billing_web_approve", conn) { CommandType = CommandType.StoredProcedure };
                approve.Parameters.AddWithValue("p_pay_id", payId);
                await approve.ExecuteNonQueryAsync();
            }
        }
        if (payId <= 0)
        {
            Rearm(pg, shop);
        }
        string action = payId > 0 ? "approved" : "armed";
        return new Reply(200, "application/json; charset=utf-8",
                         HttpServer.JsonObject(w => { w.WriteBoolean("ok", true); w.WriteString("action", action); w.WriteString("pg", pg); w.WriteNumber("shop_id", shop); w.WriteNumber("pay_id", payId); }),
                         $"test approve {pg} shop={shop} {action}");
    }

    static bool TryConsumeArm(string _pg, int _shop)
    {
        while (s_armed.TryGetValue((_pg, _shop), out int n))
        {
            if (n <= 0)
            {
                return false;
            }
            if (n == 1 ? s_armed.TryRemove(new KeyValuePair<(string, int), int>((_pg, _shop), 1)) : s_armed.TryUpdate((_pg, _shop), n - 1, n))
            {
                return true;
            }
        }
        return false;
    }

    static void Rearm(string _pg, int _shop) => s_armed.AddOrUpdate((_pg, _shop), 1, (_, n) => n + 1);

    // ---- helpers ----------------------------------------------------------------------------------------------------

    static async Task<int> SessionShopAsync(MySqlConnection _conn, string _login_key)
    {
        if (_login_key.Length == 0)
        {
            return 0;
        }
        await using var cmd = new MySqlCommand("SELECT sf_session_shop(@k)", _conn);
        cmd.Parameters.AddWithValue("@k", _login_key);
        object? v = await cmd.ExecuteScalarAsync();
        return v == null || v is DBNull ? 0 : Convert.ToInt32(v, CultureInfo.InvariantCulture);
    }

    static async Task<Dictionary<string, string>> ReadFormAsync(HttpListenerRequest _req)
    {
        var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (_req.HasEntityBody)
        {
            using var reader = new StreamReader(_req.InputStream, Encoding.UTF8);
            char[] buf = new char[MAX_BODY];
            int len = await reader.ReadBlockAsync(buf, 0, buf.Length);
            HttpServer.ParseUrlEncoded(new string(buf, 0, len), values);
        }
        return values;
    }

    static long ParseLong(string? _text, long _default = 0) =>
        long.TryParse((_text ?? "").Replace(",", "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long v) ? v : _default;

    static bool FixedEquals(string _a, string _b) =>
        CryptographicOperations.FixedTimeEquals(Encoding.UTF8.GetBytes(_a), Encoding.UTF8.GetBytes(_b));
}
