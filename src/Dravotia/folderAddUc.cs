/*
 * Shows one watched folder or linked account as a row: its name, an album choice and one checkbox
 * per upload service. It also keeps that row's semicolon-separated record in a list, which is
 * stored with BinaryFormatter in a file. The constructor parses the record and fills the controls,
 * and only then attaches one shared handler to all seven checkboxes and the combo box. On a
 * change, that handler rebuilds the record as it was before the change, replaces it in the stored
 * list, writes the list back and hands it to the owning frmDravotia. Removal runs on a background
 * worker that confirms on the UI thread, deletes the record, updates the form and disposes the
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Diagnostics;

namespace Dravotia
{
    public partial class folderAddUc : UserControl
    {
        /// <summary>
        /// The record string used to find this row in the stored list. The constructor sets it to
        /// the raw argument, and the change handler overwrites it with the record as it stood
        /// before the latest edit.
        /// </summary>
        private string fullDetail = "";
        /// <summary>
        /// Fields of the record split on ';': index 0 is the folder path or account name, 1 is the
        /// album choice, and 2 to 8 are the Flickr, Picasa, SmugMug, Skydrive, Dropbox, Box and
        /// Facebook flags in that order. The handlers add the logged-in user id as a tenth field
        /// when they rebuild the record.
        /// </summary>
        public string[] strArray;
        /// <summary>
        /// The file that holds the serialized List&lt;string&gt; of all row records. Both the
        /// change handler and the removal worker read it and rewrite it.
        /// </summary>
        FileInfo fiPathL;
        /// <summary>
        /// Kept for loggedDravoTiaUserId, which ends every rebuilt record. Login flags and the
        /// shared lPath are reached through FindForm instead.
        /// </summary>
        frmDravotia frmParent;
        // The folder or account this row shows, as loaded from lPathPhoto by the tab loaders.
        public DravoTia.pbmPath path;
        /// <summary>
        /// Exposes the name label so other code can read or change its text.
        /// </summary>
        public Label lblName { get { return lblFolderName; } }

        /// <summary>
        /// Shows how many of this folder's queued files the running upload has already tried,
        /// e.g. "Pictures (3/10)".
        /// </summary>
        public void findPhotoVideoRunningCount()
        {
            // photoOrVideo picks the queue: true means the photo list and false means the video
            // list.
            List<DravoTia.pbmFiles> queued = path.photoOrVideo ? DravoTia.staticGlobalConst.pbmUserObj.liFilesPhoto : DravoTia.staticGlobalConst.pbmUserObj.liFilesVideo;
            // A queued file belongs to this row when its full path begins with the row's path, so
            // files in subfolders are counted too.
            List<DravoTia.pbmFiles> mine = queued.Where(f => f.fullPath.StartsWith(path.fullPath)).ToList();
            // The text is rebuilt from the last path segment on every call, so repeated calls
            // replace the counts rather than append to them.
            lblFolderName.Text = strArray[0].Substring(strArray[0].LastIndexOf("\\") + 1) + " (" + mine.Count(f => f.uploadTryCount > 0) + "/" + mine.Count + ")";
        }
        /// <summary>
        /// path is one stored record, for example
        /// "C:\Users\Me\Pictures;DravoTia;True;False;False;False;False;False;False". fiPath is the
        /// record file and frm is the owning form.
        /// </summary>
        public folderAddUc(string name, string path, FileInfo fiPath,frmDravotia frm)
        {
            try
            {
                
                frmParent = frm;
                // Must run before any control is touched, because the designer method creates the
                // controls used below.
                InitializeComponent();
                fullDetail = path;
                // A record with fewer than nine fields makes the index reads below throw. The
                // catch then logs the error and leaves the row partly set up.
                strArray = path.Split(';');
                fiPathL = fiPath;
                // Shows only the text after the last backslash, so "C:\Users\Me\Pictures" becomes
                // "Pictures". An account name with no backslash is shown whole.
                lblFolderName.Text = strArray[0].Substring(strArray[0].LastIndexOf("\\") + 1);
                // The tooltip keeps the full path visible while the label shows only the last
                // segment.
                ttFullPath.SetToolTip(lblFolderName, strArray[0]);
                // Convert.ToBoolean accepts the "True"/"False" text that bool concatenation writes
                // back, so saved records round-trip.
                chkbxFlickr.Checked = Convert.ToBoolean(strArray[2]);
                chkbxPicasa.Checked = Convert.ToBoolean(strArray[3]);
                chkbxSmugmug.Checked = Convert.ToBoolean(strArray[4]);
                chkbxSkydrive.Checked = Convert.ToBoolean(strArray[5]);
                chkbxDropbox.Checked = Convert.ToBoolean(strArray[6]);
                chkbxBox.Checked = Convert.ToBoolean(strArray[7]);
                chkbxFacebook.Checked = Convert.ToBoolean(strArray[8]);
                // Item 0 is the folder's own name and item 1 is the fixed "DravoTia" album. The
                // handlers rely on this order when they rebuild the previous record.
                cmbxFolder.Items.Add(strArray[0].Substring(strArray[0].LastIndexOf("\\") + 1));
                cmbxFolder.Items.Add("DravoTia");
                // Any album name other than "DravoTia" selects the folder-name item. A stored
                // custom name is therefore shown as the folder name.
                if (strArray[1] != "DravoTia")
                    cmbxFolder.SelectedIndex = 0;
                else
                    cmbxFolder.SelectedIndex = 1;
                // Set after the items and selection, so the user can only pick one of the two
                // items and cannot type a custom album name.
                cmbxFolder.DropDownStyle = ComboBoxStyle.DropDownList;
                // A first field without a backslash names a linked account rather than a folder;
                // the three known names get their own icon.
                if (!strArray[0].Contains("\\"))
                {
                    if (strArray[0] == "foursquare")
                    {
                        pbFolder.Image = Properties.Resources.foursquare_icon16;
                    }
                    else if (strArray[0] == "facebook")
                     {
                        pbFolder.Image = Properties.Resources.facebook_icon16;
                        // A Facebook account row cannot be set to upload to Facebook, so its
                        // checkbox is locked in the state it was loaded with.
                        chkbxFacebook.Enabled = false;
                    }
                    else if (strArray[0] == "instagram")
                    {
                        pbFolder.Image = Properties.Resources.instagram;
                    }
                }
                // Handlers are attached only after the initial Checked values and the combo
                // selection are set. Attaching them earlier would run the save logic during
                // loading and rewrite the file with half-filled records.
                chkbxFlickr.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                chkbxPicasa.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                chkbxSmugmug.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                chkbxSkydrive.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                chkbxDropbox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                chkbxBox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                chkbxFacebook.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                cmbxFolder.SelectedValueChanged += chkbxFlickr_CheckStateChanged;
              
            }
            catch (Exception e)
            {
                // Constructor failures are shown to the user only when the debug flag is set, but
                // they are always written to the error log.
                if (frmDravotia.exceptionFlag) MessageBox.Show(e.ToString());
                frmDravotia.writeErrorlog(e);
            }
        }

        /// <summary>
        /// Wired as the remove icon's Click handler. It is also public so other code can call it;
        /// passing a null sender removes the row without asking.
        /// </summary>
        public void pbRemoveFolder_Click(object sender,EventArgs e)
        {
            try
            {
              // "silent" makes the worker skip the confirmation dialog. If the worker is still
              // busy from an earlier click, RunWorkerAsync throws InvalidOperationException, which
              // the catch logs.
              if(sender==null)
                bgwRemove.RunWorkerAsync("silent");
              else
                bgwRemove.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                if (frmDravotia.exceptionFlag) MessageBox.Show(ex.ToString());
                frmDravotia.writeErrorlog(ex);
            }
        }

       /// <summary>
       /// Sets the hand cursor on the whole user control while the name label or remove icon is
       /// hovered. Child controls show it because they do not set a cursor of their own.
       /// </summary>
       public  void MouseHoverHand(object sender, System.EventArgs e) 
        {
            try
            {
                Cursor = Cursors.Hand;
            }
            catch (Exception ex)
            {
                if (frmDravotia.exceptionFlag) MessageBox.Show(ex.ToString());
                frmDravotia.writeErrorlog(ex);
            }
        }


         /// <summary>
         /// Restores the default cursor that MouseHoverHand changed.
         /// </summary>
         private void MouseLeaveNoHand(object sender, System.EventArgs e) 
         {
             try
             {
                 Cursor = Cursors.Default;
             }
             catch (Exception ex)
             {
                 if (frmDravotia.exceptionFlag) MessageBox.Show(ex.ToString());
                 frmDravotia.writeErrorlog(ex);
             }
         }

         /// <summary>
         /// One handler for all seven checkboxes and the combo box. By the time it runs the new
         /// state is already applied, so each branch first rebuilds the previous record in order to
         /// find it in the stored list.
         /// </summary>
         private void chkbxFlickr_CheckStateChanged(object sender, EventArgs e)
         {
             try
             {
                 // Only checkboxes take this path. The combo box, the only other sender, falls
                 // through to the else branch.
                 if (sender.GetType() == chkbxFlickr.GetType())
                 {
                     switch (((CheckBox) sender).Name)
                     {
                         case "chkbxFlickr":
                             // Only a newly checked box is blocked when its service is not logged
                             // in; unchecking is always allowed. FindForm must return the hosting
                             // frmDravotia, otherwise the cast fails and the catch logs it.
                             if (!((frmDravotia) FindForm()).loggedInFlickr && chkbxFlickr.Checked)
                             {
                                 MessageBox.Show("Please login to Flickr to associate your account for uploading pictures.");
                                 // All handlers are detached before the box is reverted. Setting
                                 // Checked raises CheckStateChanged at once, and the reverted box
                                 // would re-enter this handler, pass the login test and rewrite
                                 // the file.
                                 chkbxFlickr.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 // Reverts the box, so the stored record and the on-screen state
                                 // stay as they were before the click.
                                 chkbxFlickr.Checked = !chkbxFlickr.Checked;
                                 // Reattached in the same order as above, so every control ends up
                                 // with exactly one subscription again.
                                 chkbxFlickr.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 // Returns before the file is read, so a blocked check leaves the
                                 // record file and the form's list untouched.
                                 return;
                             }
                             // Negating only the changed box gives the record as stored before the
                             // click. For example, checking Flickr on a row stored as
                             // "C:\Pics;Pics;False;False;False;False;False;False;False;7" has
                             // Checked = true now, and !Checked yields "False" again, so the
                             // string matches the stored entry.
                             fullDetail = strArray[0] + ";" + cmbxFolder.SelectedItem + ";" + Convert.ToBoolean(!chkbxFlickr.Checked) + ";"
                                + chkbxPicasa.Checked + ";"
                                + chkbxSmugmug.Checked + ";"
                                + chkbxSkydrive.Checked + ";"
                                + chkbxDropbox.Checked + ";"
                                + chkbxBox.Checked + ";"
                                + chkbxFacebook.Checked + ";"
                                + frmParent.loggedDravoTiaUserId;

                             break;
                         case "chkbxPicasa":
                             if (!((frmDravotia) FindForm()).loggedInPicassa && chkbxPicasa.Checked)
                             {
                                 MessageBox.Show("Please login to Picasa to associate your account for uploading pictures.");
                                 chkbxFlickr.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.Checked = !chkbxPicasa.Checked;
                                 chkbxFlickr.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 return;
                             }
                             // Same rebuild as the Flickr case, with only the Picasa field negated
                             // to recover the stored value.
                             fullDetail = strArray[0] + ";" + cmbxFolder.SelectedItem + ";" + chkbxFlickr.Checked + ";"
                                + Convert.ToBoolean(!chkbxPicasa.Checked) + ";"
                                + chkbxSmugmug.Checked + ";"
                                + chkbxSkydrive.Checked + ";"
                                + chkbxDropbox.Checked + ";"
                                + chkbxBox.Checked + ";"
                                + chkbxFacebook.Checked + ";"
                                + frmParent.loggedDravoTiaUserId;
                             break;
                         case "chkbxSmugmug":
                             if (!((frmDravotia) FindForm()).loggedInSmugmug && chkbxSmugmug.Checked)
                             {
                                 MessageBox.Show("Please login to SmugMug to associate your account for uploading pictures.");
                                 chkbxFlickr.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.Checked = !chkbxSmugmug.Checked;
                                 chkbxFlickr.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 return;
                             }
                             // Same rebuild with only the SmugMug field negated.
                             fullDetail = strArray[0] + ";" + cmbxFolder.SelectedItem + ";" + chkbxFlickr.Checked + ";"
                                + chkbxPicasa.Checked + ";"
                                + Convert.ToBoolean(!chkbxSmugmug.Checked) + ";"
                                + chkbxSkydrive.Checked + ";"
                                + chkbxDropbox.Checked + ";"
                                + chkbxBox.Checked + ";"
                                + chkbxFacebook.Checked + ";"
                                + frmParent.loggedDravoTiaUserId;

                             break;
                         case "chkbxSkydrive":
                             if (!((frmDravotia) FindForm()).loggedInSkydrive && chkbxSkydrive.Checked)
                             {
                                 MessageBox.Show("Please login to Skydrive to associate your account for uploading pictures.");
                                 chkbxFlickr.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.Checked = !chkbxSkydrive.Checked;
                                 chkbxFlickr.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 return;
                             }
                             // Same rebuild with only the Skydrive field negated.
                             fullDetail = strArray[0] + ";" + cmbxFolder.SelectedItem + ";" + chkbxFlickr.Checked + ";"
                                + chkbxPicasa.Checked + ";"
                                + chkbxSmugmug.Checked + ";"
                                + Convert.ToBoolean(!chkbxSkydrive.Checked) + ";"
                                + chkbxDropbox.Checked + ";"
                                + chkbxBox.Checked + ";"
                                + chkbxFacebook.Checked + ";"
                                + frmParent.loggedDravoTiaUserId;
                             break;
                         case "chkbxDropbox":
                             if (!((frmDravotia) FindForm()).loggedInDropbox && chkbxDropbox.Checked)
                             {
                                 MessageBox.Show("Please login to Dropbox to associate your account for uploading pictures.");
                                 chkbxFlickr.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.Checked = !chkbxDropbox.Checked;
                                 chkbxFlickr.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 return;
                             }
                             // Same rebuild with only the Dropbox field negated.
                             fullDetail = strArray[0] + ";" + cmbxFolder.SelectedItem + ";" + chkbxFlickr.Checked + ";"
                                + chkbxPicasa.Checked + ";"
                                + chkbxSmugmug.Checked + ";"
                                + chkbxSkydrive.Checked + ";"
                                + Convert.ToBoolean(!chkbxDropbox.Checked) + ";"
                                + chkbxBox.Checked + ";"
                                + chkbxFacebook.Checked + ";"
                                + frmParent.loggedDravoTiaUserId;
                             break;
                         case "chkbxBox":
                             if (!((frmDravotia) FindForm()).loggedInBox && chkbxBox.Checked)
                             {
                                 MessageBox.Show("Please login to Box to associate your account for uploading pictures.");
                                 chkbxFlickr.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxBox.Checked = !chkbxBox.Checked;
                                 chkbxFlickr.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 return;
                             }
                             // Same rebuild with only the Box field negated.
                             fullDetail = strArray[0] + ";" + cmbxFolder.SelectedItem + ";" + chkbxFlickr.Checked + ";"
                                + chkbxPicasa.Checked + ";"
                                + chkbxSmugmug.Checked + ";"
                                + chkbxSkydrive.Checked + ";"
                                + chkbxDropbox.Checked + ";"
                                + Convert.ToBoolean(!chkbxBox.Checked) + ";"
                                + chkbxFacebook.Checked + ";"
                                + frmParent.loggedDravoTiaUserId;
                             break;
                         case "chkbxFacebook":
                             if (!((frmDravotia) FindForm()).loggedInFacebook && chkbxFacebook.Checked)
                             {
                                 MessageBox.Show("Please login to Facebook to associate your account for uploading pictures.");
                                 chkbxFlickr.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged -= chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.Checked = !chkbxFacebook.Checked;
                                 chkbxFlickr.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxPicasa.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSmugmug.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxSkydrive.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxDropbox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxBox.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 chkbxFacebook.CheckStateChanged += chkbxFlickr_CheckStateChanged;
                                 return;
                             }
                             // Same rebuild with only the Facebook field negated.
                             fullDetail = strArray[0] + ";" + cmbxFolder.SelectedItem + ";" + chkbxFlickr.Checked + ";"
                                + chkbxPicasa.Checked + ";"
                                + chkbxSmugmug.Checked + ";"
                                + chkbxSkydrive.Checked + ";"
                                + chkbxDropbox.Checked + ";"
                                + chkbxBox.Checked + ";"
                                + Convert.ToBoolean(!chkbxFacebook.Checked) + ";"
                                + frmParent.loggedDravoTiaUserId;
                             break;
                     }
                 }
                 else
                 {
                     // The combo selection has already changed, so the other item is taken to
                     // rebuild the previous record. If the new selection is "DravoTia", the old
                     // value was the folder name at index 0, and the reverse holds for the else
                     // branch.
                     if (cmbxFolder.SelectedItem == "DravoTia")
                     {
                         // With two items, the previous album is index 0 when the new one is
                         // "DravoTia". The checkbox fields are taken as they are, because they did
                         // not change.
                         fullDetail = strArray[0] + ";" + cmbxFolder.Items[0] + ";" + chkbxFlickr.Checked + ";"
                                + chkbxPicasa.Checked + ";"
                                + chkbxSmugmug.Checked + ";"
                                + chkbxSkydrive.Checked + ";"
                                + chkbxDropbox.Checked + ";"
                                + chkbxBox.Checked + ";"
                                + chkbxFacebook.Checked + ";"
                                + frmParent.loggedDravoTiaUserId;
                     }
                     else
                     {
                         // The new selection is the folder name, so the previous album was item 1.
                         fullDetail = strArray[0] + ";" + cmbxFolder.Items[1] + ";" + chkbxFlickr.Checked + ";"
                                + chkbxPicasa.Checked + ";"
                                + chkbxSmugmug.Checked + ";"
                                + chkbxSkydrive.Checked + ";"
                                + chkbxDropbox.Checked + ";"
                                + chkbxBox.Checked + ";"
                                + chkbxFacebook.Checked + ";"
                                + frmParent.loggedDravoTiaUserId;
                     }
                 }
                 // Starts empty, so a missing or zero-length file leads to an empty list being
                 // handed to the form below.
                 List<String> lPath = new List<string>();
                 // FileInfo caches its state from when it was created or last refreshed.
                 // Refreshing makes Exists reflect writes made by other rows since then.
                 fiPathL.Refresh();
                 if (fiPathL.Exists)
                 {
                     FileStream fs = new FileStream((fiPathL).FullName, FileMode.Open, FileAccess.Read);
                     // A zero-length file is skipped, because BinaryFormatter cannot deserialize
                     // from an empty stream.
                     if (fs.Length > 0)
                     {
                         BinaryFormatter bf = new BinaryFormatter();
                         lPath = ((List<String>)bf.Deserialize(fs));
                     }
                     fs.Close();
                 }


                 // The old record must match exactly, including the logged-in user id. When it
                 // matches nothing, nothing is written and the form still receives the list as
                 // read.
                 if (lPath.Contains(fullDetail))
                 {
                     // The index is taken before Remove, so the new record goes back into the same
                     // slot and the list order is kept.
                     int i = lPath.IndexOf(fullDetail);
                     lPath.Remove(fullDetail);
                     // The replacement uses the current control states, in the same field order
                     // the constructor parses, with the user id appended.
                     lPath.Insert(i,strArray[0] + ";" + cmbxFolder.SelectedItem + ";" + chkbxFlickr.Checked + ";"
                               + chkbxPicasa.Checked + ";"
                               + chkbxSmugmug.Checked + ";"
                               + chkbxSkydrive.Checked + ";"
                               + chkbxDropbox.Checked + ";"
                               + chkbxBox.Checked + ";"
                               + chkbxFacebook.Checked + ";"
                               + frmParent.loggedDravoTiaUserId);
                     // The list is written from the start of the file, over the previous contents.
                     FileStream fs = new FileStream((fiPathL).FullName, FileMode.OpenOrCreate, FileAccess.Write);
                     BinaryFormatter bf = new BinaryFormatter();
                     
                     bf.Serialize(fs, lPath);
                     fs.Close();
                 }
                 ((frmDravotia)FindForm()).lPath = lPath;
                 ((frmDravotia)FindForm()).updateProgressBar();

             }
             catch (Exception ex)
             {
                 if (frmDravotia.exceptionFlag) MessageBox.Show(ex.ToString());
                 frmDravotia.writeErrorlog(ex);
             }
         }

        private void lblFolderName_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the path through the shell. Account rows hold a bare name such as
                // "facebook"; any failure from that is caught and logged.
                Process.Start(strArray[0]);
            }
            catch (Exception ex)
            {
                if (frmDravotia.exceptionFlag) MessageBox.Show(ex.ToString());
                frmDravotia.writeErrorlog(ex);
            }
        }

        private void bgwUpdateSelection_DoWork(object sender, DoWorkEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on a worker thread, so every use of a control or dialog below is marshalled to the
        /// UI thread with Invoke.
        /// </summary>
        private void bgwRemove_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                MethodInvoker m;
                DialogResult result = DialogResult.No;
                // A null argument means a user click, which asks for confirmation; the "silent"
                // argument skips straight to Yes.
                if (e.Argument == null)
                {
                    m = () =>
                    {
                        result = MessageBox.Show(this,"Do you want to remove this associated folder ?", "Remove folder", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    };
                    // Invoke blocks until the dialog closes, so result holds the user's answer
                    // before it is tested.
                    Invoke(m);
                }
                else
                    result = DialogResult.Yes;
                // Any answer other than Yes leaves the row and the file unchanged.
                if (result == DialogResult.No)
                    return;
               
                
                // The file is read on the worker thread, because reading it touches no control.
                List<String> lPathLocal = new List<string>();
                fiPathL.Refresh();
                if (fiPathL.Exists)
                {
                    // The same empty-file rule applies here as in the change handler: a
                    // zero-length file leaves the list empty.
                    FileStream fs = new FileStream((fiPathL).FullName, FileMode.Open, FileAccess.Read);
                    if (fs.Length > 0)
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        lPathLocal = ((List<String>)bf.Deserialize(fs));
                    }
                    fs.Close();
                }
                // The checkbox and combo values are read inside Invoke because controls belong to
                // the UI thread, so the lookup and the write run there too.
                m = () =>
                {
                    // The record is rebuilt from the current states. It matches the stored entry
                    // because every accepted change has already been written back in this format,
                    // including the user id.
                    if (lPathLocal.Contains(strArray[0] + ";" + cmbxFolder.SelectedItem + ";" + chkbxFlickr.Checked + ";"
                               + chkbxPicasa.Checked + ";"
                               + chkbxSmugmug.Checked + ";"
                               + chkbxSkydrive.Checked + ";"
                               + chkbxDropbox.Checked + ";"
                               + chkbxBox.Checked + ";"
                               + chkbxFacebook.Checked + ";"
                               + frmParent.loggedDravoTiaUserId))
                    {
                        lPathLocal.Remove(strArray[0] + ";" + cmbxFolder.SelectedItem + ";" + chkbxFlickr.Checked + ";"
                                + chkbxPicasa.Checked + ";"
                                + chkbxSmugmug.Checked + ";"
                                + chkbxSkydrive.Checked + ";"
                                + chkbxDropbox.Checked + ";"
                                + chkbxBox.Checked + ";"
                                + chkbxFacebook.Checked + ";"
                                + frmParent.loggedDravoTiaUserId);
                        // Writes the shortened list from the start of the file. When the record
                        // was not found, the file is not written.
                        FileStream fs = new FileStream((fiPathL).FullName, FileMode.OpenOrCreate, FileAccess.Write);
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Serialize(fs, lPathLocal);
                        fs.Close();
                        
                    }
                };
                // Runs the lookup and the write before the form update, so the list handed over
                // next reflects the removal.
                Invoke(m);

                // The form is updated while the row is still inside it, because FindForm cannot
                // reach the form once the control is disposed.
                m = () =>
                {
                    ((frmDravotia)FindForm()).lPath = lPathLocal;
                    ((frmDravotia)FindForm()).updateProgressBar();
                };
                Invoke(m);
                // Disposing removes the row from its parent, which is the step that takes it off
                // screen.
                m = () =>
                {
                    this.Dispose();
                };
                Invoke(m);
            }
            catch (Exception ex)
            {
                if (frmDravotia.exceptionFlag) MessageBox.Show(ex.ToString());
                frmDravotia.writeErrorlog(ex);
            }

        }
    }
}
