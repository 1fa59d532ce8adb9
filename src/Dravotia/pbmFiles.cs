/*
 * Describes one local file or URL queued for upload to a named destination, and watches its
 * transfer for stalls. The constructors derive the extension, size, display name and two
 * upper-cased lookup keys from the path, destination id and folder name. The second constructor
 * also builds a checksum from source-account ids. addTimerInstanceToPbmFile starts a timer that
 * samples bytesUploadedOrDownloaded into a five-entry FixedSizedQueue. When five samples are equal
 * while thrdUploading is alive, it sets wasAbored and aborts that thread. Callers must assign
 * thrdUploading, keep bytesUploadedOrDownloaded current, and call removerTimerInstanceToPbmFile to
 * stop sampling.
 */
namespace DravoTia
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Timers;

    public class pbmFiles
    {
        /// <summary>
        /// Builds an item from a local path or URL. If any step throws, the exception is logged and
        /// the remaining properties keep their defaults; for example, pbmFixSizeQueue stays null,
        /// and the timer handler then logs every tick.
        /// </summary>
        public pbmFiles(string uploadToL, string fullPathL, bool photoOrVideoL, bool fileOrUrlL,  string uploadInFolderL, string destIdL, bool cantUploadL, string treeStructureL)
        {
            try
            {                                
                uploadTo = uploadToL;
                fullPath = fullPathL;
                photoOrVideo = photoOrVideoL;
                fileOrUrl = fileOrUrlL;
                isDedupe = false;
                isMigrate = false;
                wasAbored = false;
                isSubfolder = false;

                // For SMUGMUG only the first letter of the folder name is upper-cased, so
                // "holiday" becomes "Holiday"; an empty folder name stays empty.
                if(uploadTo == "SMUGMUG" && uploadInFolderL != string.Empty)
                {
                    uploadInFolderWithoutCaps = char.ToUpper(uploadInFolderL[0]) + uploadInFolderL.Remove(0, 1);
                }else
                {
                    uploadInFolderWithoutCaps = uploadInFolderL;
                }

                // uploadInFolder is the fully upper-cased name, while uploadInFolderWithoutCaps
                // keeps the caller's casing apart from the SMUGMUG first-letter change.
                uploadInFolder = uploadInFolderL.ToUpper();
                destID = destIdL;     
                urlOfAccount = string.Empty;
                urlOfAccountUserId = string.Empty;
                
                FileInfo fileInfoObj = null;
                // Any path containing "http" anywhere takes this branch. In this branch sizeOfFile
                // is never set and stays 0.
                if(fullPath.Contains("http"))
                { 
                    // The extension is the part after the last dot of the last path segment, so
                    // "a/b.c.jpg" gives "JPG". The dot is not kept, unlike FileInfo.Extension below.
                    string lastSegment = fullPath.Split('/')[fullPath.Split('/').Length - 1];
                    fileExtension = lastSegment.Contains(".") ? lastSegment.Substring(lastSegment.LastIndexOf('.') + 1).ToUpper() : string.Empty;
                    
                    us_forStatusMsg_loginId_fileName = staticGlobalConst.pbmUserObj.pbmLoginId + "_" + lastSegment.ToUpper();
                }
                else
                { 
                    // FileInfo.Extension keeps the dot, so "c:\a\p.jpg" gives ".JPG". A missing
                    // file gives a size of 0 instead of throwing.
                    fileInfoObj = new FileInfo(fullPath);
                    sizeOfFile = fileInfoObj.Exists ? fileInfoObj.Length : 0;
                    fileExtension = (fileInfoObj.Extension).ToUpper();

                    us_forStatusMsg_loginId_fileName = staticGlobalConst.pbmUserObj.pbmLoginId + "_" + (fileInfoObj.Name).ToUpper();
                }
                
                // Example: login 7, path "c:\p.jpg", destId "d1", folder "Holiday" and uploadTo
                // "SMUGMUG" give "7_C:\P.JPG_D1_HOLIDAY_SMUGMUG". uploadTo is appended after
                // ToUpper, so it keeps its own case.
                us_forUploadCheck_loginId_fileNameUrl_destId_folderName = (staticGlobalConst.pbmUserObj.pbmLoginId + "_" + fullPath + "_" + destID + "_" + uploadInFolderWithoutCaps).ToString().ToUpper() + "_" + uploadTo;

                imageName = (fileOrUrl) ? fileInfoObj.Name : fullPath.Substring(fullPath.LastIndexOf("/") + 1, (fullPath.Length - fullPath.LastIndexOf("/")) - 1);
                                
                cantUpload = cantUploadL;

                treeStructure = treeStructureL;
                
                uploadTryCount = 0;
                // A new item starts with zero tries and with a retry allowed.
                retryRequired = true;

                // The item id has the form "loginId_guid" and is unique to each instance.
                guid = staticGlobalConst.pbmUserObj.pbmLoginId + "_" + System.Guid.NewGuid().ToString();

                // Its capacity of five matches the Count == 5 test in tmrMonitorUpload_Elapsed.
                pbmFixSizeQueue = new FixedSizedQueue<long>(5);
            }
            catch (Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        /// <summary>
        /// Builds an item that comes from a source account. It takes its display name from
        /// imageNameL, not from the path, and it does not set isSubfolder, which stays false.
        /// </summary>
        public pbmFiles(string uploadToL, string fullPathL, bool photoOrVideoL, bool fileOrUrlL,  string uploadInFolderL, string destIdL, bool cantUploadL, string treeStructureL, string photoId, string folderId, string sourceActUserId, string sourceAct, string imageNameL)
        {
            try
            {                                
                uploadTo = uploadToL;
                fullPath = fullPathL;
                photoOrVideo = photoOrVideoL;
                fileOrUrl = fileOrUrlL;               
                // This value is replaced by the if/else just below.
                uploadInFolderWithoutCaps = uploadInFolderL;
                uploadInFolder = uploadInFolderL.ToUpper();
                destID = destIdL;
                urlOfAccount = string.Empty;   
                wasAbored = false;
                isDedupe = false;
                isMigrate = false;

                if (uploadTo == "SMUGMUG" && uploadInFolderL != string.Empty)
                {
                    uploadInFolderWithoutCaps = char.ToUpper(uploadInFolderL[0]) + uploadInFolderL.Remove(0, 1);
                }
                else
                {
                    uploadInFolderWithoutCaps = uploadInFolderL;
                }

                urlOfAccountUserId = string.Empty;
                
                FileInfo fileInfoObj = null;
                if(fullPath.Contains("http"))
                { 
                    // This extension keeps a leading dot, so ".JPG" can be passed to the photo
                    // check. It uses the text after the last dot of imageNameL.
                    fileExtension = imageNameL.Contains(".") ? "." + imageNameL.Substring(imageNameL.LastIndexOf('.') + 1).ToUpper() : string.Empty;
                    
                    // For URL items, the caller's photoOrVideo is replaced by the value computed
                    // from the extension.
                    photoOrVideo = utilityFn.isExtensionPhoto(fileExtension);

                    us_forStatusMsg_loginId_fileName = staticGlobalConst.pbmUserObj.pbmLoginId + "_" + imageNameL.ToUpper();
                }
                else
                { 
                    fileInfoObj = new FileInfo(fullPath);
                    sizeOfFile = fileInfoObj.Exists ? fileInfoObj.Length : 0;
                    fileExtension = (fileInfoObj.Extension).ToUpper();

                    us_forStatusMsg_loginId_fileName = staticGlobalConst.pbmUserObj.pbmLoginId + "_" + (fileInfoObj.Name).ToUpper();
                }

                us_forUploadCheck_loginId_fileNameUrl_destId_folderName = (staticGlobalConst.pbmUserObj.pbmLoginId + "_" + fullPath + "_" + destID + "_" + uploadInFolderWithoutCaps).ToString().ToUpper() + "_" + uploadTo;

                // For these three sources the checksum is keyed on fullPath; for other sources it
                // is keyed on photoId and folderId. urlOfAccount and urlOfAccountUserId are still
                // empty here, so getDefaultUserIdForMigChecksum receives empty strings for both.
                if(sourceAct == "FOURSQUARE" || sourceAct == "INSTAGRAM" || sourceAct == "PHOTOBUCKET")
                {       
                    checksum = staticGlobalConst.pbmUserObj.pbmLoginId + "_" + sourceActUserId + "_" + utilityFn.getDefaultUserIdForMigChecksum(uploadTo, urlOfAccount, urlOfAccountUserId, uploadInFolderWithoutCaps) + "_" + fullPath + "_" +  uploadInFolderWithoutCaps + "_" + sourceAct + "_" + uploadTo;
                }
                else
                {
                    checksum = staticGlobalConst.pbmUserObj.pbmLoginId + "_" + sourceActUserId + "_" + utilityFn.getDefaultUserIdForMigChecksum(uploadTo, urlOfAccount, urlOfAccountUserId, uploadInFolderWithoutCaps) + "_" + photoId + "_" + folderId + "_" + uploadInFolderWithoutCaps + "_" + sourceAct + "_" + uploadTo;
                }

                imageName = imageNameL;
                
                cantUpload = cantUploadL;

                treeStructure = treeStructureL;
                
                uploadTryCount = 0;
                retryRequired = true;

                guid = staticGlobalConst.pbmUserObj.pbmLoginId + "_" + System.Guid.NewGuid().ToString();
                                
                pbmFixSizeQueue = new FixedSizedQueue<long>(5);
            }
            catch (Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }
        
        public string imageName { get; set; }        
        public string uploadTo { get; set; }
        public string fullPath { get; set; }
        public string fullPathIfUrl { get; set; }    
        public bool photoOrVideo { get; set; }                 
        public bool fileOrUrl { get; set; }
        public bool retryRequired { get; set; }
        public bool cantUpload { get; set; }
        public string cantUploadMessage { get; set; }
        public string uploadInFolderWithoutCaps { get; set; }
        public string uploadInFolder { get; set; }
        public long sizeOfFile { get; set; }        
        public string responseString { get; set; }        
        public string uploadFileDesc { get; set; }
        public string uploadToAccountFormat { get; set; }
        public bool uploadStatusPassOrFail { get; set; }        
        public string checksum { get; set; }        
        public string checksum5params { get; set; }   
        public string us_forStatusMsg_loginId_fileName { get; set; }
        public string us_forUploadCheck_loginId_fileNameUrl_destId_folderName { get; set; }        
        public string fileExtension { get; set; }
        public string smallChecksum { get; set; }
        public string destID { get; set; }
        public string guid { get; set; } 
        public string photoResolution { get; set; } 
        public string videoLength { get; set; }      
        /// <summary>
        /// Created by addTimerInstanceToPbmFile; it stays null until that call.
        /// </summary>
        public System.Timers.Timer tmrMonitorUpload;
        public int uploadTryCount { get; set; }      
        public string treeStructure { get; set; }
        public string uploadStartTime { get; set; }
        public string uploadEndTime { get; set; }
        public string uploadDuration { get; set; }
        public double uploadDurationInSecs { get; set; }
        public string urlOfAccount { get; set; }
        public string urlOfAccountUserId { get; set; }
        public bool isDedupe { get; set; }
        public bool isMigrate { get; set; }
        public bool isSubfolder { get; set; }       
        /// <summary>
        /// The upload thread the watchdog checks and may abort; it must be assigned by the caller.
        /// </summary>
        public Thread thrdUploading;
        /// <summary>
        /// The progress counter the watchdog samples; the transfer code must keep it current.
        /// </summary>
        public long bytesUploadedOrDownloaded { get; set; }   
        public bool isUploadDownload { get; set; }
        /// <summary>
        /// Set to true only by the watchdog, just before it aborts thread thrdUploading.
        /// </summary>
        public bool wasAbored { get; set; }


        /// <summary>
        /// Sets the sampling interval to 10 seconds when photoOrVideo is true and to 60 seconds
        /// otherwise. Five equal samples span four intervals, so a stall is noticed after about 40
        /// or 240 seconds without a byte change, and no earlier than the fifth tick.
        /// </summary>
        public void addTimerInstanceToPbmFile()
        {
            try
            {
                tmrMonitorUpload = new System.Timers.Timer();
                if(photoOrVideo)
                {
                    tmrMonitorUpload.Interval = 10000;
                }
                else
                {
                    tmrMonitorUpload.Interval = 60000;
                }
                
                tmrMonitorUpload.Elapsed += new ElapsedEventHandler(tmrMonitorUpload_Elapsed);
                tmrMonitorUpload.Start();                
            }
            catch (Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        /// <summary>
        /// Detaches the handler and stops the timer. If addTimerInstanceToPbmFile was never called,
        /// the timer is null and the resulting exception is logged.
        /// </summary>
        public void removerTimerInstanceToPbmFile()
        {
            try
            {
                tmrMonitorUpload.Elapsed -= tmrMonitorUpload_Elapsed;
                tmrMonitorUpload.Stop();
            }
            catch (Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
        }

        public FixedSizedQueue<long> pbmFixSizeQueue;

        private void tmrMonitorUpload_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Stopping the timer first keeps ticks from overlapping; the finally block
                // restarts it, so each interval counts from the end of the handler.
                tmrMonitorUpload.Stop();
                                
                pbmFixSizeQueue.Enqueue(bytesUploadedOrDownloaded);

                // A transfer that never starts also triggers the abort: five samples of 0 are all
                // equal.
                if (thrdUploading != null && thrdUploading.IsAlive && pbmFixSizeQueue.Count == 5)
                {                  
                    // Each sample is compared with the oldest one. [100,100,100,100,100] aborts,
                    // while [100,100,100,100,120] does not.
                    if (pbmFixSizeQueue.All(o => o == pbmFixSizeQueue.Peek()))
                    {
                        Console.WriteLine(System.DateTime.Now.ToString() + " > All items ARE SAME : need to abort thread");

                        // mark wasAbored flag
                        wasAbored = true;

                        // wasAbored is set before Abort, so code that handles the
                        // ThreadAbortException can tell that the watchdog caused it.
                        thrdUploading.Abort();
                    }
                    else
                    {
                        Console.WriteLine("All items ARE NOT SAME");
                    }
                }
            }
            catch (Exception exc)
            {
                utilityFn.errorLogging(exc);
            }
            finally
            {
                // The timer restarts even after an abort and keeps ticking until
                // removerTimerInstanceToPbmFile is called. The aborted thread is no longer alive,
                // so it is not aborted again.
                if (tmrMonitorUpload != null)
                {
                    tmrMonitorUpload.Start();
                }
            }                                      
        }
    }


    /// <summary>
    /// A Queue that keeps only the newest maxQueueSize items. Enqueue hides the base method instead
    /// of overriding it, so the limit applies only to calls made through this type. The lock covers
    /// only Enqueue.
    /// </summary>
    public class FixedSizedQueue<T> : Queue<T>
    {
        readonly private int maxQueueSize;
        readonly object syncRoot = new object();

        public FixedSizedQueue(int maxQueueSize)
        {
            this.maxQueueSize = maxQueueSize;
        }

        public void Enqueue(T item)
        {
            lock (syncRoot)
            {
                base.Enqueue(item);
                // When the count goes over the maximum, the oldest item is dropped. With a maximum
                // of 5, the sixth Enqueue removes the first item.
                if (base.Count > maxQueueSize)
                {
                    base.Dequeue();   
                }
            }
        }
    }
}
