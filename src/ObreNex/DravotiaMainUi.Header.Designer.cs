using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ObreNex
{
    public partial class DravotiaMainUi : Form
    {
        #region Form Methods

        /// <summary>
        /// Sets layout and handlers only; every control must already be constructed.
        /// </summary>
        private void InitializeComponentPart5()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DravotiaMainUi));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(129)))), ((int)(((byte)(252)))));
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(82)))), ((int)(((byte)(117)))));
            this.panel2.Location = new System.Drawing.Point(475, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 15);
            this.panel2.TabIndex = 113;
            //
            // linkLabel1
            //
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.linkLabel1.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.linkLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(129)))), ((int)(((byte)(252)))));
            this.linkLabel1.Location = new System.Drawing.Point(424, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(48, 13);
            this.linkLabel1.TabIndex = 113;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Settings";
            this.toolTip1.SetToolTip(this.linkLabel1, "Click here to change DravoTia settings as per your need.");
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.linkLabel1.Click += new System.EventHandler(this.lnklblSettings_LinkClicked);
            //
            // panel92
            //
            this.panel92.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(129)))), ((int)(((byte)(252)))));
            this.panel92.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(82)))), ((int)(((byte)(117)))));
            this.panel92.Location = new System.Drawing.Point(420, 0);
            this.panel92.Margin = new System.Windows.Forms.Padding(0);
            this.panel92.Name = "panel92";
            this.panel92.Size = new System.Drawing.Size(1, 15);
            this.panel92.TabIndex = 114;
            //
            // lnklblMyAccount
            //
            this.lnklblMyAccount.AutoSize = true;
            this.lnklblMyAccount.BackColor = System.Drawing.Color.Transparent;
            this.lnklblMyAccount.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblMyAccount.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnklblMyAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblMyAccount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnklblMyAccount.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(129)))), ((int)(((byte)(252)))));
            this.lnklblMyAccount.Location = new System.Drawing.Point(348, 0);
            this.lnklblMyAccount.Name = "lnklblMyAccount";
            this.lnklblMyAccount.Size = new System.Drawing.Size(69, 13);
            this.lnklblMyAccount.TabIndex = 111;
            this.lnklblMyAccount.TabStop = true;
            this.lnklblMyAccount.Text = "My Account";
            this.toolTip1.SetToolTip(this.lnklblMyAccount, "Click this to review your account statistics and plan. ");
            this.lnklblMyAccount.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblMyAccount.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblMyAccount_LinkClicked);
            //
            // panel89
            //
            this.panel89.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(129)))), ((int)(((byte)(252)))));
            this.panel89.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(82)))), ((int)(((byte)(117)))));
            this.panel89.Location = new System.Drawing.Point(344, 0);
            this.panel89.Margin = new System.Windows.Forms.Padding(0);
            this.panel89.Name = "panel89";
            this.panel89.Size = new System.Drawing.Size(1, 15);
            this.panel89.TabIndex = 115;
            //
            // lblLoggedUser
            //
            this.lblLoggedUser.AutoEllipsis = true;
            this.lblLoggedUser.AutoSize = true;
            this.lblLoggedUser.BackColor = System.Drawing.Color.Transparent;
            this.lblLoggedUser.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoggedUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(82)))), ((int)(((byte)(117)))));
            this.lblLoggedUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLoggedUser.Location = new System.Drawing.Point(317, 0);
            this.lblLoggedUser.Margin = new System.Windows.Forms.Padding(0);
            this.lblLoggedUser.Name = "lblLoggedUser";
            this.lblLoggedUser.Size = new System.Drawing.Size(27, 13);
            this.lblLoggedUser.TabIndex = 90;
            this.lblLoggedUser.Text = "jdoe";
            this.lblLoggedUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label25
            //
            this.label25.AutoEllipsis = true;
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(82)))), ((int)(((byte)(117)))));
            this.label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label25.Location = new System.Drawing.Point(259, 0);
            this.label25.Margin = new System.Windows.Forms.Padding(0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(58, 13);
            this.label25.TabIndex = 110;
            this.label25.Text = "Welcome,";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // pbSettingTab1
            //
            this.pbSettingTab1.Image = global::ObreNex.Properties.Resources.account1;
            this.pbSettingTab1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbSettingTab1.Location = new System.Drawing.Point(467, 52);
            this.pbSettingTab1.Margin = new System.Windows.Forms.Padding(35, 10, 0, 0);
            this.pbSettingTab1.Name = "pbSettingTab1";
            this.pbSettingTab1.Size = new System.Drawing.Size(19, 20);
            this.pbSettingTab1.TabIndex = 107;
            this.pbSettingTab1.TabStop = false;
            this.pbSettingTab1.Visible = false;
            //
            // pbLiveSupport
            //
            this.pbLiveSupport.Image = global::ObreNex.Properties.Resources.live_support1big;
            this.pbLiveSupport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbLiveSupport.Location = new System.Drawing.Point(884, 0);
            this.pbLiveSupport.Margin = new System.Windows.Forms.Padding(0);
            this.pbLiveSupport.Name = "pbLiveSupport";
            this.pbLiveSupport.Size = new System.Drawing.Size(70, 75);
            this.pbLiveSupport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLiveSupport.TabIndex = 106;
            this.pbLiveSupport.TabStop = false;
            this.pbLiveSupport.Visible = false;
            this.pbLiveSupport.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbLiveSupport.MouseHover += new System.EventHandler(this.MouseHoverHand);
            //
            // panel87
            //
            this.panel87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel87.Location = new System.Drawing.Point(0, 75);
            this.panel87.Margin = new System.Windows.Forms.Padding(0);
            this.panel87.Name = "panel87";
            this.panel87.Size = new System.Drawing.Size(970, 2);
            this.panel87.TabIndex = 105;
            //
            // flpTab
            //
            this.flpTab.Controls.Add(this.flowLayoutPanel45);
            this.flpTab.Controls.Add(this.flowLayoutPanel21);
            this.flpTab.Location = new System.Drawing.Point(0, 0);
            this.flpTab.Margin = new System.Windows.Forms.Padding(0);
            this.flpTab.Name = "flpTab";
            this.flpTab.Size = new System.Drawing.Size(403, 76);
            this.flpTab.TabIndex = 0;
            //
            // flowLayoutPanel45
            //
            this.flowLayoutPanel45.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel45.Controls.Add(this.pbPhotoTab1);
            this.flowLayoutPanel45.Controls.Add(this.pbVideoTab1);
            this.flowLayoutPanel45.Controls.Add(this.pbDedupeTab1);
            this.flowLayoutPanel45.Controls.Add(this.pbMigrateTab1);
            this.flowLayoutPanel45.Controls.Add(this.pbAccountTab1);
            this.flowLayoutPanel45.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel45.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel45.Name = "flowLayoutPanel45";
            this.flowLayoutPanel45.Size = new System.Drawing.Size(384, 52);
            this.flowLayoutPanel45.TabIndex = 110;
            //
            // pbPhotoTab1
            //
            this.pbPhotoTab1.Image = global::ObreNex.Properties.Resources.photo1;
            this.pbPhotoTab1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbPhotoTab1.Location = new System.Drawing.Point(35, 10);
            this.pbPhotoTab1.Margin = new System.Windows.Forms.Padding(35, 10, 0, 0);
            this.pbPhotoTab1.Name = "pbPhotoTab1";
            this.pbPhotoTab1.Size = new System.Drawing.Size(32, 32);
            this.pbPhotoTab1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPhotoTab1.TabIndex = 78;
            this.pbPhotoTab1.TabStop = false;
            this.pbPhotoTab1.Click += new System.EventHandler(this.Ui_pbFolder_Click);
            this.pbPhotoTab1.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbPhotoTab1.MouseHover += new System.EventHandler(this.MouseHoverHand);
            //
            // pbVideoTab1
            //
            this.pbVideoTab1.Image = global::ObreNex.Properties.Resources.video2;
            this.pbVideoTab1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbVideoTab1.Location = new System.Drawing.Point(102, 10);
            this.pbVideoTab1.Margin = new System.Windows.Forms.Padding(35, 10, 0, 0);
            this.pbVideoTab1.Name = "pbVideoTab1";
            this.pbVideoTab1.Size = new System.Drawing.Size(32, 32);
            this.pbVideoTab1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbVideoTab1.TabIndex = 80;
            this.pbVideoTab1.TabStop = false;
            this.pbVideoTab1.Click += new System.EventHandler(this.Ui_pbVideo_Click);
            this.pbVideoTab1.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbVideoTab1.MouseHover += new System.EventHandler(this.MouseHoverHand);
            //
            // pbDedupeTab1
            //
            this.pbDedupeTab1.Image = global::ObreNex.Properties.Resources.dedupe;
            this.pbDedupeTab1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbDedupeTab1.Location = new System.Drawing.Point(169, 10);
            this.pbDedupeTab1.Margin = new System.Windows.Forms.Padding(35, 10, 0, 0);
            this.pbDedupeTab1.Name = "pbDedupeTab1";
            this.pbDedupeTab1.Size = new System.Drawing.Size(32, 32);
            this.pbDedupeTab1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDedupeTab1.TabIndex = 79;
            this.pbDedupeTab1.TabStop = false;
            this.pbDedupeTab1.Click += new System.EventHandler(this.Ui_pbSetting_Click);
            this.pbDedupeTab1.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbDedupeTab1.MouseHover += new System.EventHandler(this.MouseHoverHand);
            //
            // pbMigrateTab1
            //
            this.pbMigrateTab1.Image = global::ObreNex.Properties.Resources.migrate;
            this.pbMigrateTab1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbMigrateTab1.Location = new System.Drawing.Point(236, 10);
            this.pbMigrateTab1.Margin = new System.Windows.Forms.Padding(35, 10, 0, 0);
            this.pbMigrateTab1.Name = "pbMigrateTab1";
            this.pbMigrateTab1.Size = new System.Drawing.Size(32, 32);
            this.pbMigrateTab1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMigrateTab1.TabIndex = 81;
            this.pbMigrateTab1.TabStop = false;
            this.pbMigrateTab1.Click += new System.EventHandler(this.Ui_pbMigrateTab_Click);
            this.pbMigrateTab1.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbMigrateTab1.MouseHover += new System.EventHandler(this.MouseHoverHand);
            //
            // pbAccountTab1
            //
            this.pbAccountTab1.Image = global::ObreNex.Properties.Resources.account1;
            this.pbAccountTab1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbAccountTab1.Location = new System.Drawing.Point(303, 10);
            this.pbAccountTab1.Margin = new System.Windows.Forms.Padding(35, 10, 0, 0);
            this.pbAccountTab1.Name = "pbAccountTab1";
            this.pbAccountTab1.Size = new System.Drawing.Size(32, 32);
            this.pbAccountTab1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbAccountTab1.TabIndex = 77;
            this.pbAccountTab1.TabStop = false;
            this.pbAccountTab1.Click += new System.EventHandler(this.Ui_pbAccount_Click);
            this.pbAccountTab1.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbAccountTab1.MouseHover += new System.EventHandler(this.MouseHoverHand);
            //
            // flowLayoutPanel21
            //
            this.flowLayoutPanel21.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel21.Controls.Add(this.label34);
            this.flowLayoutPanel21.Controls.Add(this.label35);
            this.flowLayoutPanel21.Controls.Add(this.label41);
            this.flowLayoutPanel21.Controls.Add(this.label42);
            this.flowLayoutPanel21.Controls.Add(this.label43);
            this.flowLayoutPanel21.Location = new System.Drawing.Point(0, 52);
            this.flowLayoutPanel21.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel21.Name = "flowLayoutPanel21";
            this.flowLayoutPanel21.Size = new System.Drawing.Size(384, 24);
            this.flowLayoutPanel21.TabIndex = 104;
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Raleway", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(30, 0);
            this.label34.Margin = new System.Windows.Forms.Padding(30, 0, 3, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(43, 15);
            this.label34.TabIndex = 112;
            this.label34.Text = "Photo";
            //
            // label35
            //
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Raleway", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(98, 0);
            this.label35.Margin = new System.Windows.Forms.Padding(22, 0, 3, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(43, 15);
            this.label35.TabIndex = 113;
            this.label35.Text = "Video";
            //
            // label41
            //
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Raleway", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(159, 0);
            this.label41.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(56, 15);
            this.label41.TabIndex = 114;
            this.label41.Text = "Dedupe";
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Raleway", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(227, 0);
            this.label42.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(53, 15);
            this.label42.TabIndex = 115;
            this.label42.Text = "Migrate";
            //
            // label43
            //
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Raleway", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(292, 0);
            this.label43.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(58, 15);
            this.label43.TabIndex = 116;
            this.label43.Text = "Account";
            //
            // pnlNetworkError
            //
            this.pnlNetworkError.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pnlNetworkError.Controls.Add(this.lblNetworkMsg);
            this.pnlNetworkError.Controls.Add(this.pictureBox25);
            this.pnlNetworkError.Location = new System.Drawing.Point(0, 76);
            this.pnlNetworkError.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNetworkError.Name = "pnlNetworkError";
            this.pnlNetworkError.Size = new System.Drawing.Size(973, 42);
            this.pnlNetworkError.TabIndex = 109;
            this.pnlNetworkError.VisibleChanged += new System.EventHandler(this.pnlNetworkError_VisibleChanged);
            this.pnlNetworkError.Click += new System.EventHandler(this.lblNetworkMsg_Click);
            this.pnlNetworkError.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pnlNetworkError.MouseHover += new System.EventHandler(this.MouseHoverHand);
            //
            // lblNetworkMsg
            //
            this.lblNetworkMsg.AutoEllipsis = true;
            this.lblNetworkMsg.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNetworkMsg.ForeColor = System.Drawing.Color.Red;
            this.lblNetworkMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNetworkMsg.Location = new System.Drawing.Point(14, 7);
            this.lblNetworkMsg.Name = "lblNetworkMsg";
            this.lblNetworkMsg.Size = new System.Drawing.Size(883, 29);
            this.lblNetworkMsg.TabIndex = 110;
            this.lblNetworkMsg.Click += new System.EventHandler(this.lblNetworkMsg_Click);
            this.lblNetworkMsg.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.lblNetworkMsg.MouseHover += new System.EventHandler(this.MouseHoverHand);
            //
            // pictureBox25
            //
            this.pictureBox25.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox25.Image")));
            this.pictureBox25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox25.Location = new System.Drawing.Point(926, 9);
            this.pictureBox25.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.Size = new System.Drawing.Size(12, 12);
            this.pictureBox25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox25.TabIndex = 109;
            this.pictureBox25.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox25, "Close");
            this.pictureBox25.Click += new System.EventHandler(this.pictureBox25_Click);
            this.pictureBox25.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pictureBox25.MouseHover += new System.EventHandler(this.MouseHoverHand);
            //
            // flpUpdate
            //
            this.flpUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.flpUpdate.Controls.Add(this.pbUpdate);
            this.flpUpdate.Controls.Add(this.lblUpdate);
            this.flpUpdate.Location = new System.Drawing.Point(0, 718);
            this.flpUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.flpUpdate.Name = "flpUpdate";
            this.flpUpdate.Size = new System.Drawing.Size(623, 25);
            this.flpUpdate.TabIndex = 107;
            //
            // pbUpdate
            //
            this.pbUpdate.BackColor = System.Drawing.Color.Transparent;
            this.pbUpdate.Image = ((System.Drawing.Image)(resources.GetObject("pbUpdate.Image")));
            this.pbUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbUpdate.Location = new System.Drawing.Point(0, 0);
            this.pbUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.pbUpdate.Name = "pbUpdate";
            this.pbUpdate.Size = new System.Drawing.Size(16, 16);
            this.pbUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbUpdate.TabIndex = 106;
            this.pbUpdate.TabStop = false;
            //
            // lblUpdate
            //
            this.lblUpdate.AutoEllipsis = true;
            this.lblUpdate.AutoSize = true;
            this.lblUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdate.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUpdate.ForeColor = System.Drawing.Color.Red;
            this.lblUpdate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUpdate.Location = new System.Drawing.Point(16, 0);
            this.lblUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(276, 13);
            this.lblUpdate.TabIndex = 105;
            this.lblUpdate.Text = "DravoTia is checking for new version. Please wait...";
            this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // panel35
            //
            this.panel35.Location = new System.Drawing.Point(626, 721);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(38, 31);
            this.panel35.TabIndex = 108;
            //
            // button2
            //
            this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2.Location = new System.Drawing.Point(1533, 647);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(15, 23);
            this.button2.TabIndex = 107;
            this.button2.Text = "video Stat";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // button1
            //
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(1508, 647);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(17, 23);
            this.button1.TabIndex = 106;
            this.button1.Text = "photo Stat";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // DravotiaMainUi
            //
            this.bgwPbmStart.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPbmStart_DoWork);
            this.bgwPbmStart.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPbmStart_RunWorkerCompleted);
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            this.bgwLoadFlickr.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadFlickr_DoWork);
            this.bgwLoadPicasa.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadFlickr_DoWork);
            this.bgwLoadSmugmug.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadFlickr_DoWork);
            this.bgwLoadSkydrive.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadFlickr_DoWork);
            this.bgwLoadDropbox.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadFlickr_DoWork);
            this.bgwLoadBox.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadFlickr_DoWork);
            this.bgwLoadGoogleDrive.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadFlickr_DoWork);
            this.bgwLoadFacebook.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadFlickr_DoWork);
            this.bgwLoadFoursquare.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadFlickr_DoWork);
            this.bgwLoadInstagram.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadFlickr_DoWork);
            this.bgwLoadPhotoTab.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadPhotoTab_DoWork);
            this.bgwLoadPhotoTab.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadPhotoTab_RunWorkerCompleted);
            this.bgwUploadPhoto.WorkerReportsProgress = true;
            this.bgwUploadPhoto.WorkerSupportsCancellation = true;
            this.bgwUploadPhoto.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUploadPhoto_DoWork);
            this.bgwUploadPhoto.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwUploadPhoto_RunWorkerCompleted);
            this.bgwLogin.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLogin_DoWork);
            this.bgwLogin.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLogin_RunWorkerCompleted);
            this.bgwRegister.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRegister_DoWork);
            this.bgwResetPwd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwResetPwd_DoWork);
            this.bgwLoadAccountTab.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadAccountTab_DoWork);
            this.bgwLoadVideoTab.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadVideoTab_DoWork);
            this.bgwUploadVideo.WorkerReportsProgress = true;
            this.bgwUploadVideo.WorkerSupportsCancellation = true;
            this.bgwUploadVideo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwUploadVideo_DoWork);
            this.bgwUploadVideo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwUploadVideo_RunWorkerCompleted);
            this.toolTip1.AutoPopDelay = 32766;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;

            #region Main Home Screen
            #region lnklblSettings
            this.lnklblSettings.AutoSize = true;
            this.lnklblSettings.BackColor = System.Drawing.Color.Transparent;
            this.lnklblSettings.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblSettings.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnklblSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblSettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnklblSettings.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblSettings.Location = new System.Drawing.Point(200, 245);
            this.lnklblSettings.Name = "lnklblSettings";
            this.lnklblSettings.Size = new System.Drawing.Size(48, 13);
            this.lnklblSettings.TabIndex = 91;
            this.lnklblSettings.TabStop = true;
            this.lnklblSettings.Text = "Settings";
            this.toolTip1.SetToolTip(this.lnklblSettings, "Click this to define customized settings for your DravoTia. ");
            this.lnklblSettings.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblSettings_LinkClicked);
            #endregion
            #region lnklblInviteNEarn
            this.lnklblInviteNEarn.AutoSize = true;
            this.lnklblInviteNEarn.BackColor = System.Drawing.Color.Transparent;
            this.lnklblInviteNEarn.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblInviteNEarn.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnklblInviteNEarn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblInviteNEarn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnklblInviteNEarn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblInviteNEarn.Location = new System.Drawing.Point(82, 246);
            this.lnklblInviteNEarn.Name = "lnklblInviteNEarn";
            this.lnklblInviteNEarn.Size = new System.Drawing.Size(70, 13);
            this.lnklblInviteNEarn.TabIndex = 109;
            this.lnklblInviteNEarn.TabStop = true;
            this.lnklblInviteNEarn.Text = "Invite && Earn";
            this.toolTip1.SetToolTip(this.lnklblInviteNEarn, "Click this to learn about our Invite & Earn program where you \r\ncan earn addition" +
            "al monthly quota for photo and video backups.");
            this.lnklblInviteNEarn.Visible = false;
            this.lnklblInviteNEarn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.lnklblInviteNEarn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblInviteNEarn_LinkClicked);
            #endregion
            #region MigratePanel
            #region pbMigrate
            this.pbMigrate.Image = ((System.Drawing.Image)(resources.GetObject("pbMigrate.Image")));
            this.pbMigrate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbMigrate.Location = new System.Drawing.Point(0, 0);
            this.pbMigrate.Margin = new System.Windows.Forms.Padding(0);
            this.pbMigrate.Name = "pbMigrate";
            this.pbMigrate.Size = new System.Drawing.Size(102, 30);
            this.pbMigrate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMigrate.TabIndex = 103;
            this.pbMigrate.TabStop = false;
            this.toolTip1.SetToolTip(this.pbMigrate, "Click to start Migration.");
            this.pbMigrate.Click += new System.EventHandler(this.pbMigrate_Click);
            this.pbMigrate.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbMigrate.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pbPauseMigrate
            this.pbPauseMigrate.Image = ((System.Drawing.Image)(resources.GetObject("pbPauseMigrate.Image")));
            this.pbPauseMigrate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbPauseMigrate.Location = new System.Drawing.Point(0, 0);
            this.pbPauseMigrate.Margin = new System.Windows.Forms.Padding(0);
            this.pbPauseMigrate.Name = "pbPauseMigrate";
            this.pbPauseMigrate.Size = new System.Drawing.Size(91, 30);
            this.pbPauseMigrate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPauseMigrate.TabIndex = 108;
            this.pbPauseMigrate.TabStop = false;
            this.toolTip1.SetToolTip(this.pbPauseMigrate, "Click to pause Migration.");
            this.pbPauseMigrate.Visible = false;
            this.pbPauseMigrate.Click += new System.EventHandler(this.pbPauseMigrate_Click);
            this.pbPauseMigrate.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbPauseMigrate.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pictureBox47
            this.pictureBox47.Image = global::ObreNex.Properties.Resources.cross_img;
            this.pictureBox47.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox47.Location = new System.Drawing.Point(941, 9);
            this.pictureBox47.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.Size = new System.Drawing.Size(8, 9);
            this.pictureBox47.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox47.TabIndex = 143;
            this.pictureBox47.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox47, "Close");
            this.pictureBox47.Click += new System.EventHandler(this.pictureBox46_Click);
            this.pictureBox47.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pictureBox47.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pbUpgradeMigrate
            this.pbUpgradeMigrate.Image = global::ObreNex.Properties.Resources.upgrade_btn2;
            this.pbUpgradeMigrate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbUpgradeMigrate.Location = new System.Drawing.Point(20, 50);
            this.pbUpgradeMigrate.Margin = new System.Windows.Forms.Padding(0);
            this.pbUpgradeMigrate.Name = "pbUpgradeMigrate";
            this.pbUpgradeMigrate.Size = new System.Drawing.Size(260, 29);
            this.pbUpgradeMigrate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbUpgradeMigrate.TabIndex = 141;
            this.pbUpgradeMigrate.TabStop = false;
            this.pbUpgradeMigrate.Tag = "MIGRATELIMIT";
            this.toolTip1.SetToolTip(this.pbUpgradeMigrate, "Click to upload Videos.");
            this.pbUpgradeMigrate.Click += new System.EventHandler(this.pbUpgradePhoto_Click);
            this.pbUpgradeMigrate.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbUpgradeMigrate.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region ML_pbAddAccount_photo
            this.ML_pbAddAccount_photo.Image = global::ObreNex.Properties.Resources.choose_migrate;
            this.ML_pbAddAccount_photo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ML_pbAddAccount_photo.Location = new System.Drawing.Point(0, 0);
            this.ML_pbAddAccount_photo.Margin = new System.Windows.Forms.Padding(0);
            this.ML_pbAddAccount_photo.Name = "ML_pbAddAccount_photo";
            this.ML_pbAddAccount_photo.Size = new System.Drawing.Size(233, 30);
            this.ML_pbAddAccount_photo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ML_pbAddAccount_photo.TabIndex = 47;
            this.ML_pbAddAccount_photo.TabStop = false;
            this.toolTip1.SetToolTip(this.ML_pbAddAccount_photo, resources.GetString("ML_pbAddAccount_photo.ToolTip"));
            this.ML_pbAddAccount_photo.Click += new System.EventHandler(this.pbAddAccount_photo_Click);
            this.ML_pbAddAccount_photo.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.ML_pbAddAccount_photo.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pictureBox70
            this.pictureBox70.Image = global::ObreNex.Properties.Resources.migrate_with_migrateman;
            this.pictureBox70.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox70.Location = new System.Drawing.Point(291, 0);
            this.pictureBox70.Margin = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.pictureBox70.Name = "pictureBox70";
            this.pictureBox70.Size = new System.Drawing.Size(221, 30);
            this.pictureBox70.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox70.TabIndex = 50;
            this.pictureBox70.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox70, "MigrateMan helps you in migrating without a hassle. You can migrate specific album" +
            "s also.");
            this.pictureBox70.Click += new System.EventHandler(this.pictureBox70_Click);
            this.pictureBox70.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pictureBox70.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pictureBox30
            this.pictureBox30.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox30.Image")));
            this.pictureBox30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox30.Location = new System.Drawing.Point(11, 0);
            this.pictureBox30.Margin = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(16, 16);
            this.pictureBox30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox30.TabIndex = 33;
            this.pictureBox30.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox30, "Flickr");
            #endregion
            #region pictureBox31
            this.pictureBox31.Image = global::ObreNex.Properties.Resources.picasa_icon;
            this.pictureBox31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox31.Location = new System.Drawing.Point(41, 0);
            this.pictureBox31.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.Size = new System.Drawing.Size(16, 16);
            this.pictureBox31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox31.TabIndex = 34;
            this.pictureBox31.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox31, "Photos / Picasa");
            #endregion
            #region pictureBox33
            this.pictureBox33.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox33.Image")));
            this.pictureBox33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox33.Location = new System.Drawing.Point(71, 0);
            this.pictureBox33.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.pictureBox33.Name = "pictureBox33";
            this.pictureBox33.Size = new System.Drawing.Size(16, 16);
            this.pictureBox33.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox33.TabIndex = 35;
            this.pictureBox33.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox33, "Smugmug");
            #endregion
            #region pictureBox37
            this.pictureBox37.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox37.Image")));
            this.pictureBox37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox37.Location = new System.Drawing.Point(101, 0);
            this.pictureBox37.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(17, 15);
            this.pictureBox37.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox37.TabIndex = 36;
            this.pictureBox37.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox37, "OneDrive");
            #endregion
            #region pictureBox39
            this.pictureBox39.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox39.Image")));
            this.pictureBox39.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox39.Location = new System.Drawing.Point(131, 0);
            this.pictureBox39.Margin = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(17, 15);
            this.pictureBox39.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox39.TabIndex = 37;
            this.pictureBox39.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox39, "Dropbox");
            #endregion
            #region pictureBox40
            this.pictureBox40.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox40.Image")));
            this.pictureBox40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox40.Location = new System.Drawing.Point(161, 0);
            this.pictureBox40.Margin = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(16, 16);
            this.pictureBox40.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox40.TabIndex = 38;
            this.pictureBox40.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox40, "Box");
            #endregion
            #region pictureBox41
            this.pictureBox41.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox41.Image")));
            this.pictureBox41.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox41.Location = new System.Drawing.Point(190, 0);
            this.pictureBox41.Margin = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(16, 16);
            this.pictureBox41.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox41.TabIndex = 42;
            this.pictureBox41.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox41, "Photobucket");
            #endregion
            #region pictureBox42
            this.pictureBox42.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox42.Image")));
            this.pictureBox42.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox42.Location = new System.Drawing.Point(219, 0);
            this.pictureBox42.Margin = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.pictureBox42.Name = "pictureBox42";
            this.pictureBox42.Size = new System.Drawing.Size(16, 16);
            this.pictureBox42.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox42.TabIndex = 39;
            this.pictureBox42.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox42, "Facebook");
            #endregion
            #region pictureBox44
            this.pictureBox44.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox44.Image")));
            this.pictureBox44.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox44.Location = new System.Drawing.Point(249, 0);
            this.pictureBox44.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.Size = new System.Drawing.Size(16, 16);
            this.pictureBox44.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox44.TabIndex = 40;
            this.pictureBox44.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox44, "Google Drive");
            #endregion
            #region pictureBox64
            this.pictureBox64.Image = global::ObreNex.Properties.Resources.youtube_icon;
            this.pictureBox64.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox64.Location = new System.Drawing.Point(279, 0);
            this.pictureBox64.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.pictureBox64.Name = "pictureBox64";
            this.pictureBox64.Size = new System.Drawing.Size(16, 16);
            this.pictureBox64.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox64.TabIndex = 44;
            this.pictureBox64.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox64, "Youtube");
            #endregion
            #region pictureBox65
            this.pictureBox65.Image = global::ObreNex.Properties.Resources.s3_icon;
            this.pictureBox65.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox65.Location = new System.Drawing.Point(309, 0);
            this.pictureBox65.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.pictureBox65.Name = "pictureBox65";
            this.pictureBox65.Size = new System.Drawing.Size(16, 16);
            this.pictureBox65.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox65.TabIndex = 45;
            this.pictureBox65.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox65, "Amazon");
            #endregion
            #region pictureBox45
            this.pictureBox45.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox45.Image")));
            this.pictureBox45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox45.Location = new System.Drawing.Point(339, 0);
            this.pictureBox45.Margin = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.Size = new System.Drawing.Size(16, 16);
            this.pictureBox45.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox45.TabIndex = 43;
            this.pictureBox45.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox45, "My Computer");
            #endregion
            #endregion
            #region DedupePanel
            #region pbDedupe
            this.pbDedupe.Image = ((System.Drawing.Image)(resources.GetObject("pbDedupe.Image")));
            this.pbDedupe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbDedupe.Location = new System.Drawing.Point(0, 0);
            this.pbDedupe.Margin = new System.Windows.Forms.Padding(0);
            this.pbDedupe.Name = "pbDedupe";
            this.pbDedupe.Size = new System.Drawing.Size(102, 30);
            this.pbDedupe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDedupe.TabIndex = 103;
            this.pbDedupe.TabStop = false;
            this.toolTip1.SetToolTip(this.pbDedupe, "Click to start Dedupe.");
            this.pbDedupe.Click += new System.EventHandler(this.pbDedupe_Click);
            this.pbDedupe.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbDedupe.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pbPauseDedupe
            this.pbPauseDedupe.Image = ((System.Drawing.Image)(resources.GetObject("pbPauseDedupe.Image")));
            this.pbPauseDedupe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbPauseDedupe.Location = new System.Drawing.Point(0, 0);
            this.pbPauseDedupe.Margin = new System.Windows.Forms.Padding(0);
            this.pbPauseDedupe.Name = "pbPauseDedupe";
            this.pbPauseDedupe.Size = new System.Drawing.Size(91, 30);
            this.pbPauseDedupe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPauseDedupe.TabIndex = 108;
            this.pbPauseDedupe.TabStop = false;
            this.toolTip1.SetToolTip(this.pbPauseDedupe, "Click to pause dedupe.");
            this.pbPauseDedupe.Visible = false;
            this.pbPauseDedupe.Click += new System.EventHandler(this.pbPauseDedupe_Click);
            this.pbPauseDedupe.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbPauseDedupe.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pictureBox49
            this.pictureBox49.Image = global::ObreNex.Properties.Resources.cross_img;
            this.pictureBox49.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox49.Location = new System.Drawing.Point(941, 9);
            this.pictureBox49.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.pictureBox49.Name = "pictureBox49";
            this.pictureBox49.Size = new System.Drawing.Size(8, 9);
            this.pictureBox49.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox49.TabIndex = 143;
            this.pictureBox49.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox49, "Close");
            this.pictureBox49.Click += new System.EventHandler(this.pictureBox46_Click);
            this.pictureBox49.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pictureBox49.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pbUpgradeDedupe
            this.pbUpgradeDedupe.Image = global::ObreNex.Properties.Resources.upgrade_btn2;
            this.pbUpgradeDedupe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbUpgradeDedupe.Location = new System.Drawing.Point(20, 50);
            this.pbUpgradeDedupe.Margin = new System.Windows.Forms.Padding(0);
            this.pbUpgradeDedupe.Name = "pbUpgradeDedupe";
            this.pbUpgradeDedupe.Size = new System.Drawing.Size(260, 29);
            this.pbUpgradeDedupe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbUpgradeDedupe.TabIndex = 141;
            this.pbUpgradeDedupe.TabStop = false;
            this.pbUpgradeDedupe.Tag = "DEDUPELIMIT";
            this.toolTip1.SetToolTip(this.pbUpgradeDedupe, "Click to upload Videos.");
            this.pbUpgradeDedupe.Click += new System.EventHandler(this.pbUpgradePhoto_Click);
            this.pbUpgradeDedupe.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbUpgradeDedupe.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pbDedupeAccount
            this.pbDedupeAccount.Image = global::ObreNex.Properties.Resources.dedupeonline_account_btn;
            this.pbDedupeAccount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbDedupeAccount.Location = new System.Drawing.Point(0, 0);
            this.pbDedupeAccount.Margin = new System.Windows.Forms.Padding(0);
            this.pbDedupeAccount.Name = "pbDedupeAccount";
            this.pbDedupeAccount.Size = new System.Drawing.Size(207, 30);
            this.pbDedupeAccount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDedupeAccount.TabIndex = 47;
            this.pbDedupeAccount.TabStop = false;
            this.toolTip1.SetToolTip(this.pbDedupeAccount, "Click this if you want to dedupe your online account.");
            this.pbDedupeAccount.Click += new System.EventHandler(this.pbDedupeAccount_Click);
            this.pbDedupeAccount.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbDedupeAccount.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pbDedupeFolder
            this.pbDedupeFolder.Image = global::ObreNex.Properties.Resources.de_dupe_folder_btn;
            this.pbDedupeFolder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbDedupeFolder.Location = new System.Drawing.Point(230, 0);
            this.pbDedupeFolder.Margin = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.pbDedupeFolder.Name = "pbDedupeFolder";
            this.pbDedupeFolder.Size = new System.Drawing.Size(150, 30);
            this.pbDedupeFolder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDedupeFolder.TabIndex = 50;
            this.pbDedupeFolder.TabStop = false;
            this.toolTip1.SetToolTip(this.pbDedupeFolder, "Click this if you want to dedupe folders on your local machine.");
            this.pbDedupeFolder.Click += new System.EventHandler(this.pbDedupeFolder_Click);
            this.pbDedupeFolder.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbDedupeFolder.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #region pictureBox63
            this.pictureBox63.Image = global::ObreNex.Properties.Resources.platinum;
            this.pictureBox63.Location = new System.Drawing.Point(0, 0);
            this.pictureBox63.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox63.Name = "pictureBox63";
            this.pictureBox63.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.pictureBox63.Size = new System.Drawing.Size(16, 22);
            this.pictureBox63.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox63.TabIndex = 121;
            this.pictureBox63.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox63, "(* Platinum users only)");
            #endregion
            #region pictureBox22
            this.pictureBox22.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox22.Image")));
            this.pictureBox22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox22.Location = new System.Drawing.Point(827, 227);
            this.pictureBox22.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.Size = new System.Drawing.Size(16, 18);
            this.pictureBox22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox22.TabIndex = 110;
            this.pictureBox22.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox22, "Click this to go to the DravoTia Help section. ");
            this.pictureBox22.Click += new System.EventHandler(this.Ui_pbHelp_Click);
            this.pictureBox22.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pictureBox22.MouseHover += new System.EventHandler(this.MouseHoverHand);
            #endregion
            #endregion
            #endregion

            this.ctmPbm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ctmExit, this.ctmAboutUs, this.ctmPauseUpload, this.ctmTips, this.ctmBackupInfo, this.ctmCheckUpdate, this.ctmSendDebugInfo });
            this.ctmPbm.Name = "ctmPbm";
            this.ctmPbm.Size = new System.Drawing.Size(163, 180);
            #region ctmExit
            this.ctmExit.Image = global::ObreNex.Properties.Resources.quite;
            this.ctmExit.Name = "ctmExit";
            this.ctmExit.Size = new System.Drawing.Size(162, 22);
            this.ctmExit.Text = "Exit";
            this.ctmExit.Click += new System.EventHandler(this.ctmExit_Click);
            #endregion
            #region ctmAboutUs
            this.ctmAboutUs.Image = global::ObreNex.Properties.Resources.about_icon;
            this.ctmAboutUs.Name = "ctmAboutUs";
            this.ctmAboutUs.Size = new System.Drawing.Size(162, 22);
            this.ctmAboutUs.Text = "About Us";
            this.ctmAboutUs.Click += new System.EventHandler(this.ctmAboutUs_Click);
            #endregion
            #region ctmPauseUpload
            this.ctmPauseUpload.Enabled = false;
            this.ctmPauseUpload.Image = global::ObreNex.Properties.Resources.pause;
            this.ctmPauseUpload.Name = "ctmPauseUpload";
            this.ctmPauseUpload.Size = new System.Drawing.Size(162, 22);
            this.ctmPauseUpload.Text = "Pause";
            this.ctmPauseUpload.Click += new System.EventHandler(this.ctmPauseUpload_Click);
            #endregion
            #region ctmTips
            this.ctmTips.Image = global::ObreNex.Properties.Resources.tips;
            this.ctmTips.Name = "ctmTips";
            this.ctmTips.Size = new System.Drawing.Size(162, 22);
            this.ctmTips.Text = "Tips";
            this.ctmTips.Visible = false;
            this.ctmTips.Click += new System.EventHandler(this.ctmTips_Click);
            #endregion
            #region ctmBackupInfo
            this.ctmBackupInfo.Enabled = false;
            this.ctmBackupInfo.Image = global::ObreNex.Properties.Resources.backupinfo1;
            this.ctmBackupInfo.Name = "ctmBackupInfo";
            this.ctmBackupInfo.Size = new System.Drawing.Size(162, 22);
            this.ctmBackupInfo.Text = "Backup Info";
            this.ctmBackupInfo.Visible = false;
            this.ctmBackupInfo.Click += new System.EventHandler(this.ctmBackupInfo_Click);
            #endregion
            #region ctmUpdate
            this.ctmCheckUpdate.Image = global::ObreNex.Properties.Resources.updates;
            this.ctmCheckUpdate.Name = "ctmCheckUpdate";
            this.ctmCheckUpdate.Size = new System.Drawing.Size(162, 22);
            this.ctmCheckUpdate.Text = "Check Update";
            this.ctmCheckUpdate.Click += new System.EventHandler(this.ctmCheckUpdate_Click);
            #endregion
            #region ctmSendDebugInfo
            this.ctmSendDebugInfo.Image = ((System.Drawing.Image)(resources.GetObject("ctmSendDebugInfo.Image")));
            this.ctmSendDebugInfo.Name = "ctmSendDebugInfo";
            this.ctmSendDebugInfo.Size = new System.Drawing.Size(162, 22);
            this.ctmSendDebugInfo.Text = "Send Debug Info";
            this.ctmSendDebugInfo.Visible = false;
            this.ctmSendDebugInfo.Click += new System.EventHandler(this.ctmSendDebugInfo_Click);
            #endregion
            this.niPbm.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.niPbm.BalloonTipTitle = "DravoTia";
            this.niPbm.ContextMenuStrip = this.ctmPbm;
            this.niPbm.Icon = ((System.Drawing.Icon)(resources.GetObject("niPbm.Icon")));
            this.niPbm.Text = "DravoTia";
            this.niPbm.Visible = true;
            this.niPbm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.niPbm_MouseDoubleClick);
            this.bgwCheckUpdate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCheckUpdate_DoWork);
            this.bgwFeedback.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwFeedback_DoWork);
            this.bgwActivityMail.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwActivityMail_DoWork);
            #region Dedupe
            this.pnlDuplicate.BackColor = System.Drawing.Color.Transparent;
            this.pnlDuplicate.Controls.Add(this.flowLayoutPanel24);
            this.pnlDuplicate.Location = new System.Drawing.Point(0, 0);
            this.pnlDuplicate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDuplicate.Name = "pnlDuplicate";
            this.pnlDuplicate.Size = new System.Drawing.Size(973, 485);
            this.pnlDuplicate.TabIndex = 9;

            this.flowLayoutPanel24.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel24.Controls.Add(this.pnlDedupeLimitReached);
            this.flowLayoutPanel24.Controls.Add(this.label19);
            this.flowLayoutPanel24.Controls.Add(this.flowLayoutPanel29);
            this.flowLayoutPanel24.Controls.Add(this.panel24);
            this.flowLayoutPanel24.Controls.Add(this.flpDedupe);
            this.flowLayoutPanel24.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel24.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel24.Name = "flowLayoutPanel24";
            this.flowLayoutPanel24.Size = new System.Drawing.Size(973, 485);
            this.flowLayoutPanel24.TabIndex = 133;
            #region pnlDedupeLimitReached
            this.pnlDedupeLimitReached.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(248)))), ((int)(((byte)(227)))));
            this.pnlDedupeLimitReached.Controls.Add(this.pictureBox49);
            this.pnlDedupeLimitReached.Controls.Add(this.pbUpgradeDedupe);
            this.pnlDedupeLimitReached.Controls.Add(this.pnlDedupeLimitReached_inc);
            this.pnlDedupeLimitReached.Controls.Add(this.panel71);
            this.pnlDedupeLimitReached.Controls.Add(this.panel72);
            this.pnlDedupeLimitReached.Controls.Add(this.panel73);
            this.pnlDedupeLimitReached.Controls.Add(this.panel74);
            this.pnlDedupeLimitReached.Location = new System.Drawing.Point(0, 0);
            this.pnlDedupeLimitReached.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDedupeLimitReached.Name = "pnlDedupeLimitReached";
            this.pnlDedupeLimitReached.Size = new System.Drawing.Size(973, 91);
            this.pnlDedupeLimitReached.TabIndex = 138;
            this.pnlDedupeLimitReached.Visible = false;
            this.pnlDedupeLimitReached.VisibleChanged += new System.EventHandler(this.panel66_VisibleChanged);
            //
            // pnlDedupeLimitReached_inc
            //
            this.pnlDedupeLimitReached_inc.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.pnlDedupeLimitReached_inc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.pnlDedupeLimitReached_inc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pnlDedupeLimitReached_inc.Location = new System.Drawing.Point(20, 11);
            this.pnlDedupeLimitReached_inc.Margin = new System.Windows.Forms.Padding(20, 10, 0, 5);
            this.pnlDedupeLimitReached_inc.Name = "pnlDedupeLimitReached_inc";
            this.pnlDedupeLimitReached_inc.Size = new System.Drawing.Size(913, 32);
            this.pnlDedupeLimitReached_inc.TabIndex = 140;
            this.pnlDedupeLimitReached_inc.Text = "Your dedupe quota has exhausted for the month. Kindly upgrade to DravoTia Premiu" +
    "m for unlimited dedupe and other features.";
            //
            // panel71
            //
            this.panel71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel71.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel71.Location = new System.Drawing.Point(1, 90);
            this.panel71.Margin = new System.Windows.Forms.Padding(0);
            this.panel71.Name = "panel71";
            this.panel71.Size = new System.Drawing.Size(971, 1);
            this.panel71.TabIndex = 139;
            //
            // panel72
            //
            this.panel72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel72.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel72.Location = new System.Drawing.Point(972, 1);
            this.panel72.Margin = new System.Windows.Forms.Padding(0);
            this.panel72.Name = "panel72";
            this.panel72.Size = new System.Drawing.Size(1, 90);
            this.panel72.TabIndex = 138;
            //
            // panel73
            //
            this.panel73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel73.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel73.Location = new System.Drawing.Point(1, 0);
            this.panel73.Margin = new System.Windows.Forms.Padding(0);
            this.panel73.Name = "panel73";
            this.panel73.Size = new System.Drawing.Size(972, 1);
            this.panel73.TabIndex = 135;
            //
            // panel74
            //
            this.panel74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel74.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel74.Location = new System.Drawing.Point(0, 0);
            this.panel74.Margin = new System.Windows.Forms.Padding(0);
            this.panel74.Name = "panel74";
            this.panel74.Size = new System.Drawing.Size(1, 91);
            this.panel74.TabIndex = 137;
            #endregion

            this.label19.Font = new System.Drawing.Font("Raleway", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(20, 101);
            this.label19.Margin = new System.Windows.Forms.Padding(20, 10, 0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(933, 56);
            this.label19.TabIndex = 114;
            this.label19.Text = "Dedupe automatically removes duplicate photos from your accounts. Simply select th" +
    "e service, enable Dedupe && DravoTia does the rest automatically, continuously" +
    ".";
            #region flowLayoutPanel29
            this.flowLayoutPanel29.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel29.Controls.Add(this.pbDedupeAccount);
            this.flowLayoutPanel29.Controls.Add(this.pbDedupeFolder);
            this.flowLayoutPanel29.Controls.Add(this.panel84);
            this.flowLayoutPanel29.Location = new System.Drawing.Point(20, 172);
            this.flowLayoutPanel29.Margin = new System.Windows.Forms.Padding(20, 15, 0, 0);
            this.flowLayoutPanel29.Name = "flowLayoutPanel29";
            this.flowLayoutPanel29.Size = new System.Drawing.Size(933, 30);
            this.flowLayoutPanel29.TabIndex = 139;
            this.panel84.Controls.Add(this.pictureBox63);
            this.panel84.Location = new System.Drawing.Point(383, 0);
            this.panel84.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panel84.Name = "panel84";
            this.panel84.Size = new System.Drawing.Size(30, 30);
            this.panel84.TabIndex = 51;
            #endregion

            #region panel24
            this.panel24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.panel24.Controls.Add(this.panel58);
            this.panel24.Controls.Add(this.panel57);
            this.panel24.Controls.Add(this.panel53);
            this.panel24.Controls.Add(this.panel55);
            this.panel24.Controls.Add(this.lblDedupeStatus);
            this.panel24.Controls.Add(this.flpDedupeOption);
            this.panel24.Location = new System.Drawing.Point(20, 217);
            this.panel24.Margin = new System.Windows.Forms.Padding(20, 15, 0, 0);
            this.panel24.Name = "panel24";
            this.panel24.Size = new System.Drawing.Size(920, 72);
            this.panel24.TabIndex = 136;
            //
            // panel58
            //
            this.panel58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel58.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel58.Location = new System.Drawing.Point(1, 71);
            this.panel58.Margin = new System.Windows.Forms.Padding(0);
            this.panel58.Name = "panel58";
            this.panel58.Size = new System.Drawing.Size(918, 1);
            this.panel58.TabIndex = 139;
            //
            // panel57
            //
            this.panel57.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel57.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel57.Location = new System.Drawing.Point(919, 1);
            this.panel57.Margin = new System.Windows.Forms.Padding(0);
            this.panel57.Name = "panel57";
            this.panel57.Size = new System.Drawing.Size(1, 71);
            this.panel57.TabIndex = 138;
            //
            // panel53
            //
            this.panel53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel53.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel53.Location = new System.Drawing.Point(1, 0);
            #endregion
            #endregion
        }

        #endregion
    }
}
