// Jobs C1-C4 of the Mac program and J16 of the Windows program: linking photo-service accounts through the
// add-account window and the services' sign-in windows (stand-in sign-in pages), the multi-account rows (make
// default, delete, statistics), and the Windows accounts tab listing what the Mac program linked.
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DravoTia.Tests
{
    /// <summary>
    /// Runs one after another with the other job classes, since the fixture's tables and sign-in
    /// files are shared.
    /// </summary>
    [Collection("standins")]
    public class LinkAccountJobsTests
    {
        readonly StandinServerFixture standins;
        public LinkAccountJobsTests(StandinServerFixture standins) { this.standins = standins; }

        // The rows of the add-account window the account row's link opened, as "user:default" pairs.
        const string helpers = @"
Func<string, object> openAddAccount = field => { var row = (NSucAccountController)Get(main, field); Call(row, ""lnkAddAccount_Click"", (NSObject)null); return row.View.addNewActWindow; };
Func<object, List<object>> rows = x => ((System.Collections.IList)Get(x, ""liActRows"")).Cast<object>().ToList();
Func<object, string> listed = x => string.Join("","", rows(x).Select(r => Get<TokenCl>(r, ""tc"")).Select(t => t.userName + "":"" + t.defaultAccount));
";

        /// <summary>
        /// Reads the pbmMultiAccount table file directly and keeps only rows whose loginEmail
        /// equals email. Each test signs up a fresh address, so rows from other tests drop out, and
        /// rows without loginEmail never match.
        /// </summary>
        JArray accounts(string email)
        {
            return new JArray(JArray.Parse(File.ReadAllText(Path.Combine(standins.dataDir, "tables", "pbmMultiAccount.json"))).Where(r => (string)r["loginEmail"] == email));
        }

        [Fact]
        public void MacLinksFlickrAndDropboxAccountsAndTheWindowsTabListsThem()
        {
            string email = ProgramRun.NewEmail();
            Directory.CreateDirectory(Path.Combine(standins.dataDir, "signin"));
            // The file names the user the Flickr sign-in page signs in as; the script rewrites it
            // to bob midway through to link a second account.
            string signInUser = Path.Combine(standins.dataDir, "signin", "flickr");
            File.WriteAllText(signInUser, "alice");
            Directory.CreateDirectory(Path.Combine(standins.cloudDir, "flickr", "alice", "Trip"));
            // 3 × 1024 × 1024 = 3,145,728 bytes in alice's Trip album is what the bandwidth-used
            // statistic later shows as "3.000 MB".
            File.WriteAllBytes(Path.Combine(standins.cloudDir, "flickr", "alice", "Trip", "a.jpg"), new byte[3 * 1024 * 1024]);
            // Holds each Say key and its value, plus "output" with what the run printed.
            System.Collections.Generic.Dictionary<string, string> said;
            try
            {
                // The script runs inside the Mac program; helpers comes first, so openAddAccount,
                // rows and listed are defined for it.
                said = ProgramRun.Mac(standins, ProgramRun.NewHome(), helpers + @"
pbmWebServiceNew.register(""" + email + @""", ""secret1"", ""Mac"");
Say(""in"", SignIn(""" + email + @""", ""secret1""));
object w = openAddAccount(""flickrTemp"");
WaitFor(() => rows(w).Count == 1, 20);
Say(""flickr1"", listed(w));
WaitFor(() => Get<NSTextField>(Get(main, ""flickrTemp""), ""nslblActUser"").StringValue == ""alice"", 20);
Say(""flickrRow"", Get<NSTextField>(Get(main, ""flickrTemp""), ""nslblActStatus"").StringValue + "":"" + Get<NSTextField>(Get(main, ""flickrTemp""), ""nslblActUser"").StringValue);
// The same account signed in again is not added twice.
w = openAddAccount(""flickrTemp"");
WaitFor(() => !Get<BackgroundWorker>(w, ""bgwSignIn"").IsBusy, 20);
Say(""again"", listed(w));
File.WriteAllText(""" + signInUser + @""", ""bob"");
w = openAddAccount(""flickrTemp"");
WaitFor(() => rows(w).Count == 2, 20);
Call(rows(w).First(r => Get<TokenCl>(r, ""tc"").userName == ""bob""), ""activateLblClicked"", (NSObject)null);
WaitFor(() => listed(w) == ""bob:True,alice:False"" || listed(w) == ""alice:False,bob:True"", 20);
Say(""afterDefault"", listed(w));
object alice = rows(w).First(r => Get<TokenCl>(r, ""tc"").userName == ""alice"");
Call(alice, ""pbStatIconClicked"", Get(alice, ""nspbActIcon""));
WaitFor(() => NSPopover.Shown != null && Get<NSTextField>(NSPopover.Shown.ContentViewController, ""nslblBandwidthUsed"").StringValue != """", 20);
Say(""used"", Get<NSTextField>(NSPopover.Shown.ContentViewController, ""nslblBandwidthUsed"").StringValue);
Call(alice, ""pbDeleteAct"", (NSObject)null);
WaitFor(() => rows(w).Count == 1, 20);
Say(""afterDelete"", listed(w));
w = openAddAccount(""DropboxTemp"");
object dropboxLogin = Get(w, ""loginWindow"");
Call(dropboxLogin, ""nsbutton1_Click"", (NSObject)null);
// Before the user approves, the exchange fails and the window stays open.
Call(dropboxLogin, ""nsbutton2_ClickOrig"", (NSObject)null);
Say(""unapproved"", Get(dropboxLogin, ""authenticated"") + "":"" + Get(dropboxLogin, ""Running""));
// The browser's part: the user approves the request token at the address the program opens.
new System.Net.WebClient().DownloadString(""https://www.dropbox.com/1/oauth/authorize?oauth_token="" + staticGlobalConst.oauthToken_dropbox.Token);
Call(dropboxLogin, ""nsbutton2_ClickOrig"", (NSObject)null);
WaitFor(() => rows(w).Count == 1, 20);
Say(""dropbox"", listed(w));
");
            }
            finally
            {
                // Other tests sign in to Flickr as the default user.
                File.Delete(signInUser);
            }

            // The last key is checked first, with the run's output as the message, so a script
            // that stopped early shows why.
            Assert.True(said.ContainsKey("dropbox"), said["output"]);
            Assert.Equal("True", said["in"]);
            // The first account linked for a type becomes its default.
            Assert.Equal("alice:True", said["flickr1"]);
            Assert.Equal("Connected:alice", said["flickrRow"]);
            Assert.Equal("alice:True", said["again"]);
            // The pair reads authenticated:Running.
            Assert.Equal("False:True", said["unapproved"]);
            // Row order in the window isn't fixed, so the pairs are sorted before comparing.
            Assert.Equal(new[] { "alice:False", "bob:True" }, said["afterDefault"].Split(',').OrderBy(x => x));
            // Deleting the non-default alice leaves bob alone as the default.
            Assert.Equal("bob:True", said["afterDelete"]);
            Assert.Equal("3.000 MB", said["used"]);
            Assert.Equal("alice:True", said["dropbox"]);
            // The table holds one row per linked account, in this order: alice's Flickr row is
            // gone, bob's is the default (1), and alice is the default of the Dropbox type on her
            // own.
            Assert.Equal(new[] { "FLICKR bob 1", "DROPBOX alice 1" }, accounts(email).Select(r => r["accountType"] + " " + r["userName"] + " " + r["defaultAct"]));

            // The Windows program's accounts tab lists what the Mac program linked.
            said = ProgramRun.Windows(standins, ProgramRun.NewHome(), @"
Say(""in"", SignIn(""" + email + @""", ""secret1""));
Func<string, string> row = type => { string text = null; OnMain(() => { var c = Get<FlowLayoutPanel>(main, ""flowLayoutPanel5"").Controls[""lblAct"" + type]; text = c == null ? null : c.Text; }); return text; };
WaitFor(() => row(""FLICKR"") != null && row(""DROPBOX"") != null && row(""BOX"") != null, 30);
Say(""flickr"", row(""FLICKR"")); Say(""dropbox"", row(""DROPBOX"")); Say(""box"", row(""BOX""));
");
            // The Windows run signs in to the same account from a new home.
            Assert.Equal("True", said["in"]);
            Assert.Equal("FLICKR: bob (default, Connected)", said["flickr"]);
            Assert.Equal("DROPBOX: alice (default, Connected)", said["dropbox"]);
            // Box was never linked, so its row reads Not Connected, with no user.
            Assert.Equal("BOX: Not Connected", said["box"]);
        }
    }
}
