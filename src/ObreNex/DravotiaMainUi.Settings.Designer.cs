using ObreNex.Properties;
using System;
using System.Windows.Forms;

namespace ObreNex
{
    /// <summary>
    /// Inhertiance class derive events from form class
    /// </summary>
    public partial class DravotiaMainUi : Form
    {
        /// <summary>
        /// Implement Part 4 of UI intialization code.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DravotiaMainUi));
            this.panel56.Size = new System.Drawing.Size(916, 1);
            this.panel56.TabIndex = 81;
            //
            // flowLayoutPanel18
            //
            this.flowLayoutPanel18.Controls.Add(this.chkbxEnableActualStructure);
            this.flowLayoutPanel18.Controls.Add(this.pictureBox54);
            this.flowLayoutPanel18.Controls.Add(this.label36);
            this.flowLayoutPanel18.Controls.Add(this.pictureBox58);
            this.flowLayoutPanel18.Controls.Add(this.panel6);
            this.flowLayoutPanel18.Location = new System.Drawing.Point(0, 105);
            this.flowLayoutPanel18.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            this.flowLayoutPanel18.Size = new System.Drawing.Size(916, 35);
            this.flowLayoutPanel18.TabIndex = 109;
            //
            // chkbxEnableActualStructure
            //
            this.chkbxEnableActualStructure.AutoSize = true;
            this.chkbxEnableActualStructure.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chkbxEnableActualStructure.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkbxEnableActualStructure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkbxEnableActualStructure.Location = new System.Drawing.Point(0, 0);
            this.chkbxEnableActualStructure.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxEnableActualStructure.Name = "chkbxEnableActualStructure";
            this.chkbxEnableActualStructure.Size = new System.Drawing.Size(180, 18);
            this.chkbxEnableActualStructure.TabIndex = 92;
            this.chkbxEnableActualStructure.Text = "Enable Actual Structure";
            this.chkbxEnableActualStructure.UseVisualStyleBackColor = true;
            this.chkbxEnableActualStructure.CheckedChanged += new System.EventHandler(this.chkbxEnableActualStructure_CheckedChanged);
            //
            // pictureBox54
            //
            this.pictureBox54.Image = global::ObreNex.Properties.Resources.help_icon_grey;
            this.pictureBox54.Location = new System.Drawing.Point(180, 0);
            this.pictureBox54.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox54.Name = "pictureBox54";
            this.pictureBox54.Size = new System.Drawing.Size(16, 16);
            this.pictureBox54.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox54.TabIndex = 120;
            this.pictureBox54.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox54, "When you choose this, DravoTia uploads your folders and maintains the hierarchy" +
        " structure. ");
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Raleway", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(724, 0);
            this.label36.Margin = new System.Windows.Forms.Padding(528, 0, 3, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(120, 13);
            this.label36.TabIndex = 95;
            this.label36.Text = "(* Platinum users only)";
            //
            // pictureBox58
            //
            this.pictureBox58.Image = global::ObreNex.Properties.Resources.platinum;
            this.pictureBox58.Location = new System.Drawing.Point(857, 0);
            this.pictureBox58.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pictureBox58.Name = "pictureBox58";
            this.pictureBox58.Size = new System.Drawing.Size(16, 16);
            this.pictureBox58.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox58.TabIndex = 120;
            this.pictureBox58.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox58, "(* Platinum users only)");
            //
            // panel6
            //
            this.panel6.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel6.Location = new System.Drawing.Point(0, 20);
            this.panel6.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(916, 1);
            this.panel6.TabIndex = 94;
            //
            // flowLayoutPanel43
            //
            this.flowLayoutPanel43.Controls.Add(this.chkbxEnableSuperFastUpload);
            this.flowLayoutPanel43.Controls.Add(this.pictureBox55);
            this.flowLayoutPanel43.Controls.Add(this.label39);
            this.flowLayoutPanel43.Controls.Add(this.pictureBox59);
            this.flowLayoutPanel43.Controls.Add(this.panel85);
            this.flowLayoutPanel43.Location = new System.Drawing.Point(0, 140);
            this.flowLayoutPanel43.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel43.Name = "flowLayoutPanel43";
            this.flowLayoutPanel43.Size = new System.Drawing.Size(916, 35);
            this.flowLayoutPanel43.TabIndex = 108;
            //
            // chkbxEnableSuperFastUpload
            //
            this.chkbxEnableSuperFastUpload.AutoSize = true;
            this.chkbxEnableSuperFastUpload.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chkbxEnableSuperFastUpload.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkbxEnableSuperFastUpload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkbxEnableSuperFastUpload.Location = new System.Drawing.Point(0, 0);
            this.chkbxEnableSuperFastUpload.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxEnableSuperFastUpload.Name = "chkbxEnableSuperFastUpload";
            this.chkbxEnableSuperFastUpload.Size = new System.Drawing.Size(184, 18);
            this.chkbxEnableSuperFastUpload.TabIndex = 0;
            this.chkbxEnableSuperFastUpload.Text = "Enable Superfast upload";
            this.chkbxEnableSuperFastUpload.UseVisualStyleBackColor = true;
            this.chkbxEnableSuperFastUpload.CheckedChanged += new System.EventHandler(this.chkbxEnableSuperFastUpload_CheckedChanged);
            //
            // pictureBox55
            //
            this.pictureBox55.Image = global::ObreNex.Properties.Resources.help_icon_grey;
            this.pictureBox55.Location = new System.Drawing.Point(184, 0);
            this.pictureBox55.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox55.Name = "pictureBox55";
            this.pictureBox55.Size = new System.Drawing.Size(16, 16);
            this.pictureBox55.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox55.TabIndex = 120;
            this.pictureBox55.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox55, "When you choose this, DravoTia uploads 5 items simultaneously, instead of 1. ");
            //
            // label39
            //
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Raleway", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(724, 0);
            this.label39.Margin = new System.Windows.Forms.Padding(524, 0, 3, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(120, 13);
            this.label39.TabIndex = 97;
            this.label39.Text = "(* Platinum users only)";
            //
            // pictureBox59
            //
            this.pictureBox59.Image = global::ObreNex.Properties.Resources.platinum;
            this.pictureBox59.Location = new System.Drawing.Point(857, 0);
            this.pictureBox59.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pictureBox59.Name = "pictureBox59";
            this.pictureBox59.Size = new System.Drawing.Size(16, 16);
            this.pictureBox59.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox59.TabIndex = 121;
            this.pictureBox59.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox59, "(* Platinum users only)");
            //
            // panel85
            //
            this.panel85.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel85.Location = new System.Drawing.Point(0, 20);
            this.panel85.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel85.Name = "panel85";
            this.panel85.Size = new System.Drawing.Size(916, 1);
            this.panel85.TabIndex = 80;
            //
            // flowLayoutPanel39
            //
            this.flowLayoutPanel39.Controls.Add(this.chkbxRepupload);
            this.flowLayoutPanel39.Controls.Add(this.pictureBox56);
            this.flowLayoutPanel39.Controls.Add(this.label38);
            this.flowLayoutPanel39.Controls.Add(this.pictureBox60);
            this.flowLayoutPanel39.Controls.Add(this.panel88);
            this.flowLayoutPanel39.Location = new System.Drawing.Point(0, 175);
            this.flowLayoutPanel39.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel39.Name = "flowLayoutPanel39";
            this.flowLayoutPanel39.Size = new System.Drawing.Size(916, 35);
            this.flowLayoutPanel39.TabIndex = 147;
            //
            // chkbxRepupload
            //
            this.chkbxRepupload.AutoSize = true;
            this.chkbxRepupload.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chkbxRepupload.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkbxRepupload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkbxRepupload.Location = new System.Drawing.Point(0, 0);
            this.chkbxRepupload.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxRepupload.Name = "chkbxRepupload";
            this.chkbxRepupload.Size = new System.Drawing.Size(331, 18);
            this.chkbxRepupload.TabIndex = 92;
            this.chkbxRepupload.Text = "Re-upload again when file is edited or changes";
            this.chkbxRepupload.UseVisualStyleBackColor = true;
            this.chkbxRepupload.CheckedChanged += new System.EventHandler(this.chkbxRepupload_CheckedChanged);
            //
            // pictureBox56
            //
            this.pictureBox56.Image = global::ObreNex.Properties.Resources.help_icon_grey;
            this.pictureBox56.Location = new System.Drawing.Point(331, 0);
            this.pictureBox56.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox56.Name = "pictureBox56";
            this.pictureBox56.Size = new System.Drawing.Size(16, 16);
            this.pictureBox56.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox56.TabIndex = 120;
            this.pictureBox56.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox56, "Re-upload again when file is modified: When you choose this, DravoTia automatica" +
        "lly re-uploads all modified items.");
            //
            // label38
            //
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Raleway", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new System.Drawing.Point(724, 0);
            this.label38.Margin = new System.Windows.Forms.Padding(377, 0, 3, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(120, 13);
            this.label38.TabIndex = 96;
            this.label38.Text = "(* Platinum users only)";
            //
            // pictureBox60
            //
            this.pictureBox60.Image = global::ObreNex.Properties.Resources.platinum;
            this.pictureBox60.Location = new System.Drawing.Point(857, 0);
            this.pictureBox60.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pictureBox60.Name = "pictureBox60";
            this.pictureBox60.Size = new System.Drawing.Size(16, 16);
            this.pictureBox60.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox60.TabIndex = 121;
            this.pictureBox60.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox60, "(* Platinum users only)");
            //
            // panel88
            //
            this.panel88.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel88.Location = new System.Drawing.Point(0, 20);
            this.panel88.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel88.Name = "panel88";
            this.panel88.Size = new System.Drawing.Size(916, 1);
            this.panel88.TabIndex = 94;
            //
            // flowLayoutPanel9
            //
            this.flowLayoutPanel9.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel9.Controls.Add(this.flowLayoutPanel26);
            this.flowLayoutPanel9.Controls.Add(this.panel44);
            this.flowLayoutPanel9.Location = new System.Drawing.Point(0, 210);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(916, 35);
            this.flowLayoutPanel9.TabIndex = 112;
            //
            // flowLayoutPanel26
            //
            this.flowLayoutPanel26.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel26.Controls.Add(this.label27);
            this.flowLayoutPanel26.Controls.Add(this.pictureBox57);
            this.flowLayoutPanel26.Controls.Add(this.cmbxUploadInterval);
            this.flowLayoutPanel26.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel26.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel26.Name = "flowLayoutPanel26";
            this.flowLayoutPanel26.Size = new System.Drawing.Size(912, 28);
            this.flowLayoutPanel26.TabIndex = 98;
            //
            // label27
            //
            this.label27.AutoEllipsis = true;
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label27.Location = new System.Drawing.Point(0, 0);
            this.label27.Margin = new System.Windows.Forms.Padding(0);
            this.label27.MaximumSize = new System.Drawing.Size(379, 20);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(171, 14);
            this.label27.TabIndex = 93;
            this.label27.Text = "Auto upload time interval";
            //
            // pictureBox57
            //
            this.pictureBox57.Image = global::ObreNex.Properties.Resources.help_icon_grey;
            this.pictureBox57.Location = new System.Drawing.Point(171, 0);
            this.pictureBox57.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox57.Name = "pictureBox57";
            this.pictureBox57.Size = new System.Drawing.Size(16, 16);
            this.pictureBox57.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox57.TabIndex = 120;
            this.pictureBox57.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox57, "Use this setting to set time interval for\r\n auto uploading photos and videos.");
            //
            // cmbxUploadInterval
            //
            this.cmbxUploadInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxUploadInterval.Font = new System.Drawing.Font("Raleway", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbxUploadInterval.FormattingEnabled = true;
            this.cmbxUploadInterval.Location = new System.Drawing.Point(325, 0);
            this.cmbxUploadInterval.Margin = new System.Windows.Forms.Padding(138, 0, 3, 0);
            this.cmbxUploadInterval.Name = "cmbxUploadInterval";
            this.cmbxUploadInterval.Size = new System.Drawing.Size(147, 18);
            this.cmbxUploadInterval.TabIndex = 93;
            //
            // panel44
            //
            this.panel44.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel44.Location = new System.Drawing.Point(0, 28);
            this.panel44.Margin = new System.Windows.Forms.Padding(0);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(916, 1);
            this.panel44.TabIndex = 100;
            //
            // flowLayoutPanel16
            //
            this.flowLayoutPanel16.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel16.Controls.Add(this.flowLayoutPanel37);
            this.flowLayoutPanel16.Controls.Add(this.panel42);
            this.flowLayoutPanel16.Location = new System.Drawing.Point(0, 245);
            this.flowLayoutPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.Size = new System.Drawing.Size(916, 80);
            this.flowLayoutPanel16.TabIndex = 113;
            //
            // flowLayoutPanel37
            //
            this.flowLayoutPanel37.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel37.Controls.Add(this.label29);
            this.flowLayoutPanel37.Controls.Add(this.cmbxMaxCount);
            this.flowLayoutPanel37.Controls.Add(this.label30);
            this.flowLayoutPanel37.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel37.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel37.Name = "flowLayoutPanel37";
            this.flowLayoutPanel37.Size = new System.Drawing.Size(910, 75);
            this.flowLayoutPanel37.TabIndex = 99;
            //
            // label29
            //
            this.label29.AutoEllipsis = true;
            this.label29.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label29.Location = new System.Drawing.Point(0, 0);
            this.label29.Margin = new System.Windows.Forms.Padding(0);
            this.label29.MaximumSize = new System.Drawing.Size(379, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(259, 15);
            this.label29.TabIndex = 93;
            this.label29.Text = "Max upload count";
            //
            // cmbxMaxCount
            //
            this.cmbxMaxCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxMaxCount.Font = new System.Drawing.Font("Raleway", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbxMaxCount.FormattingEnabled = true;
            this.cmbxMaxCount.Location = new System.Drawing.Point(325, 3);
            this.cmbxMaxCount.Margin = new System.Windows.Forms.Padding(66, 3, 3, 3);
            this.cmbxMaxCount.Name = "cmbxMaxCount";
            this.cmbxMaxCount.Size = new System.Drawing.Size(149, 18);
            this.cmbxMaxCount.TabIndex = 93;
            //
            // label30
            //
            this.label30.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label30.Location = new System.Drawing.Point(17, 24);
            this.label30.Margin = new System.Windows.Forms.Padding(17, 0, 3, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(885, 45);
            this.label30.TabIndex = 90;
            this.label30.Text = resources.GetString("label30.Text");
            //
            // panel42
            //
            this.panel42.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel42.Location = new System.Drawing.Point(0, 75);
            this.panel42.Margin = new System.Windows.Forms.Padding(0);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(916, 1);
            this.panel42.TabIndex = 100;
            //
            // flowLayoutPanel23
            //
            this.flowLayoutPanel23.Controls.Add(this.lblMyComputerPath);
            this.flowLayoutPanel23.Controls.Add(this.label13);
            this.flowLayoutPanel23.Controls.Add(this.lnklblChangeMyComputerPath);
            this.flowLayoutPanel23.Controls.Add(this.panel20);
            this.flowLayoutPanel23.Location = new System.Drawing.Point(0, 325);
            this.flowLayoutPanel23.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel23.Name = "flowLayoutPanel23";
            this.flowLayoutPanel23.Size = new System.Drawing.Size(916, 60);
            this.flowLayoutPanel23.TabIndex = 110;
            //
            // lblMyComputerPath
            //
            this.lblMyComputerPath.AutoEllipsis = true;
            this.lblMyComputerPath.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMyComputerPath.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lblMyComputerPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMyComputerPath.Location = new System.Drawing.Point(0, 0);
            this.lblMyComputerPath.Margin = new System.Windows.Forms.Padding(0);
            this.lblMyComputerPath.MaximumSize = new System.Drawing.Size(379, 20);
            this.lblMyComputerPath.Name = "lblMyComputerPath";
            this.lblMyComputerPath.Size = new System.Drawing.Size(308, 15);
            this.lblMyComputerPath.TabIndex = 92;
            this.lblMyComputerPath.Text = "C:\\Dravotia pics";
            this.lblMyComputerPath.Click += new System.EventHandler(this.lblMyComputerPath_Click);
            this.lblMyComputerPath.MouseEnter += new System.EventHandler(MouseHoverHand);
            this.lblMyComputerPath.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.lblMyComputerPath.MouseHover += new System.EventHandler(this.lblMyComputerPath_MouseHover);
            //
            // label13
            //
            this.label13.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(17, 20);
            this.label13.Margin = new System.Windows.Forms.Padding(17, 5, 3, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(677, 30);
            this.label13.TabIndex = 93;
            this.label13.Text = "This is the folder where DravoTia downloads photos & videos from your online ac" +
    "counts to your computer.";
            //
            // lnklblChangeMyComputerPath
            //
            this.lnklblChangeMyComputerPath.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnklblChangeMyComputerPath.ForeColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.lnklblChangeMyComputerPath.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnklblChangeMyComputerPath.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblChangeMyComputerPath.LinkColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.lnklblChangeMyComputerPath.Location = new System.Drawing.Point(735, 20);
            this.lnklblChangeMyComputerPath.Margin = new System.Windows.Forms.Padding(38, 5, 0, 0);
            this.lnklblChangeMyComputerPath.Name = "lnklblChangeMyComputerPath";
            this.lnklblChangeMyComputerPath.Size = new System.Drawing.Size(134, 19);
            this.lnklblChangeMyComputerPath.TabIndex = 95;
            this.lnklblChangeMyComputerPath.TabStop = true;
            this.lnklblChangeMyComputerPath.Text = "Click here to change";
            this.lnklblChangeMyComputerPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblChangeMyComputerPath_LinkClicked);
            //
            // panel20
            //
            this.panel20.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel20.Location = new System.Drawing.Point(0, 50);
            this.panel20.Margin = new System.Windows.Forms.Padding(0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(916, 1);
            this.panel20.TabIndex = 96;
            //
            // flowLayoutPanel40
            //
            this.flowLayoutPanel40.Controls.Add(this.lblSettingBackupSchedule);
            this.flowLayoutPanel40.Controls.Add(this.lnklblScheduleBackup);
            this.flowLayoutPanel40.Controls.Add(this.pictureBox61);
            this.flowLayoutPanel40.Controls.Add(this.panel90);
            this.flowLayoutPanel40.Location = new System.Drawing.Point(0, 385);
            this.flowLayoutPanel40.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel40.Name = "flowLayoutPanel40";
            this.flowLayoutPanel40.Size = new System.Drawing.Size(916, 35);
            this.flowLayoutPanel40.TabIndex = 108;
            //
            // lblSettingBackupSchedule
            //
            this.lblSettingBackupSchedule.AutoEllipsis = true;
            this.lblSettingBackupSchedule.BackColor = System.Drawing.Color.Transparent;
            this.lblSettingBackupSchedule.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSettingBackupSchedule.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.lblSettingBackupSchedule.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSettingBackupSchedule.Location = new System.Drawing.Point(0, 0);
            this.lblSettingBackupSchedule.Margin = new System.Windows.Forms.Padding(0);
            this.lblSettingBackupSchedule.MaximumSize = new System.Drawing.Size(379, 20);
            this.lblSettingBackupSchedule.Name = "lblSettingBackupSchedule";
            this.lblSettingBackupSchedule.Size = new System.Drawing.Size(308, 15);
            this.lblSettingBackupSchedule.TabIndex = 97;
            this.lblSettingBackupSchedule.Text = "Backup schedule";
            //
            // lnklblScheduleBackup
            //
            this.lnklblScheduleBackup.AutoSize = true;
            this.lnklblScheduleBackup.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnklblScheduleBackup.ForeColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.lnklblScheduleBackup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnklblScheduleBackup.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblScheduleBackup.LinkColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.lnklblScheduleBackup.Location = new System.Drawing.Point(685, 0);
            this.lnklblScheduleBackup.Margin = new System.Windows.Forms.Padding(377, 0, 0, 0);
            this.lnklblScheduleBackup.Name = "lnklblScheduleBackup";
            this.lnklblScheduleBackup.Size = new System.Drawing.Size(162, 13);
            this.lnklblScheduleBackup.TabIndex = 96;
            this.lnklblScheduleBackup.TabStop = true;
            this.lnklblScheduleBackup.Text = "Click here to schedule backup";
            this.lnklblScheduleBackup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblScheduleBackup_LinkClicked);
            //
            // pictureBox61
            //
            this.pictureBox61.Image = global::ObreNex.Properties.Resources.platinum;
            this.pictureBox61.Location = new System.Drawing.Point(857, 0);
            this.pictureBox61.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pictureBox61.Name = "pictureBox61";
            this.pictureBox61.Size = new System.Drawing.Size(16, 16);
            this.pictureBox61.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox61.TabIndex = 121;
            this.pictureBox61.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox61, "(* Platinum users only)");
            //
            // panel90
            //
            this.panel90.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel90.Location = new System.Drawing.Point(0, 22);
            this.panel90.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.panel90.Name = "panel90";
            this.panel90.Size = new System.Drawing.Size(916, 1);
            this.panel90.TabIndex = 98;
            //
            // flowLayoutPanel42
            //
            this.flowLayoutPanel42.Controls.Add(this.label40);
            this.flowLayoutPanel42.Controls.Add(this.lnklblShowErrorLog);
            this.flowLayoutPanel42.Controls.Add(this.pictureBox62);
            this.flowLayoutPanel42.Controls.Add(this.panel91);
            this.flowLayoutPanel42.Location = new System.Drawing.Point(0, 420);
            this.flowLayoutPanel42.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel42.Name = "flowLayoutPanel42";
            this.flowLayoutPanel42.Size = new System.Drawing.Size(916, 35);
            this.flowLayoutPanel42.TabIndex = 110;
            //
            // label40
            //
            this.label40.AutoEllipsis = true;
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label40.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label40.Location = new System.Drawing.Point(0, 0);
            this.label40.Margin = new System.Windows.Forms.Padding(0);
            this.label40.MaximumSize = new System.Drawing.Size(379, 20);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(84, 14);
            this.label40.TabIndex = 98;
            this.label40.Text = "Upload log :";
            //
            // lnklblShowErrorLog
            //
            this.lnklblShowErrorLog.AutoSize = true;
            this.lnklblShowErrorLog.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnklblShowErrorLog.ForeColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.lnklblShowErrorLog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnklblShowErrorLog.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblShowErrorLog.LinkColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.lnklblShowErrorLog.Location = new System.Drawing.Point(816, 0);
            this.lnklblShowErrorLog.Margin = new System.Windows.Forms.Padding(732, 0, 0, 0);
            this.lnklblShowErrorLog.Name = "lnklblShowErrorLog";
            this.lnklblShowErrorLog.Size = new System.Drawing.Size(31, 13);
            this.lnklblShowErrorLog.TabIndex = 96;
            this.lnklblShowErrorLog.TabStop = true;
            this.lnklblShowErrorLog.Text = "View";
            this.lnklblShowErrorLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblShowErrorLog_LinkClicked);
            //
            // pictureBox62
            //
            this.pictureBox62.Image = global::ObreNex.Properties.Resources.platinum;
            this.pictureBox62.Location = new System.Drawing.Point(857, 0);
            this.pictureBox62.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pictureBox62.Name = "pictureBox62";
            this.pictureBox62.Size = new System.Drawing.Size(16, 16);
            this.pictureBox62.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox62.TabIndex = 121;
            this.pictureBox62.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox62, "(* Platinum users only)");
            //
            // panel91
            //
            this.panel91.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel91.Location = new System.Drawing.Point(0, 18);
            this.panel91.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel91.Name = "panel91";
            this.panel91.Size = new System.Drawing.Size(916, 1);
            this.panel91.TabIndex = 97;
            //
            // flowLayoutPanel25
            //
            this.flowLayoutPanel25.Controls.Add(this.chkbxLoadOnStartup);
            this.flowLayoutPanel25.Controls.Add(this.panel22);
            this.flowLayoutPanel25.Location = new System.Drawing.Point(0, 455);
            this.flowLayoutPanel25.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel25.Name = "flowLayoutPanel25";
            this.flowLayoutPanel25.Size = new System.Drawing.Size(916, 35);
            this.flowLayoutPanel25.TabIndex = 112;
            //
            // chkbxLoadOnStartup
            //
            this.chkbxLoadOnStartup.AutoSize = true;
            this.chkbxLoadOnStartup.Checked = true;
            this.chkbxLoadOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxLoadOnStartup.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chkbxLoadOnStartup.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkbxLoadOnStartup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkbxLoadOnStartup.Location = new System.Drawing.Point(0, 0);
            this.chkbxLoadOnStartup.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxLoadOnStartup.Name = "chkbxLoadOnStartup";
            this.chkbxLoadOnStartup.Size = new System.Drawing.Size(129, 18);
            this.chkbxLoadOnStartup.TabIndex = 97;
            this.chkbxLoadOnStartup.Text = "Load on Startup";
            this.chkbxLoadOnStartup.UseVisualStyleBackColor = true;
            this.chkbxLoadOnStartup.CheckedChanged += new System.EventHandler(this.chkbxLoadOnStartup_CheckedChanged);
            //
            // panel22
            //
            this.panel22.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel22.Location = new System.Drawing.Point(0, 20);
            this.panel22.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(916, 1);
            this.panel22.TabIndex = 99;
            //
            // pnlAdSetting
            //
            this.pnlAdSetting.BackColor = System.Drawing.Color.FromArgb(201, 239, 251);
            this.pnlAdSetting.Controls.Add(this.panel32);
            this.pnlAdSetting.Controls.Add(this.lblSettingUpgrade);
            this.pnlAdSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAdSetting.Location = new System.Drawing.Point(0, 557);
            this.pnlAdSetting.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAdSetting.Name = "pnlAdSetting";
            this.pnlAdSetting.Size = new System.Drawing.Size(973, 18);
            this.pnlAdSetting.TabIndex = 84;
            this.pnlAdSetting.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.pnlAdSetting.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pnlAdSetting.MouseHover += new System.EventHandler(MouseHoverHand);
            //
            // panel32
            //
            this.panel32.BackColor = System.Drawing.Color.FromArgb(162, 221, 240);
            this.panel32.Location = new System.Drawing.Point(0, 0);
            this.panel32.Margin = new System.Windows.Forms.Padding(0);
            this.panel32.Name = "panel32";
            this.panel32.Size = new System.Drawing.Size(623, 1);
            this.panel32.TabIndex = 110;
            //
            // lblSettingUpgrade
            //
            this.lblSettingUpgrade.AutoEllipsis = true;
            this.lblSettingUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.lblSettingUpgrade.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSettingUpgrade.ForeColor = System.Drawing.Color.FromArgb(26, 128, 161);
            this.lblSettingUpgrade.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSettingUpgrade.Location = new System.Drawing.Point(5, 1);
            this.lblSettingUpgrade.Margin = new System.Windows.Forms.Padding(0);
            this.lblSettingUpgrade.Name = "lblSettingUpgrade";
            this.lblSettingUpgrade.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.lblSettingUpgrade.Size = new System.Drawing.Size(591, 14);
            this.lblSettingUpgrade.TabIndex = 109;
            this.lblSettingUpgrade.Text = "Upgrade to DravoTia  Premium for Unlimited Photo and Unlimited Video Backups";
            this.lblSettingUpgrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSettingUpgrade.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.lblSettingUpgrade.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.lblSettingUpgrade.MouseHover += new System.EventHandler(MouseHoverHand);
            //
            // lnklblHistoryFailedUpload
            //
            this.lnklblHistoryFailedUpload.AutoSize = true;
            this.lnklblHistoryFailedUpload.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnklblHistoryFailedUpload.ForeColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.lnklblHistoryFailedUpload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lnklblHistoryFailedUpload.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnklblHistoryFailedUpload.LinkColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.lnklblHistoryFailedUpload.Location = new System.Drawing.Point(1025, 811);
            this.lnklblHistoryFailedUpload.Margin = new System.Windows.Forms.Padding(0);
            this.lnklblHistoryFailedUpload.Name = "lnklblHistoryFailedUpload";
            this.lnklblHistoryFailedUpload.Size = new System.Drawing.Size(47, 14);
            this.lnklblHistoryFailedUpload.TabIndex = 96;
            this.lnklblHistoryFailedUpload.TabStop = true;
            this.lnklblHistoryFailedUpload.Text = "History";
            this.lnklblHistoryFailedUpload.Visible = false;
            this.lnklblHistoryFailedUpload.Click += new System.EventHandler(this.lnklblHistoryFailedUpload_Click);
            //
            // flowLayoutPanel17
            //
            this.flowLayoutPanel17.Controls.Add(this.btnBackupAgain);
            this.flowLayoutPanel17.Controls.Add(this.label33);
            this.flowLayoutPanel17.Controls.Add(this.panel18);
            this.flowLayoutPanel17.Location = new System.Drawing.Point(1804, 654);
            this.flowLayoutPanel17.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel17.Name = "flowLayoutPanel17";
            this.flowLayoutPanel17.Size = new System.Drawing.Size(566, 60);
            this.flowLayoutPanel17.TabIndex = 108;
            //
            // btnBackupAgain
            //
            this.btnBackupAgain.Location = new System.Drawing.Point(3, 10);
            this.btnBackupAgain.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.btnBackupAgain.Name = "btnBackupAgain";
            this.btnBackupAgain.Size = new System.Drawing.Size(171, 25);
            this.btnBackupAgain.TabIndex = 82;
            this.btnBackupAgain.Text = "Backup Again";
            this.btnBackupAgain.UseVisualStyleBackColor = true;
            this.btnBackupAgain.Click += new System.EventHandler(this.chkbxBackupAgain_CheckedChanged);
            //
            // label33
            //
            this.label33.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label33.Location = new System.Drawing.Point(194, 5);
            this.label33.Margin = new System.Windows.Forms.Padding(17, 5, 3, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(366, 45);
            this.label33.TabIndex = 10;
            this.label33.Text = "DravoTia doesn\'t upload photos which are uploaded by DravoTia once. To upload" +
    " those photos again, please click this button.";
            //
            // panel18
            //
            this.panel18.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel18.Location = new System.Drawing.Point(0, 50);
            this.panel18.Margin = new System.Windows.Forms.Padding(0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(566, 1);
            this.panel18.TabIndex = 81;
            //
            // flowLayoutPanel13
            //
            this.flowLayoutPanel13.Controls.Add(this.chkbxUploadLimit);
            this.flowLayoutPanel13.Controls.Add(this.txtbxUploadSpeed);
            this.flowLayoutPanel13.Controls.Add(this.cmbxKbpsOrMbps);
            this.flowLayoutPanel13.Controls.Add(this.label9);
            this.flowLayoutPanel13.Location = new System.Drawing.Point(1692, 659);
            this.flowLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.Size = new System.Drawing.Size(297, 60);
            this.flowLayoutPanel13.TabIndex = 98;
            //
            // chkbxUploadLimit
            //
            this.chkbxUploadLimit.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chkbxUploadLimit.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.chkbxUploadLimit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkbxUploadLimit.Location = new System.Drawing.Point(0, 0);
            this.chkbxUploadLimit.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxUploadLimit.Name = "chkbxUploadLimit";
            this.chkbxUploadLimit.Size = new System.Drawing.Size(118, 20);
            this.chkbxUploadLimit.TabIndex = 89;
            this.chkbxUploadLimit.Text = "Upload  limit";
            this.chkbxUploadLimit.UseVisualStyleBackColor = true;
            //
            // txtbxUploadSpeed
            //
            this.txtbxUploadSpeed.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtbxUploadSpeed.Location = new System.Drawing.Point(118, 0);
            this.txtbxUploadSpeed.Margin = new System.Windows.Forms.Padding(0);
            this.txtbxUploadSpeed.Name = "txtbxUploadSpeed";
            this.txtbxUploadSpeed.Size = new System.Drawing.Size(46, 20);
            this.txtbxUploadSpeed.TabIndex = 92;
            this.txtbxUploadSpeed.Text = "50";
            //
            // cmbxKbpsOrMbps
            //
            this.cmbxKbpsOrMbps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxKbpsOrMbps.Font = new System.Drawing.Font("Raleway", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbxKbpsOrMbps.FormattingEnabled = true;
            this.cmbxKbpsOrMbps.Items.AddRange(new object[] {
            "Kbps",
            "Mbps"});
            this.cmbxKbpsOrMbps.Location = new System.Drawing.Point(170, 0);
            this.cmbxKbpsOrMbps.Margin = new System.Windows.Forms.Padding(6, 0, 3, 3);
            this.cmbxKbpsOrMbps.Name = "cmbxKbpsOrMbps";
            this.cmbxKbpsOrMbps.Size = new System.Drawing.Size(67, 18);
            this.cmbxKbpsOrMbps.TabIndex = 93;
            //
            // label9
            //
            this.label9.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(17, 21);
            this.label9.Margin = new System.Windows.Forms.Padding(17, 0, 0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(275, 30);
            this.label9.TabIndex = 90;
            this.label9.Text = "Use this setting to limit DravoTia\'s bandwidth usage. Set the limit here.";
            //
            // label15
            //
            this.label15.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(0, 0);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(200, 15);
            this.label15.TabIndex = 98;
            this.label15.Text = "Select Language";
            //
            // label11
            //
            this.label11.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(0, 20);
            this.label11.Margin = new System.Windows.Forms.Padding(0, 5, 3, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(238, 32);
            this.label11.TabIndex = 31;
            this.label11.Text = "Select your preferred language from the options above.";
            //
            // label16
            //
            this.label16.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(15, 28);
            this.label16.Margin = new System.Windows.Forms.Padding(15, 3, 3, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(455, 36);
            this.label16.TabIndex = 96;
            this.label16.Text = "DravoTia is available in 4 different languages. Select your preferred language" +
    " from the options above.";
            //
            // panel21
            //
            this.panel21.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel21.Location = new System.Drawing.Point(0, 64);
            this.panel21.Margin = new System.Windows.Forms.Padding(0);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(485, 1);
            this.panel21.TabIndex = 97;
            //
            // pnlAccount
            //
            this.pnlAccount.BackColor = System.Drawing.Color.Transparent;
            this.pnlAccount.Controls.Add(this.pnlAdAccount);
            this.pnlAccount.Controls.Add(this.flowLayoutPanel5);
            this.pnlAccount.Location = new System.Drawing.Point(1009, 335);
            this.pnlAccount.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAccount.Name = "pnlAccount";
            this.pnlAccount.Size = new System.Drawing.Size(973, 575);
            this.pnlAccount.TabIndex = 9;
            //
            // pnlAdAccount
            //
            this.pnlAdAccount.BackColor = System.Drawing.Color.FromArgb(201, 239, 251);
            this.pnlAdAccount.Controls.Add(this.panel5);
            this.pnlAdAccount.Controls.Add(this.label8);
            this.pnlAdAccount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAdAccount.Location = new System.Drawing.Point(0, 557);
            this.pnlAdAccount.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAdAccount.Name = "pnlAdAccount";
            this.pnlAdAccount.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlAdAccount.Size = new System.Drawing.Size(973, 18);
            this.pnlAdAccount.TabIndex = 83;
            this.pnlAdAccount.Tag = "Bottom Multi";
            this.pnlAdAccount.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.pnlAdAccount.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.pnlAdAccount.MouseHover += new System.EventHandler(MouseHoverHand);
            //
            // panel5
            //
            this.panel5.BackColor = System.Drawing.Color.FromArgb(162, 221, 240);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(623, 1);
            this.panel5.TabIndex = 111;
            //
            // label8
            //
            this.label8.AutoEllipsis = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(26, 128, 161);
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(0, 1);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.label8.Size = new System.Drawing.Size(591, 14);
            this.label8.TabIndex = 109;
            this.label8.Tag = "Bottom Multi";
            this.label8.Text = "Go Premium to connect Unlimited Multiple Accounts.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.label8.MouseLeave += new System.EventHandler(MouseLeaveNoHand);
            this.label8.MouseHover += new System.EventHandler(MouseHoverHand);
            //
            // flowLayoutPanel5
            //
            this.flowLayoutPanel5.Controls.Add(this.label3);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(20, 0);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(933, 499);
            this.flowLayoutPanel5.TabIndex = 82;
            //
            // label3
            //
            this.label3.Font = new System.Drawing.Font("Raleway", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(0, 10);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 10, 0, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(933, 51);
            this.label3.TabIndex = 6;
            this.label3.Text = "Connect your online storage accounts to automatically backup your photos && vide" +
    "os to one or more of your accounts for redundant backups and peace of mind!";
            //
            // flowLayoutPanel19
            //
            this.flowLayoutPanel19.Controls.Add(this.progressBar1);
            this.flowLayoutPanel19.Controls.Add(this.progressBar4);
            this.flowLayoutPanel19.Location = new System.Drawing.Point(1927, 693);
            this.flowLayoutPanel19.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel19.Name = "flowLayoutPanel19";
            this.flowLayoutPanel19.Size = new System.Drawing.Size(118, 57);
            this.flowLayoutPanel19.TabIndex = 106;
            //
            // progressBar1
            //
            this.progressBar1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(117, 21);
            this.progressBar1.TabIndex = 36;
            this.progressBar1.Value = 40;
            //
            // progressBar4
            //
            this.progressBar4.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.progressBar4.ForeColor = System.Drawing.Color.Red;
            this.progressBar4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.progressBar4.Location = new System.Drawing.Point(0, 25);
            this.progressBar4.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.progressBar4.Name = "progressBar4";
            this.progressBar4.Size = new System.Drawing.Size(117, 8);
            this.progressBar4.TabIndex = 81;
            this.progressBar4.Value = 75;
            //
            // label26
            //
            this.label26.AutoEllipsis = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label26.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label26.Location = new System.Drawing.Point(2056, 693);
            this.label26.Margin = new System.Windows.Forms.Padding(0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(117, 14);
            this.label26.TabIndex = 82;
            this.label26.Text = "15 mins to go";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label26.Visible = false;
            //
            // flpFooter
            //
            this.flpFooter.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.flpFooter.Controls.Add(this.panel40);
            this.flpFooter.Controls.Add(this.flowLayoutPanel44);
            this.flpFooter.Location = new System.Drawing.Point(0, 693);
            this.flpFooter.Margin = new System.Windows.Forms.Padding(0);
            this.flpFooter.Name = "flpFooter";
            this.flpFooter.Size = new System.Drawing.Size(973, 25);
            this.flpFooter.TabIndex = 104;
            //
            // panel40
            //
            this.panel40.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel40.Location = new System.Drawing.Point(0, 0);
            this.panel40.Margin = new System.Windows.Forms.Padding(0);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(973, 1);
            this.panel40.TabIndex = 65;
            //
            // flowLayoutPanel44
            //
            this.flowLayoutPanel44.Controls.Add(this.Ui_lblIfYouNeedHelp);
            this.flowLayoutPanel44.Controls.Add(this.linkLabel2);
            this.flowLayoutPanel44.Controls.Add(this.Ui_lblOrDiscuss);
            this.flowLayoutPanel44.Controls.Add(this.Ui_lnklblForum);
            this.flowLayoutPanel44.Controls.Add(this.Ui_lblOrTweet);
            this.flowLayoutPanel44.Controls.Add(this.linkLabel5);
            this.flowLayoutPanel44.Location = new System.Drawing.Point(0, 4);
            this.flowLayoutPanel44.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowLayoutPanel44.Name = "flowLayoutPanel44";
            this.flowLayoutPanel44.Size = new System.Drawing.Size(629, 22);
            this.flowLayoutPanel44.TabIndex = 80;
            //
            // Ui_lblIfYouNeedHelp
            //
            this.Ui_lblIfYouNeedHelp.AutoSize = true;
            this.Ui_lblIfYouNeedHelp.BackColor = System.Drawing.Color.Transparent;
            this.Ui_lblIfYouNeedHelp.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblIfYouNeedHelp.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Ui_lblIfYouNeedHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblIfYouNeedHelp.Location = new System.Drawing.Point(12, 0);
            this.Ui_lblIfYouNeedHelp.Margin = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.Ui_lblIfYouNeedHelp.Name = "Ui_lblIfYouNeedHelp";
            this.Ui_lblIfYouNeedHelp.Size = new System.Drawing.Size(122, 13);
            this.Ui_lblIfYouNeedHelp.TabIndex = 66;
            this.Ui_lblIfYouNeedHelp.Text = "Need help? email us at";
            this.Ui_lblIfYouNeedHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // linkLabel2
            //
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linkLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel2.LinkColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.linkLabel2.Location = new System.Drawing.Point(134, 0);
            this.linkLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(129, 13);
            this.linkLabel2.TabIndex = 76;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "support@example.com";
            this.linkLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            //
            // Ui_lblOrDiscuss
            //
            this.Ui_lblOrDiscuss.AutoSize = true;
            this.Ui_lblOrDiscuss.BackColor = System.Drawing.Color.Transparent;
            this.Ui_lblOrDiscuss.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblOrDiscuss.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Ui_lblOrDiscuss.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblOrDiscuss.Location = new System.Drawing.Point(263, 0);
            this.Ui_lblOrDiscuss.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_lblOrDiscuss.Name = "Ui_lblOrDiscuss";
            this.Ui_lblOrDiscuss.Size = new System.Drawing.Size(95, 13);
            this.Ui_lblOrDiscuss.TabIndex = 79;
            this.Ui_lblOrDiscuss.Text = "or discuss on our";
            this.Ui_lblOrDiscuss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // Ui_lnklblForum
            //
            this.Ui_lnklblForum.AutoSize = true;
            this.Ui_lnklblForum.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lnklblForum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lnklblForum.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.Ui_lnklblForum.LinkColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.Ui_lnklblForum.Location = new System.Drawing.Point(358, 0);
            this.Ui_lnklblForum.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_lnklblForum.Name = "Ui_lnklblForum";
            this.Ui_lnklblForum.Size = new System.Drawing.Size(41, 13);
            this.Ui_lnklblForum.TabIndex = 78;
            this.Ui_lnklblForum.TabStop = true;
            this.Ui_lnklblForum.Text = "Forum";
            this.Ui_lnklblForum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ui_lnklblForum.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Ui_lnklblForum_LinkClicked);
            //
            // Ui_lblOrTweet
            //
            this.Ui_lblOrTweet.AutoSize = true;
            this.Ui_lblOrTweet.BackColor = System.Drawing.Color.Transparent;
            this.Ui_lblOrTweet.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblOrTweet.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.Ui_lblOrTweet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblOrTweet.Location = new System.Drawing.Point(399, 0);
            this.Ui_lblOrTweet.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_lblOrTweet.Name = "Ui_lblOrTweet";
            this.Ui_lblOrTweet.Size = new System.Drawing.Size(65, 13);
            this.Ui_lblOrTweet.TabIndex = 77;
            this.Ui_lblOrTweet.Text = "or tweet us";
            this.Ui_lblOrTweet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // linkLabel5
            //
            this.linkLabel5.AutoSize = true;
            this.linkLabel5.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.linkLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkLabel5.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel5.LinkColor = System.Drawing.Color.FromArgb(4, 123, 223);
            this.linkLabel5.Location = new System.Drawing.Point(464, 0);
            this.linkLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new System.Drawing.Size(78, 13);
            this.linkLabel5.TabIndex = 75;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "@examplehandle";
            this.linkLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.pnlHeader);
            this.flowLayoutPanel1.Controls.Add(this.pnlNetworkError);
            this.flowLayoutPanel1.Controls.Add(this.pnlContent);
            this.flowLayoutPanel1.Controls.Add(this.flpFooter);
            this.flowLayoutPanel1.Controls.Add(this.flpUpdate);
            this.flowLayoutPanel1.Controls.Add(this.panel35);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(973, 676);
            this.flowLayoutPanel1.TabIndex = 4;
            //
            // pnlHeader
            //
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.pnlHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHeader.Controls.Add(this.flpLoginHeader);
            this.pnlHeader.Controls.Add(this.pbSettingTab1);
            this.pnlHeader.Controls.Add(this.pbLiveSupport);
            this.pnlHeader.Controls.Add(this.panel87);
            this.pnlHeader.Controls.Add(this.flpTab);
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(973, 76);
            this.pnlHeader.TabIndex = 0;
            //
            // flpLoginHeader
            //
            this.flpLoginHeader.BackColor = System.Drawing.Color.Transparent;
            this.flpLoginHeader.Controls.Add(this.Ui_lnklblLogout);
            this.flpLoginHeader.Controls.Add(this.panel2);
            this.flpLoginHeader.Controls.Add(this.linkLabel1);
            this.flpLoginHeader.Controls.Add(this.panel92);
            this.flpLoginHeader.Controls.Add(this.lnklblMyAccount);
            this.flpLoginHeader.Controls.Add(this.panel89);
            this.flpLoginHeader.Controls.Add(this.lblLoggedUser);
            this.flpLoginHeader.Controls.Add(this.label25);
            this.flpLoginHeader.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpLoginHeader.Location = new System.Drawing.Point(415, 29);
            this.flpLoginHeader.Margin = new System.Windows.Forms.Padding(0);
            this.flpLoginHeader.Name = "flpLoginHeader";
            this.flpLoginHeader.Size = new System.Drawing.Size(527, 18);
            this.flpLoginHeader.TabIndex = 104;
            this.flpLoginHeader.Visible = false;
            //
            // Ui_lnklblLogout
            //
            this.Ui_lnklblLogout.AutoSize = true;
            this.Ui_lnklblLogout.BackColor = System.Drawing.Color.Transparent;
            this.Ui_lnklblLogout.DisabledLinkColor = System.Drawing.Color.FromArgb(11, 134, 203);
            this.Ui_lnklblLogout.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lnklblLogout.ForeColor = System.Drawing.Color.FromArgb(11, 134, 203);
            this.Ui_lnklblLogout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lnklblLogout.LinkColor = System.Drawing.Color.FromArgb(29, 129, 252);
            this.Ui_lnklblLogout.Location = new System.Drawing.Point(479, 0);
            this.Ui_lnklblLogout.Name = "Ui_lnklblLogout";
            this.Ui_lnklblLogout.Size = new System.Drawing.Size(45, 13);
            this.Ui_lnklblLogout.TabIndex = 87;
            this.Ui_lnklblLogout.TabStop = true;
            this.Ui_lnklblLogout.Text = "Logout";
            this.Ui_lnklblLogout.VisitedLinkColor = System.Drawing.Color.FromArgb(11, 134, 203);
            this.Ui_lnklblLogout.Click += new System.EventHandler(this.Ui_lnklblLogout_Click);
        }
    }
}
