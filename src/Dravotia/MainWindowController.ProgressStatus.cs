/*
 * Shows transfer progress and status counts for the window. Progress callbacks for photo, video
 * and migrate transfers turn byte offsets into percentages, labels and time-remaining estimates,
 * and store "sent/total" strings and per-file percentages on staticGlobalConst. Helper methods
 * total sizes, tries and successes over pbmFiles lists. The status methods combine in-memory
 * queues, refilled when beforeUpload is true, with SQLite totals into two status lines per tab.
 * The photo folder-list loader and the limit-panel toggles live here too. Worker threads call most
 * of these methods, so every control write goes through InvokeOnMainThread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MonoMac.Foundation;
using MonoMac.AppKit;
using System.ComponentModel;

using System.Data;       
using System.Threading;  


namespace DravoTia
{
    public partial class MainWindowController : MonoMac.AppKit.NSWindowController
    {        
        /// <summary>
        /// Hides the video limit panel and shows the five video-tab controls again.
        /// </summary>
        [Action ("crossvideo:")]
        void crossvideo (NSObject sender)
        {
            pnlVideoLimitReached.Hidden=true;
            choosevideo.Hidden=false;
            assovideo.Hidden=false;
            backupVideo.Hidden=false;
            linevideo.Hidden=false;
            iphotoVideo.Hidden=false;                
        }
            
        void openNetErrorForm(String str)
        {
            try
            {
                InvokeOnMainThread(new NSAction(delegate
                {
                }));
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }
        /// <summary>
        /// Hides one limit panel chosen by key. Any other key, the empty string included, changes
        /// nothing. The work runs through InvokeOnMainThread, so workers can call this method.
        /// </summary>
        void closeNetErrorForm(String str)
        {
            try
            {
                InvokeOnMainThread(new NSAction(delegate
                {
                    switch (str)
                    {
                        case "photoLimit":
                            pnlPhotLimitReached.Hidden = true;
                            break;
                        case "videoLimit":
                            pnlVideoLimitReached.Hidden = true;
                            break;
                        case "migrateLimit":
                            pnlMigrateLimitReached.Hidden = true;
                            break;
                        case "dedupeLimit":
                            pnlDedupeLimitReached.Hidden = true;
                            break;
                        default:
                            break;
                    }
                }));
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// Photo counterpart of bgwLoadVideoTab_DoWork. The argument is either "flag" or
        /// "flag,value", and the flag decides whether the row views are rebuilt.
        /// </summary>
        private void bgwLoadPhotoTab_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bool addRemovePath ;
                InvokeOnMainThread(new NSAction(delegate
                {
                }));
                bool reloadOne=false;
                String onlyOneFolderID=string.Empty;
                if (e.Argument.ToString().Split(',').Length >1)
                {
                    reloadOne=true;
                    onlyOneFolderID = e.Argument.ToString().Split(',')[1]; 
                    addRemovePath = Convert.ToBoolean(e.Argument.ToString().Split(',')[0]);
                }
                else
                {
                    // With no comma, the whole argument must be "true" or "false", compared
                    // without regard to case. Any other text throws a FormatException, which is
                    // logged.
                    addRemovePath = Convert.ToBoolean(e.Argument.ToString());
                }

                    InvokeOnMainThread(new NSAction(delegate
                    {
                        if (addRemovePath)
                        {
                            foreach (var item in nsflpContainer_photo.Subviews)
                            {
                                item.RemoveFromSuperview();
                            }
                        }
                    }));

                // lipathPhoto is rebuilt from the database on every call, whether or not the views
                // are rebuilt.
                staticGlobalConst.pbmUserObj.lipathPhoto.Clear();
                // true selects the photo folder rows. The video loader passes false.
                DataSet ds = utilityFn.getLpathPhotoDataset(true);
                if (ds.Tables.Count > 0)
                {
                    InvokeOnMainThread(new NSAction(delegate
                    {
                        docView = (this.photoscroll.DocumentView) as NSView;
                    }));

                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // The id goes through Convert.ToInt16, so an id above 32767 aborts the
                        // load with a logged error.
                        pbmPath pPath = new pbmPath(Convert.ToInt16(row["lPathPhotoId"].ToString()), row["fullPath"].ToString(), row["uploadInFolder"].ToString(), row["FileFolderAccount"].ToString(),
                                   row["pbmUserId_fullPath"].ToString(), Convert.ToBoolean(row["uploadSubfolders"].ToString()), Convert.ToBoolean(row["autoAddSubfolder"].ToString()),

                                       Convert.ToBoolean(row["uploadInFlickr"].ToString()), Convert.ToBoolean(row["uploadInPicasa"].ToString()), Convert.ToBoolean(row["uploadInSmugmug"].ToString()),
                                       Convert.ToBoolean(row["uploadInSkydrive"].ToString()), Convert.ToBoolean(row["uploadInDropbox"].ToString()),
                                       Convert.ToBoolean(row["uploadInBox"].ToString()), Convert.ToBoolean(row["uploadInFacebook"].ToString()), Convert.ToBoolean(row["uploadInGoogleDrive"].ToString()),
                                       Convert.ToBoolean(row["uploadInMyComputer"].ToString()), row["defaultFolder"].ToString(),
                                       Convert.ToBoolean(row["photoOrVideo"].ToString()), Convert.ToBoolean(row["uploadInPhotobucket"].ToString())
                                       );

                        InvokeOnMainThread(new NSAction(delegate
                        {
                            if (addRemovePath)
                            {
                                objFolder = new TempOneNSfolderUcController(pPath, this);
                                arlistFoldersPhoto.Add(objFolder);
                                nsflpContainer_photo.AddSubview(objFolder.View);
                                float ht = layoutPhoto();
                                                                
                                Console.WriteLine ("ht : >" + ht);

                                // When layoutPhoto returns zero or less, the scroll document grows
                                // by the new row's height. The console lines only report which
                                // branch was taken.
                                if (ht <= 0)
                                {
                                    docView.SetFrameSize(new System.Drawing.SizeF(docView.Frame.Size.Width,
                                                                    docView.Frame.Size.Height + objFolder.View.Frame.Height));
                                    Console.WriteLine ("Scroll bar will be shown" + (docView.Frame.Size.Height + objFolder.View.Frame.Height));
                                }
                                else
                                {
                                    Console.WriteLine ("Scroll bar will be NOT BE shown" + (docView.Frame.Size.Height + objFolder.View.Frame.Height));
                                }
                            }
                        }));

                        staticGlobalConst.pbmUserObj.lipathPhoto.Add(pPath);
                    }
                    
                    // With no rows, the header and scroll view are hidden and the empty-state box
                    // is shown. With at least one row, the reverse holds.
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        InvokeOnMainThread(new NSAction(delegate
                        {
                            nsflpPhotoHeader.Hidden = true;
                            boxphoto.Hidden = false;
                            photoscroll.Hidden = true;
                        }));
                    }
                    else
                    {
                        InvokeOnMainThread(new NSAction(delegate
                        {   
                            nsflpPhotoHeader.Hidden = false;
                            boxphoto.Hidden = true;
                            photoscroll.Hidden = false;
                        }));
                    }

                }
                else{
                    InvokeOnMainThread(new NSAction(delegate
                    {
                    }));

                }

                if (addRemovePath)
                {
                        InvokeOnMainThread(new NSAction(delegate
                        {
                        }));
                }
                // beforeUpload true makes the status method reload the photo queue before
                // counting.
                getPhotoStatusMessage(true,true);
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }
        /// <summary>
        /// Sets the controls directly without InvokeOnMainThread, so it must be called on the main
        /// thread. Any exception is swallowed without logging.
        /// </summary>
        public void getPhotoPbarUpdateSingleFile(int pbar, string speed)
        {
            try
            {                
                nspBarPhotoSingle.IntValue = pbar;
                nslbarPbarPhoto.StringValue = speed;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Progress callback for one photo transfer. A dtStart of DateTime.MinValue means
        /// processing: the bar is set to 100 and the label reads "100 % (processing)". Otherwise
        /// the method records the offset, computes the percentage, updates the bar, speed and time
        /// left, then sleeps the calling thread.
        /// </summary>
        private void updatePValue(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
                if (dtStart == DateTime.MinValue)
                {
                    InvokeOnMainThread(new NSAction(delegate
                    {
                        this.nslbarPbarPhoto.StringValue = "100 % (processing)";
                        nspBarPhotoSingle.IntValue = 100;
                        if (staticGlobalConst.pbmFilePhoto != null)
                        {
                            staticGlobalConst.pbmFilePhoto.bytesUploadedOrDownloaded = 100;
                        }
                    }));
                }
                else
                {
                    // Stored as "sent/total", for example "524288/1048576".
                    staticGlobalConst.photoUploadedByte = start.ToString() + "/" + fileLength.ToString();                    
                    int percentComplete=0;

                    InvokeOnMainThread(new NSAction(delegate
                    {
                            // A percentage outside 0 to 100 skips every update in this block, the
                            // time estimate included.
                            percentComplete = utilityFn.calculatePercentage(start, fileLength);
                            if (percentComplete >=0 && percentComplete <=100)
                            {
                                this.nspBarPhotoSingle.IntValue = percentComplete;

                                if (staticGlobalConst.pbmFilePhoto != null)
                                {
                                staticGlobalConst.pbmFilePhoto.bytesUploadedOrDownloaded = percentComplete;
                                }

                                this.nslbarPbarPhoto.StringValue = percentComplete + "% (" + utilityFn.calculateKbps(dtStart, start, true) + ")";

                                // The bytes left are those of never-tried queued files plus the
                                // unsent part of the current file. For example, 10,000,000 +
                                // 4,000,000 − 1,000,000 gives 13,000,000. At 100,000 B/s that is
                                // 130 s, shown as "2 mins 10 secs to go."
                                double bytesLeft = getTotalBytesRemaining(staticGlobalConst.pbmUserObj.liFilesPhoto, true);
                                bytesLeft=bytesLeft + fileLength - start; 

                                // A speed of 1 B/s or less leaves the time label unchanged, which
                                // also prevents division by zero.
                                if (staticGlobalConst.photoUploadSpeedInBps > 1)
                                {
                                    double secsLeft = bytesLeft/staticGlobalConst.photoUploadSpeedInBps;
                                    this.nslblTimeRemPhoto.StringValue = getSecsRemainingText(TimeSpan.FromSeconds(secsLeft));
                                }
                            }
                        }));
                    // InvokeOnMainThread has already waited for the UI block, then the worker
                    // thread sleeps for the number of milliseconds that calculateSleepDuration
                    // returns.
                    Thread.Sleep(Convert.ToInt32(utilityFn.calculateSleepDuration(dtStart, start)));
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// Video counterpart of updatePValue. It uses the video bar, label, file list and
        /// videoUploadSpeedInBps, and writes every call to the console.
        /// </summary>
        private void updatePValueVideo(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
                if (dtStart == DateTime.MinValue)
                {
                    InvokeOnMainThread(new NSAction(delegate
                    {
                        Console.WriteLine (DateTime.Now.ToString () + " inside updatePValueVideo dtStart NULL PROCESSING");
                        this.nslbarPbarVideo.StringValue = "100 % (processing)";
                        nspBarVideoSingle.IntValue = 100;
                        if (staticGlobalConst.pbmFileVideo != null)
                        {
                            staticGlobalConst.pbmFileVideo.bytesUploadedOrDownloaded = 100;
                        }
                    }));                                       
                }
                else
                {
                    staticGlobalConst.videoUploadedByte = start.ToString() + "/" + fileLength.ToString();             
                    Console.WriteLine (DateTime.Now.ToString () + " inside updatePValueVideo " + start + "/" + fileLength);
                    
                    InvokeOnMainThread(new NSAction(delegate
                    {
                        int percentComplete = utilityFn.calculatePercentage(start, fileLength);
                        if (percentComplete >=0 && percentComplete <=100)
                        {
                            nspBarVideoSingle.IntValue = percentComplete;
                                                                 
                        if (staticGlobalConst.pbmFileVideo != null)
                        {
                            staticGlobalConst.pbmFileVideo.bytesUploadedOrDownloaded = percentComplete;
                        }
                        this.nslbarPbarVideo.StringValue = percentComplete + "% (" + utilityFn.calculateKbps(dtStart, start, false) + ")";


                                double bytesLeft = getTotalBytesRemaining(staticGlobalConst.pbmUserObj.liFilesVideo, false);
                                bytesLeft=bytesLeft + fileLength - start; 

                                if (staticGlobalConst.videoUploadSpeedInBps > 1)
                                {
                                    double secsLeft = bytesLeft/staticGlobalConst.videoUploadSpeedInBps;
                                    this.nslblTimeRemVideo.StringValue = getSecsRemainingText(TimeSpan.FromSeconds(secsLeft));
                                }
                    }
                    }));
                    
                    Thread.Sleep(Convert.ToInt32(utilityFn.calculateSleepDuration(dtStart, start)));
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// Migrate counterpart of updatePValue. It updates only migrateUploadedByte and
        /// pbmFileMigrate's percentage and writes to no control, then sleeps the same way.
        /// </summary>
        private void updatePValueMigrate(long fileLength, long start, DateTime dtStart, bool uploadDownload)
        {
            try
            {
                if (dtStart == DateTime.MinValue)
                {
                    InvokeOnMainThread(new NSAction(delegate
                    {
                        Console.WriteLine (DateTime.Now.ToString () + " inside updatePValueMigrate dtStart NULL PROCESSING");                        
                        if (staticGlobalConst.pbmFileMigrate != null)
                        {
                            staticGlobalConst.pbmFileMigrate.bytesUploadedOrDownloaded = 100;
                        }
                    }));
                    
                }
                else
                {
                    staticGlobalConst.migrateUploadedByte = start.ToString() + "/" + fileLength.ToString();
                    Console.WriteLine (DateTime.Now.ToString () + " inside updatePValueMigrate " + start + "/" + fileLength);
                    
                    InvokeOnMainThread(new NSAction(delegate
                    {                        
                        int percentComplete = utilityFn.calculatePercentage(start, fileLength);
                        if (percentComplete >=0 && percentComplete <=100)
                        {                        
                            if (staticGlobalConst.pbmFileMigrate != null)
                            {
                                staticGlobalConst.pbmFileMigrate.bytesUploadedOrDownloaded = percentComplete;
                            }

                            double bytesLeft = getTotalBytesRemaining(staticGlobalConst.pbmUserObj.liFilesMigrate, false);
                            bytesLeft=bytesLeft + fileLength - start; 

                            if (staticGlobalConst.migrateUploadSpeedInBps > 1)
                            {
                                double secsLeft = bytesLeft/staticGlobalConst.migrateUploadSpeedInBps;
                            }
                        }
                    }));
                    
                    Thread.Sleep(Convert.ToInt32(utilityFn.calculateSleepDuration(dtStart, start)));
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }

        /// <summary>
        /// Sums sizeOfFile over files whose uploadTryCount is 0 and returns that sum. For example,
        /// sizes 5, 3 and 2 with try counts 0, 1 and 0 give 7. An empty list gives 0.
        /// </summary>
        public static long getTotalBytesRemaining(List<pbmFiles> liPbmFile, bool photoOrVideo)
        {
            long bytesLeft = 0;
            long bytesLeft0 = 0;
            try
            {
                foreach (pbmFiles i in liPbmFile)
                {
                    bytesLeft = bytesLeft + i.sizeOfFile;
                    if (i.uploadTryCount == 0)
                    {
                        bytesLeft0 = bytesLeft0 + i.sizeOfFile;
                    }
                }                
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
            return bytesLeft0;
        }
        /// <summary>
        /// Picks the label form by magnitude. 0 s gives "". A day or more shows days and hours, so
        /// 90000 s gives "1 day 1 hours to go.". Under a minute shows seconds, under an hour shows
        /// minutes and seconds, and otherwise 3725 s gives "1 hrs 2 mins to go.".
        /// </summary>
        public static string getSecsRemainingText(TimeSpan tsApproxToUploadAllPic)
        {
            try
            {
                if (tsApproxToUploadAllPic.TotalSeconds == 0)
                {
                    return "";
                }
                else if (tsApproxToUploadAllPic.Days > 0)
                {
                    return tsApproxToUploadAllPic.Days + " day " + tsApproxToUploadAllPic.Hours + " hours to go.";
                }
                else if (tsApproxToUploadAllPic.Hours == 0 && tsApproxToUploadAllPic.Minutes == 0)
                {
                    return tsApproxToUploadAllPic.Seconds + " secs to go.";
                }
                else if (tsApproxToUploadAllPic.Hours == 0)
                {
                    return tsApproxToUploadAllPic.Minutes + " mins " + tsApproxToUploadAllPic.Seconds + " secs to go.";
                }
                else
                {
                    return tsApproxToUploadAllPic.Hours + " hrs " + tsApproxToUploadAllPic.Minutes + " mins to go.";
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                return "";
            }
        }
        /// <summary>
        /// Estimates the time left as elapsed time ÷ bytes tried × bytes not yet tried. For
        /// example, 60 s elapsed with 30 MB of 90 MB tried gives 120 s, "2 mins 0 secs to go.".
        /// With zero bytes tried the division gives infinity or NaN, TimeSpan.FromSeconds throws,
        /// and the method returns "".
        /// </summary>
        public string getSecsRemainingText(List<pbmFiles> liPbmFile, bool photoOrVideo)
        {
            try
            {
                long bytesLeft = 0;
                long bytesLeft0 = 0;
                foreach (pbmFiles i in liPbmFile)
                {
                    bytesLeft = bytesLeft + i.sizeOfFile;
                    if (i.uploadTryCount > 0)
                    {
                        bytesLeft0 = bytesLeft0 + i.sizeOfFile;
                    }
                }
                
                
                DateTime dtNow=DateTime.Now;
                DateTime dtStart = DateTime.MinValue;
                
                if (photoOrVideo)
                {
                    // The start time is the run start stored on pbmUserObj for the kind of upload
                    // chosen.
                    dtStart = staticGlobalConst.pbmUserObj.dtPhotoUploadStart;
                }
                else
                {
                    dtStart = staticGlobalConst.pbmUserObj.dtVideoUploadStart;
                }

                TimeSpan tsApproxToUploadAllPic = TimeSpan.FromSeconds(dtNow.Subtract(dtStart).TotalSeconds / (bytesLeft0) * (bytesLeft - bytesLeft0));

                if (tsApproxToUploadAllPic.TotalSeconds == 0)
                {
                    return "";
                }
                else if (tsApproxToUploadAllPic.Days > 0)
                {
                    return tsApproxToUploadAllPic.Days + " day " + tsApproxToUploadAllPic.Hours + " hours to go.";
                }
                else if (tsApproxToUploadAllPic.Hours == 0 && tsApproxToUploadAllPic.Minutes == 0)
                {
                    return tsApproxToUploadAllPic.Seconds + " secs to go.";
                }
                else if (tsApproxToUploadAllPic.Hours == 0)
                {
                    return tsApproxToUploadAllPic.Minutes + " mins " + tsApproxToUploadAllPic.Seconds + " secs to go.";
                }
                else
                {
                    return tsApproxToUploadAllPic.Hours + " hrs " + tsApproxToUploadAllPic.Minutes + " mins to go.";
                }
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
            return "";
        }
        /// <summary>
        /// Counts files tried at least once, whether or not the try succeeded. The status lines
        /// show this count as the uploaded part of "x/y".
        /// </summary>
        public static int getUploadedPics(List<pbmFiles> liPbmFile)
        {
            try
            {
                int bytesLeft = 0;
                int bytesLeft0 = 0;
                foreach (pbmFiles i in liPbmFile)
                {
                    if (i.uploadTryCount > 0)
                    {
                        bytesLeft = bytesLeft + 1;
                    }
                }                
                return bytesLeft;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                return 0;
            }            
        }
        /// <summary>
        /// Returns the total size of files tried at least once, as a double so it can be passed to
        /// formatByteSize1dec.
        /// </summary>
        public static double getUploadedPicsBytes(List<pbmFiles> liPbmFile)
        {
            try
            {
                int bytesLeft = 0;
                double bytesLeft0 = 0;
                foreach (pbmFiles i in liPbmFile)
                {
                    if (i.uploadTryCount > 0)
                    {
                        bytesLeft0 = bytesLeft0 + i.sizeOfFile;
                    }
                }
                return bytesLeft0;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                return 0;
            }
        }
        /// <summary>
        /// Counts files that succeeded and match both the destination account string and the
        /// photo/video kind.
        /// </summary>
        public int getUploadedPicsSuccessfull(List<pbmFiles> liPbmFile, string accountType, bool photoOrv)
        {
            try
            {
                int counts = 0;
                foreach (pbmFiles i in liPbmFile)
                {
                    if (i.uploadStatusPassOrFail && (i.uploadTo == accountType) && (i.photoOrVideo == photoOrv))
                    {
                       counts++;
                    }
                }                
                return counts;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                return 0;
            }
        }
        /// <summary>
        /// Uses the same filter as getUploadedPicsSuccessfull but sums uploadDurationInSecs instead
        /// of counting files.
        /// </summary>
        public double getUploadedPicsSuccessfullDuration(List<pbmFiles> liPbmFile, string accountType, bool photoOrv)
        {
            try
            {
                double counts = 0;
                foreach (pbmFiles i in liPbmFile)
                {
                    if (i.uploadStatusPassOrFail && (i.uploadTo == accountType) && (i.photoOrVideo == photoOrv))
                    {
                        counts = counts + i.uploadDurationInSecs;
                    }
                }
                return counts;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                return 0;
            }
        }
        public int getUploadedUniquePics(List<pbmFiles> liPbmFile)
        {
            try
            {
                return 0;
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
                return 0;
            }
        }        
        /// <summary>
        /// Convert.ToString turns null into an empty string, then each single quote is doubled for
        /// a SQL literal.
        /// </summary>
        private static string sqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        public void getPhotoStatusMessage(bool beforeUpload, bool photoOrVideo)
        {
            DateTime do1halfsec =DateTime.Now;
            try
            {   
                if(!photoOrVideo)
                {
                    getVideoStatusMessage(beforeUpload,photoOrVideo);
                    return;
                }
                
                InvokeOnMainThread(new NSAction(delegate
                {
                    this.pbBusyPhotoCount1.Hidden = false;
                }));

                if (beforeUpload)
                {
                    staticGlobalConst.pbmUserObj.liFilesPhoto = utilityFn.getFilesToUpload(true);
                }

                staticGlobalConst.picsQueued.Clear();
                string query1 = "select * from lUpload WHERE pbmUserId ='" + sqlText(staticGlobalConst.pbmUserObj.pbmLoginId) + "' AND uploadStatusPassOrFail = '1' AND isMigrate = '0' AND isDedupe = '0'";
                DataSet ds1 = pbmSqliteHelper.readerQuery(query1);
                List<pbmFiles> liPbmFiles = staticGlobalConst.pbmUserObj.liFilesPhoto;
                foreach (pbmFiles i in liPbmFiles)
                {
                    if (beforeUpload)
                    {
                        if (photoOrVideo){
                            
                        // Files that share the same
                        // us_forUploadCheck_loginId_fileNameUrl_destId_folderName value are
                        // counted and sized only once.
                        if (!staticGlobalConst.picsQueued.Contains(i.us_forUploadCheck_loginId_fileNameUrl_destId_folderName))
                        {                          
                            staticGlobalConst.picsQueued.Add(i.us_forUploadCheck_loginId_fileNameUrl_destId_folderName);
                            staticGlobalConst.bytesQueuedPhoto = staticGlobalConst.bytesQueuedPhoto + i.sizeOfFile;
                        }
                        }
                    }
                    else
                    {

                    }
                }                
                string queryTotals = string.Empty;

                // Counts only this user's successful photo rows that are neither migrate nor
                // dedupe rows. The next query sums the sizes of the same rows.
                queryTotals = "select count(*) from lUpload where pbmUserId = '" + sqlText(staticGlobalConst.pbmUserObj.pbmLoginId) + "' AND photoOrVideo='1' AND uploadStatusPassOrFail = '1' AND isMigrate = '0' AND isDedupe = '0'";
                string dsTableTotal = pbmSqliteHelper.scalarQuery(queryTotals).ToString();

                queryTotals = "select sum(sizeOfFile) from lUpload where pbmUserId = '" + sqlText(staticGlobalConst.pbmUserObj.pbmLoginId) + "' AND photoOrVideo='1' AND uploadStatusPassOrFail = '1' AND isMigrate = '0' AND isDedupe = '0'";
                string dsTableTotalSize = pbmSqliteHelper.scalarQuery(queryTotals).ToString();
                if (dsTableTotalSize == string.Empty)
                {
                    dsTableTotalSize = "0";
                }

                InvokeOnMainThread(new NSAction(delegate
                {
                    if (beforeUpload)
                    {
                        string success_str =string.Empty;
                        // When uploadAgainRequiredPhoto is set, the message says "plus photos"
                        // instead of "photos".
                        if (staticGlobalConst.uploadAgainRequiredPhoto)
                        {
                            success_str = staticGlobalConst.picsQueued.Count + " plus photos [" + utilityFn.formatByteSize1dec(staticGlobalConst.bytesQueuedPhoto) + "] queued for next upload.";
                        }
                        else{
                            success_str = staticGlobalConst.picsQueued.Count + " photos [" + utilityFn.formatByteSize1dec(staticGlobalConst.bytesQueuedPhoto) + "] queued for next upload.";                            
                        }
                        this.nslblPhotoStatusLine1.StringValue = success_str;
                    }
                    else
                    {
                        this.nslblPhotoStatusLine1.StringValue = getUploadedPics(liPbmFiles) + "/" + liPbmFiles.Count + " photos [" + (utilityFn.formatByteSize1dec(getUploadedPicsBytes(liPbmFiles)) + "/" + utilityFn.formatByteSize1dec(staticGlobalConst.bytesQueuedPhoto)) + "] uploaded.";
                    }
                    this.nslblPhotoStatusLine2.StringValue = dsTableTotal + " photos [" + utilityFn.formatByteSize1dec(Convert.ToDouble(dsTableTotalSize)) + "] uploaded so far.";
                }));

                InvokeOnMainThread(new NSAction(delegate
                {
                    this.pbBusyPhotoCount1.Hidden = true;
                }));

            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }
        /// <summary>
        /// Video counterpart of getPhotoStatusMessage. It fills videoQueued and bytesQueuedVideo,
        /// counts rows with photoOrVideo='0', and toggles the video busy indicator around the work.
        /// </summary>
        public void getVideoStatusMessage(bool beforeUpload, bool photoOrVideo)
        {
            try
            {
                  InvokeOnMainThread(new NSAction(delegate
                {
                    this.pbBusyVideoCount1.Hidden = false;
                }));

                if (beforeUpload)
                {
                    staticGlobalConst.pbmUserObj.liFilesVideo = utilityFn.getFilesToUpload(false);
                }

                staticGlobalConst.videoQueued.Clear();
                List<pbmFiles> liPbmFiles = staticGlobalConst.pbmUserObj.liFilesVideo;
                foreach (pbmFiles i in liPbmFiles)
                {
                    if (beforeUpload)
                    {
                            if (!staticGlobalConst.videoQueued.Contains(i.us_forUploadCheck_loginId_fileNameUrl_destId_folderName))
                            {
                                staticGlobalConst.videoQueued.Add(i.us_forUploadCheck_loginId_fileNameUrl_destId_folderName);
                                staticGlobalConst.bytesQueuedVideo = staticGlobalConst.bytesQueuedVideo + i.sizeOfFile;
                            }
                    }
                    else
                    {

                    }
                }

                string queryTotal = string.Empty;

                queryTotal = "select count(*) from lUpload where pbmUserId = '" + sqlText(staticGlobalConst.pbmUserObj.pbmLoginId) + "' AND photoOrVideo='0' AND uploadStatusPassOrFail = '1' AND isMigrate = '0' AND isDedupe = '0'";
                string dsTableTotal = pbmSqliteHelper.scalarQuery(queryTotal).ToString();

                queryTotal = "select sum(sizeOfFile) from lUpload where pbmUserId = '" + sqlText(staticGlobalConst.pbmUserObj.pbmLoginId) + "' AND photoOrVideo='0' AND uploadStatusPassOrFail = '1' AND isMigrate = '0' AND isDedupe = '0'";
                string dsTableTotalSize = pbmSqliteHelper.scalarQuery(queryTotal).ToString();
                if (dsTableTotalSize == string.Empty)
                {
                    dsTableTotalSize = "0";
                }

                InvokeOnMainThread(new NSAction(delegate
                {
                    if (beforeUpload)
                    {
                        // When uploadAgainRequiredVideo is set, the message says "plus videos"
                        // instead of "videos".
                        if (staticGlobalConst.uploadAgainRequiredVideo)
                        {
                            this.nslblVideoStatusLine1.StringValue = staticGlobalConst.videoQueued.Count + " plus videos [" + utilityFn.formatByteSize1dec(staticGlobalConst.bytesQueuedVideo) + "] queued for next upload.";
                        }
                        else
                        {
                            this.nslblVideoStatusLine1.StringValue = staticGlobalConst.videoQueued.Count + " videos [" + utilityFn.formatByteSize1dec(staticGlobalConst.bytesQueuedVideo) + "] queued for next upload.";
                        }
                    }
                    else
                    {
                        this.nslblVideoStatusLine1.StringValue = getUploadedPics(liPbmFiles) + "/" + liPbmFiles.Count + " videos [" + (utilityFn.formatByteSize1dec(getUploadedPicsBytes(liPbmFiles)) + "/" + utilityFn.formatByteSize1dec(staticGlobalConst.bytesQueuedVideo)) + "] uploaded.";
                    }
                    this.nslblVideoStatusLine2.StringValue = dsTableTotal + " videos [" + utilityFn.formatByteSize1dec(Convert.ToDouble(dsTableTotalSize)) + "] uploaded so far.";
                }));

                InvokeOnMainThread(new NSAction(delegate
                {
                    this.pbBusyVideoCount1.Hidden = true;
                }));
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }
        public void getMigrateStatusMessage(bool beforeUpload)
        {
            DateTime do1halfsec =DateTime.Now;
            try
            {

                InvokeOnMainThread(new NSAction(delegate
                {
                }));

                if (beforeUpload)
                {
                    staticGlobalConst.pbmUserObj.liFilesMigrate = utilityFn.getFilesToUploadMigrate();
                }

                staticGlobalConst.migrateQueued.Clear();
                string query1 = "select * from lUpload WHERE pbmUserId ='" + sqlText(staticGlobalConst.pbmUserObj.pbmLoginId) + "' AND uploadStatusPassOrFail = '1' AND isMigrate = '1' ";
                DataSet ds1 = pbmSqliteHelper.readerQuery(query1);
                List<pbmFiles> liPbmFiles = staticGlobalConst.pbmUserObj.liFilesMigrate;
                foreach (pbmFiles i in liPbmFiles)
                {
                    if (beforeUpload)
                    {
                        if (!staticGlobalConst.picsQueued.Contains(i.us_forUploadCheck_loginId_fileNameUrl_destId_folderName))
                        {
                            staticGlobalConst.migrateQueued.Add(i.us_forUploadCheck_loginId_fileNameUrl_destId_folderName);                            
                        }
                    }
                    else
                    {

                    }
                }                

                string queryTotals = string.Empty;

                queryTotals = "select count(*) from lUpload where pbmUserId = '" + sqlText(staticGlobalConst.pbmUserObj.pbmLoginId) + "' AND fileOrUrl='0' AND uploadStatusPassOrFail = '1' AND isMigrate = '1' ";
                string dsTableTotal = pbmSqliteHelper.scalarQuery(queryTotals).ToString();

                queryTotals = "select sum(sizeOfFile) from lUpload where pbmUserId = '" + sqlText(staticGlobalConst.pbmUserObj.pbmLoginId) + "' AND fileOrUrl='0' AND uploadStatusPassOrFail = '1'  AND isMigrate = '1' ";
                string dsTableTotalSize = pbmSqliteHelper.scalarQuery(queryTotals).ToString();
                if (dsTableTotalSize == string.Empty)
                {
                    dsTableTotalSize = "0";
                }

                InvokeOnMainThread(new NSAction(delegate
                {
                    if (beforeUpload)
                    {
                        this.nslblMigrateStatusLine1.StringValue = utilityFn.getMigrationStatusAccountsAdded() + " accounts added for migration.";
                    }
                    else
                    {
                        this.nslblMigrateStatusLine1.StringValue = getUploadedPics(liPbmFiles) + "/" + liPbmFiles.Count + " photos or videos migrated.";
                    }
                    this.nslblMigrateStatusLine2.StringValue = dsTableTotal + " photos or videos migrated so far.";
                }));

                InvokeOnMainThread(new NSAction(delegate
                {
                }));
            }
            catch (Exception ex)
            {
                utilityFn.errorLogging(ex);
            }
        }        
    }
}
