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
    [Collection("standins")]
    public class HelperJobsTests
    {
        readonly StandinServerFixture standins;

        public HelperJobsTests(StandinServerFixture standins)
        {
            this.standins = standins;
        }

        static Process runMono(string exe, string httpProxy, params string[] env)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["http_proxy"] = httpProxy;
            for (int i = 0; i < env.Length; i += 2)
                psi.EnvironmentVariables[env[i]] = env[i + 1];
            return Process.Start(psi);
        }

        [Fact]
        public void CheckUpdateDownloadsTheNewProgramAndStartsIt()
        {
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
            checkUpdate.StandardOutput.ReadToEnd();
            Assert.True(checkUpdate.WaitForExit(60000));

            Assert.Equal(File.ReadAllBytes(served), File.ReadAllBytes(Path.Combine(programFiles, "DravoTia", "DravoTia.exe")));
            for (int i = 0; i < 100 && !File.Exists(startedMark); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(startedMark));
        }

        [Fact]
        public void PbmInstallActionReadsTheInstallSurveyUrl()
        {
            Directory.CreateDirectory(Path.Combine(standins.dataDir, "tables"));
            File.WriteAllText(Path.Combine(standins.dataDir, "tables", "pbmSurveryUrl.json"),
                "[{\"surveyType\":\"uninstall\",\"pbmSurveyUrl\":\"http://survey.example/uninstall\"},{\"surveyType\":\"install\",\"pbmSurveyUrl\":\"http://survey.example/install?from=setup\"}]");
            Type program = Type.GetType("pbmInstallAction.Program, pbmInstallAction");
            FieldInfo surveyUrl = program.GetField("surveyUrl", BindingFlags.NonPublic | BindingFlags.Static);
            surveyUrl.SetValue(null, "");

            try
            {
                program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            catch (TargetInvocationException ex) when (ex.InnerException is Win32Exception)
            {
                // Process.Start(url) finds no browser under mono here.
            }

            Assert.Equal("http://survey.example/install?from=setup", surveyUrl.GetValue(null));
        }

        [Fact]
        public void PbmInstallActionEndsQuietlyWhenTheServerCannotBeReached()
        {
            Process installAction = runMono("pbmInstallAction.exe", "http://127.0.0.1:" + StandinServerFixture.freePort());
            string output = installAction.StandardOutput.ReadToEnd() + installAction.StandardError.ReadToEnd();
            Assert.True(installAction.WaitForExit(60000));

            Assert.Equal(0, installAction.ExitCode);
            Assert.Equal(string.Empty, output);
        }
    }
}
