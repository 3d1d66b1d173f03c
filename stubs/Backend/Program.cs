// Stand-in for the agency's servers (REST API, map search, sync server), which can't be had here.
// Entry point: reads the settings from the environment, starts the sync server and the HTTP server, runs until
// SIGTERM / Ctrl+C.
//   BACKEND_DB         MariaDB connection string (default below)
//   BACKEND_HTTP_PORT  HTTP port on 127.0.0.1 (18080)
//   BACKEND_SYNC_PORT  sync TCP port on 127.0.0.1 (18090)
using System.Runtime.InteropServices;

namespace BelleNor.Backend;

public static class Program
{
    const string DEFAULT_DB = "Server=127.0.0.1;Port=3306;Database=bellenor;User ID=shopuser;Password=shoppw";

    public static int Main()
    {
        string dbSetting = Environment.GetEnvironmentVariable("BACKEND_DB") is { Length: > 0 } s ? s : DEFAULT_DB;
        int httpPort = EnvPort("BACKEND_HTTP_PORT", 18080);
        int syncPort = EnvPort("BACKEND_SYNC_PORT", 18090);

        var db = new Database(dbSetting);
        var sync = new SyncServer(db, syncPort);
        var http = new HttpServer(db, httpPort);

        using var stopped = new ManualResetEventSlim(false);
        using var onTerm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stopped.Set(); });
        using var onInt = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stopped.Set(); });

        try
        {
            sync.Start();
            http.Start();
        }
        catch (Exception ex)
        {
            Log.Line("start failed: " + ex.Message);
            return 1;
        }
        Log.Line($"backend stand-in running: http://127.0.0.1:{httpPort}/  sync 127.0.0.1:{syncPort}  db {db.Describe()}");

        stopped.Wait();
        Log.Line("stopping");
        http.Stop();
        sync.Stop();
        return 0;
    }

    static int EnvPort(string name, int fallback)
    {
        string? v = Environment.GetEnvironmentVariable(name);
        return int.TryParse(v, out int port) && port > 0 && port < 65536 ? port : fallback;
    }
}

/// <summary>One line per event on stdout (start.sh sends it to run/backend.log).</summary>
public static class Log
{
    public static void Line(string text) => Console.Out.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {text}");
}
