// Runs a job in a program of its own, as a user would: a small driver compiled beside DravoTia.exe and ObreNex.exe
// starts the program's own Main (the Mac program on the MonoMac stand-in, or the Windows form under the test's X
// display) with a home folder of the test's, DRAVOTIA_CLOUD and http_proxy at the stand-in server, waits for its
// start-up worker (and the sign-in at start), then runs the test's script (C# statements) on a thread of its own.
// The script plays the user and Cocoa's part with the members below and tells what it reads with Say("key", value); Run answers those pairs, and the whole
// console output under "output" (its error output too, each line marked ERR).
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.CSharp;
using Xunit;

namespace DravoTia.Tests
{
    public static class ProgramRun
    {
        // The script's members: main (the MainWindowController or the DravotiaMainUi form), Get/Set/Call on any
        // field, property or method whatever its visibility (Call runs on the program's main thread), OnMain,
        // WaitFor, Idle, Say, and SignIn(email, password) through the program's own sign-in button or action (true once
        // signed in as email and the photo, video and migrate tabs have loaded); on Windows also Answer(button).
        const string prelude = @"
using System; using System.Linq; using System.Threading; using System.Reflection; using System.ComponentModel;
using System.Collections.Generic; using System.IO;
partial class Driver {
    static object main;
    const BindingFlags all = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
    static MemberInfo member(Type t, string name) {
        for (; t != null; t = t.BaseType) {
            MemberInfo m = (MemberInfo)t.GetField(name, all) ?? t.GetProperty(name, all);
            if (m != null) return m;
        }
        throw new MissingMemberException(name);
    }
    static Type typeOf(object o) { return o as Type ?? o.GetType(); }
    static object target(object o) { return o is Type ? null : o; }
    public static T Get<T>(object o, string name) {
        MemberInfo m = member(typeOf(o), name);
        return (T)(m is FieldInfo ? ((FieldInfo)m).GetValue(target(o)) : ((PropertyInfo)m).GetValue(target(o), null));
    }
    public static object Get(object o, string name) { return Get<object>(o, name); }
    public static void Set(object o, string name, object value) {
        MemberInfo m = member(typeOf(o), name);
        OnMain(() => { if (m is FieldInfo) ((FieldInfo)m).SetValue(target(o), value); else ((PropertyInfo)m).SetValue(target(o), value, null); });
    }
    public static object Call(object o, string name, params object[] args) {
        MethodInfo mi = null;
        for (Type t = typeOf(o); t != null && mi == null; t = t.BaseType)
            mi = t.GetMethods(all).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length && x.DeclaringType == t);
        if (mi == null) throw new MissingMethodException(name);
        object result = null;
        OnMain(() => result = mi.Invoke(target(o), args));
        return result;
    }
    public static bool WaitFor(Func<bool> done, int seconds = 60) {
        for (int i = 0; i < seconds * 10; i++) { if (done()) return true; Thread.Sleep(100); }
        return done();
    }
    // True once none of the named workers of main is busy.
    public static bool Idle(params string[] workers) { return workers.All(w => !Get<BackgroundWorker>(main, w).IsBusy); }
    public static void Say(string key, object value) { Console.WriteLine(""@say "" + key + ""="" + Convert.ToString(value).Replace(""\n"", "" "")); }
    static void Main(string[] args) {
        new Thread(() => {
            try { Start(); Script(); Finish(); Console.WriteLine(""@done""); Console.Out.Flush(); Environment.Exit(0); }
            catch (Exception ex) { Console.WriteLine(""@error "" + ex); Console.Out.Flush(); Environment.Exit(1); }
        }) { IsBackground = true }.Start();
        Launch();
    }
}
";

