using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using Xunit;

namespace DravoTia.Tests
{
    public class WindowsStartTests
    {
        // Runs ObreNex's Program.Main in a small program beside ObreNex.exe, under the test's X display and
        // with the home folder in a temporary folder. Once the window has been up for a few seconds (its
        // Load and start-up worker done), the sign-in panel must be the one under the email box and the
        // signed-in header hidden.
        [Fact]
        public void MainWindowOpensOnTheLoginScreen()
        {
            string obreNex = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ObreNex.exe");
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsStartCheck.exe");
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters(new[] { obreNex, "System.dll", "System.Windows.Forms.dll", "System.Drawing.dll" }) { GenerateExecutable = true, OutputAssembly = exe },
                @"using System; using System.Drawing; using System.Windows.Forms;
                class WindowsStartCheck {
                    static void Main() {
                        Timer look = new Timer { Interval = 8000 };
                        look.Tick += (s, e) => {
                            ObreNex.DravotiaMainUi form = (ObreNex.DravotiaMainUi)Application.OpenForms[0];
                            Point email = form.PointToClient(form.txtbxEmail.PointToScreen(new Point(5, 5)));
                            Environment.Exit(form.GetChildAtPoint(email) == form.pnlIntrolTop && form.txtbxEmail.Visible && !form.flpLoginHeader.Visible ? 0 : 1);
                        };
                        look.Start();
                        typeof(ObreNex.DravotiaMainUi).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
                    }
                }");
            Assert.Empty(built.Errors);
            File.Copy(obreNex + ".config", exe + ".config", true);
            string home = Path.Combine(Path.GetTempPath(), "dravotia-winstart-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = home;
            using (Process check = Process.Start(start))
            {
                bool exited = check.WaitForExit(120000);
                if (!exited)
                    check.Kill();
                Assert.True(exited);
                Assert.Equal(0, check.ExitCode);
            }
        }
    }
}
