namespace ObreNex {
    using System;
    
    public partial class DravotiaMainUi : System.Windows.Forms.Form {
        private void InitializeComponentPart6() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DravotiaMainUi));
            this.panel53.Margin = new System.Windows.Forms.Padding(0);
            this.panel53.Name = "panel53";
            this.panel53.Size = new System.Drawing.Size(919, 1);
            this.panel53.TabIndex = 135;
            // 
            // panel55
            // 
            this.panel55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel55.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel55.Location = new System.Drawing.Point(0, 0);
            this.panel55.Margin = new System.Windows.Forms.Padding(0);
            this.panel55.Name = "panel55";
            this.panel55.Size = new System.Drawing.Size(1, 72);
            this.panel55.TabIndex = 137;
            // 
            // lblDedupeStatus
            // 
            this.lblDedupeStatus.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblDedupeStatus.ForeColor = System.Drawing.Color.Black;
            this.lblDedupeStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDedupeStatus.Location = new System.Drawing.Point(3, 7);
            this.lblDedupeStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblDedupeStatus.Name = "lblDedupeStatus";
            this.lblDedupeStatus.Size = new System.Drawing.Size(269, 20);
            this.lblDedupeStatus.TabIndex = 134;
            this.lblDedupeStatus.Text = "Dedupe Setting :";
            this.lblDedupeStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flpDedupeOption
            // 
            this.flpDedupeOption.Controls.Add(this.rbDupeMove);
            this.flpDedupeOption.Controls.Add(this.rbDupeDelete);
            this.flpDedupeOption.Location = new System.Drawing.Point(8, 29);
            this.flpDedupeOption.Margin = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.flpDedupeOption.Name = "flpDedupeOption";
            this.flpDedupeOption.Size = new System.Drawing.Size(385, 36);
            this.flpDedupeOption.TabIndex = 133;
            // 
            // rbDupeMove
            // 
            this.rbDupeMove.AutoSize = true;
            this.rbDupeMove.Checked = true;
            this.rbDupeMove.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbDupeMove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(128)))), ((int)(((byte)(161)))));
            this.rbDupeMove.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbDupeMove.Location = new System.Drawing.Point(0, 0);
            this.rbDupeMove.Margin = new System.Windows.Forms.Padding(0);
            this.rbDupeMove.Name = "rbDupeMove";
            this.rbDupeMove.Size = new System.Drawing.Size(334, 17);
            this.rbDupeMove.TabIndex = 0;
            this.rbDupeMove.TabStop = true;
            this.rbDupeMove.Text = "Move duplicate photos to [DravoTia DUPLICATES] folder.";
            this.rbDupeMove.UseVisualStyleBackColor = true;
            this.rbDupeMove.CheckedChanged += new System.EventHandler(this.rbDupeMove_CheckedChanged);
            // 
            // rbDupeDelete
            // 
            this.rbDupeDelete.AutoSize = true;
            this.rbDupeDelete.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rbDupeDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(128)))), ((int)(((byte)(161)))));
            this.rbDupeDelete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbDupeDelete.Location = new System.Drawing.Point(0, 17);
            this.rbDupeDelete.Margin = new System.Windows.Forms.Padding(0);
            this.rbDupeDelete.Name = "rbDupeDelete";
            this.rbDupeDelete.Size = new System.Drawing.Size(150, 17);
            this.rbDupeDelete.TabIndex = 1;
            this.rbDupeDelete.Text = "Delete duplicate photos.";
            this.rbDupeDelete.UseVisualStyleBackColor = true;
            // 
            // flpDedupe
            // 
            this.flpDedupe.AutoScroll = true;
            this.flpDedupe.BackColor = System.Drawing.Color.Transparent;
            this.flpDedupe.Location = new System.Drawing.Point(20, 309);
            this.flpDedupe.Margin = new System.Windows.Forms.Padding(20, 20, 0, 0);
            this.flpDedupe.Name = "flpDedupe";
            this.flpDedupe.Size = new System.Drawing.Size(933, 205);
            this.flpDedupe.TabIndex = 8;
            // 
            // panel51
            // 
            this.panel51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.panel51.Controls.Add(this.panel52);
            this.panel51.Controls.Add(this.lblDedupeStatus1);
            this.panel51.Controls.Add(this.panel7);
            this.panel51.Location = new System.Drawing.Point(0, 0);
            this.panel51.Margin = new System.Windows.Forms.Padding(0);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(973, 18);
            this.panel51.TabIndex = 135;
            this.panel51.Tag = "Bottom Dedupe";
            this.panel51.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.panel51.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.panel51.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // panel52
            // 
            this.panel52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel52.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel52.Location = new System.Drawing.Point(0, 0);
            this.panel52.Margin = new System.Windows.Forms.Padding(0);
            this.panel52.Name = "panel52";
            this.panel52.Size = new System.Drawing.Size(973, 1);
            this.panel52.TabIndex = 110;
            // 
            // lblDedupeStatus1
            // 
            this.lblDedupeStatus1.AutoEllipsis = true;
            this.lblDedupeStatus1.BackColor = System.Drawing.Color.Transparent;
            this.lblDedupeStatus1.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDedupeStatus1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(128)))), ((int)(((byte)(161)))));
            this.lblDedupeStatus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDedupeStatus1.Location = new System.Drawing.Point(0, 1);
            this.lblDedupeStatus1.Margin = new System.Windows.Forms.Padding(0);
            this.lblDedupeStatus1.Name = "lblDedupeStatus1";
            this.lblDedupeStatus1.Padding = new System.Windows.Forms.Padding(20, 1, 0, 0);
            this.lblDedupeStatus1.Size = new System.Drawing.Size(577, 14);
            this.lblDedupeStatus1.TabIndex = 109;
            this.lblDedupeStatus1.Tag = "Bottom Dedupe";
            this.lblDedupeStatus1.Text = "210 photos deduped this month.";
            this.lblDedupeStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDedupeStatus1.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.lblDedupeStatus1.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.lblDedupeStatus1.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Transparent;
            this.panel8.Controls.Add(this.panel34);
            this.panel8.Controls.Add(this.panel25);
            this.panel8.Controls.Add(this.panel47);
            this.panel8.Location = new System.Drawing.Point(0, 18);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(973, 72);
            this.panel8.TabIndex = 135;
            // 
            // panel34
            // 
            this.panel34.Controls.Add(this.pbDedupe);
            this.panel34.Controls.Add(this.pbPauseDedupe);
            this.panel34.Location = new System.Drawing.Point(686, 6);
            this.panel34.Margin = new System.Windows.Forms.Padding(0);
            this.panel34.Name = "panel34";
            this.panel34.Size = new System.Drawing.Size(126, 51);
            this.panel34.TabIndex = 110;
            // 
            // panel25
            // 
            this.panel25.Controls.Add(this.lblDedupeStatusLine1);
            this.panel25.Controls.Add(this.pictureBox28);
            this.panel25.Controls.Add(this.lblDedupeStatusLine2);
            this.panel25.Location = new System.Drawing.Point(20, 5);
            this.panel25.Margin = new System.Windows.Forms.Padding(0);
            this.panel25.Name = "panel25";
            this.panel25.Size = new System.Drawing.Size(659, 60);
            this.panel25.TabIndex = 105;
            // 
            // lblDedupeStatusLine1
            // 
            this.lblDedupeStatusLine1.AutoEllipsis = true;
            this.lblDedupeStatusLine1.BackColor = System.Drawing.Color.Transparent;
            this.lblDedupeStatusLine1.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDedupeStatusLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblDedupeStatusLine1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDedupeStatusLine1.Location = new System.Drawing.Point(0, 6);
            this.lblDedupeStatusLine1.Margin = new System.Windows.Forms.Padding(0);
            this.lblDedupeStatusLine1.Name = "lblDedupeStatusLine1";
            this.lblDedupeStatusLine1.Size = new System.Drawing.Size(647, 14);
            this.lblDedupeStatusLine1.TabIndex = 105;
            this.lblDedupeStatusLine1.Text = "8 account added for migration.";
            this.lblDedupeStatusLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox28
            // 
            this.pictureBox28.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox28.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox28.Image")));
            this.pictureBox28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox28.Location = new System.Drawing.Point(0, 0);
            this.pictureBox28.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox28.Name = "pictureBox28";
            this.pictureBox28.Size = new System.Drawing.Size(16, 16);
            this.pictureBox28.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox28.TabIndex = 104;
            this.pictureBox28.TabStop = false;
            this.pictureBox28.Visible = false;
            // 
            // lblDedupeStatusLine2
            // 
            this.lblDedupeStatusLine2.AutoEllipsis = true;
            this.lblDedupeStatusLine2.BackColor = System.Drawing.Color.Transparent;
            this.lblDedupeStatusLine2.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDedupeStatusLine2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblDedupeStatusLine2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDedupeStatusLine2.Location = new System.Drawing.Point(0, 24);
            this.lblDedupeStatusLine2.Margin = new System.Windows.Forms.Padding(0);
            this.lblDedupeStatusLine2.Name = "lblDedupeStatusLine2";
            this.lblDedupeStatusLine2.Size = new System.Drawing.Size(647, 14);
            this.lblDedupeStatusLine2.TabIndex = 37;
            this.lblDedupeStatusLine2.Text = "446 photos de-duped so far.";
            this.lblDedupeStatusLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel47
            // 
            this.panel47.Controls.Add(this.wbDedupeAd);
            this.panel47.Controls.Add(this.pnlPbarDedupe);
            this.panel47.Location = new System.Drawing.Point(813, 5);
            this.panel47.Margin = new System.Windows.Forms.Padding(0);
            this.panel47.Name = "panel47";
            this.panel47.Size = new System.Drawing.Size(140, 60);
            this.panel47.TabIndex = 144;
            // 
            // wbDedupeAd
            // 
            this.wbDedupeAd.AllowWebBrowserDrop = false;
            this.wbDedupeAd.IsWebBrowserContextMenuEnabled = false;
            this.wbDedupeAd.Location = new System.Drawing.Point(0, 0);
            this.wbDedupeAd.Margin = new System.Windows.Forms.Padding(0);
            this.wbDedupeAd.MinimumSize = new System.Drawing.Size(23, 20);
            this.wbDedupeAd.Name = "wbDedupeAd";
            this.wbDedupeAd.ScriptErrorsSuppressed = true;
            this.wbDedupeAd.ScrollBarsEnabled = false;
            this.wbDedupeAd.Size = new System.Drawing.Size(140, 70);
            this.wbDedupeAd.TabIndex = 104;
            this.wbDedupeAd.Visible = false;
            this.wbDedupeAd.WebBrowserShortcutsEnabled = false;
            // 
            // pnlPbarDedupe
            // 
            this.pnlPbarDedupe.Controls.Add(this.pbarDedupeFull);
            this.pnlPbarDedupe.Controls.Add(this.lbarPbarDedupe);
            this.pnlPbarDedupe.Location = new System.Drawing.Point(0, 0);
            this.pnlPbarDedupe.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPbarDedupe.Name = "pnlPbarDedupe";
            this.pnlPbarDedupe.Size = new System.Drawing.Size(140, 60);
            this.pnlPbarDedupe.TabIndex = 109;
            this.pnlPbarDedupe.Visible = false;
            // 
            // pbarDedupeFull
            // 
            this.pbarDedupeFull.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbarDedupeFull.Location = new System.Drawing.Point(8, 2);
            this.pbarDedupeFull.Margin = new System.Windows.Forms.Padding(0);
            this.pbarDedupeFull.Name = "pbarDedupeFull";
            this.pbarDedupeFull.Size = new System.Drawing.Size(120, 15);
            this.pbarDedupeFull.TabIndex = 107;
            this.pbarDedupeFull.Value = 40;
            this.pbarDedupeFull.Visible = false;
            // 
            // lbarPbarDedupe
            // 
            this.lbarPbarDedupe.AutoEllipsis = true;
            this.lbarPbarDedupe.BackColor = System.Drawing.Color.Transparent;
            this.lbarPbarDedupe.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbarPbarDedupe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbarPbarDedupe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbarPbarDedupe.Location = new System.Drawing.Point(8, 19);
            this.lbarPbarDedupe.Margin = new System.Windows.Forms.Padding(0);
            this.lbarPbarDedupe.Name = "lbarPbarDedupe";
            this.lbarPbarDedupe.Size = new System.Drawing.Size(122, 14);
            this.lbarPbarDedupe.TabIndex = 108;
            this.lbarPbarDedupe.Text = "2 of 5 processed";
            this.lbarPbarDedupe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbarPbarDedupe.Visible = false;
            // 
            // flpMigrate
            // 
            this.flpMigrate.BackColor = System.Drawing.Color.Transparent;
            this.flpMigrate.Controls.Add(this.pnlMigrateLimitReached);
            this.flpMigrate.Controls.Add(this.label4);
            this.flpMigrate.Controls.Add(this.flowLayoutPanel27);
            this.flpMigrate.Controls.Add(this.lblNoFolderMigrate);
            this.flpMigrate.Controls.Add(this.flpMigrateHeader);
            this.flpMigrate.Controls.Add(this.panel36);
            this.flpMigrate.Location = new System.Drawing.Point(0, 0);
            this.flpMigrate.Margin = new System.Windows.Forms.Padding(0);
            this.flpMigrate.Name = "flpMigrate";
            this.flpMigrate.Size = new System.Drawing.Size(973, 827);
            this.flpMigrate.TabIndex = 108;
            // 
            // pnlMigrateLimitReached
            // 
            this.pnlMigrateLimitReached.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(248)))), ((int)(((byte)(227)))));
            this.pnlMigrateLimitReached.Controls.Add(this.pictureBox47);
            this.pnlMigrateLimitReached.Controls.Add(this.pbUpgradeMigrate);
            this.pnlMigrateLimitReached.Controls.Add(this.label22);
            this.pnlMigrateLimitReached.Controls.Add(this.panel62);
            this.pnlMigrateLimitReached.Controls.Add(this.panel63);
            this.pnlMigrateLimitReached.Controls.Add(this.panel64);
            this.pnlMigrateLimitReached.Controls.Add(this.panel65);
            this.pnlMigrateLimitReached.Location = new System.Drawing.Point(0, 0);
            this.pnlMigrateLimitReached.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMigrateLimitReached.Name = "pnlMigrateLimitReached";
            this.pnlMigrateLimitReached.Size = new System.Drawing.Size(973, 91);
            this.pnlMigrateLimitReached.TabIndex = 137;
            this.pnlMigrateLimitReached.Visible = false;
            this.pnlMigrateLimitReached.VisibleChanged += new System.EventHandler(this.panel61_VisibleChanged);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label22.Location = new System.Drawing.Point(20, WM_SETREDRAW);
            this.label22.Margin = new System.Windows.Forms.Padding(20, 10, 0, 5);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(913, 32);
            this.label22.TabIndex = 140;
            this.label22.Text = "Your migration quota has exhausted for the month. Kindly upgrade to DravoTia Pr" + 
                "emium for unlimited migration and other features.";
            // 
            // panel62
            // 
            this.panel62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel62.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel62.Location = new System.Drawing.Point(1, 90);
            this.panel62.Margin = new System.Windows.Forms.Padding(0);
            this.panel62.Name = "panel62";
            this.panel62.Size = new System.Drawing.Size(971, 1);
            this.panel62.TabIndex = 139;
            // 
            // panel63
            // 
            this.panel63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel63.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel63.Location = new System.Drawing.Point(972, 1);
            this.panel63.Margin = new System.Windows.Forms.Padding(0);
            this.panel63.Name = "panel63";
            this.panel63.Size = new System.Drawing.Size(1, 90);
            this.panel63.TabIndex = 138;
            // 
            // panel64
            // 
            this.panel64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel64.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel64.Location = new System.Drawing.Point(1, 0);
            this.panel64.Margin = new System.Windows.Forms.Padding(0);
            this.panel64.Name = "panel64";
            this.panel64.Size = new System.Drawing.Size(972, 1);
            this.panel64.TabIndex = 135;
            // 
            // panel65
            // 
            this.panel65.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(238)))), ((int)(((byte)(213)))));
            this.panel65.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel65.Location = new System.Drawing.Point(0, 0);
            this.panel65.Margin = new System.Windows.Forms.Padding(0);
            this.panel65.Name = "panel65";
            this.panel65.Size = new System.Drawing.Size(1, 91);
            this.panel65.TabIndex = 137;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Raleway", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(20, 101);
            this.label4.Margin = new System.Windows.Forms.Padding(20, 10, 0, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(933, 51);
            this.label4.TabIndex = 48;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // flowLayoutPanel27
            // 
            this.flowLayoutPanel27.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel27.Controls.Add(this.ML_pbAddAccount_photo);
            this.flowLayoutPanel27.Controls.Add(this.panel33);
            this.flowLayoutPanel27.Controls.Add(this.pictureBox70);
            this.flowLayoutPanel27.Location = new System.Drawing.Point(20, 172);
            this.flowLayoutPanel27.Margin = new System.Windows.Forms.Padding(20, 15, 0, 0);
            this.flowLayoutPanel27.Name = "flowLayoutPanel27";
            this.flowLayoutPanel27.Size = new System.Drawing.Size(933, 30);
            this.flowLayoutPanel27.TabIndex = 50;
            // 
            // panel33
            // 
            this.panel33.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel33.Location = new System.Drawing.Point(233, 29);
            this.panel33.Margin = new System.Windows.Forms.Padding(0);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(35, 1);
            this.panel33.TabIndex = 49;
            this.panel33.Visible = false;
            // 
            // lblNoFolderMigrate
            // 
            this.lblNoFolderMigrate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblNoFolderMigrate.Controls.Add(this.label28);
            this.lblNoFolderMigrate.Controls.Add(this.label20);
            this.lblNoFolderMigrate.Location = new System.Drawing.Point(20, 217);
            this.lblNoFolderMigrate.Margin = new System.Windows.Forms.Padding(20, 15, 0, 0);
            this.lblNoFolderMigrate.Name = "lblNoFolderMigrate";
            this.lblNoFolderMigrate.Size = new System.Drawing.Size(905, 22);
            this.lblNoFolderMigrate.TabIndex = 99;
            this.lblNoFolderMigrate.Paint += new System.Windows.Forms.PaintEventHandler(this.lblNoFolderPhoto_Paint_1);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Raleway", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label28.Location = new System.Drawing.Point(220, 4);
            this.label28.Margin = new System.Windows.Forms.Padding(0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(323, 14);
            this.label28.TabIndex = 114;
            this.label28.Text = "Photos or videos migrated are Private by default.";
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(6, 4);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(545, 15);
            this.label20.TabIndex = 0;
            this.label20.Text = "Associate account to start migration.";
            // 
            // flpMigrateHeader
            // 
            this.flpMigrateHeader.BackColor = System.Drawing.Color.Transparent;
            this.flpMigrateHeader.Controls.Add(this.flowLayoutPanel31);
            this.flpMigrateHeader.Controls.Add(this.flowLayoutPanel32);
            this.flpMigrateHeader.Location = new System.Drawing.Point(20, 254);
            this.flpMigrateHeader.Margin = new System.Windows.Forms.Padding(20, 15, 0, 3);
            this.flpMigrateHeader.Name = "flpMigrateHeader";
            this.flpMigrateHeader.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.flpMigrateHeader.Size = new System.Drawing.Size(933, 22);
            this.flpMigrateHeader.TabIndex = 41;
            // 
            // flowLayoutPanel31
            // 
            this.flowLayoutPanel31.Controls.Add(this.label21);
            this.flowLayoutPanel31.Location = new System.Drawing.Point(0, 4);
            this.flowLayoutPanel31.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel31.Name = "flowLayoutPanel31";
            this.flowLayoutPanel31.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel31.Size = new System.Drawing.Size(525, 18);
            this.flowLayoutPanel31.TabIndex = 33;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(398, 0);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label21.Size = new System.Drawing.Size(127, 17);
            this.label21.TabIndex = 32;
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel32
            // 
            this.flowLayoutPanel32.Controls.Add(this.pictureBox30);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox31);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox33);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox37);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox39);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox40);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox41);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox42);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox44);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox64);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox65);
            this.flowLayoutPanel32.Controls.Add(this.pictureBox45);
            this.flowLayoutPanel32.Location = new System.Drawing.Point(525, 4);
            this.flowLayoutPanel32.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel32.Name = "flowLayoutPanel32";
            this.flowLayoutPanel32.Size = new System.Drawing.Size(385, 18);
            this.flowLayoutPanel32.TabIndex = 34;
            // 
            // panel36
            // 
            this.panel36.BackColor = System.Drawing.Color.Transparent;
            this.panel36.Controls.Add(this.flpContainer_migrate);
            this.panel36.Location = new System.Drawing.Point(0, 282);
            this.panel36.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel36.Name = "panel36";
            this.panel36.Size = new System.Drawing.Size(957, 382);
            this.panel36.TabIndex = 15;
            // 
            // flpContainer_migrate
            // 
            this.flpContainer_migrate.AutoScroll = true;
            this.flpContainer_migrate.BackColor = System.Drawing.Color.Transparent;
            this.flpContainer_migrate.Location = new System.Drawing.Point(20, 0);
            this.flpContainer_migrate.Margin = new System.Windows.Forms.Padding(0);
            this.flpContainer_migrate.Name = "flpContainer_migrate";
            this.flpContainer_migrate.Size = new System.Drawing.Size(933, 382);
            this.flpContainer_migrate.TabIndex = 8;
            // 
            // panel37
            // 
            this.panel37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(239)))), ((int)(((byte)(251)))));
            this.panel37.Controls.Add(this.panel80);
            this.panel37.Controls.Add(this.lblMigrateStatus1);
            this.panel37.Controls.Add(this.panel45);
            this.panel37.Location = new System.Drawing.Point(0, 0);
            this.panel37.Margin = new System.Windows.Forms.Padding(0);
            this.panel37.Name = "panel37";
            this.panel37.Size = new System.Drawing.Size(973, 18);
            this.panel37.TabIndex = 4;
            this.panel37.Tag = "Bottom Migrate";
            this.panel37.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.panel37.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.panel37.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // panel80
            // 
            this.panel80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel80.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel80.Location = new System.Drawing.Point(0, 17);
            this.panel80.Margin = new System.Windows.Forms.Padding(0);
            this.panel80.Name = "panel80";
            this.panel80.Size = new System.Drawing.Size(973, 1);
            this.panel80.TabIndex = 115;
            // 
            // lblMigrateStatus1
            // 
            this.lblMigrateStatus1.AutoEllipsis = true;
            this.lblMigrateStatus1.BackColor = System.Drawing.Color.Transparent;
            this.lblMigrateStatus1.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMigrateStatus1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(128)))), ((int)(((byte)(161)))));
            this.lblMigrateStatus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMigrateStatus1.Location = new System.Drawing.Point(0, 1);
            this.lblMigrateStatus1.Margin = new System.Windows.Forms.Padding(0);
            this.lblMigrateStatus1.Name = "lblMigrateStatus1";
            this.lblMigrateStatus1.Padding = new System.Windows.Forms.Padding(20, 1, 0, 0);
            this.lblMigrateStatus1.Size = new System.Drawing.Size(577, 14);
            this.lblMigrateStatus1.TabIndex = 111;
            this.lblMigrateStatus1.Tag = "Bottom Migrate";
            this.lblMigrateStatus1.Text = "210 photos deduped this month.";
            this.lblMigrateStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMigrateStatus1.Click += new System.EventHandler(this.pnlAdAccount_Click);
            this.lblMigrateStatus1.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.lblMigrateStatus1.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // panel45
            // 
            this.panel45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.panel45.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel45.Location = new System.Drawing.Point(0, 0);
            this.panel45.Margin = new System.Windows.Forms.Padding(0);
            this.panel45.Name = "panel45";
            this.panel45.Size = new System.Drawing.Size(973, 1);
            this.panel45.TabIndex = 110;
            // 
            // panel46
            // 
            this.panel46.BackColor = System.Drawing.Color.Transparent;
            this.panel46.Controls.Add(this.flowLayoutPanel34);
            this.panel46.Controls.Add(this.panel48);
            this.panel46.Controls.Add(this.panel49);
            this.panel46.Location = new System.Drawing.Point(0, 18);
            this.panel46.Margin = new System.Windows.Forms.Padding(0);
            this.panel46.Name = "panel46";
            this.panel46.Size = new System.Drawing.Size(973, 72);
            this.panel46.TabIndex = 73;
            // 
            // flowLayoutPanel34
            // 
            this.flowLayoutPanel34.Controls.Add(this.pbMigrate);
            this.flowLayoutPanel34.Controls.Add(this.pbPauseMigrate);
            this.flowLayoutPanel34.Controls.Add(this.lblTimeRemMigrate);
            this.flowLayoutPanel34.Location = new System.Drawing.Point(686, 6);
            this.flowLayoutPanel34.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel34.Name = "flowLayoutPanel34";
            this.flowLayoutPanel34.Size = new System.Drawing.Size(126, 60);
            this.flowLayoutPanel34.TabIndex = 108;
            // 
            // lblTimeRemMigrate
            // 
            this.lblTimeRemMigrate.AutoEllipsis = true;
            this.lblTimeRemMigrate.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeRemMigrate.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTimeRemMigrate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTimeRemMigrate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTimeRemMigrate.Location = new System.Drawing.Point(0, 37);
            this.lblTimeRemMigrate.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblTimeRemMigrate.Name = "lblTimeRemMigrate";
            this.lblTimeRemMigrate.Size = new System.Drawing.Size(119, 14);
            this.lblTimeRemMigrate.TabIndex = 107;
            this.lblTimeRemMigrate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel48
            // 
            this.panel48.Controls.Add(this.pbBusyMigrate);
            this.panel48.Controls.Add(this.lblMigrateStatusLine1);
            this.panel48.Controls.Add(this.lblMigrateStatusLine2);
            this.panel48.Location = new System.Drawing.Point(20, 5);
            this.panel48.Margin = new System.Windows.Forms.Padding(0);
            this.panel48.Name = "panel48";
            this.panel48.Size = new System.Drawing.Size(659, 60);
            this.panel48.TabIndex = 105;
            // 
            // pbBusyMigrate
            // 
            this.pbBusyMigrate.BackColor = System.Drawing.Color.Transparent;
            this.pbBusyMigrate.Image = ((System.Drawing.Image)(resources.GetObject("pbBusyMigrate.Image")));
            this.pbBusyMigrate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbBusyMigrate.Location = new System.Drawing.Point(0, 0);
            this.pbBusyMigrate.Margin = new System.Windows.Forms.Padding(0);
            this.pbBusyMigrate.Name = "pbBusyMigrate";
            this.pbBusyMigrate.Size = new System.Drawing.Size(16, 16);
            this.pbBusyMigrate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbBusyMigrate.TabIndex = 104;
            this.pbBusyMigrate.TabStop = false;
            this.pbBusyMigrate.Visible = false;
            // 
            // lblMigrateStatusLine1
            // 
            this.lblMigrateStatusLine1.AutoEllipsis = true;
            this.lblMigrateStatusLine1.BackColor = System.Drawing.Color.Transparent;
            this.lblMigrateStatusLine1.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMigrateStatusLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblMigrateStatusLine1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMigrateStatusLine1.Location = new System.Drawing.Point(0, 6);
            this.lblMigrateStatusLine1.Margin = new System.Windows.Forms.Padding(0);
            this.lblMigrateStatusLine1.Name = "lblMigrateStatusLine1";
            this.lblMigrateStatusLine1.Size = new System.Drawing.Size(297, 14);
            this.lblMigrateStatusLine1.TabIndex = 37;
            this.lblMigrateStatusLine1.Text = "8 account added for migration.";
            this.lblMigrateStatusLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMigrateStatusLine2
            // 
            this.lblMigrateStatusLine2.AutoEllipsis = true;
            this.lblMigrateStatusLine2.BackColor = System.Drawing.Color.Transparent;
            this.lblMigrateStatusLine2.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMigrateStatusLine2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblMigrateStatusLine2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMigrateStatusLine2.Location = new System.Drawing.Point(0, 24);
            this.lblMigrateStatusLine2.Margin = new System.Windows.Forms.Padding(0);
            this.lblMigrateStatusLine2.Name = "lblMigrateStatusLine2";
            this.lblMigrateStatusLine2.Size = new System.Drawing.Size(297, 14);
            this.lblMigrateStatusLine2.TabIndex = 42;
            this.lblMigrateStatusLine2.Text = "2054 photos (or videos) migrated so far.";
            this.lblMigrateStatusLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel49
            // 
            this.panel49.Controls.Add(this.wbMigrateAd);
            this.panel49.Controls.Add(this.pnlPbarMigrate);
            this.panel49.Location = new System.Drawing.Point(813, 5);
            this.panel49.Margin = new System.Windows.Forms.Padding(0);
            this.panel49.Name = "panel49";
            this.panel49.Size = new System.Drawing.Size(141, 61);
            this.panel49.TabIndex = 105;
            // 
            // wbMigrateAd
            // 
            this.wbMigrateAd.AllowWebBrowserDrop = false;
            this.wbMigrateAd.IsWebBrowserContextMenuEnabled = false;
            this.wbMigrateAd.Location = new System.Drawing.Point(0, 0);
            this.wbMigrateAd.Margin = new System.Windows.Forms.Padding(0);
            this.wbMigrateAd.MinimumSize = new System.Drawing.Size(23, 20);
            this.wbMigrateAd.Name = "wbMigrateAd";
            this.wbMigrateAd.ScriptErrorsSuppressed = true;
            this.wbMigrateAd.ScrollBarsEnabled = false;
            this.wbMigrateAd.Size = new System.Drawing.Size(140, 70);
            this.wbMigrateAd.TabIndex = 104;
            this.wbMigrateAd.Visible = false;
            this.wbMigrateAd.WebBrowserShortcutsEnabled = false;
            // 
            // pnlPbarMigrate
            // 
            this.pnlPbarMigrate.BackColor = System.Drawing.Color.Transparent;
            this.pnlPbarMigrate.Controls.Add(this.lblMigrateStatus);
            this.pnlPbarMigrate.Controls.Add(this.lbarPbarMigrate);
            this.pnlPbarMigrate.Controls.Add(this.pbarMigrateFull);
            this.pnlPbarMigrate.Controls.Add(this.pbarMigrateSingle);
            this.pnlPbarMigrate.Location = new System.Drawing.Point(0, 0);
            this.pnlPbarMigrate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPbarMigrate.Name = "pnlPbarMigrate";
            this.pnlPbarMigrate.Size = new System.Drawing.Size(140, 60);
            this.pnlPbarMigrate.TabIndex = 106;
            // 
            // lblMigrateStatus
            // 
            this.lblMigrateStatus.AutoEllipsis = true;
            this.lblMigrateStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblMigrateStatus.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMigrateStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblMigrateStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMigrateStatus.Location = new System.Drawing.Point(-2, 44);
            this.lblMigrateStatus.Margin = new System.Windows.Forms.Padding(0);
            this.lblMigrateStatus.Name = "lblMigrateStatus";
            this.lblMigrateStatus.Size = new System.Drawing.Size(135, 14);
            this.lblMigrateStatus.TabIndex = 109;
            this.lblMigrateStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbarPbarMigrate
            // 
            this.lbarPbarMigrate.AutoEllipsis = true;
            this.lbarPbarMigrate.BackColor = System.Drawing.Color.Transparent;
            this.lbarPbarMigrate.Font = new System.Drawing.Font("Raleway", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbarPbarMigrate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbarPbarMigrate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbarPbarMigrate.Location = new System.Drawing.Point(-2, 30);
            this.lbarPbarMigrate.Margin = new System.Windows.Forms.Padding(0);
            this.lbarPbarMigrate.Name = "lbarPbarMigrate";
            this.lbarPbarMigrate.Size = new System.Drawing.Size(124, 14);
            this.lbarPbarMigrate.TabIndex = 108;
            this.lbarPbarMigrate.Text = "75% (42.92 KBps)";
            this.lbarPbarMigrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbarMigrateFull
            // 
            this.pbarMigrateFull.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbarMigrateFull.Location = new System.Drawing.Point(0, 2);
            this.pbarMigrateFull.Margin = new System.Windows.Forms.Padding(0);
            this.pbarMigrateFull.Name = "pbarMigrateFull";
            this.pbarMigrateFull.Size = new System.Drawing.Size(134, 15);
            this.pbarMigrateFull.TabIndex = 36;
            this.pbarMigrateFull.Value = 33;
            // 
            // pbarMigrateSingle
            // 
            this.pbarMigrateSingle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.pbarMigrateSingle.ForeColor = System.Drawing.Color.Red;
            this.pbarMigrateSingle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbarMigrateSingle.Location = new System.Drawing.Point(0, 20);
            this.pbarMigrateSingle.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.pbarMigrateSingle.Name = "pbarMigrateSingle";
            this.pbarMigrateSingle.Size = new System.Drawing.Size(134, 8);
            this.pbarMigrateSingle.TabIndex = 81;
            this.pbarMigrateSingle.Value = 75;
            // 
            // bgwLoadMigrateTab
            // 
            this.bgwLoadMigrateTab.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadMigrateTab_DoWork);
            // 
            // bgwMigrate
            // 
            this.bgwMigrate.WorkerReportsProgress = true;
            this.bgwMigrate.WorkerSupportsCancellation = true;
            this.bgwMigrate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwMigrate_DoWork);
            this.bgwMigrate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwMigrate_RunWorkerCompleted);
            // 
            // bgwLoadHttpUrls
            // 
            this.bgwLoadHttpUrls.WorkerReportsProgress = true;
            this.bgwLoadHttpUrls.WorkerSupportsCancellation = true;
            this.bgwLoadHttpUrls.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadHttpUrls_DoWork);
            this.bgwLoadHttpUrls.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoadHttpUrls_RunWorkerCompleted);
            // 
            // bgwDedupe
            // 
            this.bgwDedupe.WorkerReportsProgress = true;
            this.bgwDedupe.WorkerSupportsCancellation = true;
            this.bgwDedupe.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwDedupe_DoWork);
            this.bgwDedupe.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwDedupe_RunWorkerCompleted);
            // 
            // bgwShowFolderTree
            // 
            this.bgwShowFolderTree.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwShowFolderTree_DoWork);
            // 
            // btnMigrate
            // 
            this.btnMigrate.Location = new System.Drawing.Point(1410, 647);
            this.btnMigrate.Name = "btnMigrate";
            this.btnMigrate.Size = new System.Drawing.Size(87, 23);
            this.btnMigrate.TabIndex = 137;
            this.btnMigrate.Text = "migrate";
            this.btnMigrate.UseVisualStyleBackColor = true;
            this.btnMigrate.Click += new System.EventHandler(this.btnMigrate_Click);
            // 
            // btnDedupe_temp
            // 
            this.btnDedupe_temp.Location = new System.Drawing.Point(1555, 647);
            this.btnDedupe_temp.Name = "btnDedupe_temp";
            this.btnDedupe_temp.Size = new System.Drawing.Size(87, 23);
            this.btnDedupe_temp.TabIndex = 138;
            this.btnDedupe_temp.Text = "dedupe";
            this.btnDedupe_temp.UseVisualStyleBackColor = true;
            this.btnDedupe_temp.Click += new System.EventHandler(this.btnDedupe_Click);
            // 
            // flpPhotoOuter
            // 
            this.flpPhotoOuter.BackColor = System.Drawing.Color.Transparent;
            this.flpPhotoOuter.Controls.Add(this.flowLayoutPanel28);
            this.flpPhotoOuter.Controls.Add(this.panel43);
            this.flpPhotoOuter.Location = new System.Drawing.Point(994, 172);
            this.flpPhotoOuter.Margin = new System.Windows.Forms.Padding(0);
            this.flpPhotoOuter.Name = "flpPhotoOuter";
            this.flpPhotoOuter.Size = new System.Drawing.Size(973, 575);
            this.flpPhotoOuter.TabIndex = 139;
            // 
            // flowLayoutPanel28
            // 
            this.flowLayoutPanel28.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel28.Controls.Add(this.pnlAd_photo);
            this.flowLayoutPanel28.Controls.Add(this.panel39);
            this.flowLayoutPanel28.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel28.Location = new System.Drawing.Point(0, 485);
            this.flowLayoutPanel28.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel28.Name = "flowLayoutPanel28";
            this.flowLayoutPanel28.Size = new System.Drawing.Size(973, 90);
            this.flowLayoutPanel28.TabIndex = 74;
            // 
            // panel43
            // 
            this.panel43.BackColor = System.Drawing.Color.Transparent;
            this.panel43.Controls.Add(this.flpPhoto);
            this.panel43.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel43.Location = new System.Drawing.Point(0, 0);
            this.panel43.Margin = new System.Windows.Forms.Padding(0);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(973, 485);
            this.panel43.TabIndex = 75;
            // 
            // pnlDuplicateOuter
            // 
            this.pnlDuplicateOuter.Controls.Add(this.flowLayoutPanel33);
            this.pnlDuplicateOuter.Controls.Add(this.panel50);
            this.pnlDuplicateOuter.Location = new System.Drawing.Point(1168, 5);
            this.pnlDuplicateOuter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDuplicateOuter.Name = "pnlDuplicateOuter";
            this.pnlDuplicateOuter.Size = new System.Drawing.Size(973, 575);
            this.pnlDuplicateOuter.TabIndex = 141;
            // 
            // flowLayoutPanel33
            // 
            this.flowLayoutPanel33.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel33.Controls.Add(this.panel51);
            this.flowLayoutPanel33.Controls.Add(this.panel8);
            this.flowLayoutPanel33.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel33.Location = new System.Drawing.Point(0, 485);
            this.flowLayoutPanel33.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel33.Name = "flowLayoutPanel33";
            this.flowLayoutPanel33.Size = new System.Drawing.Size(973, 90);
            this.flowLayoutPanel33.TabIndex = 74;
            // 
            // panel50
            // 
            this.panel50.Controls.Add(this.pnlDuplicate);
            this.panel50.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel50.Location = new System.Drawing.Point(0, 0);
            this.panel50.Margin = new System.Windows.Forms.Padding(0);
            this.panel50.Name = "panel50";
            this.panel50.Size = new System.Drawing.Size(973, 485);
            this.panel50.TabIndex = 75;
            // 
            // pnlMigrateOuter
            // 
            this.pnlMigrateOuter.BackColor = System.Drawing.Color.White;
            this.pnlMigrateOuter.Controls.Add(this.flowLayoutPanel35);
            this.pnlMigrateOuter.Controls.Add(this.panel17);
            this.pnlMigrateOuter.Location = new System.Drawing.Point(982, 8);
            this.pnlMigrateOuter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMigrateOuter.Name = "pnlMigrateOuter";
            this.pnlMigrateOuter.Size = new System.Drawing.Size(973, 575);
            this.pnlMigrateOuter.TabIndex = 142;
            // 
            // flowLayoutPanel35
            // 
            this.flowLayoutPanel35.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel35.Controls.Add(this.panel37);
            this.flowLayoutPanel35.Controls.Add(this.panel46);
            this.flowLayoutPanel35.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel35.Location = new System.Drawing.Point(0, 485);
            this.flowLayoutPanel35.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel35.Name = "flowLayoutPanel35";
            this.flowLayoutPanel35.Size = new System.Drawing.Size(973, 90);
            this.flowLayoutPanel35.TabIndex = 74;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.flpMigrate);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Margin = new System.Windows.Forms.Padding(0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(973, 485);
            this.panel17.TabIndex = 75;
            // 
            // pnlVideoOuter
            // 
            this.pnlVideoOuter.BackColor = System.Drawing.Color.Transparent;
            this.pnlVideoOuter.Controls.Add(this.flowLayoutPanel36);
            this.pnlVideoOuter.Controls.Add(this.panel54);
            this.pnlVideoOuter.Location = new System.Drawing.Point(983, 213);
            this.pnlVideoOuter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVideoOuter.Name = "pnlVideoOuter";
            this.pnlVideoOuter.Size = new System.Drawing.Size(973, 575);
            this.pnlVideoOuter.TabIndex = 143;
            // 
            // flowLayoutPanel36
            // 
            this.flowLayoutPanel36.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel36.Controls.Add(this.pnlAd_video);
            this.flowLayoutPanel36.Controls.Add(this.panel9);
            this.flowLayoutPanel36.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel36.Location = new System.Drawing.Point(0, 485);
            this.flowLayoutPanel36.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel36.Name = "flowLayoutPanel36";
            this.flowLayoutPanel36.Size = new System.Drawing.Size(973, 90);
            this.flowLayoutPanel36.TabIndex = 74;
            // 
            // panel54
            // 
            this.panel54.Controls.Add(this.flpVideo);
            this.panel54.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel54.Location = new System.Drawing.Point(0, 0);
            this.panel54.Margin = new System.Windows.Forms.Padding(0);
            this.panel54.Name = "panel54";
            this.panel54.Size = new System.Drawing.Size(973, 485);
            this.panel54.TabIndex = 75;
            // 
            // bgwLoadDedupeTab
            // 
            this.bgwLoadDedupeTab.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoadDedupeTab_DoWork);
            // 
            // bgwRunTest
            // 
            this.bgwRunTest.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwRunTest_DoWork);
            // 
            // bgwPingTest
            // 
            this.bgwPingTest.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPingTest_DoWork);
            // 
            // pnlIntrolTop
            // 
            this.pnlIntrolTop.Controls.Add(this.pictureBox23);
            this.pnlIntrolTop.Controls.Add(this.pnlLoginRegister);
            this.pnlIntrolTop.Controls.Add(this.pnlReset);
            this.pnlIntrolTop.Location = new System.Drawing.Point(0, 0);
            this.pnlIntrolTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlIntrolTop.Name = "pnlIntrolTop";
            this.pnlIntrolTop.Size = new System.Drawing.Size(973, 676);
            this.pnlIntrolTop.TabIndex = 144;
            // 
            // pictureBox23
            // 
            this.pictureBox23.Image = global::ObreNex.Properties.Resources.intro_window_973x425;
            this.pictureBox23.Location = new System.Drawing.Point(0, 0);
            this.pictureBox23.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(973, 425);
            this.pictureBox23.TabIndex = 0;
            this.pictureBox23.TabStop = false;
            // 
            // flowLayoutPanel41
            // 
            this.flowLayoutPanel41.Location = new System.Drawing.Point(1136, 1011);
            this.flowLayoutPanel41.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel41.Name = "flowLayoutPanel41";
            this.flowLayoutPanel41.Size = new System.Drawing.Size(566, 24);
            this.flowLayoutPanel41.TabIndex = 109;
            // 
            // label37
            // 
            this.label37.AutoEllipsis = true;
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("Raleway", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(82)))), ((int)(((byte)(117)))));
            this.label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label37.Location = new System.Drawing.Point(251, 300);
            this.label37.Margin = new System.Windows.Forms.Padding(0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(75, 10);
            this.label37.TabIndex = 111;
            this.label37.Text = "v 1.0.0.0 Build 35";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label37.Visible = false;
            // 
            // btnRunTest
            // 
            this.btnRunTest.Location = new System.Drawing.Point(224, 263);
            this.btnRunTest.Name = "btnRunTest";
            this.btnRunTest.Size = new System.Drawing.Size(111, 23);
            this.btnRunTest.TabIndex = 0;
            this.btnRunTest.Text = "Run Test";
            this.btnRunTest.UseVisualStyleBackColor = true;
            this.btnRunTest.Visible = false;
            this.btnRunTest.Click += new System.EventHandler(this.btnRunTest_Click);
            // 
            // webBrowser3
            // 
            this.webBrowser3.AllowWebBrowserDrop = false;
            this.webBrowser3.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser3.Location = new System.Drawing.Point(338, 282);
            this.webBrowser3.Margin = new System.Windows.Forms.Padding(0);
            this.webBrowser3.MinimumSize = new System.Drawing.Size(23, 20);
            this.webBrowser3.Name = "webBrowser3";
            this.webBrowser3.ScriptErrorsSuppressed = true;
            this.webBrowser3.ScrollBarsEnabled = false;
            this.webBrowser3.Size = new System.Drawing.Size(268, 26);
            this.webBrowser3.TabIndex = 105;
            this.webBrowser3.Visible = false;
            this.webBrowser3.WebBrowserShortcutsEnabled = false;
            this.webBrowser3.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser3_DocumentCompleted);
            // 
            // panel86
            // 
            this.panel86.Controls.Add(this.pictureBox22);
            this.panel86.Controls.Add(this.pbPhotoTab);
            this.panel86.Controls.Add(this.panel16);
            this.panel86.Controls.Add(this.lnklblSettings);
            this.panel86.Controls.Add(this.panel38);
            this.panel86.Controls.Add(this.panel14);
            this.panel86.Controls.Add(this.pictureBox34);
            this.panel86.Controls.Add(this.lnklblInviteNEarn);
            this.panel86.Controls.Add(this.label37);
            this.panel86.Controls.Add(this.pbVideoTab);
            this.panel86.Controls.Add(this.pictureBox35);
            this.panel86.Controls.Add(this.btnRunTest);
            this.panel86.Controls.Add(this.pbDedupeTab);
            this.panel86.Controls.Add(this.pbmLogo);
            this.panel86.Controls.Add(this.pictureBox43);
            this.panel86.Controls.Add(this.webBrowser3);
            this.panel86.Controls.Add(this.pbMigrateTab);
            this.panel86.Controls.Add(this.pictureBox36);
            this.panel86.Controls.Add(this.pictureBox38);
            this.panel86.Controls.Add(this.pbAccountTab);
            this.panel86.Location = new System.Drawing.Point(1001, 103);
            this.panel86.Name = "panel86";
            this.panel86.Size = new System.Drawing.Size(1181, 338);
            this.panel86.TabIndex = 145;
            // 
            // pbPhotoTab
            // 
            this.pbPhotoTab.Image = ((System.Drawing.Image)(resources.GetObject("pbPhotoTab.Image")));
            this.pbPhotoTab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbPhotoTab.Location = new System.Drawing.Point(52, 179);
            this.pbPhotoTab.Margin = new System.Windows.Forms.Padding(0);
            this.pbPhotoTab.Name = "pbPhotoTab";
            this.pbPhotoTab.Size = new System.Drawing.Size(81, 35);
            this.pbPhotoTab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbPhotoTab.TabIndex = 28;
            this.pbPhotoTab.TabStop = false;
            this.pbPhotoTab.Click += new System.EventHandler(this.Ui_pbFolder_Click);
            this.pbPhotoTab.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbPhotoTab.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(179)))), ((int)(((byte)(202)))));
            this.panel16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(82)))), ((int)(((byte)(117)))));
            this.panel16.Location = new System.Drawing.Point(261, 246);
            this.panel16.Margin = new System.Windows.Forms.Padding(0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(1, 15);
            this.panel16.TabIndex = 112;
            // 
            // panel38
            // 
            this.panel38.Location = new System.Drawing.Point(861, 190);
            this.panel38.Margin = new System.Windows.Forms.Padding(0);
            this.panel38.Name = "panel38";
            this.panel38.Size = new System.Drawing.Size(222, 115);
            this.panel38.TabIndex = 109;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(179)))), ((int)(((byte)(202)))));
            this.panel14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(82)))), ((int)(((byte)(117)))));
            this.panel14.Location = new System.Drawing.Point(176, 246);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(1, 15);
            this.panel14.TabIndex = 110;
            // 
            // pictureBox34
            // 
            this.pictureBox34.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox34.Image")));
            this.pictureBox34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox34.Location = new System.Drawing.Point(147, 179);
            this.pictureBox34.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox34.Name = "pictureBox34";
            this.pictureBox34.Size = new System.Drawing.Size(2, 35);
            this.pictureBox34.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox34.TabIndex = 73;
            this.pictureBox34.TabStop = false;
            // 
            // pbVideoTab
            // 
            this.pbVideoTab.Image = ((System.Drawing.Image)(resources.GetObject("pbVideoTab.Image")));
            this.pbVideoTab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbVideoTab.Location = new System.Drawing.Point(149, 179);
            this.pbVideoTab.Margin = new System.Windows.Forms.Padding(0);
            this.pbVideoTab.Name = "pbVideoTab";
            this.pbVideoTab.Size = new System.Drawing.Size(81, 35);
            this.pbVideoTab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbVideoTab.TabIndex = 74;
            this.pbVideoTab.TabStop = false;
            this.pbVideoTab.Click += new System.EventHandler(this.Ui_pbVideo_Click);
            this.pbVideoTab.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbVideoTab.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // pictureBox35
            // 
            this.pictureBox35.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox35.Image")));
            this.pictureBox35.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox35.Location = new System.Drawing.Point(244, 179);
            this.pictureBox35.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.Size = new System.Drawing.Size(2, 35);
            this.pictureBox35.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox35.TabIndex = 70;
            this.pictureBox35.TabStop = false;
            // 
            // pbDedupeTab
            // 
            this.pbDedupeTab.Image = global::ObreNex.Properties.Resources.de_dupe_tabs;
            this.pbDedupeTab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbDedupeTab.Location = new System.Drawing.Point(246, 179);
            this.pbDedupeTab.Margin = new System.Windows.Forms.Padding(0);
            this.pbDedupeTab.Name = "pbDedupeTab";
            this.pbDedupeTab.Size = new System.Drawing.Size(89, 35);
            this.pbDedupeTab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDedupeTab.TabIndex = 72;
            this.pbDedupeTab.TabStop = false;
            this.pbDedupeTab.Click += new System.EventHandler(this.Ui_pbSetting_Click);
            this.pbDedupeTab.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbDedupeTab.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // pbmLogo
            // 
            this.pbmLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbmLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbmLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbmLogo.Image")));
            this.pbmLogo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbmLogo.Location = new System.Drawing.Point(20, 277);
            this.pbmLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pbmLogo.Name = "pbmLogo";
            this.pbmLogo.Size = new System.Drawing.Size(195, 37);
            this.pbmLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbmLogo.TabIndex = 4;
            this.pbmLogo.TabStop = false;
            // 
            // pictureBox43
            // 
            this.pictureBox43.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox43.Image")));
            this.pictureBox43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox43.Location = new System.Drawing.Point(350, 179);
            this.pictureBox43.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.Size = new System.Drawing.Size(2, 35);
            this.pictureBox43.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox43.TabIndex = 75;
            this.pictureBox43.TabStop = false;
            // 
            // pbMigrateTab
            // 
            this.pbMigrateTab.Image = global::ObreNex.Properties.Resources.migrate_tab;
            this.pbMigrateTab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbMigrateTab.Location = new System.Drawing.Point(352, 179);
            this.pbMigrateTab.Margin = new System.Windows.Forms.Padding(0);
            this.pbMigrateTab.Name = "pbMigrateTab";
            this.pbMigrateTab.Size = new System.Drawing.Size(84, 35);
            this.pbMigrateTab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbMigrateTab.TabIndex = 76;
            this.pbMigrateTab.TabStop = false;
            this.pbMigrateTab.Click += new System.EventHandler(this.Ui_pbMigrateTab_Click);
            this.pbMigrateTab.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbMigrateTab.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // pictureBox36
            // 
            this.pictureBox36.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox36.Image")));
            this.pictureBox36.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox36.Location = new System.Drawing.Point(569, 179);
            this.pictureBox36.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(2, 35);
            this.pictureBox36.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox36.TabIndex = 69;
            this.pictureBox36.TabStop = false;
            // 
            // pictureBox38
            // 
            this.pictureBox38.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox38.Image")));
            this.pictureBox38.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox38.Location = new System.Drawing.Point(450, 179);
            this.pictureBox38.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(2, 35);
            this.pictureBox38.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox38.TabIndex = 77;
            this.pictureBox38.TabStop = false;
            // 
            // pbAccountTab
            // 
            this.pbAccountTab.Image = ((System.Drawing.Image)(resources.GetObject("pbAccountTab.Image")));
            this.pbAccountTab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbAccountTab.Location = new System.Drawing.Point(453, 179);
            this.pbAccountTab.Margin = new System.Windows.Forms.Padding(0);
            this.pbAccountTab.Name = "pbAccountTab";
            this.pbAccountTab.Size = new System.Drawing.Size(100, 35);
            this.pbAccountTab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbAccountTab.TabIndex = 27;
            this.pbAccountTab.TabStop = false;
            this.pbAccountTab.Click += new System.EventHandler(this.Ui_pbAccount_Click);
            this.pbAccountTab.MouseLeave += new System.EventHandler(this.MouseLeaveNoHand);
            this.pbAccountTab.MouseHover += new System.EventHandler(this.MouseHoverHand);
            // 
            // pnlAddFolderHelp
            // 
            this.pnlAddFolderHelp.BackgroundImage = global::ObreNex.Properties.Resources.PBM_get_started_trans;
            this.pnlAddFolderHelp.Location = new System.Drawing.Point(612, 710);
            this.pnlAddFolderHelp.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAddFolderHelp.Name = "pnlAddFolderHelp";
            this.pnlAddFolderHelp.Size = new System.Drawing.Size(294, 147);
        }
    }
}