        const string mac = @"using MonoMac.AppKit; using MonoMac.Foundation; using DravoTia;
#
partial class Driver {
    static void Launch() { typeof(DravoTia.AppDelegate).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); }
    static void Finish() { }
    public static void OnMain(Action a) { Exception error = null; new NSObject().InvokeOnMainThread(() => { try { a(); } catch (Exception ex) { error = ex; } }); if (error != null) throw error; }
    static void Start() {
        if (!WaitFor(() => staticGlobalConst.pauseG != null, 120)) throw new TimeoutException(""FinishedLaunching"");
        main = Get(NSApplication.SharedApplication.Delegate, ""mainWindowController"");
        if (!WaitFor(() => !Get<BackgroundWorker>(main, ""bgwPbmStart"").IsBusy, 120)) throw new TimeoutException(""bgwPbmStart"");
        // With a saved login the start-up worker signs in: that sign-in and its tabs end first.
        if (!WaitFor(() => Idle(""bgwLogin"", ""bgwLoadPhotoTab"", ""bgwLoadVideoTab"", ""bgwLoadMigrateTab""), 120)) throw new TimeoutException(""sign-in at start"");
    }
    public static bool SignIn(string email, string pwd) {
        OnMain(() => { Get<NSTextField>(main, ""nstxtbxEmail"").StringValue = email; Get<NSTextField>(main, ""nstxtbxPwd"").StringValue = pwd; });
        Call(main, ""nsUi_pbLoginAction"", (NSObject)null);
        return WaitFor(() => !Get<BackgroundWorker>(main, ""bgwLogin"").IsBusy && staticGlobalConst.pbmUserObj != null && staticGlobalConst.pbmUserObj.pbmLoginEmail == email)
            && WaitFor(() => Idle(""bgwLoadPhotoTab"", ""bgwLoadVideoTab"", ""bgwLoadMigrateTab""), 30);
    }
}
";

        const string windows = @"using System.Windows.Forms; using DravoTia; using ObreNex;
