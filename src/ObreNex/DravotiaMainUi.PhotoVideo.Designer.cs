using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace ObreNex
{
    partial class DravotiaMainUi
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DravotiaMainUi));
            this.flowLayoutPanel11.Size = new System.Drawing.Size(377, 18);
            this.flowLayoutPanel11.TabIndex = 34;
            this.pictureBox11.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox11.Image")));
            this.pictureBox11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox11.Location = new System.Drawing.Point(15, 0);
            this.pictureBox11.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(16, 16);
            this.pictureBox11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox11.TabIndex = 33;
            this.pictureBox11.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox11, "Flickr");
            this.pictureBox7.Image = global::ObreNex.Properties.Resources.picasa_icon;
            this.pictureBox7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox7.Location = new System.Drawing.Point(51, 0);
            this.pictureBox7.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(16, 16);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox7.TabIndex = 34;
            this.pictureBox7.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox7, "Photos / Picasa");
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox6.Location = new System.Drawing.Point(87, 0);
            this.pictureBox6.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(16, 16);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox6.TabIndex = 35;
            this.pictureBox6.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox6, "Smugmug");
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox4.Location = new System.Drawing.Point(123, 0);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(17, 15);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 36;
            this.pictureBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox4, "OneDrive");
            this.pictureBox19.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox19.Image")));
            this.pictureBox19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox19.Location = new System.Drawing.Point(160, 0);
            this.pictureBox19.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.Size = new System.Drawing.Size(17, 15);
            this.pictureBox19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox19.TabIndex = 37;
            this.pictureBox19.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox19, "Dropbox");
            this.pictureBox20.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox20.Image")));
            this.pictureBox20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox20.Location = new System.Drawing.Point(197, 0);
            this.pictureBox20.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.Size = new System.Drawing.Size(16, 16);
            this.pictureBox20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox20.TabIndex = 38;
            this.pictureBox20.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox20, "Box");
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox3.Location = new System.Drawing.Point(233, 0);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 43;
            this.pictureBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox3, "Photobucket");
            this.pictureBox21.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox21.Image")));
            this.pictureBox21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox21.Location = new System.Drawing.Point(269, 0);
            this.pictureBox21.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.Size = new System.Drawing.Size(16, 16);
            this.pictureBox21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox21.TabIndex = 39;
            this.pictureBox21.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox21, "Facebook");
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox8.Location = new System.Drawing.Point(305, 0);
            this.pictureBox8.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(16, 16);
            this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox8.TabIndex = 40;
            this.pictureBox8.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox8, "Google Drive");
            this.pictureBox69.Image = global::ObreNex.Properties.Resources.s3_icon;
            this.pictureBox69.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox69.Location = new System.Drawing.Point(336, 0);
            this.pictureBox69.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.pictureBox69.Name = "pictureBox69";
            this.pictureBox69.Size = new System.Drawing.Size(16, 16);
            this.pictureBox69.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox69.TabIndex = 47;
            this.pictureBox69.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox69, "Amazon");
            this.pictureBox32.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox32.Image")));
			this.pictureBox32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox32.Location = new System.Drawing.Point(15, 16);
            this.pictureBox32.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.pictureBox32.Name = "pictureBox32";
            this.pictureBox32.Size = new System.Drawing.Size(16, 16);
			this.pictureBox32.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox32.TabIndex = 41;
			this.pictureBox32.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox32, "My Computer");
            this.pictureBox32.Visible = false;
            this.pnlVarContentWithDockPhoto.BackColor = System.Drawing.Color.Transparent;
            this.pnlVarContentWithDockPhoto.Controls.Add(this.pbBusyLoadingPhotoTab);
            this.pnlVarContentWithDockPhoto.Controls.Add(this.flpContainer_photo);
            this.pnlVarContentWithDockPhoto.Location = new System.Drawing.Point(20, 271);
            this.pnlVarContentWithDockPhoto.Margin = new System.Windows.Forms.Padding(20, 3, 0, 0);
            this.pnlVarContentWithDockPhoto.Name = "pnlVarContentWithDockPhoto";
            this.pnlVarContentWithDockPhoto.Size = new System.Drawing.Size(957, 353);
            this.pnlVarContentWithDockPhoto.TabIndex = 15;
            // 
            // pbBusyLoadingPhotoTab
            // 
            this.pbBusyLoadingPhotoTab.Image = global::ObreNex.Properties.Resources.busy;
            this.pbBusyLoadingPhotoTab.Location = new System.Drawing.Point(467, 117);
            this.pbBusyLoadingPhotoTab.Name = "pbBusyLoadingPhotoTab";
            this.pbBusyLoadingPhotoTab.Size = new System.Drawing.Size(32, 32);
            this.pbBusyLoadingPhotoTab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBusyLoadingPhotoTab.TabIndex = 9;
            this.pbBusyLoadingPhotoTab.TabStop = false;
            this.pbBusyLoadingPhotoTab.Visible = false;
            // 
            // flpContainer_photo
            // 
            this.flpContainer_photo.AutoScroll = true;
            this.flpContainer_photo.BackColor = System.Drawing.Color.Transparent;
            this.flpContainer_photo.Location = new System.Drawing.Point(0, 0);
            this.flpContainer_photo.Margin = new System.Windows.Forms.Padding(0);
            this.flpContainer_photo.Name = "flpContainer_photo";
            this.flpContainer_photo.Size = new System.Drawing.Size(933, 370);
            this.flpContainer_photo.TabIndex = 8;
            // 
            // pnlAd_photo
            // 
            this.pnlAd_photo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.pnlAd_photo.Controls.Add(this.panel13);
            this.pnlAd_photo.Controls.Add(this.panel4);
            this.pnlAd_photo.Controls.Add(this.lblPhotoStatus1);
            this.pnlAd_photo.Location = new System.Drawing.Point(0, 0);
            this.pnlAd_photo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAd_photo.Name = "pnlAd_photo";
            this.pnlAd_photo.Size = new System.Drawing.Size(973, 18);
            this.pnlAd_photo.TabIndex = 4;
            this.pnlAd_photo.Tag = "Bottom Photo";
            this.pnlAd_photo.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.pnlAd_photo.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pnlAd_photo.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel13.Location = new System.Drawing.Point(0, 17);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(973, 1);
            this.panel13.TabIndex = 113;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(973, 1);
            this.panel4.TabIndex = 112;
            // 
            // lblPhotoStatus1
            // 
            this.lblPhotoStatus1.AutoEllipsis = true;
            this.lblPhotoStatus1.BackColor = System.Drawing.Color.Transparent;
            this.lblPhotoStatus1.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhotoStatus1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(128)))), ((int)(((byte)(161)))));
            this.lblPhotoStatus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPhotoStatus1.Location = new System.Drawing.Point(20, 1);
            this.lblPhotoStatus1.Margin = new System.Windows.Forms.Padding(0);
            this.lblPhotoStatus1.Name = "lblPhotoStatus1";
            this.lblPhotoStatus1.Size = new System.Drawing.Size(933, 14);
            this.lblPhotoStatus1.TabIndex = 108;
            this.lblPhotoStatus1.Tag = "Bottom Photo";
            this.lblPhotoStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPhotoStatus1.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.lblPhotoStatus1.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.lblPhotoStatus1.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // panel39
            // 
            this.panel39.BackColor = System.Drawing.Color.Transparent;
            this.panel39.Controls.Add(this.flowLayoutPanel22);
            this.panel39.Controls.Add(this.panel41);
            this.panel39.Controls.Add(this.pnl_pbar_ad_photo);
            this.panel39.Location = new System.Drawing.Point(0, 18);
            this.panel39.Margin = new System.Windows.Forms.Padding(0);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(973, 72);
            this.panel39.TabIndex = 73;
            // 
            // flowLayoutPanel22
            // 
            this.flowLayoutPanel22.Controls.Add(this.pbUploadPhoto);
            this.flowLayoutPanel22.Controls.Add(this.pbPausePhoto);
            this.flowLayoutPanel22.Controls.Add(this.lblTimeRemPhoto);
            this.flowLayoutPanel22.Location = new System.Drawing.Point(686, 6);
            this.flowLayoutPanel22.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel22.Name = "flowLayoutPanel22";
            this.flowLayoutPanel22.Size = new System.Drawing.Size(117, 60);
            this.flowLayoutPanel22.TabIndex = 109;
            this.pbUploadPhoto.Image = ((System.Drawing.Image)(resources.GetObject("pbUploadPhoto.Image")));
            this.pbUploadPhoto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbUploadPhoto.Location = new System.Drawing.Point(0, 0);
            this.pbUploadPhoto.Margin = new System.Windows.Forms.Padding(0);
            this.pbUploadPhoto.Name = "pbUploadPhoto";
            this.pbUploadPhoto.Size = new System.Drawing.Size(98, 30);
            this.pbUploadPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbUploadPhoto.TabIndex = 103;
            this.pbUploadPhoto.TabStop = false;
            this.toolTip1.SetToolTip(this.pbUploadPhoto, "Click to upload Photos.");
            this.pbUploadPhoto.Click += new System.EventHandler(this.pbUpload_Click);
            this.pbUploadPhoto.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pbUploadPhoto.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // pbPausePhoto
            // 
            this.pbPausePhoto.Image = ((System.Drawing.Image)(resources.GetObject("pbPausePhoto.Image")));
            this.pbPausePhoto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbPausePhoto.Location = new System.Drawing.Point(0, 0);
            this.pbPausePhoto.Margin = new System.Windows.Forms.Padding(0);
            this.pbPausePhoto.Name = "pbPausePhoto";
            this.pbPausePhoto.Size = new System.Drawing.Size(91, 30);
            this.pbPausePhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPausePhoto.TabIndex = 108;
            this.pbPausePhoto.TabStop = false;
            this.toolTip1.SetToolTip(this.pbPausePhoto, "Click to pause Photos.");
            this.pbPausePhoto.Visible = false;
            this.pbPausePhoto.Click += new System.EventHandler(this.pbPausePhoto_Click);
            this.pbPausePhoto.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pbPausePhoto.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // lblTimeRemPhoto
            // 
            this.lblTimeRemPhoto.AutoEllipsis = true;
            this.lblTimeRemPhoto.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeRemPhoto.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTimeRemPhoto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTimeRemPhoto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimeRemPhoto.Location = new System.Drawing.Point(0, 37);
            this.lblTimeRemPhoto.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblTimeRemPhoto.Name = "lblTimeRemPhoto";
            this.lblTimeRemPhoto.Size = new System.Drawing.Size(119, 14);
            this.lblTimeRemPhoto.TabIndex = 108;
            this.lblTimeRemPhoto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTimeRemPhoto.Visible = false;
            // 
            // panel41
            // 
            this.panel41.Controls.Add(this.pbBusyPhoto);
            this.panel41.Controls.Add(this.lblPhotoStatusLine1);
            this.panel41.Controls.Add(this.lblPhotoStatusLine2);
            this.panel41.Location = new System.Drawing.Point(20, 5);
            this.panel41.Margin = new System.Windows.Forms.Padding(0);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(659, 60);
            this.panel41.TabIndex = 105;
            // 
            // pbBusyPhoto
            // 
            this.pbBusyPhoto.BackColor = System.Drawing.Color.Transparent;
            this.pbBusyPhoto.Image = ((System.Drawing.Image)(resources.GetObject("pbBusyPhoto.Image")));
            this.pbBusyPhoto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbBusyPhoto.Location = new System.Drawing.Point(0, 0);
            this.pbBusyPhoto.Margin = new System.Windows.Forms.Padding(0);
            this.pbBusyPhoto.Name = "pbBusyPhoto";
            this.pbBusyPhoto.Size = new System.Drawing.Size(16, 16);
            this.pbBusyPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBusyPhoto.TabIndex = 104;
            this.pbBusyPhoto.TabStop = false;
            this.pbBusyPhoto.Visible = false;
            // 
            // lblPhotoStatusLine1
            // 
            this.lblPhotoStatusLine1.AutoEllipsis = true;
            this.lblPhotoStatusLine1.BackColor = System.Drawing.Color.Transparent;
            this.lblPhotoStatusLine1.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhotoStatusLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblPhotoStatusLine1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPhotoStatusLine1.Location = new System.Drawing.Point(0, 6);
            this.lblPhotoStatusLine1.Margin = new System.Windows.Forms.Padding(0);
            this.lblPhotoStatusLine1.Name = "lblPhotoStatusLine1";
            this.lblPhotoStatusLine1.Size = new System.Drawing.Size(647, 14);
            this.lblPhotoStatusLine1.TabIndex = 37;
            this.lblPhotoStatusLine1.Text = "15 of 45 photos (12 unique) uploaded. (30%)";
            this.lblPhotoStatusLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPhotoStatusLine2
            // 
            this.lblPhotoStatusLine2.AutoEllipsis = true;
            this.lblPhotoStatusLine2.BackColor = System.Drawing.Color.Transparent;
            this.lblPhotoStatusLine2.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhotoStatusLine2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblPhotoStatusLine2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPhotoStatusLine2.Location = new System.Drawing.Point(0, 24);
            this.lblPhotoStatusLine2.Margin = new System.Windows.Forms.Padding(0);
            this.lblPhotoStatusLine2.Name = "lblPhotoStatusLine2";
            this.lblPhotoStatusLine2.Size = new System.Drawing.Size(647, 14);
            this.lblPhotoStatusLine2.TabIndex = 42;
            this.lblPhotoStatusLine2.Text = "405 (102 unique) total photos uploaded so far.";
            this.lblPhotoStatusLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_pbar_ad_photo
            // 
            this.pnl_pbar_ad_photo.Controls.Add(this.pnlPbarPhoto);
            this.pnl_pbar_ad_photo.Controls.Add(this.wbPhotoAd);
            this.pnl_pbar_ad_photo.Location = new System.Drawing.Point(813, 5);
            this.pnl_pbar_ad_photo.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_pbar_ad_photo.Name = "pnl_pbar_ad_photo";
            this.pnl_pbar_ad_photo.Size = new System.Drawing.Size(140, 60);
            this.pnl_pbar_ad_photo.TabIndex = 105;
            // 
            // pnlPbarPhoto
            // 
            this.pnlPbarPhoto.BackColor = System.Drawing.Color.Transparent;
            this.pnlPbarPhoto.Controls.Add(this.pbarPhotoFull);
            this.pnlPbarPhoto.Controls.Add(this.flpStatusSuperfast);
            this.pnlPbarPhoto.Location = new System.Drawing.Point(0, 0);
            this.pnlPbarPhoto.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPbarPhoto.Name = "pnlPbarPhoto";
            this.pnlPbarPhoto.Size = new System.Drawing.Size(140, 60);
            this.pnlPbarPhoto.TabIndex = 106;
            this.pnlPbarPhoto.Visible = false;
            // 
            // pbarPhotoFull
            // 
            this.pbarPhotoFull.BackColor = System.Drawing.SystemColors.Control;
            this.pbarPhotoFull.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbarPhotoFull.Location = new System.Drawing.Point(0, 2);
            this.pbarPhotoFull.Margin = new System.Windows.Forms.Padding(0);
            this.pbarPhotoFull.Name = "pbarPhotoFull";
            this.pbarPhotoFull.Size = new System.Drawing.Size(134, 15);
            this.pbarPhotoFull.TabIndex = 36;
            // 
            // flpStatusSuperfast
            // 
            this.flpStatusSuperfast.Controls.Add(this.pBarPhotoSingle1);
            this.flpStatusSuperfast.Controls.Add(this.pBarPhotoSingle2);
            this.flpStatusSuperfast.Controls.Add(this.pBarPhotoSingle3);
            this.flpStatusSuperfast.Controls.Add(this.pBarPhotoSingle4);
            this.flpStatusSuperfast.Controls.Add(this.pBarPhotoSingle5);
            this.flpStatusSuperfast.Location = new System.Drawing.Point(0, 18);
            this.flpStatusSuperfast.Margin = new System.Windows.Forms.Padding(0);
            this.flpStatusSuperfast.Name = "flpStatusSuperfast";
            this.flpStatusSuperfast.Size = new System.Drawing.Size(140, 41);
            this.flpStatusSuperfast.TabIndex = 145;
            // 
            // pBarPhotoSingle1
            // 
            this.pBarPhotoSingle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pBarPhotoSingle1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBarPhotoSingle1.Location = new System.Drawing.Point(0, 1);
            this.pBarPhotoSingle1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pBarPhotoSingle1.Name = "pBarPhotoSingle1";
            this.pBarPhotoSingle1.Size = new System.Drawing.Size(134, 7);
            this.pBarPhotoSingle1.TabIndex = 82;
            // 
            // pBarPhotoSingle2
            // 
            this.pBarPhotoSingle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pBarPhotoSingle2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBarPhotoSingle2.Location = new System.Drawing.Point(0, 9);
            this.pBarPhotoSingle2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pBarPhotoSingle2.Name = "pBarPhotoSingle2";
            this.pBarPhotoSingle2.Size = new System.Drawing.Size(134, 7);
            this.pBarPhotoSingle2.TabIndex = 83;
            // 
            // pBarPhotoSingle3
            // 
            this.pBarPhotoSingle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pBarPhotoSingle3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBarPhotoSingle3.Location = new System.Drawing.Point(0, 17);
            this.pBarPhotoSingle3.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pBarPhotoSingle3.Name = "pBarPhotoSingle3";
            this.pBarPhotoSingle3.Size = new System.Drawing.Size(134, 7);
            this.pBarPhotoSingle3.TabIndex = 84;
            // 
            // pBarPhotoSingle4
            // 
            this.pBarPhotoSingle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pBarPhotoSingle4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBarPhotoSingle4.Location = new System.Drawing.Point(0, 25);
            this.pBarPhotoSingle4.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pBarPhotoSingle4.Name = "pBarPhotoSingle4";
            this.pBarPhotoSingle4.Size = new System.Drawing.Size(134, 7);
            this.pBarPhotoSingle4.TabIndex = 85;
            // 
            // pBarPhotoSingle5
            // 
            this.pBarPhotoSingle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pBarPhotoSingle5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBarPhotoSingle5.Location = new System.Drawing.Point(0, 33);
            this.pBarPhotoSingle5.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pBarPhotoSingle5.Name = "pBarPhotoSingle5";
            this.pBarPhotoSingle5.Size = new System.Drawing.Size(134, 7);
            this.pBarPhotoSingle5.TabIndex = 86;
            // 
            // wbPhotoAd
            // 
            this.wbPhotoAd.AllowWebBrowserDrop = false;
            this.wbPhotoAd.IsWebBrowserContextMenuEnabled = false;
            this.wbPhotoAd.Location = new System.Drawing.Point(0, 0);
            this.wbPhotoAd.Margin = new System.Windows.Forms.Padding(0);
            this.wbPhotoAd.MinimumSize = new System.Drawing.Size(23, 20);
            this.wbPhotoAd.Name = "wbPhotoAd";
            this.wbPhotoAd.ScriptErrorsSuppressed = true;
            this.wbPhotoAd.ScrollBarsEnabled = false;
            this.wbPhotoAd.Size = new System.Drawing.Size(140, 70);
            this.wbPhotoAd.TabIndex = 104;
            this.wbPhotoAd.Visible = false;
            this.wbPhotoAd.WebBrowserShortcutsEnabled = false;
            this.wbPhotoAd.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbPhotoAd_DocumentCompleted);
            // 
            // lblPhotoStatus
            // 
            this.lblPhotoStatus.AutoEllipsis = true;
            this.lblPhotoStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblPhotoStatus.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPhotoStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblPhotoStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPhotoStatus.Location = new System.Drawing.Point(995, 899);
            this.lblPhotoStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblPhotoStatus.Name = "lblPhotoStatus";
            this.lblPhotoStatus.Size = new System.Drawing.Size(134, 14);
            this.lblPhotoStatus.TabIndex = 107;
            this.lblPhotoStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbarPbarPhoto
            // 
            this.lbarPbarPhoto.AutoEllipsis = true;
            this.lbarPbarPhoto.BackColor = System.Drawing.Color.Transparent;
            this.lbarPbarPhoto.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbarPbarPhoto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbarPbarPhoto.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbarPbarPhoto.Location = new System.Drawing.Point(995, 885);
            this.lbarPbarPhoto.Margin = new System.Windows.Forms.Padding(0);
            this.lbarPbarPhoto.Name = "lbarPbarPhoto";
            this.lbarPbarPhoto.Size = new System.Drawing.Size(124, 14);
            this.lbarPbarPhoto.TabIndex = 82;
            this.lbarPbarPhoto.Text = "75% (42.92 KBps)";
            this.lbarPbarPhoto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pBarPhotoSingle
            // 
            this.pBarPhotoSingle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pBarPhotoSingle.ForeColor = System.Drawing.Color.Red;
            this.pBarPhotoSingle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBarPhotoSingle.Location = new System.Drawing.Point(997, 875);
            this.pBarPhotoSingle.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pBarPhotoSingle.Name = "pBarPhotoSingle";
            this.pBarPhotoSingle.Size = new System.Drawing.Size(134, 8);
            this.pBarPhotoSingle.TabIndex = 81;
            this.pBarPhotoSingle.Value = 75;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 17);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(973, 1);
            this.panel7.TabIndex = 48;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel3.Location = new System.Drawing.Point(1658, 647);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(623, 1);
            this.panel3.TabIndex = 106;
            // 
            // flpVideo
            // 
            this.flpVideo.BackColor = System.Drawing.Color.Transparent;
            this.flpVideo.Controls.Add(this.pnlVideoLimitReached);
            this.flpVideo.Controls.Add(this.label5);
            this.flpVideo.Controls.Add(this.flowLayoutPanel12);
            this.flpVideo.Controls.Add(this.lblNoFolderVideo);
            this.flpVideo.Controls.Add(this.flpVideoHeader);
            this.flpVideo.Controls.Add(this.panel1);
            this.flpVideo.Location = new System.Drawing.Point(0, 0);
            this.flpVideo.Margin = new System.Windows.Forms.Padding(0);
            this.flpVideo.Name = "flpVideo";
            this.flpVideo.Size = new System.Drawing.Size(973, 827);
            this.flpVideo.TabIndex = 107;
            // 
            // pnlVideoLimitReached
            // 
            this.pnlVideoLimitReached.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(248)))), ((int)(((byte)(227)))));
            this.pnlVideoLimitReached.Controls.Add(this.pictureBox51);
            this.pnlVideoLimitReached.Controls.Add(this.pbUpgradeVideo);
            this.pnlVideoLimitReached.Controls.Add(this.pnlVideoLimitReached_inc);
            this.pnlVideoLimitReached.Controls.Add(this.panel76);
            this.pnlVideoLimitReached.Controls.Add(this.panel77);
            this.pnlVideoLimitReached.Controls.Add(this.panel78);
            this.pnlVideoLimitReached.Controls.Add(this.panel79);
            this.pnlVideoLimitReached.Location = new System.Drawing.Point(0, 0);
            this.pnlVideoLimitReached.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVideoLimitReached.Name = "pnlVideoLimitReached";
            this.pnlVideoLimitReached.Size = new System.Drawing.Size(973, 91);
            this.pnlVideoLimitReached.TabIndex = 138;
            this.pnlVideoLimitReached.Visible = false;
            this.pnlVideoLimitReached.VisibleChanged += new System.EventHandler(this.pnlVideoLimitReached_VisibleChanged);
            // 
            // pictureBox51
            // 
            this.pictureBox51.Image = global::ObreNex.Properties.Resources.cross_img;
            this.pictureBox51.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox51.Location = new System.Drawing.Point(941, 9);
            this.pictureBox51.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.pictureBox51.Name = "pictureBox51";
            this.pictureBox51.Size = new System.Drawing.Size(8, 9);
            this.pictureBox51.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox51.TabIndex = 143;
            this.pictureBox51.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox51, "Close");
            this.pictureBox51.Click += new System.EventHandler(this.pictureBox46_Click);
            this.pictureBox51.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pictureBox51.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // pbUpgradeVideo
            // 
            this.pbUpgradeVideo.Image = global::ObreNex.Properties.Resources.upgrade_btn2;
            this.pbUpgradeVideo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbUpgradeVideo.Location = new System.Drawing.Point(20, 50);
            this.pbUpgradeVideo.Margin = new System.Windows.Forms.Padding(0);
            this.pbUpgradeVideo.Name = "pbUpgradeVideo";
            this.pbUpgradeVideo.Size = new System.Drawing.Size(260, 29);
            this.pbUpgradeVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbUpgradeVideo.TabIndex = 141;
            this.pbUpgradeVideo.TabStop = false;
            this.pbUpgradeVideo.Tag = "VIDEOLIMIT";
            this.toolTip1.SetToolTip(this.pbUpgradeVideo, "Click to upload Videos.");
            this.pbUpgradeVideo.Click += new System.EventHandler(this.pbUpgradePhoto_Click);
            this.pbUpgradeVideo.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pbUpgradeVideo.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // pnlVideoLimitReached_inc
            // 
            this.pnlVideoLimitReached_inc.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.pnlVideoLimitReached_inc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.pnlVideoLimitReached_inc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pnlVideoLimitReached_inc.Location = new System.Drawing.Point(20, 11);
            this.pnlVideoLimitReached_inc.Margin = new System.Windows.Forms.Padding(20, 10, 0, 5);
            this.pnlVideoLimitReached_inc.Name = "pnlVideoLimitReached_inc";
            this.pnlVideoLimitReached_inc.Size = new System.Drawing.Size(913, 32);
            this.pnlVideoLimitReached_inc.TabIndex = 140;
            this.pnlVideoLimitReached_inc.Text = "Your Video Quota has exhausted for the month. Kindly upgrade to DravoTia Premium" +
    " for unlimited video backups and other features.";
            // 
            // panel76
            // 
            this.panel76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel76.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel76.Location = new System.Drawing.Point(1, 90);
            this.panel76.Margin = new System.Windows.Forms.Padding(0);
            this.panel76.Name = "panel76";
            this.panel76.Size = new System.Drawing.Size(971, 1);
            this.panel76.TabIndex = 139;
            // 
            // panel77
            // 
            this.panel77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel77.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel77.Location = new System.Drawing.Point(972, 1);
            this.panel77.Margin = new System.Windows.Forms.Padding(0);
            this.panel77.Name = "panel77";
            this.panel77.Size = new System.Drawing.Size(1, 90);
            this.panel77.TabIndex = 138;
            // 
            // panel78
            // 
            this.panel78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel78.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel78.Location = new System.Drawing.Point(1, 0);
            this.panel78.Margin = new System.Windows.Forms.Padding(0);
            this.panel78.Name = "panel78";
            this.panel78.Size = new System.Drawing.Size(972, 1);
            this.panel78.TabIndex = 135;
            // 
            // panel79
            // 
            this.panel79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel79.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel79.Location = new System.Drawing.Point(0, 0);
            this.panel79.Margin = new System.Windows.Forms.Padding(0);
            this.panel79.Name = "panel79";
            this.panel79.Size = new System.Drawing.Size(1, 91);
            this.panel79.TabIndex = 137;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Raleway", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(20, 101);
            this.label5.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(933, 38);
            this.label5.TabIndex = 48;
            this.label5.Text = "Choose the video folder you’d like to backup and check one or more accounts to ba" +
    "ckup your videos to.";
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel12.Controls.Add(this.pbAddFolder_video);
            this.flowLayoutPanel12.Location = new System.Drawing.Point(20, 154);
            this.flowLayoutPanel12.Margin = new System.Windows.Forms.Padding(20, 15, 0, 0);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(933, 30);
            this.flowLayoutPanel12.TabIndex = 50;
            // 
            // pbAddFolder_video
            // 
            this.pbAddFolder_video.Image = ((System.Drawing.Image)(resources.GetObject("pbAddFolder_video.Image")));
            this.pbAddFolder_video.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbAddFolder_video.Location = new System.Drawing.Point(0, 0);
            this.pbAddFolder_video.Margin = new System.Windows.Forms.Padding(0);
            this.pbAddFolder_video.Name = "pbAddFolder_video";
            this.pbAddFolder_video.Size = new System.Drawing.Size(194, 30);
            this.pbAddFolder_video.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbAddFolder_video.TabIndex = 7;
            this.pbAddFolder_video.TabStop = false;
            this.toolTip1.SetToolTip(this.pbAddFolder_video, resources.GetString("pbAddFolder_video.ToolTip"));
            this.pbAddFolder_video.Click += new System.EventHandler(this.pbAddFolder_video_Click);
            this.pbAddFolder_video.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pbAddFolder_video.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // lblNoFolderVideo
            // 
            this.lblNoFolderVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNoFolderVideo.Controls.Add(this.label32);
            this.lblNoFolderVideo.Controls.Add(this.lblMultiAct);
            this.lblNoFolderVideo.Location = new System.Drawing.Point(20, 204);
            this.lblNoFolderVideo.Margin = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.lblNoFolderVideo.Name = "lblNoFolderVideo";
            this.lblNoFolderVideo.Size = new System.Drawing.Size(905, 22);
            this.lblNoFolderVideo.TabIndex = 99;
            this.lblNoFolderVideo.Paint += new System.Windows.Forms.PaintEventHandler(this.lblNoFolderPhoto_Paint_1);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label32.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label32.Location = new System.Drawing.Point(220, 4);
            this.label32.Margin = new System.Windows.Forms.Padding(0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(248, 13);
            this.label32.TabIndex = 114;
            this.label32.Text = "Videos uploaded are Private by default.";
            // 
            // lblMultiAct
            // 
            this.lblMultiAct.BackColor = System.Drawing.Color.Transparent;
            this.lblMultiAct.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMultiAct.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblMultiAct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMultiAct.Location = new System.Drawing.Point(6, 4);
            this.lblMultiAct.Margin = new System.Windows.Forms.Padding(0);
            this.lblMultiAct.Name = "lblMultiAct";
            this.lblMultiAct.Size = new System.Drawing.Size(238, 15);
            this.lblMultiAct.TabIndex = 0;
            this.lblMultiAct.Text = "Associate a video folder to start backup. ";
            // 
            // flpVideoHeader
            // 
            this.flpVideoHeader.BackColor = System.Drawing.Color.Transparent;
            this.flpVideoHeader.Controls.Add(this.flowLayoutPanel14);
            this.flpVideoHeader.Controls.Add(this.flowLayoutPanel15);
            this.flpVideoHeader.Location = new System.Drawing.Point(20, 246);
            this.flpVideoHeader.Margin = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.flpVideoHeader.Name = "flpVideoHeader";
            this.flpVideoHeader.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.flpVideoHeader.Size = new System.Drawing.Size(933, 22);
            this.flpVideoHeader.TabIndex = 41;
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.Controls.Add(this.label7);
            this.flowLayoutPanel14.Location = new System.Drawing.Point(0, 4);
            this.flowLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            this.flowLayoutPanel14.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel14.Size = new System.Drawing.Size(525, 18);
            this.flowLayoutPanel14.TabIndex = 33;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(398, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label7.Size = new System.Drawing.Size(127, 17);
            this.label7.TabIndex = 32;
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.Controls.Add(this.pictureBox5);
            this.flowLayoutPanel15.Controls.Add(this.pictureBox9);
            this.flowLayoutPanel15.Controls.Add(this.pictureBox10);
            this.flowLayoutPanel15.Controls.Add(this.pictureBox12);
            this.flowLayoutPanel15.Controls.Add(this.pictureBox13);
            this.flowLayoutPanel15.Controls.Add(this.pictureBox14);
            this.flowLayoutPanel15.Controls.Add(this.pictureBox2);
            this.flowLayoutPanel15.Controls.Add(this.pictureBox15);
            this.flowLayoutPanel15.Controls.Add(this.pictureBox16);
            this.flowLayoutPanel15.Controls.Add(this.pictureBox66);
            this.flowLayoutPanel15.Controls.Add(this.pictureBox67);
            this.flowLayoutPanel15.Location = new System.Drawing.Point(525, 4);
            this.flowLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.Size = new System.Drawing.Size(385, 18);
            this.flowLayoutPanel15.TabIndex = 34;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox5.Location = new System.Drawing.Point(11, 0);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 33;
            this.pictureBox5.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox5, "Flickr");
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::ObreNex.Properties.Resources.picasa_icon;
            this.pictureBox9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox9.Location = new System.Drawing.Point(44, 0);
            this.pictureBox9.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(16, 16);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox9.TabIndex = 34;
            this.pictureBox9.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox9, "Photos / Picasa");
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox10.Location = new System.Drawing.Point(77, 0);
            this.pictureBox10.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(16, 16);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox10.TabIndex = 35;
            this.pictureBox10.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox10, "Smugmug");
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox12.Image")));
            this.pictureBox12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox12.Location = new System.Drawing.Point(110, 0);
            this.pictureBox12.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(17, 15);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox12.TabIndex = 36;
            this.pictureBox12.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox12, "OneDrive");
            // 
            // pictureBox13
            // 
            this.pictureBox13.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox13.Image")));
            this.pictureBox13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox13.Location = new System.Drawing.Point(144, 0);
            this.pictureBox13.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.Size = new System.Drawing.Size(17, 15);
            this.pictureBox13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox13.TabIndex = 37;
            this.pictureBox13.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox13, "Dropbox");
            // 
            // pictureBox14
            // 
            this.pictureBox14.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox14.Image")));
            this.pictureBox14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox14.Location = new System.Drawing.Point(178, 0);
            this.pictureBox14.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(16, 16);
            this.pictureBox14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox14.TabIndex = 38;
            this.pictureBox14.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox14, "Box");
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(211, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 42;
            this.pictureBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox2, "Photobucket");
            // 
            // pictureBox15
            // 
            this.pictureBox15.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox15.Image")));
            this.pictureBox15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox15.Location = new System.Drawing.Point(244, 0);
            this.pictureBox15.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(16, 16);
            this.pictureBox15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox15.TabIndex = 39;
            this.pictureBox15.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox15, "Facebook");
            // 
            // pictureBox16
            // 
            this.pictureBox16.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox16.Image")));
            this.pictureBox16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox16.Location = new System.Drawing.Point(277, 0);
            this.pictureBox16.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(16, 16);
            this.pictureBox16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox16.TabIndex = 40;
            this.pictureBox16.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox16, "Google Drive");
            // 
            // pictureBox66
            // 
            this.pictureBox66.Image = global::ObreNex.Properties.Resources.youtube_icon;
            this.pictureBox66.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox66.Location = new System.Drawing.Point(310, 0);
            this.pictureBox66.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.pictureBox66.Name = "pictureBox66";
            this.pictureBox66.Size = new System.Drawing.Size(16, 16);
            this.pictureBox66.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox66.TabIndex = 46;
            this.pictureBox66.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox66, "Youtube");
            // 
            // pictureBox67
            // 
            this.pictureBox67.Image = global::ObreNex.Properties.Resources.s3_icon;
            this.pictureBox67.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox67.Location = new System.Drawing.Point(343, 0);
            this.pictureBox67.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.pictureBox67.Name = "pictureBox67";
            this.pictureBox67.Size = new System.Drawing.Size(16, 16);
            this.pictureBox67.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox67.TabIndex = 47;
            this.pictureBox67.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox67, "Amazon");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.flpContainer_video);
            this.panel1.Location = new System.Drawing.Point(20, 271);
            this.panel1.Margin = new System.Windows.Forms.Padding(20, 3, 0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(957, 305);
            this.panel1.TabIndex = 15;
            // 
            // flpContainer_video
            // 
            this.flpContainer_video.AutoScroll = true;
            this.flpContainer_video.BackColor = System.Drawing.Color.Transparent;
            this.flpContainer_video.Location = new System.Drawing.Point(0, 0);
            this.flpContainer_video.Margin = new System.Windows.Forms.Padding(0);
            this.flpContainer_video.Name = "flpContainer_video";
            this.flpContainer_video.Size = new System.Drawing.Size(933, 334);
            this.flpContainer_video.TabIndex = 8;
            // 
            // pnlAd_video
            // 
            this.pnlAd_video.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.pnlAd_video.Controls.Add(this.panel15);
            this.pnlAd_video.Controls.Add(this.panel10);
            this.pnlAd_video.Controls.Add(this.lblVideoStatus1);
            this.pnlAd_video.Location = new System.Drawing.Point(0, 0);
            this.pnlAd_video.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAd_video.Name = "pnlAd_video";
            this.pnlAd_video.Size = new System.Drawing.Size(973, 18);
            this.pnlAd_video.TabIndex = 4;
            this.pnlAd_video.Tag = "Bottom Video";
            this.pnlAd_video.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.pnlAd_video.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pnlAd_video.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Location = new System.Drawing.Point(0, 17);
            this.panel15.Margin = new System.Windows.Forms.Padding(0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(973, 1);
            this.panel15.TabIndex = 113;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(973, 1);
            this.panel10.TabIndex = 112;
            // 
            // lblVideoStatus1
            // 
            this.lblVideoStatus1.AutoEllipsis = true;
            this.lblVideoStatus1.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoStatus1.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVideoStatus1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(128)))), ((int)(((byte)(161)))));
            this.lblVideoStatus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVideoStatus1.Location = new System.Drawing.Point(20, 1);
            this.lblVideoStatus1.Margin = new System.Windows.Forms.Padding(0);
            this.lblVideoStatus1.Name = "lblVideoStatus1";
            this.lblVideoStatus1.Size = new System.Drawing.Size(583, 14);
            this.lblVideoStatus1.TabIndex = 109;
            this.lblVideoStatus1.Tag = "Bottom Video";
            this.lblVideoStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVideoStatus1.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.lblVideoStatus1.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.lblVideoStatus1.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Transparent;
            this.panel9.Controls.Add(this.flowLayoutPanel20);
            this.panel9.Controls.Add(this.panel11);
            this.panel9.Controls.Add(this.panel12);
            this.panel9.Location = new System.Drawing.Point(0, 18);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(973, 72);
            this.panel9.TabIndex = 73;
            // 
            // flowLayoutPanel20
            // 
            this.flowLayoutPanel20.Controls.Add(this.pbUploadVideo);
            this.flowLayoutPanel20.Controls.Add(this.pbPauseVideo);
            this.flowLayoutPanel20.Controls.Add(this.lblTimeRemVideo);
            this.flowLayoutPanel20.Location = new System.Drawing.Point(686, 6);
            this.flowLayoutPanel20.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel20.Name = "flowLayoutPanel20";
            this.flowLayoutPanel20.Size = new System.Drawing.Size(117, 60);
            this.flowLayoutPanel20.TabIndex = 108;
            this.pbUploadVideo.Image = ((System.Drawing.Image)(resources.GetObject("pbUploadVideo.Image")));
            this.pbUploadVideo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbUploadVideo.Location = new System.Drawing.Point(0, 0);
            this.pbUploadVideo.Margin = new System.Windows.Forms.Padding(0);
            this.pbUploadVideo.Name = "pbUploadVideo";
            this.pbUploadVideo.Size = new System.Drawing.Size(98, 30);
            this.pbUploadVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbUploadVideo.TabIndex = 103;
            this.pbUploadVideo.TabStop = false;
            this.toolTip1.SetToolTip(this.pbUploadVideo, "Click to upload Videos.");
            this.pbUploadVideo.Click += new System.EventHandler(this.pbUploadVideo_Click);
            this.pbUploadVideo.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pbUploadVideo.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // pbPauseVideo
            // 
            this.pbPauseVideo.Image = ((System.Drawing.Image)(resources.GetObject("pbPauseVideo.Image")));
            this.pbPauseVideo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbPauseVideo.Location = new System.Drawing.Point(0, 0);
            this.pbPauseVideo.Margin = new System.Windows.Forms.Padding(0);
            this.pbPauseVideo.Name = "pbPauseVideo";
            this.pbPauseVideo.Size = new System.Drawing.Size(91, 30);
            this.pbPauseVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPauseVideo.TabIndex = 108;
            this.pbPauseVideo.TabStop = false;
            this.toolTip1.SetToolTip(this.pbPauseVideo, "Click to pause Videos.");
            this.pbPauseVideo.Visible = false;
            this.pbPauseVideo.Click += new System.EventHandler(this.pbPauseVideo_Click);
            this.pbPauseVideo.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pbPauseVideo.MouseHover += new System.EventHandler(MouseHoverHand);
            // 
            // lblTimeRemVideo
            // 
            this.lblTimeRemVideo.AutoEllipsis = true;
            this.lblTimeRemVideo.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeRemVideo.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTimeRemVideo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTimeRemVideo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimeRemVideo.Location = new System.Drawing.Point(0, 37);
            this.lblTimeRemVideo.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblTimeRemVideo.Name = "lblTimeRemVideo";
            this.lblTimeRemVideo.Size = new System.Drawing.Size(119, 14);
            this.lblTimeRemVideo.TabIndex = 107;
            this.lblTimeRemVideo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.pbBusyVideo);
            this.panel11.Controls.Add(this.lblVideoStatusLine1);
            this.panel11.Controls.Add(this.lblVideoStatusLine2);
            this.panel11.Location = new System.Drawing.Point(20, 5);
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(659, 60);
            this.panel11.TabIndex = 105;
            // 
            // pbBusyVideo
            // 
            this.pbBusyVideo.BackColor = System.Drawing.Color.Transparent;
            this.pbBusyVideo.Image = ((System.Drawing.Image)(resources.GetObject("pbBusyVideo.Image")));
            this.pbBusyVideo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbBusyVideo.Location = new System.Drawing.Point(0, 0);
            this.pbBusyVideo.Margin = new System.Windows.Forms.Padding(0);
            this.pbBusyVideo.Name = "pbBusyVideo";
            this.pbBusyVideo.Size = new System.Drawing.Size(16, 16);
            this.pbBusyVideo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBusyVideo.TabIndex = 104;
            this.pbBusyVideo.TabStop = false;
            this.pbBusyVideo.Visible = false;
            // 
            // lblVideoStatusLine1
            // 
            this.lblVideoStatusLine1.AutoEllipsis = true;
            this.lblVideoStatusLine1.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoStatusLine1.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVideoStatusLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblVideoStatusLine1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVideoStatusLine1.Location = new System.Drawing.Point(0, 6);
            this.lblVideoStatusLine1.Margin = new System.Windows.Forms.Padding(0);
            this.lblVideoStatusLine1.Name = "lblVideoStatusLine1";
            this.lblVideoStatusLine1.Size = new System.Drawing.Size(297, 14);
            this.lblVideoStatusLine1.TabIndex = 37;
            this.lblVideoStatusLine1.Text = "15 of 45 videos (12 unique) uploaded. (30%)";
            this.lblVideoStatusLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVideoStatusLine2
            // 
            this.lblVideoStatusLine2.AutoEllipsis = true;
            this.lblVideoStatusLine2.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoStatusLine2.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVideoStatusLine2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblVideoStatusLine2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVideoStatusLine2.Location = new System.Drawing.Point(0, 24);
            this.lblVideoStatusLine2.Margin = new System.Windows.Forms.Padding(0);
            this.lblVideoStatusLine2.Name = "lblVideoStatusLine2";
            this.lblVideoStatusLine2.Size = new System.Drawing.Size(297, 14);
            this.lblVideoStatusLine2.TabIndex = 42;
            this.lblVideoStatusLine2.Text = "405 (102 unique) total videos uploaded so far.";
            this.lblVideoStatusLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.wbVideoAd);
            this.panel12.Controls.Add(this.pnlPbarVideo);
            this.panel12.Location = new System.Drawing.Point(813, 5);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(140, 60);
            this.panel12.TabIndex = 105;
            // 
            // wbVideoAd
            // 
            this.wbVideoAd.AllowWebBrowserDrop = false;
            this.wbVideoAd.IsWebBrowserContextMenuEnabled = false;
            this.wbVideoAd.Location = new System.Drawing.Point(0, 0);
            this.wbVideoAd.Margin = new System.Windows.Forms.Padding(0);
            this.wbVideoAd.MinimumSize = new System.Drawing.Size(23, 20);
            this.wbVideoAd.Name = "wbVideoAd";
            this.wbVideoAd.ScriptErrorsSuppressed = true;
            this.wbVideoAd.ScrollBarsEnabled = false;
            this.wbVideoAd.Size = new System.Drawing.Size(140, 70);
            this.wbVideoAd.TabIndex = 104;
            this.wbVideoAd.Visible = false;
            this.wbVideoAd.WebBrowserShortcutsEnabled = false;
            this.wbVideoAd.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wbVideoAd_DocumentCompleted);
            // 
            // pnlPbarVideo
            // 
            this.pnlPbarVideo.BackColor = System.Drawing.Color.Transparent;
            this.pnlPbarVideo.Controls.Add(this.lblVideoStatus);
            this.pnlPbarVideo.Controls.Add(this.lbarPbarVideo);
            this.pnlPbarVideo.Controls.Add(this.pbarVideoFull);
            this.pnlPbarVideo.Controls.Add(this.pBarVideoSingle);
            this.pnlPbarVideo.Location = new System.Drawing.Point(0, 0);
        }
    }
}
