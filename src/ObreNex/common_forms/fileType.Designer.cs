namespace ObreNex.common_forms
{
    partial class fileType
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabPhoto = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPhotoExclusionCount = new System.Windows.Forms.Label();
            this.lblPhotoInclusionCount = new System.Windows.Forms.Label();
            this.lbPhotoExclusions = new System.Windows.Forms.ListBox();
            this.lbPhotoInclusions = new System.Windows.Forms.ListBox();
            this.lnllblPhotoAddToInclusions = new System.Windows.Forms.LinkLabel();
            this.lnllblPhotoAddToExclusion = new System.Windows.Forms.LinkLabel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblVideoExclusionCount = new System.Windows.Forms.Label();
            this.lblVideoInclusionCount = new System.Windows.Forms.Label();
            this.lbVideoExclusions = new System.Windows.Forms.ListBox();
            this.lbVideoInclusions = new System.Windows.Forms.ListBox();
            this.lnllblVideoAddToInclusion = new System.Windows.Forms.LinkLabel();
            this.lnllblVideoAddToExclusion = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPhoto.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPhoto
            // 
            this.tabPhoto.Controls.Add(this.tabPage1);
            this.tabPhoto.Controls.Add(this.tabPage2);
            this.tabPhoto.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabPhoto.Location = new System.Drawing.Point(21, 104);
            this.tabPhoto.Margin = new System.Windows.Forms.Padding(0);
            this.tabPhoto.Name = "tabPhoto";
            this.tabPhoto.SelectedIndex = 0;
            this.tabPhoto.Size = new System.Drawing.Size(316, 280);
            this.tabPhoto.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.lblPhotoExclusionCount);
            this.tabPage1.Controls.Add(this.lblPhotoInclusionCount);
            this.tabPage1.Controls.Add(this.lbPhotoExclusions);
            this.tabPage1.Controls.Add(this.lbPhotoInclusions);
            this.tabPage1.Controls.Add(this.lnllblPhotoAddToInclusions);
            this.tabPage1.Controls.Add(this.lnllblPhotoAddToExclusion);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(308, 253);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Photo";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(195, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "(Excluded)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(29, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "(Included)";
            // 
            // lblPhotoExclusionCount
            // 
            this.lblPhotoExclusionCount.AutoSize = true;
            this.lblPhotoExclusionCount.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhotoExclusionCount.Location = new System.Drawing.Point(195, 32);
            this.lblPhotoExclusionCount.Name = "lblPhotoExclusionCount";
            this.lblPhotoExclusionCount.Size = new System.Drawing.Size(44, 13);
            this.lblPhotoExclusionCount.TabIndex = 9;
            this.lblPhotoExclusionCount.Text = "label2";
            // 
            // lblPhotoInclusionCount
            // 
            this.lblPhotoInclusionCount.AutoSize = true;
            this.lblPhotoInclusionCount.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhotoInclusionCount.Location = new System.Drawing.Point(29, 32);
            this.lblPhotoInclusionCount.Name = "lblPhotoInclusionCount";
            this.lblPhotoInclusionCount.Size = new System.Drawing.Size(43, 13);
            this.lblPhotoInclusionCount.TabIndex = 8;
            this.lblPhotoInclusionCount.Text = "label1";
            // 
            // lbPhotoExclusions
            // 
            this.lbPhotoExclusions.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPhotoExclusions.FormattingEnabled = true;
            this.lbPhotoExclusions.ItemHeight = 14;
            this.lbPhotoExclusions.Location = new System.Drawing.Point(198, 48);
            this.lbPhotoExclusions.Name = "lbPhotoExclusions";
            this.lbPhotoExclusions.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbPhotoExclusions.Size = new System.Drawing.Size(75, 186);
            this.lbPhotoExclusions.TabIndex = 7;
            // 
            // lbPhotoInclusions
            // 
            this.lbPhotoInclusions.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbPhotoInclusions.FormattingEnabled = true;
            this.lbPhotoInclusions.ItemHeight = 14;
            this.lbPhotoInclusions.Location = new System.Drawing.Point(32, 48);
            this.lbPhotoInclusions.Name = "lbPhotoInclusions";
            this.lbPhotoInclusions.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbPhotoInclusions.Size = new System.Drawing.Size(75, 186);
            this.lbPhotoInclusions.TabIndex = 6;
            // 
            // lnllblPhotoAddToInclusions
            // 
            this.lnllblPhotoAddToInclusions.AutoSize = true;
            this.lnllblPhotoAddToInclusions.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnllblPhotoAddToInclusions.Location = new System.Drawing.Point(122, 145);
            this.lnllblPhotoAddToInclusions.Name = "lnllblPhotoAddToInclusions";
            this.lnllblPhotoAddToInclusions.Size = new System.Drawing.Size(63, 14);
            this.lnllblPhotoAddToInclusions.TabIndex = 4;
            this.lnllblPhotoAddToInclusions.TabStop = true;
            this.lnllblPhotoAddToInclusions.Text = "<< Include";
            this.lnllblPhotoAddToInclusions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnllblRemoveFromExclusion_LinkClicked);
            // 
            // lnllblPhotoAddToExclusion
            // 
            this.lnllblPhotoAddToExclusion.AutoSize = true;
            this.lnllblPhotoAddToExclusion.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnllblPhotoAddToExclusion.Location = new System.Drawing.Point(122, 118);
            this.lnllblPhotoAddToExclusion.Name = "lnllblPhotoAddToExclusion";
            this.lnllblPhotoAddToExclusion.Size = new System.Drawing.Size(66, 14);
            this.lnllblPhotoAddToExclusion.TabIndex = 3;
            this.lnllblPhotoAddToExclusion.TabStop = true;
            this.lnllblPhotoAddToExclusion.Text = "Exclude >>";
            this.lnllblPhotoAddToExclusion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnllblAddToExclusion_LinkClicked);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.lblVideoExclusionCount);
            this.tabPage2.Controls.Add(this.lblVideoInclusionCount);
            this.tabPage2.Controls.Add(this.lbVideoExclusions);
            this.tabPage2.Controls.Add(this.lbVideoInclusions);
            this.tabPage2.Controls.Add(this.lnllblVideoAddToInclusion);
            this.tabPage2.Controls.Add(this.lnllblVideoAddToExclusion);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(308, 253);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Video";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.Location = new System.Drawing.Point(195, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "(Excluded)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Location = new System.Drawing.Point(29, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "(Included)";
            // 
            // lblVideoExclusionCount
            // 
            this.lblVideoExclusionCount.AutoSize = true;
            this.lblVideoExclusionCount.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblVideoExclusionCount.Location = new System.Drawing.Point(195, 32);
            this.lblVideoExclusionCount.Name = "lblVideoExclusionCount";
            this.lblVideoExclusionCount.Size = new System.Drawing.Size(44, 13);
            this.lblVideoExclusionCount.TabIndex = 17;
            this.lblVideoExclusionCount.Text = "label2";
            // 
            // lblVideoInclusionCount
            // 
            this.lblVideoInclusionCount.AutoSize = true;
            this.lblVideoInclusionCount.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblVideoInclusionCount.Location = new System.Drawing.Point(29, 32);
            this.lblVideoInclusionCount.Name = "lblVideoInclusionCount";
            this.lblVideoInclusionCount.Size = new System.Drawing.Size(43, 13);
            this.lblVideoInclusionCount.TabIndex = 16;
            this.lblVideoInclusionCount.Text = "label1";
            // 
            // lbVideoExclusions
            // 
            this.lbVideoExclusions.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbVideoExclusions.FormattingEnabled = true;
            this.lbVideoExclusions.ItemHeight = 14;
            this.lbVideoExclusions.Location = new System.Drawing.Point(198, 48);
            this.lbVideoExclusions.Name = "lbVideoExclusions";
            this.lbVideoExclusions.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbVideoExclusions.Size = new System.Drawing.Size(75, 186);
            this.lbVideoExclusions.TabIndex = 15;
            // 
            // lbVideoInclusions
            // 
            this.lbVideoInclusions.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbVideoInclusions.FormattingEnabled = true;
            this.lbVideoInclusions.ItemHeight = 14;
            this.lbVideoInclusions.Location = new System.Drawing.Point(32, 48);
            this.lbVideoInclusions.Name = "lbVideoInclusions";
            this.lbVideoInclusions.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbVideoInclusions.Size = new System.Drawing.Size(75, 186);
            this.lbVideoInclusions.TabIndex = 14;
            // 
            // lnllblVideoAddToInclusion
            // 
            this.lnllblVideoAddToInclusion.AutoSize = true;
            this.lnllblVideoAddToInclusion.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnllblVideoAddToInclusion.Location = new System.Drawing.Point(122, 145);
            this.lnllblVideoAddToInclusion.Name = "lnllblVideoAddToInclusion";
            this.lnllblVideoAddToInclusion.Size = new System.Drawing.Size(63, 14);
            this.lnllblVideoAddToInclusion.TabIndex = 13;
            this.lnllblVideoAddToInclusion.TabStop = true;
            this.lnllblVideoAddToInclusion.Text = "<< Include";
            this.lnllblVideoAddToInclusion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnllblVideoAddToInclusion_LinkClicked);
            // 
            // lnllblVideoAddToExclusion
            // 
            this.lnllblVideoAddToExclusion.AutoSize = true;
            this.lnllblVideoAddToExclusion.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnllblVideoAddToExclusion.Location = new System.Drawing.Point(122, 118);
            this.lnllblVideoAddToExclusion.Name = "lnllblVideoAddToExclusion";
            this.lnllblVideoAddToExclusion.Size = new System.Drawing.Size(66, 14);
            this.lnllblVideoAddToExclusion.TabIndex = 12;
            this.lnllblVideoAddToExclusion.TabStop = true;
            this.lnllblVideoAddToExclusion.Text = "Exclude >>";
            this.lnllblVideoAddToExclusion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnllblVideoAddToExclusion_LinkClicked);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Raleway", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(18, 22);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(319, 80);
            this.label3.TabIndex = 1;
            this.label3.Text = "DravoTia allows you to include or exclude file types for uploading Photos and Videos. For eg if you wish to upload only JPEG and MP4 file type, you can do that selection here.";
            // 
            // fileType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 399);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tabPhoto);
            this.Font = new System.Drawing.Font("Raleway", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fileType";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "File Type Selection";
            this.Load += new System.EventHandler(this.fileType_Load);
            this.tabPhoto.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabPhoto;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.LinkLabel lnllblPhotoAddToInclusions;
        private System.Windows.Forms.LinkLabel lnllblPhotoAddToExclusion;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListBox lbPhotoInclusions;
        private System.Windows.Forms.ListBox lbPhotoExclusions;
        private System.Windows.Forms.Label lblPhotoExclusionCount;
        private System.Windows.Forms.Label lblPhotoInclusionCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblVideoExclusionCount;
        private System.Windows.Forms.Label lblVideoInclusionCount;
        private System.Windows.Forms.ListBox lbVideoExclusions;
        private System.Windows.Forms.ListBox lbVideoInclusions;
        private System.Windows.Forms.LinkLabel lnllblVideoAddToInclusion;
        private System.Windows.Forms.LinkLabel lnllblVideoAddToExclusion;
    }
}
