/*
 * Event handlers for the main form's settings panel, upload and migrate tabs, tray menu and links,
 * all reading and writing the shared staticGlobalConst.pbmUserObj. Most settings handlers write
 * the new value twice: to the pbmIndividualSetting row keyed by the user's pbmLoginId, through
 * updateIndividualSetting or an inline query, and to the matching field of pbmUserObj. Handlers
 * that would disturb running work first check bgwUploadPhoto, bgwUploadVideo and bgwMigrate.
 * Nearly every handler catches any exception and passes it to
 * utilityFn.pushExeptionDataToLogentires, so a failed step only stops the steps after it in that
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DravoTia;
using DravoTia.belsaRen;
using Mono.Data.Sqlite;
using Newtonsoft.Json.Linq;

namespace ObreNex
{
    // Click and change handlers the Designer parts wire, ported from the same or near-named
    // handlers of the Mac DravoTia.MainWindowController.
    public partial class DravotiaMainUi : Form
    {
        /// <summary>
        /// Shared hover handler for clickable pictures and labels, paired with MouseLeaveNoHand,
        /// which puts the default cursor back when the pointer leaves.
        /// </summary>
        private void MouseHoverHand(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void MouseLeaveNoHand(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Calls the login click handler directly with null sender and args, so a keyboard sign-in
        /// runs the same path as a mouse click.
        /// </summary>
        void txtbxPwd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the email or password box signs in, as Enter in the register boxes
            // registers.
            if (e.KeyCode == Keys.Return)
            {
                Ui_pbLogin_Click(null, null);
                // Marks the key as handled so Enter never reaches the text box, which stops the
                // system beep and any character being typed.
                e.SuppressKeyPress = true;
            }
        }

        private void lnklblSettings_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Before sign-in there is no user object, so the settings panel stays hidden and
                // the click does nothing.
                if (staticGlobalConst.pbmUserObj == null)
                    return;
                pnlSetting.BringToFront();
                makeAllTabInactivr();
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void lnklblInviteNEarn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The same guard as the settings link: the panel opens only for a signed-in user.
                if (staticGlobalConst.pbmUserObj == null)
                    return;
                pnlInviteEarn.BringToFront();
                makeAllTabInactivr();
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void pbAddFolder_photo_Click(object sender, EventArgs e)
        {
            try
            {
                // Refuses to change the folder list while the photo worker runs, because that
                // worker is reading the same list.
                if (bgwUploadPhoto.IsBusy)
                {
                    MessageBox.Show("Photo upload is in progress.. please wait...");
                    return;
                }
                if (fldrBrPhoto.ShowDialog() == DialogResult.OK)
                {
                    // The flag true marks the folder as a photo folder; the video handler passes
                    // false to the same method.
                    addPHotoVideoFolderThroughRightClick(fldrBrPhoto.SelectedPath, true);
                    pbmActivity.insertActivity("photo folder added");
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void pbAddFolder_video_Click(object sender, EventArgs e)
        {
            try
            {
                // The video variant checks the video worker instead; it uses the same folder
                // browser dialog and passes false to mark a video folder.
                if (bgwUploadVideo.IsBusy)
                {
                    MessageBox.Show("Video upload is in porgress.. please wait...");
                    return;
                }
                if (fldrBrPhoto.ShowDialog() == DialogResult.OK)
                {
                    addPHotoVideoFolderThroughRightClick(fldrBrPhoto.SelectedPath, false);
                    pbmActivity.insertActivity("video folder added");
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// "Associate account" on the migrate tab: the source-accounts dialog, modal.
        /// </summary>
        private void pbAddAccount_photo_Click(object sender, EventArgs e)
        {
            // Opening the accounts dialog is refused while the migrate worker runs. ShowDialog
            // blocks this handler until the dialog closes.
            try
            {
                if (bgwMigrate.IsBusy)
                {
                    MessageBox.Show("Migration is in progress.. please wait...");
                    return;
                }
                new dedupeSourceAccounts(this).ShowDialog(this);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// A settings change is refused while an upload or migration runs; the box is switched
        /// back (with the handler detached), and the stored value is written either way.
        /// </summary>
        private bool settingChangeRefused(CheckBox chkbx, EventHandler handler)
        {
            // Returns false, allowing the change, only when all three workers are idle; the dedupe
            // worker is not checked.
            if (!(bgwUploadPhoto.IsBusy || bgwUploadVideo.IsBusy || bgwMigrate.IsBusy))
                return false;
            MessageBox.Show("You can't make changes to settings while photo and/or video upload is in progress.");
            // Callers with no check box to undo, such as the Backup Again button, pass null and
            // only get the message and the true result.
            if (chkbx != null)
            {
                // The handler is detached before Checked is flipped back, because setting Checked
                // raises CheckedChanged and would otherwise re-enter this check and show the
                // message again.
                chkbx.CheckedChanged -= handler;
                chkbx.Checked = !chkbx.Checked;
                chkbx.CheckedChanged += handler;
            }
            return true;
        }

        private void updateIndividualSetting(string column, bool value)
        {
            // The column name is concatenated into the query text, so callers pass fixed literal
            // names; only the value and the login id are bound as parameters.
            string q = "update pbmIndividualSetting SET " + column + " = @value WHERE pbmLoginId = @loginId";
            // The bool is stored as the text "1" or "0". If no user is signed in, reading
            // pbmLoginId throws NullReferenceException, which the calling handler's catch logs
            // before anything is written.
            pbmSqliteHelper.insertDeleteUpdateQuery(q, new SqliteParameter("@value", value ? "1" : "0"), new SqliteParameter("@loginId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString()));
        }

        private void chkbxAllowDupulicate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The result is not checked: when the change is refused, the box has already been
                // switched back, so the lines below store the restored value instead of the new
                // one.
                settingChangeRefused(chkbxAllowDupulicate, chkbxAllowDupulicate_CheckedChanged);
                updateIndividualSetting("allowDuplicate", chkbxAllowDupulicate.Checked);
                staticGlobalConst.pbmUserObj.allowDuplicate = chkbxAllowDupulicate.Checked;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Wired to the "Backup Again" button: the next upload sends the already uploaded files
        /// again; every status line is refreshed.
        /// </summary>
        private void chkbxBackupAgain_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Here the refusal does stop the handler, so nothing is stored while any upload or
                // migration runs.
                if (settingChangeRefused(null, null))
                    return;
                // Always stores true rather than a box state, because a button click can only
                // switch the option on.
                updateIndividualSetting("backupAgain", true);
                staticGlobalConst.pbmUserObj.backupAgain = true;
                // Status lines are rebuilt because the pending counts they show depend on whether
                // uploaded files are sent again.
                refreshAllStatusMessages();
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void chkbxRetryFailedUpload_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // As with the duplicate setting, a refused change has already been switched back,
                // so the restored value is stored.
                settingChangeRefused(chkbxRetryFailedUpload, chkbxRetryFailedUpload_CheckedChanged);
                updateIndividualSetting("retryFailedUpload", chkbxRetryFailedUpload.Checked);
                staticGlobalConst.pbmUserObj.retryFailedUpload = chkbxRetryFailedUpload.Checked;
                refreshAllStatusMessages();
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        // Each status line gets true only while its worker is idle.
        private void refreshAllStatusMessages()
        {
            // The second argument picks the line: true for the photo status, false for the video
            // status. Both go to the same method.
            getPhotoStatusMessage(!bgwUploadPhoto.IsBusy, true);
            getPhotoStatusMessage(!bgwUploadVideo.IsBusy, false);
            getMigrateStatusMessage(!bgwMigrate.IsBusy);
            getDedupeStatusMessage(!bgwDedupe.IsBusy);
        }

        private void chkbxLoadOnStartup_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The registry entry is written before the database. If the registry write throws,
                // nothing is stored and the box keeps its new state.
                updateLoadonStartupRegistry(chkbxLoadOnStartup.Checked);
                updateIndividualSetting("loadOnStartup", chkbxLoadOnStartup.Checked);
                staticGlobalConst.pbmUserObj.loadOnStartup = chkbxLoadOnStartup.Checked;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        // The timer and the start buttons read uploadOnIdle: uploads then wait until the user is idle.
        private void chkbxUploadWhenIdle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // A refused change is switched back before the store below, so the restored value
                // is written.
                settingChangeRefused(chkbxUploadWhenIdle, chkbxUploadWhenIdle_CheckedChanged);
                updateIndividualSetting("uploadOnIdle", chkbxUploadWhenIdle.Checked);
                staticGlobalConst.pbmUserObj.uploadOnIdle = chkbxUploadWhenIdle.Checked;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// The upload limit: the box is stored as throttleSpeed, with the speed typed beside it and
        /// its unit (Kbps or Mbps).
        /// </summary>
        private void chkbxUploadLimit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The speed box must hold a whole number; text such as "1.5" or an empty box
                // throws FormatException, which is logged, and nothing is stored. Example: "512"
                // with "Kbps" stores throttleSpeed 1, uploadSpeed 512, uploadSpeedKbMb "Kbps".
                int speed = Convert.ToInt32(txtbxUploadSpeed.Text.Trim());
                // All three columns are written in one update, so the stored on/off flag, speed
                // and unit never disagree with one another.
                string q = "update pbmIndividualSetting SET throttleSpeed = @on, uploadSpeed = @speed, uploadSpeedKbMb = @unit WHERE pbmLoginId = @loginId";
                pbmSqliteHelper.insertDeleteUpdateQuery(q, new SqliteParameter("@on", chkbxUploadLimit.Checked ? "1" : "0"), new SqliteParameter("@speed", speed),
                    new SqliteParameter("@unit", cmbxKbpsOrMbps.Text), new SqliteParameter("@loginId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString()));
                // The in-memory copy is updated only after the update returns, matching what was
                // stored.
                staticGlobalConst.pbmUserObj.throttleSpeed = chkbxUploadLimit.Checked;
                staticGlobalConst.pbmUserObj.uploadSpeed = speed;
                staticGlobalConst.pbmUserObj.uploadSpeedKbMb = cmbxKbpsOrMbps.Text;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        // The labels of the interval and maximum count lists (as the Mac createUi has them), by
        // their stored values: milliseconds, and files per run (-1: all).
        static readonly Dictionary<long, string> uploadIntervals = new Dictionary<long, string> { { 60000, "1min" }, { 120000, "2min" }, { 300000, "5min" }, { 900000, "15min" },
            { 1800000, "30min" }, { 3600000, "1hour" }, { 10800000, "3hours" }, { 21600000, "6hours" }, { 43200000, "12hours" }, { 86400000, "24hours" } };
        /// <summary>
        /// The maximum counts are stored as long to share the lookup style of the intervals; every
        /// value fits in int, so the cast in the handler never truncates.
        /// </summary>
        static readonly Dictionary<long, string> maxUploadCounts = new Dictionary<long, string> { { -1, "All" }, { 500, "500" }, { 1000, "1000" }, { 5000, "5000" }, { 10000, "10000" }, { 25000, "25000" }, { 50000, "50000" } };

        private void cmbxUploadInterval_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Looks up the key whose label matches the chosen item. Example: "15min" gives
                // 900000, which is 15 × 60 × 1000 milliseconds. A label missing from the
                // dictionary makes First throw InvalidOperationException, which is logged, and the
                // duration is left unchanged.
                staticGlobalConst.pbmUserObj.setUploadDuration(uploadIntervals.First(d => d.Value == (string)cmbxUploadInterval.SelectedItem).Key);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void cmbxMaxCount_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Example: "All" gives -1, which means no limit per run; "5000" gives 5000.
                // Storage is left to setMaxUploadCount.
                staticGlobalConst.pbmUserObj.setMaxUploadCount((int)maxUploadCounts.First(d => d.Value == (string)cmbxMaxCount.SelectedItem).Key);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        // The three PLATINUM options (actual structure, super fast upload, reupload) have no Mac
        // twin; their state is only set by performRequiredFunctionsAfterLoginSuccess.
        private void chkbxEnableActualStructure_CheckedChanged(object sender, EventArgs e) { }

        /// <summary>
        /// Kept only so the Designer wiring still compiles; changing the box stores nothing.
        /// </summary>
        private void chkbxEnableSuperFastUpload_CheckedChanged(object sender, EventArgs e) { }

        private void chkbxRepupload_CheckedChanged(object sender, EventArgs e) { }

        /// <summary>
        /// Fires both when this button is checked and when it is unchecked because the other option
        /// was chosen, so each switch between move and delete stores the new value once.
        /// </summary>
        private void rbDupeMove_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Move stores '0', delete stores '1'.
                updateIndividualSetting("dedupeDeleteUpload", !rbDupeMove.Checked);
                staticGlobalConst.pbmUserObj.dedupeDeleteUpload = !rbDupeMove.Checked;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void lnklblChangeMyComputerPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The photo folder browser is reused to pick the save path.
                if (fldrBrPhoto.ShowDialog() != DialogResult.OK)
                    return;
                string path = fldrBrPhoto.SelectedPath;
                // An empty selection is ignored without a message.
                if (path == "")
                    return;
                // Takes the text after the last backslash. "C:\" gives an empty name and is
                // refused as a root; "C:\Photos" gives "Photos" and is accepted.
                if (path.Substring(path.LastIndexOf("\\") + 1) == "")
                {
                    MessageBox.Show("Sorry you cannot select a ROOT directory to associate with DravoTia.");
                    return;
                }
                // Refuses a path that no longer exists, so the label and stored path always name a
                // real folder at the moment they are saved.
                if (!new DirectoryInfo(path).Exists)
                {
                    MessageBox.Show("The path you selected is not valid. Try again.");
                    return;
                }
                // The path is kept in three places (staticGlobalConst.myComputerSavePath, the
                // label, and the database row with pbmUserObj), and all three are set to the same
                // value here.
                staticGlobalConst.myComputerSavePath = path;
                lblMyComputerPath.Text = path;
                string q = "update pbmIndividualSetting SET myComputerSavePath = @path WHERE pbmLoginId = @loginId";
                pbmSqliteHelper.insertDeleteUpdateQuery(q, new SqliteParameter("@path", path), new SqliteParameter("@loginId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString()));
                staticGlobalConst.pbmUserObj.myComputerSavePath = path;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void lblMyComputerPath_Click(object sender, EventArgs e)
        {
            try
            {
                // Starting a folder path opens it in the Windows shell; an empty or missing path
                // throws, and the error is logged.
                Process.Start(staticGlobalConst.pbmUserObj.myComputerSavePath);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        // Empty in the Mac twin.
        private void lblMyComputerPath_MouseHover(object sender, EventArgs e) { }

        private void lblNetworkMsg_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the account page in the default browser, with the user's affiliate code
                // appended to the address, and records the click as a network-error activity.
                Process.Start("http://www.photo-backup.example/loginuser/" + staticGlobalConst.pbmUserObj.pbmAffiliateCode);
                pbmActivity.insertActivity("Network error.");
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void pictureBox25_Click(object sender, EventArgs e)
        {
            // Hides only the network error panel, which lnklblNetworkMsg_Click points at.
            pnlNetworkError.Visible = false;
        }

        /// <summary>
        /// The close cross of each limit-reached panel hides its own panel.
        /// </summary>
        private void pictureBox46_Click(object sender, EventArgs e)
        {
            ((Control)sender).Parent.Visible = false;
        }

        // The ad panels and the monthly-quota labels open the upgrade page, as the "Go Premium"
        // link beside the quota line does.
        private void pnlAdAccount_Click(object sender, EventArgs e)
        {
            // Appends the same affiliate code as the network message link; if no user is signed
            // in, the null object throws and the error is logged.
            try
            {
                Process.Start("http://www.photo-backup.example/loginuser/" + staticGlobalConst.pbmUserObj.pbmAffiliateCode);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void lnklblMyAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // This link opens a different site than the ad panels, again with the affiliate
                // code appended.
                Process.Start("http://www.photo-vault.example/loginuser/" + staticGlobalConst.pbmUserObj.pbmAffiliateCode);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The label text is used as the mail address, so the mailto link follows whatever
                // the label shows.
                Process.Start("mailto:" + linkLabel2.Text);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Strips any leading '@' from the label text, so "@name" opens the profile page
                // for "name".
                Process.Start("http://twitter.com/" + linkLabel5.Text.TrimStart('@'));
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void ctmCheckUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                pbmActivity.insertActivity("checking for update clicked");
                // RunWorkerAsync on a busy worker throws InvalidOperationException, so a second
                // click during a check is ignored rather than logged as an error.
                if (!bgwCheckUpdate.IsBusy)
                    bgwCheckUpdate.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void ctmExit_Click(object sender, EventArgs e)
        {
            try
            {
                // FormClosing only lets the form close once allowClosing is set.
                staticGlobalConst.allowClosing = true;
                Application.Exit();
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Pause and resume of all uploads; the start buttons refuse to run while paused and tell
        /// the user to select resume here.
        /// </summary>
        private void ctmPauseUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // The in-memory value is toggled first, and the stored value and menu text are
                // derived from it, so all three agree after one click.
                staticGlobalConst.pbmUserObj.pauseUpload = !staticGlobalConst.pbmUserObj.pauseUpload;
                updateIndividualSetting("pauseUpload", staticGlobalConst.pbmUserObj.pauseUpload);
                // The menu shows the action the next click will take: "Resume" while paused.
                ctmPauseUpload.Text = staticGlobalConst.pbmUserObj.pauseUpload ? "Resume" : "Pause";
                pbmActivity.insertActivity(staticGlobalConst.pbmUserObj.pauseUpload ? "DravoTia paused" : "DravoTia resumed");
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void ctmTips_Click(object sender, EventArgs e)
        {
            try
            {
                // The list of tips is built and discarded; the handler does not display it.
                showNotification("TIP");
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Reads the advertisement list and collects the entries flagged as tips (description,
        /// link, link text, id).
        /// </summary>
        private List<string> showNotification(string showAlwaysEtc)
        {
            // The request is synchronous and runs on the calling thread, so the caller waits for
            // the whole download and parse.
            List<string> listResult = new List<string>();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.photo-backup.example/setupfiles/autoupdate/pbmAds.xml");
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // The XML is turned into JSON so the entries can be read as root.Advertisement.
                JObject objResult = JObject.Parse(utilityFn.XmlToJSON(reader.ReadToEnd()));
                foreach (var result in objResult["root"]["Advertisement"])
                {
                    // Only the "TIP" mode collects anything; any other argument returns an empty
                    // list. An entry without a tip field gives null, and calling ToString on it
                    // throws, which reaches the caller's catch.
                    if (showAlwaysEtc == "TIP" && result["tip"].ToString() == "yes")
                        listResult.Add(result["description"] + "{" + result["link"] + "{" + result["linkText"] + "{" + result["uniqueId"]);
                }
            }
            // Each item joins four fields with '{', for example "desc{link{text{id", so a caller
            // splits on '{' and expects four parts in that order.
            return listResult;
        }

        private void niPbm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // The form hides to the tray on close; a double click brings it back.
                Show();
                // Normal restores a minimized window; Activate then brings it in front of other
                // windows and gives it focus.
                WindowState = FormWindowState.Normal;
                Activate();
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        // The handlers below have empty bodies in their Mac twins (About Us, Backup Info,
        // failed-upload history, the limit and network panels, the photo/video stat and
        // debug buttons) or no twin at all (schedule, MigrateMan, ad browsers, the
        // empty-folder labels' Paint).
        private void ctmAboutUs_Click(object sender, EventArgs e) { }

        /// <summary>
        /// Empty handlers stay so the Designer wiring compiles; clicking these items does nothing.
        /// </summary>
        private void ctmBackupInfo_Click(object sender, EventArgs e) { }

        // The item stays disabled until the mail is sent (bgwFeedback_DoWork).
        private void ctmSendDebugInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling the item also stops a second RunWorkerAsync on the busy worker, which
                // would throw InvalidOperationException.
                ctmSendDebugInfo.Enabled = false;
                bgwFeedback.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        // "Upload log : View" opens the log that the upload loggers write.
        private void lnklblShowErrorLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Personal is the user's Documents folder; the log opens in the app registered for
                // .log files, and if the file does not exist yet the exception is logged.
                Process.Start(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "dravotia.log"));
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        private void lnklblHistoryFailedUpload_Click(object sender, EventArgs e) { }

        private void lnklblScheduleBackup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { }

        private void pictureBox70_Click(object sender, EventArgs e) { }

        private void pnlPhoto_VisibleChanged(object sender, EventArgs e) { }

        private void pnlPhotLimitReached_VisibleChanged(object sender, EventArgs e) { }

        private void pnlVideoLimitReached_VisibleChanged(object sender, EventArgs e) { }

        private void panel61_VisibleChanged(object sender, EventArgs e) { }

        private void panel66_VisibleChanged(object sender, EventArgs e) { }

        private void pnlNetworkError_VisibleChanged(object sender, EventArgs e) { }

        private void button1_Click(object sender, EventArgs e) { }

        private void button2_Click(object sender, EventArgs e) { }

        private void btnMigrate_Click(object sender, EventArgs e) { }

        private void btnDedupe_Click(object sender, EventArgs e) { }

        private void btnRunTest_Click(object sender, EventArgs e) { }

        /// <summary>
        /// With an empty DoWork, a started ping test completes at once with no result.
        /// </summary>
        private void bgwPingTest_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) { }

        private void lblNoFolderPhoto_Paint_1(object sender, PaintEventArgs e) { }

        private void wbPhotoAd_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) { }

        private void wbVideoAd_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) { }

        private void webBrowser3_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) { }
    }
}
