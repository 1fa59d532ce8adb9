/*
 * Part of the main window form that turns counts from a local SQLite store into status text for
 * the dedupe, migration and photo upload panels, plus two side helpers for sending mail and
 * starting an ad-changing worker. Each status method runs count queries through pbmSqliteHelper
 * and then marshals the label updates onto the UI thread with Invoke, so it can be called from a
 * background worker. They share queue state in staticGlobalConst1: getPhotoStatusMessage rebuilds
 * picsQueued, and the one-argument getMigrateStatusMessage skips files already in picsQueued. Run
 * the photo status before the migration status when both queues should be worked out together.
 */
namespace ObreNex
{
    using Microsoft.Win32;
    using NLog;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Management;
    using System.Net;
    using System.Net.Mail;
    using System.Resources;
    using System.Security.Permissions;
    using System.Threading;
    using System.Windows.Forms;

    public partial class DravotiaMainUi : Form
    {
        public Bitmap bmpDravoTiaIcon = global::ObreNex.Properties.Resources.dravotia_png;
        /// <summary>
        /// Twenty upload workers numbered 1 to 20, listed in string sort order rather than numeric
        /// order, plus a separate monitor worker at the end; each is created with the form.
        /// </summary>
        private BackgroundWorker bgwUpload1 = new BackgroundWorker();
        private BackgroundWorker bgwUpload10 = new BackgroundWorker();
        private BackgroundWorker bgwUpload11 = new BackgroundWorker();
        private BackgroundWorker bgwUpload12 = new BackgroundWorker();
        private BackgroundWorker bgwUpload13 = new BackgroundWorker();
        private BackgroundWorker bgwUpload14 = new BackgroundWorker();
        private BackgroundWorker bgwUpload15 = new BackgroundWorker();
        private BackgroundWorker bgwUpload16 = new BackgroundWorker();
        private BackgroundWorker bgwUpload17 = new BackgroundWorker();
        private BackgroundWorker bgwUpload18 = new BackgroundWorker();
        private BackgroundWorker bgwUpload19 = new BackgroundWorker();
        private BackgroundWorker bgwUpload2 = new BackgroundWorker();
        private BackgroundWorker bgwUpload20 = new BackgroundWorker();
        private BackgroundWorker bgwUpload3 = new BackgroundWorker();
        private BackgroundWorker bgwUpload4 = new BackgroundWorker();
        private BackgroundWorker bgwUpload5 = new BackgroundWorker();
        private BackgroundWorker bgwUpload6 = new BackgroundWorker();
        private BackgroundWorker bgwUpload7 = new BackgroundWorker();
        private BackgroundWorker bgwUpload8 = new BackgroundWorker();
        private BackgroundWorker bgwUpload9 = new BackgroundWorker();
        private BackgroundWorker bgwUploadMonitor = new BackgroundWorker();
        private string currentCulture = "default";
        private IContainer components = null;
        /// <summary>
        /// Set by the constructor when the "silent" argument is present; it starts false.
        /// </summary>
        private bool minimized = false;
        private readonly object myLock = new object();
        private readonly object myLock1 = new object();
        public string pbmHandle = "";
        private Mutex mutex = new Mutex();
        /// <summary>
        /// Captures the culture of the thread that constructs the form, once; later changes to that
        /// thread's culture are not reflected in this field.
        /// </summary>
        CultureInfo pbm_cInfo = Thread.CurrentThread.CurrentCulture;
        ResourceManager pbm_resourceManger = null;

