namespace BRIROVIA.JALVIRA.TRTC
{
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

    partial class TRTCVideoControlBar
    {
        private IContainer components;
        private SidePanel sp_main;
        private SidePanel sp_toolbar;
        private SimpleButton btn_open;
        private SimpleButton btn_exit;
        private SimpleButton btn_video;
        private SimpleButton btn_voice;
        private Label lb_title;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sp_main = new SidePanel();
            this.lb_title = new Label();
            this.sp_toolbar = new SidePanel();
            this.btn_open = new SimpleButton();
            this.btn_exit = new SimpleButton();
            this.btn_video = new SimpleButton();
            this.btn_voice = new SimpleButton();
            this.sp_main.SuspendLayout();
            this.sp_toolbar.SuspendLayout();
            base.SuspendLayout();
            this.sp_main.Appearance.BackColor = Color.DarkOrange;
            this.sp_main.Appearance.Options.UseBackColor = true;
            this.sp_main.Controls.Add(this.lb_title);
            this.sp_main.Controls.Add(this.sp_toolbar);
            this.sp_main.Dock = DockStyle.Fill;
            this.sp_main.Location = new Point(0, 0);
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new Size(300, 95);
            this.sp_main.TabIndex = 5;
            this.sp_main.Text = "sidePanel1";
            this.lb_title.AutoSize = true;
            this.lb_title.Font = new Font("微软雅黑", 9.5f);
            this.lb_title.ForeColor = Color.White;
            this.lb_title.Location = new Point(19, 8);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new Size(138, 21);
            this.lb_title.TabIndex = 5;
            this.lb_title.Text = "处方系统视频问诊";
            this.sp_toolbar.Appearance.BackColor = SystemColors.ControlDarkDark;
            this.sp_toolbar.Appearance.Options.UseBackColor = true;
            this.sp_toolbar.Controls.Add(this.btn_open);
            this.sp_toolbar.Controls.Add(this.btn_exit);
            this.sp_toolbar.Controls.Add(this.btn_video);
            this.sp_toolbar.Controls.Add(this.btn_voice);
            this.sp_toolbar.Dock = DockStyle.Bottom;
            this.sp_toolbar.Location = new Point(0, 40);
            this.sp_toolbar.Margin = new Padding(3, 4, 3, 4);
            this.sp_toolbar.MaximumSize = new Size(0, 55);
            this.sp_toolbar.MinimumSize = new Size(0, 55);
            this.sp_toolbar.Name = "sp_toolbar";
            this.sp_toolbar.Size = new Size(300, 55);
            this.sp_toolbar.TabIndex = 4;
            this.sp_toolbar.Text = "sidePanel1";
            this.btn_open.AllowFocus = false;
            this.btn_open.Appearance.Font = new Font("微软雅黑", 7.8f, FontStyle.Bold);
            this.btn_open.Appearance.ForeColor = Color.White;
            this.btn_open.Appearance.Options.UseFont = true;
            this.btn_open.Appearance.Options.UseForeColor = true;
            this.btn_open.AppearanceHovered.BackColor = Color.FromArgb(114, 114, 114);
            this.btn_open.AppearanceHovered.Options.UseBackColor = true;
            this.btn_open.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_open.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_open.Dock = DockStyle.Right;
            this.btn_open.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.展开;
            this.btn_open.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_open.Location = new Point(150, 1);
            this.btn_open.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_open.Margin = new Padding(0);
            this.btn_open.MaximumSize = new Size(75, 53);
            this.btn_open.MinimumSize = new Size(75, 53);
            this.btn_open.Name = "btn_open";
            this.btn_open.Size = new Size(75, 53);
            this.btn_open.TabIndex = 93;
            this.btn_open.Text = "展开";
            this.btn_open.Click += new System.EventHandler(this.btn_open_Click);
            this.btn_exit.AllowFocus = false;
            this.btn_exit.Appearance.Font = new Font("微软雅黑", 7.8f, FontStyle.Bold);
            this.btn_exit.Appearance.ForeColor = Color.White;
            this.btn_exit.Appearance.Options.UseFont = true;
            this.btn_exit.Appearance.Options.UseForeColor = true;
            this.btn_exit.AppearanceHovered.BackColor = Color.FromArgb(114, 114, 114);
            this.btn_exit.AppearanceHovered.Options.UseBackColor = true;
            this.btn_exit.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_exit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_exit.Dock = DockStyle.Right;
            this.btn_exit.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.quit_room;
            this.btn_exit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_exit.Location = new Point(225, 1);
            this.btn_exit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_exit.Margin = new Padding(0);
            this.btn_exit.MaximumSize = new Size(75, 53);
            this.btn_exit.MinimumSize = new Size(75, 53);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(75, 53);
            this.btn_exit.TabIndex = 91;
            this.btn_exit.Text = "退出";
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            this.btn_video.AllowFocus = false;
            this.btn_video.Appearance.Font = new Font("微软雅黑", 7.8f, FontStyle.Bold);
            this.btn_video.Appearance.ForeColor = Color.White;
            this.btn_video.Appearance.Options.UseFont = true;
            this.btn_video.Appearance.Options.UseForeColor = true;
            this.btn_video.AppearanceHovered.BackColor = Color.FromArgb(114, 114, 114);
            this.btn_video.AppearanceHovered.Options.UseBackColor = true;
            this.btn_video.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_video.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_video.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.camera_start;
            this.btn_video.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_video.Location = new Point(76, 1);
            this.btn_video.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_video.Margin = new Padding(0);
            this.btn_video.MaximumSize = new Size(75, 53);
            this.btn_video.MinimumSize = new Size(75, 53);
            this.btn_video.Name = "btn_video";
            this.btn_video.Size = new Size(75, 53);
            this.btn_video.TabIndex = 90;
            this.btn_video.Text = "关闭视频";
            this.btn_video.Click += new System.EventHandler(this.btn_video_Click);
            this.btn_voice.AllowFocus = false;
            this.btn_voice.Appearance.Font = new Font("微软雅黑", 7.8f, FontStyle.Bold);
            this.btn_voice.Appearance.ForeColor = Color.White;
            this.btn_voice.Appearance.Options.UseFont = true;
            this.btn_voice.Appearance.Options.UseForeColor = true;
            this.btn_voice.AppearanceHovered.BackColor = Color.FromArgb(114, 114, 114);
            this.btn_voice.AppearanceHovered.Options.UseBackColor = true;
            this.btn_voice.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_voice.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_voice.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.audio_start;
            this.btn_voice.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btn_voice.Location = new Point(0, 1);
            this.btn_voice.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_voice.Margin = new Padding(0);
            this.btn_voice.MaximumSize = new Size(75, 53);
            this.btn_voice.MinimumSize = new Size(75, 53);
            this.btn_voice.Name = "btn_voice";
            this.btn_voice.Size = new Size(75, 53);
            this.btn_voice.TabIndex = 89;
            this.btn_voice.Text = "静音";
            this.btn_voice.Click += new System.EventHandler(this.btn_voice_Click);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.sp_main);
            base.Name = "TRTCVideoControlBar";
            base.Size = new Size(300, 95);
            base.Load += new System.EventHandler(this.TRTCVideoControlBar_Load);
            this.sp_main.ResumeLayout(false);
            this.sp_main.PerformLayout();
            this.sp_toolbar.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