#
partial class Driver {
    static void Launch() { typeof(ObreNex.DravotiaMainUi).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }); }
    public static void OnMain(Action a) { ((Control)main).Invoke(a); }
    // Mono's NotifyIcon finalizer fails at exit once the tray icon has shown a balloon (a pause does): the icon goes
    // first, unless the program has closed its form itself.
    static void Finish() { if (((Control)main).IsHandleCreated) OnMain(() => Get<NotifyIcon>(main, ""niPbm"").Dispose()); }
    static void Start() {
        if (!WaitFor(() => Application.OpenForms.Count > 0 && Application.OpenForms[0].IsHandleCreated && Application.OpenForms[0].Visible, 120)) throw new TimeoutException(""the main form"");
        main = Application.OpenForms[0];
        OnMain(() => { }); // after Load, which starts the start-up worker (the form shows as Load runs)
        if (!WaitFor(() => !Get<BackgroundWorker>(main, ""bgwPbmStart"").IsBusy, 120)) throw new TimeoutException(""bgwPbmStart"");
        // With a saved login the start-up worker signs in: that sign-in and its tabs end first.
        if (!WaitFor(() => Idle(""bgwLogin"", ""bgwLoadPhotoTab"", ""bgwLoadVideoTab"", ""bgwLoadMigrateTab""), 120)) throw new TimeoutException(""sign-in at start"");
    }
    public static bool SignIn(string email, string pwd) {
        OnMain(() => { Get<TextBox>(main, ""txtbxEmail"").Text = email; Get<TextBox>(main, ""txtbxPwd"").Text = pwd; });
        Call(main, ""Ui_pbLogin_Click"", null, EventArgs.Empty);
        return WaitFor(() => !Get<BackgroundWorker>(main, ""bgwLogin"").IsBusy && staticGlobalConst.pbmUserObj != null && staticGlobalConst.pbmUserObj.pbmLoginEmail == email)
            && WaitFor(() => Idle(""bgwLoadPhotoTab"", ""bgwLoadVideoTab"", ""bgwLoadMigrateTab""), 30);
    }
    // Clicks the named button of the message box that shows (within 30 s) and hands back that box.
    public static Form Answer(string button) {
        Button b = null;
        if (!WaitFor(() => (b = Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == ""MessageBoxForm"").SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(x => x.Text.Replace(""&"", """") == button)) != null, 30))
            throw new TimeoutException(""message box "" + button);
        Form box = b.FindForm();
        OnMain(() => b.PerformClick());
        return box;
    }
}
";

        // A new home folder for one run of a program (and the runs after it that should find its database).
        public static string NewHome()
        {
            string home = Path.Combine(Path.GetTempPath(), "dravotia-run-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            return home;
        }

        // An e-mail address no other test uses (validateEmailAdd takes top-level domains of up to 4 letters).
        public static string NewEmail()
        {
            return "u" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@mail.test";
        }

        // Script lines: a user registered on the product server (platform "Mac" or "Win") and signed in through the
        // program; u is the signed-in user.
        public static string SignUp(string platform, string email = null)
        {
            email = email ?? NewEmail();
            return "pbmWebServiceNew.register(\"" + email + "\", \"secret1\", \"" + platform + "\"); if (!SignIn(\"" + email + "\", \"secret1\")) throw new Exception(\"sign-in\");\n"
                + "var u = staticGlobalConst.pbmUserObj;\n";
        }

        public static Dictionary<string, string> Mac(StandinServerFixture standins, string home, string script, int seconds = 180)
        {
            return run(standins, home, "DravoTia.exe", mac, script, seconds);
        }

        public static Dictionary<string, string> Windows(StandinServerFixture standins, string home, string script, int seconds = 180)
        {
            return run(standins, home, "ObreNex.exe", windows, script, seconds);
        }

        static Dictionary<string, string> run(StandinServerFixture standins, string home, string program, string part, string script, int seconds)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            string[] usingsAndPart = part.Split(new[] { "\n#\n" }, 2, StringSplitOptions.None);
            string source = usingsAndPart[0] + prelude + usingsAndPart[1] + "partial class Driver { static void Script() {\n" + script + "\n} }";
            string exe = Path.Combine(bin, "Driver" + Math.Abs(source.GetHashCode()).ToString("x") + ".exe");
            string[] references = Directory.GetFiles(bin, "*.dll").Where(f => !Path.GetFileName(f).StartsWith("xunit") && !Path.GetFileName(f).StartsWith("Microsoft.") && !Path.GetFileName(f).StartsWith("System.") && !Path.GetFileName(f).StartsWith("DravoTia.Tests"))
                .Concat(new[] { Path.Combine(bin, "DravoTia.exe"), Path.Combine(bin, "ObreNex.exe"), "System.dll", "System.Core.dll", "System.Data.dll", "System.Xml.dll", "System.Windows.Forms.dll", "System.Drawing.dll", "Microsoft.CSharp.dll" }).ToArray();
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters(references) { GenerateExecutable = true, OutputAssembly = exe }, source);
            Assert.False(built.Errors.HasErrors, string.Join("\n", built.Errors.Cast<CompilerError>().Select(e => e.Line + ": " + e.ErrorText)));
            // The program's settings, with the stand-in's loopback SMTP as stubs/with-standins gives a run.
            string config = File.ReadAllText(Path.Combine(bin, program + ".config"));
            config = Regex.Replace(config, "(key=\"smtpHost\" value=\")[^\"]*", "${1}127.0.0.1");
            File.WriteAllText(exe + ".config", Regex.Replace(config, "(key=\"smtpPort\" value=\")[^\"]*", "${1}" + standins.smtpPort));

            // Mono's trust store (where with-standins put the stand-in's CA) is read from HOME: the run's home gets a copy.
            string store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono");
            foreach (string file in Directory.Exists(store) ? Directory.GetFiles(store, "*", SearchOption.AllDirectories) : new string[0])
            {
                string copy = Path.Combine(home, ".config", ".mono") + file.Substring(store.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy, true);
            }
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["DRAVOTIA_CLOUD"] = standins.cloudDir;
            start.EnvironmentVariables["http_proxy"] = standins.proxyUrl;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(start))
            {
                var output = new System.Text.StringBuilder();
                var done = new ManualResetEventSlim();
                p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); if (e.Data == "@done") done.Set(); };
                p.BeginOutputReadLine();
                p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine("ERR " + e.Data); };
                p.BeginErrorReadLine();
                var watch = Stopwatch.StartNew();
                while (!p.WaitForExit(100) && !done.IsSet && watch.Elapsed.TotalSeconds < seconds)
                {
                }
                // Mono's exit after the script's end (@done) hangs at times here: 20 s after it the run is ended.
                bool exited = p.WaitForExit(done.IsSet ? 20000 : 0);
                if (!exited)
                    p.Kill();
                p.WaitForExit();
                string text;
                lock (output)
                    text = output.ToString();
                Assert.True(exited ? p.ExitCode == 0 : done.IsSet, (exited ? "exit " + p.ExitCode : "timed out") + "\n" + text);
                var said = new Dictionary<string, string> { { "output", text } };
                foreach (string line in text.Split('\n').Where(l => l.StartsWith("@say ")))
                {
                    int eq = line.IndexOf('=');
                    said[line.Substring(5, eq - 5)] = line.Substring(eq + 1).TrimEnd('\r');
                }
                return said;
            }
        }
    }
}
