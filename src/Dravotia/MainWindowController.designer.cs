namespace DravoTia
{
	using System;
	using MonoMac.Foundation;
	
	public partial class MainWindowController : MonoMac.AppKit.NSWindowController
	{
		void ReleaseDesignerOutlets() {
			if (this.mybusybox != null) {
				this.mybusybox.Dispose ();
				this.mybusybox = null;
			}
			if (this.accupdatebox != null) {
				this.accupdatebox.Dispose ();
				this.accupdatebox = null;
			}
			if (this.assoacbtn != null) {
				this.assoacbtn.Dispose ();
				this.assoacbtn = null;
			}
			if (this.assophoto != null) {
				this.assophoto.Dispose ();
				this.assophoto = null;
			}
			if (this.assovideo != null) {
				this.assovideo.Dispose ();
				this.assovideo = null;
			}
			if (this.backupPhoto != null) {
				this.backupPhoto.Dispose ();
				this.backupPhoto = null;
			}
			if (this.backupVideo != null) {
				this.backupVideo.Dispose ();
				this.backupVideo = null;
			}
			if (this.boxmigration != null) {
				this.boxmigration.Dispose ();
				this.boxmigration = null;
			}
			if (this.boxphoto != null) {
				this.boxphoto.Dispose ();
				this.boxphoto = null;
			}
			if (this.boxvideo != null) {
				this.boxvideo.Dispose ();
				this.boxvideo = null;
			}
			if (this.choosededupe != null) {
				this.choosededupe.Dispose ();
				this.choosededupe = null;
			}
			if (this.choosemigrate != null) {
				this.choosemigrate.Dispose ();
				this.choosemigrate = null;
			}
			if (this.choosephoto != null) {
				this.choosephoto.Dispose ();
				this.choosephoto = null;
			}
			if (this.choosevideo != null) {
				this.choosevideo.Dispose ();
				this.choosevideo = null;
			}
			if (this.csvpnlLogin != null) {
				this.csvpnlLogin.Dispose ();
				this.csvpnlLogin = null;
			}
			if (this.cswVideopanel != null) {
				this.cswVideopanel.Dispose ();
				this.cswVideopanel = null;
			}
			if (this.dedupecstm != null) {
				this.dedupecstm.Dispose ();
				this.dedupecstm = null;
			}
			if (this.dedupeGopremium != null) {
				this.dedupeGopremium.Dispose ();
				this.dedupeGopremium = null;
			}
			if (this.dedupeinvitetxt != null) {
				this.dedupeinvitetxt.Dispose ();
				this.dedupeinvitetxt = null;
			}
			if (this.deduperadio != null) {
				this.deduperadio.Dispose ();
				this.deduperadio = null;
			}
			if (this.discuss != null) {
				this.discuss.Dispose ();
				this.discuss = null;
			}
			if (this.errorbox != null) {
				this.errorbox.Dispose ();
				this.errorbox = null;
			}
			if (this.flpMigrate != null) {
				this.flpMigrate.Dispose ();
				this.flpMigrate = null;
			}
			if (this.interneterror != null) {
				this.interneterror.Dispose ();
				this.interneterror = null;
			}
			if (this.iphotobtn != null) {
				this.iphotobtn.Dispose ();
				this.iphotobtn = null;
			}
			if (this.iphotoVideo != null) {
				this.iphotoVideo.Dispose ();
				this.iphotoVideo = null;
			}
			if (this.lbarPbarDedupe != null) {
				this.lbarPbarDedupe.Dispose ();
				this.lbarPbarDedupe = null;
			}
			if (this.lblMycomputerSavePath != null) {
				this.lblMycomputerSavePath.Dispose ();
				this.lblMycomputerSavePath = null;
			}
			if (this.linephoto != null) {
				this.linephoto.Dispose ();
				this.linephoto = null;
			}
			if (this.linevideo != null) {
				this.linevideo.Dispose ();
				this.linevideo = null;
			}
			if (this.lnkForum != null) {
				this.lnkForum.Dispose ();
				this.lnkForum = null;
			}
			if (this.lnkdravotia != null) {
				this.lnkdravotia.Dispose ();
				this.lnkdravotia = null;
			}
			if (this.lnkteam != null) {
				this.lnkteam.Dispose ();
				this.lnkteam = null;
			}
			if (this.migrateGoPremium != null) {
				this.migrateGoPremium.Dispose ();
				this.migrateGoPremium = null;
			}
			if (this.migrateinvitetxt != null) {
				this.migrateinvitetxt.Dispose ();
				this.migrateinvitetxt = null;
			}
			if (this.migratescroll != null) {
				this.migratescroll.Dispose ();
				this.migratescroll = null;
			}
			if (this.myaccpop != null) {
				this.myaccpop.Dispose ();
				this.myaccpop = null;
			}
			if (this.mynsvtemp2 != null) {
				this.mynsvtemp2.Dispose ();
				this.mynsvtemp2 = null;
			}
			if (this.needhelp != null) {
				this.needhelp.Dispose ();
				this.needhelp = null;
			}
			if (this.nschkbxAllowDupulicate != null) {
				this.nschkbxAllowDupulicate.Dispose ();
				this.nschkbxAllowDupulicate = null;
			}
			if (this.nschkbxBackupAgain != null) {
				this.nschkbxBackupAgain.Dispose ();
				this.nschkbxBackupAgain = null;
			}
			if (this.nschkbxLoadOnStartup != null) {
				this.nschkbxLoadOnStartup.Dispose ();
				this.nschkbxLoadOnStartup = null;
			}
			if (this.nschkbxRetryFailedUpload != null) {
				this.nschkbxRetryFailedUpload.Dispose ();
				this.nschkbxRetryFailedUpload = null;
			}
			if (this.nschkbxUploadLimit != null) {
				this.nschkbxUploadLimit.Dispose ();
				this.nschkbxUploadLimit = null;
			}
			if (this.nschkbxUploadWhenIdle != null) {
				this.nschkbxUploadWhenIdle.Dispose ();
				this.nschkbxUploadWhenIdle = null;
			}
			if (this.nscmbxKbpsOrMbps != null) {
				this.nscmbxKbpsOrMbps.Dispose ();
				this.nscmbxKbpsOrMbps = null;
			}
			if (this.nscmbxMaxCount != null) {
				this.nscmbxMaxCount.Dispose ();
				this.nscmbxMaxCount = null;
			}
			if (this.nscmbxUploadInterval != null) {
				this.nscmbxUploadInterval.Dispose ();
				this.nscmbxUploadInterval = null;
			}
			if (this.nsflowLayoutPanel5 != null) {
				this.nsflowLayoutPanel5.Dispose ();
				this.nsflowLayoutPanel5 = null;
			}
			if (this.nsflpContainer_migrate != null) {
				this.nsflpContainer_migrate.Dispose ();
				this.nsflpContainer_migrate = null;
			}
			if (this.nsflpContainer_photo != null) {
				this.nsflpContainer_photo.Dispose ();
				this.nsflpContainer_photo = null;
			}
			if (this.nsflpContainer_video != null) {
				this.nsflpContainer_video.Dispose ();
				this.nsflpContainer_video = null;
			}
			if (this.nsflpMigrateHeader != null) {
				this.nsflpMigrateHeader.Dispose ();
				this.nsflpMigrateHeader = null;
			}
			if (this.nsflpPhotoHeader != null) {
				this.nsflpPhotoHeader.Dispose ();
				this.nsflpPhotoHeader = null;
			}
			if (this.nsflpPhotoOuter != null) {
				this.nsflpPhotoOuter.Dispose ();
				this.nsflpPhotoOuter = null;
			}
			if (this.nsflpSettings != null) {
				this.nsflpSettings.Dispose ();
				this.nsflpSettings = null;
			}
			if (this.nsflpVideoHeader != null) {
				this.nsflpVideoHeader.Dispose ();
				this.nsflpVideoHeader = null;
			}
			if (this.nsflpWhiteSettings != null) {
				this.nsflpWhiteSettings.Dispose ();
				this.nsflpWhiteSettings = null;
			}
			if (this.nslbarPbarMigrate != null) {
				this.nslbarPbarMigrate.Dispose ();
				this.nslbarPbarMigrate = null;
			}
			if (this.nslbarPbarPhoto != null) {
				this.nslbarPbarPhoto.Dispose ();
				this.nslbarPbarPhoto = null;
			}
			if (this.nslbarPbarVideo != null) {
				this.nslbarPbarVideo.Dispose ();
				this.nslbarPbarVideo = null;
			}
			if (this.nslblDedupeStatus1 != null) {
				this.nslblDedupeStatus1.Dispose ();
				this.nslblDedupeStatus1 = null;
			}
			if (this.nslblDedupeStatusLine1 != null) {
				this.nslblDedupeStatusLine1.Dispose ();
				this.nslblDedupeStatusLine1 = null;
			}
			if (this.nslblDedupeStatusLine2 != null) {
				this.nslblDedupeStatusLine2.Dispose ();
				this.nslblDedupeStatusLine2 = null;
			}
			if (this.nslblMigrateStatus != null) {
				this.nslblMigrateStatus.Dispose ();
				this.nslblMigrateStatus = null;
			}
			if (this.nslblMigrateStatus1 != null) {
				this.nslblMigrateStatus1.Dispose ();
				this.nslblMigrateStatus1 = null;
			}
			if (this.nslblMigrateStatusLine1 != null) {
				this.nslblMigrateStatusLine1.Dispose ();
				this.nslblMigrateStatusLine1 = null;
			}
			if (this.nslblMigrateStatusLine2 != null) {
				this.nslblMigrateStatusLine2.Dispose ();
				this.nslblMigrateStatusLine2 = null;
			}
			if (this.nslblPhotoStatus != null) {
				this.nslblPhotoStatus.Dispose ();
				this.nslblPhotoStatus = null;
			}
			if (this.nslblPhotoStatus1 != null) {
				this.nslblPhotoStatus1.Dispose ();
				this.nslblPhotoStatus1 = null;
			}
			if (this.nslblPhotoStatusLine1 != null) {
				this.nslblPhotoStatusLine1.Dispose ();
				this.nslblPhotoStatusLine1 = null;
			}
			if (this.nslblPhotoStatusLine2 != null) {
				this.nslblPhotoStatusLine2.Dispose ();
				this.nslblPhotoStatusLine2 = null;
			}
			if (this.nslblTimeRemMigrate != null) {
				this.nslblTimeRemMigrate.Dispose ();
				this.nslblTimeRemMigrate = null;
			}
			if (this.nslblTimeRemPhoto != null) {
				this.nslblTimeRemPhoto.Dispose ();
				this.nslblTimeRemPhoto = null;
			}
			if (this.nslblTimeRemVideo != null) {
				this.nslblTimeRemVideo.Dispose ();
				this.nslblTimeRemVideo = null;
			}
			if (this.nslblVideoStatus != null) {
				this.nslblVideoStatus.Dispose ();
				this.nslblVideoStatus = null;
			}
			if (this.nslblVideoStatus1 != null) {
				this.nslblVideoStatus1.Dispose ();
				this.nslblVideoStatus1 = null;
			}
			if (this.nslblVideoStatusLine1 != null) {
				this.nslblVideoStatusLine1.Dispose ();
				this.nslblVideoStatusLine1 = null;
			}
			if (this.nslblVideoStatusLine2 != null) {
				this.nslblVideoStatusLine2.Dispose ();
				this.nslblVideoStatusLine2 = null;
			}
			if (this.nslnklblChangeMyComputerPath != null) {
				this.nslnklblChangeMyComputerPath.Dispose ();
				this.nslnklblChangeMyComputerPath = null;
			}
			if (this.nspbarMigrateFull != null) {
				this.nspbarMigrateFull.Dispose ();
				this.nspbarMigrateFull = null;
			}
			if (this.nspbarMigrateSingle != null) {
				this.nspbarMigrateSingle.Dispose ();
				this.nspbarMigrateSingle = null;
			}
			if (this.nspbarPhotoFull != null) {
				this.nspbarPhotoFull.Dispose ();
				this.nspbarPhotoFull = null;
			}
			if (this.nspBarPhotoSingle != null) {
				this.nspBarPhotoSingle.Dispose ();
				this.nspBarPhotoSingle = null;
			}
			if (this.nspbarVideoFull != null) {
				this.nspbarVideoFull.Dispose ();
				this.nspbarVideoFull = null;
			}
			if (this.nspBarVideoSingle != null) {
				this.nspBarVideoSingle.Dispose ();
				this.nspBarVideoSingle = null;
			}
			if (this.nspbDedupe != null) {
				this.nspbDedupe.Dispose ();
				this.nspbDedupe = null;
			}
			if (this.nspbLoginBusy != null) {
				this.nspbLoginBusy.Dispose ();
				this.nspbLoginBusy = null;
			}
			if (this.nspbMigrate != null) {
				this.nspbMigrate.Dispose ();
				this.nspbMigrate = null;
			}
			if (this.nspbPauseDedupe != null) {
				this.nspbPauseDedupe.Dispose ();
				this.nspbPauseDedupe = null;
			}
			if (this.nspbPauseMigrate != null) {
				this.nspbPauseMigrate.Dispose ();
				this.nspbPauseMigrate = null;
			}
			if (this.nspbPausePhoto != null) {
				this.nspbPausePhoto.Dispose ();
				this.nspbPausePhoto = null;
			}
			if (this.nspbPauseVideo != null) {
				this.nspbPauseVideo.Dispose ();
				this.nspbPauseVideo = null;
			}
			if (this.nspbRegisterBusy != null) {
				this.nspbRegisterBusy.Dispose ();
				this.nspbRegisterBusy = null;
			}
			if (this.nspbResetBusy != null) {
				this.nspbResetBusy.Dispose ();
				this.nspbResetBusy = null;
			}
			if (this.nspbUploadPhoto != null) {
				this.nspbUploadPhoto.Dispose ();
				this.nspbUploadPhoto = null;
			}
			if (this.nspbUploadVideo != null) {
				this.nspbUploadVideo.Dispose ();
				this.nspbUploadVideo = null;
			}
			if (this.nsphotoacc != null) {
				this.nsphotoacc.Dispose ();
				this.nsphotoacc = null;
			}
			if (this.NSPhotoNew != null) {
				this.NSPhotoNew.Dispose ();
				this.NSPhotoNew = null;
			}
			if (this.nspnlAccount != null) {
				this.nspnlAccount.Dispose ();
				this.nspnlAccount = null;
			}
			if (this.nspnlInviteEarn != null) {
				this.nspnlInviteEarn.Dispose ();
				this.nspnlInviteEarn = null;
			}
			if (this.nspnlPbarDedupe != null) {
				this.nspnlPbarDedupe.Dispose ();
				this.nspnlPbarDedupe = null;
			}
			if (this.nspnlPbarMigrate != null) {
				this.nspnlPbarMigrate.Dispose ();
				this.nspnlPbarMigrate = null;
			}
			if (this.nspnlPbarPhoto != null) {
				this.nspnlPbarPhoto.Dispose ();
				this.nspnlPbarPhoto = null;
			}
			if (this.nspnlPbarVideo != null) {
				this.nspnlPbarVideo.Dispose ();
				this.nspnlPbarVideo = null;
			}
			if (this.nspnlResetResult != null) {
				this.nspnlResetResult.Dispose ();
				this.nspnlResetResult = null;
			}
			if (this.nspnlVideoOuter != null) {
				this.nspnlVideoOuter.Dispose ();
				this.nspnlVideoOuter = null;
			}
			if (this.nsrbDupeDelete != null) {
				this.nsrbDupeDelete.Dispose ();
				this.nsrbDupeDelete = null;
			}
			if (this.nsrbDupeMove != null) {
				this.nsrbDupeMove.Dispose ();
				this.nsrbDupeMove = null;
			}
			if (this.nstxtbxEmail != null) {
				this.nstxtbxEmail.Dispose ();
				this.nstxtbxEmail = null;
			}
			if (this.nstxtbxPwd != null) {
				this.nstxtbxPwd.Dispose ();
				this.nstxtbxPwd = null;
			}
			if (this.nstxtbxRegisterConfPwd != null) {
				this.nstxtbxRegisterConfPwd.Dispose ();
				this.nstxtbxRegisterConfPwd = null;
			}
			if (this.nstxtbxRegisterEmail != null) {
				this.nstxtbxRegisterEmail.Dispose ();
				this.nstxtbxRegisterEmail = null;
			}
			if (this.nstxtbxRegisterPwd != null) {
				this.nstxtbxRegisterPwd.Dispose ();
				this.nstxtbxRegisterPwd = null;
			}
			if (this.nstxtbxResetPwdEmail != null) {
				this.nstxtbxResetPwdEmail.Dispose ();
				this.nstxtbxResetPwdEmail = null;
			}
			if (this.nsUi_chkbxRemember != null) {
				this.nsUi_chkbxRemember.Dispose ();
				this.nsUi_chkbxRemember = null;
			}
			if (this.nsUi_lnklblReset != null) {
				this.nsUi_lnklblReset.Dispose ();
				this.nsUi_lnklblReset = null;
			}
			if (this.nsvPnlContent != null) {
				this.nsvPnlContent.Dispose ();
				this.nsvPnlContent = null;
			}
			if (this.nsvpnlLoginRegister != null) {
				this.nsvpnlLoginRegister.Dispose ();
				this.nsvpnlLoginRegister = null;
			}
			if (this.nswbInvite != null) {
				this.nswbInvite.Dispose ();
				this.nswbInvite = null;
			}
			if (this.pbarDedupeFull != null) {
				this.pbarDedupeFull.Dispose ();
				this.pbarDedupeFull = null;
			}
			if (this.pbBusyPhotoCount != null) {
				this.pbBusyPhotoCount.Dispose ();
				this.pbBusyPhotoCount = null;
			}
			if (this.pbBusyPhotoCount1 != null) {
				this.pbBusyPhotoCount1.Dispose ();
				this.pbBusyPhotoCount1 = null;
			}
			if (this.pbBusyVideoCount != null) {
				this.pbBusyVideoCount.Dispose ();
				this.pbBusyVideoCount = null;
			}
			if (this.pbBusyVideoCount1 != null) {
				this.pbBusyVideoCount1.Dispose ();
				this.pbBusyVideoCount1 = null;
			}
			if (this.pbmtoolbar != null) {
				this.pbmtoolbar.Dispose ();
				this.pbmtoolbar = null;
			}
			if (this.photobtn != null) {
				this.photobtn.Dispose ();
				this.photobtn = null;
			}
			if (this.photoGoPremium != null) {
				this.photoGoPremium.Dispose ();
				this.photoGoPremium = null;
			}
			if (this.photoInvitetxt != null) {
				this.photoInvitetxt.Dispose ();
				this.photoInvitetxt = null;
			}
			if (this.photoscroll != null) {
				this.photoscroll.Dispose ();
				this.photoscroll = null;
			}
			if (this.phototoolbaritem != null) {
				this.phototoolbaritem.Dispose ();
				this.phototoolbaritem = null;
			}
			if (this.phototxt != null) {
				this.phototxt.Dispose ();
				this.phototxt = null;
			}
			if (this.photoverticalscrollr != null) {
				this.photoverticalscrollr.Dispose ();
				this.photoverticalscrollr = null;
			}
			if (this.pnlDedupeLimitReached != null) {
				this.pnlDedupeLimitReached.Dispose ();
				this.pnlDedupeLimitReached = null;
			}
			if (this.pnlDedupeView != null) {
				this.pnlDedupeView.Dispose ();
				this.pnlDedupeView = null;
			}
			if (this.pnlMigrateLimitReached != null) {
				this.pnlMigrateLimitReached.Dispose ();
				this.pnlMigrateLimitReached = null;
			}
			if (this.pnlPhotLimitReached != null) {
				this.pnlPhotLimitReached.Dispose ();
				this.pnlPhotLimitReached = null;
			}
			if (this.pnlVideoLimitReached != null) {
				this.pnlVideoLimitReached.Dispose ();
				this.pnlVideoLimitReached = null;
			}
			if (this.popupBtn != null) {
				this.popupBtn.Dispose ();
				this.popupBtn = null;
			}
			if (this.popupBtnCell != null) {
				this.popupBtnCell.Dispose ();
				this.popupBtnCell = null;
			}
			if (this.tempmenu != null) {
				this.tempmenu.Dispose ();
				this.tempmenu = null;
			}
			if (this.tweetus != null) {
				this.tweetus.Dispose ();
				this.tweetus = null;
			}
			if (this.txtbxiPhotoPath != null) {
				this.txtbxiPhotoPath.Dispose ();
				this.txtbxiPhotoPath = null;
			}
			if (this.upgaccountlink != null) {
				this.upgaccountlink.Dispose ();
				this.upgaccountlink = null;
			}
			if (this.videoGoPremium != null) {
				this.videoGoPremium.Dispose ();
				this.videoGoPremium = null;
			}
			if (this.videoinvitetxt != null) {
				this.videoinvitetxt.Dispose ();
				this.videoinvitetxt = null;
			}
			if (this.videoscroll != null) {
				this.videoscroll.Dispose ();
				this.videoscroll = null;
			}
			if (this.videotoolbaritem != null) {
				this.videotoolbaritem.Dispose ();
				this.videotoolbaritem = null;
			}
		}
		
		
		private void HandleRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			Console.WriteLine(DateTime.Now.ToString() + " > HandleRunWorkerCompleted");
		}
		private void HandleDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Console.WriteLine(DateTime.Now.ToString() + " > HandleDoWork");
		}

		void Initialize()
		{
			macInitialize();
		}
		
		//strongly typed window accessor
		public new MainWindow Window {
			get {
				return (MainWindow) base.Window;
			}
		}
	}
}
