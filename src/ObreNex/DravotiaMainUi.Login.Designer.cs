using System;
using System.Drawing;
using System.Windows.Forms;
namespace ObreNex
{
    public partial class DravotiaMainUi : System.Windows.Forms.Form
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DravotiaMainUi));
            this.pnlPbarVideo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPbarVideo.Name = "pnlPbarVideo";
            this.pnlPbarVideo.Size = new System.Drawing.Size(140, 60);
            this.pnlPbarVideo.TabIndex = 106;
            // 
            // lblVideoStatus
            // 
            this.lblVideoStatus.AutoEllipsis = true;
            this.lblVideoStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblVideoStatus.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVideoStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblVideoStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVideoStatus.Location = new System.Drawing.Point(-2, 44);
            this.lblVideoStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblVideoStatus.Name = "lblVideoStatus";
            this.lblVideoStatus.Size = new System.Drawing.Size(135, 14);
            this.lblVideoStatus.TabIndex = 109;
            this.lblVideoStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbarPbarVideo
            // 
            this.lbarPbarVideo.AutoEllipsis = true;
            this.lbarPbarVideo.BackColor = System.Drawing.Color.Transparent;
            this.lbarPbarVideo.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbarPbarVideo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbarPbarVideo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbarPbarVideo.Location = new System.Drawing.Point(-2, 30);
            this.lbarPbarVideo.Margin = new System.Windows.Forms.Padding(0);
            this.lbarPbarVideo.Name = "lbarPbarVideo";
            this.lbarPbarVideo.Size = new System.Drawing.Size(124, 14);
            this.lbarPbarVideo.TabIndex = 108;
            this.lbarPbarVideo.Text = "75% (42.92 KBps)";
            this.lbarPbarVideo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbarVideoFull
            // 
            this.pbarVideoFull.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbarVideoFull.Location = new System.Drawing.Point(0, 2);
            this.pbarVideoFull.Margin = new System.Windows.Forms.Padding(0);
            this.pbarVideoFull.Name = "pbarVideoFull";
            this.pbarVideoFull.Size = new System.Drawing.Size(134, 15);
            this.pbarVideoFull.TabIndex = 36;
            this.pbarVideoFull.Value = 33;
            // 
            // pBarVideoSingle
            // 
            this.pBarVideoSingle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pBarVideoSingle.ForeColor = System.Drawing.Color.Red;
            this.pBarVideoSingle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pBarVideoSingle.Location = new System.Drawing.Point(0, 20);
            this.pBarVideoSingle.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pBarVideoSingle.Name = "pBarVideoSingle";
            this.pBarVideoSingle.Size = new System.Drawing.Size(134, 8);
            this.pBarVideoSingle.TabIndex = 81;
            this.pBarVideoSingle.Value = 75;
            // 
            // pnlLogin
            // 
            this.pnlLogin.BackColor = System.Drawing.Color.White;
            this.pnlLogin.Controls.Add(this.panel66);
            this.pnlLogin.Location = new System.Drawing.Point(2067, 121);
            this.pnlLogin.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new System.Drawing.Size(623, 575);
            this.pnlLogin.TabIndex = 5;
            // 
            // panel66
            // 
            this.panel66.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(248)))), ((int)(((byte)(227)))));
            this.panel66.Controls.Add(this.pictureBox26);
            this.panel66.Controls.Add(this.pictureBox48);
            this.panel66.Controls.Add(this.label31);
            this.panel66.Controls.Add(this.panel75);
            this.panel66.Controls.Add(this.panel81);
            this.panel66.Controls.Add(this.panel82);
            this.panel66.Controls.Add(this.panel83);
            this.panel66.Location = new System.Drawing.Point(13, 421);
            this.panel66.Margin = new System.Windows.Forms.Padding(0);
            this.panel66.Name = "panel66";
            this.panel66.Size = new System.Drawing.Size(623, 91);
            this.panel66.TabIndex = 139;
            this.panel66.Visible = false;
            // 
            // pictureBox26
            // 
            this.pictureBox26.Image = global::ObreNex.Properties.Resources.cross_img;
            this.pictureBox26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox26.Location = new System.Drawing.Point(591, 9);
            this.pictureBox26.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.Size = new System.Drawing.Size(8, 9);
            this.pictureBox26.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox26.TabIndex = 142;
            this.pictureBox26.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox26, "Close");
            // 
            // pictureBox48
            // 
            this.pictureBox48.Image = global::ObreNex.Properties.Resources.upgrade_btn2;
            this.pictureBox48.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox48.Location = new System.Drawing.Point(20, 50);
            this.pictureBox48.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox48.Name = "pictureBox48";
            this.pictureBox48.Size = new System.Drawing.Size(260, 29);
            this.pictureBox48.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox48.TabIndex = 141;
            this.pictureBox48.TabStop = false;
            this.pictureBox48.Tag = "PHOTOLIMIT";
            this.toolTip1.SetToolTip(this.pictureBox48, "Click to upload Videos.");
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label31.Location = new System.Drawing.Point(20, WM_SETREDRAW);
            this.label31.Margin = new System.Windows.Forms.Padding(0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(563, 32);
            this.label31.TabIndex = 140;
            this.label31.Text = "You have uploaded more than 50000 pics successfully. Help us spread DravoTia by sharing it on your facebook and twitter";
            // 
            // panel75
            // 
            this.panel75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel75.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel75.Location = new System.Drawing.Point(1, 90);
            this.panel75.Margin = new System.Windows.Forms.Padding(0);
            this.panel75.Name = "panel75";
            this.panel75.Size = new System.Drawing.Size(621, 1);
            this.panel75.TabIndex = 139;
            // 
            // panel81
            // 
            this.panel81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel81.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel81.Location = new System.Drawing.Point(622, 1);
            this.panel81.Margin = new System.Windows.Forms.Padding(0);
            this.panel81.Name = "panel81";
            this.panel81.Size = new System.Drawing.Size(1, 90);
            this.panel81.TabIndex = 138;
            // 
            // panel82
            // 
            this.panel82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel82.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel82.Location = new System.Drawing.Point(1, 0);
            this.panel82.Margin = new System.Windows.Forms.Padding(0);
            this.panel82.Name = "panel82";
            this.panel82.Size = new System.Drawing.Size(622, 1);
            this.panel82.TabIndex = 135;
            // 
            // panel83
            // 
            this.panel83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel83.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel83.Location = new System.Drawing.Point(0, 0);
            this.panel83.Margin = new System.Windows.Forms.Padding(0);
            this.panel83.Name = "panel83";
            this.panel83.Size = new System.Drawing.Size(1, 91);
            this.panel83.TabIndex = 137;
            // 
            // pnlLoginRegister
            // 
            this.pnlLoginRegister.BackColor = System.Drawing.Color.White;
            this.pnlLoginRegister.Controls.Add(this.flowLayoutPanel3);
            this.pnlLoginRegister.Controls.Add(this.pnlRegisterResultWrongEntry);
            this.pnlLoginRegister.Controls.Add(this.pnlVURegisterSuccess);
            this.pnlLoginRegister.Controls.Add(this.pnlRegisterResultPwdCnfPwdNotMatch);
            this.pnlLoginRegister.Controls.Add(this.pnlRegisterResultUserExist);
            this.pnlLoginRegister.Controls.Add(this.pnlRegisterResultInvalidEmail);
            this.pnlLoginRegister.Controls.Add(this.panel59);
            this.pnlLoginRegister.Controls.Add(this.panel60);
            this.pnlLoginRegister.Controls.Add(this.pnlLoginResultInvalid);
            this.pnlLoginRegister.Controls.Add(this.flowLayoutPanel2);
            this.pnlLoginRegister.Controls.Add(this.panel30);
            this.pnlLoginRegister.Controls.Add(this.flowLayoutPanel6);
            this.pnlLoginRegister.Controls.Add(this.Ui_lblRegisterHere);
            this.pnlLoginRegister.Controls.Add(this.Ui_chkbxRemember);
            this.pnlLoginRegister.Controls.Add(this.panel29);
            this.pnlLoginRegister.Controls.Add(this.panel27);
            this.pnlLoginRegister.Controls.Add(this.panel26);
            this.pnlLoginRegister.Controls.Add(this.panel28);
            this.pnlLoginRegister.Controls.Add(this.Ui_lblEmailAdd1);
            this.pnlLoginRegister.Controls.Add(this.Ui_lblPwd);
            this.pnlLoginRegister.Controls.Add(this.Ui_lblConfPwd);
            this.pnlLoginRegister.Controls.Add(this.Ui_lblEmailAdd);
            this.pnlLoginRegister.Controls.Add(this.Ui_lblLogin);
            this.pnlLoginRegister.Controls.Add(this.Ui_lblPwd2);
            this.pnlLoginRegister.Location = new System.Drawing.Point(0, 425);
            this.pnlLoginRegister.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLoginRegister.Name = "pnlLoginRegister";
            this.pnlLoginRegister.Size = new System.Drawing.Size(971, 250);
            this.pnlLoginRegister.TabIndex = 103;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.Ui_pbRegister);
            this.flowLayoutPanel3.Controls.Add(this.pbRegisterBusy);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(598, 138);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(164, 34);
            this.flowLayoutPanel3.TabIndex = 111;
            // 
            // Ui_pbRegister
            // 
            this.Ui_pbRegister.Image = ((System.Drawing.Image)(resources.GetObject("Ui_pbRegister.Image")));
            this.Ui_pbRegister.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_pbRegister.Location = new System.Drawing.Point(0, 0);
            this.Ui_pbRegister.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_pbRegister.Name = "Ui_pbRegister";
            this.Ui_pbRegister.Size = new System.Drawing.Size(108, 30);
            this.Ui_pbRegister.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Ui_pbRegister.TabIndex = 24;
            this.Ui_pbRegister.TabStop = false;
            this.Ui_pbRegister.Click += new System.EventHandler(this.Ui_pbRegister_Click);
            this.Ui_pbRegister.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.Ui_pbRegister.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // pbRegisterBusy
            // 
            this.pbRegisterBusy.Image = ((System.Drawing.Image)(resources.GetObject("pbRegisterBusy.Image")));
            this.pbRegisterBusy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbRegisterBusy.Location = new System.Drawing.Point(114, 8);
            this.pbRegisterBusy.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.pbRegisterBusy.Name = "pbRegisterBusy";
            this.pbRegisterBusy.Size = new System.Drawing.Size(16, 16);
            this.pbRegisterBusy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbRegisterBusy.TabIndex = 21;
            this.pbRegisterBusy.TabStop = false;
            this.pbRegisterBusy.Visible = false;
            // 
            // pnlRegisterResultWrongEntry
            // 
            this.pnlRegisterResultWrongEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(204)))));
            this.pnlRegisterResultWrongEntry.Controls.Add(this.pbRegisterResult);
            this.pnlRegisterResultWrongEntry.Controls.Add(this.Ui_lblRegisterResponse);
            this.pnlRegisterResultWrongEntry.ForeColor = System.Drawing.Color.Red;
            this.pnlRegisterResultWrongEntry.Location = new System.Drawing.Point(15, 196);
            this.pnlRegisterResultWrongEntry.Name = "pnlRegisterResultWrongEntry";
            this.pnlRegisterResultWrongEntry.Size = new System.Drawing.Size(941, 38);
            this.pnlRegisterResultWrongEntry.TabIndex = 110;
            this.pnlRegisterResultWrongEntry.Visible = false;
            // 
            // pbRegisterResult
            // 
            this.pbRegisterResult.Image = ((System.Drawing.Image)(resources.GetObject("pbRegisterResult.Image")));
            this.pbRegisterResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbRegisterResult.Location = new System.Drawing.Point(7, 9);
            this.pbRegisterResult.Margin = new System.Windows.Forms.Padding(0);
            this.pbRegisterResult.Name = "pbRegisterResult";
            this.pbRegisterResult.Size = new System.Drawing.Size(20, 20);
            this.pbRegisterResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbRegisterResult.TabIndex = 22;
            this.pbRegisterResult.TabStop = false;
            // 
            // Ui_lblRegisterResponse
            // 
            this.Ui_lblRegisterResponse.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblRegisterResponse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Ui_lblRegisterResponse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblRegisterResponse.Location = new System.Drawing.Point(35, 12);
            this.Ui_lblRegisterResponse.Name = "Ui_lblRegisterResponse";
            this.Ui_lblRegisterResponse.Size = new System.Drawing.Size(897, 20);
            this.Ui_lblRegisterResponse.TabIndex = 10;
            this.Ui_lblRegisterResponse.Text = "Password should be greater than 6 and less than 40 characters.";
            // 
            // pnlVURegisterSuccess
            // 
            this.pnlVURegisterSuccess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(249)))), ((int)(((byte)(227)))));
            this.pnlVURegisterSuccess.Controls.Add(this.pictureBox29);
            this.pnlVURegisterSuccess.Controls.Add(this.label10);
            this.pnlVURegisterSuccess.ForeColor = System.Drawing.Color.Red;
            this.pnlVURegisterSuccess.Location = new System.Drawing.Point(15, 196);
            this.pnlVURegisterSuccess.Name = "pnlVURegisterSuccess";
            this.pnlVURegisterSuccess.Size = new System.Drawing.Size(591, 38);
            this.pnlVURegisterSuccess.TabIndex = 115;
            this.pnlVURegisterSuccess.Visible = false;
            // 
            // pictureBox29
            // 
            this.pictureBox29.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox29.Image")));
            this.pictureBox29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox29.Location = new System.Drawing.Point(7, 9);
            this.pictureBox29.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox29.Name = "pictureBox29";
            this.pictureBox29.Size = new System.Drawing.Size(23, 20);
            this.pictureBox29.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox29.TabIndex = 22;
            this.pictureBox29.TabStop = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(51)))));
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(35, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(547, 20);
            this.label10.TabIndex = 10;
            this.label10.Text = "Thank you && welcome to DravoTia. Logging in please wait...";
            // 
            // pnlRegisterResultPwdCnfPwdNotMatch
            // 
            this.pnlRegisterResultPwdCnfPwdNotMatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(204)))));
            this.pnlRegisterResultPwdCnfPwdNotMatch.Controls.Add(this.pictureBox17);
            this.pnlRegisterResultPwdCnfPwdNotMatch.Controls.Add(this.label14);
            this.pnlRegisterResultPwdCnfPwdNotMatch.ForeColor = System.Drawing.Color.Red;
            this.pnlRegisterResultPwdCnfPwdNotMatch.Location = new System.Drawing.Point(15, 196);
            this.pnlRegisterResultPwdCnfPwdNotMatch.Name = "pnlRegisterResultPwdCnfPwdNotMatch";
            this.pnlRegisterResultPwdCnfPwdNotMatch.Size = new System.Drawing.Size(591, 38);
            this.pnlRegisterResultPwdCnfPwdNotMatch.TabIndex = 117;
            this.pnlRegisterResultPwdCnfPwdNotMatch.Visible = false;
            // 
            // pictureBox17
            // 
            this.pictureBox17.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox17.Image")));
            this.pictureBox17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox17.Location = new System.Drawing.Point(7, 9);
            this.pictureBox17.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(20, 20);
            this.pictureBox17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox17.TabIndex = 22;
            this.pictureBox17.TabStop = false;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(35, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(547, 20);
            this.label14.TabIndex = 10;
            this.label14.Text = "Password and Confirm password should match.";
            // 
            // pnlRegisterResultUserExist
            // 
            this.pnlRegisterResultUserExist.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(204)))));
            this.pnlRegisterResultUserExist.Controls.Add(this.pictureBox1);
            this.pnlRegisterResultUserExist.Controls.Add(this.label2);
            this.pnlRegisterResultUserExist.ForeColor = System.Drawing.Color.Red;
            this.pnlRegisterResultUserExist.Location = new System.Drawing.Point(15, 196);
            this.pnlRegisterResultUserExist.Name = "pnlRegisterResultUserExist";
            this.pnlRegisterResultUserExist.Size = new System.Drawing.Size(591, 38);
            this.pnlRegisterResultUserExist.TabIndex = 116;
            this.pnlRegisterResultUserExist.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(7, 9);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(35, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(547, 20);
            this.label2.TabIndex = 10;
            this.label2.Text = "Username already exists. Please choose another username.";
            // 
            // pnlRegisterResultInvalidEmail
            // 
            this.pnlRegisterResultInvalidEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(204)))));
            this.pnlRegisterResultInvalidEmail.Controls.Add(this.pictureBox18);
            this.pnlRegisterResultInvalidEmail.Controls.Add(this.label17);
            this.pnlRegisterResultInvalidEmail.ForeColor = System.Drawing.Color.Red;
            this.pnlRegisterResultInvalidEmail.Location = new System.Drawing.Point(15, 196);
            this.pnlRegisterResultInvalidEmail.Name = "pnlRegisterResultInvalidEmail";
            this.pnlRegisterResultInvalidEmail.Size = new System.Drawing.Size(591, 38);
            this.pnlRegisterResultInvalidEmail.TabIndex = 118;
            this.pnlRegisterResultInvalidEmail.Visible = false;
            // 
            // pictureBox18
            // 
            this.pictureBox18.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox18.Image")));
            this.pictureBox18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox18.Location = new System.Drawing.Point(7, 9);
            this.pictureBox18.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.Size = new System.Drawing.Size(20, 20);
            this.pictureBox18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox18.TabIndex = 22;
            this.pictureBox18.TabStop = false;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(35, 12);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(547, 20);
            this.label17.TabIndex = 10;
            this.label17.Text = "Email address not valid.";
            // 
            // panel59
            // 
            this.panel59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel59.Location = new System.Drawing.Point(135, 39);
            this.panel59.Margin = new System.Windows.Forms.Padding(0);
            this.panel59.Name = "panel59";
            this.panel59.Size = new System.Drawing.Size(280, 1);
            this.panel59.TabIndex = 113;
            // 
            // panel60
            // 
            this.panel60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel60.Location = new System.Drawing.Point(484, 39);
            this.panel60.Margin = new System.Windows.Forms.Padding(0);
            this.panel60.Name = "panel60";
            this.panel60.Size = new System.Drawing.Size(280, 1);
            this.panel60.TabIndex = 114;
            // 
            // pnlLoginResultInvalid
            // 
            this.pnlLoginResultInvalid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(204)))));
            this.pnlLoginResultInvalid.Controls.Add(this.pbLoginResult);
            this.pnlLoginResultInvalid.Controls.Add(this.Ui_lblLoginResponse);
            this.pnlLoginResultInvalid.ForeColor = System.Drawing.Color.Red;
            this.pnlLoginResultInvalid.Location = new System.Drawing.Point(15, 196);
            this.pnlLoginResultInvalid.Name = "pnlLoginResultInvalid";
            this.pnlLoginResultInvalid.Size = new System.Drawing.Size(591, 38);
            this.pnlLoginResultInvalid.TabIndex = 101;
            this.pnlLoginResultInvalid.Visible = false;
            // 
            // pbLoginResult
            // 
            this.pbLoginResult.Image = ((System.Drawing.Image)(resources.GetObject("pbLoginResult.Image")));
            this.pbLoginResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbLoginResult.Location = new System.Drawing.Point(7, 9);
            this.pbLoginResult.Margin = new System.Windows.Forms.Padding(0);
            this.pbLoginResult.Name = "pbLoginResult";
            this.pbLoginResult.Size = new System.Drawing.Size(20, 20);
            this.pbLoginResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLoginResult.TabIndex = 22;
            this.pbLoginResult.TabStop = false;
            // 
            // Ui_lblLoginResponse
            // 
            this.Ui_lblLoginResponse.AutoEllipsis = true;
            this.Ui_lblLoginResponse.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblLoginResponse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Ui_lblLoginResponse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblLoginResponse.Location = new System.Drawing.Point(35, 12);
            this.Ui_lblLoginResponse.Name = "Ui_lblLoginResponse";
            this.Ui_lblLoginResponse.Size = new System.Drawing.Size(547, 20);
            this.Ui_lblLoginResponse.TabIndex = 10;
            this.Ui_lblLoginResponse.Text = "Login email and/or password are incorrect. Please try again.";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.Ui_pbLogin);
            this.flowLayoutPanel2.Controls.Add(this.pbLoginBusy);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(246, 104);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(173, 34);
            this.flowLayoutPanel2.TabIndex = 102;
            // 
            // Ui_pbLogin
            // 
            this.Ui_pbLogin.Image = ((System.Drawing.Image)(resources.GetObject("Ui_pbLogin.Image")));
            this.Ui_pbLogin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_pbLogin.Location = new System.Drawing.Point(0, 0);
            this.Ui_pbLogin.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_pbLogin.Name = "Ui_pbLogin";
            this.Ui_pbLogin.Size = new System.Drawing.Size(89, 30);
            this.Ui_pbLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Ui_pbLogin.TabIndex = 23;
            this.Ui_pbLogin.TabStop = false;
            this.Ui_pbLogin.Click += new System.EventHandler(this.Ui_pbLogin_Click);
            this.Ui_pbLogin.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.Ui_pbLogin.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // pbLoginBusy
            // 
            this.pbLoginBusy.Image = ((System.Drawing.Image)(resources.GetObject("pbLoginBusy.Image")));
            this.pbLoginBusy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbLoginBusy.Location = new System.Drawing.Point(95, 8);
            this.pbLoginBusy.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.pbLoginBusy.Name = "pbLoginBusy";
            this.pbLoginBusy.Size = new System.Drawing.Size(16, 16);
            this.pbLoginBusy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbLoginBusy.TabIndex = 20;
            this.pbLoginBusy.TabStop = false;
            this.pbLoginBusy.Visible = false;
            // 
            // panel30
            // 
            this.panel30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.panel30.BackgroundImage = global::ObreNex.Properties.Resources.text_bg1small;
            this.panel30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel30.Controls.Add(this.txtbxRegisterConfPwd);
            this.panel30.Location = new System.Drawing.Point(598, 106);
            this.panel30.Margin = new System.Windows.Forms.Padding(0);
            this.panel30.Name = "panel30";
            this.panel30.Size = new System.Drawing.Size(173, 23);
            this.panel30.TabIndex = 109;
            // 
            // txtbxRegisterConfPwd
            // 
            this.txtbxRegisterConfPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.txtbxRegisterConfPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbxRegisterConfPwd.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtbxRegisterConfPwd.Location = new System.Drawing.Point(5, 5);
            this.txtbxRegisterConfPwd.Margin = new System.Windows.Forms.Padding(0);
            this.txtbxRegisterConfPwd.Name = "txtbxRegisterConfPwd";
            this.txtbxRegisterConfPwd.PasswordChar = '*';
            this.txtbxRegisterConfPwd.Size = new System.Drawing.Size(163, 15);
            this.txtbxRegisterConfPwd.TabIndex = 0;
            this.txtbxRegisterConfPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbxRegisterEmail_KeyDown);
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.Ui_lnklblReset);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(246, 164);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(120, 19);
            this.flowLayoutPanel6.TabIndex = 100;
            // 
            // Ui_lnklblReset
            // 
            this.Ui_lnklblReset.AutoSize = true;
            this.Ui_lnklblReset.DisabledLinkColor = System.Drawing.Color.FromArgb(WM_SETREDRAW, ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.Ui_lnklblReset.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lnklblReset.ForeColor = System.Drawing.Color.FromArgb(WM_SETREDRAW, ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.Ui_lnklblReset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lnklblReset.LinkColor = System.Drawing.Color.FromArgb(WM_SETREDRAW, ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.Ui_lnklblReset.Location = new System.Drawing.Point(0, 0);
            this.Ui_lnklblReset.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_lnklblReset.Name = "Ui_lnklblReset";
            this.Ui_lnklblReset.Size = new System.Drawing.Size(100, 13);
            this.Ui_lnklblReset.TabIndex = 98;
            this.Ui_lnklblReset.TabStop = true;
            this.Ui_lnklblReset.Text = "Forgot Password?";
            this.Ui_lnklblReset.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Ui_lnklblReset_LinkClicked);
            // 
            // Ui_lblRegisterHere
            // 
            this.Ui_lblRegisterHere.AutoSize = true;
            this.Ui_lblRegisterHere.Font = new System.Drawing.Font("Raleway", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblRegisterHere.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Ui_lblRegisterHere.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblRegisterHere.Location = new System.Drawing.Point(484, 18);
            this.Ui_lblRegisterHere.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_lblRegisterHere.Name = "Ui_lblRegisterHere";
            this.Ui_lblRegisterHere.Size = new System.Drawing.Size(237, 16);
            this.Ui_lblRegisterHere.TabIndex = 113;
            this.Ui_lblRegisterHere.Text = "Not yet a user? Register here :";
            // 
            // Ui_chkbxRemember
            // 
            this.Ui_chkbxRemember.AutoSize = true;
            this.Ui_chkbxRemember.Checked = true;
            this.Ui_chkbxRemember.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Ui_chkbxRemember.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_chkbxRemember.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Ui_chkbxRemember.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_chkbxRemember.Location = new System.Drawing.Point(246, 143);
            this.Ui_chkbxRemember.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_chkbxRemember.Name = "Ui_chkbxRemember";
            this.Ui_chkbxRemember.Size = new System.Drawing.Size(101, 17);
            this.Ui_chkbxRemember.TabIndex = 96;
            this.Ui_chkbxRemember.Text = "Remember me";
            this.Ui_chkbxRemember.UseVisualStyleBackColor = true;
            // 
            // panel29
            // 
            this.panel29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.panel29.BackgroundImage = global::ObreNex.Properties.Resources.text_bg1small;
            this.panel29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel29.Controls.Add(this.txtbxRegisterPwd);
            this.panel29.Location = new System.Drawing.Point(598, 77);
            this.panel29.Margin = new System.Windows.Forms.Padding(0);
            this.panel29.Name = "panel29";
            this.panel29.Size = new System.Drawing.Size(173, 23);
            this.panel29.TabIndex = 108;
            // 
            // txtbxRegisterPwd
            // 
            this.txtbxRegisterPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.txtbxRegisterPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbxRegisterPwd.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtbxRegisterPwd.Location = new System.Drawing.Point(5, 4);
            this.txtbxRegisterPwd.Margin = new System.Windows.Forms.Padding(0);
            this.txtbxRegisterPwd.Name = "txtbxRegisterPwd";
            this.txtbxRegisterPwd.PasswordChar = '*';
            this.txtbxRegisterPwd.Size = new System.Drawing.Size(163, 15);
            this.txtbxRegisterPwd.TabIndex = 0;
            this.txtbxRegisterPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbxRegisterEmail_KeyDown);
            // 
            // panel27
            // 
            this.panel27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.panel27.BackgroundImage = global::ObreNex.Properties.Resources.text_bg1small;
            this.panel27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel27.Controls.Add(this.txtbxPwd);
            this.panel27.Location = new System.Drawing.Point(246, 76);
            this.panel27.Margin = new System.Windows.Forms.Padding(0);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(173, 23);
            this.panel27.TabIndex = 95;
            // 
            // txtbxPwd
            // 
            this.txtbxPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.txtbxPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbxPwd.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtbxPwd.Location = new System.Drawing.Point(5, 3);
            this.txtbxPwd.Margin = new System.Windows.Forms.Padding(0);
            this.txtbxPwd.Name = "txtbxPwd";
            this.txtbxPwd.PasswordChar = '*';
            this.txtbxPwd.Size = new System.Drawing.Size(163, 15);
            this.txtbxPwd.TabIndex = 0;
            this.txtbxPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbxPwd_KeyDown);
            // 
            // panel26
            // 
            this.panel26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.panel26.BackgroundImage = global::ObreNex.Properties.Resources.text_bg1small;
            this.panel26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel26.Controls.Add(this.txtbxEmail);
            this.panel26.Location = new System.Drawing.Point(246, 48);
            this.panel26.Margin = new System.Windows.Forms.Padding(0);
            this.panel26.Name = "panel26";
            this.panel26.Size = new System.Drawing.Size(173, 23);
            this.panel26.TabIndex = 94;
            // 
            // txtbxEmail
            // 
            this.txtbxEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.txtbxEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbxEmail.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtbxEmail.Location = new System.Drawing.Point(5, 3);
            this.txtbxEmail.Margin = new System.Windows.Forms.Padding(0);
            this.txtbxEmail.Name = "txtbxEmail";
            this.txtbxEmail.Size = new System.Drawing.Size(163, 15);
            this.txtbxEmail.TabIndex = 0;
            this.txtbxEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbxPwd_KeyDown);
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.panel28.BackgroundImage = global::ObreNex.Properties.Resources.text_bg1small;
            this.panel28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel28.Controls.Add(this.txtbxRegisterEmail);
            this.panel28.Location = new System.Drawing.Point(598, 48);
            this.panel28.Margin = new System.Windows.Forms.Padding(0);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(173, 23);
            this.panel28.TabIndex = 107;
            // 
            // txtbxRegisterEmail
            // 
            this.txtbxRegisterEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.txtbxRegisterEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbxRegisterEmail.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtbxRegisterEmail.Location = new System.Drawing.Point(5, 4);
            this.txtbxRegisterEmail.Margin = new System.Windows.Forms.Padding(0);
            this.txtbxRegisterEmail.Name = "txtbxRegisterEmail";
            this.txtbxRegisterEmail.Size = new System.Drawing.Size(163, 15);
            this.txtbxRegisterEmail.TabIndex = 0;
            this.txtbxRegisterEmail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbxRegisterEmail_KeyDown);
            // 
            // Ui_lblEmailAdd1
            // 
            this.Ui_lblEmailAdd1.AutoSize = true;
            this.Ui_lblEmailAdd1.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblEmailAdd1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Ui_lblEmailAdd1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblEmailAdd1.Location = new System.Drawing.Point(490, 51);
            this.Ui_lblEmailAdd1.Name = "Ui_lblEmailAdd1";
            this.Ui_lblEmailAdd1.Size = new System.Drawing.Size(90, 14);
            this.Ui_lblEmailAdd1.TabIndex = 103;
            this.Ui_lblEmailAdd1.Text = "Email address :";
            // 
            // Ui_lblPwd
            // 
            this.Ui_lblPwd.AutoSize = true;
            this.Ui_lblPwd.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Ui_lblPwd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblPwd.Location = new System.Drawing.Point(162, 81);
            this.Ui_lblPwd.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_lblPwd.Name = "Ui_lblPwd";
            this.Ui_lblPwd.Size = new System.Drawing.Size(66, 14);
            this.Ui_lblPwd.TabIndex = 1;
            this.Ui_lblPwd.Text = "Password :";
            // 
            // Ui_lblConfPwd
            // 
            this.Ui_lblConfPwd.AutoSize = true;
            this.Ui_lblConfPwd.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblConfPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Ui_lblConfPwd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblConfPwd.Location = new System.Drawing.Point(468, 111);
            this.Ui_lblConfPwd.Name = "Ui_lblConfPwd";
            this.Ui_lblConfPwd.Size = new System.Drawing.Size(112, 14);
            this.Ui_lblConfPwd.TabIndex = 105;
            this.Ui_lblConfPwd.Text = "Confirm Password :";
            // 
            // Ui_lblEmailAdd
            // 
            this.Ui_lblEmailAdd.AutoSize = true;
            this.Ui_lblEmailAdd.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblEmailAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Ui_lblEmailAdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblEmailAdd.Location = new System.Drawing.Point(138, 51);
            this.Ui_lblEmailAdd.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_lblEmailAdd.Name = "Ui_lblEmailAdd";
            this.Ui_lblEmailAdd.Size = new System.Drawing.Size(90, 14);
            this.Ui_lblEmailAdd.TabIndex = 0;
            this.Ui_lblEmailAdd.Text = "Email address :";
            // 
            // Ui_lblLogin
            // 
            this.Ui_lblLogin.AutoSize = true;
            this.Ui_lblLogin.Font = new System.Drawing.Font("Raleway", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Ui_lblLogin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblLogin.Location = new System.Drawing.Point(132, 18);
            this.Ui_lblLogin.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_lblLogin.Name = "Ui_lblLogin";
            this.Ui_lblLogin.Size = new System.Drawing.Size(181, 16);
            this.Ui_lblLogin.TabIndex = 112;
            this.Ui_lblLogin.Text = "Log into your account :";
            // 
            // Ui_lblPwd2
            // 
            this.Ui_lblPwd2.AutoSize = true;
            this.Ui_lblPwd2.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblPwd2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Ui_lblPwd2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblPwd2.Location = new System.Drawing.Point(514, 81);
            this.Ui_lblPwd2.Name = "Ui_lblPwd2";
            this.Ui_lblPwd2.Size = new System.Drawing.Size(66, 14);
            this.Ui_lblPwd2.TabIndex = 104;
            this.Ui_lblPwd2.Text = "Password :";
            // 
            // pnlReset
            // 
            this.pnlReset.BackColor = System.Drawing.Color.White;
            this.pnlReset.Controls.Add(this.panel61);
            this.pnlReset.Controls.Add(this.Ui_lblResetPwd);
            this.pnlReset.Controls.Add(this.flowLayoutPanel4);
            this.pnlReset.Controls.Add(this.panel23);
            this.pnlReset.Controls.Add(this.Ui_lblEmailAdd2);
            this.pnlReset.Controls.Add(this.pnlResetResultInvalidEmail);
            this.pnlReset.Controls.Add(this.pnlResetResult);
            this.pnlReset.Location = new System.Drawing.Point(0, 425);
            this.pnlReset.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReset.Name = "pnlReset";
            this.pnlReset.Size = new System.Drawing.Size(947, 250);
            this.pnlReset.TabIndex = 103;
            // 
            // panel61
            // 
            this.panel61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel61.Location = new System.Drawing.Point(8, 38);
            this.panel61.Margin = new System.Windows.Forms.Padding(0);
            this.panel61.Name = "panel61";
            this.panel61.Size = new System.Drawing.Size(560, 1);
            this.panel61.TabIndex = 120;
            // 
            // Ui_lblResetPwd
            // 
            this.Ui_lblResetPwd.AutoSize = true;
            this.Ui_lblResetPwd.Font = new System.Drawing.Font("Raleway", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblResetPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Ui_lblResetPwd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblResetPwd.Location = new System.Drawing.Point(5, 18);
            this.Ui_lblResetPwd.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_lblResetPwd.Name = "Ui_lblResetPwd";
            this.Ui_lblResetPwd.Size = new System.Drawing.Size(136, 16);
            this.Ui_lblResetPwd.TabIndex = 113;
            this.Ui_lblResetPwd.Text = "Reset Password :";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.Ui_pbReset);
            this.flowLayoutPanel4.Controls.Add(this.Ui_lnklblBack);
            this.flowLayoutPanel4.Controls.Add(this.pbResetBusy);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(136, 81);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(267, 34);
            this.flowLayoutPanel4.TabIndex = 102;
            // 
            // Ui_pbReset
            // 
            this.Ui_pbReset.Image = ((System.Drawing.Image)(resources.GetObject("Ui_pbReset.Image")));
            this.Ui_pbReset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_pbReset.Location = new System.Drawing.Point(0, 0);
            this.Ui_pbReset.Margin = new System.Windows.Forms.Padding(0);
            this.Ui_pbReset.Name = "Ui_pbReset";
            this.Ui_pbReset.Size = new System.Drawing.Size(92, 30);
            this.Ui_pbReset.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Ui_pbReset.TabIndex = 24;
            this.Ui_pbReset.TabStop = false;
            this.Ui_pbReset.Click += new System.EventHandler(this.Ui_pbReset_Click);
            this.Ui_pbReset.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.Ui_pbReset.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // Ui_lnklblBack
            // 
            this.Ui_lnklblBack.AutoSize = true;
            this.Ui_lnklblBack.DisabledLinkColor = System.Drawing.Color.FromArgb(WM_SETREDRAW, ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.Ui_lnklblBack.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lnklblBack.ForeColor = System.Drawing.Color.FromArgb(WM_SETREDRAW, ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.Ui_lnklblBack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lnklblBack.LinkColor = System.Drawing.Color.FromArgb(WM_SETREDRAW, ((int)(((byte)(134)))), ((int)(((byte)(203)))));
            this.Ui_lnklblBack.Location = new System.Drawing.Point(94, 5);
            this.Ui_lnklblBack.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.Ui_lnklblBack.Name = "Ui_lnklblBack";
            this.Ui_lnklblBack.Size = new System.Drawing.Size(32, 13);
            this.Ui_lnklblBack.TabIndex = 98;
            this.Ui_lnklblBack.TabStop = true;
            this.Ui_lnklblBack.Text = "Back";
            this.Ui_lnklblBack.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Ui_lnklblBack_LinkClicked);
            // 
            // pbResetBusy
            // 
            this.pbResetBusy.Image = ((System.Drawing.Image)(resources.GetObject("pbResetBusy.Image")));
            this.pbResetBusy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbResetBusy.Location = new System.Drawing.Point(128, 0);
            this.pbResetBusy.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.pbResetBusy.Name = "pbResetBusy";
            this.pbResetBusy.Size = new System.Drawing.Size(29, 25);
            this.pbResetBusy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbResetBusy.TabIndex = 20;
            this.pbResetBusy.TabStop = false;
            this.pbResetBusy.Visible = false;
            // 
            // panel23
            // 
            this.panel23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.panel23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel23.BackgroundImage")));
            this.panel23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel23.Controls.Add(this.txtbxResetPwdEmail);
            this.panel23.Location = new System.Drawing.Point(136, 46);
            this.panel23.Margin = new System.Windows.Forms.Padding(0);
            this.panel23.Name = "panel23";
            this.panel23.Size = new System.Drawing.Size(336, 23);
            this.panel23.TabIndex = 94;
            // 
            // txtbxResetPwdEmail
            // 
            this.txtbxResetPwdEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.txtbxResetPwdEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbxResetPwdEmail.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtbxResetPwdEmail.Location = new System.Drawing.Point(5, 4);
            this.txtbxResetPwdEmail.Margin = new System.Windows.Forms.Padding(0);
            this.txtbxResetPwdEmail.Name = "txtbxResetPwdEmail";
            this.txtbxResetPwdEmail.Size = new System.Drawing.Size(327, 15);
            this.txtbxResetPwdEmail.TabIndex = 0;
            // 
            // Ui_lblEmailAdd2
            // 
            this.Ui_lblEmailAdd2.AutoSize = true;
            this.Ui_lblEmailAdd2.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblEmailAdd2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.Ui_lblEmailAdd2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblEmailAdd2.Location = new System.Drawing.Point(24, 50);
            this.Ui_lblEmailAdd2.Name = "Ui_lblEmailAdd2";
            this.Ui_lblEmailAdd2.Size = new System.Drawing.Size(91, 14);
            this.Ui_lblEmailAdd2.TabIndex = 0;
            this.Ui_lblEmailAdd2.Text = "Email Address :";
            // 
            // pnlResetResultInvalidEmail
            // 
            this.pnlResetResultInvalidEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(204)))));
            this.pnlResetResultInvalidEmail.Controls.Add(this.pictureBox24);
            this.pnlResetResultInvalidEmail.Controls.Add(this.label18);
            this.pnlResetResultInvalidEmail.ForeColor = System.Drawing.Color.Red;
            this.pnlResetResultInvalidEmail.Location = new System.Drawing.Point(15, 196);
            this.pnlResetResultInvalidEmail.Name = "pnlResetResultInvalidEmail";
            this.pnlResetResultInvalidEmail.Size = new System.Drawing.Size(591, 38);
            this.pnlResetResultInvalidEmail.TabIndex = 119;
            this.pnlResetResultInvalidEmail.Visible = false;
            // 
            // pictureBox24
            // 
            this.pictureBox24.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox24.Image")));
            this.pictureBox24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox24.Location = new System.Drawing.Point(7, 9);
            this.pictureBox24.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.Size = new System.Drawing.Size(20, 20);
            this.pictureBox24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox24.TabIndex = 22;
            this.pictureBox24.TabStop = false;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label18.Location = new System.Drawing.Point(35, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(547, 20);
            this.label18.TabIndex = 10;
            this.label18.Text = "Email address not valid.";
            // 
            // pnlResetResult
            // 
            this.pnlResetResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(249)))), ((int)(((byte)(227)))));
            this.pnlResetResult.Controls.Add(this.pbResetResult);
            this.pnlResetResult.Controls.Add(this.Ui_lblResetResponse);
            this.pnlResetResult.ForeColor = System.Drawing.Color.Red;
            this.pnlResetResult.Location = new System.Drawing.Point(15, 196);
            this.pnlResetResult.Margin = new System.Windows.Forms.Padding(0);
            this.pnlResetResult.Name = "pnlResetResult";
            this.pnlResetResult.Size = new System.Drawing.Size(591, 38);
            this.pnlResetResult.TabIndex = 101;
            this.pnlResetResult.Visible = false;
            // 
            // pbResetResult
            // 
            this.pbResetResult.Image = ((System.Drawing.Image)(resources.GetObject("pbResetResult.Image")));
            this.pbResetResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbResetResult.Location = new System.Drawing.Point(7, 9);
            this.pbResetResult.Margin = new System.Windows.Forms.Padding(0);
            this.pbResetResult.Name = "pbResetResult";
            this.pbResetResult.Size = new System.Drawing.Size(23, 20);
            this.pbResetResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbResetResult.TabIndex = 22;
            this.pbResetResult.TabStop = false;
            // 
            // Ui_lblResetResponse
            // 
            this.Ui_lblResetResponse.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Ui_lblResetResponse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(51)))));
            this.Ui_lblResetResponse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ui_lblResetResponse.Location = new System.Drawing.Point(35, 9);
            this.Ui_lblResetResponse.Name = "Ui_lblResetResponse";
            this.Ui_lblResetResponse.Size = new System.Drawing.Size(547, 20);
            this.Ui_lblResetResponse.TabIndex = 99;
            this.Ui_lblResetResponse.Text = "Password Reset mail sent to your email address. Thanks.";
            // 
            // pnlInviteEarn
            // 
            this.pnlInviteEarn.BackColor = System.Drawing.Color.White;
            this.pnlInviteEarn.Controls.Add(this.wbInvite);
            this.pnlInviteEarn.Location = new System.Drawing.Point(1857, 15);
            this.pnlInviteEarn.Margin = new System.Windows.Forms.Padding(0);
            this.pnlInviteEarn.Name = "pnlInviteEarn";
            this.pnlInviteEarn.Size = new System.Drawing.Size(973, 538);
            this.pnlInviteEarn.TabIndex = 8;
            // 
            // wbInvite
            // 
            this.wbInvite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbInvite.Location = new System.Drawing.Point(0, 0);
            this.wbInvite.Margin = new System.Windows.Forms.Padding(0);
            this.wbInvite.MinimumSize = new System.Drawing.Size(23, 20);
            this.wbInvite.Name = "wbInvite";
            this.wbInvite.ScriptErrorsSuppressed = true;
            this.wbInvite.ScrollBarsEnabled = false;
            this.wbInvite.Size = new System.Drawing.Size(973, 538);
            this.wbInvite.TabIndex = 4;
            this.wbInvite.Url = new System.Uri("", System.UriKind.Relative);
            // 
            // pnlSetting
            // 
            this.pnlSetting.BackColor = System.Drawing.Color.Transparent;
            this.pnlSetting.Controls.Add(this.flpSettings);
            this.pnlSetting.Controls.Add(this.pnlAdSetting);
            this.pnlSetting.Location = new System.Drawing.Point(1012, 26);
            this.pnlSetting.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSetting.Name = "pnlSetting";
            this.pnlSetting.Size = new System.Drawing.Size(973, 575);
            this.pnlSetting.TabIndex = 8;
            // 
            // flpSettings
            // 
            this.flpSettings.Controls.Add(this.flowLayoutPanel7);
            this.flpSettings.Controls.Add(this.flowLayoutPanel38);
            this.flpSettings.Controls.Add(this.flowLayoutPanel30);
            this.flpSettings.Controls.Add(this.flowLayoutPanel18);
            this.flpSettings.Controls.Add(this.flowLayoutPanel43);
            this.flpSettings.Controls.Add(this.flowLayoutPanel39);
            this.flpSettings.Controls.Add(this.flowLayoutPanel9);
            this.flpSettings.Controls.Add(this.flowLayoutPanel16);
            this.flpSettings.Controls.Add(this.flowLayoutPanel23);
            this.flpSettings.Controls.Add(this.flowLayoutPanel40);
            this.flpSettings.Controls.Add(this.flowLayoutPanel42);
            this.flpSettings.Controls.Add(this.flowLayoutPanel25);
            this.flpSettings.Location = new System.Drawing.Point(20, WM_SETREDRAW);
            this.flpSettings.Margin = new System.Windows.Forms.Padding(0);
            this.flpSettings.Name = "flpSettings";
            this.flpSettings.Size = new System.Drawing.Size(918, 488);
            this.flpSettings.TabIndex = 83;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.chkbxAllowDupulicate);
            this.flowLayoutPanel7.Controls.Add(this.pictureBox50);
            this.flowLayoutPanel7.Controls.Add(this.panel31);
            this.flowLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(916, 35);
            this.flowLayoutPanel7.TabIndex = 107;
            // 
            // chkbxAllowDupulicate
            // 
            this.chkbxAllowDupulicate.AutoSize = true;
            this.chkbxAllowDupulicate.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chkbxAllowDupulicate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.chkbxAllowDupulicate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkbxAllowDupulicate.Location = new System.Drawing.Point(0, 0);
            this.chkbxAllowDupulicate.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxAllowDupulicate.Name = "chkbxAllowDupulicate";
            this.chkbxAllowDupulicate.Size = new System.Drawing.Size(134, 18);
            this.chkbxAllowDupulicate.TabIndex = 0;
            this.chkbxAllowDupulicate.Text = "Allow duplicates";
            this.chkbxAllowDupulicate.UseVisualStyleBackColor = true;
            this.chkbxAllowDupulicate.CheckedChanged += new System.EventHandler(this.chkbxAllowDupulicate_CheckedChanged);
            // 
            // pictureBox50
            // 
            this.pictureBox50.Image = global::ObreNex.Properties.Resources.help_icon_grey;
            this.pictureBox50.Location = new System.Drawing.Point(134, 0);
            this.pictureBox50.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox50.Name = "pictureBox50";
            this.pictureBox50.Size = new System.Drawing.Size(16, 16);
            this.pictureBox50.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox50.TabIndex = 119;
            this.pictureBox50.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox50, "When you choose this, DravoTia will not check for duplicate photos in your uplo" +
                    "ads.");
            // 
            // panel31
            // 
            this.panel31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel31.Location = new System.Drawing.Point(0, 20);
            this.panel31.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(916, 1);
            this.panel31.TabIndex = 80;
            // 
            // flowLayoutPanel38
            // 
            this.flowLayoutPanel38.Controls.Add(this.chkbxUploadWhenIdle);
            this.flowLayoutPanel38.Controls.Add(this.pictureBox52);
            this.flowLayoutPanel38.Controls.Add(this.panel19);
            this.flowLayoutPanel38.Location = new System.Drawing.Point(0, 35);
            this.flowLayoutPanel38.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel38.Name = "flowLayoutPanel38";
            this.flowLayoutPanel38.Size = new System.Drawing.Size(916, 35);
            this.flowLayoutPanel38.TabIndex = 145;
            // 
            // chkbxUploadWhenIdle
            // 
            this.chkbxUploadWhenIdle.AutoSize = true;
            this.chkbxUploadWhenIdle.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chkbxUploadWhenIdle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.chkbxUploadWhenIdle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkbxUploadWhenIdle.Location = new System.Drawing.Point(0, 0);
            this.chkbxUploadWhenIdle.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxUploadWhenIdle.Name = "chkbxUploadWhenIdle";
            this.chkbxUploadWhenIdle.Size = new System.Drawing.Size(139, 18);
            this.chkbxUploadWhenIdle.TabIndex = 89;
            this.chkbxUploadWhenIdle.Text = "Upload when Idle";
            this.chkbxUploadWhenIdle.UseVisualStyleBackColor = true;
            this.chkbxUploadWhenIdle.CheckedChanged += new System.EventHandler(this.chkbxUploadWhenIdle_CheckedChanged);
            // 
            // pictureBox52
            // 
            this.pictureBox52.Image = global::ObreNex.Properties.Resources.help_icon_grey;
            this.pictureBox52.Location = new System.Drawing.Point(139, 0);
            this.pictureBox52.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox52.Name = "pictureBox52";
            this.pictureBox52.Size = new System.Drawing.Size(16, 16);
            this.pictureBox52.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox52.TabIndex = 120;
            this.pictureBox52.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox52, "When you choose this, DravoTia will upload photos only when your machine is idl" +
                    "e. ");
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel19.Location = new System.Drawing.Point(0, 20);
            this.panel19.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(916, 1);
            this.panel19.TabIndex = 90;
            // 
            // flowLayoutPanel30
            // 
            this.flowLayoutPanel30.Controls.Add(this.chkbxRetryFailedUpload);
            this.flowLayoutPanel30.Controls.Add(this.pictureBox53);
            this.flowLayoutPanel30.Controls.Add(this.panel56);
            this.flowLayoutPanel30.Location = new System.Drawing.Point(0, 70);
            this.flowLayoutPanel30.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel30.Name = "flowLayoutPanel30";
            this.flowLayoutPanel30.Size = new System.Drawing.Size(916, 35);
            this.flowLayoutPanel30.TabIndex = 111;
            // 
            // chkbxRetryFailedUpload
            // 
            this.chkbxRetryFailedUpload.AutoSize = true;
            this.chkbxRetryFailedUpload.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.chkbxRetryFailedUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.chkbxRetryFailedUpload.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkbxRetryFailedUpload.Location = new System.Drawing.Point(0, 0);
            this.chkbxRetryFailedUpload.Margin = new System.Windows.Forms.Padding(0);
            this.chkbxRetryFailedUpload.Name = "chkbxRetryFailedUpload";
            this.chkbxRetryFailedUpload.Size = new System.Drawing.Size(161, 18);
            this.chkbxRetryFailedUpload.TabIndex = 26;
            this.chkbxRetryFailedUpload.Text = "Retry Failed Uploads";
            this.chkbxRetryFailedUpload.UseVisualStyleBackColor = true;
            this.chkbxRetryFailedUpload.CheckedChanged += new System.EventHandler(this.chkbxRetryFailedUpload_CheckedChanged);
            // 
            // pictureBox53
            // 
            this.pictureBox53.Image = global::ObreNex.Properties.Resources.help_icon_grey;
            this.pictureBox53.Location = new System.Drawing.Point(161, 0);
            this.pictureBox53.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox53.Name = "pictureBox53";
            this.pictureBox53.Size = new System.Drawing.Size(16, 16);
            this.pictureBox53.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox53.TabIndex = 120;
            this.pictureBox53.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox53, "When certain item upload fails, DravoTia tries to upload again ( 3-9 times). Ch" +
                    "oose this to keep trying.");
            // 
            // panel56
            // 
            this.panel56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.panel56.Location = new System.Drawing.Point(0, 20);
            this.panel56.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panel56.Name = "panel56";
        }
    }
}