        /// <summary>
        /// The command-line arguments are scanned for the exact, case-sensitive word "silent", and
        /// any exception during setup, including from InitializeComponent, is logged rather than
        /// rethrown, so construction still returns a form object.
        /// </summary>
        public DravotiaMainUi(string[] args1)
        {
            try
            {
                foreach(string ss in args1)
                {
                    if (ss == "silent") this.minimized = true;
                }
                // All four loggers are requested with GetCurrentClassLogger, so they all carry
                // this class's name as their logger name rather than separate names per purpose.
                Registerlogger = NLog.LogManager.GetCurrentClassLogger();
                SignInlogger = NLog.LogManager.GetCurrentClassLogger();
                uploadSuccessLogger = NLog.LogManager.GetCurrentClassLogger();
                uploadFailLogger = NLog.LogManager.GetCurrentClassLogger();

                this.InitializeComponent();


            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each single quote; null
        /// becomes the empty string. For example O'Neil becomes O''Neil, which the queries below
        /// then wrap as 'O''Neil'.
        /// </summary>
        private static string escapeSql(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Builds and sends one message over SMTP and reports the outcome as a bool instead of
        /// throwing. The host and port come from the smtpHost and smtpPort app settings. Any
        /// failure, including a port setting that cannot be converted to a number or a refused
        /// send, is written to the console and returns false.
        /// </summary>
        public static bool sendMail(string senderName, string senderEmail, string receiverName, string receiverEmail, string subject, string mailBody, bool isHtml)
        {
            try
            {
                MailMessage message = new MailMessage();
                // The To address is fixed here, so receiverName and receiverEmail do not affect
                // where the message goes.
                message.To.Add("Backup Reports <reports@backup-reports.example>");
                message.From = new MailAddress(senderEmail, senderName);
                message.Subject = subject;
                message.IsBodyHtml = isHtml;
                message.Body = mailBody;
                var smtp = new SmtpClient(System.Configuration.ConfigurationManager.AppSettings["smtpHost"], Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["smtpPort"]));
                smtp.Credentials = new NetworkCredential("SMTP_USERNAME", "SMTP_PASSWORD");
                smtp.Send(message);

                Console.WriteLine(DateTime.Now.ToString() + " : mail sent ");
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(DateTime.Now.ToString() + " ******* MAIL NOT SENT ******");
                Console.WriteLine(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Each call creates a new BackgroundWorker that runs bgwChangeAd_DoWork, without keeping a
        /// reference to it, so calls can overlap and the worker cannot be cancelled from here.
        /// </summary>
        public void changeAds()
        {
            try
            {
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += new DoWorkEventHandler(bgwChangeAd_DoWork);
                backgroundWorker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        /// <summary>
        /// Fills the dedupe panel. For each of the four hosted account types it runs three counts
        /// scoped to the signed-in email and that type's default user id: all photos, distinct
        /// folders, and photos marked deduped. It then updates every dedupe control in flpDedupe on
        /// the UI thread. Errors at any step are logged and leave the labels partly updated.
        /// </summary>
        public void getDedupeStatusMessage(bool beforeUpload)
        {
            DateTime startTime = System.DateTime.Now;
            try
            {
                if (beforeUpload)
                {
                    // Invoke blocks this thread until the UI thread has run the delegate; when
                    // called from the UI thread itself, the delegate runs directly.
                    Invoke((MethodInvoker)delegate
                    {
                        this.lblDedupeStatusLine1.Text = utilityFn.getDedupeStatusAccountsAdded().ToString() + " accounts or folders added for dedupe.";
                    });
                }
                string flickrText = "";
                string picasaText = "";
                string smugmugText = "";
                string facebookText = "";
                string totDedupeText = "";
                string folderText = "";

                string photoCount = "";
                string folderCount = "";
                string photosDedupedCount = "";
                string query = "";

                // The same three-query pattern repeats for each account type, and the result
                // strings are reused: photoCount, folderCount and photosDedupedCount are
                // overwritten by each block, so each text must be built before the next block
                // runs.
                query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FLICKR' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FLICKR")) + "'";
                photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FLICKR' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FLICKR")) + "'";
                folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                query = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FLICKR' AND deDuped = '1' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FLICKR")) + "'";
                photosDedupedCount = pbmSqliteHelper.scalarQuery(query).ToString();

                // For example, 120 photos in 4 folders with 30 deduped gives "120 photos found in
                // 4 albums. 30 photos deduped."
                flickrText = photoCount + " photos found in " + folderCount + " albums. " + photosDedupedCount + " photos deduped.";

                query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PICASA' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("PICASA")) + "'";
                photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PICASA' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("PICASA")) + "'";
                folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                query = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PICASA' AND deDuped = '1' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("PICASA")) + "'";
                photosDedupedCount = pbmSqliteHelper.scalarQuery(query).ToString();

                picasaText = photoCount + " photos found in " + folderCount + " albums. " + photosDedupedCount + " photos deduped.";

                query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SMUGMUG' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("SMUGMUG")) + "'";
                photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SMUGMUG' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("SMUGMUG")) + "'";
                folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                query = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SMUGMUG' AND deDuped = '1' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("SMUGMUG")) + "'";
                photosDedupedCount = pbmSqliteHelper.scalarQuery(query).ToString();

                smugmugText = photoCount + " photos found in " + folderCount + " albums. " + photosDedupedCount + " photos deduped.";

                query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FACEBOOK' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FACEBOOK")) + "'";
                photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FACEBOOK' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FACEBOOK")) + "'";
                folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                query = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FACEBOOK' AND deDuped = '1' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FACEBOOK")) + "'";
                photosDedupedCount = pbmSqliteHelper.scalarQuery(query).ToString();

                facebookText = photoCount + " photos found in " + folderCount + " albums. " + photosDedupedCount + " photos deduped.";

                // This total has no account type or sourceActUserId filter, so it counts every
                // deduped row for the signed-in email, including folders and non-default accounts.
                query = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND deDuped = '1'";
                photosDedupedCount = pbmSqliteHelper.scalarQuery(query).ToString();
                totDedupeText = photosDedupedCount + " photos deduped so far.";
                Invoke((MethodInvoker)delegate
                {
                    foreach (var item in flpDedupe.Controls)
                    {
                        // Controls are matched by their runtime type name, so only controls whose
                        // exact class is ucPbmDedupe are updated; other controls in the panel are
                        // skipped.
                        if (item.GetType().Name == "ucPbmDedupe")
                        {
                            ucPbmDedupe dedupeControl = (ucPbmDedupe)item;

                            // When there is no default user name and the account type is not
                            // empty, lblName keeps whatever text it already had.
                            if (utilityFn.getDefaultUserName(dedupeControl.accountType) != null)
                                dedupeControl.lblName.Text = "(" + utilityFn.getDefaultUserName(dedupeControl.accountType) + ")";
                            else if (dedupeControl.accountType == "")
                                dedupeControl.lblName.Text = "";

                            if (dedupeControl.accountType == "FLICKR")
                            {
                                dedupeControl.lblUsername.Text = flickrText;
                            }
                            else if (dedupeControl.accountType == "PICASA")
                            {
                                dedupeControl.lblUsername.Text = picasaText;
                            }
                            else if (dedupeControl.accountType == "SMUGMUG")
                            {
                                dedupeControl.lblUsername.Text = smugmugText;
                            }
                            else if (dedupeControl.accountType == "FACEBOOK")
                            {
                                dedupeControl.lblUsername.Text = facebookText;
                            }
                            else
                            {
                                // Any control whose account type is not one of the four handled
                                // above is treated as a local folder: its name is used as
                                // sourceActUserId under accountType 'FOLDER'. These three queries
                                // run inside the Invoke delegate, so they execute on the UI
                                // thread, once per folder control.
                                query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FOLDER' AND sourceActUserId = '" + escapeSql(dedupeControl.name) + "'";
                                photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                                query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FOLDER' AND sourceActUserId = '" + escapeSql(dedupeControl.name) + "'";
                                folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                                query = "SELECT count(*) from pbmHttpUrlDeduped where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FOLDER' AND deDuped = '1' AND sourceActUserId = '" + escapeSql(dedupeControl.name) + "'";
                                photosDedupedCount = pbmSqliteHelper.scalarQuery(query).ToString();

                                folderText = photoCount + " photos found in " + folderCount + " albums. " + photosDedupedCount + " photos deduped.";

                                dedupeControl.lblUsername.Text = folderText;
                            }
                        }
                    }
                    this.lblDedupeStatusLine2.Text = totDedupeText;
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        /// <summary>
        /// Refreshes the migration panel. With beforeUpload true it reloads the migrate file list
        /// and rebuilds migrateQueued; in both cases it counts successful migrate uploads of this
        /// session and writes two status lines. pbBusyMigrate is shown at the start and hidden at
        /// the end.
        /// </summary>
        public void getMigrateStatusMessage(bool beforeUpload)
        {
            DateTime startTime = System.DateTime.Now;
            try
            {
                Invoke((MethodInvoker)delegate
                {
                    pbBusyMigrate.Visible = true;
                });

                if (beforeUpload)
                    staticGlobalConst1.pbmUserObj.liFilesMigrate = utilityFn.getFilesToUploadMigrate();

                // migrateQueued is emptied on every call, but it is only refilled when
                // beforeUpload is true, so an after-upload call leaves it empty.
                staticGlobalConst1.migrateQueued.Clear();
                string query = "select * from lUpload WHERE pbmUserId ='" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginId) + "' AND uploadStatusPassOrFail = '1' AND isMigrate = '1'  AND sessionVariable = '" + escapeSql(staticGlobalConst1.sessionVariable) + "'";
                DataSet dsSuccessUploads = pbmSqliteHelper.readerQuery(query);

                List<pbmFiles> liPbmFiles = staticGlobalConst1.pbmUserObj.liFilesMigrate;

                foreach (pbmFiles pf in liPbmFiles)
                {
                    if (beforeUpload)
                    {
                        // Files whose key is already in picsQueued are left out of the migration
                        // queue. picsQueued is filled by getPhotoStatusMessage, which therefore
                        // has to run first for this exclusion to apply.
                        if (!staticGlobalConst1.picsQueued.Contains(pf.us_forUploadCheck_loginId_fileNameUrl_destId_folderName))
                        {
                            staticGlobalConst1.migrateQueued.Add(pf.us_forUploadCheck_loginId_fileNameUrl_destId_folderName);
                        }
                    }
                }
                string fileOrUrlText = "";
                // Counts only rows with fileOrUrl '0', a pass status, the migrate flag set, and
                // the current sessionVariable, so the "so far" figure restarts with each session.
                fileOrUrlText = "select count(*) from lUpload where pbmUserId = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginId) + "' AND fileOrUrl='0' AND uploadStatusPassOrFail = '1' AND isMigrate = '1'  AND sessionVariable = '" + escapeSql(staticGlobalConst1.sessionVariable) + "'";
                string dsTableTotal = pbmSqliteHelper.scalarQuery(fileOrUrlText).ToString();
                fileOrUrlText = "select sum(sizeOfFile) from lUpload where pbmUserId = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginId) + "' AND fileOrUrl='0' AND uploadStatusPassOrFail = '1'  AND isMigrate = '1'  AND sessionVariable = '" + escapeSql(staticGlobalConst1.sessionVariable) + "'";
                string dsTableTotalFileSize = pbmSqliteHelper.scalarQuery(fileOrUrlText).ToString();
                // SUM over no matching rows yields a null result, whose string form is empty, so
                // the empty string is replaced with "0".
                if (dsTableTotalFileSize == "")
                    dsTableTotalFileSize = "0";
                Invoke((MethodInvoker)delegate
                {
                    if (beforeUpload)
                    {
                        this.lblMigrateStatusLine1.Text = utilityFn.getMigrationStatusAccountsAdded().ToString() + " accounts added for migration.";
                    }
                    else
                    {
                        // After an upload the first line reads uploaded over total, for example
                        // "7/10 photos or videos migrated." when getUploadedPics reports 7 of a
                        // 10-entry list.
                        this.lblMigrateStatusLine1.Text = this.getUploadedPics(liPbmFiles) + "/" + liPbmFiles.Count.ToString() + " photos or videos migrated.";
                    }
                    this.lblMigrateStatusLine2.Text = dsTableTotal.ToString() + " photos or videos migrated so far.";
                });
                // The busy indicator is hidden in a second Invoke, after the status text has been
                // written.
                Invoke((MethodInvoker)delegate
                {
                    pbBusyMigrate.Visible = false;
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        /// <summary>
        /// Writes a summary for one source account into the matching control in
        /// flpContainer_migrate. The account string picks one case of the switch; each case runs a
        /// total count and a distinct-folder count for the signed-in email and that type's default
        /// user id. An account string that matches no case leaves the summary empty, and the
        /// matching control's label is then cleared.
        /// </summary>
        public void getMigrateStatusMessage(bool beforeUpload, string account)
        {
            DateTime startTime = System.DateTime.Now;
            try
            {
                string originalAccountText = "";
                string flickrText = "";
                string photobucketText = "";
                string picasaText = "";
                string smugmugText = "";
                string facebookText = "";
                string foursquareText = "";
                string instagramText = "";
                string skydriveText = "";
                string dropboxText = "";
                string boxText = "";

                string query = "";
                string photoCount = "";
                string folderCount = "";

                switch (account)
                {
                    case "FLICKR":
                        query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FLICKR' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FLICKR")) + "'";
                        photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FLICKR' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FLICKR")) + "'";
                        folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        flickrText = photoCount + " photos (or videos) found in " + folderCount + " albums.";
                        originalAccountText = flickrText;
                        break;
                    case "PHOTOBUCKET":
                        query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PHOTOBUCKET' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("PHOTOBUCKET")) + "'";
                        photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        // This account type groups by distinct albumName rather than folderId, so
                        // its album count comes from a different column than every other case.
                        query = "SELECT count(distinct(albumName)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PHOTOBUCKET' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("PHOTOBUCKET")) + "'";
                        folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        photobucketText = photoCount + " photos (or videos) found in " + folderCount + " albums.";
                        originalAccountText = photobucketText;
                        break;
                    case "PICASA":
                        query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PICASA' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("PICASA")) + "'";
                        photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='PICASA' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("PICASA")) + "'";
                        folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        picasaText = photoCount + " photos (or videos) found in " + folderCount + " albums.";
                        originalAccountText = picasaText;
                        break;
                    case "SMUGMUG":
                        query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SMUGMUG' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("SMUGMUG")) + "'";
                        photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SMUGMUG' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("SMUGMUG")) + "'";
                        folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        // For example, 250 photos in 12 folders gives "250 photos (or videos)
                        // found in 12 albums."
                        smugmugText = photoCount + " photos (or videos) found in " + folderCount + " albums.";
                        originalAccountText = smugmugText;
                        break;
                    case "FACEBOOK":
                        query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FACEBOOK' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FACEBOOK")) + "'";
                        photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FACEBOOK' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FACEBOOK")) + "'";
                        folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        facebookText = photoCount + " photos (or videos) found in " + folderCount + " albums.";
                        originalAccountText = facebookText;
                        break;
                    case "FOURSQUARE":
                        query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FOURSQUARE' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FOURSQUARE")) + "'";
                        photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='FOURSQUARE' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("FOURSQUARE")) + "'";
                        folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        foursquareText = photoCount + " photos (or videos) found in " + folderCount + " albums.";
                        originalAccountText = foursquareText;
                        break;
                    case "INSTAGRAM":
                        query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='INSTAGRAM' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("INSTAGRAM")) + "'";
                        photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='INSTAGRAM' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("INSTAGRAM")) + "'";
                        folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        instagramText = photoCount + " photos (or videos) found in " + folderCount + " albums.";
                        originalAccountText = instagramText;
                        break;
                    case "SKYDRIVE":
                        query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SKYDRIVE' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("SKYDRIVE")) + "'";
                        photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='SKYDRIVE' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("SKYDRIVE")) + "'";
                        folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        skydriveText = photoCount + " photos (or videos) found in " + folderCount + " albums.";
                        originalAccountText = skydriveText;
                        break;
                    case "DROPBOX":
                        query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='DROPBOX' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("DROPBOX")) + "'";
                        photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='DROPBOX' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("DROPBOX")) + "'";
                        folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        dropboxText = photoCount + " photos (or videos) found in " + folderCount + " albums.";
                        originalAccountText = dropboxText;
                        break;
                    case "BOX":
                        query = "SELECT count(*) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='BOX' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("BOX")) + "'";
                        photoCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        query = "SELECT count(distinct(folderId)) from pbmHttpUrl where pbmUserEmail = '" + escapeSql(staticGlobalConst1.pbmUserObj.pbmLoginEmail) + "' AND accountType ='BOX' AND sourceActUserId = '" + escapeSql(utilityFn.getDefaultUserId("BOX")) + "'";
                        folderCount = pbmSqliteHelper.scalarQuery(query).ToString();

                        boxText = photoCount + " photos (or videos) found in " + folderCount + " albums.";
                        originalAccountText = boxText;
                        break;
                }

                Invoke((MethodInvoker)delegate
                {
                    foreach (var itemFl in flpContainer_migrate.Controls)
                    {
                        if (itemFl.GetType().Name == "folderAddUc")
                        {
                            folderAddUc folderControl = (folderAddUc)itemFl;
                            // The control's path is uppercased before the comparison but the
                            // account argument is not, so the account must be passed in uppercase.
                            // A control whose path is spelled in mixed case still matches, while
                            // an account passed in lowercase never matches any control.
                            if (folderControl.path.fullPath.ToUpper() == account)
                            {
                                folderControl.lblName.Text = originalAccountText;
                                // The tooltip repeats the label text so the full summary stays
                                // readable when the label is too narrow to show it.
                                toolTip1.SetToolTip(folderControl.lblName, originalAccountText);
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        /// <summary>
        /// Sets the single-file progress bar and speed label directly, without Invoke, so it must
        /// be called on the UI thread. Any exception is ignored. For example, a value outside the
        /// bar's Minimum to Maximum range throws before the label is set, so the speed text stays
        /// as it was.
        /// </summary>
        public void getPhotoPbarUpdateSingleFile(int pbar, string speed)
        {
            try
            {
                this.pBarPhotoSingle.Value = pbar;
                this.lbarPbarPhoto.Text = speed;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refreshes the photo panel, or hands off to getVideoStatusMessage when photoOrVideo is
        /// false. With beforeUpload true it reloads the photo list and rebuilds picsQueued and the
        /// queued byte total. In both cases it counts all successful non-migrate, non-dedupe photo
        /// uploads for the user and writes two status lines.
        /// </summary>
        public void getPhotoStatusMessage(bool beforeUpload, bool photoOrVideo)
        {
            DateTime startTime = System.DateTime.Now;
            try
            {
                if (!photoOrVideo)
                {
                    this.getVideoStatusMessage(beforeUpload, photoOrVideo);
                    return;
                }
                if (beforeUpload)
                    staticGlobalConst1.pbmUserObj.liFilesPhoto = utilityFn.getFilesToUpload(true);

                // The status lines, as the video twin (getVideoStatusMessage) and the Mac program write them.
                staticGlobalConst1.picsQueued.Clear();
                // picsQueued has just been cleared, so after an after-upload call it stays empty.
                // Any later migration status run then excludes nothing.
                List<pbmFiles> liPbmFiles = staticGlobalConst1.pbmUserObj.liFilesPhoto;
                foreach (pbmFiles i in liPbmFiles)
                {
                    // Because the set starts empty, the Contains check only drops duplicate keys
                    // within this list. Two entries with the same key are queued once, and their
                    // size is added once.
                    if (beforeUpload && !staticGlobalConst1.picsQueued.Contains(i.us_forUploadCheck_loginId_fileNameUrl_destId_folderName))
                    {
                        staticGlobalConst1.picsQueued.Add(i.us_forUploadCheck_loginId_fileNameUrl_destId_folderName);
                        // bytesQueuedPhoto is only ever increased in this method, never zeroed.
                        // The queued size shown covers whatever it held before this call plus the
                        // newly queued files.
                        staticGlobalConst1.bytesQueuedPhoto = staticGlobalConst1.bytesQueuedPhoto + i.sizeOfFile;
                    }
                }
                // A factory rather than a single parameter, so each of the two queries gets its
                // own SqliteParameter object bound to @userId.
                Func<Mono.Data.Sqlite.SqliteParameter> userId = () => new Mono.Data.Sqlite.SqliteParameter("@userId", staticGlobalConst1.pbmUserObj.pbmLoginId.ToString());
                // Unlike the migration counts, these have no session filter, so "uploaded so far"
                // covers every session for this user.
                string dsTableTotal = pbmSqliteHelper.scalarQuery("select count(*) from lUpload where pbmUserId = @userId AND photoOrVideo='1' AND uploadStatusPassOrFail = '1' AND isMigrate = '0' AND isDedupe = '0'", userId()).ToString();
                string dsTableTotalSize = pbmSqliteHelper.scalarQuery("select sum(sizeOfFile) from lUpload where pbmUserId = @userId AND photoOrVideo='1' AND uploadStatusPassOrFail = '1' AND isMigrate = '0' AND isDedupe = '0'", userId()).ToString();
                if (dsTableTotalSize == "")
                    dsTableTotalSize = "0";

                this.Invoke((MethodInvoker)delegate
                {
                    // Before upload the line shows the queue size, for example "12 photos [size]
                    // queued for next upload.", and reads "plus photos" instead of "photos" when
                    // uploadAgainRequiredPhoto is set. After upload it shows uploaded over total
                    // in both count and bytes.
                    if (beforeUpload)
                        lblPhotoStatusLine1.Text = staticGlobalConst1.picsQueued.Count + (staticGlobalConst1.uploadAgainRequiredPhoto ? " plus photos [" : " photos [") + utilityFn.formatByteSize1dec(staticGlobalConst1.bytesQueuedPhoto) + "] queued for next upload.";
                    else
                        lblPhotoStatusLine1.Text = getUploadedPics(liPbmFiles) + "/" + liPbmFiles.Count + " photos [" + utilityFn.formatByteSize1dec(getUploadedPicsBytes(liPbmFiles)) + "/" + utilityFn.formatByteSize1dec(staticGlobalConst1.bytesQueuedPhoto) + "] uploaded.";
                    lblPhotoStatusLine2.Text = dsTableTotal + " photos [" + utilityFn.formatByteSize1dec(Convert.ToDouble(dsTableTotalSize)) + "] uploaded so far.";
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }
    }
}
