/*
 * Builds a dialog of check boxes, one per online source service, and saves the ticked state to the
 * lPathPhoto table. The constructor enables a box only when a default token exists for its
 * service, and ticks it when a matching ACCOUNT row already exists. Save starts a background
 * worker. The worker walks the boxes, and for each one marshals to the UI thread to insert or
 * delete the row. It then reloads the main window's migrate tab, records an activity and closes
 * the dialog.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DravoTia;
using DravoTia.belsaRen;
using Mono.Data.Sqlite;

namespace ObreNex
{
    /// <summary>
    /// The source-accounts dialog (the WinForms twin of the Mac NS_SourceAccountsController):
    /// one check box per online source service, enabled when a default account of that service
    /// is signed in and ticked when the service is already a source (an ACCOUNT row in
    /// lPathPhoto). Save adds or removes the rows and reloads the migrate tab.
    /// </summary>
    public class dedupeSourceAccounts : Form
    {
        /// <summary>
        /// Main window, kept so the worker can reload its migrate tab after saving.
        /// </summary>
        private DravotiaMainUi frmDravotia;
        private BackgroundWorker bgwAssociateAccount = new BackgroundWorker();
        /// <summary>
        /// The box texts double as the lPathPhoto fullPath value and as the service key passed to
        /// the token and default-account helpers, so they must stay upper case.
        /// </summary>
        private CheckBox[] chkbxAccounts;

        public dedupeSourceAccounts(DravotiaMainUi frmDravotiaL)
        {
            frmDravotia = frmDravotiaL;
            Text = "Source Accounts";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            chkbxAccounts = new[] { "FLICKR", "PICASA", "SMUGMUG", "FACEBOOK", "FOURSQUARE", "INSTAGRAM", "PHOTOBUCKET" }
                .Select(t => new CheckBox { Text = t, AutoSize = true }).ToArray();
            flp.Controls.AddRange(chkbxAccounts);
            Button btnSave = new Button { Text = "Save" };
            btnSave.Click += btnSave_Click;
            flp.Controls.Add(btnSave);
            Controls.Add(flp);
            ClientSize = new System.Drawing.Size(220, 230);
            // Runs once at construction, so the enabled state reflects the tokens present when the
            // dialog opened.
            foreach (CheckBox chkbx in chkbxAccounts)
                setCheckboxEnabledDisabled(utilityFn.liDefaultTokenSearch(chkbx.Text), chkbx);
            bgwAssociateAccount.DoWork += bgwAssociateAccount_DoWork;
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // RunWorkerAsync throws InvalidOperationException if a save is still running, so a
                // second click during a save is only logged.
                bgwAssociateAccount.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // Logs the message, the full exception text and the stack trace, joined with " >
                // ".
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        void setCheckboxEnabledDisabled(TokenCl LiTc, CheckBox chkbx)
        {
            try
            {
                // A null token means no default account, so the box is disabled and left unticked.
                chkbx.Enabled = LiTc != null;
                if (LiTc != null)
                {
                    string strQuery = "select count(lPathPhotoId) from lPathPhoto where fullPath = @fullPath AND pbmUserId = @userId AND photoOrVideo = '1'";
                    // The box is ticked when at least one row matches this service name, the
                    // current user and photoOrVideo '1'. For example, a count of 2 ticks it and a
                    // count of 0 clears it.
                    chkbx.Checked = Convert.ToInt16(pbmSqliteHelper.scalarQuery(strQuery, new SqliteParameter("@fullPath", chkbx.Text), new SqliteParameter("@userId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString()))) != 0;
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        // A source account never uploads into its own service.
        static bool uploadTarget(string accountType, string source)
        {
            // For example, with source "PICASA", accountType "PICASA" returns false without
            // checking the login. With accountType "FLICKR", it returns true only if a default
            // Flickr account is logged in.
            return source.ToUpper() != accountType && utilityFn.getDefaultActLoggedOrNot(accountType);
        }

        void AddDeleteSourceAct(CheckBox chkbx)
        {
            try
            {
                // DoWork runs off the UI thread, so the box state is read and the database is
                // written on the UI thread. Invoke blocks the worker until each box is done.
                Invoke((MethodInvoker)delegate
                {
                    // Services without a token are left untouched, so their existing rows are
                    // neither added nor removed.
                    if (!chkbx.Enabled)
                        return;
                    string source = chkbx.Text;
                    if (chkbx.Checked)
                    {
                        // Upload flags are computed for nine services, including ones with no box
                        // here. The only flag forced false is for the source's own service.
                        utilityFn.addNewLpathPhoto(staticGlobalConst.pbmUserObj.pbmLoginId, source, source, false, "ACCOUNT", false,
                            uploadTarget("FLICKR", source), uploadTarget("PICASA", source), uploadTarget("SMUGMUG", source),
                            uploadTarget("SKYDRIVE", source), uploadTarget("DROPBOX", source), uploadTarget("BOX", source),
                            uploadTarget("FACEBOOK", source), uploadTarget("GOOGLEDRIVE", source), true, true, uploadTarget("PHOTOBUCKET", source));
                        staticGlobalConst.pbmUserObj.insertIntoPbmMigrate(utilityFn.getAccountTypeNotCapital(utilityFn.liDefaultTokenSearch(source)), false, utilityFn.getDefaultUserName(source), utilityFn.getDefaultUserId(source));
                    }
                    else
                    {
                        // Deletes every matching row for this service and user, with the same
                        // filter the constructor uses to tick the box.
                        string strQueryDelete = "delete FROM lPathPhoto WHERE pbmUserId = @userId AND fullPath = @fullPath AND photoOrVideo = '1'";
                        pbmSqliteHelper.insertDeleteUpdateQuery(strQueryDelete, new SqliteParameter("@userId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString()), new SqliteParameter("@fullPath", source));
                    }
                });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        void bgwAssociateAccount_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // An exception escaping one box stops the loop, and the later boxes, reload and
                // close are skipped. The dialog then stays open.
                foreach (CheckBox chkbx in chkbxAccounts)
                    AddDeleteSourceAct(chkbx);
                frmDravotia.loadMigrateTab(true);
                pbmActivity.insertActivity("source account added");
                // Close must run on the UI thread, hence the Invoke from the worker.
                Invoke((MethodInvoker)delegate { Close(); });
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }
    }
}
