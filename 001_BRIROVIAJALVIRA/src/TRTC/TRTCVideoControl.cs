/*
 * A WinForms user control that shows a two-pane call view: a large pane filling the control and a
 * 200x120 pane in its top-right corner, each holding a placeholder picture for when no video is
 * shown there. uiInit must run first: it takes the TRTC cloud object from DataManager and puts the
 * local video panel in the small pane and the remote one in the big pane. Double-clicking the
 * small pane swaps the two panels, double-clicking the big pane toggles the toolbar, and
 * iDisplayFlag records the current arrangement so every placeholder update picks the right pane.
 * The toolbar buttons call the SDK and report the new state to whichever main form is set, while
 * the public syn methods let that form update the buttons without touching the SDK. uiUnInit
 * detaches the panels, stops the SDK views and drops the cloud reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ManageLiteAV;
using BRIROVIA.JALVIRA.Properties;
using BRIROVIA.JALVIRA.DeviceTest;

namespace BRIROVIA.JALVIRA.TRTC
{
    public partial class TRTCVideoControl : UserControl
    {
        /// <summary>
        /// Set in uiInit and set to null in uiUnInit; StartLocalVideo, onUserVideoAvailable and the
        /// voice, video and setting buttons all call through it, so they need uiInit to have run
        /// first.
        /// </summary>
        private ITRTCCloud mTRTCCloud;
        /// <summary>
        /// Handle of localVideoPanel, captured in uiInit when mRenderMode is 1; StartLocalVideo
        /// hands it to startLocalPreview as the render target.
        /// </summary>
        private IntPtr mCameraVideoHandle = new IntPtr();

		/// <summary>
		/// Nothing in this class changes this value, so the window-handle branches are the ones
		/// that run.
		/// </summary>
		private int mRenderMode = 1;				// 0: for SDK render callback 1 : for Windows Handle

        /// <summary>
        /// 0 means local video is in the small pane and remote in the big one; 1 means the reverse.
        /// uiUnInit uses it to remove each panel from the right pane.
        /// </summary>
        private int iDisplayFlag = 0;       //显示视频画面哪个区域：0小画面区域，1大画面区域

        //屏幕标志，默认右上角展示(1)，全屏展示(2)
        private int iScreenflag = 1;
        /// <summary>
        /// Only 1 (corner) or 2 (full) is ever stored, so callers can test for those two values.
        /// </summary>
        public int getScreenflag()
        {
            return iScreenflag;
        }

        /// <summary>
        /// Created once in uiInit and reused, so their handles and event subscriptions survive
        /// repeated uiInit calls.
        /// </summary>
        private System.Windows.Forms.Panel localVideoPanel;
        private System.Windows.Forms.Panel remoteVideoPanel;
        /// <summary>
        /// Parent whose size resize() uses to place this control; resize does nothing to the bounds
        /// while it is null.
        /// </summary>
        private System.Windows.Forms.Panel fatherPanel;
        /// <summary>
        /// Cast to Frm_MainEx in resize, so any form passed here must be of that type.
        /// </summary>
        private DevExpress.XtraEditors.XtraForm fatherForm;

        public TRTCVideoControl()
        {
            InitializeComponent();
        }

        public void setFatherPanel(Panel father)
        {
            fatherPanel = father;
        }

        public void setFatherForm(DevExpress.XtraEditors.XtraForm father)
        {
            fatherForm = father;
        }

        /// <summary>
        /// Corner mode pins a fixed 450x320 box to the parent's top-right: for a parent 1280 wide
        /// the control goes to (830, 0). Full mode covers the parent from (0, 0). Either way the
        /// form is told afterwards so it can react to the new state.
        /// </summary>
        public void resize()
        {
            if (fatherPanel != null)
            {
                int width = fatherPanel.Size.Width;
                int height = fatherPanel.Size.Height;
                if (iScreenflag == 1)
                {
                    // Same size as the control's design-time size.
                    int cornerWidth = 450;
                    int cornerHeight = 320;
                    this.Location = new Point(width - cornerWidth, 0);
                    this.Size = new Size(cornerWidth, cornerHeight);
                }
                else if (iScreenflag == 2)
                {
                    this.Location = new Point(0, 0);
                    this.Size = new Size(width, height);
                }
            }
            if (fatherForm != null)
            {
                ((Frm_MainEx)fatherForm).trtcVideoControlStateChange();
            }
        }

        /// <summary>
        /// Resets to corner mode with local video in the small pane, and both buttons to their
        /// unmuted labels, whatever state the last call left behind.
        /// </summary>
        public void uiInit()
        {
            mTRTCCloud = DataManager.GetInstance().trtcCloud;

            iDisplayFlag = 0;
            iScreenflag = 1;
            btn_switchScreen.ImageOptions.Image = Resources.full_screen;
            btn_switchScreen.Text = "全屏";

            if (localVideoPanel == null)
            {
                localVideoPanel = new System.Windows.Forms.Panel();
                localVideoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                localVideoPanel.BackColor = Color.Black;
                localVideoPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(LocalVideoPanel_MouseDoubleClick);
            }

            if (remoteVideoPanel == null)
            {
                remoteVideoPanel = new System.Windows.Forms.Panel();
                remoteVideoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                remoteVideoPanel.BackColor = Color.Black;
                remoteVideoPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(RemoteVideoPanel_MouseDoubleClick);
            }

            // The Tag, not the Text, is what the click handlers compare, so both must be set to
            // the same strings used there.
            btn_voice.Tag = "静音";
            btn_voice.Text = "静音";

            btn_video.Tag = "关闭视频";
            btn_video.Text = "关闭视频";

            btn_voice.ImageOptions.Image = Resources.audio_start;
            btn_video.ImageOptions.Image = Resources.camera_start;

            // The double-click handlers read these tags to decide between swapping panes and
            // toggling the toolbar.
            localVideoPanel.Tag = "small";    //不用发送TRTC事件，内部逻辑：表示小画面区域
            remoteVideoPanel.Tag = "big";     //不用发送TRTC事件，内部逻辑：表示大画面区域

            // Reading Handle makes Windows create the panel's native window now, so the SDK has a
            // real window to draw the camera preview into.
            if (mRenderMode == 1)
                mCameraVideoHandle = localVideoPanel.Handle;

            // Controls.Add places the new panel after the placeholder picture already in each
            // pane, so the picture stays above the video in z-order and hides it while visible.
            smallVideoPanel.Controls.Add(localVideoPanel);
            bigVideoPanel.Controls.Add(remoteVideoPanel);
        }

        /// <summary>
        /// Which pane holds which panel depends on iDisplayFlag, so removal follows the same two
        /// cases the swap handlers set up.
        /// </summary>
        public void uiUnInit()
        {
            if (iDisplayFlag == 0)
            {
                smallVideoPanel.Controls.Remove(localVideoPanel);
                bigVideoPanel.Controls.Remove(remoteVideoPanel);
            }
            else if (iDisplayFlag == 1)
            {
                smallVideoPanel.Controls.Remove(remoteVideoPanel);
                bigVideoPanel.Controls.Remove(localVideoPanel);
            }

            // Stops remote rendering, preview and microphone, then mutes both streams; afterwards
            // the reference is cleared, so button clicks before the next uiInit would fail.
            if (this.mTRTCCloud != null)
            {
                this.mTRTCCloud.stopAllRemoteView();
                if (this.mRenderMode == 1)
                    this.mTRTCCloud.stopLocalPreview();
                this.mTRTCCloud.stopLocalAudio();
                this.mTRTCCloud.muteLocalAudio(true);
                this.mTRTCCloud.muteLocalVideo(true);
            }

            this.mTRTCCloud = null;
        }

        
        /// <summary>
        /// Teardown is left to the main form; frmMain wins if both globals are set, and the control
        /// is hidden afterwards either way.
        /// </summary>
        public void ExitRoom(int reason)
        {
            if(GlobalSettings.frmMain != null)
            {
                GlobalSettings.frmMain.UninitTRTC();
            }
            else if(GlobalSettings.frmMainEx != null)
            {
                GlobalSettings.frmMainEx.UninitTRTC();
            }

            this.Visible = false;
        }


        /// <summary>
        /// Renders into the handle captured by uiInit; the settings button calls this again after
        /// the device test dialog closes.
        /// </summary>
        public void StartLocalVideo()
        {
            mTRTCCloud.startLocalPreview(this.mCameraVideoHandle);
        }

        /// <summary>
        /// Hides the placeholder of whichever pane currently holds the local panel: pb_small when
        /// iDisplayFlag is 0, pb_big when it is 1.
        /// </summary>
        public void onLocalFirstVideoFrame()
        {
            localVideoPanel.Visible = true;

            if (iDisplayFlag == 0)
            {
                pb_small.Visible = false;
            }
            else if (iDisplayFlag == 1)
            {
                pb_big.Visible = false;
            }
        }

        /// <summary>
        /// Every remote user is rendered into the same remoteVideoPanel, and the placeholder hidden
        /// or shown is the one in the pane holding that panel: pb_big for iDisplayFlag 0, pb_small
        /// for 1.
        /// </summary>
        public void onUserVideoAvailable(String userId, bool available)
        {
            if (available)
            {
                if (mRenderMode == 1)
                {
                    IntPtr renderViewHandle = this.remoteVideoPanel.Handle;
                    this.mTRTCCloud.setRemoteViewFillMode(userId, DataManager.GetInstance().videoFillMode);
                    this.mTRTCCloud.startRemoteView(userId, renderViewHandle);

                    if (iDisplayFlag == 0)
                    {
                        pb_big.Visible = false;
                    }
                    else if (iDisplayFlag == 1)
                    {
                        pb_small.Visible = false;
                    }
                }
            }
            else
            {
                //收到 stop video 的时候会自动关闭播放窗口
                this.mTRTCCloud.stopRemoteView(userId);

                // Brings the placeholder back over the now-empty remote pane.
                if (iDisplayFlag == 0)
                {
                    pb_big.Visible = true;
                }
                else if (iDisplayFlag == 1)
                {
                    pb_small.Visible = true;
                }
            }
        }

        /// <summary>
        /// When the remote panel is already in the big pane, a double-click only toggles the
        /// toolbar; otherwise it moves the remote panel back to the big pane.
        /// </summary>
        private void RemoteVideoPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (remoteVideoPanel.Tag.Equals("big"))
            {

                HideOrShowToolBar();
                return;
            }

            // The swap is refused while the small pane shows its placeholder, so a pane with no
            // video is never enlarged.
            if (pb_small.Visible == true)
                return;

            // Both panels are removed before either is added, so neither is ever attached to two
            // panes at once.
            this.smallVideoPanel.Controls.Remove(this.remoteVideoPanel);
            this.bigVideoPanel.Controls.Remove(this.localVideoPanel);
            this.smallVideoPanel.Controls.Add(this.localVideoPanel);
            this.bigVideoPanel.Controls.Add(this.remoteVideoPanel);

            localVideoPanel.Tag = "small";
            remoteVideoPanel.Tag = "big";

            iDisplayFlag = 0;

            NoVideoHintChange();
        }

        /// <summary>
        /// Mirror of the remote handler: moves local video into the big pane and sets iDisplayFlag
        /// to 1.
        /// </summary>
        private void LocalVideoPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (localVideoPanel.Tag.Equals("big"))
            {

                HideOrShowToolBar();
                return;
            }

            if (pb_small.Visible == true)
                return;

            this.smallVideoPanel.Controls.Remove(this.localVideoPanel);
            this.bigVideoPanel.Controls.Remove(this.remoteVideoPanel);
            this.smallVideoPanel.Controls.Add(this.remoteVideoPanel);
            this.bigVideoPanel.Controls.Add(this.localVideoPanel);

            localVideoPanel.Tag = "big";
            remoteVideoPanel.Tag = "small";

            iDisplayFlag = 1;

            NoVideoHintChange();
        }

        /// <summary>
        /// Toolbar is hidden or shown in the big pane only, so a full-size video can be viewed
        /// without it.
        /// </summary>
        private void HideOrShowToolBar()
        {
            if (sp_toolbar.Visible == false)
            {
                sp_toolbar.Visible = true;
            }
            else
            {
                sp_toolbar.Visible = false;
            }
        }

        /// <summary>
        /// The placeholders stay in their panes while the video panels move, so their visibility is
        /// exchanged. For example, pb_small hidden and pb_big shown becomes pb_big hidden and
        /// pb_small shown. The swap handlers only get here with pb_small hidden, so pb_big always
        /// ends up hidden when they call it.
        /// </summary>
        private void NoVideoHintChange()
        {
            bool bigHint = false;
            bool smallHint = false;

            if (pb_small.Visible == true)
                bigHint = true;
            else
                bigHint = false;

            if (pb_big.Visible == true)
                smallHint = true;
            else
                smallHint = false;

            if (bigHint == true)
            {
                pb_big.Visible = true;
            }
            else
            {
                pb_big.Visible = false;
            }

            if (smallHint == true)
            {
                pb_small.Visible = true;
            }
            else
            {
                pb_small.Visible = false;
            }
        }

        /// <summary>
        /// BeginInvoke queues the dialog on the UI thread, so this can be called from other
        /// threads; if the control has no handle yet the message is dropped.
        /// </summary>
        public void ShowMessage(string text, int delay = 0)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    MessageForm form = new MessageForm();
                    form.setText(text, delay);
                    form.setCancelBtn(false);
                    form.ShowDialog();
                }));
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            ExitRoom(0);
        }

        /// <summary>
        /// Toggles between corner (1) and full (2) mode, relabelling the button with the mode it
        /// will switch to next, then resize applies the new bounds.
        /// </summary>
        private void btn_switchScreen_Click(object sender, EventArgs e)
        {
            if (iScreenflag == 1)
            {
                btn_switchScreen.ImageOptions.Image = Resources.right_up_screen;
                btn_switchScreen.Text = "右上角";
                this.iScreenflag = 2;
            }
            else
            {
                btn_switchScreen.ImageOptions.Image = Resources.full_screen;
                btn_switchScreen.Text = "全屏";
                this.iScreenflag = 1;
            }

            //大小屏幕切换
            resize();
        }

        /// <summary>
        /// Asks whichever main form is set to change the video window state with code 0; frmMain
        /// wins if both are set.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            if(GlobalSettings.frmMain != null)
            {
                GlobalSettings.frmMain.VideoWindowStateChange(0);
            }
            else if (GlobalSettings.frmMainEx != null)
            {
                GlobalSettings.frmMainEx.VideoWindowStateChange(0);
            }
        }

        //TRTC本地视频界面按钮同步修改，iVoiceState：[0开启静音；1关闭静音]
        public void synVoiceState(int iVoiceState)
        {
            // Updates only the button and its tag, with no SDK call; values other than 0 and 1
            // change nothing.
            if(iVoiceState == 0)
            {
                //界面展示“解除静音”
                btn_voice.ImageOptions.Image = Resources.audio_mute;
                btn_voice.Tag = "解除静音";
                btn_voice.Text = "解除静音";
            }
            else if(iVoiceState == 1)
            {
                //界面展示“静音”
                btn_voice.ImageOptions.Image = Resources.audio_start;
                btn_voice.Tag = "静音";
                btn_voice.Text = "静音";
            }
        }

        /// <summary>
        /// The tag acts as the state: "静音" means audio is live, so a click mutes it and tells the
        /// main form 0; "解除静音" unmutes it and sends 1, the same codes synVoiceState takes.
        /// </summary>
        private void btn_voice_Click(object sender, EventArgs e)
        {
            if (btn_voice.Tag.Equals("静音"))
            {
                btn_voice.ImageOptions.Image = Resources.audio_mute;
                btn_voice.Tag = "解除静音";
                btn_voice.Text = "解除静音";
                this.mTRTCCloud.muteLocalAudio(true);

                if (GlobalSettings.frmMain != null)
                {
                    GlobalSettings.frmMain.synVoiceState(0);
                }
                else if(GlobalSettings.frmMainEx != null)
                {
                    GlobalSettings.frmMainEx.synVoiceState(0);
                }
            }
            else if (btn_voice.Tag.Equals("解除静音"))
            {
                btn_voice.ImageOptions.Image = Resources.audio_start;
                btn_voice.Tag = "静音";
                btn_voice.Text = "静音";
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

        //TRTC本地视频界面按钮同步修改，iVideoState：[0关闭视频；1开启视频]
        public void synVideoState(int iVideoState)
        {
            // Same codes as btn_video_Click sends; besides the button, 0 hides the local panel and
            // shows the placeholder of the pane holding it, and 1 reverses that.
            if (iVideoState == 0)
            {
                //界面展示“启动视频”
                btn_video.ImageOptions.Image = Resources.camera_mute;
                btn_video.Tag = "启动视频";
                btn_video.Text = "启动视频";

                localVideoPanel.Visible = false;

                if (iDisplayFlag == 0)
                {
                    pb_small.Visible = true;
                }
                else if (iDisplayFlag == 1)
                {
                    pb_big.Visible = true;
                }

            }
            else if (iVideoState == 1)
            {
                //界面展示“关闭视频”
                btn_video.ImageOptions.Image = Resources.camera_start;
                btn_video.Tag = "关闭视频";
                btn_video.Text = "关闭视频";

                localVideoPanel.Visible = true;

                if (iDisplayFlag == 0)
                {
                    pb_small.Visible = false;
                }
                else if (iDisplayFlag == 1)
                {
                    pb_big.Visible = false;
                }
            }
        }

        /// <summary>
        /// Mutes or resumes the local camera through the SDK, then updates the button, the local
        /// panel and its pane's placeholder exactly as synVideoState does, and reports 0 or 1 to
        /// the main form.
        /// </summary>
        private void btn_video_Click(object sender, EventArgs e)
        {
            if (btn_video.Tag.Equals("关闭视频"))
            {
                btn_video.ImageOptions.Image = Resources.camera_mute;
                btn_video.Tag = "启动视频";
                btn_video.Text = "启动视频";
                this.mTRTCCloud.muteLocalVideo(true);

                localVideoPanel.Visible = false;

                if (iDisplayFlag == 0)
                {
                    pb_small.Visible = true;
                }
                else if (iDisplayFlag == 1)
                {
                    pb_big.Visible = true;
                }

                if (GlobalSettings.frmMain != null)
                {
                    GlobalSettings.frmMain.synVideoState(0);
                }
                else if (GlobalSettings.frmMainEx != null)
                {
                    GlobalSettings.frmMainEx.synVideoState(0);
                }
            }
            else if (btn_video.Tag.Equals("启动视频"))
            {
                btn_video.ImageOptions.Image = Resources.camera_start;
                btn_video.Tag = "关闭视频";
                btn_video.Text = "关闭视频";
                this.mTRTCCloud.muteLocalVideo(false);

                localVideoPanel.Visible = true;

                if (iDisplayFlag == 0)
                {
                    pb_small.Visible = false;
                }
                else if (iDisplayFlag == 1)
                {
                    pb_big.Visible = false;
                }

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
        /// ShowDialog blocks until the device test window closes, so the preview restarts only
        /// after the dialog is done.
        /// </summary>
        private void btn_setting_Click(object sender, EventArgs e)
        {
            TRTCDeviceTestForm deviceTestForm = new TRTCDeviceTestForm();
            deviceTestForm.ShowDialog();
            // 设备窗口关闭时停止了本地预览，通话中恢复本地画面
            StartLocalVideo();
        }

        /// <summary>
        /// ScaleX 1.8 gives 6.2pt, 1.6 gives 7.2pt, and anything below 1.5 keeps the 7.8pt font set
        /// at design time. All six buttons share one Font instance.
        /// </summary>
        private void adjustFontSize()
        {
            if(BRIROVIA.JALVIRA.UI.PrimaryScreen.ScaleX >= 1.75)
            {
                //175%
                System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 6.2f, System.Drawing.FontStyle.Bold);
                btn_voice.Font = font;
                btn_video.Font = font;
                btn_setting.Font = font;
                btn_close.Font = font;
                btn_switchScreen.Font = font;
                btn_exit.Font = font;
            }
            else if(BRIROVIA.JALVIRA.UI.PrimaryScreen.ScaleX >= 1.5 && BRIROVIA.JALVIRA.UI.PrimaryScreen.ScaleX < 1.75)
            {
                //150%
                System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 7.2f, System.Drawing.FontStyle.Bold);
                btn_voice.Font = font;
                btn_video.Font = font;
                btn_setting.Font = font;
                btn_close.Font = font;
                btn_switchScreen.Font = font;
                btn_exit.Font = font;
            }
        }

        /// <summary>
        /// Runs once when the control is first loaded, so a scale change later is not picked up.
        /// </summary>
        private void TRTCVideoControl_Load(object sender, EventArgs e)
        {
            //调整字体大小，界面适应化[110%, 150%, 175%]
            adjustFontSize();
        }
    }
}
