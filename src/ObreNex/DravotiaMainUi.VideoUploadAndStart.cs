/*
 * Runs the main form's video upload pass on a worker thread and holds several helpers: folder
 * registration for dedupe, photo and video sources, one-time SQLite schema rebuilds, the startup
 * login and some background-worker handlers. The upload pass builds the video list, checks the
 * free-account quota and pauses, and uploads each file on its own thread while waiting for it. It
 * reports progress to the controls through Invoke and returns its tallies through ref counters and
 * activity records. Most state is shared through staticGlobalConst1, mainly its pbmUserObj, the
 * pause flags and the file lists. The schema methods probe for an altered column and rebuild when
 * the probe throws, using addColumnNameIfNotExist to mark the work done. The update check compares
 * version numbers with their dots removed and can replace the running program.
 */
using DravoTia.belsaRen;
using DravoTia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Configuration;
namespace ObreNex
{
    public partial class DravotiaMainUi : Form

    {
        #region upload video
        /// <summary>
        /// Uploads the queued videos one at a time and reports through the ref counters: count
        /// rises once per file reached, uploaded once per success, and failedGross and failedActual
        /// once per failed attempt. All control changes go through Invoke, which blocks until the
        /// UI thread has applied them, so this must run off the UI thread. A quota exception from
        /// the check at the top of the file loop leaves the method before the end-of-run activity
        /// record is written.
        /// </summary>
        private void actualUploadPartVideo(ref bool uploadQueued, List<TokenCl> tcList, ref int negelected, ref int failedGross, ref int failedActual, ref int count, ref int uploaded)
        {
            //code for starting upload
            this.Invoke((MethodInvoker)(() =>
            {
                lbarPbarVideo.Text = "";
                lblVideoStatus.Text = "";
                pnlPbarVideo.Visible = true;

                wbVideoAd.SendToBack();


                pbarVideoFull.Value = 0;
                pBarVideoSingle.Value = 0;
            }));

            // Stamped before the file list is built, so the time spent collecting files is
            // included.
            staticGlobalConst1.pbmUserObj.dtVideoUploadStart = DateTime.Now;
            //File upload start
            {
                // false requests the video list; getPhotoStatusMessage passes true to get photos.
                staticGlobalConst1.pbmUserObj.liFilesVideo = utilityFn.getFilesToUpload(false);
                // Assigns the same list object, not a copy, so the failure tally after the loop
                // reads the status flags set on these very entries.
                staticGlobalConst1.liVideoUploadListFailed = staticGlobalConst1.pbmUserObj.liFilesVideo;
                // With an empty list the caller's queued flag is cleared, the loop does nothing
                // and the summary reports "Total :0 > Fail :0".
                if (staticGlobalConst1.pbmUserObj.liFilesVideo.Count == 0)
                    uploadQueued = false;

                pbmActivity.insertActivity("video upload about to start " + staticGlobalConst1.pbmUserObj.liFilesVideo.Count.ToString());

                // The special activity opened here is closed by updateEndActivity after the loop.
                staticGlobalConst1.pbmUserObj.pbmSpecialActVideoUpload = new pbmSpecialActivity("video upload", staticGlobalConst1.pbmUserObj.liFilesVideo.Count.ToString());
                staticGlobalConst1.pbmUserObj.pbmSpecialActVideoUpload.insertStartActivity();
                foreach (pbmFiles pbmF in staticGlobalConst1.pbmUserObj.liFilesVideo)
                {

                    // Free accounts only: a videoMax of -1 means no limit. Otherwise reaching it,
                    // for example videoUsed 10 with videoMax 10, throws out of the method, and no
                    // later file is attempted.
                    if (!staticGlobalConst1.pbmUserObj.pbmQuotaInfoObj.isPaidAccount)
                        if (staticGlobalConst1.pbmUserObj.pbmQuotaInfoObj.videoMax != -1)
                            if (!(staticGlobalConst1.pbmUserObj.pbmQuotaInfoObj.videoUsed < staticGlobalConst1.pbmUserObj.pbmQuotaInfoObj.videoMax))
                            {
                                
                                utilityFn.sendDataToNurture("", "Free Video Limit");

                                throw new pbmQuotaExpiredException("videoLimit");
                            }

                    staticGlobalConst1.stopWatchVideoUpload.Stop();


                    // A video pause or a general pause ends the file loop, but the summary after
                    // the loop still runs, so the partial run is recorded.
                    if (staticGlobalConst1.pbmUserObj.pauseVideo)
                    {
                        break;
                    }
                    if (staticGlobalConst1.pbmUserObj.pauseUpload)
                    {
                        break;
                    }
                    // In idle-only mode the loop stops as soon as idle time is below
                    // constIdleTime. This is checked once per file, before that file starts.
                    if (staticGlobalConst1.pbmUserObj.uploadOnIdle)
                    {
                        if (utilityFn.GetIdleTime() < staticGlobalConst1.constIdleTime)
                        {
                            break;
                        }
                    }
                    // Both video queues are emptied before each file.
                    staticGlobalConst1.pbmUserObj.videoQueue.Clear();
                    staticGlobalConst1.pbmUserObj.videoQueueTemp.Clear();
                    count++;
                    // With i starting at 1 and the bound 2, the body runs once, so each file gets
                    // a single attempt and i is 1 in the log lines below.
                    for (int i = 1; i < 2; i++)
                    {
                        if (staticGlobalConst1.pbmUserObj.pauseVideo)
                        {
                            break;
                        }
                        if (staticGlobalConst1.pbmUserObj.pauseUpload)
                        {
                            break;
                        }
                        try
                        {
                            TokenCl tc = null;

                            // tc stays null when no token matches the file's uploadTo destination,
                            // and the upload call then receives null.
                            if (utilityFn.liDefaultTokenSearch(pbmF.uploadTo, tcList) != null)
                                tc = utilityFn.liDefaultTokenSearch(pbmF.uploadTo, tcList);
                            stopWaitHandleVideo = new AutoResetEvent(false);

                            object[] cl = new object[2];
                            cl[0] = tc;
                            cl[1] = pbmF;
                            try
                            {
                                // The upload runs on its own thread, but Join waits for it, so
                                // files are still sent strictly one after another. The thread is
                                // kept in a shared static field.
                                staticGlobalConst1.videoUploadThread = new Thread(() => pbmServiceTokenRelated.uploadPhoto(tc, pbmF));
                                staticGlobalConst1.videoUploadThread.Start();

                            }
                            catch (Exception ex)
                            {
                            }
                            staticGlobalConst1.videoUploadThread.Join();

                            // The single-file bar shows 100% whatever the outcome; the real result
                            // is read afterwards from pbmF.
                            this.Invoke((MethodInvoker)(() =>
                            {
                                lbarPbarVideo.Text = "100 %";
                                pBarVideoSingle.Value = 100;
                                lblVideoStatus.Text = "";
                            }));
                            getStatusMessageAfterLoadInfo(pbmF);

                            // On failure the checksum leaves the in-progress list, which is the
                            // photo list, used here for videos as well. The row shows a retry
                            // note, the failure is recorded remotely and the token is refreshed.
                            // The throw then hands the counting to the catch below.
                            if (pbmF.uploadStatusPassOrFail == false)
                            {
                                /// remove from in progress
                                try
                                {
                                    if (staticGlobalConst1.liUploadInProgressPhoto.Contains(pbmF.checksum5params))
                                    {
                                        staticGlobalConst1.liUploadInProgressPhoto.Remove(pbmF.checksum5params);
                                    }
                                }
                                catch (Exception ex)
                                {
                                }

                                this.Invoke((MethodInvoker)(() =>
                                {
                                    lbarPbarVideo.Text = "retrying..plz wait...";
                                    pBarVideoSingle.Value = 00;
                                    lblVideoStatus.Text = "";

                                }));



                                utilityFn.saveChecksumInfoRemoteForFailedAttempts("failedCount", pbmF);
                                pbmServiceTokenRelated.refreshTokenDuringUpload(tc);
                                throw new Exception();
                            }

                            
                            uploaded++;

                            staticGlobalConst1.videosUploaded++;

                            // A response saying the checksum already exists on the server skips
                            // this quota check. Because this throw sits inside the try, the catch
                            // below treats it as a failed attempt after uploaded has already
                            // risen, and it does not leave the method.
                            if (!pbmF.responseString.Contains("checksum exist on server, already uploaded"))
                            {
                                if (!staticGlobalConst1.pbmUserObj.pbmQuotaInfoObj.isPaidAccount)
                                {
                                                                      
                                    if (staticGlobalConst1.pbmUserObj.pbmQuotaInfoObj.videoMax != -1)
                                        if (!(staticGlobalConst1.pbmUserObj.pbmQuotaInfoObj.videoUsed < staticGlobalConst1.pbmUserObj.pbmQuotaInfoObj.videoMax))
                                        {
                                        
                                            utilityFn.sendDataToNurture("", "Free Video Limit");

                                            throw new pbmQuotaExpiredException("videoLimit");
                                        }
                                }
                            }

                            try
                            {
                                // Overall percentage is successes over the whole list. For
                                // example, 3 of 8 gives 37.5, which Convert.ToInt16 rounds to 38
                                // (ties go to even). Failed files never advance it, so the bar can
                                // end below 100.
                                int val = Convert.ToInt16(((uploaded * 1.00) / (staticGlobalConst1.pbmUserObj.liFilesVideo.Count * 1.00)) * 100);
                                this.Invoke((MethodInvoker)(() =>
                                {

                                    pbarVideoFull.Value = val;
                                }));
                            }
                            catch (Exception ex)
                            {
                            }
                            // A success leaves the attempt loop at once.
                            break;
                        }
                        catch (Exception ex)
                        {
                            // Every failure lands here, whether it was thrown by the pass/fail
                            // check, the quota check or any other step above.
                            staticGlobalConst1.log.Error(" error while uploading . Attempt " + i.ToString() + " > " + pbmF.fullPath + " > " + pbmF.uploadTo + " > 0");
                            // With i equal to 1 this test holds, so each failed file raises
                            // failedActual and failedGross by one, is saved remotely as an actual
                            // failure and is logged twice.
                            if (!(i < 1))
                            {
                                failedActual++;
                                utilityFn.saveChecksumInfoRemoteForFailedAttempts("actualFailedCount", pbmF);
                                staticGlobalConst1.log.Error(" error while uploading . Attempt " + i.ToString() + " > " + pbmF.fullPath + " > " + pbmF.uploadTo + " > 0");
                            }
                            failedGross++;
                        }
                    }
                    // Clears the per-file widgets after every file, pass or fail, so the next file
                    // starts from a blank bar.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        lbarPbarVideo.Text = "";
                        lblVideoStatus.Text = "";
                        pBarVideoSingle.Value = 0;
                        lblTimeRemVideo.Text = "";
                    }));
                }
            }

            // Runs over the full list, including entries the loop never reached after a break,
            // counting each by its flag as it stands.
            int a = 0;
            foreach (pbmFiles pbmF in staticGlobalConst1.liVideoUploadListFailed)
            {
                if (pbmF.uploadStatusPassOrFail == false)
                    a++;
            }

            // Closes the activity opened before the loop. For example, 8 files with 2 failed gives
            // "Total :8 > Fail :2", and the second text carries the video pause flag.
            staticGlobalConst1.pbmUserObj.pbmSpecialActVideoUpload.updateEndActivity("Total :" + staticGlobalConst1.liVideoUploadListFailed.Count.ToString() + " > Fail :" + a.ToString(), "pass > " + staticGlobalConst1.pbmUserObj.pauseVideo.ToString());

            pbmActivity.insertActivity("video upload status : Total " + staticGlobalConst1.liVideoUploadListFailed.Count.ToString() + " > Fail " + a.ToString());
        }
        #endregion



        /// <summary>
        /// Probes the column with a one-row SELECT and treats any exception as the column being
        /// absent. It then appends the column with alterQuery as its type text: ("pbmHttpUrl",
        /// "VARCHAR", "altered") builds "alter table pbmHttpUrl add column altered VARCHAR". Names
        /// are pasted in as given, so they must be plain identifiers. When the column already
        /// exists, nothing changes.
        /// </summary>
        private void addColumnNameIfNotExist(string tableName,string alterQuery,string columnName)
        {
            try
            {
                string str = "SELECT " + columnName + " FROM " + tableName + " LIMIT 1";
                pbmSqliteHelper.scalarQuery(str);
            }
            catch (Exception ex1)
            {
                try
                {

                    string str = "alter table " + tableName + " add column " + columnName + " " + alterQuery;
                    pbmSqliteHelper.scalarQuery(str);
                }
                catch (Exception ex)
                {
                    // If the ALTER also fails, the probe error is reported here and again below.
                    // The ALTER error reaches the local log only when logInfoWarnError is set.
                    utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
                    if (staticGlobalConst1.logInfoWarnError)
                        staticGlobalConst1.log.Error(ex.ToString());
                }
                // Reported even when the column was added successfully.
                utilityFn.pushExeptionDataToLogentires(ex1.Message.ToString() + " > " + ex1.ToString() + " > " + ex1.StackTrace.ToString(), ex1);
            }
        }

        /// <summary>
        /// Registers a folder for dedupe. When accountFolder is true, the root, existence and
        /// last-folder steps are skipped and the path goes straight to addNewLpathDedupe.
        /// </summary>
        private void addDedupeFolderThroughRightClick(string path, bool accountFolder)
        {
            try 
	        {
            // Adding is refused while the dedupe worker runs, so its folder set does not change
            // under it.
            if (bgwDedupe.IsBusy)
            {
                MessageBox.Show("Dedupe is in progress. You can't add when dedupe is running.");
                return;
            }
            if (path == "")
                return;
            if (!accountFolder)
            {
                // A path with nothing after its last backslash, such as "C:\", is taken as a drive
                // root and rejected.
                if (path.Substring(path.LastIndexOf("\\") + 1) == "")
                {
                    {
                        var drives = from drive in DriveInfo.GetDrives()
                                     where drive.DriveType == DriveType.Removable
                                     select drive;

                        MessageBox.Show("Sorry you cannot select a ROOT directory to associate with DravoTia.");
                        return;
                    }
                }
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                if (!dirInfo.Exists)
                {
                    MessageBox.Show("The path you selected is not valid. Try again. ");
                    return;
                }
                // Remembered only after the path has passed both checks.
                staticGlobalConst1.pbmUserObj.lastDedupeFolder = path;
            }
            utilityFn.addNewLpathDedupe(staticGlobalConst1.pbmUserObj.pbmLoginId, path, accountFolder);
	         
        }
        catch (Exception d)
        {
            utilityFn.pushExeptionDataToLogentires(d.Message.ToString() + " > " + d.ToString() + " > " + d.StackTrace.ToString(), d);
        }
            
        }

        /// <summary>
        /// Rebuilds the FOLDER rows of pbmHttpUrl for the logged-in email. All of them are deleted
        /// first, then every photo or video file in each plain dedupe folder of the user is
        /// inserted, so a rerun gives the same rows rather than duplicates. Single quotes in values
        /// are doubled for the SQL literals.
        /// </summary>
        private void addDedupeUrlForFolder()
        {
            try
            {
                string str = "DELETE FROM pbmHttpUrl where pbmUserEmail = '" + staticGlobalConst1.pbmUserObj.pbmLoginEmail.Replace("'", "''") + "' AND accountType = 'FOLDER'";
                int a = pbmSqliteHelper.insertDeleteUpdateQuery(str);
                // lAccountFolder '0' limits the scan to plain folder entries of this user id.
                str = "SELECT lName from lDedupe WHERE lpbmUserId = '" + staticGlobalConst1.pbmUserObj.pbmLoginId + "' AND lAccountFolder = '0'";
                DataSet ds1 = pbmSqliteHelper.readerQuery(str);
                foreach (DataRow drl in ds1.Tables[0].Rows)
                {
                    FileInfo[] allFiles = utilityFn.getFilesFromDirectory(drl["lName"].ToString());
                    foreach (var sl in allFiles)
                    {
                        string photoVideoDate = String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now.ToString());

                        // The stored date is the scan time in "yyyy-MM-dd HH:mm:ss" form, not the
                        // file's own date.
                        photoVideoDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        // Joins the login id, the parent directory name and "_FOLDER", and is
                        // written into checksumSimple. Two folders with the same name under
                        // different parents give the same value.
                        string fId = staticGlobalConst1.pbmUserObj.pbmLoginId + "_" + sl.Directory.Name + "_FOLDER";
                        // The extension is the text after the last dot of the full path, so
                        // "C:\pics\a.jpg" gives ".jpg". Files that are neither photo nor video are
                        // skipped.
                        string currentExtension = sl.FullName.Split('.')[sl.FullName.Split('.').Count() - 1];
                        currentExtension = "." + currentExtension;

                        if (!utilityFn.isExtensionPhoto(currentExtension) && !utilityFn.isExtensionVideo(currentExtension))
                        {
                            continue;
                        }
                        
                        // sourceActUserId and folderId both get the directory path, url the full
                        // path, albumName the directory name and photoVideoTitle the file name;
                        // photoId and checksum stay empty. getDedupeStatusMessage counts these
                        // rows by matching sourceActUserId against a folder control's name.
                        str = "INSERT INTO pbmHttpUrl (pbmUserEmail, sourceActUserId, url, accountType, photoId, checksum, albumName, photoVideoTitle, photoVideoDate, folderId, checksumSimple) VALUES ('" + staticGlobalConst1.pbmUserObj.pbmLoginEmail.Replace("'", "''") + "','" + sl.DirectoryName.Replace("'", "''") + "','" + sl.FullName.Replace("'", "''") + "','FOLDER','" + "" + "','" + "" + "','" + sl.Directory.Name.Replace("'", "''") + "','" + sl.Name.Replace("'", "''") + "','" + photoVideoDate.Replace('/', '-') + "','" + sl.DirectoryName.Replace("'", "''") + "','" + fId.Replace("'", "''") + "')";

                        pbmSqliteHelper.insertDeleteUpdateQuery(str);
                    }
                }
                    
            }
            catch (Exception d)
            {
                utilityFn.pushExeptionDataToLogentires(d.Message.ToString() + " > " + d.ToString() + " > " + d.StackTrace.ToString(), d);
            }
        }

        /// <summary>
        /// Adds a folder as a photo source (photoOrVideo true) or a video source (false), then
        /// opens the matching tab on it.
        /// </summary>
        private void addPHotoVideoFolderThroughRightClick(string path, bool photoOrVideo)
        {
            try
            {
                if (path == "")
                    return;
                // A trailing-backslash path counts as a root and passes only when it equals a
                // removable drive's Name, such as "E:\". Fixed-drive roots are refused.
                if (path.Substring(path.LastIndexOf("\\") + 1) == "")
                {
                    bool rootFlag = false;
                    IEnumerable<DriveInfo> drives = from drive in DriveInfo.GetDrives()
                                 where drive.DriveType == DriveType.Removable
                                 select drive;

                    for (int i = 0; i < drives.Count(); i++)
                    {
                        if (path == drives.ElementAt(i).Name)
                        {
                            rootFlag = true;
                            break;
                        }
                    }

                    if (!rootFlag)
                    {
                        MessageBox.Show("Sorry you cannot select a ROOT directory to associate with DravoTia.");
                        return;
                    }
                }
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                if (!dirInfo.Exists)
                {
                    MessageBox.Show("The path you selected is not valid. Try again. ");
                    return;
                }


                //video or photo
                if (photoOrVideo)//true photo false video
                {
                    // Stored before the busy check, so the last folder is updated even when the
                    // add is refused because an upload is running.
                    staticGlobalConst1.pbmUserObj.lastPhotoFolder = path;

                    if (bgwUploadPhoto.IsBusy)
                    {
                        MessageBox.Show("Photo upload is in progress. You can't add photo folder when photo upload is running.");
                        return;
                    }
                }
                else
                {
                    staticGlobalConst1.pbmUserObj.lastVideoFolder = path;

                    if (bgwUploadVideo.IsBusy)
                    {
                        MessageBox.Show("Video upload is in progress. You can't add Video when video uplaod is running.");
                        return;
                    }
                }

                //insert folder
                {
                    DirectoryInfo DI = new DirectoryInfo(path);
                    string dirName = DI.Name;
                    //used for adding directory
                    if (photoOrVideo)
                    {
                        utilityFn.addNewLpathPhoto(staticGlobalConst1.pbmUserObj.pbmLoginId, path, dirName, false, "FOLDER", false, utilityFn.getDefaultActLoggedOrNot("FLICKR"), utilityFn.getDefaultActLoggedOrNot("PICASA"), utilityFn.getDefaultActLoggedOrNot("SMUGMUG"), utilityFn.getDefaultActLoggedOrNot("SKYDRIVE"), utilityFn.getDefaultActLoggedOrNot("DROPBOX"), utilityFn.getDefaultActLoggedOrNot("BOX"), utilityFn.getDefaultActLoggedOrNot("FACEBOOK"), utilityFn.getDefaultActLoggedOrNot("GOOGLEDRIVE"), false, photoOrVideo, utilityFn.getDefaultActLoggedOrNot("PHOTOBUCKET"));
                    }
                    else
                    {
                        utilityFn.addNewLpathPhoto(staticGlobalConst1.pbmUserObj.pbmLoginId, path, dirName, false, "FOLDER", false, utilityFn.getDefaultActLoggedOrNot("FLICKR"), utilityFn.getDefaultActLoggedOrNot("PICASA"), utilityFn.getDefaultActLoggedOrNot("SMUGMUG"), utilityFn.getDefaultActLoggedOrNot("SKYDRIVE"), utilityFn.getDefaultActLoggedOrNot("DROPBOX"), utilityFn.getDefaultActLoggedOrNot("BOX"), utilityFn.getDefaultActLoggedOrNot("FACEBOOK"), utilityFn.getDefaultActLoggedOrNot("GOOGLEDRIVE"), false, photoOrVideo, utilityFn.getDefaultActLoggedOrNot("PHOTOBUCKET"));
                    }
                }
                if (photoOrVideo)
                {
                    // The tab loaders receive "true," followed by the path.
                    loadPhotoTab("true," + path);
                    
                }
                else
                {
                    loadVideoTab("true," + path);
                   
                }
            }
            catch (Exception d)
            {
                utilityFn.pushExeptionDataToLogentires(d.Message.ToString() + " > " + d.ToString() + " > " + d.StackTrace.ToString(), d);
            }
        }

        /// <summary>
        /// One-time rebuild of pbmHttpUrlDeduped, guarded by the altered column. If selecting that
        /// column succeeds, the rebuild has already happened and nothing runs.
        /// </summary>
        private void alterTablePbmHttpUrlDedupe()
        {
            string str="";
            try
            {
                str = "SELECT altered FROM pbmHttpUrlDeduped LIMIT 1";
                pbmSqliteHelper.scalarQuery(str);
            }
            catch (Exception ex)
            {
                /// run alter
                try
                {

                    // Renames the table, creates the new layout, copies the listed columns by name
                    // and drops the renamed copy. The new layout has no altered column, so it is
                    // added only after this script. If the script fails, altered stays absent and
                    // the rebuild is tried again on the next call.
                    str = "ALTER TABLE 'main'.'pbmHttpUrlDeduped' RENAME TO 'oXHFcGcd04oXHFcGcd04_pbmHttpUrlDeduped' ; CREATE TABLE 'main'.'pbmHttpUrlDeduped' ('pbmHttpUrlId' INTEGER NOT NULL  DEFAULT (null) ,'pbmUserEmail' VARCHAR,'sourceActUserId' VARCHAR,'url' VARCHAR,'accountType' VARCHAR,'checksum' VARCHAR,'photoId' VARCHAR,'photoVideoTitle' VARCHAR,'albumName' VARCHAR,'photoVideoDate' DATETIME,'folderId' VARCHAR,'deDuped' BOOL DEFAULT (0) ,'picSize' INTEGER,'checksumSimple' VARCHAR,'dedupeProcessed' BOOL DEFAULT (0) ,'comment' VARCHAR) ; INSERT INTO 'main'.'pbmHttpUrlDeduped' SELECT \"pbmHttpUrlId\",\"pbmUserEmail\",\"sourceActUserId\",\"url\",\"accountType\",\"checksum\",\"photoId\",\"photoVideoTitle\",\"albumName\",\"photoVideoDate\",\"folderId\",\"deDuped\",\"picSize\",\"checksumSimple\",\"dedupeProcessed\",\"comment\" FROM 'main'.'oXHFcGcd04oXHFcGcd04_pbmHttpUrlDeduped' ; DROP TABLE 'main'.'oXHFcGcd04oXHFcGcd04_pbmHttpUrlDeduped';";
                    pbmSqliteHelper.scalarQuery(str);
                
                    // Adding altered to both tables marks the rebuild as done for the next probe.
                    addColumnNameIfNotExist("pbmHttpUrlDeduped", "VARCHAR", "altered");
                    addColumnNameIfNotExist("pbmHttpUrl", "VARCHAR", "altered");
                }
                catch (Exception exl)
                {
                    utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                }
                // The probe error is reported whenever the rebuild path is taken, whether or not
                // the rebuild succeeded.
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        /// <summary>
        /// Same guarded one-time rebuild, applied to pic_pbmTUploadedChecksum.
        /// </summary>
        private void alterTablepic_pbmTUploadedChecksum()
        {
            string str="";
            try
            {
                str = "SELECT altered FROM pic_pbmTUploadedChecksum LIMIT 1";
                pbmSqliteHelper.scalarQuery(str);
            }
            catch (Exception ex)
            {
                /// run alter
                try
                {

                    // SELECT * copies by position, so the old table must hold the same four
                    // columns in the same order as the new layout. In the new layout the id is the
                    // INTEGER PRIMARY KEY and uploadedChecksumTs defaults to CURRENT_TIMESTAMP.
                    str = "ALTER TABLE 'main'.'pic_pbmTUploadedChecksum' RENAME TO 'oXHFcGcd04oXHFcGcd04_pic_pbmTUploadedChecksum' ; CREATE TABLE 'main'.'pic_pbmTUploadedChecksum' ('pbmUploadedChecksumId' INTEGER PRIMARY KEY  NOT NULL  DEFAULT (null) ,'pbmUploadedChecksum' VARCHAR,'pbmGuid' VARCHAR,'uploadedChecksumTs' DATETIME NULL  DEFAULT (CURRENT_TIMESTAMP)) ; INSERT INTO 'main'.'pic_pbmTUploadedChecksum' SELECT * FROM 'main'.'oXHFcGcd04oXHFcGcd04_pic_pbmTUploadedChecksum' ; DROP TABLE 'main'.'oXHFcGcd04oXHFcGcd04_pic_pbmTUploadedChecksum';";
                    pbmSqliteHelper.scalarQuery(str);

                    addColumnNameIfNotExist("pic_pbmTUploadedChecksum", "VARCHAR", "altered");
                }
                catch (Exception exl)
                {
                    utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
                }
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        private void autoLoginAtStart()
        {
            try
            {
                // The database is brought up to date before the stored login is read, so the login
                // path sees the current schema.
                updateDbToLatestVersion();
                string[] loginInfo = retrieveLoginInfo();
                
                // The login handler is called with null sender and args only when the first stored
                // field is non-empty.
                if (loginInfo[0] != "")
                    Ui_pbLogin_Click(null, null);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(), ex);
            }
        }

        private void bgwActivityMail_DoWork(object sender, DoWorkEventArgs e)
        {
            MailMessage message = null;
            try
            {
                return;
            }
            catch (Exception ex)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                }));
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(),ex);
            }
            finally
            {

                if (message != null)
                    message.Dispose();
                // finally runs even after the return in try, so every run re-enables
                // ctmSendDebugInfo on the UI thread.
                this.Invoke((MethodInvoker)(() =>
                {
                    ctmSendDebugInfo.Enabled = true;
                }));
            }
        }

        private void bgwChangeAd_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                // Paid accounts return before the UI is touched.
                if (staticGlobalConst1.pbmUserObj.pbmQuotaInfoObj.isPaidAccount)
                    return;
                this.Invoke((MethodInvoker)(() =>
                {
                }));
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(),ex);
            }
        }

        private void bgwCheckUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Environment details are gathered first. A failure here is caught so the version
                // check still runs.
                staticGlobalConst1.osName = pbmActivity.getOSInfo();
                staticGlobalConst1.iPAddress = pbmActivity.GetExternalIp();
                staticGlobalConst1.countryName = pbmActivity.GetCountry();
                if (Environment.Is64BitOperatingSystem)
                    staticGlobalConst1.osBit = "64 bit";
                else
                    staticGlobalConst1.osBit = "32 bit";
            }
            catch (Exception ex)
            {
            }


            try
            {

            // The update panel replaces the footer during the check. Both failure paths are caught
            // before the final Invoke, so the footer always comes back.
            this.Invoke((MethodInvoker)(() =>
            {
                flpUpdate.Visible = true;
                flpFooter.Visible = false;
            }));

            
            
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://updates.vendor.example/setupfiles/autoupdate/newPbm/Pbm_new_version.txt");
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                StreamReader reader = new StreamReader(response.GetResponseStream());

                string text = reader.ReadToEnd();


                string updateVersionAct = text;
                
                // Versions are compared as integers with their dots dropped, and buildVersion is
                // appended to the local one. For example, remote "2.4.1" gives 241, local "2.4"
                // with build "0" gives 240, and 241 > 240 triggers the prompt. Remote text that
                // does not parse as an integer throws and is logged by the outer catch.
                text = text.Replace(".", "");

                reader.Close();


                string localVersion = ConfigurationManager.AppSettings["installVersion"].ToString();
                string localVersionAct = localVersion;
                localVersion = localVersion.Replace(".", "");
                string buildVer = ConfigurationManager.AppSettings["buildVersion"].ToString();
                localVersion = localVersion + buildVer;

                if (Convert.ToInt32(text) > Convert.ToInt32(localVersion) )
                {
                    DialogResult result = DialogResult.No;
                    // Shown on the UI thread with the form as owner. Invoke sets the captured
                    // result before it returns, so the choice is read here.
                    this.Invoke((MethodInvoker)(() =>
                    {
                        result = MessageBox.Show(this, "A new version of DravoTia (" + updateVersionAct + ") is available. Do you want to proceed with the update? DravoTia will Exit and Restart in the process.",
                        "DravoTia Update",
                        MessageBoxButtons.YesNo);
                    }));
                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            WebClient webClient = new WebClient();
                            webClient.DownloadFile("https://updates.vendor.example/setupfiles/autoupdate/newPbm/downloadDll.exe",   System.IO.Path.GetTempPath() + "downloadDll.exe");

                            // Under an OS named "Windows Vista" the installer starts with the
                            // runas verb, which asks for elevation; otherwise it starts directly.
                            // In both cases allowClosing is set before Application.Exit so the
                            // form may close.
                            if (utilityDravotia.GetOSName() == "Windows Vista")
                            {
                                ProcessStartInfo startInfo = new ProcessStartInfo();
                                startInfo.UseShellExecute = true;
                                startInfo.Verb = "runas";
                                startInfo.FileName = System.IO.Path.GetTempPath() + "downloadDll.exe";
                                Process.Start(startInfo);
                                staticGlobalConst1.allowClosing = true;
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    Application.Exit();
                                }));
                            }
                            else
                            {
                                Process.Start(System.IO.Path.GetTempPath() + "downloadDll.exe");
                                staticGlobalConst1.allowClosing = true;
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    Application.Exit();
                                }));
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Sorry, DravoTia could not be updated. Please contact us at support@vendor.example for help.");
                            utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(),ex);
                        }
                    }
                }
                else
                {
                    // The up-to-date message appears only when the worker was started without an
                    // argument; any non-null argument suppresses it.
                    if (e.Argument == null)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            MessageBox.Show(this, "You are running latest version of DravoTia");
                        }));
                    }
                    }
            }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message.ToString() + " > " + ex.ToString() + " > " + ex.StackTrace.ToString(),ex);
            }
            this.Invoke((MethodInvoker)(() =>
            {
                flpUpdate.Visible = false;
                flpFooter.Visible = true;
            }));
        }
    }
}
