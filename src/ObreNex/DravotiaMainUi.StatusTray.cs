using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Google.GData.Client;
using FlickrNet;
using System.Text;
using System.Data;

namespace ObreNex
{
    public partial class DravotiaMainUi : Form
    {
        void disableVideoBusyPicture()
        {
            pbBusyVideo.Visible = false;
        }

        /// <summary>
        /// Shown when there is no start time to measure speed from: the bar is pinned to 100 and
        /// the file's recorded progress is set to match.
        /// </summary>
        void updatePValue()
        {
            Console.WriteLine(DateTime.Now.ToString() + " inside updatePValue dtStart NULL PROCESSING");
            lbarPbarPhoto.Text = "100 % (processing)";
            pBarPhotoSingle.Value = 100;
            if (staticGlobalConst1.pbmFilePhoto != null) staticGlobalConst1.pbmFilePhoto.bytesUploadedOrDownloaded = 100;
        }
        
        public static string lang = "";

        private static int WM_QUERYENDSESSION = 0x0011;

        void updateProgressBarPhoto(long start, long fileLength, DateTime dtStart)
        {
            // Invoke runs the update on the UI thread and blocks the calling thread until it has
            // finished.
            this.Invoke((MethodInvoker)delegate
            {
                int percent = utilityFn.calculatePercentage(start, fileLength);
                // Values outside 0..100 are skipped, so the bar and label are not set from them.
                if (percent >= 0 && percent <= 100)
                {
                    pBarPhotoSingle.Value = percent;
                    if (staticGlobalConst1.pbmFilePhoto != null) staticGlobalConst1.pbmFilePhoto.bytesUploadedOrDownloaded = percent;
                    lbarPbarPhoto.Text = percent + "% (" + utilityFn.calculateKbps(dtStart, start, true) + ")";
                    // Remaining bytes are the queued photos plus the unsent part of the current
                    // file. For example, 10,000,000 queued plus a 4,000,000-byte file with
                    // 1,000,000 sent gives 13,000,000.
                    double bytesRemaining = getTotalBytesRemaining(staticGlobalConst1.pbmUserObj.liFilesPhoto, true);
                    bytesRemaining = bytesRemaining + fileLength - start;
                    // A speed of 1 B/s or less would give a huge or infinite time, so the label is
                    // left as it is. At 500,000 B/s, 13,000,000 bytes shows 26 s.
                    if (staticGlobalConst1.photoUploadSpeedInBps > 1d)
                    {
                        double secsRemaining = bytesRemaining / staticGlobalConst1.photoUploadSpeedInBps;
                        lblTimeRemPhoto.Text = getSecsRemainingText(TimeSpan.FromSeconds(secsRemaining));
                    }
                }
            });
        }

        // Left out of the build: this method reads a table (recent_events_video) and helpers
        // (sqliteMethods, userStatusObj, copyDictToList, pbmUser.dictVideos/usrId) that no part of this
        // code base has, and nothing calls it.
#if RECENT_EVENTS_VIDEO
        void populateVideoRecentEvents(bool beforeUpload)
        {
            if (staticGlobalConst1.userStatusObj.isUserAccountVerified())
            {
                // The count and the database query run on the calling thread. Only the label
                // writes are marshalled to the UI thread.
                List<pbmFiles> liPbmFiles = staticGlobalConst1.copyDictToList(staticGlobalConst1.pbmUserObj.dictVideos);
                
                 // Single quotes in the user id are doubled so the id stays inside the SQL string
                 // literal.
                 StringBuilder query1 = new StringBuilder("select count(filename) as totalFilesUploaded, sum(filesize) as totalSizeUploaded from recent_events_video where usrid = '" + Convert.ToString(staticGlobalConst1.pbmUserObj.usrId).Replace("'", "''") + "'");
                DataSet ds1 = sqliteMethods.selectFromTable(query1);
                // An aggregate select without GROUP BY always returns exactly one row, even when
                // nothing is uploaded.
                string dsTableTotal = ds1.Tables[0].Rows[0][0].ToString();
                string dsTableTotalSize = ds1.Tables[0].Rows[0][1] == DBNull.Value ? "0" : ds1.Tables[0].Rows[0][1].ToString();

                this.Invoke((MethodInvoker)delegate
                {
                    if (beforeUpload)
                    {
                        lblVideoStatusLine1.Text = staticGlobalConst1.videoSizelblFilename.Count.ToString() + " video(s) [" + utilityFn.formatByteSizeVdec(staticGlobalConst1.bytesQueuedVideo) + "] queued for next upload.";
                    }
                    else
                    {
                        lblVideoStatusLine1.Text = getUploadedPics(liPbmFiles) + "/" + liPbmFiles.Count + " video(s) [" + utilityFn.formatByteSizeVdec(getUploadedPicsBytes(liPbmFiles)) + "/" + utilityFn.formatByteSize1dec(staticGlobalConst1.bytesQueuedVideo) + "] uploaded.";
                    }
                    lblVideoStatusLine2.Text = dsTableTotal + " video(s) [" + utilityFn.formatByteSizeVdec(Convert.ToDouble(dsTableTotalSize)) + "] uploaded so far.";
                });
            }

        }
#endif

        void setStatusTrayText(string msg)
        {
            this.Invoke((MethodInvoker)delegate
            {
                lblPhotoStatusLine1.Text = msg;
            });
        }
    }
}
