using System;
using System.Windows.Forms;
using DravoTia;

namespace ObreNex.common_forms
{
    /// <summary>
    /// Shown once, modally, to a PLATINUM user whose upload records (lUpload, lUploadFailed)
    /// still come from version 3.5 (migrated35_39 = '0'). OK takes the records over: they are
    /// flagged migrated35_39 = '1', so the dialog is not shown again.
    /// </summary>
    public class version35Migrate : Form
    {
        public version35Migrate()
        {
            Text = "DravoTia";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(380, 110);
            Controls.Add(new Label { Text = "Your backup records from DravoTia 3.5 will be taken over into this version.", Left = 12, Top = 12, Width = 356, Height = 40 });
            Button btnOk = new Button { Text = "OK", Left = 293, Top = 72 };
            btnOk.Click += btnOk_Click;
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                pbmSqliteHelper.insertDeleteUpdateQuery("update lUpload set migrated35_39 = '1' where migrated35_39 = '0' and isMigrate = '0' and isDedupe = '0'");
                pbmSqliteHelper.insertDeleteUpdateQuery("update lUploadFailed set migrated35_39 = '1' where migrated35_39 = '0'");
            }
            catch (Exception ex)
            {
                utilityFn.pushExeptionDataToLogentires(ex.Message + " > " + ex.ToString() + " > " + ex.StackTrace, ex);
            }
            Close();
        }
    }
}
