using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace DravoTia.Tests
{
    public class MacStartTests
    {
        // Starts DravoTia.exe as its MainClass does (on the MonoMac stand-in), with the home folder and
        // DRAVOTIA_CLOUD in a temporary folder. The main window's set-up (createUi, after the account and
        // dedupe rows) makes Desktop/DravoTia, and its start-up worker upgrades the database that
        // FinishedLaunching copied from the bundle; the program then stays in its main loop.
        [Fact]
        public void StartBuildsMainWindowAndUpgradesDatabase()
        {
            string home = Path.Combine(Path.GetTempPath(), "dravotia-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DravoTia.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["DRAVOTIA_CLOUD"] = Path.Combine(home, "cloud");
            using (Process program = Process.Start(start))
            {
                bool upgraded = false;
                for (int i = 0; i < 240 && !upgraded && !program.HasExited; i++)
                {
                    Thread.Sleep(500);
                    upgraded = sqlite(Path.Combine(home, "dravotiaDb.sqlite"), "select maxUploadCount from pbmIndividualSetting; select count(*) from lMigrate;");
                }
                bool running = !program.HasExited;
                if (running)
                    program.Kill();
                Assert.True(running);
                Assert.True(upgraded);
                Assert.True(Directory.Exists(Path.Combine(home, "Desktop", "DravoTia")));
            }
        }

        static bool sqlite(string db, string sql)
        {
            if (!File.Exists(db))
                return false;
            using (Process p = Process.Start(new ProcessStartInfo("sqlite3", "\"" + db + "\" \"" + sql + "\"") { UseShellExecute = false, RedirectStandardError = true }))
            {
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0;
            }
        }
    }
}
