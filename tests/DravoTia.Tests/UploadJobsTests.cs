// The backup jobs: folders to back up, and the photo and video upload to the linked services, run by
// each program's own actions against the library stand-ins (Flickr, Facebook) and the stand-in server.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace DravoTia.Tests
{
    /// <summary>
    /// Tests in the "standins" collection share one StandinServerFixture instance, and xUnit does
    /// not run them in parallel with each other. This matters because every test writes into the
    /// same cloud folder.
    /// </summary>
    [Collection("standins")]
    public class UploadJobsTests
    {
        /// <summary>
        /// This is the shared fixture. Its cloudDir is the root under which each linked account's
        /// uploaded files are counted, and the Mac pause test plants its blocking file there.
        /// </summary>
        readonly StandinServerFixture standins;

        /// <summary>
        /// xUnit supplies the collection's fixture through this constructor, so every test method
        /// sees the same server and cloud folder.
        /// </summary>
        public UploadJobsTests(StandinServerFixture standins)
        {
            this.standins = standins;
        }

        // A folder of n small real JPEGs (each different), and the given other files.
        internal static string folder(string home, string name, int photos, params string[] others)
        {
            // Photo folders live under home/Pictures/name. The returned full path is later spliced
            // into the scripts as a verbatim string.
            string dir = Path.Combine(home, "Pictures", name);
            Directory.CreateDirectory(dir);
            // Photo names are name + index, for example Holiday0.jpg, which the iPhoto step copies
            // by that exact name.
            for (int i = 0; i < photos; i++)
                using (var b = new Bitmap(8, 8))
                {
                    // Each image gets one red pixel at (i % 8, i / 8 % 8). For example, i = 3
                    // gives (3, 0) and i = 9 gives (1, 1). Files therefore differ byte for byte up
                    // to 64 photos; beyond that the positions repeat.
                    b.SetPixel(i % 8, i / 8 % 8, Color.Red);
                    b.Save(Path.Combine(dir, name + i + ".jpg"), ImageFormat.Jpeg);
                }
            // Each extra file holds the 16 random bytes of a new Guid, so a file such as clip.mp4
            // has its video extension but random content.
            foreach (string other in others)
                File.WriteAllBytes(Path.Combine(dir, other), Guid.NewGuid().ToByteArray());
            return dir;
        }

        // Script lines: sign up and in, then link the accounts the way the program keeps them (pbmUser.addUser).
        static string signInAndLink(string platform, params string[] accounts)
        {
            // The script defines count, which runs a scalar query against the program's SQLite
            // store. Later lines compare its result as a string, for example "8".
            string s = ProgramRun.SignUp(platform) + "Func<string, object> count = q => pbmSqliteHelper.scalarQuery(q);\n";
            // Accounts come in pairs (service, user id). ("FLICKR", "flickrM", "FACEBOOK", "fbM")
            // yields two addUser lines, and an odd-length list throws at accounts[i + 1].
            for (int i = 0; i < accounts.Length; i += 2)
                s += "u.addUser(new TokenCl(\"" + accounts[i] + "\", true, \"" + accounts[i + 1] + "\", \"" + accounts[i + 1] + "\", \"\", \"\", \"\", \"\", \"\"));\n";
            return s;
        }

        /// <summary>
        /// upload calls the handler, then sleeps 300 ms before polling so the worker has time to
        /// start; without the sleep, IsBusy could still be false and the wait would end at once.
        /// Only "NSpbUpload_click" waits on bgwUploadPhoto; any other handler waits on
        /// bgwUploadVideo. tick sets a checkbox state on the main thread without firing its action,
        /// which is why each tick is followed by a call to the matching handler.
        /// </summary>
        const string macUpload = "Action<string> upload = a => { Call(main, a, (NSObject)null); Thread.Sleep(300); WaitFor(() => !Get<BackgroundWorker>(main, a == \"NSpbUpload_click\" ? \"bgwUploadPhoto\" : \"bgwUploadVideo\").IsBusy, 60); };\n"
            + "Action<string, bool> tick = (box, on) => OnMain(() => { var b = Get<NSButton>(main, box); b.State = on ? NSCellStateValue.On : NSCellStateValue.Off; });\n";

        /// <summary>
        /// This test drives the whole Mac photo and video flow in one program run. Its Say values
        /// are checked after the run, in the order they were recorded.
        /// </summary>
        [Fact]
        public void MacBacksUpAPhotoAndAVideoFolderOnceUnlessAskedAgain()
        {
            // Each test gets its own home folder, so lPathPhoto and lUpload start without rows
            // from other tests.
            string home = ProgramRun.NewHome();
            // Clips holds one photo plus clip.mp4 and is added as a video folder. Gone is deleted
            // with its sub-folders before any upload.
            string photos = folder(home, "Holiday", 3), videos = folder(home, "Clips", 1, "clip.mp4"), gone = folder(home, "Gone", 1);
            // stored counts files under a /Holiday/ path that sit inside a linked account's
            // folder, so files from other tests in the shared cloud are ignored. The first upload
            // expects "6 8": 3 Holiday photos times 2 services gives 6 stored, and adding ip.jpg
            // on both services gives 8 passed rows.
            var said = ProgramRun.Mac(standins, home, signInAndLink("Mac", "FLICKR", "flickrM", "FACEBOOK", "fbM") + macUpload + @"
Func<int> stored = () => Directory.GetFiles(Environment.GetEnvironmentVariable(""DRAVOTIA_CLOUD""), ""*"", SearchOption.AllDirectories).Count(f => f.Contains(""/Holiday/"") && u.liTokens.Any(t => f.Contains(""/"" + t.userId + ""/"")));
// The root folder is refused, as a photo folder and as the My Computer folder.
NSOpenPanel.Answer = new[] { ""/"" }; Call(main, ""nsML_pbAddFolder_photo"", (NSObject)null); Call(main, ""lblChangePath"", (NSObject)null);
Say(""savePath"", u.myComputerSavePath);
NSOpenPanel.Answer = new[] { @""" + photos + @""" }; Call(main, ""nsML_pbAddFolder_photo"", (NSObject)null);
Func<bool> loaded = () => !Get<BackgroundWorker>(main, ""bgwLoadPhotoTab"").IsBusy && !Get<BackgroundWorker>(main, ""bgwLoadVideoTab"").IsBusy;
WaitFor(loaded, 20);
// A folder with its sub-folders, moved away before the upload: the other folders are still backed up.
NSOpenPanel.Answer = new[] { @""" + gone + @""" }; Call(main, ""nsML_pbAddFolder_photo"", (NSObject)null);
Func<TempOneNSfolderUcController> goneRow = () => { TempOneNSfolderUcController found = null; OnMain(() => found = Get<System.Collections.ArrayList>(main, ""arlistFoldersPhoto"").Cast<TempOneNSfolderUcController>().FirstOrDefault(r => r.path.fullPath == @""" + gone + @""")); return found; };
WaitFor(() => goneRow() != null, 20);
Call(goneRow(), ""nspbSubfolder_click"", (NSObject)null);
WaitFor(loaded, 20);
Directory.Delete(@""" + gone + @""", true);
NSOpenPanel.Answer = new[] { @""" + videos + @""" }; Call(main, ""nspbAddFolder_video_Click"", (NSObject)null);
// The iPhoto button finds no library at first; then one with a photo.
WaitFor(loaded, 20);
Call(main, ""btnAddIPhotoPath"", (NSObject)null);
string masters = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), ""iPhoto Library"", ""Masters"", ""Trip2013"");
Directory.CreateDirectory(masters); File.Copy(Path.Combine(@""" + photos + @""", ""Holiday0.jpg""), Path.Combine(masters, ""ip.jpg""));
Call(main, ""btnAddIPhotoPath"", (NSObject)null);
WaitFor(() => loaded() && u.lipathPhoto.Count == 3 && u.lipathVideo.Count == 1, 20);
Say(""folders"", string.Join("","", pbmSqliteHelper.readerQuery(""select uploadInFolder from lPathPhoto"").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
// The video folder's row: Facebook unticked.
var row = (TempOneNSfolderUcController)Get<System.Collections.ArrayList>(main, ""arlistFoldersVideo"")[0];
var fb = Get<NSButton>(row, ""nschkbxFacebook""); OnMain(() => { fb.State = NSCellStateValue.Off; }); Call(row, ""nschkbxFacebookAction"", fb);
upload(""NSpbUpload_click"");
WaitFor(() => count(""select count(*) from lUpload where uploadStatusPassOrFail = '1'"").ToString() == ""8"", 10);
Say(""first"", stored() + "" "" + count(""select count(*) from lUpload where uploadStatusPassOrFail = '1'""));
Say(""iPhoto"", string.Join("","", Directory.GetFiles(Environment.GetEnvironmentVariable(""DRAVOTIA_CLOUD""), ""*"", SearchOption.AllDirectories).Where(f => f.Contains(""/Trip2013/"") && u.liTokens.Any(t => f.Contains(""/"" + t.userId + ""/""))).Select(f => f.Substring(f.IndexOf(""cloud/"") + 6)).OrderBy(f => f)));
Say(""progress"", Get<NSLevelIndicator>(main, ""nspbarPhotoFull"").IntValue);
Say(""status"", Get<NSTextField>(main, ""nslblPhotoStatusLine1"").StringValue + "" / "" + Get<NSTextField>(main, ""nslblPhotoStatusLine2"").StringValue);
u.loadQuotaInfo(); Say(""quota"", u.pbmQuotaInfoObj.photoUsed);
upload(""NSpbUpload_click"");
Say(""again"", stored());
tick(""nschkbxBackupAgain"", true); Call(main, ""chkbxBackupAgain"", (NSObject)null);
upload(""NSpbUpload_click"");
Say(""backupAgain"", stored());
tick(""nschkbxBackupAgain"", true); Call(main, ""chkbxBackupAgain"", (NSObject)null);
tick(""nschkbxAllowDupulicate"", true); Call(main, ""chkbxAllowDuplicate"", (NSObject)null);
upload(""NSpbUpload_click"");
Say(""duplicates"", stored());
Say(""backupAgainKept"", u.backupAgain + "" "" + count(""select backupAgain from pbmIndividualSetting""));
upload(""nspbUploadVideo_Click"");
Say(""videos"", string.Join("","", Directory.GetFiles(Environment.GetEnvironmentVariable(""DRAVOTIA_CLOUD""), ""*"", SearchOption.AllDirectories).Where(f => f.Contains(""/Clips/"") || f.Contains(""/fbM/Videos/"")).Select(f => f.Substring(f.IndexOf(""cloud/"") + 6)).OrderBy(f => f)));
");
            // A missing key fails with the program's whole output as the message, which shows how
            // far the script got.
            Func<string, string> at = key => { Assert.True(said.ContainsKey(key), said["output"]); return said[key]; };
            // lPathPhoto rows appear in the order they were added. The video folder Clips has a
            // row there too, and so does Gone even though it was deleted; "iPhotos Folder" comes
            // from the second iPhoto press, once a library exists.
            Assert.Equal("Holiday,Gone,Clips,iPhotos Folder", at("folders"));
            // Two refusals are expected: one from choosing "/" as a photo folder and one from
            // choosing it through lblChangePath.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(said["output"], "NSAlert: Sorry you cannot select a ROOT directory").Count);
            // After the refusal, myComputerSavePath must not have taken the root.
            Assert.NotEqual("/", at("savePath"));
            // Of the 8 passed uploads, 6 are the Holiday photos; the other 2 are the iPhoto copy
            // sent to both accounts.
            Assert.Equal("6 8", at("first"));
            // The iPhoto Masters sub-folder Trip2013 keeps its own folder name in each service's
            // store.
            Assert.Equal("facebook/fbM/Trip2013/ip.jpg,flickr/flickrM/Trip2013/ip.jpg", at("iPhoto"));
            Assert.Equal("100", at("progress"));
            // The quota's photoUsed matches the 8 passed uploads.
            Assert.Equal("8", at("quota"));
            // A second plain upload stores nothing new, so the count stays at 6.
            Assert.Equal("6", at("again"));
            // Backup again also leaves the Holiday count at 6.
            Assert.Equal("6", at("backupAgain"));
            // With both backup again and allow duplicate on, the Holiday count doubles from 6 to
            // 12.
            Assert.Equal("12", at("duplicates"));
            // Back up again is a one-time setting: unticked after the run, and stored so.
            Assert.Equal("False False", at("backupAgainKept"));
            // The video folder's video, to Flickr only (its row unticks Facebook).
            Assert.Equal("flickr/flickrM/Clips/clip.mp4", at("videos"));
            // The lines are written when the upload ends, while the last checksum records may still be on their way.
            Assert.Matches(@"^\d photos \[.*\] queued for next upload\. / [78] photos \[.*\] uploaded so far\.$", at("status"));
        }

        /// <summary>
        /// Here the Facebook account cannot store anything, which drives the failure and retry
        /// path. Photos go to Flickr only, so the pause and limit counts depend on one service.
        /// </summary>
        [Fact]
        public void MacPausesStopsAtTheFreeLimitAndRetriesFailedUploads()
        {
            string home = ProgramRun.NewHome();
            // Films has no photos, so only film.mp4 is queued for video upload.
            string photos = folder(home, "Many", 20), videos = folder(home, "Films", 0, "film.mp4");
            // The Facebook account's store is blocked by a file where its folder goes: its uploads fail.
            string blocked = Path.Combine(standins.cloudDir, "facebook", "fbBlocked");
            // This creates the facebook folder so that the blocking file can be written inside it.
            Directory.CreateDirectory(Path.GetDirectoryName(blocked));
            File.WriteAllText(blocked, "");
            // The paused count must fall between 1 and 19 of the 20 photos. The server's photoMax
            // is set to photoUsed + 2 before the next upload; after it, the limit panel must be
            // visible, and photoUsed minus photoMax must not be negative. Three backed-up-again
            // video runs leave one FACEBOOK row in lUploadFailed. Without retry failed, nothing
            // reaches fbBlocked; with it, the video lands there ("1 0") and the failed row is
            // gone.
            var said = ProgramRun.Mac(standins, home, signInAndLink("Mac", "FLICKR", "flickrP", "FACEBOOK", "fbBlocked") + macUpload + @"
Func<string, int> inStore = name => Directory.GetFiles(Environment.GetEnvironmentVariable(""DRAVOTIA_CLOUD""), ""*"", SearchOption.AllDirectories).Count(f => f.Contains(""/"" + name + ""/""));
NSOpenPanel.Answer = new[] { @""" + photos + @""" }; Call(main, ""nsML_pbAddFolder_photo"", (NSObject)null);
NSOpenPanel.Answer = new[] { @""" + videos + @""" }; Call(main, ""nspbAddFolder_video_Click"", (NSObject)null);
WaitFor(() => u.lipathPhoto.Count == 1 && u.lipathVideo.Count == 1, 20);
var photoRow = (TempOneNSfolderUcController)Get<System.Collections.ArrayList>(main, ""arlistFoldersPhoto"")[0];
var fb = Get<NSButton>(photoRow, ""nschkbxFacebook""); OnMain(() => { fb.State = NSCellStateValue.Off; }); Call(photoRow, ""nschkbxFacebookAction"", fb);
// Pause (the alert's OK) as soon as the first photo is in the store.
Call(main, ""NSpbUpload_click"", (NSObject)null);
WaitFor(() => inStore(""Many"") > 0, 30);
Call(main, ""nspbPause_click"", (NSObject)null);
WaitFor(() => !Get<BackgroundWorker>(main, ""bgwUploadPhoto"").IsBusy, 60);
int paused = inStore(""Many""); Say(""paused"", paused);
// The month's photo limit two photos on (the product server's row for this user).
u.loadQuotaInfo();
pbmWebServiceNew.httpResponseFun(""update"", ""0"", ""pbmQuotaAllotedThisMonth"", ""{\""loginEmail\"":\"""" + u.pbmLoginEmail + ""\""}"", ""{\""photoMax\"":\"""" + (u.pbmQuotaInfoObj.photoUsed + 2) + ""\""}"");
upload(""NSpbUpload_click"");
Thread.Sleep(1000);
Say(""limit"", (inStore(""Many"") - paused) + "" "" + !Get<NSBox>(main, ""pnlPhotLimitReached"").Hidden);
u.loadQuotaInfo(); Say(""used"", u.pbmQuotaInfoObj.photoUsed - u.pbmQuotaInfoObj.photoMax);
// The video fails three times (backed up again each time), then stays out of the queue unless retry failed is on.
for (int i = 0; i < 3; i++) { tick(""nschkbxBackupAgain"", true); Call(main, ""chkbxBackupAgain"", (NSObject)null); upload(""nspbUploadVideo_Click""); }
Thread.Sleep(1000);
Say(""failed"", count(""select count(*) from lUploadFailed where uploadedTo = 'FACEBOOK'""));
File.Delete(Path.Combine(Environment.GetEnvironmentVariable(""DRAVOTIA_CLOUD""), ""facebook"", ""fbBlocked""));
tick(""nschkbxBackupAgain"", false); Call(main, ""chkbxBackupAgain"", (NSObject)null);
if (!SignIn(u.pbmLoginEmail, ""secret1"")) throw new Exception(""sign-in again"");
upload(""nspbUploadVideo_Click"");
Say(""notRetried"", inStore(""fbBlocked""));
tick(""nschkbxRetryFailedUpload"", true); Call(main, ""chkbxRetryFailed"", (NSObject)null);
upload(""nspbUploadVideo_Click"");
Thread.Sleep(1000);
Say(""retried"", inStore(""fbBlocked"") + "" "" + count(""select count(*) from lUploadFailed where uploadedTo = 'FACEBOOK'""));
");
            Func<string, string> at = key => { Assert.True(said.ContainsKey(key), said["output"]); return said[key]; };
            // At least one photo is stored before the pause takes effect, and not all 20.
            Assert.InRange(int.Parse(at("paused")), 1, 19);
            string[] limit = at("limit").Split(' ');
            // The resumed upload adds at least one photo and stays below the number the first run
            // had left unstored.
            Assert.InRange(int.Parse(limit[0]), 1, 19 - int.Parse(at("paused")));
            Assert.Equal("True", limit[1]);
            Assert.True(int.Parse(at("used")) >= 0, said["output"]);
            // Three failures of the same video add up to one lUploadFailed row for FACEBOOK.
            Assert.Equal("1", at("failed"));
            Assert.Equal("0", at("notRetried"));
            // After a retry with the block removed, the video is in the store and its failed row
            // has been removed.
            Assert.Equal("1 0", at("retried"));
        }

        /// <summary>
        /// This test repeats the main flow on the Windows form. Dialogs are answered by finding
        /// them among Application.OpenForms.
        /// </summary>
        [Fact]
        public void WindowsBacksUpAPhotoAndAVideoFolderAndPauses()
        {
            string home = ProgramRun.NewHome();
            // WinMany's 20 photos are added only after the first uploads, so that the pause is
            // tested on a long queue.
            string photos = folder(home, "WinHoliday", 3), videos = folder(home, "WinClips", 1, "clip.mp4"), many = folder(home, "WinMany", 20);
            // answer starts the handler with BeginInvoke because the dialog it opens is modal and
            // would block a direct call. It then clicks the named button, ignoring '&' mnemonics,
            // and EndInvoke waits for the handler to return. addFolder sets SelectedPath on
            // fldrBrPhoto even for the video folder, and confirms with OK only once the tree shows
            // that folder selected.
            var said = ProgramRun.Windows(standins, home, signInAndLink("Win", "FLICKR", "flickrW", "FACEBOOK", "fbW") + @"
Func<string, int> inStore = name => Directory.GetFiles(Environment.GetEnvironmentVariable(""DRAVOTIA_CLOUD""), ""*"", SearchOption.AllDirectories).Count(f => f.Contains(""/"" + name + ""/"") && (f.Contains(""/flickrW/"") || f.Contains(""/fbW/"")));
Func<Control, IEnumerable<Control>> all = null; all = c => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(x => all(x)));
// Clicks a control of the form, then (once ready) the button of the dialog it opens (a folder browser or a message box).
Action<string, string, Func<Form, bool>> answer = (handler, button, ready) => {
    IAsyncResult clicked = ((Control)main).BeginInvoke((Action)(() => Call(main, handler, null, EventArgs.Empty)));
    Form dialog = null;
    if (!WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != main)) != null, 10)) throw new TimeoutException(handler);
    WaitFor(() => { bool r = false; OnMain(() => r = ready(dialog)); return r; }, 10);
    OnMain(() => all(dialog).OfType<Button>().First(b => b.Text.Replace(""&"", """") == button).PerformClick());
    ((Control)main).EndInvoke(clicked);
};
// The folder browser opens at SelectedPath; OK once its tree shows that folder selected.
Action<string, string> addFolder = (handler, path) => {
    OnMain(() => Get<FolderBrowserDialog>(main, ""fldrBrPhoto"").SelectedPath = path);
    answer(handler, ""OK"", d => all(d).OfType<TreeView>().Any(t => t.SelectedNode != null && t.SelectedNode.Text == Path.GetFileName(path)));
};
Action<string, string> upload = (handler, worker) => { Call(main, handler, null, EventArgs.Empty); Thread.Sleep(300); WaitFor(() => !Get<BackgroundWorker>(main, worker).IsBusy, 60); };
addFolder(""pbAddFolder_photo_Click"", @""" + photos + @""");
addFolder(""pbAddFolder_video_Click"", @""" + videos + @""");
WaitFor(() => Get<FlowLayoutPanel>(main, ""flpContainer_photo"").Controls.Count == 1 && Get<FlowLayoutPanel>(main, ""flpContainer_video"").Controls.Count == 1
    && Idle(""bgwLoadPhotoTab"", ""bgwLoadVideoTab""), 20);
Say(""folders"", count(""select count(*) from lPathPhoto""));
// The video folder's row: Facebook unticked (clicked).
Call(Get<CheckBox>(Get<FlowLayoutPanel>(main, ""flpContainer_video"").Controls[0], ""chkbxFacebook""), ""OnClick"", EventArgs.Empty);
WaitFor(() => !Get<BackgroundWorker>(main, ""bgwLoadVideoTab"").IsBusy && !u.lipathVideo[0].uploadInFacebook, 10);
upload(""pbUpload_Click"", ""bgwUploadPhoto"");
WaitFor(() => count(""select count(*) from lUpload where uploadStatusPassOrFail = '1'"").ToString() == ""6"", 10);
Say(""photos"", inStore(""WinHoliday"") + "" "" + count(""select count(*) from lUpload where uploadStatusPassOrFail = '1'"") + "" "" + Get<ProgressBar>(main, ""pbarPhotoFull"").Value);
Say(""status"", Get<Label>(main, ""lblPhotoStatusLine1"").Text + "" / "" + Get<Label>(main, ""lblPhotoStatusLine2"").Text);
upload(""pbUpload_Click"", ""bgwUploadPhoto"");
Say(""again"", inStore(""WinHoliday""));
upload(""pbUploadVideo_Click"", ""bgwUploadVideo"");
Say(""videos"", string.Join("","", Directory.GetFiles(Environment.GetEnvironmentVariable(""DRAVOTIA_CLOUD""), ""*"", SearchOption.AllDirectories).Where(f => f.Contains(""/WinClips/"") || f.Contains(""/fbW/Videos/"")).Select(f => f.Substring(f.IndexOf(""cloud/"") + 6)).OrderBy(f => f)));
Say(""videoProgress"", Get<ProgressBar>(main, ""pbarVideoFull"").Value);
addFolder(""pbAddFolder_photo_Click"", @""" + many + @""");
WaitFor(() => u.lipathPhoto.Count == 2, 20);
Call(main, ""pbUpload_Click"", null, EventArgs.Empty);
WaitFor(() => inStore(""WinMany"") > 0, 30);
answer(""pbPausePhoto_Click"", ""Yes"", d => true);
WaitFor(() => !Get<BackgroundWorker>(main, ""bgwUploadPhoto"").IsBusy, 60);
Say(""paused"", inStore(""WinMany""));
");
            Func<string, string> at = key => { Assert.True(said.ContainsKey(key), said["output"]); return said[key]; };
            // The two rows are WinHoliday and WinClips; video folders are kept in lPathPhoto as
            // well.
            Assert.Equal("2", at("folders"));
            // 3 photos times 2 services gives 6 stored files and 6 passed rows, and the bar ends
            // at 100.
            Assert.Equal("6 6 100", at("photos"));
            // As on the Mac, the second status line may be written before the last record is
            // counted, so 5 or 6 are both accepted.
            Assert.Matches(@"^\d photos \[.*\] queued for next upload\. / [56] photos \[.*\] uploaded so far\.$", at("status"));
            // A repeated upload with no settings changed adds nothing.
            Assert.Equal("6", at("again"));
            // The video folder's video only (not its photo), to Flickr only.
            Assert.Equal("flickr/flickrW/WinClips/clip.mp4", at("videos"));
            // The video bar also ends full after its single file.
            Assert.Equal("100", at("videoProgress"));
            // The Yes in the pause dialog stops the run after at least one and fewer than all 20
            // WinMany photos.
            Assert.InRange(int.Parse(at("paused")), 1, 19);
        }
    }
}
