// Stand-in for the agency's servers (REST API, map search, sync server), which can't be had here.
// Identity-verification service (Kakao / Naver / PASS) the client's PersonalVerification posts JSON to:
//   POST /identity/{kakao|naver|pass}/request  {receiverTypeCode, receiverUserId, receiverHP, receiverName,
//        receiverBirthday, ...} → {resultCode "0000", resultMessage, receiptID} for a registered shop user (shop_user
//        row in use) whose name, phone number (its digits) and birthday are the ones sent; "9001" for no such user,
//        "9003" (with the message the dialog shows) when the name, phone or birthday differs from the user's record
//   POST /identity/{kakao|naver|pass}/status   {receiverTypeCode, receiverUserId, receiptID}
//        → {resultCode, resultMessage, receiptID, state}: state 0 (waiting) the first time a receipt is asked for,
//          1 (done) from the second time on; an unknown receipt answers state 2 (expired). When a verification is done,
//          the user's shop_user.verification_type is cleared: the login no longer asks for it (once per user).
// Receipts live in memory until the server stops.
using System.Collections.Concurrent;
using System.Net;
using System.Text;
using System.Text.Json;
using MySqlConnector;

namespace BelleNor.Backend;

public static class IdentityRoutes
{
    const string RESULT_SUCCESS = "0000";
    const string RESULT_UNREGISTERED = "9001";
    const string RESULT_UNKNOWN_RECEIPT = "9002";
    const string RESULT_MISMATCH = "9003";
    const int STATE_WAITING = 0;
    const int STATE_OK = 1;
    const int STATE_EXPIRED = 2;

    static readonly string[] PROVIDERS = ["kakao", "naver", "pass"];
    sealed class Receipt(string _provider, int _user_id)
    {
        public string Provider { get; } = _provider;
        public int UserId { get; } = _user_id;
        public int StatusAsked;
    }

    static readonly ConcurrentDictionary<string, Receipt> s_receipts = new();

    /// <summary>Answers /identity/{provider}/{request|status} (_path in lower case); other paths are a BackendException.</summary>
    public static async Task<byte[]> HandleAsync(Database _db, HttpListenerRequest _req, string _path)
    {
        string[] parts = _path.Trim('/').Split('/');
        if (parts.Length != 3 || !PROVIDERS.Contains(parts[1]) || (parts[2] != "request" && parts[2] != "status"))
        {
            throw new BackendException("not found: " + _path);
        }
        if (!_req.HttpMethod.Equals("POST", StringComparison.OrdinalIgnoreCase))
        {
            throw new BackendException("POST only: " + _path);
        }

        JsonElement body;
        using (var reader = new StreamReader(_req.InputStream, Encoding.UTF8))
        {
            string text = await reader.ReadToEndAsync();
            try
            {
                using JsonDocument doc = JsonDocument.Parse(text.Length == 0 ? "{}" : text);
                body = doc.RootElement.Clone();
            }
            catch (JsonException ex)
            {
                throw new BackendException("body is not JSON: " + ex.Message);
            }
        }
        string provider = parts[1];
        string receiverType = GetString(body, "receiverTypeCode");
        int userId = GetInt(body, "receiverUserId");

        return parts[2] == "request"
            ? await RequestAsync(_db, provider, receiverType, userId,
                GetString(body, "receiverName"), GetString(body, "receiverHP"), GetString(body, "receiverBirthday"))
            : await StatusAsync(_db, provider, userId, GetString(body, "receiptID"));
    }

    static async Task<byte[]> RequestAsync(Database _db, string _provider, string _receiver_type, int _user_id,
        string _name, string _hp, string _birthday)
    {
        string[]? user = _receiver_type == "SHP" ? await ShopUserAsync(_db, _user_id) : null;
        if (user == null)
        {
            return Answer(RESULT_UNREGISTERED, "등록되지 않은 사용자입니다.", "", null);
        }
        if (_name.Trim() != user[0] || Digits(_hp) != Digits(user[1]) || Digits(_birthday) != Digits(user[2]))
        {
            return Answer(RESULT_MISMATCH, "본인 정보(이름, 휴대폰 번호, 생년월일)가 일치하지 않습니다.", "", null);
        }
        string receiptId = $"{_provider}-{Guid.NewGuid():N}";
        s_receipts[receiptId] = new Receipt(_provider, _user_id);
        return Answer(RESULT_SUCCESS, "본인인증을 요청했습니다.", receiptId, null);
    }

    static async Task<byte[]> StatusAsync(Database _db, string _provider, int _user_id, string _receipt_id)
    {
        if (!s_receipts.TryGetValue(_receipt_id, out Receipt? receipt) || receipt.Provider != _provider || receipt.UserId != _user_id)
        {
            return Answer(RESULT_UNKNOWN_RECEIPT, "인증 요청 정보를 찾을 수 없습니다.", _receipt_id, STATE_EXPIRED);
        }
        // The receipt counts as done on the second status query, with nobody confirming anything
        // on a phone. A real verification service reports done only once the person has approved
        // the request on their phone, so a client that checks status twice in a row always
        // succeeds here.
        if (Interlocked.Increment(ref receipt.StatusAsked) < 2)
        {
            return Answer(RESULT_SUCCESS, "휴대폰에서 인증을 완료해 주세요.", _receipt_id, STATE_WAITING);
        }
        await using (MySqlConnection conn = await _db.OpenAsync())
        await using (var cmd = new MySqlCommand("UPDATE shop_user su SET su.verification_type = 0 WHERE su.user_id = @id", conn))
        {
            cmd.Parameters.AddWithValue("@id", _user_id);
            await cmd.ExecuteNonQueryAsync();
        }
        return Answer(RESULT_SUCCESS, "본인인증이 완료되었습니다.", _receipt_id, STATE_OK);
    }

    /// <summary>The name, phone number and birthday of the shop user in use; null for no such user.</summary>
    static async Task<string[]?> ShopUserAsync(Database _db, int _user_id)
    {
        await using MySqlConnection conn = await _db.OpenAsync();
        await using var cmd = new MySqlCommand(
            "SELECT su.user_name, su.user_contact_num, su.user_birthday FROM shop_user su WHERE su.user_id = @id AND su.state_cd = 1", conn);
        cmd.Parameters.AddWithValue("@id", _user_id);
        await using MySqlDataReader reader = await cmd.ExecuteReaderAsync();
        return await reader.ReadAsync() ? [reader.GetString(0), reader.GetString(1), reader.GetString(2)] : null;
    }

    static string Digits(string _text) => new(_text.Where(char.IsDigit).ToArray());

    static string GetString(JsonElement _body, string _name) =>
        _body.ValueKind == JsonValueKind.Object && _body.TryGetProperty(_name, out JsonElement v) && v.ValueKind != JsonValueKind.Null
            ? (v.ValueKind == JsonValueKind.String ? v.GetString() ?? "" : v.GetRawText())
            : "";

    static int GetInt(JsonElement _body, string _name) =>
        _body.ValueKind == JsonValueKind.Object && _body.TryGetProperty(_name, out JsonElement v)
            ? (v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int n) ? n : int.TryParse(GetString(_body, _name), out int m) ? m : 0)
            : 0;

    static byte[] Answer(string _code, string _message, string _receipt_id, int? _state) =>
        HttpServer.JsonObject(w =>
        {
            w.WriteString("resultCode", _code);
            w.WriteString("resultMessage", _message);
            w.WriteString("receiptID", _receipt_id);
            if (_state.HasValue)
            {
                w.WriteNumber("state", _state.Value);
            }
        });
}
