// The console helpers' jobs, run by their own code against the stand-in server.
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.CSharp;
using Xunit;

namespace DravoTia.Tests
{
    /// <summary>
    /// xUnit runs the tests of every class with this collection name one after another, so they
    /// don't interleave writes to the fixture's data folder, tables and server log.
    /// </summary>
    [Collection("standins")]
    public class HelperJobsTests
    {
        readonly StandinServerFixture standins;

        public HelperJobsTests(StandinServerFixture standins)
        {
            this.standins = standins;
        }

        /// <summary>
        /// Starts a helper exe from the test output folder under mono, with output redirected,
        /// http_proxy set, and extra variables given as alternating name and value; ("MONO_IOMAP",
        /// "all") sets one variable. The caller owns the process and should read its output before
        /// waiting, since a full pipe can stall the child.
        /// </summary>
        static Process runMono(string exe, string httpProxy, params string[] env)
        {
            // The path is quoted so a base folder with spaces stays one argument; UseShellExecute
            // must be false for redirection and the environment changes to apply.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["http_proxy"] = httpProxy;
            for (int i = 0; i < env.Length; i += 2)
                psi.EnvironmentVariables[env[i]] = env[i + 1];
            return Process.Start(psi);
        }

        [Fact]
        public void CheckUpdateDownloadsTheNewProgramAndStartsIt()
        {
            // The served file's path is the host followed by the path of the address it answers,
            // as the server.log check at the end shows.
            string served = Path.Combine(standins.dataDir, "files", "downloads.example", "setupfiles", "autoupdate", "Dravotia.exe");
            string startedMark = Path.Combine(standins.dataDir, "new-version-started.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(served));
            // The new version on the download host: a managed exe that leaves a mark when it runs.
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = served },
                "class NewVersion { static void Main() { System.IO.File.WriteAllText(@\"" + startedMark + "\", \"started\"); } }");
            Assert.Empty(built.Errors);
            string programFiles = Path.Combine(standins.dataDir, "ProgramFiles");
            Directory.CreateDirectory(Path.Combine(programFiles, "DravoTia"));

            // checkUpdate builds the path with backslashes; MONO_IOMAP=all maps them to folders.
            Process checkUpdate = runMono("checkUpdate.exe", standins.proxyUrl, "ProgramFiles(x86)", programFiles, "MONO_IOMAP", "all");
            // Standard output is drained before WaitForExit so the child can't block on a full
            // pipe.
            checkUpdate.StandardOutput.ReadToEnd();
            Assert.True(checkUpdate.WaitForExit(60000));

            // The copy must be byte-identical; the host serves Dravotia.exe, while the install is
            // saved as DravoTia.exe.
            Assert.Equal(File.ReadAllBytes(served), File.ReadAllBytes(Path.Combine(programFiles, "DravoTia", "DravoTia.exe")));
            // The new version is started, not waited on, so its mark may appear late: up to 100
            // polls of 100 ms, about 10 seconds.
            for (int i = 0; i < 100 && !File.Exists(startedMark); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(startedMark));
            Assert.Contains("GET https://downloads.example/setupfiles/autoupdate/Dravotia.exe -> 200", File.ReadAllText(Path.Combine(standins.dataDir, "server.log")));
        }

        /// <summary>
        /// The type is loaded by its assembly-qualified name, and its members are non-public, hence
        /// reflection.
        /// </summary>
        static readonly Type installAction = Type.GetType("pbmInstallAction.Program, pbmInstallAction");
        static readonly FieldInfo surveyUrl = installAction.GetField("surveyUrl", BindingFlags.NonPublic | BindingFlags.Static);

        // Runs pbmInstallAction's own Main against a survey table with these rows; answers what it threw, if anything.
        Exception runInstallAction(string surveyRows)
        {
            Directory.CreateDirectory(Path.Combine(standins.dataDir, "tables"));
            File.WriteAllText(Path.Combine(standins.dataDir, "tables", "pbmSurveryUrl.json"), surveyRows);
            // surveyUrl is static and keeps its value between tests in this process, so it is
            // cleared first; a value left by an earlier test could otherwise satisfy the
            // assertion.
            surveyUrl.SetValue(null, "");
            try
            {
                // Main runs in this process, not under runMono, so the static field it sets can be
                // read afterwards.
                installAction.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
                return null;
            }
            catch (TargetInvocationException ex)
            {
                // Invoke wraps whatever Main threw in TargetInvocationException; the inner
                // exception is what the tests check.
                return ex.InnerException;
            }
        }

        [Fact]
        public void PbmInstallActionReadsTheInstallSurveyUrl()
        {
            // The install row comes second, so the code must pick the row by surveyType rather
            // than take the first.
            Exception opening = runInstallAction("[{\"surveyType\":\"uninstall\",\"pbmSurveyUrl\":\"http://survey.example/uninstall\"},{\"surveyType\":\"install\",\"pbmSurveyUrl\":\"http://survey.example/install?from=setup\"}]");

            Assert.Equal("http://survey.example/install?from=setup", surveyUrl.GetValue(null));
            // Opening it is Process.Start(url), which finds no browser under mono here.
            Assert.IsType<Win32Exception>(opening);
        }

        [Fact]
        public void PbmInstallActionOpensOnlyWebAddresses()
        {
            Exception opening = runInstallAction("[{\"surveyType\":\"install\",\"pbmSurveyUrl\":\"ftp://survey.example/install\"}]");

            Assert.Equal("ftp://survey.example/install", surveyUrl.GetValue(null));
            // The ftp address is still stored, but no exception means Main never tried to open it.
            Assert.Null(opening);
        }

        [Fact]
        public void PbmInstallActionEndsQuietlyWhenTheServerCannotBeReached()
        {
            // The proxy is a local port from freePort that nothing answers, so every request the
            // helper makes fails to connect.
            Process installAction = runMono("pbmInstallAction.exe", "http://127.0.0.1:" + StandinServerFixture.freePort());
            string output = installAction.StandardOutput.ReadToEnd() + installAction.StandardError.ReadToEnd();
            Assert.True(installAction.WaitForExit(60000));

            // Ending quietly means exit code 0 and nothing written to either stream.
            Assert.Equal(0, installAction.ExitCode);
            Assert.Equal(string.Empty, output);
        }
    }
}
