/*
 * Refreshes the quota section of the main window for the signed-in user, in two passes around a
 * hand-off to per-category status routines. Both passes read usage and limits from the shared
 * quota object under the global user object, and write the photo, video, migrate and dedupe labels
 * on the main thread. Paid accounts see plain "used this month" counts. Free accounts see
 * "used/max" counts plus a blue "Go Premium" link that points at a login address built from the
 * affiliate code. Between the passes, the file just processed selects which of the four status
 * routines runs.
 */
using MonoMac.AppKit;
using MonoMac.Foundation;

namespace DravoTia
{
    /// <summary>
    /// Defines the <see cref="MainWindowController" />
    /// </summary>
    public partial class MainWindowController : NSWindowController
    {
        #region "methods"
        /// <summary>
        /// The getStatusMessageAfterLoadInfo
        /// </summary>
        /// <param name="pbmFile">The pbmFile<see cref="pbmFiles"/></param>
        public void getStatusMessageAfterLoadInfo(pbmFiles pbmFile)
        {
            // Built once and shared by every "Go Premium" link in both passes, so each category
            // opens the same address for this user's affiliate code.
            string preURLP = "http://www.photo-backup.example/loginuser/" + staticGlobalConst.pbmUserObj.pbmAffiliateCode;
            
            // The catch below is empty, so an exception raised while this body runs ends the
            // refresh quietly and leaves the labels as far as they got.
            try
            {
                // First pass: the labels and link fields are outlets, so they are written inside
                // this main-thread block even though the caller may be a background worker.
                InvokeOnMainThread(() =>
                {
                    // The paid flag picks the label format and whether the upgrade prompts show;
                    // it is read again in the second pass, so a flag change between the passes can
                    // give mixed results.
                    if (staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.isPaidAccount)
                    {
                        // Paid accounts hide each category's link and invite text. Only this first
                        // pass hides them; the paid branch of the second pass sets label text
                        // alone.
                        photoGoPremium.Hidden = true;
                        photoInvitetxt.Hidden = true;
                        // Paid format has no limit: with photoUsed 12 the label reads "12 photos
                        // backed up this month."
                        nslblPhotoStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.photoUsed + " photos backed up this month.";

                        videoGoPremium.Hidden = true;
                        videoinvitetxt.Hidden = true;
                        nslblVideoStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.videoUsed + " videos backed up this month. ";

                        migrateGoPremium.Hidden = true;
                        migrateinvitetxt.Hidden = true;
                        nslblMigrateStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.migrateUsed + " photos or videos migrated this month.";

                        dedupeGopremium.Hidden = true;
                        dedupeinvitetxt.Hidden = true;
                        nslblDedupeStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeUsed + " photos deduped this month.";
                    }
                    else
                    {
                        // Free format shows used over max: photoUsed 12 and photoMax 50 give
                        // "12/50 photos backed up this month."
                        nslblPhotoStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.photoUsed + "/" + staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.photoMax + " photos backed up this month.";
                        // Shows the link and invite text again in case an earlier paid refresh hid
                        // them.
                        photoGoPremium.Hidden = false;
                        photoInvitetxt.Hidden = false;
                        // The link text is rebuilt on every refresh rather than cached, so each
                        // field gets a fresh attributed string carrying the current address.
                        var attributedUpgrade = new NSMutableAttributedString("Go Premium");
                        // "Go Premium" has 10 characters, so this range is (0, 10) and spans the
                        // whole string; link and colour therefore cover all of the text.
                        NSRange goPremium = new NSRange(0, attributedUpgrade.Length);
            
                        NSUrl appendedUrl = new NSUrl(preURLP);

                        // Font, line break mode and alignment are read back from the field, so
                        // that replacing its value with an attributed string keeps the look set
                        // for the field instead of falling back to attributed-string defaults.
                        NSFont font = photoGoPremium.Font;
                        NSMutableParagraphStyle paragraphStyle = new NSMutableParagraphStyle();
                        paragraphStyle.LineBreakMode = this.photoGoPremium.Cell.LineBreakMode;
                        paragraphStyle.Alignment = this.photoGoPremium.Alignment;

                        // Begin/End editing brackets the four attribute changes so the string is
                        // updated as one batch.
                        attributedUpgrade.BeginEditing();
                        // The link attribute holds the URL object; the colour is set separately
                        // because a text field does not colour links on its own.
                        attributedUpgrade.AddAttribute(NSAttributedString.LinkAttributeName, appendedUrl, goPremium);
                        attributedUpgrade.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, goPremium);
                        attributedUpgrade.AddAttribute(NSAttributedString.FontAttributeName, font, new NSRange(0, attributedUpgrade.Length));
                        attributedUpgrade.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraphStyle, new NSRange(0, attributedUpgrade.Length));
                        attributedUpgrade.EndEditing();

                        // Assigning the attributed value replaces any plain text the field had.
                        this.photoGoPremium.AttributedStringValue = attributedUpgrade;
                        // A text field only reacts to clicks on a link attribute when it is
                        // selectable and allows text attributes, so both flags are set after the
                        // value.
                        this.photoGoPremium.Selectable = true;
                        this.photoGoPremium.AllowsEditingTextAttributes = true;

                        // Same free-account steps for videos: with videoUsed 3 and videoMax 10 the
                        // label reads "3/10 videos backed up this month."
                        nslblVideoStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.videoUsed + "/" + staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.videoMax + " videos backed up this month.";
                        videoGoPremium.Hidden = false;
                        videoinvitetxt.Hidden = false;
                        var attributedUpgradev = new NSMutableAttributedString("Go Premium");
                        NSRange goPremiumv = new NSRange(0, attributedUpgradev.Length);

                        NSUrl appendedUrlv = new NSUrl(preURLP);

                        NSFont fontv = videoGoPremium.Font;
                        NSMutableParagraphStyle paragraphStylev = new NSMutableParagraphStyle();
                        paragraphStylev.LineBreakMode = this.videoGoPremium.Cell.LineBreakMode;
                        paragraphStylev.Alignment = this.videoGoPremium.Alignment;

                        attributedUpgradev.BeginEditing();
                        attributedUpgradev.AddAttribute(NSAttributedString.LinkAttributeName, appendedUrlv, goPremiumv);
                        attributedUpgradev.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, goPremiumv);
                        // Font for the video link is taken from the photo field's font read above,
                        // not from the video field's own font.
                        attributedUpgradev.AddAttribute(NSAttributedString.FontAttributeName, font, new NSRange(0, attributedUpgradev.Length));
                        attributedUpgradev.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraphStylev, new NSRange(0, attributedUpgradev.Length));
                        attributedUpgradev.EndEditing();

                        this.videoGoPremium.AttributedStringValue = attributedUpgradev;
                        this.videoGoPremium.Selectable = true;
                        this.videoGoPremium.AllowsEditingTextAttributes = true;

                        // Migrate counts photos and videos together against one limit.
                        nslblMigrateStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.migrateUsed + "/" + staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.migrateMax + " photos or videos migrated this month.";
                        migrateGoPremium.Hidden = false;
                        migrateinvitetxt.Hidden = false;
                        var attributedUpgradem = new NSMutableAttributedString("Go Premium");
                        NSRange goPremiumm = new NSRange(0, attributedUpgradem.Length);

                        NSUrl appendedUrlm = new NSUrl(preURLP);

                        NSFont fontm = migrateGoPremium.Font;
                        NSMutableParagraphStyle paragraphStylem = new NSMutableParagraphStyle();
                        paragraphStylem.LineBreakMode = this.migrateGoPremium.Cell.LineBreakMode;
                        paragraphStylem.Alignment = this.migrateGoPremium.Alignment;

                        attributedUpgradem.BeginEditing();
                        attributedUpgradem.AddAttribute(NSAttributedString.LinkAttributeName, appendedUrlm, goPremiumm);
                        attributedUpgradem.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, goPremiumm);
                        // As with video, the migrate link in this pass uses the photo field's
                        // font.
                        attributedUpgradem.AddAttribute(NSAttributedString.FontAttributeName, font, new NSRange(0, attributedUpgradem.Length));
                        attributedUpgradem.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraphStylem, new NSRange(0, attributedUpgradem.Length));
                        attributedUpgradem.EndEditing();

