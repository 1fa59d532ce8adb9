// The status-bar and tray menus, the settings tab, the update check, Send Debug Info and the timers of both programs,
// played as a user would against the stand-in server: the update host's version text, the package it serves, the
// stand-in's SMTP (mail/), the product server's tables and the services' token endpoints.
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using Microsoft.CSharp;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoTia.Tests
{
    /// <summary>
    /// Runs one after another with the other job classes, since the served files, the mail folder
    /// and the tables are shared.
    /// </summary>
    [Collection("standins")]
    public class MenuSettingsJobsTests
    {
        readonly StandinServerFixture standins;

        public MenuSettingsJobsTests(StandinServerFixture standins)
        {
            this.standins = standins;
        }

        // A file the update host serves; the caller deletes it, so that no other run is offered an update at its start.
        string serve(string hostAndPath, string text)
        {
            // The path is the host followed by the path, so serve("host/a/b.txt", ...) is what the
            // programs fetch from that host at /a/b.txt, as the server.log checks below show.
            string path = Path.Combine(standins.dataDir, "files", hostAndPath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        // The mails the stand-in's SMTP received that contain text.
        string[] mails(string text)
        {
            string dir = Path.Combine(standins.dataDir, "mail");
            // Each file in mail/ is one message; before any mail arrives the folder may not exist,
            // and an empty array is returned instead of an exception.
            return Directory.Exists(dir) ? Directory.GetFiles(dir).Select(File.ReadAllText).Where(m => m.Contains(text)).ToArray() : new string[0];
        }

        // The script line that waits until the program ends itself (it quits after starting the update).
        const string untilQuit = @"try { WaitFor(() => false, 60); } catch (ThreadAbortException) { Say(""quit"", true); Thread.ResetAbort(); }";

        [Fact]
        public void MacTimerStartsTheUploadAndTheMenusPauseStopsItUntilResumed()
        {
            // The run later expects 20 files from this folder in storage, so the upload's progress
            // can be counted as it goes.
            string home = ProgramRun.NewHome(), photos = UploadJobsTests.folder(home, "Timed", 20);
            // Created up front so stored() can list it before the first upload writes there.
            Directory.CreateDirectory(standins.cloudDir);
            var said = ProgramRun.Mac(standins, home, ProgramRun.SignUp("Mac") + @"
                var app = NSApplication.SharedApplication.Delegate;
                u.addUser(new TokenCl(""FLICKR"", true, ""flickrTimed"", ""flickrTimed"", """", """", """", """", """"));
                Func<int> stored = () => Directory.GetFiles(@""" + standins.cloudDir + @""", ""*"", SearchOption.AllDirectories).Count(f => f.Contains(""/Timed/""));
                NSOpenPanel.Answer = new[] { @""" + photos + @""" };
                Call(main, ""nsML_pbAddFolder_photo"", (NSObject)null);
                WaitFor(() => u.lipathPhoto.Count == 1, 20);
                // The automatic upload's timer, at half a second instead of the user's 30 minutes.
                u.pbmUserTimer.tmrUpload.Interval = 500;
                Say(""started"", WaitFor(() => stored() > 0, 30));
                Call(app, ""HandleActivated"", null, EventArgs.Empty);
                WaitFor(() => Idle(""bgwUploadPhoto""), 60);
                int atPause = stored();
                Thread.Sleep(2000);
                Say(""paused"", (atPause < 20) + "" "" + (stored() == atPause) + "" "" + staticGlobalConst.pauseG.Title);
                Call(app, ""HandleActivated"", null, EventArgs.Empty);
                Say(""resumed"", WaitFor(() => stored() == 20, 60) + "" "" + staticGlobalConst.pauseG.Title);");
            // A missing key fails with the run's whole output as the message, not with a bare
            // KeyNotFoundException.
            Func<string, string> at = key => { Assert.True(said.ContainsKey(key), said["output"]); return said[key]; };
            Assert.Equal("True", at("started"));
            // Paused means fewer than 20 stored (the upload stopped midway), no change over two
            // seconds, and the menu item retitled Resume; HandleActivated toggles the pause.
            Assert.Equal("True True Resume", at("paused"));
            // Resumed means all 20 stored and the item titled Pause again.
            Assert.Equal("True Pause", at("resumed"));
        }

        [Fact]
        public void MacTimerRefreshesSkyDriveAndGoogleTokensAndARefusedBoxRefreshLeavesTheAccountMarked()
        {
            // Refresh tokens the stand-in's SkyDrive and Google issued; the Box one it never issued, so it refuses it.
            string tokens = Path.Combine(standins.dataDir, "signin", "tokens.json");
            Directory.CreateDirectory(Path.GetDirectoryName(tokens));
            // The file is read, extended and rewritten, so tokens other tests registered stay
            // issued.
            JObject issued = File.Exists(tokens) ? JObject.Parse(File.ReadAllText(tokens)) : new JObject();
            // Each key is a token the server accepts as a refresh token for that service and user;
            // boxy~refused is never added, so Box's refresh is refused.
            issued["sky~refresh1"] = new JObject { { "service", "skydrive" }, { "kind", "refresh" }, { "user", "sky" } };
            issued["gd~refresh1"] = new JObject { { "service", "google" }, { "kind", "refresh" }, { "user", "gd" } };
            File.WriteAllText(tokens, issued.ToString());
            var said = ProgramRun.Mac(standins, ProgramRun.NewHome(), ProgramRun.SignUp("Mac") + @"
                u.addUser(new TokenCl(""SKYDRIVE"", true, ""sky"", ""sky~old"", ""sky~refresh1"", """", ""sky"", """", """"));
                u.addUser(new TokenCl(""GOOGLEDRIVE"", true, ""gd"", ""gd~old"", ""gd~refresh1"", """", ""gd"", """", """"));
                u.addUser(new TokenCl(""BOX"", true, ""boxy"", ""boxy~old"", ""boxy~refused"", """", ""boxy"", """", """"));
                Func<string, TokenCl> token = type => u.liTokens.Single(t => t.accountType == type);
                string sky = token(""SKYDRIVE"").auth_Token, gd = token(""GOOGLEDRIVE"").auth_Token;
                // The token refresh's timer, at once instead of every 45 minutes.
                u.pbmUserTimer.tmrRefreshToken.Interval = 300;
                WaitFor(() => token(""SKYDRIVE"").auth_Token != sky && token(""GOOGLEDRIVE"").auth_Token != gd, 20);
                u.pbmUserTimer.tmrRefreshToken.Interval = 2700000;
                Say(""refreshed"", (token(""SKYDRIVE"").auth_Token != sky) + "" "" + (token(""GOOGLEDRIVE"").auth_Token != gd));
                Say(""box"", token(""BOX"").auth_Token + "" "" + token(""BOX"").tokenExpired);
                Say(""server"", pbmWebServiceNew.httpResponseFun(""select"", ""0"", ""pbmMultiAccount"", ""{\""loginEmail\"":\"""" + u.pbmLoginEmail + ""\""}"", ""{}""));
                Say(""listed"", string.Join("" "", u.liTokens.Select(t => t.auth_Token)));");
            Func<string, string> at = key => { Assert.True(said.ContainsKey(key), said["output"]); return said[key]; };
            // Both access tokens changed after the shortened timer fired.
            Assert.Equal("True True", at("refreshed"));
            // Box keeps its old access token and is marked tokenExpired rather than dropped.
            Assert.Equal("boxy~old True", at("box"));
            // The server keeps the pairs the program holds.
            foreach (string held in at("listed").Split(' '))
                Assert.Contains("\"auth_Token\":\"" + held + "\"", at("server"));
        }

        [Fact]
        public void NetworkErrorAndLimitBannersOpenFromTheErrorsAndTheirCrossesCloseThem()
        {
            // A web error while the stand-in's google and product API answer pauses nothing; with no network (the proxy
            // unreachable): the "no Internet" banner, and the jobs paused.
            const string errors = @"
                DravoTia.belsaRen.pbmExceptionHandler.handleGeneralException(new System.Net.WebException(""gone""));
                Say(""up"", u.pausePhoto + "" "" + u.pauseMigrate);
                var proxy = System.Net.WebRequest.DefaultWebProxy;
                System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy(""http://127.0.0.1:1"");
                DravoTia.belsaRen.pbmExceptionHandler.handleGeneralException(new System.Net.WebException(""gone""));
                System.Net.WebRequest.DefaultWebProxy = proxy;
                DravoTia.belsaRen.pbmExceptionHandler.handleGeneralException(new DravoTia.belsaRen.pbmQuotaExpiredException(""photoLimit""));
                Thread.Sleep(500);";
            // The Mac run reports which of the error box, the limit panel and the photo chooser
            // are visible, runs the shared error script, then clicks both crosses.
            var mac = ProgramRun.Mac(standins, ProgramRun.NewHome(), ProgramRun.SignUp("Mac") + @"
                Func<string> shown = () => string.Join("" "", !Get<NSView>(main, ""errorbox"").Hidden, !Get<NSView>(main, ""pnlPhotLimitReached"").Hidden, !Get<NSView>(main, ""choosephoto"").Hidden);
                Say(""signedIn"", shown());" + errors + @"
                Say(""open"", shown() + "" "" + u.pausePhoto + "" "" + Get<NSTextField>(main, ""interneterror"").StringValue);
                Call(main, ""crossHeader"", (NSObject)null);
                Call(main, ""crossphoto"", (NSObject)null);
                Say(""closed"", shown());");
            // After signing in: no banners, and the photo chooser showing.
            Assert.Equal("False False True", mac["signedIn"]);
            // The first WebException came while the server answered, so neither pausePhoto nor
            // pauseMigrate is set.
            Assert.Equal("False False", mac["up"]);
            // Both banners are shown, the chooser is hidden, photo jobs are paused and the
            // no-Internet text is set; the limit banner comes from the pbmQuotaExpiredException.
            Assert.Equal("True True False True There is no Internet connectivity. Please check your Internet connection.", mac["open"]);
            // The crosses hide both banners and bring the chooser back.
            Assert.Equal("False False True", mac["closed"]);

            // The Windows script runs the same error script straight after signing up; only its
            // shown helper and its cross handlers differ.
            var win = ProgramRun.Windows(standins, ProgramRun.NewHome(), ProgramRun.SignUp("Win") + errors + @"
                Func<string> shown = () => Get<Panel>(main, ""pnlNetworkError"").Visible + "" "" + Get<Panel>(main, ""pnlPhotLimitReached"").Visible;
                Say(""open"", shown() + "" "" + u.pauseMigrate + "" "" + Get<Label>(main, ""lblNetworkMsg"").Text);
                Call(main, ""pictureBox25_Click"", null, EventArgs.Empty);
                Call(main, ""pictureBox46_Click"", Get<PictureBox>(main, ""pictureBox46""), EventArgs.Empty);
                Say(""closed"", shown());");
            Assert.Equal("False False", win["up"]);
            // Here the third value is pauseMigrate, which is paused as well.
            Assert.Equal("True True True There is no Internet connectivity. Please check your Internet connection.", win["open"]);
            Assert.Equal("False False", win["closed"]);
        }

        [Fact]
        public void MacCheckUpdateSaysLatestThenDownloadsOpensTheNewerPackageAndQuits()
        {
            // The first check sees 1.0.0.4.04, and the run expects the latest-version alert for
            // it.
            string version = serve("www.vendor.example/setupfiles/macautoupdate/newPbm/Pbm_new_version.txt", "1.0.0.4.04");
            // A Guid in the package text ties the opened file to this run's download.
            string package = serve("www.vendor.example/setupfiles/macautoupdate/newPbm/DravoTia.pkg", "the new package " + Guid.NewGuid());
            try
            {
                // The first check must finish (bgwCheckUpdate idle) before the served version is
                // raised to 1.0.0.4.05, so that the second check sees a newer version, downloads
                // the package, opens it and quits.
                var said = ProgramRun.Mac(standins, ProgramRun.NewHome(), @"
                    var app = NSApplication.SharedApplication.Delegate;
                    Call(app, ""HandleActivated2"", null, EventArgs.Empty);
                    WaitFor(() => !Get<BackgroundWorker>(app, ""bgwCheckUpdate"").IsBusy, 30);
                    File.WriteAllText(@""" + version + @""", ""1.0.0.4.05"");
                    Call(app, ""HandleActivated2"", null, EventArgs.Empty);
                    " + untilQuit);
                string output = said["output"];
                // Each alert the program raises appears in the output as an NSAlert line.
                Assert.Contains("NSAlert: You are running latest version of DravoTia [OK]", output);
                Assert.Contains("NSAlert: A new version of DravoTia (1.0.0.4.05) is available.", output);
                // GetTempPath ends with a separator, so plain concatenation gives DravoTia.pkg in
                // the temp folder.
                string opened = Path.GetTempPath() + "DravoTia.pkg";
                // The open call and the quit are checked in one assertion, so a failure prints the
                // output.
                Assert.True(output.Contains("NSWorkspace open: " + opened) && said.ContainsKey("quit"), output);
                // The opened file must hold exactly the served package's text.
                Assert.Equal(File.ReadAllText(package), File.ReadAllText(opened));
                Assert.Contains("GET https://www.vendor.example/setupfiles/macautoupdate/newPbm/DravoTia.pkg -> 200", File.ReadAllText(Path.Combine(standins.dataDir, "server.log")));
            }
            finally
            {
                // Removed even when an assertion fails, as serve's callers must do.
                File.Delete(version);
            }
        }

        [Fact]
        public void WindowsCheckUpdateSaysLatestThenDownloadsStartsTheNewerVersionAndQuits()
        {
            string version = serve("updates.vendor.example/setupfiles/autoupdate/newPbm/Pbm_new_version.txt", "3.9.0.0.01");
            // The mark the downloaded exe writes when it starts; it is polled for below.
            string started = Path.Combine(standins.dataDir, "downloadDll-started");
            // The newer version on the update host: a managed exe that leaves a mark when it runs.
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true,
                OutputAssembly = Path.Combine(Path.GetDirectoryName(version), "downloadDll.exe") },
                "class NewVersion { static void Main() { System.IO.File.WriteAllText(@\"" + started + "\", \"started\"); } }");
            // Compiled into the same folder as the version text, so it is served next to it as
            // newPbm/downloadDll.exe.
            Assert.Empty(built.Errors);
            try
            {
                // The Windows program runs an update check on start, so the script waits for that
                // check first; each menu click then raises a message box, which Answer closes with
                // the button named.
                var said = ProgramRun.Windows(standins, ProgramRun.NewHome(), @"
                    // The text of the message box answered with the button named.
                    Func<string, string> answer = button => Get<string>(Answer(button), ""msgbox_text"");
                    WaitFor(() => Idle(""bgwCheckUpdate""), 30);
                    Call(main, ""ctmCheckUpdate_Click"", null, EventArgs.Empty);
                    Say(""same"", answer(""OK""));
                    WaitFor(() => Idle(""bgwCheckUpdate""), 30);
                    File.WriteAllText(@""" + version + @""", ""3.9.0.0.02"");
                    Call(main, ""ctmCheckUpdate_Click"", null, EventArgs.Empty);
                    Say(""newer"", answer(""Yes""));
                    " + untilQuit);
                // With 3.9.0.0.01 served, the program reports itself current; with 3.9.0.0.02, it
                // offers the newer version.
                Assert.Equal("You are running latest version of DravoTia", said["same"]);
                Assert.StartsWith("A new version of DravoTia (3.9.0.0.02) is available.", said["newer"]);
                Assert.True(said.ContainsKey("quit"), said["output"]);
                // The new exe is started, not awaited, so the mark is polled for up to 100 × 100
                // ms, about 10 seconds.
                for (int i = 0; i < 100 && !File.Exists(started); i++)
                    System.Threading.Thread.Sleep(100);
                Assert.True(File.Exists(started), "the downloaded downloadDll.exe did not run");
                Assert.Contains("GET https://updates.vendor.example/setupfiles/autoupdate/newPbm/downloadDll.exe -> 200", File.ReadAllText(Path.Combine(standins.dataDir, "server.log")));
            }
            finally
            {
                File.Delete(version);
            }
        }

        [Fact]
        public void SendDebugInfoMailsTheLogInBothPrograms()
        {
            string email = ProgramRun.NewEmail();
            // A Guid makes the comment unique to this run, so finding it proves this mail carries
            // it.
            string comment = "uploads stop at night " + Guid.NewGuid();
            // The Mac run opens the debug window on the main thread, fills the comment there,
            // sends it and waits for the sending worker to finish.
            ProgramRun.Mac(standins, ProgramRun.NewHome(), ProgramRun.SignUp("Mac", email) + @"
                DebugInfoController debug = null;
                OnMain(() => { debug = new DebugInfoController(); debug.ShowWindow(null); Get<NSTextField>(debug, ""nstxtbxComment"").StringValue = """ + comment + @"""; });
                Call(debug, ""nsbtnSend_Click"", (NSObject)null);
                WaitFor(() => !Get<BackgroundWorker>(debug, ""bgwSendDebugInfo"").IsBusy, 30);");
            // Single needs exactly one mail for this address; the fresh email keeps other runs'
            // mail from matching.
            string mac = mails("Debug Info : " + email).Single();
            Assert.Contains(comment, mac);

            string home = ProgramRun.NewHome();
            // A log file in the new home; its line must come back in the mail.
            File.WriteAllText(Path.Combine(home, "dravotia.log"), "an error the user saw\n");
            // There is no sign-up here, so the mail is labelled "not signed in".
            var said = ProgramRun.Windows(standins, home, @"
                Call(main, ""ctmSendDebugInfo_Click"", null, EventArgs.Empty);
                Say(""disabled"", !Get<ToolStripMenuItem>(main, ""ctmSendDebugInfo"").Enabled);
                WaitFor(() => Idle(""bgwFeedback""), 30);
                System.Threading.Thread.Sleep(300);
                Say(""enabled"", Get<ToolStripMenuItem>(main, ""ctmSendDebugInfo"").Enabled);");
            // The menu item is disabled while the feedback worker sends and enabled again
            // afterwards; the short sleep leaves time for the worker's completion to re-enable it.
            Assert.Equal("True", said["disabled"]);
            Assert.Equal("True", said["enabled"]);
            Assert.Contains("an error the user saw", mails("Debug Info : not signed in").Single());
        }

        [Fact]
        public void MacSettingsAreStoredAndReadBackAfterARestart()
        {
            // The save folder must exist for the open panel to pick it.
            string email = ProgramRun.NewEmail(), home = ProgramRun.NewHome(), save = Path.Combine(home, "Backups");
            Directory.CreateDirectory(save);
            // The same sign-in script in both runs, with the same home, reaches the same account.
            string signIn = ProgramRun.SignUp("Mac", email);
            // Setting State and SelectedIndex in code doesn't run their actions, so the script
            // calls each handler itself to store the values.
            var first = ProgramRun.Mac(standins, home, signIn + @"
                OnMain(() => {
                    foreach (string box in new[] { ""nschkbxAllowDupulicate"", ""nschkbxBackupAgain"", ""nschkbxRetryFailedUpload"" })
                        Get<NSButton>(main, box).State = NSCellStateValue.On;
                    Get<NSComboBox>(main, ""nscmbxUploadInterval"").SelectedIndex = 1;
                    Get<NSComboBox>(main, ""nscmbxMaxCount"").SelectedIndex = 2;
                });
                Call(main, ""chkbxAllowDuplicate"", (NSObject)null);
                Call(main, ""chkbxBackupAgain"", (NSObject)null);
                Call(main, ""chkbxRetryFailed"", (NSObject)null);
                NSOpenPanel.Answer = new[] { @""" + save + @""" };
                Call(main, ""lblChangePath"", (NSObject)null);
                Call(main, ""drpdnInterval"", (NSObject)null);
                Call(main, ""drpdnMaxUploadCount"", (NSObject)null);
                Say(""timer"", u.pbmUserTimer.tmrUpload.Interval);");
            // Index 1 of the interval list is 2 minutes: 2 × 60 × 1000 = 120000 ms on the upload
            // timer.
            Assert.Equal("120000", first["timer"]);

            // A second run on the same home shows what the first stored.
            var second = ProgramRun.Mac(standins, home, signIn + @"
                Func<string, string> state = name => Get<NSButton>(main, name).State.ToString();
                OnMain(() => Say(""shown"", string.Join("" "", state(""nschkbxAllowDupulicate""), state(""nschkbxBackupAgain""), state(""nschkbxRetryFailedUpload""),
                    Get<NSTextField>(main, ""lblMycomputerSavePath"").StringValue, Get<NSComboBox>(main, ""nscmbxUploadInterval"").StringValue, Get<NSComboBox>(main, ""nscmbxMaxCount"").StringValue)));
                Say(""timer"", u.pbmUserTimer.tmrUpload.Interval);");
            // The three boxes are on, then come the chosen save folder, "2min", and "1000", the
            // item at index 2 of the max-count list.
            Assert.Equal("On On On " + save + " 2min 1000", second["shown"]);
            // After the restart the timer is set from the stored interval, not left at a default.
            Assert.Equal("120000", second["timer"]);
        }

        [Fact]
        public void WindowsSettingsAreStoredAndReadBackAfterARestart()
        {
            string email = ProgramRun.NewEmail(), home = ProgramRun.NewHome();
            string signIn = ProgramRun.SignUp("Win", email);
            // Checked and SelectedItem are set in code, and WinForms raises
            // SelectionChangeCommitted only for user changes, so those handlers are called by
            // hand; the tray click pauses uploads.
            var first = ProgramRun.Windows(standins, home, signIn + @"
                OnMain(() => {
                    Get<CheckBox>(main, ""chkbxAllowDupulicate"").Checked = true;
                    Get<CheckBox>(main, ""chkbxRetryFailedUpload"").Checked = true;
                    Get<CheckBox>(main, ""chkbxUploadWhenIdle"").Checked = true;
                    Get<CheckBox>(main, ""chkbxLoadOnStartup"").Checked = false;
                    Get<TextBox>(main, ""txtbxUploadSpeed"").Text = ""2"";
                    Get<ComboBox>(main, ""cmbxKbpsOrMbps"").SelectedItem = ""Mbps"";
                    Get<CheckBox>(main, ""chkbxUploadLimit"").Checked = true;
                    Get<ComboBox>(main, ""cmbxUploadInterval"").SelectedItem = ""5min"";
                    Get<ComboBox>(main, ""cmbxMaxCount"").SelectedItem = ""All"";
                });
                Call(main, ""cmbxUploadInterval_SelectionChangeCommitted"", null, EventArgs.Empty);
                Call(main, ""cmbxMaxCount_SelectionChangeCommitted"", null, EventArgs.Empty);
                Call(main, ""ctmPauseUpload_Click"", null, EventArgs.Empty);
                Say(""timer"", u.pbmUserTimer.tmrUpload.Interval);");
            // "5min" gives 5 × 60 × 1000 = 300000 ms.
            Assert.Equal("300000", first["timer"]);

            var second = ProgramRun.Windows(standins, home, signIn + @"
                Func<string, bool> box = name => Get<CheckBox>(main, name).Checked;
                OnMain(() => Say(""shown"", string.Join("" "", box(""chkbxAllowDupulicate""), box(""chkbxRetryFailedUpload""), box(""chkbxUploadWhenIdle""), box(""chkbxLoadOnStartup""),
                    box(""chkbxUploadLimit""), Get<TextBox>(main, ""txtbxUploadSpeed"").Text + Get<ComboBox>(main, ""cmbxKbpsOrMbps"").Text,
                    Get<ComboBox>(main, ""cmbxUploadInterval"").Text, Get<ComboBox>(main, ""cmbxMaxCount"").Text)));
                Say(""timer"", u.pbmUserTimer.tmrUpload.Interval);
                Say(""tray"", u.pauseUpload + "" "" + Get<ToolStripMenuItem>(main, ""ctmPauseUpload"").Text);");
            // Load on start-up stays off, and the speed limit reads back as 2 followed by Mbps.
            Assert.Equal("True True True False True 2Mbps 5min All", second["shown"]);
            // The pause from the tray outlives the restart: pauseUpload is True and the item
            // offers Resume.
            Assert.Equal("True Resume", second["tray"]);
            Assert.Equal("300000", second["timer"]);
        }
    }
}
