/*
 * A small toolbar for a video session that lets the user mute the microphone, turn the camera off,
 * expand the video window or leave the room. The voice and video buttons keep their current state
 * in Tag, and each click flips that state, calls the shared TRTC cloud object, and reports the new
 * state to whichever main form exists (frmMain first, otherwise frmMainEx) as 0 for off and 1 for
 * on. The main form can push state back through synVoiceState and synVideoState, which only
 * repaint the buttons. uiInit must run before either button is clicked, because it assigns the
 * cloud object and the Tag strings that the click handlers compare against.
 */
namespace BRIROVIA.JALVIRA.TRTC
{
    using ManageLiteAV;
    using BRIROVIA.JALVIRA;
    using BRIROVIA.JALVIRA.UI;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public partial class TRTCVideoControlBar : UserControl
    {
        /// <summary>
        /// Shared SDK instance taken from DataManager in uiInit; it stays null until then.
        /// </summary>
        private ITRTCCloud mTRTCCloud;
        /// <summary>
        /// Panel the bar is pinned to by resize; it stays null until setFatherPanel is called.
        /// </summary>
        private Panel fatherPanel;

        public TRTCVideoControlBar()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Resets both buttons to the "mute" and "turn off video" labels and icons, so the bar
        /// always starts out showing the microphone and camera as live.
        /// </summary>
        public void uiInit(string title)
        {
            this.mTRTCCloud = DataManager.GetInstance().trtcCloud;
            this.lb_title.Text = title;
            this.btn_voice.Tag = "静音";
            this.btn_voice.Text = "静音";
            this.btn_video.Tag = "关闭视频";
            this.btn_video.Text = "关闭视频";
            this.btn_voice.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.audio_start;
            this.btn_video.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.camera_start;
        }

        /// <summary>
        /// Asks the main form to change the video window's state, passing the fixed value 1; the
        /// bar itself does not change.
        /// </summary>
        private void btn_open_Click(object sender, EventArgs e)
        {
            if (GlobalSettings.frmMain != null)
            {
                GlobalSettings.frmMain.VideoWindowStateChange(1);
            }
            else if (GlobalSettings.frmMainEx != null)
            {
                GlobalSettings.frmMainEx.VideoWindowStateChange(1);
            }
        }

        public void setFatherPanel(Panel father)
        {
            this.fatherPanel = father;
        }

        /// <summary>
        /// Pins the bar to the top-right corner of the father panel without changing the bar's
        /// size. For example, a panel 800 wide and a bar 300 wide give a location of (500, 0). It
        /// does nothing if no father panel was set.
        /// </summary>
        public void resize()
        {
            if (this.fatherPanel != null)
            {
                int width = this.fatherPanel.Size.Width;
                int height = this.fatherPanel.Size.Height;
                int barWidth = this.Size.Width;
                int barHeight = this.Size.Height;
                this.Location = new Point(width - barWidth, 0);
                this.Size = new Size(barWidth, barHeight);
            }
        }

        /// <summary>
        /// Tears down the session through the main form, then hides the bar; the reason argument is
        /// not read here.
        /// </summary>
        public void ExitRoom(int reason)
        {
            if (GlobalSettings.frmMain != null)
            {
                GlobalSettings.frmMain.UninitTRTC();
            }
            else if (GlobalSettings.frmMainEx != null)
            {
                GlobalSettings.frmMainEx.UninitTRTC();
            }
            this.Visible = false;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.ExitRoom(0);
        }

        /// <summary>
        /// Repaints the voice button from a state pushed by the main form, where 0 means muted and
        /// 1 means live, without calling the SDK. Any other value leaves the button unchanged.
        /// </summary>
        public void synVoiceState(int iVoiceState)
        {
            if (iVoiceState == 0)
            {
                this.btn_voice.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.audio_mute;
                this.btn_voice.Tag = "解除静音";
                this.btn_voice.Text = "解除静音";
            }
            else if (iVoiceState == 1)
            {
                this.btn_voice.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.audio_start;
                this.btn_voice.Tag = "静音";
                this.btn_voice.Text = "静音";
            }
        }

        /// <summary>
        /// Tag holds the label the button currently shows, so a click on "mute" mutes the
        /// microphone and switches the button to "unmute", and the reverse for the other label. The
        /// SDK is called only after the button has been updated.
        /// </summary>
        private void btn_voice_Click(object sender, EventArgs e)
        {
            if (this.btn_voice.Tag.Equals("静音"))
            {
                this.btn_voice.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.audio_mute;
                this.btn_voice.Tag = "解除静音";
                this.btn_voice.Text = "解除静音";
                this.mTRTCCloud.muteLocalAudio(true);
                if (GlobalSettings.frmMain != null)
                {
                    GlobalSettings.frmMain.synVoiceState(0);
                }
                else if (GlobalSettings.frmMainEx != null)
                {
                    GlobalSettings.frmMainEx.synVoiceState(0);
                }
            }
            else if (this.btn_voice.Tag.Equals("解除静音"))
            {
                this.btn_voice.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.audio_start;
                this.btn_voice.Tag = "静音";
                this.btn_voice.Text = "静音";
                this.mTRTCCloud.muteLocalAudio(false);
                if (GlobalSettings.frmMain != null)
                {
                    GlobalSettings.frmMain.synVoiceState(1);
                }
                else if (GlobalSettings.frmMainEx != null)
                {
                    GlobalSettings.frmMainEx.synVoiceState(1);
                }
            }
        }

        /// <summary>
        /// Same as synVoiceState but for the camera: 0 shows the "start video" state and 1 shows
        /// the "turn off video" state.
        /// </summary>
        public void synVideoState(int iVideoState)
        {
            if (iVideoState == 0)
            {
                this.btn_video.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.camera_mute;
                this.btn_video.Tag = "启动视频";
                this.btn_video.Text = "启动视频";
            }
            else if (iVideoState == 1)
            {
                this.btn_video.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.camera_start;
                this.btn_video.Tag = "关闭视频";
                this.btn_video.Text = "关闭视频";
            }
        }

        /// <summary>
        /// Works like btn_voice_Click, but toggles muteLocalVideo between the "turn off video" and
        /// "start video" labels.
        /// </summary>
        private void btn_video_Click(object sender, EventArgs e)
        {
            if (this.btn_video.Tag.Equals("关闭视频"))
            {
                this.btn_video.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.camera_mute;
                this.btn_video.Tag = "启动视频";
                this.btn_video.Text = "启动视频";
                this.mTRTCCloud.muteLocalVideo(true);
                if (GlobalSettings.frmMain != null)
                {
                    GlobalSettings.frmMain.synVideoState(0);
                }
                else if (GlobalSettings.frmMainEx != null)
                {
                    GlobalSettings.frmMainEx.synVideoState(0);
                }
            }
            else if (this.btn_video.Tag.Equals("启动视频"))
            {
                this.btn_video.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.camera_start;
                this.btn_video.Tag = "关闭视频";
                this.btn_video.Text = "关闭视频";
                this.mTRTCCloud.muteLocalVideo(false);
                if (GlobalSettings.frmMain != null)
                {
                    GlobalSettings.frmMain.synVideoState(1);
                }
                else if (GlobalSettings.frmMainEx != null)
                {
                    GlobalSettings.frmMainEx.synVideoState(1);
                }
            }
        }

        /// <summary>
        /// Shrinks the button font at high display scaling. A ScaleX of 1.75 or more gives 6.2 pt,
        /// a value from 1.5 up to 1.75 gives 7.2 pt, and anything lower keeps the font set in the
        /// designer.
        /// </summary>
        private void adjustFontSize()
        {
            if (PrimaryScreen.ScaleX >= 1.75)
            {
                Font font = new Font("微软雅黑", 6.2f, FontStyle.Bold);
                this.btn_voice.Font = font;
                this.btn_video.Font = font;
                this.btn_open.Font = font;
                this.btn_exit.Font = font;
            }
            else if (PrimaryScreen.ScaleX >= 1.5 && PrimaryScreen.ScaleX < 1.75)
            {
                Font font = new Font("微软雅黑", 7.2f, FontStyle.Bold);
                this.btn_voice.Font = font;
                this.btn_video.Font = font;
                this.btn_open.Font = font;
                this.btn_exit.Font = font;
            }
        }

        /// <summary>
        /// Fonts are adjusted on Load rather than in the constructor, so the change applies when
        /// the control is first shown.
        /// </summary>
        private void TRTCVideoControlBar_Load(object sender, EventArgs e)
        {
            this.adjustFontSize();
        }
    }
}
