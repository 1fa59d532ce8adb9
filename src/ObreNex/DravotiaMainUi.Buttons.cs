/*
 * Click and close handlers for the main window that start, pause and configure four background
 * jobs: dedupe, migration, photo upload and video upload. Each start handler clears its own pause
 * flag and checks the upload schedule. It then runs a fixed chain of guards against shared state
 * in staticGlobalConst1.pbmUserObj, returning at the first one that fails before starting its
 * BackgroundWorker. The pause handlers only set those same flags after a confirmation, so a pause
 * stays in force until the matching start button is clicked again. Dedupe and migration each
 * refuse to start while the other's worker is busy, and closing the window hides it and cancels
 * the close unless staticGlobalConst1.allowClosing is set.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DravoTia.belsaRen;

namespace ObreNex
{
    public partial class DravotiaMainUi : Form
    {
        /// <summary>
        /// Starts bgwDedupe once every gate below passes; any exception goes to the log helper
        /// instead of escaping the click event.
        /// </summary>
        private void pbDedupe_Click(object sender, EventArgs e)
        {
            try
            {
                //check if source accounts are added or not
                String qry = "select lDedupeId from lDedupe where lpbmUserId = " + staticGlobalConst1.pbmUserObj.pbmLoginId +
                             " and lAccountFolder = '0'";
                // The query looks for a lDedupe row of the logged-in user whose lAccountFolder is
                // '0'. A non-null scalar means such a row exists, and only then is the platinum
                // check applied; with no such row the handler skips straight to the schedule
                // check.
                object sourceSelected = pbmSqliteHelper.scalarQuery(qry);
                if (sourceSelected != null)
                {

                    // check if is platinum user.
                    if (staticGlobalConst1.pbmUserObj.subscriberTypeObj != pbmUser.subscriberType.PLATINUM)
                    {
                        // Whichever button a non-platinum user presses, the handler returns at the
                        // end of this block and dedupe does not start.
                        DialogResult dr1 = MessageBox.Show("Dedupe folder is platinum feature. Would you like to upgrade?",
                          "DravoTia Platinum", MessageBoxButtons.YesNo);
                        if (dr1 == DialogResult.Yes)
                        {
                            // Yes opens the upgrade page in the default browser, with the user's
                            // affiliate code appended to the address.
                            Process.Start("http://www.photo-vault.example/loginuser/" +
                                                        staticGlobalConst1.pbmUserObj.pbmAffiliateCode);
                        }
                        return;
                    }
                }


                // pauseDedupe is cleared before any guard runs, so even a click that is later
                // refused undoes an earlier pause set by pbPauseDedupe_Click.
                staticGlobalConst1.pbmUserObj.pauseDedupe = false;
                // The shown flag is reset on every click, so when the schedule check below fails,
                // this click shows the schedule message and leaves the flag true.
                staticGlobalConst1.uploadPossibleThisTimeFlagShown = false;
                // check if upload is possible at the specified time
                if (!utilityFn.uploadPossibleAtThisTime())
                {
                    if (!staticGlobalConst1.uploadPossibleThisTimeFlagShown)
                    {
                        staticGlobalConst1.uploadPossibleThisTimeFlagShown = true;
                        MessageBox.Show(
                            "Cannot dedupe right now as its conflicting with your SCHEDULE in SETTINGS tab. Kindly disable schedule to run it now.");
                    }
                    return;
                }

                // The click is logged here, after the schedule check but before the remaining
                // guards, so clicks refused by those guards are still recorded.
                pbmActivity.insertActivity("dedupe clicked");
                if (staticGlobalConst1.pbmUserObj.uploadOnIdle)
                {
                    MessageBox.Show("You have checked <upload when idle> , Kindly uncheck it to proceed.");
                    return;
                }
                if (staticGlobalConst1.pbmUserObj.pauseUpload)
                {
                    MessageBox.Show("You have paused DravoTia, Kindly select <resume> by right clicking DravoTia icon.");
                    return;
                }
                // Dedupe and migration are mutually exclusive; pbMigrate_Click makes the matching
                // check against bgwDedupe.
                if (bgwMigrate.IsBusy)
                {
                    MessageBox.Show("Migration and Dedupe can't run at the same time. Migration is running hence dedupe won't continue.");
                    return;
                }
                // With no tokens connected, the user is told so and then passed on through the
                // accounts button handler, called directly with null sender and arguments.
                if (staticGlobalConst1.pbmUserObj.liTokens.Count == 0)
                {
                    pbmActivity.insertActivity("Dedupe button clicked without any account being connected.");
                    MessageBox.Show("You haven't connected any Account yet in DravoTia, kindly connect in ACCOUNTS tab.");
                    Ui_pbAccount_Click(null, null);
                    return;
                }
                // The IsBusy test guards RunWorkerAsync, which throws InvalidOperationException on
                // a busy worker; a second click during a run only shows a message.
                if (!bgwDedupe.IsBusy)
                {
                    // The network error panel is hidden before each new run, so an error left from
                    // an earlier run is not shown during this one.
                    this.pnlNetworkError.Visible = false;
                    bgwDedupe.RunWorkerAsync();
                }
                else
                    MessageBox.Show("Dedupe is in progress, please wait.");
            }
            catch (Exception ex)
            {
                // Message, full text and stack trace are joined into one string and passed with
                // the exception to the logging helper; every handler here that logs uses the same
                // pattern.
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Opens the dedupe source accounts form only when no migration is running; this handler
        /// does not check bgwDedupe.
        /// </summary>
        private void pbDedupeAccount_Click(object sender, EventArgs e)
        {
            try
            {
                if (bgwMigrate.IsBusy)
                {
                    MessageBox.Show("Migration is in progress.. please wait...");
                    return;
                }
                // The form is built with this window as its argument and positioned by
                // setLocationOfForm, with pbDedupeAccount and panel84 as the reference controls.
                dedupeSourceAccounts ds = new dedupeSourceAccounts(this);
                utilityFn.setLocationOfForm(ds, pbDedupeAccount, panel84);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Lets the user pick a folder to dedupe, refusing while bgwDedupe is busy.
        /// </summary>
        private void pbDedupeFolder_Click(object sender, EventArgs e)
        {
            try
            {
                if (bgwDedupe.IsBusy)
                {
                    MessageBox.Show("Dedupe is in progress.. please wait...");
                    return;
                }
                var folderBrowserDialog = new FolderBrowserDialog();
                // The last used folder is preselected only when it is non-empty and still exists.
                // A null value also falls through, because Directory.Exists returns false for
                // null.
                if (staticGlobalConst1.pbmUserObj.lastDedupeFolder != "")
                    if (Directory.Exists(staticGlobalConst1.pbmUserObj.lastDedupeFolder))
                        folderBrowserDialog.SelectedPath = staticGlobalConst1.pbmUserObj.lastDedupeFolder;
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;

                // Cancel leaves everything unchanged. On OK the folder is added with false as the
                // second argument, then the dedupe tab is reloaded after the add, then the action
                // is logged.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    addDedupeFolderThroughRightClick(folderBrowserDialog.SelectedPath, false);
                    loadDedupeTab(true);
                    pbmActivity.insertActivity("dedupe folder added");
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Starts bgwMigrate through the same gate chain as dedupe, with two differences: there is
        /// no platinum check, and lblNoFolderMigrate decides whether any migration account has been
        /// added.
        /// </summary>
        private void pbMigrate_Click(object sender, EventArgs e)
        {
            try
            {
                // As with dedupe, the pause flag is cleared up front, before any guard can refuse
                // the click.
                staticGlobalConst1.pbmUserObj.pauseMigrate = false;
                staticGlobalConst1.uploadPossibleThisTimeFlagShown = false;
                // check if upload is possible at the specified time
                if (!utilityFn.uploadPossibleAtThisTime())
                {
                    if (!staticGlobalConst1.uploadPossibleThisTimeFlagShown)
                    {
                        staticGlobalConst1.uploadPossibleThisTimeFlagShown = true;
                        MessageBox.Show(
                            "Cannot migrate right now as its conflicting with your SCHEDULE in SETTINGS tab. Kindly disable schedule to run it now.");
                    }
                    return;
                }

                pbmActivity.insertActivity("migrate clicked");
                if (staticGlobalConst1.pbmUserObj.uploadOnIdle)
                {
                    MessageBox.Show("You have checked <upload when idle> , Kindly uncheck it to proceed.");
                    return;
                }
                if (staticGlobalConst1.pbmUserObj.pauseUpload)
                {
                    MessageBox.Show("You have paused DravoTia, Kindly select <resume> by right clicking DravoTia icon.");
                    return;
                }
                // Refuses while dedupe runs; this is the counterpart of the bgwMigrate check in
                // pbDedupe_Click.
                if (bgwDedupe.IsBusy)
                {
                    MessageBox.Show("Migration and Dedupe can't run at the same time. Dedupe is running hence migration won't continue.");
                    return;
                }
                // The label's visibility serves as the record of whether migration accounts exist,
                // so this check holds only while the code that shows or hides that label keeps it
                // in step.
                if (lblNoFolderMigrate.Visible)
                {
                    MessageBox.Show("You haven't added any account for Migration yet. Kindly add by clicking on ASSOCIATE ACCOUNT and then click MIGRATE button");
                    return;
                }
                if (staticGlobalConst1.pbmUserObj.liTokens.Count == 0)
                {
                    pbmActivity.insertActivity("Migrate button clicked without any account being connected.");
                    MessageBox.Show("You haven't connected any Account yet in DravoTia, kindly connect in ACCOUNTS tab.");
                    Ui_pbAccount_Click(null, null);
                    return;
                }
                // Same IsBusy guard as dedupe, so RunWorkerAsync is never called on a running
                // worker.
                if (!bgwMigrate.IsBusy)
                {
                    this.pnlNetworkError.Visible = false;
                    bgwMigrate.RunWorkerAsync();
                }
                else
                    MessageBox.Show("Migration is in progress, please wait.");


            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Records a timing row only when flickrUploaded equals 2; any other value does nothing.
        /// </summary>
        private void pbmTestRecordInsert(int flickrUploaded, String accountType, double duration)
        {
            // Any failure, including a database error, is swallowed without logging, so a lost
            // timing row goes unnoticed.
            try
            {
                if (flickrUploaded == 2)
                {
                    // Single quotes are doubled so the account type stays one SQL string literal
                    // (for example, a'b becomes 'a''b'), and null becomes an empty string. The
                    // duration uses the invariant culture, so 12.5 is written as 12.5; a
                    // comma-decimal locale would otherwise emit 12,5 and add a third value to the
                    // two-column list.
                    String qry = "INSERT INTO pbmTestRecord(accountType,timeTaken) values ('" + (accountType ?? "").Replace("'", "''") + "'," + duration.ToString(CultureInfo.InvariantCulture) + ")";
                    pbmSqliteHelper.insertDeleteUpdateQuery(qry);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the smallest recorded timeTaken for the account type as text, quoting the type
        /// the same way pbmTestRecordInsert does.
        /// </summary>
        private String pbmTestRecordInsertGetBest(String accountType)
        {
            try
            {
                String qry = "select min(timeTaken) from pbmTestRecord where accountType = '" + (accountType ?? "").Replace("'", "''") + "'";
                // If scalarQuery yields null, ToString throws and the catch turns that into an
                // empty string. Any other failure also returns an empty string, so callers cannot
                // tell missing data from an error.
                return pbmSqliteHelper.scalarQuery(qry).ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Re-enables the ctmSendDebugInfo item when the form this handler is attached to has
        /// closed.
        /// </summary>
        private void pbNi_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Invoke runs the change on this window's UI thread; if Invoke fails, for instance
                // because the window's handle does not exist, the exception goes to the log
                // helper.
                this.Invoke(new MethodInvoker(() =>
                            {
                                ctmSendDebugInfo.Enabled = true;
                            }));
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Requests a dedupe pause after confirmation. It only sets pauseDedupe and does not touch
        /// bgwDedupe itself, and pbDedupe_Click clears the flag again.
        /// </summary>
        private void pbPauseDedupe_Click(object sender, EventArgs e)
        {
            try
            {
                // If a pause is already requested, the balloon is shown again and no second
                // confirmation is asked.
                if (staticGlobalConst1.pbmUserObj.pauseDedupe)
                {
                    niPbm.BalloonTipText =
                        "Please wait a moment... Dedupe will be paused in a short while";
                    // 2000 is the balloon timeout in milliseconds.
                    niPbm.ShowBalloonTip(2000);
                    return;
                }
                DialogResult dr1 = MessageBox.Show(this, "Do you want to Pause Dedupe ?",
                 "Pause Dedupe", MessageBoxButtons.YesNo);
                // Any answer other than Yes leaves the flag unchanged.
                if (dr1 == DialogResult.Yes)
                {
                    pbmActivity.insertActivity("Dedupe paused");
                    staticGlobalConst1.pbmUserObj.pauseDedupe = true;
                    niPbm.BalloonTipText =
                        "Please wait a moment... Dedupe will be paused in a short while";
                    niPbm.ShowBalloonTip(2000);
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }
        /// <summary>
        /// Same flow as the dedupe pause, using pauseMigrate, which pbMigrate_Click clears.
        /// </summary>
        private void pbPauseMigrate_Click(object sender, EventArgs e)
        {
            try
            {
                if (staticGlobalConst1.pbmUserObj.pauseMigrate)
                {
                    niPbm.BalloonTipText = "Please wait a moment... Migrate will be paused in a short while";
                    niPbm.ShowBalloonTip(2000);
                    return;
                }

                DialogResult dr1 = MessageBox.Show(this, "Do you want to Pause Migrate?",
                    "Pause Migrate", MessageBoxButtons.YesNo);
                if (dr1 == DialogResult.Yes)
                {
                    pbmActivity.insertActivity("Migrate paused");
                    staticGlobalConst1.pbmUserObj.pauseMigrate = true;
                    niPbm.BalloonTipText = "Please wait a moment... Migrate will be paused in a short while";
                    niPbm.ShowBalloonTip(2000);
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Same flow for photo uploads, using pausePhoto, which pbUpload_Click clears.
        /// </summary>
        private void pbPausePhoto_Click(object sender, EventArgs e)
        {
            try
            {
                if (staticGlobalConst1.pbmUserObj.pausePhoto)
                {
                    niPbm.BalloonTipText = "Please wait a moment... Photo upload will be paused in a short while";
                    niPbm.ShowBalloonTip(2000);
                    return;
                }

                DialogResult dr1 = MessageBox.Show(this, "Do you want to Pause Photo Upload ?",
                 "Pause Photo Upload", MessageBoxButtons.YesNo);
                if (dr1 == DialogResult.Yes)
                {
                    pbmActivity.insertActivity("photo upload paused");
                    staticGlobalConst1.pbmUserObj.pausePhoto = true;
                    niPbm.BalloonTipText = "Please wait a moment... Photo upload will be paused in a short while";
                    niPbm.ShowBalloonTip(2000);
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Same flow for video uploads, using pauseVideo, which pbUploadVideo_Click clears.
        /// </summary>
        private void pbPauseVideo_Click(object sender, EventArgs e)
        {
            try
            {
                if (staticGlobalConst1.pbmUserObj.pauseVideo)
                {
                    niPbm.BalloonTipText =
                        "Please wait a moment... Video upload will be paused in a short while";
                    niPbm.ShowBalloonTip(2000);
                    return;
                }
                DialogResult dr1 = MessageBox.Show(this, "Do you want to Pause Video Upload ?",
                 "Pause Video Upload", MessageBoxButtons.YesNo);
                if (dr1 == DialogResult.Yes)
                {
                    pbmActivity.insertActivity("video upload paused");
                    staticGlobalConst1.pbmUserObj.pauseVideo = true;
                    niPbm.BalloonTipText =
                        "Please wait a moment... Video upload will be paused in a short while";
                    niPbm.ShowBalloonTip(2000);
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Handles clicks on upgrade panels; the clicked PictureBox's Tag names the panel in both
        /// log entries.
        /// </summary>
        private void pbUpgradePhoto_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender must be a PictureBox with a non-null Tag. Otherwise the cast or
                // ToString throws before the browser opens, and the catch logs it.
                String clickedPanel = ((PictureBox)sender).Tag.ToString();
                Process.Start("http://www.photo-vault.example/loginuser/" + staticGlobalConst1.pbmUserObj.pbmAffiliateCode);

                pbmActivity.insertActivity("upgrade panel clicked : " + clickedPanel + " reached.");
                // The same text goes to bgwActivityMail. If that worker is still busy from an
                // earlier click, RunWorkerAsync throws InvalidOperationException, which is caught
                // after the browser has opened and the activity has been recorded.
                bgwActivityMail.RunWorkerAsync("upgrade panel clicked : " + clickedPanel + " reached.");
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Starts bgwUploadPhoto after the same schedule, idle, pause, folder and account checks as
        /// the other start buttons.
        /// </summary>
        private void pbUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // photosUploaded is reset to 0 on every click, before any guard, so a refused
                // click still zeroes the count.
                staticGlobalConst1.photosUploaded = 0;
                staticGlobalConst1.pbmUserObj.pausePhoto = false;
                staticGlobalConst1.uploadPossibleThisTimeFlagShown = false;
                // check if upload is possible at the specified time
                if (!utilityFn.uploadPossibleAtThisTime())
                {
                    if (!staticGlobalConst1.uploadPossibleThisTimeFlagShown)
                    {
                        staticGlobalConst1.uploadPossibleThisTimeFlagShown = true;
                        MessageBox.Show(
                            "Cannot upload right now as its conflicting with your SCHEDULE in SETTINGS tab. Kindly disable schedule to run it now.");
                    }
                    return;
                }
                pbmActivity.insertActivity("photo upload clicked");
                if (staticGlobalConst1.pbmUserObj.uploadOnIdle)
                {
                    MessageBox.Show("You have checked <upload when idle> , Kindly uncheck it to proceed.");
                    return;
                }
                if (staticGlobalConst1.pbmUserObj.pauseUpload)
                {
                    MessageBox.Show("You have paused DravoTia, Kindly select <resume> by right clicking DravoTia icon.");
                    return;
                }
                // lblNoFolderPhoto's visibility stands for an empty photo folder list, as
                // lblNoFolderMigrate does for migration.
                if (this.lblNoFolderPhoto.Visible)
                {
                    MessageBox.Show("You haven't added any photo folder yet. Kindly add by clicking on ASSOCIATE PHOTO FOLDER and then click UPLOAD button");
                    return;
                }
                if (staticGlobalConst1.pbmUserObj.liTokens.Count == 0)
                {
                    pbmActivity.insertActivity("Upload photo button clicked without any account being connected.");
                    MessageBox.Show("You haven't connected any Account yet in DravoTia, kindly connect in ACCOUNTS tab.");
                    Ui_pbAccount_Click(null, null);
                    return;
                }
                if (!this.bgwUploadPhoto.IsBusy)
                {
                    // The in-progress list is cleared only when no photo upload is running, so a
                    // busy worker's list is left intact.
                    staticGlobalConst1.liUploadInProgressPhoto.Clear();

                    this.pnlNetworkError.Visible = false;

                    // photo upload background worker
                    this.bgwUploadPhoto.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Photo upload is in progress, please wait.");
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);

            }
        }

        /// <summary>
        /// Video counterpart of pbUpload_Click: it resets videosUploaded and pauseVideo, checks
        /// lblNoFolderVideo and starts bgwUploadVideo, but clears no in-progress list before
        /// starting.
        /// </summary>
        private void pbUploadVideo_Click(object sender, EventArgs e)
        {
            try
            {
                staticGlobalConst1.videosUploaded = 0;
                staticGlobalConst1.pbmUserObj.pauseVideo = false;
                staticGlobalConst1.uploadPossibleThisTimeFlagShown = false;
                // check if upload is possible at the specified time
                if (!utilityFn.uploadPossibleAtThisTime())
                {
                    if (!staticGlobalConst1.uploadPossibleThisTimeFlagShown)
                    {
                        staticGlobalConst1.uploadPossibleThisTimeFlagShown = true;
                        MessageBox.Show(
                            "Cannot upload right now as its conflicting with your SCHEDULE in SETTINGS tab. Kindly disable schedule to run it now.");
                    }
                    return;
                }
                pbmActivity.insertActivity("photo upload started");
                if (staticGlobalConst1.pbmUserObj.uploadOnIdle)
                {
                    MessageBox.Show("You have checked <upload when idle> , Kindly uncheck it to proceed.");
                    return;
                }
                if (staticGlobalConst1.pbmUserObj.pauseUpload)
                {
                    MessageBox.Show("You have paused DravoTia, Kindly select <resume> by right clicking DravoTia icon.");
                    return;
                }
                if (this.lblNoFolderVideo.Visible)
                {
                    MessageBox.Show("You haven't added any video folder yet. Kindly add by clicking on ASSOCIATE VIDEO FOLDER and then click UPLOAD button");
                    return;
                }
                if (staticGlobalConst1.pbmUserObj.liTokens.Count == 0)
                {
                    pbmActivity.insertActivity("Upload video button clicked without any account being connected.");
                    MessageBox.Show("You haven't connected any Account yet in DravoTia, kindly connect in ACCOUNTS tab.");
                    Ui_pbAccount_Click(null, null);
                    return;
                }
                if (!this.bgwUploadVideo.IsBusy)
                {
                    this.pnlNetworkError.Visible = false;

                    this.bgwUploadVideo.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Video upload is in progress, please wait for it to finish or pause upload. ");
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);

            }
        }

        private void DravotiaMainUi_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Every close request hides the window first. The close is then cancelled unless
        /// allowClosing is set, so by default the window only disappears and the form stays alive;
        /// when allowClosing is true, the hide is followed by a normal close.
        /// </summary>
        private void DravotiaMainUi_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                this.Hide();
                if (!staticGlobalConst1.allowClosing)
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

    }
}
