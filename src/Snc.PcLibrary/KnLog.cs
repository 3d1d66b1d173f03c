/*
 * Appends timestamped UTF-8 lines to a daily file in a log folder beside the executable. The file
 * name is taken from the date at each call, so logging moves to a new file after midnight. One
 * lock serializes writers in this process, and any failure is swallowed.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Snc.PcLibrary
{
    /// <summary>
    /// 파일 로그 : 실행 폴더의 log\yyyyMMdd.log 에 한 줄씩 기록
    /// </summary>
    public static class KnLog
    {
        private static readonly object m_lock = new object();

        private static readonly string LogFolder = Path.Combine(Application.StartupPath, "log");

        public static void writeLog(string _message)
        {
            try
            {
                lock (m_lock)
                {
                    Directory.CreateDirectory(LogFolder);
                    string path = Path.Combine(LogFolder, DateTime.Now.ToString("yyyyMMdd") + ".log");
                    File.AppendAllText(path, string.Format("[{0:HH:mm:ss.fff}] {1}{2}", DateTime.Now, _message, Environment.NewLine), Encoding.UTF8);
                }
            }
            catch (Exception)
            {
                // 로그 실패는 무시
            }
        }
    }
}
