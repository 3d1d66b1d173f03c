using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace ShopUserPc.Tests
{
    /// <summary>The program started as a person starts it (mono on its exe), watched from outside through its windows.</summary>
    public sealed class ProgramRun : IDisposable
    {
        private readonly Process m_process;

        private ProgramRun(string _folder)
        {
            // The exe is named without a folder, so WorkingDirectory has to be the folder that
            // holds it.
            m_process = Process.Start(new ProcessStartInfo("mono", "BelleNor.ShopUserPc.exe")
            {
                WorkingDirectory = _folder,
                UseShellExecute = false,
            });
        }

        public static ProgramRun Start(string _folder)
        {
            return new ProgramRun(_folder);
        }

        /// <summary>True once a shown window's title contains the text (xdotool lists them), within the time given.</summary>
        public bool WaitForWindow(string _title, int _seconds = 60)
        {
            // One try every 500 ms, so _seconds * 2 tries in all; the loop stops early, returning
            // false, once the program has exited.
            for (int i = 0; i < _seconds * 2 && !m_process.HasExited; i++)
            {
                // --name . matches every shown window whose name has at least one character, and
                // getwindowname %@ prints each name on its own line.
                var search = Process.Start(new ProcessStartInfo("xdotool", "search --onlyvisible --name . getwindowname %@")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    StandardOutputEncoding = System.Text.Encoding.UTF8,
                });
                // Output is read to the end before WaitForExit, so a full pipe cannot keep xdotool
                // from exiting.
                string names = search.StandardOutput.ReadToEnd();
                search.WaitForExit();
                if (names.Split('\n').Any(name => name.Contains(_title)))
                    return true;
                Thread.Sleep(500);
            }
            return false;
        }

        /// <summary>Answers the window that has the focus with the Enter key; true when the program then ends by itself.</summary>
        public bool PressEnterAndWaitForExit(int _seconds = 20)
        {
            // The key goes to whatever window has the focus, which is not necessarily the
            // program's.
            Process.Start(new ProcessStartInfo("xdotool", "key Return") { UseShellExecute = false }).WaitForExit();
            return m_process.WaitForExit(_seconds * 1000);
        }

        public void Dispose()
        {
            // Kill throws on a process that has already exited, hence the check.
            if (!m_process.HasExited)
                m_process.Kill();
            m_process.WaitForExit(5000);
        }

        /// <summary>A copy of the program's files (the build beside the tests) in a new folder.</summary>
        public static string CopyProgram()
        {
            // A new GUID folder on every call, so two copies never share files.
            string folder = Path.Combine(Path.GetTempPath(), "shopuserpc-program-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Only the top-level files are copied; subfolders are not.
            foreach (string file in Directory.GetFiles(ProgramFixture.TestFolder))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            return folder;
        }
    }
}
