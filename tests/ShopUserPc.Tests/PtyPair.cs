/*
 * Starts a socat process that joins two raw, echo-free pseudo-terminals and exposes them as
 * symlinks A and B under the temp folder. The constructor chooses the paths and calls Start. Kill
 * stops socat while the links stay named, so Start can bring the pair back at the same paths. Each
 * write opens a short-lived SerialPort on one end, and Dispose kills socat and removes both links.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace ShopUserPc.Tests
{
    /// <summary>A socat pty pair: A and B are the two ends (links), bytes written into one come out of the other.</summary>
    internal sealed class PtyPair : IDisposable
    {
        private Process m_socat;

        public string A { get; }
        public string B { get; }

        public PtyPair(string _link_a = null)
        {
            // The GUID stem keeps each pair's links apart; a caller may fix A's path, but B always
            // takes the stem.
            string stem = Path.Combine(Path.GetTempPath(), "shopuserpc-cid-" + Guid.NewGuid().ToString("N"));
            A = _link_a ?? stem + "-a";
            B = stem + "-b";
            Start();
        }

        public void Start()
        {
            // Stale links are removed first so the wait below sees socat's new links. File.Delete
            // does not throw when a link is absent.
            File.Delete(A);
            File.Delete(B);
            m_socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={A} pty,raw,echo=0,link={B}") { UseShellExecute = false });
            // Polls for up to 50 × 100 ms = 5 s. If the links never appear, it returns anyway, and
            // a later open of A or B fails.
            for (int i = 0; i < 50 && !(File.Exists(A) && File.Exists(B)); i++)
                Thread.Sleep(100);
        }

        public void Kill()
        {
            if (!m_socat.HasExited)
                m_socat.Kill();
            m_socat.WaitForExit(5000);
        }

        public SerialPort OpenB()
        {
            // With a 100 ms ReadTimeout, a read on B that gets no bytes throws a TimeoutException
            // instead of blocking.
            var port = new SerialPort(B, 9600, Parity.None, 8, StopBits.One) { ReadTimeout = 100 };
            port.Open();
            return port;
        }

        public void WriteToA(byte[] _data) => Write(A, _data);

        public void WriteToB(byte[] _data) => Write(B, _data);

        private static void Write(string _end, byte[] _data)
        {
            // SerialPort opens the pty without making it the test process's controlling terminal
            using (var port = new SerialPort(_end, 9600, Parity.None, 8, StopBits.One) { WriteTimeout = 3000 })
            {
                port.Open();
                port.Write(_data, 0, _data.Length);
                port.BaseStream.Flush();
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            Kill();
            File.Delete(A);
            File.Delete(B);
        }
    }
}
