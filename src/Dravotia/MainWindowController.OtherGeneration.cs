/*
 * Part of the main window controller that updates the UI for local photo folders, Google Photos,
 * Google Drive migration, dedupe progress and password reset, usually called from worker threads.
 * Each UI change is marshalled to the main thread, either through InvokeOnMainThread or through
 * the executeOnPrimaryThreadAsync and executeOnUiThreadPBM helpers. Adding a folder creates a
 * folder view controller, appends it to the section's list, adds its view, then relays out the
 * section and grows the shared docView when the layout reports no spare height. docView and
 * objFolder are shared fields, so a section's remove call, which points docView at its own scroll
 * view, must run before that section's add calls.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using System.Threading.Tasks;

using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.ObjCRuntime;
using MonoMac.CoreGraphics;

namespace DravoTia
{
    public partial class MainWindowController : NSWindowController
    {
        #region PBM Main Functions
        public void selectFolderLocallyAndAddPHoto(int fileTypeTab, bool addRemovePath, pbmPath pPath)
        {
                this.InvokeOnMainThread
            (
                delegate
                {
					// When addRemovePath is false nothing happens, so this method only adds
					// folders.
					if (addRemovePath) {
						// objFolder is a shared field, so it is replaced on every add and keeps
						// only the latest folder.
						objFolder = new TempOneNSfolderUcController (pPath, this);
						arlistFoldersPhoto.Add (objFolder);
						
						// Make sure auto layout off when using AddSubview
						nsflpContainer_photo.AddSubview (objFolder.View);

						// A result of zero or less means the folders no longer fit, so the scroll
						// document grows by one folder's height; for example, a 400-high document
						// and a 60-high folder view give 460.
						float ht = layoutPhoto();
						Console.WriteLine("ht : >" + ht);
						if (ht <= 0)
						{
							docView.SetFrameSize(new System.Drawing.SizeF(docView.Frame.Size.Width, docView.Frame.Size.Height + objFolder.View.Frame.Height));
							Console.WriteLine("Scroll bar will be shown" + (docView.Frame.Size.Height + objFolder.View.Frame.Height));
						}
						else
						{
							Console.WriteLine("Scroll bar will be NOT BE shown" + (docView.Frame.Size.Height + objFolder.View.Frame.Height));
						}
					}
                }
            );

        }

        void uploadProgress(long start, long fileLength)
        {
            this.InvokeOnMainThread
            (
                delegate
                {
                    // Values outside 0 to 100 are dropped, so a bad start or length never reaches
                    // the migrate record.
                    int percentage = utilityFn.calculatePercentage(start, fileLength);

                    if ((percentage >= 0) && (percentage <= 100))
                    {
                        if (staticGlobalConst.pbmFileMigrate != null)
                        {
                            staticGlobalConst.pbmFileMigrate.bytesUploadedOrDownloaded = percentage;
                        }

                        // Remaining bytes are the other pending files plus the unsent part of this
                        // one; for example, 5000 bytes pending elsewhere, a 1000-byte file and
                        // start 400 give 5600.
                        double totalBytesRemaining = getTotalBytesRemaining(staticGlobalConst.pbmUserObj.liFilesMigrate, false);
                        totalBytesRemaining = totalBytesRemaining + fileLength - start;
                        // The speed must be above one byte per second before it is used as a
                        // divisor.
                        if (staticGlobalConst.migrateUploadSpeedInBps > 1f)
                        {
                            double estimatedTimeInSeconds = totalBytesRemaining / staticGlobalConst.migrateUploadSpeedInBps;
                        }
                    }
                }
            );
        }

        //called when upload is finished
        public void uploadCompleted(bool beforeUpload)
        {
            this.InvokeOnMainThread
            (
                delegate
                {
                    List<pbmFiles> liPbmFiles = staticGlobalConst.pbmUserObj.liFilesMigrate;

                    // beforeUpload picks the first status line: the count of accounts queued
                    // before any upload, or uploaded items over the list size afterwards.
                    if (beforeUpload) {
                        nslblMigrateStatusLine1.StringValue = System.Convert.ToString(utilityFn.getMigrationStatusAccountsAdded()) + " accounts added for migration.";
                    } else {
                        nslblMigrateStatusLine1.StringValue = System.Convert.ToString(getUploadedPics(liPbmFiles)) + "/" + liPbmFiles.Count.ToString() + " photos or videos migrated.";
                    }

                    // The second line always shows the total migrated for the files in the list,
                    // whichever branch ran above.
                    String dsTableTotal = utilityFn.getMigratedCompletedForFilesWithInList(liPbmFiles).ToString();

                    nslblMigrateStatusLine2.StringValue = System.Convert.ToString(dsTableTotal) + " photos or videos migrated so far.";
                }
            );
        }

        public void callbackForFailedMigrate(pbmFiles pbmF, TokenCl tc)
        {
            // On cancel the migrate controls go back to idle: the spinner and Stop button hide and
            // Run shows again, then counts and status are refreshed.
            if (belsaRen.BGWorkerCancelled)
            {
                executeOnPrimaryThreadAsync(() =>
                {
                    nsprogMigrateInd.Hidden = true;
                    nsbtnRunMigration.Hidden = false;
                    nsbtnStopMigration.Hidden = true;
                    // The status counts are recomputed for tca before updateStatusMigrate redraws
                    // the status.
                    utilityFn.getMigrationStatusCountsApiWise(tca);
                    updateStatusMigrate(false);
                });
            }
            else
            {
                //transfer failed use another thread for misc operations on upload failure (List of attempted pics and updating tca )
                Task.Factory.StartNew(() => belsaRen.pbmServiceTokenRelated.uploadPhoto(tc, pbmF));
            }
        }
        #endregion PBM main Events

        #region UI Events (Clicks, changes etc.)

        //show upload progress bar based on the value uploaded
        public void updateUploadProgressVideo(int val)
        {
            executeOnPrimaryThreadAsync(() =>
            {
                nspbarVideoFull.IntValue = val; 
            });
        }

        /// <summary>
        /// Same flow as callbackForFailedMigrate, but it checks the video cancel flag; it still
        /// resets the migrate controls and hands the file back to uploadPhoto.
        /// </summary>
        public void callbackForFailedMigrateVideo(pbmFiles pbmF, TokenCl tc)
        {
            if (belsaRen.BGWorkerCancelledVideo)
            {
                executeOnPrimaryThreadAsync(() =>
                {
                    nsprogMigrateInd.Hidden = true;
                    nsbtnRunMigration.Hidden = false;
                    nsbtnStopMigration.Hidden = true;
                    utilityFn.getMigrationStatusCountsApiWise(tca); 
                    updateStatusMigrate(false); 
                });
            }
            else
            {
                //transfer failed use another thread for misc operations on upload failure (List of attempted pics and updating tca )
                Task.Factory.StartNew(() => belsaRen.pbmServiceTokenRelated.uploadPhoto(tc, pbmF));
            }
        }


        //show upload progress bar based on the value uploaded
        public void updateUploadProgressMigrate(int val)
        {
            this.InvokeOnMainThread
            (
                delegate
                {
                    // Any exception thrown while setting the bar value is ignored, so a progress
                    // update never throws on the main thread.
                    try { nspbarMigrateFull.IntValue = val; }
                    catch { }
                }
            );
        }
        #endregion

        #region Settings button, reset password, help etc
        async void btnResetPwdClick(NSButton sender)
        {
            String email = string.Empty;
            // InvokeOnMainThread waits for the delegate, so email is read from the text box before
            // the reset request is awaited.
            this.InvokeOnMainThread(() =>
            {
                nspbResetBusy.Hidden = false;
                email = nstxtbxResetPwdEmail.StringValue.Trim();
            });
            // The alert is shown only after the awaited reset call returns without throwing.
            await cs_Reset.cs_ResetApp.cs_ResetMyPassword(131, email);
            utilityFn.executeOnUiThreadPBM(() => {
                NSAlert alert = NSAlert.WithMessage("Password Reset mail sent to your email address. Thanks", "OK", string.Empty, null, string.Empty);
                alert.RunSheetModal(Window);
            });
        }
        #endregion

		#region GooglePhotos

		public void addRemovePathGooglePhoto(bool addRemovePath, pbmPath pPath)
        {
            this.InvokeOnMainThread
            (
                delegate
                {
                    // Clearing the video container only when addRemovePath is true; the header,
                    // box and scroll visibility below change either way.
                    if (addRemovePath)
                    {
                        foreach (NSView view in nsflpContainer_video.Subviews)
                        {
                            view.RemoveFromSuperview();
                        }
                    }

                    // docView is pointed at the video scroll's document, which
                    // selectFolderLocallyAndAddPHotoGooglePhoto later grows.
                    docView = videoscroll.DocumentView as NSView;

                    // The empty-state box is shown and the header and scroll view are hidden until
                    // a folder is added.
                    nsflpVideoHeader.Hidden = true;
                    boxvideo.Hidden = false;
                    videoscroll.Hidden = true;
                }

            );
        }

        public void selectFolderLocallyAndAddPHotoGooglePhoto(int fileTypeTab, bool addRemovePath, pbmPath pPath)
        {

            this.InvokeOnMainThread
				(
					delegate
					{
						if (addRemovePath)
						{
							// Adding a folder reverses the empty state set by
							// addRemovePathGooglePhoto.
							nsflpVideoHeader.Hidden = false;
							boxvideo.Hidden = true;
							videoscroll.Hidden = false;

							// The controller is stored in the shared objFolder field, which the
							// docView resize below reads.
							objFolder = new TempOneNSfolderUcController(pPath, this);
							arlistFoldersVideo.Add(objFolder);

							nsflpContainer_video.AddSubview(objFolder.View);

							float ht = layoutVideo(); //for lanscape and protrait lyout
							if (ht <= 0)//for lanscape and protrait lyout
							{
								docView.SetFrameSize(new System.Drawing.SizeF(docView.Frame.Size.Width, docView.Frame.Size.Height + objFolder.View.Frame.Height));//for lanscape and protrait lyout
							}//for lanscape and protrait lyout
						}
					}
				);
        }
		#endregion

		#region GoogleDrive
		public void addRemovePathGoogleDrivePhoto(bool addRemovePath, pbmPath pPath)
		{
			this.InvokeOnMainThread
			(
				delegate
				{
					if (addRemovePath)
					{
						foreach (NSView view in nsflpContainer_migrate.Subviews)
						{
							view.RemoveFromSuperview();
						}
					}

					//Remove any selected account if allowed in plan
					staticGlobalConst.pbmUserObj.lipathMigrate.Clear();
				}
			);


			// This second main-thread block runs after the first one, so docView is switched to
			// the migrate scroll only after the container is cleared.
			this.InvokeOnMainThread
			(
				delegate
				{
					docView = migratescroll.DocumentView as NSView;

					nsflpMigrateHeader.Hidden = true;
					boxmigration.Hidden = false;
				}
			);
		}

		public void selectFolderLocallyAndAddPHotoGoogleDrivePhoto(int fileTypeTab, bool addRemovePath, pbmPath pPath)
		{

			// The flag is tested on the calling thread, so nothing is queued to the main thread
			// when it is false.
			if (addRemovePath)
			{
				this.InvokeOnMainThread
				(
					delegate
					{
						nsflpMigrateHeader.Hidden = false;
						boxmigration.Hidden = true;

						// A local controller is used here, so the shared objFolder field is left
						// unchanged.
						TempOneNSfolderUcController objGoogleDriveFolder = new TempOneNSfolderUcController(pPath, this);
						arlistMigrate.Add(objGoogleDriveFolder);

						// Make sure auto layout off when using AddSubview
						nsflpContainer_migrate.AddSubview(objGoogleDriveFolder.View);

						float ht = layoutMigrate();
						if (ht <= 0)
						{
							docView.SetFrameSize(new System.Drawing.SizeF(docView.Frame.Size.Width, docView.Frame.Size.Height + objGoogleDriveFolder.View.Frame.Height));
						}
					}
				);
			}
		}
		#endregion


		#region DEDUPLICATION


		/// <summary>
		/// currCount doubles as a phase code: 0 starts a run, 1 and 2 only update the status text,
		/// and any other value is the count of items processed; this means counts of 1 and 2 never
		/// reach the percentage branch.
		/// </summary>
		public void blockUnBlockDedupe(int currCount, int totCount)
        {
            this.InvokeOnMainThread
            (
                delegate
                {
                    //blocking if first time
                    if (currCount == 0)
                    {
                        // Each dedupe row is blocked, and the radio control is disabled while the
                        // run is in progress.
                        foreach (NSUcPbmDedupeController item in accusrcnt1)
                        {
                            item.blockdedupe();
                            deduperadio.Enabled = false;
                        }


                        //progress bar
                        nspnlPbarDedupe.Hidden = false;
                        // The bar and its label are reset, and the pause control replaces the
                        // start control.
                        pbarDedupeFull.IntValue = 0;
                        lbarPbarDedupe.StringValue = string.Empty;
                        nspbDedupe.Hidden = true;
                        nspbPauseDedupe.Hidden = false;

                        //show panel for pbar
                        nspnlPbarDedupe.Hidden = false;
                    }
                    else if (currCount == 2)
                    {
                        nslblDedupeStatusLine1.StringValue = "Urls built... please wait...";
                    }
                    else if (currCount == 1)
                    {
                        nslblDedupeStatusLine1.StringValue = "Building urls, it may take several minutes... please wait...";
                    }

                    else
                    {
                        // The percentage is worked out in double before rounding; for example, 30
                        // of 120 gives 25.
                        pbarDedupeFull.IntValue = Convert.ToInt32((currCount * 1.0 / totCount) * 100);

                        lbarPbarDedupe.StringValue = currCount.ToString() + " of " + totCount.ToString() + " processed.";
                        nslblDedupeStatusLine1.StringValue = currCount.ToString() + " of " + totCount.ToString() + " photos processed for dedupe.";

                        // When the count reaches or passes the total, the panel is hidden and the
                        // bar and label are reset for the next run.
                        if (currCount >= totCount)
                        {
                            //hide panel for pbar
                            nspnlPbarDedupe.Hidden = true;
                            pbarDedupeFull.IntValue = 0;
                            lbarPbarDedupe.StringValue = string.Empty;
                        }
                    }
                }

            );
        }
        #endregion
    }
}
