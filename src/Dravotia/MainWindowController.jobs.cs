using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using MonoMac.Foundation;
using MonoMac.AppKit;

namespace DravoTia
{
	public partial class MainWindowController : NSWindowController
	{
		#region Photo upload worker

		// The photo twin of bgwUploadVideo_DoWork (.7.cs); the upload itself is uploadPhoto (.6.cs).
		private void bgwUploadPhoto_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				closeNetErrorForm("photoLimit");
				Console.WriteLine(DateTime.Now.ToString() + " > bgwUploadPhoto_DoWork fired");
				staticGlobalConst.liPhotoUploadListFailed.Clear();

				staticGlobalConst.pbmUserObj.liFilesPhoto = utilityFn.getFilesToUpload(true);
				getPhotoStatusMessage(false, true);

				// Blocks the photo folders and the add-folder buttons; unblockPhotoFolderControls (.9.cs) frees them.
				InvokeOnMainThread(delegate
				{
					nspbUploadPhoto.Hidden = true;
					nspbPausePhoto.Hidden = false;
					iphotobtn.Enabled = false;
					photobtn.Enabled = false;
					foreach (TempOneNSfolderUcController objUcFolder in arlistFoldersPhoto)
					{
						objUcFolder.lockControl();
					}
				});

				//change upload icon
				staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Start();
				uploadPhoto(e.Argument);
			}
			catch (Exception ex)
			{
				belsaRen.pbmExceptionHandler.handleGeneralException(ex);
			}
		}

		// The photo twin of bgwUploadVideo_RunWorkerCompleted (.7.cs), through the photo reset helpers of .9.cs.
		private void bgwUploadPhoto_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				staticGlobalConst.pbmUserObj.pausePhoto = false;
				InvokeOnMainThread(delegate
				{
					resetPhotoUploadButtons();
					resetBackupAgainPhoto();
					unblockPhotoFolderControls();
					hidePhotoProgressPanel();
				});

				getPhotoStatusMessage(true, true);
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
			finally
			{
				//stop uploading icon flashing
				try
				{
					if (!bgwUploadVideo.IsBusy && !bgwMigrate.IsBusy && !bgwDedupe.IsBusy)
					{
						staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Stop();
					}
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// One photo upload pass; uploadPhoto (.6.cs) repeats it while uploadAgainRequiredPhoto is set. The first pass
		/// sends the list bgwUploadPhoto_DoWork built, a later one the next batch. The per-service counters count the
		/// photos this run sent to each service; the second one's upload time goes to pbmTestRecord.
		/// </summary>
		void actualUploadPart(ref bool firstTime, List<TokenCl> liTokens, ref int flickrUploadedC_try, ref int picasaUploadedC_try, ref int smugmugUploadedC_try, ref int facebookUploadedC_try, ref int photobucketUploadedC_try)
		{
			if (!firstTime)
			{
				staticGlobalConst.pbmUserObj.liFilesPhoto = utilityFn.getFilesToUpload(true);
			}
			firstTime = false;

			List<pbmFiles> liFiles = staticGlobalConst.pbmUserObj.liFilesPhoto;
			uploadFilesOnePass("photo", liFiles, liTokens);

			foreach (pbmFiles pbmF in liFiles)
			{
				if (!pbmF.uploadStatusPassOrFail || (pbmF.responseString ?? string.Empty).Contains("checksum exist on server, already uploaded"))
				{
					continue;
				}
				switch (pbmF.uploadTo)
				{
					case staticGlobalConst.FLICKR:
						pbmTestRecordInsert(++flickrUploadedC_try, pbmF.uploadTo, pbmF.uploadDurationInSecs);
						break;
					case staticGlobalConst.PICASA:
						pbmTestRecordInsert(++picasaUploadedC_try, pbmF.uploadTo, pbmF.uploadDurationInSecs);
						break;
					case staticGlobalConst.SMUGMUG:
						pbmTestRecordInsert(++smugmugUploadedC_try, pbmF.uploadTo, pbmF.uploadDurationInSecs);
						break;
					case staticGlobalConst.FACEBOOK:
						pbmTestRecordInsert(++facebookUploadedC_try, pbmF.uploadTo, pbmF.uploadDurationInSecs);
						break;
					case staticGlobalConst.PHOTOBUCKET:
						pbmTestRecordInsert(++photobucketUploadedC_try, pbmF.uploadTo, pbmF.uploadDurationInSecs);
						break;
				}
			}
		}

		#endregion

		#region Video upload and migration

		/// <summary>
		/// The video upload that bgwUploadVideo_DoWork (.7.cs) starts: uploadPhoto's steps (.6.cs) for the video list.
		/// The value argument is not read.
		/// </summary>
		void uploadVideo(object value)
		{
			if (staticGlobalConst.pbmUserObj == null)
			{
				return;
			}

			try
			{
				staticGlobalConst.pbmUserObj.loadQuotaInfo();
				checkQuota("video");

				List<TokenCl> liTokens = staticGlobalConst.pbmUserObj.liTokensVideo;
				InvokeOnMainThread(delegate
				{
					nslblVideoStatusLine1.StringValue = "Initializing accounts.. plz wait.. it may take few minutes...";
				});
				if (!initializeAccounts("video", liTokens, tc => utilityFn.validationRequired(false, tc, staticGlobalConst.pbmUserObj.liFilesVideo)))
				{
					return;
				}

				bool firstTime = true;
				do
				{
					if (jobPaused("video"))
					{
						break;
					}
					if (!firstTime)
					{
						staticGlobalConst.pbmUserObj.liFilesVideo = utilityFn.getFilesToUpload(false);
					}
					firstTime = false;

					uploadFilesOnePass("video", staticGlobalConst.pbmUserObj.liFilesVideo, liTokens);

					if (staticGlobalConst.uploadAgainRequiredVideo)
					{
						staticGlobalConst.pbmUserObj.backupAgain = false;
						//wait 20 secs and then go
						Thread.Sleep(20000);
					}
				} while (staticGlobalConst.uploadAgainRequiredVideo);
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
				belsaRen.pbmExceptionHandler.handleGeneralException(ex);
			}
			finally
			{
				try
				{
					getVideoStatusMessage(true, false);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The migration that bgwMigrate_DoWork (.8.cs) starts once the source accounts' urls are in pbmHttpUrl: every
		/// photo or video of the ACCOUNT rows goes to the accounts ticked for it, as the folder uploads do.
		/// </summary>
		void migratePhotoVideo()
		{
			staticGlobalConst.pbmUserObj.pbmUserTimer.tmrChangeUploadIcon.Start();
			staticGlobalConst.pbmUserObj.liFilesMigrate = utilityFn.getFilesToUploadMigrate();

			List<TokenCl> liTokens = staticGlobalConst.pbmUserObj.liTokensMigrate;
			InvokeOnMainThread(delegate
			{
				nslblMigrateStatusLine1.StringValue = "Initializing accounts.. plz wait.. it may take few minutes...";
			});
			if (!initializeAccounts("migrate", liTokens, tc => utilityFn.validationRequiredMigrate(tc, staticGlobalConst.pbmUserObj.liFilesMigrate)))
			{
				return;
			}

			getMigrateStatusMessage(false);
			uploadFilesOnePass("migrate", staticGlobalConst.pbmUserObj.liFilesMigrate, liTokens);
		}

		#endregion

		#region Shared upload steps

		// Whether the job of this kind ("photo", "video", "migrate") must stop: no user, all paused, or the job paused.
		static bool jobPaused(string kind)
		{
			pbmUser user = staticGlobalConst.pbmUserObj;
			return user == null || user.pauseUpload || (kind == "photo" ? user.pausePhoto : kind == "video" ? user.pauseVideo : user.pauseMigrate);
		}

		// A free account at its monthly limit of this kind stops the job, as uploadPhoto (.6.cs) does for photos.
		static void checkQuota(string kind)
		{
			pbmQuotaInfo q = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj;
			int max = kind == "photo" ? q.photoMax : kind == "video" ? q.videoMax : q.migrateMax;
			int used = kind == "photo" ? q.photoUsed : kind == "video" ? q.videoUsed : q.migrateUsed;
			if (!q.isPaidAccount && max != -1 && used >= max)
			{
				utilityFn.sendDataToNurture(string.Empty, kind == "photo" ? staticGlobalConst.Nurture_FREEPHOTOLIMIT : kind == "video" ? staticGlobalConst.Nurture_FREEVIDEOLIMIT : staticGlobalConst.Nurture_FREEMIGRATELIMIT);
				throw new belsaRen.pbmQuotaExpiredException(kind + "Limit");
			}
		}

		// uploadPhoto's account step (.6.cs): validates each default account the job needs and loads its albums.
		// False when a pause stopped it.
		bool initializeAccounts(string kind, List<TokenCl> liTokens, Func<TokenCl, bool> validationRequired)
		{
			foreach (TokenCl tCl in liTokens)
			{
				try
				{
					if (jobPaused(kind))
					{
						return false;
					}

					if (tCl.defaultAccount && validationRequired(tCl))
					{
						belsaRen.pbmServiceTokenRelated.initializeTokenReqBeforeValidateEtc(tCl);
						belsaRen.pbmServiceTokenRelated.validateAccount(tCl);
						belsaRen.pbmServiceTokenRelated.loadAlbum(tCl);
					}
				}
				catch (Exception ex)
				{
					utilityFn.errorLogging(ex);
				}
			}
			return true;
		}

		/// <summary>
		/// One upload pass over liFiles, each file sent to the default account of its service: the Windows
		/// actualUploadPartVideo (ObreNex/DravotiaMainUi.VideoUploadAndStart.cs) on the Mac controls of kind "photo", "video" or "migrate".
		/// </summary>
		void uploadFilesOnePass(string kind, List<pbmFiles> liFiles, List<TokenCl> tcList)
		{
			bool photo = kind == "photo", video = kind == "video";
			NSTextField lbarPbar = photo ? nslbarPbarPhoto : video ? nslbarPbarVideo : nslbarPbarMigrate;
			NSTextField lblStatus = photo ? nslblPhotoStatus : video ? nslblVideoStatus : nslblMigrateStatus;
			NSTextField lblTimeRem = photo ? nslblTimeRemPhoto : video ? nslblTimeRemVideo : nslblTimeRemMigrate;
			NSLevelIndicator pbarFull = photo ? nspbarPhotoFull : video ? nspbarVideoFull : nspbarMigrateFull;
			NSLevelIndicator pbarSingle = photo ? nspBarPhotoSingle : video ? nspBarVideoSingle : nspbarMigrateSingle;
			NSBox pnlPbar = photo ? nspnlPbarPhoto : video ? nspnlPbarVideo : nspnlPbarMigrate;
			pbmUser user = staticGlobalConst.pbmUserObj;
			Queue<string> queue = photo ? user.photoQueue : video ? user.videoQueue : user.migrateQueue;
			string activity = photo ? "photo upload" : video ? "video upload" : "migrate";

			//code for starting upload
			InvokeOnMainThread(delegate
			{
				lbarPbar.StringValue = string.Empty;
				lblStatus.StringValue = string.Empty;
				pnlPbar.Hidden = false;
				pbarFull.IntValue = 0;
				pbarSingle.IntValue = 0;
			});

			if (photo)
			{
				user.dtPhotoUploadStart = DateTime.Now;
			}
			else if (video)
			{
				user.dtVideoUploadStart = DateTime.Now;
			}
			else
			{
				user.dtMigrateUploadStart = DateTime.Now;
			}
			(photo ? staticGlobalConst.liPhotoUploadListFailed : video ? staticGlobalConst.liVideoUploadListFailed : staticGlobalConst.liMigrateUploadListFailed).AddRange(liFiles);

			belsaRen.pbmActivity.insertActivity(activity + " about to start " + liFiles.Count.ToString());
			belsaRen.pbmSpecialActivity special = new belsaRen.pbmSpecialActivity(activity, liFiles.Count.ToString());
			if (photo)
			{
				user.pbmSpecialActPhotoUpload = special;
			}
			else if (video)
			{
				user.pbmSpecialActVideoUpload = special;
			}
			else
			{
				user.pbmSpecialActMigrate = special;
			}
			special.insertStartActivity();

			int uploaded = 0;
			foreach (pbmFiles pbmF in liFiles)
			{
				checkQuota(kind);

				if (jobPaused(kind))
				{
					break;
				}
				if (user.uploadOnIdle && utilityFn.GetIdleTime() < staticGlobalConst.constIdleTime)
				{
					break;
				}
				queue.Clear();

				try
				{
					TokenCl tc = utilityFn.liDefaultTokenSearch(pbmF.uploadTo, tcList);
					belsaRen.pbmServiceTokenRelated.uploadPhoto(tc, pbmF);

					InvokeOnMainThread(delegate
					{
						lbarPbar.StringValue = "100 %";
						pbarSingle.IntValue = 100;
						lblStatus.StringValue = string.Empty;
					});
					getStatusMessageAfterLoadInfo(pbmF);

					if (!pbmF.uploadStatusPassOrFail)
					{
						Console.WriteLine(DateTime.Now.ToString() + " error while uploading > " + pbmF.fullPath + " > " + pbmF.uploadTo);
						belsaRen.pbmServiceTokenRelated.refreshTokenDuringUpload(tc);
					}
					else
					{
						uploaded++;
						int val = Convert.ToInt32(uploaded * 100.0 / liFiles.Count);
						InvokeOnMainThread(delegate
						{
							pbarFull.IntValue = val;
						});
					}
				}
				catch (Exception ex)
				{
					utilityFn.errorLogging(ex);
				}

				InvokeOnMainThread(delegate
				{
					lbarPbar.StringValue = string.Empty;
					lblStatus.StringValue = string.Empty;
					pbarSingle.IntValue = 0;
					lblTimeRem.StringValue = string.Empty;
				});
			}

			int failed = 0;
			foreach (pbmFiles pbmF in liFiles)
			{
				if (!pbmF.uploadStatusPassOrFail)
				{
					failed++;
				}
			}

			special.updateEndActivity("Total :" + liFiles.Count.ToString() + " > Fail :" + failed.ToString(), "pass > " + jobPaused(kind).ToString());
			belsaRen.pbmActivity.insertActivity(activity + " status : Total " + liFiles.Count.ToString() + " > Fail " + failed.ToString());
		}

		#endregion

		#region Status labels (staticGlobalConst.del2, del2Video, del2Migrate)

		// The Windows updateLblPhotoStatus/VideoStatus/MigrateStatus (ObreNex/DravotiaMainUi.ClicksDbLabels.cs) on the Mac labels.
		void updateLblPhotoStatus(string message)
		{
			try
			{
				InvokeOnMainThread(delegate
				{
					nslblPhotoStatus.StringValue = message;
				});
			}
			catch (Exception ex)
			{
				utilityFn.errorLogging(ex);
			}
		}

		void updateLblVideoStatus(string message)
		{
			try
			{
				InvokeOnMainThread(delegate
				{
					nslblVideoStatus.StringValue = message;
				});
			}
			catch (Exception)
			{
			}
		}

		void updateLblMigrateStatus(string message)
		{
			try
			{
				InvokeOnMainThread(delegate
				{
					nslblMigrateStatus.StringValue = message;
				});
			}
			catch (Exception)
			{
			}
		}

		#endregion
	}
}
