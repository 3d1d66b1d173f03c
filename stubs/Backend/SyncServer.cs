// Stand-in for the agency's servers (REST API, map search, sync server), which can't be had here.
// Sync server on 127.0.0.1: ProtocolBase framing (8-byte little-endian header soh 0xF31D, key, cmd, len; body at most
// 4096 bytes; a string is an Int32 byte length and UTF-8 bytes).
//   client → server  PK_LOGIN 1001 {string login_key, long last_job_id}   PK_ALIVE 1002 {} (answered with an empty 1002)
//   server → client  PK_JOBLOG 1101 {long job_id, int job_target, int job_type, int company_level_0_id..4_id,
//                    int company_parent_id, int company_id, int shop_id, long data_key, int data[10]}
// Every ~500 ms job_log is read past the last row pushed; each new row goes to every logged-in client whose session
// shop equals the row's shop_id, or, for a row with shop_id 0, whose session company equals the row's company_id.
using System.Net;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

namespace BelleNor.Backend;

public sealed class SyncServer
{
    public const ushort NETHEAD_SOH = 0xF31D;
    public const ushort NETHEAD_KEY_SYNC_SERVER = 0xD852;
    public const int NETHEAD_SIZE = 8;
    public const int MAX_BODYSIZE = 4096;
    public const ushort CMD_LOGIN = 1001;
    public const ushort CMD_ALIVE = 1002;
    public const ushort CMD_JOBLOG = 1101;

    const int POLL_MS = 500;
    const int CATCH_UP_LIMIT = 1000;
    const int IDLE_TIMEOUT_MS = 180_000;   // the client sends an alive every 30 s

    const string JOB_COLUMNS =
        "j.job_id, j.job_target, j.job_type, j.company_level_0_id, j.company_level_1_id, j.company_level_2_id, " +
        "j.company_level_3_id, j.company_level_4_id, j.company_parent_id, j.company_id, j.shop_id, j.data_key, " +
        "j.data_0, j.data_1, j.data_2, j.data_3, j.data_4, j.data_5, j.data_6, j.data_7, j.data_8, j.data_9";

    readonly Database m_db;
    readonly TcpListener m_listener;
    readonly CancellationTokenSource m_stop = new();
    readonly SemaphoreSlim m_gate = new(1, 1);   // guards m_cursor: pushes and log-in catch-ups go one at a time, in job order
    readonly object m_lock = new();              // guards m_clients
    readonly List<Client> m_clients = [];
    long m_cursor = -1;                          // last job_id pushed (-1: not read yet)
    int m_next_client_id;
    string m_last_poll_error = "";

    public SyncServer(Database _db, int _port)
    {
        m_db = _db;
        m_listener = new TcpListener(IPAddress.Loopback, _port);
    }

    public void Start()
    {
        m_listener.Start();
        _ = Task.Run(AcceptLoopAsync);
        _ = Task.Run(PollLoopAsync);
        Log.Line($"SYNC listening on {m_listener.LocalEndpoint}");
    }

    public void Stop()
    {
        m_stop.Cancel();
        m_listener.Stop();
        lock (m_lock)
        {
            foreach (Client c in m_clients) c.Close();
            m_clients.Clear();
        }
    }

    sealed class Client(TcpClient _tcp, int _id)
    {
        public readonly TcpClient Tcp = _tcp;
        public readonly int Id = _id;
        public readonly NetworkStream Stream = _tcp.GetStream();
        public readonly object SendLock = new();
        public int ShopId;
        public int CompanyId;

        public void Send(ushort _cmd, byte[] _body)
        {
            byte[] frame = new byte[NETHEAD_SIZE + _body.Length];
            BitConverter.TryWriteBytes(frame.AsSpan(0), NETHEAD_SOH);
            BitConverter.TryWriteBytes(frame.AsSpan(2), NETHEAD_KEY_SYNC_SERVER);
            BitConverter.TryWriteBytes(frame.AsSpan(4), _cmd);
            BitConverter.TryWriteBytes(frame.AsSpan(6), (ushort)_body.Length);
            _body.CopyTo(frame, NETHEAD_SIZE);
            lock (SendLock)
            {
                Stream.Write(frame);
            }
        }

        public void Close()
        {
            try { Tcp.Close(); } catch (ObjectDisposedException) { }
        }
    }

    // ---- connections -------------------------------------------------------------------------------------------------

    async Task AcceptLoopAsync()
    {
        while (!m_stop.IsCancellationRequested)
        {
            TcpClient tcp;
            try
            {
                tcp = await m_listener.AcceptTcpClientAsync(m_stop.Token);
            }
            catch (Exception) when (m_stop.IsCancellationRequested)
            {
                return;
            }
            catch (SocketException ex)
            {
                Log.Line("SYNC accept error: " + ex.Message);
                continue;
            }
            tcp.NoDelay = true;
            tcp.SendTimeout = 5000;
            var client = new Client(tcp, Interlocked.Increment(ref m_next_client_id));
            _ = Task.Run(() => ServeAsync(client));
        }
    }