                        this.migrateGoPremium.AttributedStringValue = attributedUpgradem;
                        this.migrateGoPremium.Selectable = true;
                        this.migrateGoPremium.AllowsEditingTextAttributes = true;

                        // Dedupe repeats the pattern; its link field and invite text are named
                        // with different capitalisation than the others.
                        nslblDedupeStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeUsed + "/" + staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeMax + " photos deduped this month.";
                        dedupeGopremium.Hidden = false;
                        dedupeinvitetxt.Hidden = false;
                        var attributedUpgradeD = new NSMutableAttributedString("Go Premium");
                        NSRange goPremiumD = new NSRange(0, attributedUpgradeD.Length);

                        NSUrl appendedUrlD = new NSUrl(preURLP);

                        NSFont fontD = dedupeGopremium.Font;
                        NSMutableParagraphStyle paragraphStyleD = new NSMutableParagraphStyle();
                        paragraphStyleD.LineBreakMode = this.dedupeGopremium.Cell.LineBreakMode;
                        paragraphStyleD.Alignment = this.dedupeGopremium.Alignment;

                        attributedUpgradeD.BeginEditing();
                        attributedUpgradeD.AddAttribute(NSAttributedString.LinkAttributeName, appendedUrlD, goPremiumD);
                        attributedUpgradeD.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, goPremiumD);
                        // The dedupe link in this pass also uses the photo field's font.
                        attributedUpgradeD.AddAttribute(NSAttributedString.FontAttributeName, font, new NSRange(0, attributedUpgradeD.Length));
                        attributedUpgradeD.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraphStyleD, new NSRange(0, attributedUpgradeD.Length));
                        attributedUpgradeD.EndEditing();

                        this.dedupeGopremium.AttributedStringValue = attributedUpgradeD;
                        this.dedupeGopremium.Selectable = true;
                        this.dedupeGopremium.AllowsEditingTextAttributes = true;
                    }
                });

                // With no file, only the first refresh runs: no status routine is called and the
                // second pass is skipped.
                if (pbmFile == null)
                {
                    return;
                }

                // A plain upload has neither migrate nor dedupe set; photoOrVideo true routes it
                // to the photo routine, and the second argument passes true.
                if (!pbmFile.isMigrate && !pbmFile.isDedupe && pbmFile.photoOrVideo)
                {
                    // The first argument is true when the photo upload worker is idle, so the
                    // routine learns whether uploading has stopped.
                    getPhotoStatusMessage(!this.bgwUploadPhoto.IsBusy, true);
                }

                // photoOrVideo false on a plain upload routes it to the video routine, with false
                // as the second argument and the video worker's idle state as the first.
                if (!pbmFile.isMigrate && !pbmFile.isDedupe && !pbmFile.photoOrVideo)
                {
                    getVideoStatusMessage(!this.bgwUploadVideo.IsBusy, false);
                }

                // Migrate and dedupe are checked on their own, not as else branches, so a file
                // with both flags set triggers both routines, and neither reaches the photo or
                // video routine.
                if (pbmFile.isMigrate)
                {
                    getMigrateStatusMessage(!this.bgwMigrate.IsBusy);
                }

                if (pbmFile.isDedupe)
                {
                    // Idle state of the dedupe worker is passed on, just as for migrate above.
                    getDedupeStatusMessage(!this.bgwDedupe.IsBusy);
                }

                // Second pass runs after the status routines, so these label texts are the last
                // written by this method and reflect quota values as they stand after those calls.
                InvokeOnMainThread(() =>
                {
                    // Paid flag re-read here; the paid branch only rewrites the four labels and
                    // leaves link visibility to the first pass.
                    if (staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.isPaidAccount)
                    {
                        // Same counts-only format as the first pass, video text included with its
                        // trailing space.
                        this.nslblPhotoStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.photoUsed + " photos backed up this month.";
                        this.nslblVideoStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.videoUsed + " videos backed up this month. ";
                        this.nslblMigrateStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.migrateUsed + " photos or videos migrated this month.";
                        this.nslblDedupeStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeUsed + " photos deduped this month.";
                    }
                    else
                    {
                        // Free branch repeats the first pass step by step: label text, visibility,
                        // then a new link string for each category.
                        this.nslblPhotoStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.photoUsed + "/" + staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.photoMax + " photos backed up this month.";
                        this.photoGoPremium.Hidden = false;
                        this.photoInvitetxt.Hidden = false;
                        var attributedUpgrade = new NSMutableAttributedString("Go Premium");
                        NSRange goPremium = new NSRange(0, attributedUpgrade.Length);

                        NSUrl appendedUrl = new NSUrl(preURLP);

                        // Font and paragraph settings are again copied from the field, so the
                        // rebuilt link keeps the field's look.
                        NSFont font = photoGoPremium.Font;
                        NSMutableParagraphStyle paragraphStyle = new NSMutableParagraphStyle();
                        paragraphStyle.LineBreakMode = this.photoGoPremium.Cell.LineBreakMode;
                        paragraphStyle.Alignment = this.photoGoPremium.Alignment;

                        attributedUpgrade.BeginEditing();
                        attributedUpgrade.AddAttribute(NSAttributedString.LinkAttributeName, appendedUrl, goPremium);
                        attributedUpgrade.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, goPremium);
                        attributedUpgrade.AddAttribute(NSAttributedString.FontAttributeName, font, new NSRange(0, attributedUpgrade.Length));
                        attributedUpgrade.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraphStyle, new NSRange(0, attributedUpgrade.Length));
                        attributedUpgrade.EndEditing();

                        this.photoGoPremium.AttributedStringValue = attributedUpgrade;
                        this.photoGoPremium.Selectable = true;
                        this.photoGoPremium.AllowsEditingTextAttributes = true;

                        this.nslblVideoStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.videoUsed + "/" + staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.videoMax + " videos backed up this month.";
                        this.videoGoPremium.Hidden = false;
                        this.videoinvitetxt.Hidden = false;
                        var attributedUpgradev = new NSMutableAttributedString("Go Premium");
                        NSRange goPremiumv = new NSRange(0, attributedUpgradev.Length);

                        NSUrl appendedUrlv = new NSUrl(preURLP);

                        NSFont fontv = videoGoPremium.Font;
                        NSMutableParagraphStyle paragraphStylev = new NSMutableParagraphStyle();
                        paragraphStylev.LineBreakMode = this.videoGoPremium.Cell.LineBreakMode;
                        paragraphStylev.Alignment = this.videoGoPremium.Alignment;

                        attributedUpgradev.BeginEditing();
                        attributedUpgradev.AddAttribute(NSAttributedString.LinkAttributeName, appendedUrlv, goPremiumv);
                        attributedUpgradev.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, goPremiumv);
                        // Here too the video link takes the photo field's font.
                        attributedUpgradev.AddAttribute(NSAttributedString.FontAttributeName, font, new NSRange(0, attributedUpgradev.Length));
                        attributedUpgradev.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraphStylev, new NSRange(0, attributedUpgradev.Length));
                        attributedUpgradev.EndEditing();

                        this.videoGoPremium.AttributedStringValue = attributedUpgradev;
                        this.videoGoPremium.Selectable = true;
                        this.videoGoPremium.AllowsEditingTextAttributes = true;

                        this.nslblMigrateStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.migrateUsed + "/" + staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.migrateMax + " photos or videos migrated this month.";
                        this.migrateGoPremium.Hidden = false;
                        this.migrateinvitetxt.Hidden = false;
                        var attributedUpgradem = new NSMutableAttributedString("Go Premium");
                        NSRange goPremiumm = new NSRange(0, attributedUpgradem.Length);

                        NSUrl appendedUrlm = new NSUrl(preURLP);

                        NSFont fontm = migrateGoPremium.Font;
                        NSMutableParagraphStyle paragraphStylem = new NSMutableParagraphStyle();
                        paragraphStylem.LineBreakMode = this.migrateGoPremium.Cell.LineBreakMode;
                        paragraphStylem.Alignment = this.migrateGoPremium.Alignment;

                        attributedUpgradem.BeginEditing();
                        attributedUpgradem.AddAttribute(NSAttributedString.LinkAttributeName, appendedUrlm, goPremiumm);
                        attributedUpgradem.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, goPremiumm);
                        // In this pass the migrate link uses its own field's font.
                        attributedUpgradem.AddAttribute(NSAttributedString.FontAttributeName, fontm, new NSRange(0, attributedUpgradem.Length));
                        attributedUpgradem.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraphStylem, new NSRange(0, attributedUpgradem.Length));
                        attributedUpgradem.EndEditing();

                        this.migrateGoPremium.AttributedStringValue = attributedUpgradem;
                        this.migrateGoPremium.Selectable = true;
                        this.migrateGoPremium.AllowsEditingTextAttributes = true;

                        this.nslblDedupeStatus1.StringValue = staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeUsed + "/" + staticGlobalConst.pbmUserObj.pbmQuotaInfoObj.dedupeMax + " photos deduped this month.";
                        this.dedupeGopremium.Hidden = false;
                        this.dedupeinvitetxt.Hidden = false;
                        // This dedupe link text ends with a full stop, 11 characters, so the range
                        // below is (0, 11) and the link and colour include the stop.
                        var attributedUpgradeD = new NSMutableAttributedString("Go Premium.");
                        NSRange goPremiumD = new NSRange(0, attributedUpgradeD.Length);

                        NSUrl appendedUrlD = new NSUrl(preURLP);

                        NSFont fontD = dedupeGopremium.Font;
                        NSMutableParagraphStyle paragraphStyleD = new NSMutableParagraphStyle();
                        paragraphStyleD.LineBreakMode = this.dedupeGopremium.Cell.LineBreakMode;
                        paragraphStyleD.Alignment = this.dedupeGopremium.Alignment;

                        attributedUpgradeD.BeginEditing();
                        attributedUpgradeD.AddAttribute(NSAttributedString.LinkAttributeName, appendedUrlD, goPremiumD);
                        attributedUpgradeD.AddAttribute(NSAttributedString.ForegroundColorAttributeName, NSColor.Blue, goPremiumD);
                        // Dedupe in this pass also uses its own field's font.
                        attributedUpgradeD.AddAttribute(NSAttributedString.FontAttributeName, fontD, new NSRange(0, attributedUpgradeD.Length));
                        attributedUpgradeD.AddAttribute(NSAttributedString.ParagraphStyleAttributeName, paragraphStyleD, new NSRange(0, attributedUpgradeD.Length));
                        attributedUpgradeD.EndEditing();

                        // Assigned last in the pass, so after a free-account refresh every
                        // category field ends up holding a clickable, blue link with that field's
                        // alignment and line breaking.
                        this.dedupeGopremium.AttributedStringValue = attributedUpgradeD;
                        this.dedupeGopremium.Selectable = true;
                        this.dedupeGopremium.AllowsEditingTextAttributes = true;
                    }
                });
            }
            catch (System.Exception)
            {
            }
            
        }

        #endregion

    }
}
