namespace Dravotia
{
    partial class folderAddUc
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblFolderName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ttFullPath = new System.Windows.Forms.ToolTip(this.components);
            this.ttRemove = new System.Windows.Forms.ToolTip(this.components);
            this.pbRemoveFolder = new System.Windows.Forms.PictureBox();
            this.cmbxFolder = new System.Windows.Forms.ComboBox();
            this.chkbxFlickr = new System.Windows.Forms.CheckBox();
            this.chkbxPicasa = new System.Windows.Forms.CheckBox();
            this.chkbxSmugmug = new System.Windows.Forms.CheckBox();
            this.chkbxSkydrive = new System.Windows.Forms.CheckBox();
            this.pbFolder = new System.Windows.Forms.PictureBox();
            this.chkbxDropbox = new System.Windows.Forms.CheckBox();
            this.chkbxBox = new System.Windows.Forms.CheckBox();
            this.chkbxFacebook = new System.Windows.Forms.CheckBox();
            this.bgwUpdateSelection = new System.ComponentModel.BackgroundWorker();
            this.bgwRemove = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoveFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFolder)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFolderName
            // 
            this.lblFolderName.AutoEllipsis = true;
            this.lblFolderName.BackColor = System.Drawing.Color.White;
            this.lblFolderName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblFolderName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblFolderName.Location = new System.Drawing.Point(19, 5);
            this.lblFolderName.Margin = new System.Windows.Forms.Padding(0);
            this.lblFolderName.MaximumSize = new System.Drawing.Size(160, 15);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(125, 15);
            this.lblFolderName.TabIndex = 3;
            this.lblFolderName.Text = "label1";
            this.lblFolderName.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.lblFolderName.Click += new System.EventHandler(this.lblFolderName_Click);
            this.lblFolderName.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 1);
            this.panel1.TabIndex = 6;
            // 
            // pbRemoveFolder
            // 
            this.pbRemoveFolder.Image = global::Dravotia.Properties.Resources.cross_icon;
            this.pbRemoveFolder.Location = new System.Drawing.Point(465, 6);
            this.pbRemoveFolder.Margin = new System.Windows.Forms.Padding(0);
            this.pbRemoveFolder.Name = "pbRemoveFolder";
            this.pbRemoveFolder.Size = new System.Drawing.Size(11, 12);
            this.pbRemoveFolder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbRemoveFolder.TabIndex = 4;
            this.pbRemoveFolder.TabStop = false;
            this.ttRemove.SetToolTip(this.pbRemoveFolder, "Remove folder");
            this.pbRemoveFolder.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbRemoveFolder.Click += new System.EventHandler(this.pbRemoveFolder_Click);
            this.pbRemoveFolder.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // cmbxFolder
            // 
            this.cmbxFolder.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.cmbxFolder.FormattingEnabled = true;
            this.cmbxFolder.Location = new System.Drawing.Point(154, 1);
            this.cmbxFolder.Margin = new System.Windows.Forms.Padding(0);
            this.cmbxFolder.Name = "cmbxFolder";
            this.cmbxFolder.Size = new System.Drawing.Size(106, 22);
            this.cmbxFolder.TabIndex = 7;
            // 
            // chkbxFlickr
            // 
            this.chkbxFlickr.AutoSize = true;
            this.chkbxFlickr.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.chkbxFlickr.Location = new System.Drawing.Point(272, 6);
            this.chkbxFlickr.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxFlickr.Name = "chkbxFlickr";
            this.chkbxFlickr.Size = new System.Drawing.Size(15, 14);
            this.chkbxFlickr.TabIndex = 8;
            this.chkbxFlickr.UseVisualStyleBackColor = true;
            // 
            // chkbxPicasa
            // 
            this.chkbxPicasa.AutoSize = true;
            this.chkbxPicasa.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.chkbxPicasa.Location = new System.Drawing.Point(301, 6);
            this.chkbxPicasa.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxPicasa.Name = "chkbxPicasa";
            this.chkbxPicasa.Size = new System.Drawing.Size(15, 14);
            this.chkbxPicasa.TabIndex = 9;
            this.chkbxPicasa.UseVisualStyleBackColor = true;
            // 
            // chkbxSmugmug
            // 
            this.chkbxSmugmug.AutoSize = true;
            this.chkbxSmugmug.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.chkbxSmugmug.Location = new System.Drawing.Point(330, 6);
            this.chkbxSmugmug.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxSmugmug.Name = "chkbxSmugmug";
            this.chkbxSmugmug.Size = new System.Drawing.Size(15, 14);
            this.chkbxSmugmug.TabIndex = 10;
            this.chkbxSmugmug.UseVisualStyleBackColor = true;
            // 
            // chkbxSkydrive
            // 
            this.chkbxSkydrive.AutoSize = true;
            this.chkbxSkydrive.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.chkbxSkydrive.Location = new System.Drawing.Point(359, 6);
            this.chkbxSkydrive.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxSkydrive.Name = "chkbxSkydrive";
            this.chkbxSkydrive.Size = new System.Drawing.Size(15, 14);
            this.chkbxSkydrive.TabIndex = 11;
            this.chkbxSkydrive.UseVisualStyleBackColor = true;
            // 
            // pbFolder
            // 
            this.pbFolder.Image = global::Dravotia.Properties.Resources.folder;
            this.pbFolder.Location = new System.Drawing.Point(3, 8);
            this.pbFolder.Margin = new System.Windows.Forms.Padding(0);
            this.pbFolder.Name = "pbFolder";
            this.pbFolder.Size = new System.Drawing.Size(13, 11);
            this.pbFolder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFolder.TabIndex = 5;
            this.pbFolder.TabStop = false;
            // 
            // chkbxDropbox
            // 
            this.chkbxDropbox.AutoSize = true;
            this.chkbxDropbox.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.chkbxDropbox.Location = new System.Drawing.Point(388, 6);
            this.chkbxDropbox.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxDropbox.Name = "chkbxDropbox";
            this.chkbxDropbox.Size = new System.Drawing.Size(15, 14);
            this.chkbxDropbox.TabIndex = 12;
            this.chkbxDropbox.UseVisualStyleBackColor = true;
            // 
            // chkbxBox
            // 
            this.chkbxBox.AutoSize = true;
            this.chkbxBox.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.chkbxBox.Location = new System.Drawing.Point(417, 6);
            this.chkbxBox.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxBox.Name = "chkbxBox";
            this.chkbxBox.Size = new System.Drawing.Size(15, 14);
            this.chkbxBox.TabIndex = 13;
            this.chkbxBox.UseVisualStyleBackColor = true;
            // 
            // chkbxFacebook
            // 
            this.chkbxFacebook.AutoSize = true;
            this.chkbxFacebook.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.chkbxFacebook.Location = new System.Drawing.Point(444, 6);
            this.chkbxFacebook.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxFacebook.Name = "chkbxFacebook";
            this.chkbxFacebook.Size = new System.Drawing.Size(15, 14);
            this.chkbxFacebook.TabIndex = 14;
            this.chkbxFacebook.UseVisualStyleBackColor = true;
            // 
            // bgwUpdateSelection
            // 
            this.bgwUpdateSelection.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUpdateSelection_DoWork);
            // 
            // bgwRemove
            // 
            this.bgwRemove.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRemove_DoWork);
            // 
            // folderAddUc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkbxFacebook);
            this.Controls.Add(this.chkbxBox);
            this.Controls.Add(this.chkbxDropbox);
            this.Controls.Add(this.chkbxSkydrive);
            this.Controls.Add(this.chkbxSmugmug);
            this.Controls.Add(this.chkbxPicasa);
            this.Controls.Add(this.chkbxFlickr);
            this.Controls.Add(this.cmbxFolder);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pbFolder);
            this.Controls.Add(this.pbRemoveFolder);
            this.Controls.Add(this.lblFolderName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "folderAddUc";
            this.Size = new System.Drawing.Size(480, 29);
            ((System.ComponentModel.ISupportInitialize)(this.pbRemoveFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFolder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.PictureBox pbFolder;
        public System.Windows.Forms.PictureBox pbRemoveFolder;
        private System.Windows.Forms.Label lblFolderName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip ttFullPath;
        private System.Windows.Forms.ToolTip ttRemove;
        private System.Windows.Forms.ComboBox cmbxFolder;
        public System.Windows.Forms.CheckBox chkbxFlickr;
        public System.Windows.Forms.CheckBox chkbxPicasa;
        public System.Windows.Forms.CheckBox chkbxSmugmug;
        public System.Windows.Forms.CheckBox chkbxSkydrive;
        public System.Windows.Forms.CheckBox chkbxDropbox;
        public System.Windows.Forms.CheckBox chkbxBox;
        public System.Windows.Forms.CheckBox chkbxFacebook;
        private System.ComponentModel.BackgroundWorker bgwUpdateSelection;
        private System.ComponentModel.BackgroundWorker bgwRemove;
    }
}