    async Task ServeAsync(Client _c)
    {
        Log.Line($"SYNC #{_c.Id} connected from {_c.Tcp.Client.RemoteEndPoint}");
        string reason = "closed by client";
        try
        {
            byte[] head = new byte[NETHEAD_SIZE];
            while (true)
            {
                if (!await ReadExactAsync(_c.Stream, head)) break;
                ushort soh = BitConverter.ToUInt16(head, 0);
                ushort key = BitConverter.ToUInt16(head, 2);
                ushort cmd = BitConverter.ToUInt16(head, 4);
                ushort len = BitConverter.ToUInt16(head, 6);
                if (soh != NETHEAD_SOH || len > MAX_BODYSIZE)
                {
                    reason = $"bad header soh=0x{soh:X4} len={len}";
                    break;
                }
                byte[] body = new byte[len];
                if (!await ReadExactAsync(_c.Stream, body)) break;
                string? closeReason = await HandlePacketAsync(_c, key, cmd, body);
                if (closeReason != null)
                {
                    reason = closeReason;
                    break;
                }
            }
        }
        catch (Exception ex)
        {
            reason = ex is OperationCanceledException ? (m_stop.IsCancellationRequested ? "server stopping" : "idle too long") : ex.Message;
        }
        lock (m_lock)
        {
            m_clients.Remove(_c);
        }
        _c.Close();
        Log.Line($"SYNC #{_c.Id} disconnected: {reason}");
    }

    async Task<bool> ReadExactAsync(NetworkStream _s, byte[] _buffer)
    {
        int got = 0;
        while (got < _buffer.Length)
        {
            using var idle = CancellationTokenSource.CreateLinkedTokenSource(m_stop.Token);
            idle.CancelAfter(IDLE_TIMEOUT_MS);
            int n = await _s.ReadAsync(_buffer.AsMemory(got), idle.Token);
            if (n == 0) return false;
            got += n;
        }
        return true;
    }

    /// <summary>Handles one packet; a reason closes the connection, null goes on.</summary>
    async Task<string?> HandlePacketAsync(Client _c, ushort _key, ushort _cmd, byte[] _body)
    {
        switch (_cmd)
        {
            case CMD_LOGIN:
            {
                int offset = 0;
                string loginKey = ReadString(_body, ref offset);
                long lastJobId = offset + 8 <= _body.Length ? BitConverter.ToInt64(_body, offset) : 0;
                (int shopId, int companyId)? session = await FindSessionAsync(loginKey);
                if (session == null)
                {
                    Log.Line($"SYNC #{_c.Id} <- PK_LOGIN key={Short(loginKey)} last_job_id={lastJobId}: no such session");
                    return "no session for the login key";
                }
                _c.ShopId = session.Value.shopId;
                _c.CompanyId = session.Value.companyId;
                Log.Line($"SYNC #{_c.Id} <- PK_LOGIN key={Short(loginKey)} last_job_id={lastJobId} shop_id={_c.ShopId} company_id={_c.CompanyId}");
                await LoginAsync(_c, lastJobId);
                return null;
            }
            case CMD_ALIVE:
                Log.Line($"SYNC #{_c.Id} <- PK_ALIVE, answered");
                _c.Send(CMD_ALIVE, []);
                return null;
            default:
                Log.Line($"SYNC #{_c.Id} <- cmd {_cmd} key=0x{_key:X4} len={_body.Length}: ignored");
                return null;
        }
    }

    static string ReadString(byte[] _buf, ref int _offset)
    {
        if (_offset + 4 > _buf.Length) return "";
        int len = BitConverter.ToInt32(_buf, _offset);
        _offset += 4;
        if (len <= 0) return "";
        if (_offset + len > _buf.Length) throw new IOException("string runs past the packet");
        string s = Encoding.UTF8.GetString(_buf, _offset, len);
        _offset += len;
        return s;
    }

    static string Short(string _key) => _key.Length > 8 ? _key[..8] + "…" : _key;

    async Task<(int, int)?> FindSessionAsync(string _login_key)
    {
        if (_login_key.Length == 0) return null;
        await using MySqlConnection conn = await m_db.OpenAsync();
        await using var cmd = new MySqlCommand(
            "SELECT s.shop_id, s.company_id FROM session s WHERE s.login_key = @k LIMIT 1", conn);
        cmd.Parameters.AddWithValue("@k", _login_key);
        await using MySqlDataReader r = await cmd.ExecuteReaderAsync();
        if (!await r.ReadAsync()) return null;
        return (r.IsDBNull(0) ? 0 : Convert.ToInt32(r.GetValue(0)), r.IsDBNull(1) ? 0 : Convert.ToInt32(r.GetValue(1)));
    }

