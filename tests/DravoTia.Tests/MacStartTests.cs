using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace DravoTia.Tests
{
    public class MacStartTests
    {
        const string upgradedProbe = "select maxUploadCount from pbmIndividualSetting; select count(*) from lMigrate;";

        // Starts DravoTia.exe as its MainClass does (on the MonoMac stand-in), with the home folder and
        // DRAVOTIA_CLOUD in a temporary folder, until its start-up worker has upgraded the database that
        // FinishedLaunching copied from the bundle (or found there); the program must still be in its main loop.
        static string startUntilUpgraded(string home)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DravoTia.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["DRAVOTIA_CLOUD"] = Path.Combine(home, "cloud");
            string db = Path.Combine(home, "dravotiaDb.sqlite");
            using (Process program = Process.Start(start))
            {
                bool upgraded = false;
                for (int i = 0; i < 240 && !upgraded && !program.HasExited; i++)
                {
                    Thread.Sleep(500);
                    upgraded = File.Exists(db) && sqlite(db, upgradedProbe) != null;
                }
                bool running = !program.HasExited;
                if (running)
                    program.Kill();
                Assert.True(running);
                Assert.True(upgraded);
            }
            return db;
        }

        static string newHome()
        {
            string home = Path.Combine(Path.GetTempPath(), "dravotia-start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            return home;
        }

        // The main window's set-up (createUi, after the account and dedupe rows) makes Desktop/DravoTia.
        [Fact]
        public void StartBuildsMainWindowAndUpgradesDatabase()
        {
            string home = newHome();
            startUntilUpgraded(home);
            Assert.True(Directory.Exists(Path.Combine(home, "Desktop", "DravoTia")));
        }

        // A database the user already has is kept (not replaced by the bundle's template) and upgraded in place.
        [Fact]
        public void StartKeepsTheUsersDatabase()
        {
            string home = newHome();
            string db = Path.Combine(home, "dravotiaDb.sqlite");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "dravotiaDb.sqlite"), db);
            Assert.NotNull(sqlite(db, "insert into lPathPhoto (pbmUserId, fullPath) values (7, '/photos/holiday');"));
            Assert.Null(sqlite(db, upgradedProbe));

            startUntilUpgraded(home);

            Assert.Equal("/photos/holiday", sqlite(db, "select fullPath from lPathPhoto where pbmUserId = 7;").Trim());
        }

        // Runs sqlite3 on the file; answers what it printed, or null when it failed.
        static string sqlite(string db, string sql)
        {
            using (Process p = Process.Start(new ProcessStartInfo("sqlite3", "\"" + db + "\" \"" + sql + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode == 0 ? output : null;
            }
        }
    }
}
