/*
 * Lets the user check the local camera, speaker and microphone through the shared TRTC cloud
 * instance. On load it fills three combo boxes from the SDK device lists, copies the current
 * volumes into the track bars and starts the camera preview in a panel. Picking a device, moving a
 * slider or toggling a test button calls straight into the SDK, and each test button's caption
 * doubles as the running state that the volume callbacks and the closing handler read. SDK
 * test-volume and error callbacks reach the controls only through BeginInvoke. Closing stops the
 * preview and any running test, releases the SDK device objects and unregisters the form's
 * callbacks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ManageLiteAV;
using BRIROVIA.Kernel;

namespace BRIROVIA.JALVIRA.DeviceTest
{
    public partial class TRTCDeviceTestForm : CCWin.SkinMain, ITRTCCloudCallback, ITRTCLogCallback
    {
        /// <summary>
        /// Shared SDK instance taken from the data manager, not created here; the form registers
        /// itself on it as callback and log sink and detaches on close, setting this to null.
        /// </summary>
        private ITRTCCloud mTRTCCloud;

        /// <summary>
        /// Native handle of the preview panel, captured on load so the SDK renders the camera image
        /// into that panel.
        /// </summary>
        private IntPtr     mCameraVideoHandle;

        /// <summary>
        /// SDK objects for the current devices, fetched during list refresh and released in
        /// OnFormClosing.
        /// </summary>
        private ITRTCDeviceInfo mCameraDevice;
        private ITRTCDeviceInfo mMicDevice;
        private ITRTCDeviceInfo mSpeakerDevice;

        /// <summary>
        /// Kept after refresh so the selection handlers can map a chosen name back to a device PID;
        /// released on close.
        /// </summary>
        private ITRTCDeviceCollection mCameraDeviceList;
        private ITRTCDeviceCollection mMicDeviceList;
        private ITRTCDeviceCollection mSpeakerDeviceList;

        /// <summary>
        /// Mirror the track bar values, 0 to 100 as set by the designer's Maximum.
        /// </summary>
        private int mMicVolume;
        private int mSpeakerVolume;

        /// <summary>
        /// The test sound beside the executable, whatever the current directory is.
        /// </summary>
        private string mTestPath = Application.StartupPath + "\\Resources\\testspeak.mp3";

        /// <summary>
        /// Negated click position inside the title panel, added to the screen cursor position while
        /// dragging.
        /// </summary>
        private Point mouseOff;
        private bool leftFlag;

        #region 窗体控制
        /// <summary>
        /// A left press arms dragging; other buttons are ignored so right clicks don't move the
        /// window.
        /// </summary>
        private void sp_title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Example: a press at (20, 10) stores (-20, -10).
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }
        /// <summary>
        /// Moves the form so the clicked point stays under the cursor; this holds because the title
        /// panel is docked at the top-left of a panel that fills the form.
        /// </summary>
        private void sp_title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                // Example: cursor at screen (500, 300) with offset (-20, -10) puts the form at
                // (480, 290).
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }
        private void sp_title_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }
        #endregion

        /// <summary>
        /// Posts to the form's UI thread so SDK callbacks can call it; before the handle exists the
        /// message is dropped, and each call opens its own modal dialog.
        /// </summary>
        private void ShowMessage(string text, int delay = 0)
        {
            if (IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    Frm_MessageBox msgbox = new Frm_MessageBox("提示", text, MessageBoxButtons.OK);
                    msgbox.ShowDialog();
                }));
            }
        }

        /// <summary>
        /// The designer wiring in InitializeComponent must run first, since the closing handler and
        /// the SDK callbacks touch the controls.
        /// </summary>
        public TRTCDeviceTestForm()
        {
            InitializeComponent();

            FormClosing += OnFormClosing;
            mTRTCCloud = TRTC.DataManager.GetInstance().trtcCloud;


            Log.I(string.Format(" SDKVersion : {0}", mTRTCCloud.getSDKVersion()));

            mTRTCCloud.addCallback(this);
            mTRTCCloud.setLogCallback(this);
            mTRTCCloud.setConsoleEnabled(true);
            mTRTCCloud.setLogLevel(TRTCLogLevel.kLogLevelNone);
        }
        /// <summary>
        /// Shrinks the test button fonts on high-DPI screens; below 1.5 scaling the designer's 8 pt
        /// stays. Example: ScaleX 1.5 gives 7.5 pt, 2.0 gives 6.5 pt.
        /// </summary>
        private void adjustFontSize()
        {
            if (UI.PrimaryScreen.ScaleX >= 1.75)
            {
                speakerTestBtn.Font = new System.Drawing.Font("微软雅黑", 6.5f);
                micTestBtn.Font = new System.Drawing.Font("微软雅黑", 6.5f);

            }
            else if (UI.PrimaryScreen.ScaleX >= 1.5 && UI.PrimaryScreen.ScaleX < 1.75)
            {
                speakerTestBtn.Font = new System.Drawing.Font("微软雅黑", 7.5f);
                micTestBtn.Font = new System.Drawing.Font("微软雅黑", 7.5f);

            }
        }

        /// <summary>
        /// Lists are filled before the preview starts; setting SelectedIndex during refresh fires
        /// the selection handlers, which hand the selected device back to the SDK.
        /// </summary>
        private void TRTCDeviceTestForm_Load(object sender, EventArgs e)
        {
            adjustFontSize();
            RefreshCameraDeviceList();
            RefreshSpeakerList();
            RefreshMicDeviceList();

            mCameraVideoHandle = localVideoPanel.Handle;

            // TrackBar.Value throws for values outside 0..100, so this relies on the SDK reporting
            // volumes in that range.
            mMicVolume = (int)mTRTCCloud.getCurrentMicDeviceVolume();
            micVolumeTrackBar.Value = mMicVolume;
            micVolumeNumLabel.Text = mMicVolume.ToString() + "%";
            mSpeakerVolume = (int)mTRTCCloud.getCurrentSpeakerVolume();
            speakerVolumeTrackBar.Value = mSpeakerVolume;
            speakerVolumeNumLabel.Text = mSpeakerVolume.ToString() + "%";
            StartLocalVideo();
        }

        private void StartLocalVideo()
        {
            mTRTCCloud.startLocalPreview(mCameraVideoHandle);
        }

        private void StopLocalVideo()
        {
            mTRTCCloud.stopLocalPreview();
        }

        /// <summary>
        /// Rebuilds the camera combo from the SDK and selects the entry whose name equals the
        /// current camera.
        /// </summary>
        private void RefreshCameraDeviceList()
        {
            if (mTRTCCloud == null)
                return;

            cameraDeviceComboBox.Properties.Items.Clear();
            mCameraDeviceList = mTRTCCloud.getCameraDevicesList();
            // With no devices a single empty item is added; the selection handler returns early on
            // empty text, so no device is set.
            if (mCameraDeviceList.getCount() <= 0)
            {
                cameraDeviceComboBox.Properties.Items.Add("");
                cameraDeviceComboBox.SelectionStart = cameraDeviceComboBox.Text.Length;
                return;
            }

            
            mCameraDevice = mTRTCCloud.getCurrentCameraDevice();

            for (uint i = 0; i < mCameraDeviceList.getCount(); ++i)
            {
                cameraDeviceComboBox.Properties.Items.Add(mCameraDeviceList.getDeviceName(i));
                // Matching is by name; if two devices share a name the later index ends up
                // selected.
                if (mCameraDevice.getDeviceName().Equals(mCameraDeviceList.getDeviceName(i)))
                {
                    cameraDeviceComboBox.SelectedIndex = (int)i;
                }
            }

            // When the SDK reports no current camera name, the first entry is selected, which
            // through the selection handler makes device 0 the current camera.
            if (string.IsNullOrEmpty(mCameraDevice.getDeviceName()) && mCameraDeviceList.getCount() > 0)
            {
                cameraDeviceComboBox.SelectedIndex = 0;
                
            }
        }
        /// <summary>
        /// Same as the camera refresh, but without the fallback to the first entry when no current
        /// device matches.
        /// </summary>
        private void RefreshSpeakerList()
        {
            if (mTRTCCloud == null)
                return;

            speakerDeviceComboBox.Properties.Items.Clear();
            mSpeakerDeviceList = mTRTCCloud.getSpeakerDevicesList();
            if (mSpeakerDeviceList.getCount() <= 0)
            {
                speakerDeviceComboBox.Properties.Items.Add("");
                speakerDeviceComboBox.SelectionStart = speakerDeviceComboBox.Text.Length;
                return;
            }

            mSpeakerDevice = mTRTCCloud.getCurrentSpeakerDevice();

            for (uint i = 0; i < mSpeakerDeviceList.getCount(); ++i)
            {
                speakerDeviceComboBox.Properties.Items.Add(mSpeakerDeviceList.getDeviceName(i));
                if (mSpeakerDevice.getDeviceName().Equals(mSpeakerDeviceList.getDeviceName(i)))
                {
                    speakerDeviceComboBox.SelectedIndex = (int)i;
                }
            }
        }
        /// <summary>
        /// Same flow as the speaker refresh, applied to microphones.
        /// </summary>
        private void RefreshMicDeviceList()
        {
            if (mTRTCCloud == null)
                return;

            micDeviceComboBox.Properties.Items.Clear();
            mMicDeviceList = mTRTCCloud.getMicDevicesList();
            if (mMicDeviceList.getCount() <= 0)
            {
                micDeviceComboBox.Properties.Items.Add("");
                micDeviceComboBox.SelectionStart = micDeviceComboBox.Text.Length;
                return;
            }

            mMicDevice = mTRTCCloud.getCurrentMicDevice();

            for (uint i = 0; i < mMicDeviceList.getCount(); ++i)
            {
                micDeviceComboBox.Properties.Items.Add(mMicDeviceList.getDeviceName(i));
                if (mMicDevice.getDeviceName().Equals(mMicDeviceList.getDeviceName(i)))
                {
                    micDeviceComboBox.SelectedIndex = (int)i;
                }
            }
        }
        /// <summary>
        /// Example: dragging to 37 shows "37%" and sets the microphone volume to 37; the cast to
        /// uint is safe because the bar's minimum is 0.
        /// </summary>
        private void OnMicVolumeTrackBarScroll(object sender, EventArgs e)
        {
            mMicVolume = micVolumeTrackBar.Value;
            micVolumeNumLabel.Text = mMicVolume.ToString() + "%";
            mTRTCCloud.setCurrentMicDeviceVolume((uint)(mMicVolume));
        }
        private void OnSpeakerVolumeTrackBarScroll(object sender, EventArgs e)
        {
            mSpeakerVolume = speakerVolumeTrackBar.Value;
            speakerVolumeNumLabel.Text = mSpeakerVolume.ToString() + "%";
            mTRTCCloud.setCurrentSpeakerVolume((uint)(mSpeakerVolume));
        }
        /// <summary>
        /// The caption is the only record of whether the test is running: the idle caption starts
        /// the test with the sound file, the stop caption ends it.
        /// </summary>
        private void OnSpeakerTestBtnClick(object sender, EventArgs e)
        {
            if (speakerTestBtn.Text.Equals("扬声器测试"))
            {
                speakerTestBtn.Text = "停止";
                if (mTRTCCloud != null)
                {
                    mTRTCCloud.startSpeakerDeviceTest(mTestPath);
                }
            }
            else
            {
                speakerTestBtn.Text = "扬声器测试";
                // Cleared at once so the bar doesn't keep showing the last level after stopping.
                speakerProgressBar.Value = 0;
                if (mTRTCCloud != null)
                {
                    mTRTCCloud.stopSpeakerDeviceTest();
                }
            }
        }
        /// <summary>
        /// Same toggle as the speaker button; the value 200 is passed to the SDK as given.
        /// </summary>
        private void OnMicTestBtnClick(object sender, EventArgs e)
        {
            if (micTestBtn.Text.Equals("麦克风测试"))
            {
                micTestBtn.Text = "停止";
                if (mTRTCCloud != null)
                {
                    mTRTCCloud.startMicDeviceTest(200);
                }
            }
            else
            {
                micTestBtn.Text = "麦克风测试";
                micProgressBar.Value = 0;
                if (mTRTCCloud != null)
                {
                    mTRTCCloud.stopMicDeviceTest();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread via onTestSpeakerVolume; a callback arriving after the test was
        /// stopped resets the bar instead of showing a stale level.
        /// </summary>
        public void OnTestSpeakerVolumeCall(uint volume)
        {
            if (speakerTestBtn.Text.Equals("停止"))
            {
                // The progress bar keeps its default 0..100 range.
                speakerProgressBar.Value = (int)(volume);
            }
            else
            {
                speakerProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Counterpart of OnTestSpeakerVolumeCall for the microphone, driven by onTestMicVolume.
        /// </summary>
        public void OnTestMicVolumeCall(uint volume)
        {
            if (micTestBtn.Text.Equals("停止"))
            {
                micProgressBar.Value = (int)(volume);
            }
            else
            {
                micProgressBar.Value = 0;
            }
        }
        /// <summary>
        /// Finds the device PID by comparing names against the stored list and makes it the current
        /// camera; every matching entry is applied, so with duplicate names the last one wins.
        /// </summary>
        private void OnCameraDeviceComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards the empty placeholder item and the empty text seen while the list is being
            // rebuilt.
            if (string.IsNullOrEmpty(cameraDeviceComboBox.Text))
                return;

            for (uint i = 0; i < mCameraDeviceList.getCount(); ++i)
            {
                if (mCameraDeviceList.getDeviceName(i).Equals(cameraDeviceComboBox.Text))
                {
                    mTRTCCloud.setCurrentCameraDevice(mCameraDeviceList.getDevicePID(i));
                }
            }
        }
        /// <summary>
        /// Same name-to-PID lookup for speakers.
        /// </summary>
        private void OnSpeakerDeviceComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(speakerDeviceComboBox.Text))
                return;

            for (uint i = 0; i < mSpeakerDeviceList.getCount(); ++i)
            {
                if (mSpeakerDeviceList.getDeviceName(i).Equals(speakerDeviceComboBox.Text))
                {
                    mTRTCCloud.setCurrentSpeakerDevice(mSpeakerDeviceList.getDevicePID(i));
                }
            }
        }
        /// <summary>
        /// Same name-to-PID lookup for microphones.
        /// </summary>
        private void OnMicDeviceComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(micDeviceComboBox.Text))
                return;

            for (uint i = 0; i < mMicDeviceList.getCount(); ++i)
            {
                if (mMicDeviceList.getDeviceName(i).Equals(micDeviceComboBox.Text))
                {
                    mTRTCCloud.setCurrentMicDevice(mMicDeviceList.getDevicePID(i));
                }
            }
        }
        /// <summary>
        /// Order matters: media is stopped first, then the SDK objects are released, and only then
        /// are the callbacks removed, so no further callback reaches a form that is closing.
        /// </summary>
        private void OnFormClosing(object sender, EventArgs e)
        {
            StopLocalVideo();

            // Tests are stopped only if their caption shows they are running.
            if (micTestBtn.Text.Equals("停止"))
            {
                mTRTCCloud.stopMicDeviceTest();
            }

            if (speakerTestBtn.Text.Equals("停止"))
            {
                mTRTCCloud.stopSpeakerDeviceTest();
            }

            if (mCameraDevice != null)
            {
                mCameraDevice.release();
            }

            if (mMicDevice != null)
            {
                mMicDevice.release();
            }

            if (mSpeakerDevice != null)
            {
                mSpeakerDevice.release();
            }

            if (mCameraDeviceList != null)
            {
                mCameraDeviceList.release();
            }

            if (mMicDeviceList != null)
            {
                mMicDeviceList.release();
            }

            if (mSpeakerDeviceList != null)
            {
                mSpeakerDeviceList.release();
            }

            // Cleared so nothing released above is touched again through these fields.
            mCameraDevice = null;
            mMicDevice = null;
            mSpeakerDevice = null;

            mCameraDeviceList = null;
            mMicDeviceList = null;
            mSpeakerDeviceList = null;

            // Only detaches this form; the shared SDK instance itself is left alive.
            mTRTCCloud.removeCallback(this);
            mTRTCCloud.setLogCallback(null);
            mTRTCCloud = null;
        }

        private void pb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The remaining interface callbacks that have no role in this window are implemented
        /// empty.
        /// </summary>
        public void onLog(string log, TRTCLogLevel level, string module)
        {
        }
        public void onEnterRoom(int result)
        {

        }
        public void onAudioEffectFinished(int effectId, int code)
        {
        }
        public void onCameraDidReady()
        {
        }

        public void onMicDidReady()
        {
        }


        public void onConnectionLost()
        {

        }

        public void onConnectionRecovery()
        {

        }

        public void onConnectOtherRoom(string userId, TXLiteAVError errCode, string errMsg)
        {

        }

        public void onDisconnectOtherRoom(TXLiteAVError errCode, string errMsg)
        {

        }

        public void onDeviceChange(string deviceId, TXMediaDeviceType type, TRTCDeviceState state)
        {

        }

        /// <summary>
        /// Four start or occupancy errors get specific messages; any other code is shown with its
        /// numeric code and SDK message.
        /// </summary>
        public void onError(TXLiteAVError errCode, string errMsg, IntPtr arg)
        {
            if (errCode == TXLiteAVError.ERR_SPEAKER_START_FAIL)
            {
                this.ShowMessage("Error: 未检出到扬声器，请检查本地电脑设备。",0);
            }
            else if (errCode == TXLiteAVError.ERR_MIC_START_FAIL)
            {
                this.ShowMessage("Error: 未检出到麦克风，请检查本地电脑设备。",0);
            }
            else if (errCode == TXLiteAVError.ERR_CAMERA_START_FAIL)
            {
                this.ShowMessage("Error: 未检出到摄像头，请检查本地电脑设备。",0);
            }
            else if (errCode == TXLiteAVError.ERR_CAMERA_OCCUPY)
            {
                this.ShowMessage("Error: 摄像头被其他应用占用，请检查。",0);
            }
            else
            {
                this.ShowMessage(string.Format("SDK出错[err:{0},msg:{1}]", errCode, errMsg),0);
            }
        }

        public void onExitRoom(int reason)
        {

        }

        public void onFirstAudioFrame(string userId)
        {

        }

        public void onMissCustomCmdMsg(string userId, int cmdId, int errCode, int missed)
        {

        }

        public void onPlayBGMBegin(TXLiteAVError errCode)
        {

        }

        public void onNetworkQuality(TRTCQualityInfo localQuality, TRTCQualityInfo[] remoteQuality, uint remoteQualityCount)
        {
        }

        public void onPlayBGMComplete(TXLiteAVError errCode)
        {

        }

        public void onPlayBGMProgress(uint progressMS, uint durationMS)
        {

        }

        public void onRecvCustomCmdMsg(string userId, int cmdId, uint seq, byte[] msg, uint msgSize)
        {

        }

        public void onRecvSEIMsg(string userId, byte[] message, uint msgSize)
        {

        }

        public void onScreenCaptureCovered()
        {

        }

        public void onScreenCapturePaused(int reason)
        {

        }

        public void onScreenCaptureResumed(int reason)
        {

        }

        public void onScreenCaptureStarted()
        {

        }

        public void onScreenCaptureStoped(int reason)
        {

        }

        public void onSendFirstLocalAudioFrame()
        {

        }

        public void onSendFirstLocalVideoFrame(TRTCVideoStreamType streamType)
        {

        }

        public void onSetMixTranscodingConfig(int errCode, string errMsg)
        {

        }

        public void onSpeedTest(TRTCSpeedTestResult currentResult, uint finishedCount, uint totalCount)
        {

        }

        public void onStartPublishCDNStream(int errCode, string errMsg)
        {

        }

        public void onStartPublishing(int errCode, string errMsg)
        {

        }

        public void onStatistics(TRTCStatistics statis)
        {

        }

        public void onStopPublishing(int errCode, string errMsg)
        {

        }

        public void onStopPublishCDNStream(int errCode, string errMsg)
        {

        }

        public void onSwitchRole(TXLiteAVError errCode, string errMsg)
        {

        }

        public void onSwitchRoom(TXLiteAVError errCode, string errMsg)
        {

        }

        public void onRemoteVideoStatusUpdated(string userId, TRTCVideoStreamType streamType, TRTCAVStatusType status, TRTCAVStatusChangeReason reason, IntPtr extrainfo)
        {

        }

        public void onSpeedTestResult(TRTCSpeedTestResult result)
        {

        }

        public void onAudioDeviceCaptureVolumeChanged(uint volume, bool muted)
        {

        }

        public void onAudioDevicePlayoutVolumeChanged(uint volume, bool muted)
        {

        }

        public void onStartPublishMediaStream(string taskId, int code, string message, IntPtr extraInfo)
        {

        }

        public void onUpdatePublishMediaStream(string taskId, int code, string message, IntPtr extraInfo)
        {

        }

        public void onStopPublishMediaStream(string taskId, int code, string message, IntPtr extraInfo)
        {

        }

        public void onCdnStreamStateChanged(string cdnUrl, int status, int code, string msg, IntPtr extraInfo)
        {

        }

        public void onLocalRecordBegin(int errCode, string storagePath)
        {

        }

        public void onLocalRecording(int duration, string storagePath)
        {

        }

        public void onLocalRecordComplete(int errCode, string storagePath)
        {

        }

        public void onSnapshotComplete(string userId, TRTCVideoStreamType type, byte[] data, uint length, uint width, uint height, TRTCVideoPixelFormat format)
        {

        }

        /// <summary>
        /// May be called off the UI thread, so the update is posted with BeginInvoke; the
        /// IsHandleCreated check skips calls before the handle exists, where BeginInvoke would
        /// throw.
        /// </summary>
        public void onTestMicVolume(uint volume)
        {
            if (IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    OnTestMicVolumeCall(volume);
                }));
            }
        }

        /// <summary>
        /// Speaker counterpart of onTestMicVolume, posting to OnTestSpeakerVolumeCall.
        /// </summary>
        public void onTestSpeakerVolume(uint volume)
        {
            if (IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    OnTestSpeakerVolumeCall(volume);
                }));
            }
        }

        public void onTryToReconnect()
        {

        }

      

        public void onUserAudioAvailable(string userId, bool available)
        {

        }

        public void onUserEnter(string userId)
        {

        }

        public void onUserExit(string userId, int reason)
        {

        }

        public void onRemoteUserEnterRoom(string userId)
        {

        }

        public void onRemoteUserLeaveRoom(string userId, int reason)
        {

        }

        private int FindOccupyRemoteVideoPosition(string userId, bool isExitRoom)
        {
            return -1;
        }

        private void OnPKUserEnter(string userId)
        {

        }

        private void OnPKUserExit(string userId)
        {

        }

        public void onUserVoiceVolume(TRTCVolumeInfo[] userVolumes, uint userVolumesCount, uint totalVolume)
        {

        }
        public void onUserVideoAvailable(string userId, bool available)
        {

        }

        public void onUserSubStreamAvailable(string userId, bool available)
        {

        }

        public void onFirstVideoFrame(string userId, TRTCVideoStreamType streamType, int width, int height)
        {

        }

        public void onWarning(TXLiteAVWarning warningCode, string warningMsg, IntPtr arg)
        {

        }

        /// <summary>
        /// Swaps in the hover image while the pointer is over the close icon; MouseLeave restores
        /// the normal image.
        /// </summary>
        private void pb_close_MouseEnter(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackgroundImage = Properties.Resources.close_hover;
        }

        private void pb_close_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackgroundImage = Properties.Resources.close;
        }
    }
}
