// The migrate and dedupe jobs of both programs, run from their own start against the stand-in server: a Flickr
// account's photos copied into Dropbox, duplicates moved to the "DravoTia DUPLICATES" album or deleted, each job paused
// while it runs, then run again to its end.
using System;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace DravoTia.Tests
{
    /// <summary>
    /// Membership in the xUnit collection "standins" gives this class the collection's shared
    /// StandinServerFixture through its constructor, and xUnit does not run its tests in parallel
    /// with other tests in that collection.
    /// </summary>
    [Collection("standins")]
    public class MigrateDedupeJobsTests
    {
        readonly StandinServerFixture standins;

        public MigrateDedupeJobsTests(StandinServerFixture standins)
        {
            this.standins = standins;
        }

        // Photos in a Flickr album of the store; the pairs hold the same bytes. The answer is the album's folder.
        string album(string user, string name, int photos, bool pairs)
        {
            // The album lives at cloudDir/flickr/user/name, so a fresh user name keeps one test's
            // photos apart from another's.
            string dir = Path.Combine(standins.cloudDir, "flickr", user, name);
            Directory.CreateDirectory(dir);
            // Each file differs only in its third and fourth bytes: the album name's first
            // character and a counter. With pairs the counter is i / 2, so 25 photos give i = 0
            // and 1 the value 0, up to i = 24 alone with 12: twelve pairs plus one single, 13
            // distinct contents. Without pairs, every file up to i = 255 is distinct before the
            // byte cast wraps.
            for (int i = 0; i < photos; i++)
                File.WriteAllBytes(Path.Combine(dir, name + i + ".jpg"), new byte[] { 0xFF, 0xD8, (byte)name[0], (byte)(pairs ? i / 2 : i), 0xFF, 0xD9 });
            // Callers keep this folder to read back what the program left in the album.
            return dir;
        }

        static int files(string dir)
        {
            // A folder that was never created counts as 0 rather than throwing. Only files
            // directly in the folder are counted, not those in subfolders.
            return Directory.Exists(dir) ? Directory.GetFiles(dir).Length : 0;
        }

        // A Dropbox access token and secret for a user of its own, through the stand-in's OAuth 1.0 sign-in.
        string[] dropboxToken(string user)
        {
            string signInUser = Path.Combine(standins.dataDir, "signin", "dropbox");
            Directory.CreateDirectory(Path.GetDirectoryName(signInUser));
            File.WriteAllText(signInUser, user);
            // The finally block deletes the sign-in file even when a request throws, so a later
            // call for another user does not find a stale name.
            try
            {
                var web = new WebClient();
                // Pulls one value out of a form-encoded answer. Given
                // "oauth_token=a%2Bb&oauth_token_secret=c" and the key oauth_token, it returns
                // "a+b". The appended "=" keeps oauth_token from matching oauth_token_secret. A
                // missing key makes First throw.
                Func<string, string, string> value = (answer, key) => Uri.UnescapeDataString(answer.Split('&').First(p => p.StartsWith(key + "=")).Substring(key.Length + 1));
                // The OAuth 1.0 steps run in order: take a request token, authorize it, then trade
                // it for the access token.
                string request = value(web.DownloadString("https://api.dropbox.com/1/oauth/request_token"), "oauth_token");
                web.DownloadString("https://www.dropbox.com/1/oauth/authorize?oauth_token=" + Uri.EscapeDataString(request));
                string access = web.DownloadString("https://api.dropbox.com/1/oauth/access_token?oauth_token=" + Uri.EscapeDataString(request));
                // The answer is a two-item array, token then secret, in the order signedIn expects
                // after the account type.
                return new[] { value(access, "oauth_token"), value(access, "oauth_token_secret") };
            }
            finally
            {
                File.Delete(signInUser);
            }
        }

        // The script's start: a new DravoTia user with this month's quota, signed in through the program's own sign-in,
        // the accounts linked through pbmUser.addUser (default accounts); pauseWhen(done, pause) clicks pause once done.
        static string signedIn(string platform, params string[] accounts)
        {
            // A fresh address per run keeps each test's registration and quota row apart on the
            // product server.
            string email = ProgramRun.NewEmail();
            // The quota row sets migrateMax and dedupeMax to 1000, which the migrate test's status
            // text checks later. It also sets both used counts to 0, so the dedupe test's count of
            // 13 comes from that run alone.
            string script = "pbmWebServiceNew.register(\"" + email + "\", \"secret1\", \"" + platform + "\");\n"
                + "pbmWebServiceNew.httpResponseFun(\"insert\", \"0\", \"pbmQuotaAllotedThisMonth\", \"{}\", \"{loginEmail:'" + email + "',photoMax:'-1',videoMax:'-1',photoUsed:'0',videoUsed:'0',multiActMax:'-1',multiActUsed:'0',migrateMax:'1000',migrateUsed:'0',dedupeMax:'1000',dedupeUsed:'0'}\");\n"
                + "if (!SignIn(\"" + email + "\", \"secret1\")) throw new Exception(\"sign-in\");\n"
                + "Action<Func<bool>, Action> pauseWhen = (until, clickPause) => { while (!until()) Thread.Sleep(5); clickPause(); };\n";
            // Accounts come in triples of account type, token and secret. ("FLICKR", user, "",
            // "DROPBOX", token, secret) yields two addUser lines. A length that is not a multiple
            // of three throws IndexOutOfRangeException.
            for (int i = 0; i < accounts.Length; i += 3)
                script += "if (!staticGlobalConst.pbmUserObj.addUser(new TokenCl(\"" + accounts[i] + "\", true, \"\", \"" + accounts[i + 1] + "\", \"" + accounts[i + 2] + "\", \"\", \"\", \"\", \"\"))) throw new Exception(\"link " + accounts[i] + "\");\n";
            // The script keeps going after this text: callers append their own lines, which can
            // use email-independent members such as pauseWhen.
            return script;
        }

        // Script lines: dedupe turned on in the dedupe tab's Flickr row (dedupeRow); dedupe() clicks Dedupe.
        static string flickrDedupeOn(bool mac)
        {
            // On the Mac, setting the check box state does not run its handler, so CheckedChanged
            // is called directly. On Windows the Flickr row is awaited first, since rows appear
            // only after the tab loads. Both branches then wait up to 10 s for
            // pbmUserObj.flickrDedupe.
            return (mac ? @"
                object dedupeRow = Get<List<NSUcPbmDedupeController>>(main, ""accusrcnt1"").First(c => c.accountType == ""FLICKR"");
                OnMain(() => Get<NSButton>(dedupeRow, ""nschkbxDedupeEnableDisable"").State = NSCellStateValue.On);
                Call(dedupeRow, ""nschkbxDedupeEnableDisable_CheckedChanged"", (NSObject)null);
                Action dedupe = () => Call(main, ""nspbDedupe_Click"", (NSObject)null);" : @"
                WaitFor(() => Get<FlowLayoutPanel>(main, ""flpDedupe"").Controls.OfType<ucPbmDedupe>().Any(), 20);
                ucPbmDedupe dedupeRow = Get<FlowLayoutPanel>(main, ""flpDedupe"").Controls.OfType<ucPbmDedupe>().First(c => c.accountType == ""FLICKR"");
                OnMain(() => Get<CheckBox>(dedupeRow, ""chkbxDedupeEnableDisable"").Checked = true);
                Action dedupe = () => Call(main, ""pbDedupe_Click"", null, EventArgs.Empty);") + @"
                WaitFor(() => staticGlobalConst.pbmUserObj.flickrDedupe, 10);
";
        }

        // Migrating the Flickr account into Dropbox: paused while it runs, then run to its end, then run again (Windows: a
        // Facebook target unticked on the row first), and a dedupe after it in the same run.
        void migrate(bool mac)
        {
            string flickrUser = "f" + Guid.NewGuid().ToString("N").Substring(0, 8), dropboxUser = "d" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Twenty-four photos with distinct contents, so the copy later counted in Dropbox maps
            // one to one onto the source.
            string source = album(flickrUser, "Trip", 24, false);
            // The program is expected to keep the album name, so the copied photos are looked for
            // in a Dropbox folder also called Trip.
            string target = Path.Combine(standins.cloudDir, "dropbox", dropboxUser, "Trip");
            string[] dropbox = dropboxToken(dropboxUser);
            // The script reports "paused" after a pause taken once the first photo lands, then
            // "run" and "again" after two further clicks. Each click waits until lUpload has as
            // many records as there are copied files. After the migration it adds a byte-for-byte
            // copy of Trip0 and dedupes while a transaction holds the database for 2 s.
            string script = signedIn(mac ? "Mac" : "Win", "FLICKR", flickrUser, "", "DROPBOX", dropbox[0], dropbox[1]) + "string target = @\"" + target + "\";\n" + (mac ? @"
                // The source accounts, modal; the nib's check box title names the service.
                new Thread(() => Call(main, ""nspbAddAccount_photo_Click"", (NSObject)null)) { IsBackground = true }.Start();
                WaitFor(() => NSApplication.SharedApplication.ModalWindow != null, 20);
                object sources = NSApplication.SharedApplication.ModalWindow.WindowController;
                OnMain(() => { NSButton flickr = Get<NSButton>(sources, ""nschkbxFlickr""); flickr.State = NSCellStateValue.On; });
                Call(sources, ""nsbtnSave_Click"", (NSObject)null);
                WaitFor(() => NSApplication.SharedApplication.ModalWindow == null, 30);
                WaitFor(() => !Get<BackgroundWorker>(main, ""bgwLoadMigrateTab"").IsBusy, 30);
                Say(""myComputerBox"", Get<NSButton>(Get<System.Collections.ArrayList>(main, ""arlistMigrate"")[0], ""nschkbxMycomputer"").State);
                Action click = () => Call(main, ""nspbMigrate_Click"", (NSObject)null);
                Action pause = () => Call(main, ""nspbPauseMigrate_Click"", (NSObject)null);
                Func<string> status = () => Get<NSTextField>(main, ""nslblMigrateStatus1"").StringValue;" : @"
                // A second target, Facebook, unticked on the FLICKR row (clicked) before the migration.
                if (!staticGlobalConst.pbmUserObj.addUser(new TokenCl(""FACEBOOK"", true, """ + flickrUser + @""", """ + flickrUser + @""", """", """", """", """", """"))) throw new Exception(""link FACEBOOK"");
                new Thread(() => Call(main, ""pbAddAccount_photo_Click"", null, EventArgs.Empty)) { IsBackground = true }.Start();
                Form sources = null;
                WaitFor(() => (sources = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is dedupeSourceAccounts)) != null, 20);
                OnMain(() => { Get<CheckBox[]>(sources, ""chkbxAccounts"").First(b => b.Text == ""FLICKR"").Checked = true; sources.Controls[0].Controls.OfType<Button>().First().PerformClick(); });
                WaitFor(() => Application.OpenForms.Count == 1 && !Get<BackgroundWorker>(main, ""bgwLoadMigrateTab"").IsBusy, 30);
                Call(Get<CheckBox>(Get<FlowLayoutPanel>(main, ""flpContainer_migrate"").Controls[0], ""chkbxFacebook""), ""OnClick"", EventArgs.Empty);
                WaitFor(() => Idle(""bgwLoadMigrateTab"") && !staticGlobalConst.pbmUserObj.lipathMigrate[0].uploadInFacebook, 10);
                Action click = () => Call(main, ""pbMigrate_Click"", null, EventArgs.Empty);
                Action pause = () => { new Thread(() => Call(main, ""pbPauseMigrate_Click"", null, EventArgs.Empty)) { IsBackground = true }.Start(); Answer(""Yes""); };
                Func<string> status = () => Get<Control>(main, ""lblMigrateStatus1"").Text;") + @"
                Say(""lMigrate"", pbmSqliteHelper.scalarQuery(""select count(*) from lMigrate where upper(accountType) = 'FLICKR' and pbmActUserId = @id"", new Mono.Data.Sqlite.SqliteParameter(""@id"", """ + flickrUser + @""")));
                Func<int> copied = () => Directory.Exists(target) ? Directory.GetFiles(target).Length : 0;
                Func<bool> idle = () => !Get<BackgroundWorker>(main, ""bgwMigrate"").IsBusy;
                // An upload is recorded in the background; the next click waits for the records, as a user would.
                Func<int> recorded = () => Convert.ToInt32(pbmSqliteHelper.scalarQuery(""select count(*) from lUpload where isMigrate = '1' and uploadedTo = 'DROPBOX'""));
                click();
                pauseWhen(() => copied() > 0, pause);
                WaitFor(idle);
                Say(""paused"", copied());
                WaitFor(() => recorded() == copied(), 10);
                click();
                Thread.Sleep(200);
                WaitFor(idle);
                Say(""run"", copied());
                WaitFor(() => recorded() == copied(), 10);
                click();
                Thread.Sleep(200);
                WaitFor(idle);
                Say(""again"", copied());
                WaitFor(() => recorded() == 24, 10);
                Say(""migrated"", recorded());
                Say(""status"", status());" + flickrDedupeOn(mac) + @"
                // Dedupe right after the migration: a second copy of a photo in the Flickr album is moved. The photo list
                // loads as slowly as a real service's (the database held 2 s after the click): dedupe must wait for it.
                File.Copy(Path.Combine(@""" + source + @""", ""Trip0.jpg""), Path.Combine(@""" + source + @""", ""Trip0 copy.jpg""));
                using (var db = new Mono.Data.Sqlite.SqliteConnection(""URI=file:"" + Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ""dravotiaDb.sqlite"")))
                {
                    db.Open();
                    dedupe();
                    using (db.BeginTransaction()) Thread.Sleep(2000);
                }
                WaitFor(() => !Get<BackgroundWorker>(main, ""bgwDedupe"").IsBusy);";
            // A new home gives the program an empty database and settings. The answer holds every
            // Say key plus "output".
            var said = mac ? ProgramRun.Mac(standins, ProgramRun.NewHome(), script) : ProgramRun.Windows(standins, ProgramRun.NewHome(), script);
            // The whole console text goes into each assertion's message so a failure shows the
            // run's log.
            string output = said["output"];
            // Exactly one lMigrate row for this Flickr user: the account was added once as a
            // migration source.
            Assert.True(said["lMigrate"] == "1", output);
            // The Mac checks that the migrate row's My Computer box is on. Windows checks that no
            // file reached the unticked Facebook target's folder for this user.
            if (mac)
                Assert.Equal("On", said["myComputerBox"]);
            else
                Assert.Equal(0, Directory.GetFiles(standins.cloudDir, "*", SearchOption.AllDirectories).Count(f => f.Contains("/facebook/" + flickrUser + "/")));
            // The dedupe after the migration moved the single added copy of Trip0 into the
            // duplicates album.
            Assert.Equal(1, files(Path.Combine(standins.cloudDir, "flickr", flickrUser, "DravoTia DUPLICATES")));
            int paused = int.Parse(said["paused"]);
            // A pause that took effect leaves at least one photo copied and not all 24; either
            // bound failing means the pause came too late or the first click copied nothing.
            Assert.True(paused > 0 && paused < 24, "the pause left " + paused + " of 24\n" + output);
            // Resuming after the pause copies the rest, and the third click adds nothing, so both
            // counts stay 24.
            Assert.Equal("24", said["run"]);
            Assert.Equal("24", said["again"]);
            // File contents are compared as sorted Base64 strings, ignoring names. The copy of
            // Trip0 has been moved out by then, so the source again holds its 24 distinct photos,
            // each found once in Dropbox.
            Assert.Equal(Directory.GetFiles(source).Select(File.ReadAllBytes).Select(Convert.ToBase64String).OrderBy(s => s), Directory.GetFiles(target).Select(File.ReadAllBytes).Select(Convert.ToBase64String).OrderBy(s => s));
            // Each photo counted once for Dropbox (lUpload) and in the month's quota with its copy on My Computer.
            Assert.Equal("24", said["migrated"]);
            // The status line names the month's limit of 1000 set in the quota row.
            Assert.Contains("/1000 photos or videos migrated this month.", said["status"]);
        }

        [Fact]
        public void MacMigratesAFlickrAccountIntoDropbox()
        {
            // Runs the Mac program, DravoTia.exe.
            migrate(true);
        }

        [Fact]
        public void WindowsMigratesAFlickrAccountIntoDropbox()
        {
            // Runs the Windows program, ObreNex.exe.
            migrate(false);
        }
        // Deduping the Flickr account (twelve photos twice and one alone): moving, paused while it runs, then run to its
        // end; then deleting, on two more copies of one photo.
        void dedupe(bool mac)
        {
            string flickrUser = "f" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Twenty-five photos in pairs: 13 distinct contents and 12 extra copies. Beach is only
            // a path here; the script creates it later.
            string trip = album(flickrUser, "Trip", 25, true), beach = Path.Combine(standins.cloudDir, "flickr", flickrUser, "Beach");
            // Moved duplicates land in this album inside the same Flickr user's folder.
            string duplicates = Path.Combine(standins.cloudDir, "flickr", flickrUser, "DravoTia DUPLICATES");
            // The folder for the local-folder dedupe sits in the fixture's data folder, named
            // after the user so runs do not share it.
            string folder = Path.Combine(standins.dataDir, "pictures-" + flickrUser);
            // The script reports "whilePaused" for a dedupe run while uploads are paused, then
            // "paused" and "moved" for a move-mode dedupe paused and resumed. "left" comes from a
            // delete-mode dedupe on two identical Beach photos. On Windows only it also reports a
            // local folder tried before and after a PLATINUM payment.
            string script = signedIn(mac ? "Mac" : "Win", "FLICKR", flickrUser, "") + "string duplicates = @\"" + duplicates + "\", beach = @\"" + beach + "\";\n" + flickrDedupeOn(mac) + (mac ? @"
                // Dedupe on in the Flickr row (above); move or delete.
                Action<bool> deleteOrMove = delete => Call(main, delete ? ""rbDeleteClicked"" : ""rbMoveClicked"", (NSObject)null);
                Action pause = () => Call(main, ""nspbPauseDedupe_Click"", (NSObject)null);
                Func<string> status = () => Get<NSTextField>(dedupeRow, ""nslblUsername"").StringValue + "" "" + Get<NSTextField>(main, ""nslblDedupeStatus1"").StringValue;" : @"
                Action<bool> deleteOrMove = delete => OnMain(() => Get<RadioButton>(main, delete ? ""rbDupeDelete"" : ""rbDupeMove"").Checked = true);
                Action pause = () => { new Thread(() => Call(main, ""pbPauseDedupe_Click"", null, EventArgs.Empty)) { IsBackground = true }.Start(); Answer(""Yes""); };
                Func<string> status = () => Get<Control>(dedupeRow, ""lblUsername"").Text + "" "" + Get<Control>(main, ""lblDedupeStatus1"").Text;") + @"
                Func<string, int> count = dir => Directory.Exists(dir) ? Directory.GetFiles(dir).Length : 0;
                Func<bool> idle = () => !Get<BackgroundWorker>(main, ""bgwDedupe"").IsBusy;
                // The uploads paused just after the click, once the dedupe has started (it waits for the main thread held
                // here) and before its photos load: the dedupe ends.
                OnMain(() => { dedupe(); Thread.Sleep(500); staticGlobalConst.pbmUserObj.pauseUpload = true; });
                Say(""whilePaused"", WaitFor(idle, 20) + "" "" + count(duplicates));
                staticGlobalConst.pbmUserObj.pauseUpload = false;
                deleteOrMove(false);
                dedupe();
                pauseWhen(() => count(duplicates) > 0, pause);
                WaitFor(idle);
                Say(""paused"", count(duplicates));
                dedupe();
                Thread.Sleep(200);
                WaitFor(idle);
                Say(""moved"", count(duplicates));
                Directory.CreateDirectory(beach);
                File.WriteAllBytes(Path.Combine(beach, ""b0.jpg""), new byte[] { 0xFF, 0xD8, 9, 9, 0xFF, 0xD9 });
                File.WriteAllBytes(Path.Combine(beach, ""b1.jpg""), new byte[] { 0xFF, 0xD8, 9, 9, 0xFF, 0xD9 });
                deleteOrMove(true);
                dedupe();
                Thread.Sleep(200);
                WaitFor(idle);
                Say(""left"", count(beach) + "" "" + count(duplicates));
                Say(""deduped"", pbmSqliteHelper.scalarQuery(""select count(*) from pbmHttpUrlDeduped where deDuped = '1'""));
                // The month's count, once each photo's checksum is saved in the background.
                WaitFor(() => { staticGlobalConst.pbmUserObj.loadQuotaInfo(); return staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeUsed >= 13; }, 10);
                Thread.Sleep(1000);
                staticGlobalConst.pbmUserObj.loadQuotaInfo();
                Say(""dedupeUsed"", staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeUsed);
                Say(""status"", status());" + (mac ? "" : @"
                // A local dedupe folder (what the folder dialog adds) is a PLATINUM feature.
                string folder = @""" + folder + @""";
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, ""a.jpg""), new byte[] { 0xFF, 0xD8, 5, 5, 0xFF, 0xD9 });
                File.WriteAllBytes(Path.Combine(folder, ""b.jpg""), new byte[] { 0xFF, 0xD8, 5, 5, 0xFF, 0xD9 });
                Call(main, ""addDedupeFolderThroughRightClick"", folder, false);
                deleteOrMove(false);
                new Thread(() => dedupe()) { IsBackground = true }.Start();
                Say(""basic"", Answer(""No"").Text);
                WaitFor(idle);
                Say(""basicLeft"", count(folder));
                // The user pays for PLATINUM (a payment row on the product server); the program reads its quota again.
                pbmWebServiceNew.httpResponseFun(""insert"", ""0"", ""pic_payments"", ""{}"", ""{loginEmail:'"" + staticGlobalConst.pbmUserObj.pbmLoginEmail + ""',amount:'99',subscriberType:'PLATINUM'}"");
                utilityFn.updatePhotoQuotaInfoOnce();
                dedupe();
                Thread.Sleep(200);
                WaitFor(idle);
                Say(""platinum"", count(folder) + "" "" + count(Path.Combine(folder, ""DravoTia DUPLICATES"")));");
            var said = mac ? ProgramRun.Mac(standins, ProgramRun.NewHome(), script) : ProgramRun.Windows(standins, ProgramRun.NewHome(), script);
            string output = said["output"];
            // "True 0" means the first dedupe ended within 20 s and moved nothing.
            Assert.True(said["whilePaused"] == "True 0", output);
            int paused = int.Parse(said["paused"]);
            // The move was caught midway, with more than none and fewer than all 12 extra copies
            // in the album.
            Assert.True(paused > 0 && paused < 12, "the pause left " + paused + " of 12 moved\n" + output);
            Assert.Equal("12", said["moved"]);
            // Twelve moved out of 25 leave 13 files, all with different contents: one of each pair
            // plus the single photo.
            Assert.Equal(13, Directory.GetFiles(trip).Select(File.ReadAllBytes).Select(Convert.ToBase64String).Distinct().Count());
            Assert.Equal(13, files(trip));
            // Delete mode removed one of the two Beach copies rather than moving it, so the album
            // still holds 12.
            Assert.Equal("1 12", said["left"]);
            Assert.Equal("13", said["deduped"]);
            // The quota count matches the 13 rows marked deduped in pbmHttpUrlDeduped.
            Assert.Equal("13", said["dedupeUsed"]);
            Assert.Contains("13 photos deduped.", said["status"]);
            // The local-folder part of the script exists only in the Windows script, so only its
            // keys are present.
            if (!mac)
            {
                // Before payment the dedupe showed a message box with this title, which the script
                // answered No.
                Assert.Equal("DravoTia Platinum", said["basic"]);
                // Both identical files stayed in the folder while the account was not PLATINUM.
                Assert.Equal("2", said["basicLeft"]);
                // After the payment one copy remains. The other moved into the folder's own
                // DravoTia DUPLICATES subfolder, which the non-recursive count of the folder
                // leaves out.
                Assert.Equal("1 1", said["platinum"]);
            }
        }

        [Fact]
        public void MacDedupesAFlickrAccount()
        {
            // Runs the Mac program, which has no local-folder part.
            dedupe(true);
        }

        [Fact]
        public void WindowsDedupesAFlickrAccountAndAFolder()
        {
            // Runs the Windows program, including the local-folder dedupe before and after
            // PLATINUM.
            dedupe(false);
        }
    }
}
