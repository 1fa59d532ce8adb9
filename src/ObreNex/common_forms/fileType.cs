/*
 * Lets a user move photo and video file extensions between an included list and an excluded list,
 * and saves each user's excluded set as comma-separated text in a per-user row of lPhotoExclude or
 * lVideoExclude. Each load method rebuilds a fixed catalogue of extensions and reads the stored
 * CSV into the exclusion list on the global user object. It then drops those entries from the
 * catalogue, binds both list boxes, updates the counts and asks the main window to reload its
 * matching tab. The four link handlers require the platinum subscriber type, write a new CSV and
 * then call the matching load method, so the boxes show the saved row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NLog;




namespace ObreNex.common_forms
{
    public partial class fileType : Form
    {
        /// <summary>
        /// Main window whose loadPhotoTab and loadVideoTab are called at the end of each list
        /// rebuild.
        /// </summary>
        DravotiaMainUi pbmMainUi; 
        public fileType(DravotiaMainUi pbmMainUi)
        {
            InitializeComponent();
            this.pbmMainUi = pbmMainUi;
            
        }
        /// <summary>
        /// Extensions still included; cleared and refilled on every load, then bound as the
        /// inclusion boxes' data sources.
        /// </summary>
        List<string> liPhoto = new List<string>();
        List<string> liVideo = new List<string>();
        /// <summary>
        /// Photo "Exclude &gt;&gt;" link: appends the extensions selected in the photo inclusion
        /// box to the stored exclusion CSV.
        /// </summary>
        private void lnllblAddToExclusion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A non-platinum user gets a yes/no prompt, and both answers return without saving
            // anything; Yes first opens the upgrade page built from the user's affiliate code.
            if (staticGlobalConst1.pbmUserObj.subscriberTypeObj != pbmUser.subscriberType.PLATINUM)
            {
                DialogResult dialogResult = MessageBox.Show("This is platinum feature. Would you like to upgrade?", "DravoTia Platinum", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://www.photosafe.example/loginuser/" + staticGlobalConst1.pbmUserObj.pbmAffiliateCode);
                }
                else
                {
                    return;
                }
                return;
            }
            System.Text.StringBuilder sbuilder = new System.Text.StringBuilder();
            string exFtypes = "";
            // Selecting jpg and png builds "jpg,png," and the trim gives "jpg,png"; with nothing
            // selected exFtypes stays empty.
            foreach (var item in lbPhotoInclusions.SelectedItems)
            {
                sbuilder.Append(item + ",");
            }
            if(sbuilder.Length>0)
                exFtypes = sbuilder.ToString().TrimEnd(',');
            string query = "select excludedCsv from lPhotoExclude WHERE pbmUserId ='" + staticGlobalConst1.pbmUserObj.pbmLoginId + "'";
            DataSet ds = new DataSet();

            ds = pbmSqliteHelper.readerQuery(query);
            // With no row yet for this user, a new row is inserted holding just the selected
            // extensions, which may be an empty string.
            if (ds.Tables[0].Rows.Count == 0)
            {
                query = "INSERT into lPhotoExclude (pbmUserId, excludedCsv) VALUES (" + staticGlobalConst1.pbmUserObj.pbmLoginId + ",'" + exFtypes + "')";
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
            }
            else
            {
                // The comma joins the new entries to the stored text, so "bmp" plus ",jpg,png"
                // gives "bmp,jpg,png". An empty stored value gives ",jpg,png", and the empty piece
                // is skipped on reload.
                if(exFtypes.Length>0)
                    exFtypes = "," + exFtypes;
                query = "UPDATE lPhotoExclude SET excludedCsv = '" + ds.Tables[0].Rows[0]["excludedCsv"].ToString() + exFtypes + "' WHERE pbmUserId ='" + staticGlobalConst1.pbmUserObj.pbmLoginId + "'";
                pbmSqliteHelper.insertDeleteUpdateQuery(query);

            }
            // Re-reads the saved row so both boxes and counts match what was stored.
            loadPhotoListbox();
        }

        /// <summary>
        /// Rebuilds the photo tab from the catalogue and the stored exclusions, and is called on
        /// form load and after each photo link click.
        /// </summary>
        private void loadPhotoListbox()
        {

            //load photo fileType
            liPhoto.Clear();
            // The video catalogue is refilled here as well, with all twelve extensions and no
            // exclusions removed.
            liVideo.Clear();
            // Fixed catalogue of 44 photo extensions, common formats first and then raw formats;
            // matching against stored exclusions is exact and case-sensitive.
            liPhoto.Add("bmp");
            liPhoto.Add("gif");
            liPhoto.Add("jpeg");
            liPhoto.Add("jpg");
            liPhoto.Add("png");
            liPhoto.Add("tif");
            liPhoto.Add("tiff");
            liPhoto.Add("3fr");
            liPhoto.Add("ari");
            liPhoto.Add("arw");
            liPhoto.Add("bay");
            liPhoto.Add("crw");
            liPhoto.Add("cr2");
            liPhoto.Add("cap");
            liPhoto.Add("dcs");
            liPhoto.Add("dcr");
            liPhoto.Add("dng");
            liPhoto.Add("drf");
            liPhoto.Add("eip");
            liPhoto.Add("erf");
            liPhoto.Add("fff");
            liPhoto.Add("iiq");
            liPhoto.Add("k25");
            liPhoto.Add("kdc");
            liPhoto.Add("mdc");
            liPhoto.Add("mef");
            liPhoto.Add("mos");
            liPhoto.Add("mrw");
            liPhoto.Add("nef");
            liPhoto.Add("nrw");
            liPhoto.Add("obm");
            liPhoto.Add("orf");
            liPhoto.Add("ptx");
            liPhoto.Add("pxn");
            liPhoto.Add("r3d");
            liPhoto.Add("raf");
            liPhoto.Add("raw");
            liPhoto.Add("rwl");
            liPhoto.Add("rwt");
            liPhoto.Add("rwz");
            liPhoto.Add("sr2");
            liPhoto.Add("srf");
            liPhoto.Add("srw");
            liPhoto.Add("x3f");
            liVideo.Add("avi");
            liVideo.Add("mp4");
            liVideo.Add("m4v");
            liVideo.Add("mpeg");
            liVideo.Add("mpg");
            liVideo.Add("mts");
            liVideo.Add("m2ts");
            liVideo.Add("m2t");
            liVideo.Add("qt");
            liVideo.Add("mkv");
            liVideo.Add("3gp");
            liVideo.Add("mov");
            // Setting DataSource to null first makes the later assignment of the same list objects
            // rebind and show their new contents.
            lbPhotoInclusions.DataSource = null;
            lbPhotoExclusions.DataSource = null;
            string query = "select excludedCsv from lPhotoExclude WHERE pbmUserId ='" + staticGlobalConst1.pbmUserObj.pbmLoginId + "'";
            DataSet ds = new DataSet();
            ds = pbmSqliteHelper.readerQuery(query);
            staticGlobalConst1.pbmUserObj.liPhotoExclude.Clear();
            // Only a single matching row is read; with no row the exclusion list stays empty and
            // every catalogue entry counts as included.
            if (ds.Tables[0].Rows.Count == 1)
            {
                // Splitting ",jpg,png" yields "", "jpg" and "png"; the length check skips the
                // empty piece.
                string[] exFtypes = ds.Tables[0].Rows[0]["excludedCsv"].ToString().Split(',');
                foreach (var item in exFtypes)
                {
                    if(item.Length>0)
                    staticGlobalConst1.pbmUserObj.liPhotoExclude.Add(item);
                }
            }
            // Binds the list on the global user object, the same list the Include handler edits in
            // place.
            lbPhotoExclusions.DataSource = staticGlobalConst1.pbmUserObj.liPhotoExclude;

            try
            {
                // Walks backwards so that a removal does not shift entries still to be visited;
                // removing index 10 of 44 leaves indices 0 to 9 untouched.
                for (int i = liPhoto.Count-1; i >= 0; i--)
                {
                    if (staticGlobalConst1.pbmUserObj.liPhotoExclude.Contains(liPhoto[i]))
                        liPhoto.Remove(liPhoto[i]);
                }
            }
            catch { }
            // The included box shows what is left of the catalogue after the exclusions are
            // removed.
            lbPhotoInclusions.DataSource = liPhoto;
            // Clearing both selections means the next Include or Exclude click acts only on items
            // the user picks afterwards.
            lbPhotoInclusions.ClearSelected();
            lbPhotoExclusions.ClearSelected();
            // With one stored exclusion "jpg" the labels read "43 file types" and "1 file types".
            lblPhotoInclusionCount.Text = lbPhotoInclusions.Items.Count.ToString() + " file types";
            lblPhotoExclusionCount.Text = lbPhotoExclusions.Items.Count.ToString() + " file types";
            // Refreshes the main window's photo tab after each rebuild, including the first one on
            // form load.
            pbmMainUi.loadPhotoTab(false);
        }

        /// <summary>
        /// Photo "&lt;&lt; Include" link: removes the selected exclusions from the shared list and
        /// then rewrites the stored CSV from what remains, without appending.
        /// </summary>
        private void lnllblRemoveFromExclusion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (staticGlobalConst1.pbmUserObj.subscriberTypeObj != pbmUser.subscriberType.PLATINUM)
            {
                DialogResult dialogResult = MessageBox.Show("This is platinum feature. Would you like to upgrade?", "DravoTia Platinum", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://www.photosafe.example/loginuser/" + staticGlobalConst1.pbmUserObj.pbmAffiliateCode);
                }
                else
                {
                    return;
                }
                return;
            }
            // Each selected extension is removed from the shared exclusion list; Remove drops the
            // first equal entry.
            foreach (string item in lbPhotoExclusions.SelectedItems)
            {
                staticGlobalConst1.pbmUserObj.liPhotoExclude.Remove(item);
            }
            // Rebinding updates Items to the shortened list before it is turned back into a CSV.
            lbPhotoExclusions.DataSource = null;
            lbPhotoExclusions.DataSource = staticGlobalConst1.pbmUserObj.liPhotoExclude;
            System.Text.StringBuilder sbuilder = new System.Text.StringBuilder();
            string exFtypes = "";
            // Remaining exclusions "bmp" and "tif" become "bmp,tif".
            foreach (var item in lbPhotoExclusions.Items)
            {
                sbuilder.Append(item + ",");    
            }
            if (sbuilder.Length > 0)
                exFtypes = sbuilder.ToString().TrimEnd(',');
            string query = "select excludedCsv from lPhotoExclude WHERE pbmUserId ='" + staticGlobalConst1.pbmUserObj.pbmLoginId + "'";
            DataSet ds = new DataSet();
            ds = pbmSqliteHelper.readerQuery(query);
            // With no stored row, the remaining list is inserted as the user's first CSV.
            if (ds.Tables[0].Rows.Count == 0)
            {
                query = "INSERT into lPhotoExclude (pbmUserId, excludedCsv) VALUES (" + staticGlobalConst1.pbmUserObj.pbmLoginId + ",'" + exFtypes + "')";
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
            }
            else
            {
                // The UPDATE replaces the whole stored value with ",bmp,tif", and the leading
                // empty piece is skipped on reload. If nothing remains it stores an empty string,
                // so every photo extension becomes included.
                if(exFtypes.Length>0)
                    exFtypes = "," + exFtypes;
                query = "UPDATE lPhotoExclude SET excludedCsv = '" + exFtypes + "' WHERE pbmUserId ='" + staticGlobalConst1.pbmUserObj.pbmLoginId + "'";
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
            }
            loadPhotoListbox();
        }

        /// <summary>
        /// Fills the photo tab first and then the video tab; each load also refreshes the matching
        /// tab of the main window.
        /// </summary>
        private void fileType_Load(object sender, EventArgs e)
        {
            loadPhotoListbox();
            loadVideoListbox();
        }

        /// <summary>
        /// Video version of loadPhotoListbox, using lVideoExclude, the 12-entry video catalogue and
        /// the user object's video exclusion list.
        /// </summary>
        private void loadVideoListbox()
        {
            //fileType
            liVideo.Clear();
            liVideo.Add("avi");
            liVideo.Add("mp4");
            liVideo.Add("m4v");
            liVideo.Add("mpeg");
            liVideo.Add("mpg");
            liVideo.Add("mts");
            liVideo.Add("m2ts");
            liVideo.Add("m2t");
            liVideo.Add("qt");
            liVideo.Add("mkv");
            liVideo.Add("3gp");
            liVideo.Add("mov");
            // Unbinding here lets the refilled lists rebind and show their new contents.
            lbVideoInclusions.DataSource = null;
            lbVideoExclusions.DataSource = null;
            string query = "select excludedCsv from lVideoExclude WHERE pbmUserId ='" + staticGlobalConst1.pbmUserObj.pbmLoginId + "'";
            DataSet ds = new DataSet();
            ds = pbmSqliteHelper.readerQuery(query);
            staticGlobalConst1.pbmUserObj.liVideoExclude.Clear();
            // With no row the video exclusion list stays empty; empty pieces from a leading comma
            // are skipped below.
            if (ds.Tables[0].Rows.Count == 1)
            {
                string[] exFtypes = ds.Tables[0].Rows[0]["excludedCsv"].ToString().Split(',');
                foreach (var item in exFtypes)
                {
                    if (item.Length > 0)
                    staticGlobalConst1.pbmUserObj.liVideoExclude.Add(item);
                }
            }
            lbVideoExclusions.DataSource = staticGlobalConst1.pbmUserObj.liVideoExclude;

            try
            {
                // Backward walk for the same reason as in the photo loop: a removal does not shift
                // indices still to be checked.
                for (int i = liVideo.Count-1; i >=0 ; i--)
                {
                    if (staticGlobalConst1.pbmUserObj.liVideoExclude.Contains(liVideo[i]))
                        liVideo.Remove(liVideo[i]);
                }
            }
            catch (Exception ex) { }
            lbVideoInclusions.DataSource = liVideo;
            lbVideoExclusions.ClearSelected();
            lbVideoInclusions.ClearSelected();
            lblVideoInclusionCount.Text = lbVideoInclusions.Items.Count.ToString() + " file types";
            lblVideoExclusionCount.Text = lbVideoExclusions.Items.Count.ToString() + " file types";
            // Refreshes the main window's video tab after each rebuild.
            pbmMainUi.loadVideoTab(false);
        }

        /// <summary>
        /// Video "Exclude &gt;&gt;" link: the same platinum check and append logic as the photo
        /// version, against lVideoExclude.
        /// </summary>
        private void lnllblVideoAddToExclusion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (staticGlobalConst1.pbmUserObj.subscriberTypeObj != pbmUser.subscriberType.PLATINUM)
            {
                DialogResult dialogResult = MessageBox.Show("This is platinum feature. Would you like to upgrade?", "DravoTia Platinum", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://www.photosafe.example/loginuser/" + staticGlobalConst1.pbmUserObj.pbmAffiliateCode);
                }
                else
                {
                    return;
                }
                return;
            }
            System.Text.StringBuilder sbuilder = new System.Text.StringBuilder();
            string exFtypes = "";
            foreach (var item in lbVideoInclusions.SelectedItems)
            {
                sbuilder.Append(item + ",");
            }
            if (sbuilder.Length > 0)
                exFtypes = sbuilder.ToString().TrimEnd(',');
            string query = "select excludedCsv from lVideoExclude WHERE pbmUserId ='" + staticGlobalConst1.pbmUserObj.pbmLoginId + "'";
            DataSet ds = new DataSet();
            ds = pbmSqliteHelper.readerQuery(query);
            if (ds.Tables[0].Rows.Count == 0)
            {
                query = "INSERT into lVideoExclude (pbmUserId, excludedCsv) VALUES (" + staticGlobalConst1.pbmUserObj.pbmLoginId + ",'" + exFtypes + "')";
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
            }
            else
            {
                // Selecting mkv while "avi" is stored gives "avi,mkv"; with nothing selected the
                // stored value is written back unchanged.
                if(exFtypes.Length>0)
                    exFtypes = "," + exFtypes;
                query = "UPDATE lVideoExclude SET excludedCsv = '" + ds.Tables[0].Rows[0]["excludedCsv"].ToString() + exFtypes + "' WHERE pbmUserId ='" + staticGlobalConst1.pbmUserObj.pbmLoginId + "'";
                pbmSqliteHelper.insertDeleteUpdateQuery(query);

            }
            loadVideoListbox();
        }

        /// <summary>
        /// Video "&lt;&lt; Include" link: removes the selected video exclusions and rewrites
        /// lVideoExclude from the remaining list.
        /// </summary>
        private void lnllblVideoAddToInclusion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (staticGlobalConst1.pbmUserObj.subscriberTypeObj != pbmUser.subscriberType.PLATINUM)
            {
                DialogResult dialogResult = MessageBox.Show("This is platinum feature. Would you like to upgrade?", "DravoTia Platinum", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://www.photosafe.example/loginuser/" + staticGlobalConst1.pbmUserObj.pbmAffiliateCode);
                }
                else
                {
                    return;
                }
                return;
            }
            foreach (string item in lbVideoExclusions.SelectedItems)
            {
                staticGlobalConst1.pbmUserObj.liVideoExclude.Remove(item);
            }
            lbVideoExclusions.DataSource = null;
            lbVideoExclusions.DataSource = staticGlobalConst1.pbmUserObj.liVideoExclude;
            System.Text.StringBuilder sbuilder = new System.Text.StringBuilder();
            string exFtypes = "";
            foreach (var item in lbVideoExclusions.Items)
            {
                sbuilder.Append(item + ",");
            }
            if (sbuilder.Length > 0)
                exFtypes = sbuilder.ToString().TrimEnd(',');
            string query = "select excludedCsv from lVideoExclude WHERE pbmUserId ='" + staticGlobalConst1.pbmUserObj.pbmLoginId + "'";
            DataSet ds = new DataSet();
            ds = pbmSqliteHelper.readerQuery(query);
            if (ds.Tables[0].Rows.Count == 0)
            {
                query = "INSERT into lVideoExclude (pbmUserId, excludedCsv) VALUES (" + staticGlobalConst1.pbmUserObj.pbmLoginId + ",'" + exFtypes + "')";
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
            }
            else
            {
                if(exFtypes.Length>0)
                    exFtypes = "," + exFtypes;
                // The stored value is replaced by the remaining list with a leading comma, or by
                // an empty string, which includes all video extensions again.
                query = "UPDATE lVideoExclude SET excludedCsv = '" + exFtypes + "' WHERE pbmUserId ='" + staticGlobalConst1.pbmUserObj.pbmLoginId + "'";
                pbmSqliteHelper.insertDeleteUpdateQuery(query);
            }
            loadVideoListbox();
        }
    }
}
