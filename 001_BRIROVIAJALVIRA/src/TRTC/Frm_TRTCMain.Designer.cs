namespace BRIROVIA.JALVIRA.TRTC
{
    partial class Frm_TRTCMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_TRTCMain));
            this.bigVideoPanel = new System.Windows.Forms.Panel();
            this.pb_big = new System.Windows.Forms.PictureBox();
            this.smallVideoPanel = new System.Windows.Forms.Panel();
            this.pb_small = new System.Windows.Forms.PictureBox();
            this.sp_toolbar = new DevExpress.XtraEditors.SidePanel();
            this.btn_setting = new DevExpress.XtraEditors.SimpleButton();
            this.btn_exit = new DevExpress.XtraEditors.SimpleButton();
            this.btn_video = new DevExpress.XtraEditors.SimpleButton();
            this.btn_voice = new DevExpress.XtraEditors.SimpleButton();
            this.bigVideoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_big)).BeginInit();
            this.smallVideoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_small)).BeginInit();
            this.sp_toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // bigVideoPanel
            // 
            this.bigVideoPanel.BackColor = System.Drawing.SystemColors.ControlText;
            this.bigVideoPanel.Controls.Add(this.pb_big);
            this.bigVideoPanel.Controls.Add(this.smallVideoPanel);
            this.bigVideoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bigVideoPanel.Location = new System.Drawing.Point(0, 0);
            this.bigVideoPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bigVideoPanel.Name = "bigVideoPanel";
            this.bigVideoPanel.Size = new System.Drawing.Size(942, 624);
            this.bigVideoPanel.TabIndex = 0;
            // 
            // pb_big
            // 
            this.pb_big.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pb_big.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.rtc_user;
            this.pb_big.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_big.Location = new System.Drawing.Point(377, 218);
            this.pb_big.MaximumSize = new System.Drawing.Size(188, 188);
            this.pb_big.MinimumSize = new System.Drawing.Size(188, 188);
            this.pb_big.Name = "pb_big";
            this.pb_big.Size = new System.Drawing.Size(188, 188);
            this.pb_big.TabIndex = 1;
            this.pb_big.TabStop = false;
            // 
            // smallVideoPanel
            // 
            this.smallVideoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.smallVideoPanel.BackColor = System.Drawing.SystemColors.ControlText;
            this.smallVideoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.smallVideoPanel.Controls.Add(this.pb_small);
            this.smallVideoPanel.Location = new System.Drawing.Point(740, 2);
            this.smallVideoPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.smallVideoPanel.MaximumSize = new System.Drawing.Size(200, 120);
            this.smallVideoPanel.MinimumSize = new System.Drawing.Size(200, 120);
            this.smallVideoPanel.Name = "smallVideoPanel";
            this.smallVideoPanel.Size = new System.Drawing.Size(200, 120);
            this.smallVideoPanel.TabIndex = 0;
            // 
            // pb_small
            // 
            this.pb_small.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pb_small.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.rtc_user;
            this.pb_small.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_small.Location = new System.Drawing.Point(71, 31);
            this.pb_small.MaximumSize = new System.Drawing.Size(58, 58);
            this.pb_small.MinimumSize = new System.Drawing.Size(58, 58);
            this.pb_small.Name = "pb_small";
            this.pb_small.Size = new System.Drawing.Size(58, 58);
            this.pb_small.TabIndex = 0;
            this.pb_small.TabStop = false;
            // 
            // sp_toolbar
            // 
            this.sp_toolbar.Appearance.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sp_toolbar.Appearance.Options.UseBackColor = true;
            this.sp_toolbar.Controls.Add(this.btn_setting);
            this.sp_toolbar.Controls.Add(this.btn_exit);
            this.sp_toolbar.Controls.Add(this.btn_video);
            this.sp_toolbar.Controls.Add(this.btn_voice);
            this.sp_toolbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp_toolbar.Location = new System.Drawing.Point(0, 569);
            this.sp_toolbar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sp_toolbar.MaximumSize = new System.Drawing.Size(0, 55);
            this.sp_toolbar.MinimumSize = new System.Drawing.Size(0, 55);
            this.sp_toolbar.Name = "sp_toolbar";
            this.sp_toolbar.Size = new System.Drawing.Size(942, 55);
            this.sp_toolbar.TabIndex = 1;
            this.sp_toolbar.Text = "sidePanel1";
            // 
            // btn_setting
            // 
            this.btn_setting.AllowFocus = false;
            this.btn_setting.Appearance.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Bold);
            this.btn_setting.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_setting.Appearance.Options.UseFont = true;
            this.btn_setting.Appearance.Options.UseForeColor = true;
            this.btn_setting.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(114)))));
            this.btn_setting.AppearanceHovered.Options.UseBackColor = true;
            this.btn_setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_setting.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_setting.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.video_setting;
            this.btn_setting.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_setting.Location = new System.Drawing.Point(151, 1);
            this.btn_setting.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_setting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_setting.MaximumSize = new System.Drawing.Size(75, 53);
            this.btn_setting.MinimumSize = new System.Drawing.Size(75, 53);
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.Size = new System.Drawing.Size(75, 53);
            this.btn_setting.TabIndex = 92;
            this.btn_setting.Text = "设置";
            this.btn_setting.Click += new System.EventHandler(this.btn_setting_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.AllowFocus = false;
            this.btn_exit.Appearance.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Bold);
            this.btn_exit.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_exit.Appearance.Options.UseFont = true;
            this.btn_exit.Appearance.Options.UseForeColor = true;
            this.btn_exit.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(114)))));
            this.btn_exit.AppearanceHovered.Options.UseBackColor = true;
            this.btn_exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_exit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_exit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_exit.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.quit_room;
            this.btn_exit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_exit.Location = new System.Drawing.Point(867, 1);
            this.btn_exit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_exit.MaximumSize = new System.Drawing.Size(75, 53);
            this.btn_exit.MinimumSize = new System.Drawing.Size(75, 53);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(75, 53);
            this.btn_exit.TabIndex = 91;
            this.btn_exit.Text = "退出";
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_video
            // 
            this.btn_video.AllowFocus = false;
            this.btn_video.Appearance.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Bold);
            this.btn_video.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_video.Appearance.Options.UseFont = true;
            this.btn_video.Appearance.Options.UseForeColor = true;
            this.btn_video.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(114)))));
            this.btn_video.AppearanceHovered.Options.UseBackColor = true;
            this.btn_video.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_video.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_video.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.camera_start;
            this.btn_video.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_video.Location = new System.Drawing.Point(76, 1);
            this.btn_video.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_video.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_video.MaximumSize = new System.Drawing.Size(75, 53);
            this.btn_video.MinimumSize = new System.Drawing.Size(75, 53);
            this.btn_video.Name = "btn_video";
            this.btn_video.Size = new System.Drawing.Size(75, 53);
            this.btn_video.TabIndex = 90;
            this.btn_video.Text = "关闭视频";
            this.btn_video.Click += new System.EventHandler(this.btn_video_Click);
            // 
            // btn_voice
            // 
            this.btn_voice.AllowFocus = false;
            this.btn_voice.Appearance.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Bold);
            this.btn_voice.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_voice.Appearance.Options.UseFont = true;
            this.btn_voice.Appearance.Options.UseForeColor = true;
            this.btn_voice.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(114)))), ((int)(((byte)(114)))), ((int)(((byte)(114)))));
            this.btn_voice.AppearanceHovered.Options.UseBackColor = true;
            this.btn_voice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_voice.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_voice.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.audio_start;
            this.btn_voice.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_voice.Location = new System.Drawing.Point(0, 1);
            this.btn_voice.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_voice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_voice.MaximumSize = new System.Drawing.Size(75, 53);
            this.btn_voice.MinimumSize = new System.Drawing.Size(75, 53);
            this.btn_voice.Name = "btn_voice";
            this.btn_voice.Size = new System.Drawing.Size(75, 53);
            this.btn_voice.TabIndex = 89;
            this.btn_voice.Text = "静音";
            this.btn_voice.Click += new System.EventHandler(this.btn_voice_Click);
            // 
            // Frm_TRTCMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 624);
            this.Controls.Add(this.sp_toolbar);
            this.Controls.Add(this.bigVideoPanel);
            this.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Bold);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(960, 671);
            this.Name = "Frm_TRTCMain";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "视频问诊";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_TRTCMain_FormClosed);
            this.Load += new System.EventHandler(this.Frm_TRTCMain_Load);
            this.bigVideoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_big)).EndInit();
            this.smallVideoPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_small)).EndInit();
            this.sp_toolbar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel bigVideoPanel;
        private System.Windows.Forms.Panel smallVideoPanel;
        private DevExpress.XtraEditors.SidePanel sp_toolbar;
        private DevExpress.XtraEditors.SimpleButton btn_voice;
        private DevExpress.XtraEditors.SimpleButton btn_video;
        private DevExpress.XtraEditors.SimpleButton btn_exit;
        private DevExpress.XtraEditors.SimpleButton btn_setting;
        private System.Windows.Forms.PictureBox pb_small;
        private System.Windows.Forms.PictureBox pb_big;
    }
}
