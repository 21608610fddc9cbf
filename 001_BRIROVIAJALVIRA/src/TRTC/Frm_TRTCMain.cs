/*
 * Runs a video call window on top of the SDK's ITRTCCloud. EnterRoom builds room parameters either
 * from a JSON string or from DataManager, enters the room and starts local preview and audio; the
 * form is registered as the SDK's event and log callback and reacts to remote users joining,
 * publishing video and leaving. Two panels built in the constructor and attached in Load carry
 * local and remote video, and double-clicking swaps them between the large area and the corner
 * inset, with iDisplayFlag recording which layout is active so callbacks and buttons know which
 * user-icon picture box to hide or show. Callbacks that touch controls or the shared lists marshal
 * onto the UI thread with Invoke or BeginInvoke. Closing tears down views and audio before leaving
 * the room, and disposal unregisters the callbacks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRIROVIA.Kernel;
using BRIROVIA.JALVIRA.TRTC;
using BRIROVIA.JALVIRA.DeviceTest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.XtraEditors;
using ManageLiteAV;

namespace BRIROVIA.JALVIRA.TRTC
{
    public partial class Frm_TRTCMain : Form, ITRTCCloudCallback, ITRTCLogCallback
    {
        /// <summary>
        /// Native entry point in liteav.dll, called with the cdecl convention; EnterRoom passes
        /// DataManager's testEnv value to it just before enterRoom, so the setting is in place when
        /// the room is joined.
        /// </summary>
        [DllImport("liteav.dll", EntryPoint = "setNetEnv", CallingConvention = CallingConvention.Cdecl)]
        private static extern void setNetEnv(int bTestEnv);

        /// <summary>
        /// Windows message sent to top-level windows after the display resolution or monitor
        /// arrangement changes; WndProc watches for it to move the form between screens.
        /// </summary>
        private const int WM_DISPLAYCHANGE = 0x007e;

        /// <summary>
        /// Render paths: in fit mode the SDK draws straight into a panel's window handle, while in
        /// engine mode each stream gets a TXLiteAVVideoView control registered with the SDK and
        /// tracked in mVideoViews. mRenderMode starts in fit mode.
        /// </summary>
        private const int RenderModeFit = 1;
        private const int RenderModeEngine = 2;

        /// <summary>
        /// Used as sdkAppId when EnterRoom gets no JSON; the JSON path takes the id from the
        /// "sdkappid" key instead.
        /// </summary>
        private const uint SDKAPPID_PLACEHOLDER = 0;

        /// <summary>
        /// Sub-video error codes; onError casts the SDK error to int and matches these three to
        /// show a single screen-share failure message.
        /// </summary>
        private const int ERR_SUB_VIDEO_OTHER_USER_PUSHING = -102016;
        private const int ERR_SUB_VIDEO_NO_PRIVILEGE = -102015;
        private const int ERR_SUB_VIDEO_FAILED = -102012;

        /// <summary>
        /// SDK instance taken from DataManager; this form adds itself as a callback in the
        /// constructor and removes itself, then nulls the field, in OnDisposed.
        /// </summary>
        private ITRTCCloud mTRTCCloud;
        /// <summary>
        /// Window handle the local preview renders into; set in Frm_TRTCMain_Load (the local
        /// panel's handle in fit mode, IntPtr.Zero in engine mode) and read by StartLocalVideo.
        /// </summary>
        private IntPtr mCameraVideoHandle;
      
        private String mUserId;
        /// <summary>
        /// Id of the remote user whose video was last shown; set in onUserVideoAvailable and
        /// compared in onRemoteUserLeaveRoom to close the form when that user leaves.
        /// </summary>
        private String mRemoteUserId;
        private uint mRoomId;
        private int mRenderMode = RenderModeFit;
        /// <summary>
        /// True only between a non-negative onEnterRoom result and onExitRoom; OnFormClosing uses
        /// it to choose between exitRoom and a direct onExitRoom(0).
        /// </summary>
        private bool mIsEnterSuccess = false;
        private List<UserVideoMeta> mMixStreamVideoMeta;
        /// <summary>
        /// Remote users currently in the room, added and removed on the UI thread by the enter and
        /// leave callbacks; onUserVideoAvailable consults it before showing video.
        /// </summary>
        private List<RemoteUserInfo> mRemoteUsers;
        private List<PKUserInfo> mPKUsers;
        private String mCurCameraDevice;
        private String mCurMicDevice;
        private String mCurSpeakerDevice;
        Frm_Main mFatherForm;

        /// <summary>
        /// Engine-mode views keyed as userId_streamType, filled by AddCustomVideoView; each key can
        /// be added only once, since Dictionary.Add throws on a duplicate.
        /// </summary>
        private Dictionary<string, TXLiteAVVideoView> mVideoViews = null;

        /// <summary>
        /// Layout state: 0 while the remote panel is in the large area and the local panel in the
        /// inset, 1 after the local panel is swapped into the large area. It starts at 0, matching
        /// the panels' initial Tags.
        /// </summary>
        private int iDisplayFlag;
        /// <summary>
        /// Created in the constructor and parented in Frm_TRTCMain_Load; their Tag, "big" or
        /// "small", records which area currently holds each and is swapped by the double-click
        /// handlers.
        /// </summary>
        private Panel localVideoPanel;
        private Panel remoteVideoPanel;

        protected override void WndProc(ref Message message)
        {
            // Default handling runs first; afterwards only WM_DISPLAYCHANGE gets extra work,
            // repositioning the form for the new monitor setup.
            base.WndProc(ref message);
            switch (message.Msg)
            {
                case WM_DISPLAYCHANGE:
                    // The screen list is refreshed before it is read, so the count reflects the
                    // arrangement that triggered the message.
                    Program.RefreshActualScreens();
                    var screens = Program.ActualScreens;
                    // With more than one screen, the form moves onto the first non-primary screen
                    // in Program.ActualScreens, loses its border and hides the toolbar; the window
                    // is set to Normal before the bounds are assigned so they apply to a
                    // non-maximized window.
                    if (screens.Count > 1)
                    {
                        for (var i = 0; i < screens.Count; i++)
                        {
                            var screen = screens[i];
                            if (!screen.IsPrimary)
                            {
                                this.FormBorderStyle = FormBorderStyle.None;
                                this.WindowState = FormWindowState.Normal;
                                this.DesktopBounds = screen.Bounds;
                                this.sp_toolbar.Visible = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // With a single screen the form returns to the screen whose top-left
                        // corner is at (0,0), maximized and sizable, and the toolbar is shown
                        // again.
                        var allScreens = Screen.AllScreens;
                        for (int i = 0; i < allScreens.Length; i++)
                        {
                            if (allScreens[i].Bounds.X == 0 && allScreens[i].Bounds.Y == 0)
                            {
                                this.WindowState = FormWindowState.Maximized;
                                this.FormBorderStyle = FormBorderStyle.Sizable;
                                this.DesktopBounds = allScreens[i].Bounds;
                                this.sp_toolbar.Visible = true;
                                break;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }


        public Frm_TRTCMain(Frm_Main fatherForm)
        {
            // After the designer controls are built, reading Handle below forces the window handle
            // to exist now, so IsHandleCreated is already true when SDK callbacks check it; the
            // handle is published in GlobalSettings and cleared again in Frm_TRTCMain_FormClosed.
            InitializeComponent();

            //快速启动保存刷新句柄
            GlobalSettings.MainVideoWindowHandle = this.Handle;

            //静音按钮
            btn_voice.Tag = "静音";
            // The Tag holds the button's state string; btn_voice_Click and btn_video_Click compare
            // the Tag, not the Text, so the Tag must start as one of the strings those handlers
            // test for.
            btn_voice.Text = "静音";
            //关闭视频按钮
            btn_video.Tag = "关闭视频";
            btn_video.Text = "关闭视频";


            //统一创建 panel
            localVideoPanel = new Panel();
            // The two video panels are only built here and parented in Frm_TRTCMain_Load. Each
            // fills its host, and the double-click handlers move them between bigVideoPanel and
            // smallVideoPanel.
            localVideoPanel.Dock = DockStyle.Fill;
            localVideoPanel.BackColor = Color.Black;
            localVideoPanel.MouseDoubleClick += LocalVideoPanel_MouseDoubleClick;
            // Local video starts in the small inset and remote in the large area, matching
            // iDisplayFlag 0.
            localVideoPanel.Tag = "small";

            remoteVideoPanel = new Panel();
            remoteVideoPanel.Dock = DockStyle.Fill;
            remoteVideoPanel.BackColor = Color.Black;
            remoteVideoPanel.MouseDoubleClick += RemoteVideoPanel_MouseDoubleClick;
            remoteVideoPanel.Tag = "big";


            // Disposal unregisters the SDK callbacks; closing runs the room teardown in
            // OnFormClosing.
            this.Disposed += OnDisposed;
            FormClosing += OnFormClosing;

            mFatherForm = fatherForm;
            
            // The SDK object is read from the DataManager singleton rather than created here; this
            // form only adds and later removes itself as a callback on it.
            mTRTCCloud = DataManager.GetInstance().trtcCloud;
            mMixStreamVideoMeta = new List<UserVideoMeta>();
            mRemoteUsers = new List<RemoteUserInfo>();
            mPKUsers = new List<PKUserInfo>();
            mVideoViews = new Dictionary<string, TXLiteAVVideoView>();

            Log.I(String.Format(" SDKVersion : {0}", mTRTCCloud.getSDKVersion()));

            // From here on the SDK reports room and device events and its own log lines to this
            // form, with console output enabled and the log level set to verbose.
            mTRTCCloud.addCallback(this);
            mTRTCCloud.setLogCallback(this);
            mTRTCCloud.setConsoleEnabled(true);
            mTRTCCloud.setLogLevel(TRTCLogLevel.TRTCLogLevelVerbose);
        }


        /// <summary>
        /// Joins a room and starts local media. With an empty JSON string the parameters come from
        /// DataManager and a generated test signature; otherwise they are read from the keys
        /// sdkappid, roomid, userId, userSig and privateMapKey. On both paths the role and the
        /// pure-audio business info come from DataManager. A parse failure shows a message and
        /// returns before any SDK call, so nothing is started.
        /// </summary>
        public void EnterRoom(string strJsonParam, string title)
        {
            uint sdkAppId = 0;
            uint roomId = 0;
            string userId = "";
            string userSig = "";
            string privateMapKey = "";
            this.Text = title;
            TRTCParams trtcParams = new TRTCParams();
            if (string.IsNullOrEmpty(strJsonParam))
            {
                trtcParams.sdkAppId = SDKAPPID_PLACEHOLDER;
                trtcParams.roomId = DataManager.GetInstance().roomId;
                trtcParams.userId = DataManager.GetInstance().userId;
                trtcParams.userSig = GenerateTestUserSig.GetInstance().GenTestUserSig(DataManager.GetInstance().userId);
                trtcParams.privateMapKey = "";
                trtcParams.businessInfo = "";
                trtcParams.role = DataManager.GetInstance().roleType;

                // When pure-audio style is on, businessInfo carries a JSON parameter string for
                // the SDK instead of staying empty; the JSON path repeats the same choice.
                if (DataManager.GetInstance().pureAudioStyle)
                {
                    trtcParams.businessInfo = "{\"Str_uc_params\":{\"pure_audio_push_mod\": 1}}";
                }
                else
                {
                    trtcParams.businessInfo = "";
                }

            }
            else
            {
                try
                {
                    JObject o = (JObject)JsonConvert.DeserializeObject(strJsonParam);
                    // The ids take the whole unsigned range; a negative or larger value lands in
                    // the catch below.
                    sdkAppId = UInt32.Parse(o["sdkappid"].ToString());
                    roomId = UInt32.Parse(o["roomid"].ToString());
                    userId = (o["userId"].ToString());
                    userSig = (o["userSig"].ToString());
                    privateMapKey = (o["privateMapKey"].ToString());
                }
                catch (Exception)
                {
                    // Any missing key, non-numeric id or malformed JSON ends here. The room is
                    // then never entered, and the user is told so.
                    ShowMessage("进房失败，请重试");
                    return;
                }

                trtcParams.sdkAppId = sdkAppId;
                trtcParams.roomId = roomId;
                trtcParams.userId = userId;
                trtcParams.userSig = userSig;
                trtcParams.privateMapKey = privateMapKey;
                trtcParams.businessInfo = "";
                trtcParams.role = DataManager.GetInstance().roleType;

                if (DataManager.GetInstance().pureAudioStyle)
                {
                    trtcParams.businessInfo = "{\"Str_uc_params\":{\"pure_audio_push_mod\": 1}}";
                }
                else
                {
                    trtcParams.businessInfo = "";
                }
            }

            //初始化参数
            setNetEnv(DataManager.GetInstance().testEnv);
            // The network environment is set through the native call just above before enterRoom,
            // and the room is entered with the scene held in DataManager; the outcome arrives
            // later through onEnterRoom.
            mTRTCCloud.enterRoom(ref trtcParams, DataManager.GetInstance().appScene);

            // For the video-call scene, resolution adjustment is switched on in DataManager's
            // encoder parameters before they are read below, so it takes part in the
            // setVideoEncoderParam call.
            if (DataManager.GetInstance().appScene == TRTCAppScene.TRTCAppSceneVideoCall)
            {
                DataManager.GetInstance().videoEncParams.enableAdjustRes = true;
            }

            /**
             设置视频编码相关参数
             */
            TRTCVideoEncParam encParam = DataManager.GetInstance().videoEncParams;
            TRTCNetworkQosParam qosParam = DataManager.GetInstance().qosParams;

            mTRTCCloud.setVideoEncoderParam(ref encParam);
            mTRTCCloud.setNetworkQosParam(ref qosParam);

            // 是否显示本地预览的view
            mTRTCCloud.setLocalViewFillMode(DataManager.GetInstance().videoFillMode);
            // Mirroring of the local preview and of the encoded stream others receive are set
            // separately, from isLocalVideoMirror and isRemoteVideoMirror.
            mTRTCCloud.setLocalViewMirror(DataManager.GetInstance().isLocalVideoMirror);
            mTRTCCloud.setLocalViewRotation(DataManager.GetInstance().videoRotation);
            mTRTCCloud.setVideoEncoderMirror(DataManager.GetInstance().isRemoteVideoMirror);

            // 美颜
            if (DataManager.GetInstance().isOpenBeauty)
            {
                // The beauty filter uses DataManager's style and its three strength values, and is
                // applied only when isOpenBeauty is set.
                mTRTCCloud.setBeautyStyle(DataManager.GetInstance().beautyStyle, DataManager.GetInstance().beauty, DataManager.GetInstance().white, DataManager.GetInstance().ruddiness);
            }


            // 大小流
            if (DataManager.GetInstance().pushSmallVideo)
            {
                // The secondary low-resolution stream is 320x240 at 15 fps and 100 kbps.
                TRTCVideoEncParam smallParam = new TRTCVideoEncParam();
                smallParam.videoFps = 15;
                smallParam.videoBitrate = 100;    // 这里只是示例值，正式使用需要根据画面分辨率自己设置合适的值
                smallParam.videoResolution = TRTCVideoResolution.TRTCVideoResolution_320_240;

                mTRTCCloud.enableSmallVideoStream(true, ref smallParam);
            }

            // 优先订阅小画面
            if (DataManager.GetInstance().playSmallVideo)
            {
                // Remote streams are requested as the small variant when playSmallVideo is set.
                mTRTCCloud.setPriorRemoteVideoStreamType(TRTCVideoStreamType.TRTCVideoStreamTypeSmall);
            }

            // mUserId must be set before StartLocalVideo, because engine mode keys the local view
            // by it.
            mUserId = trtcParams.userId;
            mRoomId = trtcParams.roomId;

            // Camera preview starts only outside pure-audio style; microphone capture starts only
            // for roles other than audience.
            if (!DataManager.GetInstance().pureAudioStyle)
            {
                StartLocalVideo();
            }

            if (trtcParams.role != TRTCRoleType.TRTCRoleAudience)
            {
                mTRTCCloud.startLocalAudio();
            }

            // Current camera, microphone and speaker names are read after capture has been
            // started.
            InitLocalDevice();
            InitLocalConfig();
        }

        /// <summary>
        /// Starts the camera preview into mCameraVideoHandle, which Frm_TRTCMain_Load sets; before
        /// Load runs the field still holds IntPtr.Zero. In engine mode the preview is drawn by a
        /// custom view added to smallVideoPanel. Called from EnterRoom and again after the device
        /// settings dialog closes.
        /// </summary>
        private void StartLocalVideo()
        {
            // 启动本地摄像头
            mTRTCCloud.startLocalPreview(mCameraVideoHandle);

            if (mRenderMode == RenderModeEngine)
            {
                AddCustomVideoView(smallVideoPanel, mUserId, TRTCVideoStreamType.TRTCVideoStreamTypeBig, true);
            }
        }

        /// <summary>
        /// Creates a TXLiteAVVideoView registered with the SDK for one user's stream, sizes it
        /// 320x290, adds it to parent and records it by key; a user "u1" with the big stream gives
        /// "u1_TRTCVideoStreamTypeBig". A second call for the same user and stream throws from
        /// Dictionary.Add after the new view was already added to parent.
        /// </summary>
        private void AddCustomVideoView(Control parent, String userId, TRTCVideoStreamType streamType, bool local = false)
        {
            TXLiteAVVideoView videoView = new TXLiteAVVideoView();
            videoView.RegEngine(userId, streamType, mTRTCCloud, local);
            videoView.SetRenderMode(DataManager.GetInstance().videoFillMode);
            videoView.Size = new Size(320, 290);
            parent.Controls.Add(videoView);

            String key = String.Format("{0}_{1}", userId, streamType);
            mVideoViews.Add(key, videoView);
        }

        /// <summary>
        /// Records the name of the current camera, microphone and speaker, or an empty string when
        /// the matching device list has no entries. Each list is released after its count is read;
        /// the current-device info is queried from the SDK separately.
        /// </summary>
        private void InitLocalDevice()
        {
            ITRTCDeviceCollection cameraDevice = mTRTCCloud.getCameraDevicesList();
            mCurCameraDevice = "";
            if (cameraDevice.getCount() > 0)
            {
                ITRTCDeviceInfo cameraInfo = mTRTCCloud.getCurrentCameraDevice();
                mCurCameraDevice = cameraInfo.getDeviceName();
            }
            cameraDevice.release();



            ITRTCDeviceCollection micDevice = mTRTCCloud.getMicDevicesList();
            mCurMicDevice = "";
            if (micDevice.getCount() > 0)
            {
                ITRTCDeviceInfo micInfo = mTRTCCloud.getCurrentMicDevice();
                mCurMicDevice = micInfo.getDeviceName();
            }
            micDevice.release();



            ITRTCDeviceCollection speakerDevice = mTRTCCloud.getSpeakerDevicesList();
            mCurSpeakerDevice = "";
            if (speakerDevice.getCount() > 0)
            {
                ITRTCDeviceInfo speakerInfo = mTRTCCloud.getCurrentSpeakerDevice();
                mCurSpeakerDevice = speakerInfo.getDeviceName();
            }
            speakerDevice.release();
        }

        private void InitLocalConfig()
        {
        }

        /// <summary>
        /// Tears down in order: views, preview and local audio stop first in Uninit, then the room
        /// is left. If it was never entered, exitRoom is skipped and onExitRoom(0) is called
        /// directly to clear mIsEnterSuccess. Finally GlobalSettings.frmMain.CloseTRTCVideo is
        /// called when frmMain is set.
        /// </summary>
        private void OnFormClosing(object sender, EventArgs e)
        {
            Uninit();

            if (mIsEnterSuccess)
            {
                mTRTCCloud.exitRoom();
            }
            else
            {
                onExitRoom(0);
            }

            if (GlobalSettings.frmMain != null)
            {
                GlobalSettings.frmMain.CloseTRTCVideo();
            }
        }

        /// <summary>
        /// Unregisters both callbacks and drops the SDK reference; onCameraDidReady and
        /// onMicDidReady check the field for null before using it.
        /// </summary>
        private void OnDisposed(object sender, EventArgs e)
        {
            mTRTCCloud.removeCallback(this);
            mTRTCCloud.setLogCallback(null);
            mTRTCCloud = null;
        }

        /// <summary>
        /// Posts a modal MessageForm onto the UI thread with BeginInvoke, so SDK callbacks can call
        /// it without waiting for the dialog; delay is passed to setText. When the window handle
        /// does not exist, the message is dropped without notice.
        /// </summary>
        private void ShowMessage(String text, int delay = 0)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    MessageForm mf = new MessageForm();
                    mf.setText(text, delay);
                    mf.setCancelBtn(false);
                    mf.ShowDialog();
                }));
            }

        }

        /// <summary>
        /// Stops all remote views, then the local preview (directly in fit mode; in engine mode
        /// through StopLocalVideo plus detaching every tracked view and clearing all engine
        /// registrations), then local audio capture, and mutes both local streams. The remote, PK
        /// and mix-stream lists are emptied; mVideoViews itself is not cleared here.
        /// </summary>
        private void Uninit()
        {
            mTRTCCloud.stopAllRemoteView();
            if (mRenderMode == RenderModeFit)
            {
                mTRTCCloud.stopLocalPreview();
            }
            else if (mRenderMode == RenderModeEngine)
            {
                StopLocalVideo();

                foreach (var item in mVideoViews)
                {
                    var view = item.Value;
                    if (view != null)
                    {
                        view.RemoveEngine(mTRTCCloud);
                    }
                }

                TXLiteAVVideoView.RemoveAllRegEngine();
            }

            mTRTCCloud.stopLocalAudio();
            mTRTCCloud.muteLocalAudio(true);
            mTRTCCloud.muteLocalVideo(true);

            mMixStreamVideoMeta.Clear();
            mRemoteUsers.Clear();
            mPKUsers.Clear();

            UtilsHelper.IsSys64bit();
        }

        /// <summary>
        /// Stops the camera preview; in engine mode it also removes the local user's big-stream
        /// view from mVideoViews and from bigVideoPanel's controls.
        /// </summary>
        private void StopLocalVideo()
        {
            if (mRenderMode == RenderModeFit)
            {
                mTRTCCloud.stopLocalPreview();
            }
            else if (mRenderMode == RenderModeEngine)
            {
                mTRTCCloud.stopLocalPreview();
                RemoveCustomVideoView(bigVideoPanel, mUserId, TRTCVideoStreamType.TRTCVideoStreamTypeBig, true);
            }

        }

        /// <summary>
        /// Looks up the view under the same userId_streamType key AddCustomVideoView builds; when
        /// found, it is detached from the SDK, dropped from the dictionary and removed from parent.
        /// An unknown key does nothing.
        /// </summary>
        private void RemoveCustomVideoView(Control parent, String userId, TRTCVideoStreamType streamType, bool local = false)
        {
       
            TXLiteAVVideoView videoView = null;
            String key = String.Format("{0}_{1}", userId, streamType);

            if (mVideoViews.TryGetValue(key, out videoView))
            {
                videoView.RemoveEngine(mTRTCCloud);
                mVideoViews.Remove(key);
                parent.Controls.Remove(videoView);
            }
        }

        #region 事件回调
        /// <summary>
        /// Runs synchronously on the UI thread through Invoke. A non-negative result marks the room
        /// as entered and unmutes local video and audio; a negative one clears the flag and shows a
        /// retry message.
        /// </summary>
        public void onEnterRoom(int result)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new Action(() =>
                {
                    if (result >= 0)
                    {
                        // 进房成功
                        mIsEnterSuccess = true;
                        mTRTCCloud.muteLocalVideo(false);
                        mTRTCCloud.muteLocalAudio(false);
                    }
                    else
                    {
                        // 进房失败
                        mIsEnterSuccess = false;
                        ShowMessage("进房失败，请重试");
                    }
                }));
            }
        }



        public void onAudioEffectFinished(int effectId, int code)
        {
            Log.I(string.Format("onAudioEffectFinished : effectId = {0}, code = {1}", effectId, code));

            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                }));
            }
        }

        /// <summary>
        /// Refreshes the cached camera name once the camera is ready; the null check skips it after
        /// OnDisposed cleared the SDK reference.
        /// </summary>
        public void onCameraDidReady()
        {
            Log.I(string.Format("onCameraDidReady"));
            if (null != mTRTCCloud)
            {
                mCurCameraDevice = mTRTCCloud.getCurrentCameraDevice().getDeviceName();
            }
        }

        public void onMicDidReady()
        {
            Log.I(string.Format("onMicDidReady"));
            if (null != mTRTCCloud)
            {
                mCurMicDevice = mTRTCCloud.getCurrentMicDevice().getDeviceName();
            }
        }

        /// <summary>
        /// Connection loss and recovery each show a message; ShowMessage does its own marshaling,
        /// so these handlers need no Invoke.
        /// </summary>
        public void onConnectionLost()
        {
            Log.I(string.Format("onConnectionLost"));
            ShowMessage("网络异常，请重试");

        }

        public void onConnectionRecovery()
        {
            Log.I(string.Format("onConnectionRecovery"));
            ShowMessage("网络恢复，重进房成功");
        }

        public void onConnectOtherRoom(string userId, TXLiteAVError errCode, string errMsg)
        {

        }

        public void onDisconnectOtherRoom(TXLiteAVError errCode, string errMsg)
        {

        }

        public void onDeviceChange(string deviceId, TXMediaDeviceType type, TRTCDeviceState state)
        {
            Log.I(String.Format("onDeviceChange : deviceId = {0}, type = {1}, state = {2}", deviceId, type, state));
        }

        /// <summary>
        /// Logs every error, then picks one message: the three sub-video codes share one text,
        /// microphone and camera start failures have their own, and any other code is shown with
        /// its name and the SDK's message.
        /// </summary>
        public void onError(TXLiteAVError errCode, string errMsg, IntPtr arg)
        {
            Log.E(String.Format("errCode : {0}, errMsg : {1}, arg = {2}", errCode, errMsg, arg));
            int code = (int)errCode;
            if (code == ERR_SUB_VIDEO_OTHER_USER_PUSHING || code == ERR_SUB_VIDEO_NO_PRIVILEGE || code == ERR_SUB_VIDEO_FAILED)
            {
                ShowMessage("Error: 屏幕分享发起失败，是否当前已经有人发起了共享！");
            }
            else if (errCode == TXLiteAVError.ERR_MIC_START_FAIL)
            {
                ShowMessage("Error: 未检出到麦克风，请检查本地电脑设备。");
            }
            else if (errCode == TXLiteAVError.ERR_CAMERA_START_FAIL)
            {
                ShowMessage("Error: 未检出到摄像头，请检查本地电脑设备。");
            }
            else
            {
                ShowMessage(String.Format("SDK出错[err:{0},msg:{1}]", errCode, errMsg));
            }
        }

        /// <summary>
        /// Only resets the entered flag; OnFormClosing also calls this directly when the room was
        /// never entered.
        /// </summary>
        public void onExitRoom(int reason)
        {
            mIsEnterSuccess = false;
        }


        public void onFirstAudioFrame(String userId)
        {
            Log.I(String.Format("onFirstAudioFrame : userId = {0}", userId));
        }

        public void onMissCustomCmdMsg(String userId, Int32 cmdId, Int32 errCode, Int32 missed)
        {
            Log.I(String.Format("onMissCustomCmdMsg : userId = {0}, cmdId = {1}, errCode = {2}, missed = {3}", userId, cmdId, errCode, missed));
        }

        public void onPlayBGMBegin(TXLiteAVError errCode)
        {
            Log.I(String.Format("onPlayBGMBegin : errCode = {0}", errCode));
        }

        public void onNetworkQuality(TRTCQualityInfo localQuality, TRTCQualityInfo[] remoteQuality, uint remoteQualityCount)
        {

        }

        public void onPlayBGMComplete(TXLiteAVError errCode)
        {
            Log.I(String.Format("onPlayBGMComplete : errCode = {0}", errCode));
        }

        public void onPlayBGMProgress(uint progressMS, uint durationMS)
        {
            Log.I(String.Format("onPlayBGMProgress : progressMs = {0}, durationMS = {1}", progressMS, durationMS));
        }

        public void onRecvCustomCmdMsg(String userId, Int32 cmdId, UInt32 seq, byte[] msg, UInt32 msgSize)
        {
            Log.I(String.Format("onRecvCustomCmdMsg : userId = {0}, cmdId = {1}, seq = {2}, msg = {3}, msgSize = {4}", userId, cmdId, seq, msg, msgSize));
        }

        public void onRecvSEIMsg(String userId, byte[] message, UInt32 msgSize)
        {
            Log.I(String.Format("onRecvSEIMsg : userId = {0}, message = {1}, msgSize = {2}", userId, message, msgSize));
        }

        public void onScreenCaptureCovered()
        {
            Log.I(String.Format("onScreenCaptureCovered"));
        }

        public void onScreenCapturePaused(int reason)
        {
            Log.I(String.Format("onScreenCapturePaused : reason = {0}", reason));
        }

        public void onScreenCaptureResumed(int reason)
        {
            Log.I(String.Format("onScreenCaptureResumed : reason = {0}", reason));
        }

        public void onScreenCaptureStarted()
        {
            Log.I(String.Format("onScreenCaptureStarted"));
        }

        public void onScreenCaptureStoped(int reason)
        {
            Log.I(String.Format("onScreenCaptureStoped : reason = {0}", reason));
        }

        public void onSendFirstLocalAudioFrame()
        {
            Log.I(String.Format("onSendFirstLocalAudioFrame"));
        }

        public void onSendFirstLocalVideoFrame(TRTCVideoStreamType streamType)
        {
            Log.I(String.Format("onSendFirstLocalVideoFrame : streamType = {0}", streamType));
        }

        public void onSetMixTranscodingConfig(int errCode, string errMsg)
        {
            Log.I(String.Format("onSetMixTranscodingConfig : errCode = {0}, errMsg = {1}", errCode, errMsg));
        }

        public void onSpeedTest(TRTCSpeedTestResult currentResult, uint finishedCount, uint totalCount)
        {
            Log.I(String.Format(@"onSpeedTest : currentResult.ip = {0}, currentResult.quality = {1}, 
                currentResult.upLostRate = {2}, currentResult.downLostRate = {3}, currentResult.rtt = {4}, 
                finishedCount = {5}, totalCount = {6}",
                 currentResult.ip, currentResult.quality, currentResult.upLostRate, currentResult.downLostRate,
                 currentResult.rtt, finishedCount, totalCount));
        }

        public void onStartPublishCDNStream(int errCode, string errMsg)
        {
            Log.I(String.Format("onStartPublishCDNStream : errCode = {0}, errMsg = {1}", errCode, errMsg));
        }

        public void onStartPublishing(int errCode, string errMsg)
        {
            Log.I(String.Format("onStartPublishing : errCode = {0}, errMsg = {1}", errCode, errMsg));
        }

        public void onStatistics(TRTCStatistics statis)
        {

        }

        public void onStopPublishing(int errCode, string errMsg)
        {
            Log.I(String.Format("onStopPublishing : errCode = {0}, errMsg = {1}", errCode, errMsg));
        }

        public void onStopPublishCDNStream(int errCode, string errMsg)
        {
            Log.I(String.Format("onStopPublishCDNStream : errCode = {0}, errMsg = {1}", errCode, errMsg));
        }

        public void onSwitchRole(TXLiteAVError errCode, string errMsg)
        {
            Log.I(String.Format("onSwitchRole : errCode = {0}, errMsg = {1}", errCode, errMsg));
        }

        public void onSwitchRoom(TXLiteAVError errCode, string errMsg)
        {
            Log.I(String.Format("onSwitchRoom : errCode = {0}, errMsg = {1}", errCode, errMsg));
        }

        public void onRemoteVideoStatusUpdated(string userId, TRTCVideoStreamType streamType, TRTCAVStatusType status, TRTCAVStatusChangeReason reason, IntPtr extrainfo)
        {
            Log.I(String.Format("onRemoteVideoStatusUpdated : userId = {0}, streamType = {1}, status = {2}, reason = {3}", userId, streamType, status, reason));
        }

        public void onSpeedTestResult(TRTCSpeedTestResult result)
        {
            Log.I(String.Format("onSpeedTestResult : ip = {0}, quality = {1}, upLostRate = {2}, downLostRate = {3}, rtt = {4}",
                 result.ip, result.quality, result.upLostRate, result.downLostRate, result.rtt));
        }

        public void onAudioDeviceCaptureVolumeChanged(uint volume, bool muted)
        {
            Log.I(String.Format("onAudioDeviceCaptureVolumeChanged : volume = {0}, muted = {1}", volume, muted));
        }

        public void onAudioDevicePlayoutVolumeChanged(uint volume, bool muted)
        {
            Log.I(String.Format("onAudioDevicePlayoutVolumeChanged : volume = {0}, muted = {1}", volume, muted));
        }

        public void onStartPublishMediaStream(string taskId, int code, string message, IntPtr extraInfo)
        {
            Log.I(String.Format("onStartPublishMediaStream : taskId = {0}, code = {1}, message = {2}", taskId, code, message));
        }

        public void onUpdatePublishMediaStream(string taskId, int code, string message, IntPtr extraInfo)
        {
            Log.I(String.Format("onUpdatePublishMediaStream : taskId = {0}, code = {1}, message = {2}", taskId, code, message));
        }

        public void onStopPublishMediaStream(string taskId, int code, string message, IntPtr extraInfo)
        {
            Log.I(String.Format("onStopPublishMediaStream : taskId = {0}, code = {1}, message = {2}", taskId, code, message));
        }

        public void onCdnStreamStateChanged(string cdnUrl, int status, int code, string msg, IntPtr extraInfo)
        {
            Log.I(String.Format("onCdnStreamStateChanged : cdnUrl = {0}, status = {1}, code = {2}, msg = {3}", cdnUrl, status, code, msg));
        }

        public void onLocalRecordBegin(int errCode, string storagePath)
        {
            Log.I(String.Format("onLocalRecordBegin : errCode = {0}, storagePath = {1}", errCode, storagePath));
        }

        public void onLocalRecording(int duration, string storagePath)
        {
            Log.I(String.Format("onLocalRecording : duration = {0}, storagePath = {1}", duration, storagePath));
        }

        public void onLocalRecordComplete(int errCode, string storagePath)
        {
            Log.I(String.Format("onLocalRecordComplete : errCode = {0}, storagePath = {1}", errCode, storagePath));
        }

        public void onSnapshotComplete(string userId, TRTCVideoStreamType type, byte[] data, uint length, uint width, uint height, TRTCVideoPixelFormat format)
        {
            Log.I(String.Format("onSnapshotComplete : userId = {0}, type = {1}, length = {2}, width = {3}, height = {4}, format = {5}", userId, type, length, width, height, format));
        }

        public void onTestMicVolume(uint volume)
        {

        }

        public void onTestSpeakerVolume(uint volume)
        {

        }

        /// <summary>
        /// Each reconnect attempt posts its own message dialog through ShowMessage.
        /// </summary>
        public void onTryToReconnect()
        {
            Log.I(String.Format("onTryToReconnect"));
            ShowMessage("尝试重进房...");
        }

        public void onUserAudioAvailable(String userId, bool available)
        {
            Log.I(String.Format("onUserAudioAvailable : userId = {0}, available = {1}" ,userId, available));
        }

        public void onUserEnter(String userId)
        {
        }

        public void onUserExit(String userId, int reason)
        {
        }



        /// <summary>
        /// On the UI thread, adds the user to mRemoteUsers with position -1, then marks the
        /// matching PK entry, if any, as entered.
        /// </summary>
        public void onRemoteUserEnterRoom(String userId)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    RemoteUserInfo remoteUser = new RemoteUserInfo();
                    remoteUser.userId = userId;
                    remoteUser.position = -1;

                    mRemoteUsers.Add(remoteUser);
                    OnPKUserEnter(userId);
                }));
            }
        }
        /// <summary>
        /// On the UI thread, the PK entry and the first matching entry in mRemoteUsers are removed;
        /// the loop breaks right after Remove, so the enumerator never moves on over the changed
        /// list. If the leaving user is the one whose video was shown, the form closes, which runs
        /// the OnFormClosing teardown.
        /// </summary>
        public void onRemoteUserLeaveRoom(String userId, int reason)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    OnPKUserExit(userId);

                    foreach (RemoteUserInfo remoteUser in mRemoteUsers)
                    {
                        if (remoteUser.userId == userId)
                        {
                            mRemoteUsers.Remove(remoteUser);
                            break;
                        }
                    }
                    if (userId.Equals(mRemoteUserId))
                    {
                        Close();
                    }
                }));
            }
        }


        private int FindOccupyRemoteVideoPosition(String userId, bool isExitRoom)
        {
            return -1;
        }

        /// <summary>
        /// Marks the first PK entry with this id as entered; ids not in mPKUsers are ignored.
        /// </summary>
        private void OnPKUserEnter(String userId)
        {
            foreach (PKUserInfo pkUserInfo in mPKUsers)
            {
                if (pkUserInfo.userId == userId)
                {
                    pkUserInfo.isEnterRoom = true;
                    Log.I(String.Format("连麦用户[{0}]进入房间", userId));
                    break;
                }
            }
        }

        /// <summary>
        /// Removes the first PK entry with this id only if it had entered; the break after Remove
        /// keeps the foreach from continuing over the modified list.
        /// </summary>
        private void OnPKUserExit(String userId)
        {
            foreach (PKUserInfo pkUserInfo in mPKUsers)
            {
                if (pkUserInfo.userId == userId && pkUserInfo.isEnterRoom)
                {
                    mPKUsers.Remove(pkUserInfo);
                    Log.I(String.Format("连麦用户[{0}]离开房间", userId));
                    break;
                }
            }
        }

        public void onUserVoiceVolume(TRTCVolumeInfo[] userVolumes, uint userVolumesCount, uint totalVolume)
        {

        }
        /// <summary>
        /// Starts or stops drawing a remote user's video on the UI thread and toggles the user-icon
        /// picture box on the remote side of the current layout.
        /// </summary>
        public void onUserVideoAvailable(String userId, bool available)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    // The event is dropped when mRemoteUsers holds any user with a different id;
                    // with only this user in the list, or an empty list, it goes on.
                    if (mRemoteUsers.Exists(user => !user.userId.Equals(userId)))
                        return;
                    if (available)
                    {
                        // Remembered so onRemoteUserLeaveRoom can close the form when this user
                        // leaves.
                        mRemoteUserId = userId;
                        if (mRenderMode == RenderModeFit)
                        {
                            IntPtr renderView = remoteVideoPanel.Handle;
                            mTRTCCloud.setRemoteViewFillMode(userId, DataManager.GetInstance().videoFillMode);
                            mTRTCCloud.startRemoteView(userId, renderView);

                            // With iDisplayFlag 0 the remote panel fills the large area, so pb_big
                            // is hidden; with 1 it sits in the inset, so pb_small is hidden.
                            if (iDisplayFlag == 0)
                            {
                                pb_big.Visible = false;
                            }
                            else if (iDisplayFlag == 1)
                            {
                                pb_small.Visible = false;
                            }
                        }
                        else if (mRenderMode == RenderModeEngine)
                        {
                            Panel parent = remoteVideoPanel;
                            mTRTCCloud.startRemoteView(userId, IntPtr.Zero);
                            if (parent != null)
                            {
                                AddCustomVideoView(parent, userId, TRTCVideoStreamType.TRTCVideoStreamTypeBig);
                            }
                        }
                    }
                    else
                    {
                        // When video goes away the view stops and the icon on the remote side is
                        // shown again, using the same flag mapping as when video starts.
                        mTRTCCloud.stopRemoteView(userId);

                        if (mRenderMode == RenderModeEngine)
                        {
                            Panel parent = bigVideoPanel;
                            if (parent != null)
                            {
                                RemoveCustomVideoView(parent, userId, TRTCVideoStreamType.TRTCVideoStreamTypeBig);

                            }
                        }

                        if (iDisplayFlag == 0)
                        {
                            pb_big.Visible = true;
                        }
                        else if (iDisplayFlag == 1)
                        {
                            pb_small.Visible = true;
                        }
                    }

                }));
            }
        }

        public void onUserSubStreamAvailable(String userId, bool available)
        {

        }

        public void onFirstVideoFrame(String userId, TRTCVideoStreamType streamType, int width, int height)
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {

                    // An empty userId is taken as the local stream: the local panel is shown and
                    // the icon on the local side hidden, pb_small in layout 0 and pb_big in layout
                    // 1. First frames from remote users change nothing here.
                    if (string.IsNullOrEmpty(userId))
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
                }));
             
            }

        }

        public void onWarning(TXLiteAVWarning warningCode, string warningMsg, IntPtr arg)
        {
            Log.I(String.Format("warningCode : {0}, warningMsg : {1}", warningCode, warningMsg));
        }

        /// <summary>
        /// SDK log lines are forwarded to the application log at info level whatever their own
        /// level.
        /// </summary>
        public void onLog(string log, TRTCLogLevel level, string module)
        {
            Log.I(string.Format("onLog : log = {0}, level = {1}, module = {2}", log, level, module));
        }

        #endregion

        /// <summary>
        /// Places the form and attaches the two video panels to their initial hosts.
        /// </summary>
        private void Frm_TRTCMain_Load(object sender, EventArgs e)
        {
            Program.RefreshActualScreens();
            var screens = Program.ActualScreens;
            // With more than one actual screen, the form goes borderless onto a screen whose
            // top-left is not at (0,0) and hides the toolbar; the loop does not break, so with
            // several such screens the last one in Screen.AllScreens wins.
            if (screens.Count > 1)
            {
                var allScreens = Screen.AllScreens;
                for (int i = 0; i < allScreens.Length; i++)
                {
                    if (!(allScreens[i].Bounds.X == 0 && allScreens[i].Bounds.Y == 0))
                    {
                        this.FormBorderStyle = FormBorderStyle.None;
                        this.DesktopBounds = Screen.AllScreens[i].Bounds;
                        this.sp_toolbar.Visible = false;
                    }
                }
            }

            // In fit mode the local panel's handle becomes the preview target that StartLocalVideo
            // hands to the SDK; engine mode passes IntPtr.Zero and draws through a custom view
            // instead.
            if (mRenderMode == RenderModeFit)
            {
                mCameraVideoHandle = localVideoPanel.Handle;
            }
            else if (mRenderMode == RenderModeEngine)
            {
                mCameraVideoHandle = IntPtr.Zero;
            }

            // Initial layout: local in the inset, remote in the large area, matching the panels'
            // Tags and iDisplayFlag 0.
            smallVideoPanel.Controls.Add(localVideoPanel);
            bigVideoPanel.Controls.Add(remoteVideoPanel);
        }

        /// <summary>
        /// Swaps the visibility of the two icon picture boxes. Both states are read before either
        /// is changed; for example, small shown and big hidden becomes big shown and small hidden.
        /// Called after a layout swap so each icon follows its panel.
        /// </summary>
        private void NoVideoHintChange()
        {
            bool pb_smallHidden=false;
            bool pb_bigHidden=false;
            if (!pb_small.Visible) pb_smallHidden = true; else pb_smallHidden = false;
            if (!pb_big.Visible) pb_bigHidden = true; else pb_bigHidden = false;

            if (pb_smallHidden == false) pb_big.Visible = true; else pb_big.Visible = false;
            if (pb_bigHidden == false) pb_small.Visible = true; else pb_small.Visible = false;

        }

        /// <summary>
        /// Toggles the bottom toolbar; the double-click handlers call it when the panel already in
        /// the large area is double-clicked.
        /// </summary>
        private void HideOrShowToolBar()
        {
            if (this.sp_toolbar.Visible == false)
            {
                this.sp_toolbar.Visible = true;
            }
            else
            {
                this.sp_toolbar.Visible = false;
            }
        }

        /// <summary>
        /// If the remote panel is already large, only the toolbar toggles. Nothing happens while
        /// pb_small is visible, that is, while the inset shows no video. Otherwise the panels trade
        /// hosts, the Tags and iDisplayFlag become 0, and the icons are swapped.
        /// </summary>
        private void RemoteVideoPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (remoteVideoPanel.Tag.Equals("big"))
            {
                HideOrShowToolBar();
                return;
            }

            if (pb_small.Visible == true) return;
           
            // Both panels leave their hosts before either is added back, so each host ends with
            // exactly one video panel.
            smallVideoPanel.Controls.Remove(remoteVideoPanel);
            bigVideoPanel.Controls.Remove(localVideoPanel); 
           
            smallVideoPanel.Controls.Add(localVideoPanel);
           
            bigVideoPanel.Controls.Add(remoteVideoPanel);
            localVideoPanel.Tag = "small";
            remoteVideoPanel.Tag = "big";

            iDisplayFlag =0;
            NoVideoHintChange();
        }

        /// <summary>
        /// Mirror of the remote handler: the local panel moves into the large area, the Tags swap
        /// and iDisplayFlag becomes 1, under the same toolbar and pb_small checks.
        /// </summary>
        private void LocalVideoPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
         
            if (localVideoPanel.Tag.Equals("big"))
            {
                HideOrShowToolBar();
                return;
            }
         
            if (pb_small.Visible == true) return;
          
            smallVideoPanel.Controls.Remove(localVideoPanel);
            bigVideoPanel.Controls.Remove(remoteVideoPanel);  
           

            smallVideoPanel.Controls.Add(remoteVideoPanel);
           
            bigVideoPanel.Controls.Add(localVideoPanel);
            localVideoPanel.Tag = "big";
            remoteVideoPanel.Tag = "small";

            iDisplayFlag = 1;
            NoVideoHintChange();
        }

        /// <summary>
        /// The Tag toggles between "静音" and "解除静音"; each click swaps icon, Tag and Text together
        /// and mutes or unmutes local audio. A Tag matching neither string leaves everything
        /// unchanged.
        /// </summary>
        private void btn_voice_Click(object sender, EventArgs e)
        {
            if (this.btn_voice.Tag.Equals("静音"))
            {
                this.btn_voice.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.audio_mute;
                this.btn_voice.Tag = "解除静音";
                this.btn_voice.Text = "解除静音";
                mTRTCCloud.muteLocalAudio(true);
            }
            else if (this.btn_voice.Tag.Equals("解除静音"))
            {
                this.btn_voice.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.audio_start;
                this.btn_voice.Tag = "静音";
                this.btn_voice.Text = "静音";
                mTRTCCloud.muteLocalAudio(false);
            }

        }

        /// <summary>
        /// Turning video off mutes the local stream, hides the local panel and shows the icon on
        /// the local side (pb_small in layout 0, pb_big in layout 1); turning it on reverses each
        /// step.
        /// </summary>
        private void btn_video_Click(object sender, EventArgs e)
        {
            if (this.btn_video.Tag.Equals("关闭视频"))
            {
                this.btn_video.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.camera_mute;
                this.btn_video.Tag = "启动视频";
                this.btn_video.Text = "启动视频";
                mTRTCCloud.muteLocalVideo(true);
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
            else if (this.btn_video.Tag.Equals("启动视频"))
            {
                this.btn_video.ImageOptions.Image = global::BRIROVIA.JALVIRA.Properties.Resources.camera_start;
                this.btn_video.Tag = "关闭视频";
                this.btn_video.Text = "关闭视频";
                mTRTCCloud.muteLocalVideo(false);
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
        /// Clears the handle published in the constructor once the window has closed.
        /// </summary>
        private void Frm_TRTCMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalSettings.MainVideoWindowHandle = IntPtr.Zero;
        }

        private void btn_setting_Click(object sender, EventArgs e)
        {
            // The device test dialog is modal, so StartLocalVideo only runs after it has closed.
            TRTCDeviceTestForm deviceTestForm = new TRTCDeviceTestForm();
            deviceTestForm.ShowDialog();
            // 设备窗口关闭时停止了本地预览，通话中恢复本地画面
            StartLocalVideo();
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing goes through OnFormClosing, which stops local media and leaves the room.
            this.Close();
        }
    }
}
