using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using DravoTia;
using Mono.Data.Sqlite;

namespace ObreNex
{
    /// <summary>
    /// One row of the dedupe tab (the WinForms twin of the Mac NSUcPbmDedupeController): an
    /// online account (accountType FLICKR/PICASA/SMUGMUG/FACEBOOK, with its dedupe check box) or
    /// a dedupe folder (accountType "", name = the folder path). getDedupeStatusMessage fills
    /// lblName and lblUsername.
    /// </summary>
    public class ucPbmDedupe : UserControl
    {
        public string accountType = "";
        public string name = "";
        public Label lblName = new Label();
        public Label lblUsername = new Label();
        private Label lblAccount = new Label();
        private CheckBox chkbxDedupeEnableDisable = new CheckBox();
        private DravotiaMainUi pbmMain;
        private BackgroundWorker bgwEnableDisable = new BackgroundWorker();

        public ucPbmDedupe(string accountNameL, string accountTypeL, DravotiaMainUi pbmMainL)
        {
            name = accountNameL;
            accountType = accountTypeL;
            pbmMain = pbmMainL;
            lblAccount.Text = accountNameL;
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            foreach (Control c in new Control[] { chkbxDedupeEnableDisable, lblAccount, lblName, lblUsername })
            {
                c.AutoSize = true;
                flp.Controls.Add(c);
            }
            chkbxDedupeEnableDisable.Visible = accountType != "";
            Controls.Add(flp);
            Width = 600;
            Height = 26;
            chkbxDedupeEnableDisable.CheckedChanged += chkbxDedupeEnableDisable_CheckedChanged;
            bgwEnableDisable.DoWork += bgwEnableDisable_DoWork;
        }

        /// <summary>
        /// Shows the stored dedupe flag without writing it back.
        /// </summary>
        public void addRemoveCheckBoxValue(bool value)
        {
            chkbxDedupeEnableDisable.CheckedChanged -= chkbxDedupeEnableDisable_CheckedChanged;
            chkbxDedupeEnableDisable.Checked = value;
            chkbxDedupeEnableDisable.CheckedChanged += chkbxDedupeEnableDisable_CheckedChanged;
        }

        void chkbxDedupeEnableDisable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!bgwEnableDisable.IsBusy)
                    bgwEnableDisable.RunWorkerAsync(chkbxDedupeEnableDisable.Checked);
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Stores the account's dedupe flag (pbmIndividualSetting.&lt;type&gt;Dedupe) and refreshes
        /// the counts. An account that is not signed in cannot be selected: the box is cleared
        /// and the flag stored as off.
        /// </summary>
        void bgwEnableDisable_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                bool enabled = (bool)e.Argument;
                bool loggedIn = utilityFn.getDefaultActLoggedOrNot(accountType);
                if (!loggedIn)
                {
                    MessageBox.Show("You need to log in to <" + accountType + ">  before you can select it.");
                    Invoke((MethodInvoker)delegate { addRemoveCheckBoxValue(false); });
                    enabled = false;
                }
                string query = "update pbmIndividualSetting SET " + accountType.ToLower() + "Dedupe = @value WHERE pbmLoginId = @loginId";
                pbmSqliteHelper.insertDeleteUpdateQuery(query, new SqliteParameter("@value", enabled ? "1" : "0"), new SqliteParameter("@loginId", staticGlobalConst.pbmUserObj.pbmLoginId.ToString()));
                switch (accountType)
                {
                    case "FLICKR": staticGlobalConst.pbmUserObj.flickrDedupe = enabled; break;
                    case "PICASA": staticGlobalConst.pbmUserObj.picasaDedupe = enabled; break;
                    case "SMUGMUG": staticGlobalConst.pbmUserObj.smugmugDedupe = enabled; break;
                    case "FACEBOOK": staticGlobalConst.pbmUserObj.facebookDedupe = enabled; break;
                }
                if (loggedIn)
                {
                    pbmMain.getDedupeStatusMessage(true);
                    // Further clicks are ignored for a moment while the worker stays busy.
                    Thread.Sleep(3000);
                }
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
        }
    }
}