    /// <summary>Sends the client the rows it missed after _last_job_id (up to what was pushed to all), then adds it.</summary>
    async Task LoginAsync(Client _c, long _last_job_id)
    {
        await m_gate.WaitAsync();
        try
        {
            if (_last_job_id > 0 && m_cursor > _last_job_id)
            {
                foreach (long[] job in await ReadJobsAsync(_last_job_id, m_cursor, CATCH_UP_LIMIT))
                {
                    if (Matches(_c, job)) SendJob(_c, job);
                }
            }
            lock (m_lock)
            {
                if (!m_clients.Contains(_c)) m_clients.Add(_c);   // a second PK_LOGIN only updates the shop/company
            }
        }
        finally
        {
            m_gate.Release();
        }
    }

    // ---- job_log polling ---------------------------------------------------------------------------------------------

    async Task PollLoopAsync()
    {
        while (!m_stop.IsCancellationRequested)
        {
            try
            {
                await PollOnceAsync();
                if (m_last_poll_error.Length > 0)
                {
                    Log.Line("SYNC job_log readable again");
                    m_last_poll_error = "";
                }
            }
            catch (Exception ex) when (!m_stop.IsCancellationRequested)
            {
                if (ex.Message != m_last_poll_error)
                {
                    Log.Line("SYNC job_log poll failed: " + ex.Message);
                    m_last_poll_error = ex.Message;
                }
            }
            try { await Task.Delay(POLL_MS, m_stop.Token); } catch (OperationCanceledException) { return; }
        }
    }

    async Task PollOnceAsync()
    {
        await m_gate.WaitAsync();
        try
        {
            long max;
            await using (MySqlConnection conn = await m_db.OpenAsync())
            await using (var cmd = new MySqlCommand("SELECT COALESCE(MAX(j.job_id), 0) FROM job_log j", conn))
            {
                max = Convert.ToInt64(await cmd.ExecuteScalarAsync());
            }
            if (m_cursor < 0 || max < m_cursor)
            {
                // first read, or the database was loaded anew: start after what is there now
                Log.Line($"SYNC job_log: pushing rows after job_id {max}");
                m_cursor = max;
                return;
            }
            if (max == m_cursor) return;

            Client[] clients;
            lock (m_lock) clients = m_clients.ToArray();
            foreach (long[] job in await ReadJobsAsync(m_cursor, max, 500))
            {
                int sent = 0;
                foreach (Client c in clients)
                {
                    if (Matches(c, job) && SendJob(c, job)) sent++;
                }
                Log.Line($"SYNC job_log job_id={job[0]} job_type={job[2]} company_id={job[9]} shop_id={job[10]} -> {sent} client(s)");
                m_cursor = job[0];
            }
        }
        finally
        {
            m_gate.Release();
        }
    }

    /// <summary>job_log rows with _after &lt; job_id ≤ _up_to, in job order; each row as the 22 values of JOB_COLUMNS.</summary>
    async Task<List<long[]>> ReadJobsAsync(long _after, long _up_to, int _limit)
    {
        var jobs = new List<long[]>();
        await using MySqlConnection conn = await m_db.OpenAsync();
        await using var cmd = new MySqlCommand(
            $"SELECT {JOB_COLUMNS} FROM job_log j WHERE j.job_id > @after AND j.job_id <= @upto ORDER BY j.job_id LIMIT {_limit}", conn);
        cmd.Parameters.AddWithValue("@after", _after);
        cmd.Parameters.AddWithValue("@upto", _up_to);
        await using MySqlDataReader r = await cmd.ExecuteReaderAsync();
        while (await r.ReadAsync())
        {
            var job = new long[r.FieldCount];
            for (int i = 0; i < job.Length; i++) job[i] = r.IsDBNull(i) ? 0 : Convert.ToInt64(r.GetValue(i));
            jobs.Add(job);
        }
        return jobs;
    }

    static bool Matches(Client _c, long[] _job)
    {
        long companyId = _job[9], shopId = _job[10];
        return shopId != 0 ? shopId == _c.ShopId : companyId == _c.CompanyId;
    }

    /// <summary>PK_JOBLOG: long job_id, 10 ints (target, type, levels 0-4, parent, company, shop), long data_key, int data[10].</summary>
    bool SendJob(Client _c, long[] _job)
    {
        using var ms = new MemoryStream(96);
        using (var w = new BinaryWriter(ms))
        {
            w.Write(_job[0]);
            for (int i = 1; i <= 10; i++) w.Write((int)_job[i]);
            w.Write(_job[11]);
            for (int i = 12; i < 22; i++) w.Write((int)_job[i]);
        }
        try
        {
            _c.Send(CMD_JOBLOG, ms.ToArray());
            Log.Line($"SYNC #{_c.Id} -> PK_JOBLOG job_id={_job[0]} job_type={_job[2]} data_key={_job[11]}");
            return true;
        }
        catch (Exception ex) when (ex is IOException or SocketException or ObjectDisposedException)
        {
            Log.Line($"SYNC #{_c.Id} -> PK_JOBLOG job_id={_job[0]} failed: {ex.Message}");
            lock (m_lock) m_clients.Remove(_c);
            _c.Close();
            return false;
        }
    }
}
