/*
 * Wraps a native liteav ITRTCCloud in a managed class: public methods turn managed arguments into
 * native structs and strings, call through the native pointer, and free what they allocated once
 * the call returns. The constructor builds a native callback table whose entries point at private
 * handler methods. Each handler takes a snapshot of the listener list under m_cb_locker, converts
 * native pointers into managed strings, arrays and objects, and then calls every non-null listener
 * in turn. The raw audio handlers reuse one TRTCAudioFrame per key from m_audio_frame_cache;
 * leaving the room, or a remote user leaving, removes cached entries. A lazily created shared
 * instance wraps the native shared cloud and createSubCloud wraps new native sub clouds. Dispose
 * or the finalizer destroys the native object before its callback tables are freed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ManageLiteAV
{
    public partial class ITRTCCloud : IDisposable
    {
        /// <summary>
        /// Native cloud pointer, read through the impl property. releaseNative sets it to
        /// IntPtr.Zero, and that zero is the signal its early return checks, so a second release
        /// does nothing. Every public method dereferences it, so they are meant to be used only
        /// while it is non-zero.
        /// </summary>
        IntPtr m_impl;//(liteav::ITRTCCloud *)
        /// <summary>
        /// Chooses how releaseNative destroys the native object: through the shared instance's
        /// destroySubCloud when true, or through destroyTRTCShareInstance when false.
        /// destroySubCloud also checks this flag, so a wrapper created with false cannot be
        /// disposed through that method.
        /// </summary>
        bool is_sub_cloud;
        /// <summary>
        /// Native callback table allocated in the constructor and registered with addCallback.
        /// releaseNative frees it with z_am_delete only after the native cloud is destroyed, and
        /// then resets this field to zero.
        /// </summary>
        IntPtr m_callbackImpl;//(TRTCCloudCallbackImpl *)
        IntPtr m_videoRenderCallbackImpl;//(TRTCVideoRenderCallbackImpl *)
        IntPtr m_videoFrameCallbackImpl;//(ITRTCVideoFrameCallbackImpl *)
        IntPtr m_audioFrameCallbackImpl;//(TRTCAudioFrameCallbackImpl *)
        /// <summary>
        /// Native log table allocated in the constructor. It reaches native code only while
        /// setLogCallback has a non-null listener, and releaseNative frees it together with
        /// m_callbackImpl.
        /// </summary>
        IntPtr m_logCallbackImpl;//(TRTCLogCallbackImpl *)

        /// <summary>
        /// Shared wrapper created on first use by getTRTCShareInstance. destroyTRTCShareInstance
        /// disposes it and resets it to null under slocker, so the next getTRTCShareInstance builds
        /// a new one.
        /// </summary>
        private static ITRTCCloud sInstance = null;
        private static object slocker = new object();

        /// <summary>
        /// Guards m_callbacks. A separate lock object is needed because CleanUp sets m_callbacks to
        /// null while holding the lock, so the list itself could not serve as a lock that stays
        /// valid.
        /// </summary>
        private object m_cb_locker = new object();
        /// <summary>
        /// Registered listeners, in the order they were added. addCallback keeps out duplicates.
        /// After CleanUp the list is null, and from then on addCallback and removeCallback do
        /// nothing and copyTRTCCallbackList returns null.
        /// </summary>
        private List<ITRTCCloudCallback> m_callbacks;
        /// <summary>
        /// Created in the constructor and emptied and nulled by CleanUp under its own lock, like
        /// the frame caches.
        /// </summary>
        private Dictionary<string, ITRTCVideoRenderCallback> m_videoRenderCallbacks;
        private ITRTCVideoFrameCallback m_videoFrameCallback;
        /// <summary>
        /// When null, every raw audio handler returns before touching the cache or copying samples,
        /// so attaching no listener costs no copies.
        /// </summary>
        private ITRTCAudioFrameCallback m_audioFrameCallback;
        /// <summary>
        /// Set by setLogCallback. onLog reads it on each native log line and drops the line when it
        /// is null.
        /// </summary>
        private ITRTCLogCallback m_logCallback;
        /// <summary>
        /// Created once in the constructor. getAudioEffectManager returns this same object on every
        /// call.
        /// </summary>
        private ITXAudioEffectManager m_audioEffectManager;
        /// <summary>
        /// Wraps the native device manager that was fetched from impl when this object was built.
        /// getDeviceManager returns this same wrapper on every call.
        /// </summary>
        private ITXDeviceManager m_deviceManager;

        /// <summary>
        /// Each handler delegate is kept in a field because Marshal.GetFunctionPointerForDelegate
        /// does not keep the delegate alive. If one were collected while the native table still
        /// held its function pointer, the next native call would jump into a dead thunk. Holding
        /// them here ties their lifetime to this instance, which must live until releaseNative has
        /// destroyed the native cloud.
        /// </summary>
        private ErrorDelegate m_errorDelegate;
        private WarningDelegate m_warningDelegate;
        private EnterRoomDelegate m_enterRoomDelegate;
        private ExitRoomDelegate m_exitRoomDelegate;
        private UserEnterDelegate m_userEnterDelegate;
        private UserExitDelegate m_userExitDelegate;
        private RemoteUserEnterRoomDelegate m_remoteUserEnterRoomDelegate;
        private RemoteUserLeaveRoomDelegate m_remoteUserLeaveRoomDelegate;
        private SwitchRoleDelegate m_switchRoleDelegate;
        private SwitchRoomDelegate m_switchRoomDelegate;
        private ConnectOtherRoomDelegate m_connectOtherRoomDelegate;
        private DisconnectOtherRoomDelegate m_disconnectOtherRoomDelegate;
        private UserVideoAvailableDelegate m_userVideoAvailableDelegate;
        private UserSubStreamAvailableDelegate m_userSubStreamAvailableDelegate;
        private UserAudioAvailableDelegate m_userAudioAvailableDelegate;
        private UserVoiceVolumeDelegate m_userVoiceVolumeDelegate;
        private NetworkQualityDelegate m_networkQualityDelegate;
        private StatisticsDelegate m_statisticsDelegate;
        private FirstVideoFrameDelegate m_firstVideoFrameDelegate;
        private FirstAudioFrameDelegate m_firstAudioFrameDelegate;
        private SendFirstLocalVideoFrameDelegate m_sendFirstLocalVideoFrameDelegate;
        private SendFirstLocalAudioFrameDelegate m_sendFirstLocalAudioFrameDelegate;
        private PlayBGMBeginDelegate m_playBGMBeginDelegate;
        private PlayBGMProgressDelegate m_playBGMProgressDelegate;
        private PlayBGMCompleteDelegate m_playBGMCompleteDelegate;
        private ConnectionLostDelegate m_connectionLostDelegate;
        private TryToReconnectDelegate m_tryToReconnectDelegate;
        private ConnectionRecoveryDelegate m_connectionRecoveryDelegate;
        private SpeedTestDelegate m_speedTestDelegate;
        private SpeedTestResultDelegate m_speedTestResultDelegate;
        private CameraDidReadyDelegate m_cameraDidReadyDelegate;
        private MicDidReadyDelegate m_micDidReadyDelegate;
        private DeviceChangeDelegate m_deviceChangeDelegate;
        private TestMicVolumeDelegate m_testMicVolumeDelegate;
        private TestSpeakerVolumeDelegate m_testSpeakerVolumeDelegate;
        private AudioDeviceCaptureVolumeChangedDelegate m_audioDeviceCaptureVolumeChangedDelegate;
        private AudioDevicePlayoutVolumeChangedDelegate m_audioDevicePlayoutVolumeChangedDelegate;
        private RecvCustomCmdMsgDelegate m_recvCustomCmdMsgDelegate;
        private MissCustomCmdMsgDelegate m_missCustomCmdMsgDelegate;
        private RecvSEIMsgDelegate m_recvSEIMsgDelegate;
        private StartPublishingDelegate m_startPublishingDelegate;
        private StopPublishingDelegate m_stopPublishingDelegate;
        private StartPublishCDNStreamDelegate m_startPublishCDNStreamDelegate;
        private StopPublishCDNStreamDelegate m_stopPublishCDNStreamDelegate;
        private SetMixTranscodingConfigDelegate m_setMixTranscodingConfigDelegate;
        private StartPublishMediaStreamDelegate m_startPublishMediaStreamDelegate;
        private UpdatePublishMediaStreamDelegate m_updatePublishMediaStreamDelegate;
        private StopPublishMediaStreamDelegate m_stopPublishMediaStreamDelegate;
        private CdnStreamStateChangedDelegate m_cdnStreamStateChangedDelegate;
        private AudioEffectFinishedDelegate m_audioEffectFinishedDelegate;
        private ScreenCaptureCoveredDelegate m_screenCaptureCoveredDelegate;
        private ScreenCaptureStartedDelegate m_screenCaptureStartedDelegate;
        private ScreenCapturePausedDelegate m_screenCapturePausedDelegate;
        private ScreenCaptureResumedDelegate m_screenCaptureResumedDelegate;
        private ScreenCaptureStopedDelegate m_screenCaptureStopedDelegate;
        private SnapshotCompleteDelegate m_snapshotCompleteDelegate;
        private LocalRecordBeginDelegate m_localRecordBeginDelegate;
        private LocalRecordingDelegate m_localRecordingDelegate;
        private LocalRecordCompleteDelegate m_localRecordCompleteDelegate;
        private RemoteVideoStatusUpdatedDelegate m_remoteVideoStatusUpdatedDelegate;
        private RenderVideoFrameDelegate m_renderVideoFrameDelegate;
        private ProcessVideoFrameDelegate m_processVideoFrameDelegate;
        private CapturedAudioFrameDelegate m_capturedAudioFrameDelegate;
        private PlayAudioFrameDelegate m_playAudioFrameDelegate;
        private MixedPlayAudioFrameDelegate m_mixedPlayAudioFrameDelegate;
        private CapturedAudioFrameDelegate m_localProcessedAudioFrameDelegate;
        private LogDelegate m_logDelegate;

        /// <summary>
        /// Video frame cache. Keys join a user id with a stream type name, as onRemoteUserLeaveRoom
        /// builds them; for user id "u1" and the big stream the key is "u1TRTCVideoStreamTypeBig".
        /// </summary>
        private Dictionary<string, TRTCVideoFrame> m_video_frame_cache;
        /// <summary>
        /// One reusable TRTCAudioFrame per source. Remote users are keyed by their user id, and the
        /// fixed keys "local", "mix" and "processed" hold the captured, mixed-playback and locally
        /// processed frames.
        /// </summary>
        private Dictionary<string, TRTCAudioFrame> m_audio_frame_cache;

        /// <summary>
        /// Called only from Dispose(true). It calls releaseNative first, then empties and nulls the listener
        /// list and every cache, each under its own lock. After this, copyTRTCCallbackList returns
        /// null and the frame handlers find null caches.
        /// </summary>
        private void CleanUp()
        {
            // releaseNative runs before the managed lists are cleared, the same call the finalizer path
            // makes.
            this.releaseNative();

            if (m_callbacks != null)
            {
                // copyTRTCCallbackList takes the same lock, so a handler running at the same
                // moment sees either the full list or null, never a half-cleared list.
                lock (m_cb_locker)
                {
                    m_callbacks.Clear();
                    if (m_callbacks is IDisposable)
                    {
                        ((IDisposable)m_callbacks).Dispose();
                    }
                    m_callbacks = null;
                }
            }

            if (m_video_frame_cache != null)
            {
                // The raw audio handlers lock this same dictionary object, so clearing waits for
                // any cache lookup already inside its lock before the field is nulled.
                lock (m_video_frame_cache)
                {
                    m_video_frame_cache.Clear();
                    if (m_video_frame_cache is IDisposable)
                    {
                        ((IDisposable)m_video_frame_cache).Dispose();
                    }
                    m_video_frame_cache = null;
                }
            }

            if (m_audio_frame_cache != null)
            {
                lock (m_audio_frame_cache)
                {
                    m_audio_frame_cache.Clear();
                    if (m_audio_frame_cache is IDisposable)
                    {
                        ((IDisposable)m_audio_frame_cache).Dispose();
                    }
                    m_audio_frame_cache = null;
                }
            }

            // Emptied last, with the same clear-then-null steps used for the other collections.
            if (m_videoRenderCallbacks != null)
            {
                lock(m_videoRenderCallbacks)
                {
                    m_videoRenderCallbacks.Clear();
                    if(m_videoRenderCallbacks is IDisposable)
                    {
                        ((IDisposable)m_videoRenderCallbacks).Dispose();
                    }
                    m_videoRenderCallbacks = null;
                }
            }
        }

        /// <summary>
        /// The shared instance wraps the native shared cloud.
        /// </summary>
        private ITRTCCloud() : this(false)
        {
        }

        /// <summary>
        /// Wraps the native shared cloud, or a new native sub cloud of it. One native callback table
        /// leads every native callback to its handler below, and one more leads the log to onLog.
        /// </summary>
        private unsafe ITRTCCloud(bool isSubCloud)
        {
            // Set first, because releaseNative reads it to decide which native destroy call to
            // make.
            is_sub_cloud = isSubCloud;
            // The shared native instance is fetched even for a sub cloud, because sub clouds are
            // created from it.
            liteav.ITRTCCloud* main = GlobalFunctions.getTRTCShareInstance();
            // A sub cloud gets a new native child of the shared instance; otherwise m_impl is the
            // shared instance itself. So the shared wrapper and every sub cloud wrapper depend on
            // the same native shared object.
            m_impl = (IntPtr)(isSubCloud ? main->createSubCloud() : main);
            // The listener list and caches are created before addCallback below, so a native event
            // that arrives as soon as the table is registered finds them in place.
            m_callbacks = new List<ITRTCCloudCallback>();
            m_videoRenderCallbacks = new Dictionary<string, ITRTCVideoRenderCallback>();
            m_video_frame_cache = new Dictionary<string, TRTCVideoFrame>();
            m_audio_frame_cache = new Dictionary<string, TRTCAudioFrame>();
            m_audioEffectManager = new ITXAudioEffectManager();
            // Reads impl, so m_impl must already be set by the line above. The sub cloud's own
            // device manager is wrapped, not the shared one's.
            m_deviceManager = new ITXDeviceManager(impl->getDeviceManager());

            // Allocated with Commondefine.z_am_new and tracked in m_callbackImpl, so releaseNative
            // can free it with the matching z_am_delete.
            liteav.ITRTCCloudCallback* cb = (liteav.ITRTCCloudCallback*)Commondefine.z_am_new((uint)sizeof(liteav.ITRTCCloudCallback));
            *cb = default(liteav.ITRTCCloudCallback);
            // Each line does two things: it stores the delegate in its field, which keeps it
            // alive, and it writes its function pointer into the table. Splitting the two could
            // leave a pointer whose delegate nothing references.
            cb->onError = fp(m_errorDelegate = onError);
            cb->onWarning = fp(m_warningDelegate = onWarning);
            cb->onEnterRoom = fp(m_enterRoomDelegate = onEnterRoom);
            cb->onExitRoom = fp(m_exitRoomDelegate = onExitRoom);
            cb->onSwitchRole = fp(m_switchRoleDelegate = onSwitchRole);
            cb->onSwitchRoom = fp(m_switchRoomDelegate = onSwitchRoom);
            cb->onConnectOtherRoom = fp(m_connectOtherRoomDelegate = onConnectOtherRoom);
            cb->onDisconnectOtherRoom = fp(m_disconnectOtherRoomDelegate = onDisconnectOtherRoom);
            cb->onUserEnter = fp(m_userEnterDelegate = onUserEnter);
            cb->onUserExit = fp(m_userExitDelegate = onUserExit);
            cb->onRemoteUserEnterRoom = fp(m_remoteUserEnterRoomDelegate = onRemoteUserEnterRoom);
            cb->onRemoteUserLeaveRoom = fp(m_remoteUserLeaveRoomDelegate = onRemoteUserLeaveRoom);
            cb->onUserVideoAvailable = fp(m_userVideoAvailableDelegate = onUserVideoAvailable);
            cb->onUserSubStreamAvailable = fp(m_userSubStreamAvailableDelegate = onUserSubStreamAvailable);
            cb->onUserAudioAvailable = fp(m_userAudioAvailableDelegate = onUserAudioAvailable);
            cb->onUserVoiceVolume = fp(m_userVoiceVolumeDelegate = onUserVoiceVolume);
            cb->onStatistics = fp(m_statisticsDelegate = onStatistics);
            cb->onFirstVideoFrame = fp(m_firstVideoFrameDelegate = onFirstVideoFrame);
            cb->onFirstAudioFrame = fp(m_firstAudioFrameDelegate = onFirstAudioFrame);
            cb->onSendFirstLocalVideoFrame = fp(m_sendFirstLocalVideoFrameDelegate = onSendFirstLocalVideoFrame);
            cb->onSendFirstLocalAudioFrame = fp(m_sendFirstLocalAudioFrameDelegate = onSendFirstLocalAudioFrame);
            cb->onPlayBGMBegin = fp(m_playBGMBeginDelegate = onPlayBGMBegin);
            cb->onPlayBGMProgress = fp(m_playBGMProgressDelegate = onPlayBGMProgress);
            cb->onPlayBGMComplete = fp(m_playBGMCompleteDelegate = onPlayBGMComplete);
            cb->onConnectionLost = fp(m_connectionLostDelegate = onConnectionLost);
            cb->onTryToReconnect = fp(m_tryToReconnectDelegate = onTryToReconnect);
            cb->onConnectionRecovery = fp(m_connectionRecoveryDelegate = onConnectionRecovery);
            cb->onSpeedTest = fp(m_speedTestDelegate = onSpeedTest);
            cb->onSpeedTestResult = fp(m_speedTestResultDelegate = onSpeedTestResult);
            cb->onCameraDidReady = fp(m_cameraDidReadyDelegate = onCameraDidReady);
            cb->onMicDidReady = fp(m_micDidReadyDelegate = onMicDidReady);
            cb->onDeviceChange = fp(m_deviceChangeDelegate = onDeviceChange);
            cb->onTestMicVolume = fp(m_testMicVolumeDelegate = onTestMicVolume);
            cb->onTestSpeakerVolume = fp(m_testSpeakerVolumeDelegate = onTestSpeakerVolume);
            cb->onAudioDeviceCaptureVolumeChanged = fp(m_audioDeviceCaptureVolumeChangedDelegate = onAudioDeviceCaptureVolumeChanged);
            cb->onAudioDevicePlayoutVolumeChanged = fp(m_audioDevicePlayoutVolumeChangedDelegate = onAudioDevicePlayoutVolumeChanged);
            cb->onRecvCustomCmdMsg = fp(m_recvCustomCmdMsgDelegate = onRecvCustomCmdMsg);
            cb->onMissCustomCmdMsg = fp(m_missCustomCmdMsgDelegate = onMissCustomCmdMsg);
            cb->onRecvSEIMsg = fp(m_recvSEIMsgDelegate = onRecvSEIMsg);
            cb->onStartPublishing = fp(m_startPublishingDelegate = onStartPublishing);
            cb->onStopPublishing = fp(m_stopPublishingDelegate = onStopPublishing);
            cb->onStartPublishCDNStream = fp(m_startPublishCDNStreamDelegate = onStartPublishCDNStream);
            cb->onStopPublishCDNStream = fp(m_stopPublishCDNStreamDelegate = onStopPublishCDNStream);
            cb->onSetMixTranscodingConfig = fp(m_setMixTranscodingConfigDelegate = onSetMixTranscodingConfig);
            cb->onStartPublishMediaStream = fp(m_startPublishMediaStreamDelegate = onStartPublishMediaStream);
            cb->onUpdatePublishMediaStream = fp(m_updatePublishMediaStreamDelegate = onUpdatePublishMediaStream);
            cb->onStopPublishMediaStream = fp(m_stopPublishMediaStreamDelegate = onStopPublishMediaStream);
            cb->onCdnStreamStateChanged = fp(m_cdnStreamStateChangedDelegate = onCdnStreamStateChanged);
            cb->onAudioEffectFinished = fp(m_audioEffectFinishedDelegate = onAudioEffectFinished);
            cb->onScreenCaptureCovered = fp(m_screenCaptureCoveredDelegate = onScreenCaptureCovered);
            cb->onScreenCaptureStarted = fp(m_screenCaptureStartedDelegate = onScreenCaptureStarted);
            cb->onScreenCapturePaused = fp(m_screenCapturePausedDelegate = onScreenCapturePaused);
            cb->onScreenCaptureResumed = fp(m_screenCaptureResumedDelegate = onScreenCaptureResumed);
            cb->onScreenCaptureStoped = fp(m_screenCaptureStopedDelegate = onScreenCaptureStoped);
            cb->onSnapshotComplete = fp(m_snapshotCompleteDelegate = onSnapshotComplete);
            cb->onLocalRecordBegin = fp(m_localRecordBeginDelegate = onLocalRecordBegin);
            cb->onLocalRecording = fp(m_localRecordingDelegate = onLocalRecording);
            cb->onLocalRecordComplete = fp(m_localRecordCompleteDelegate = onLocalRecordComplete);
            cb->onRemoteVideoStatusUpdated = fp(m_remoteVideoStatusUpdatedDelegate = onRemoteVideoStatusUpdated);
            // Stored before registration, so releaseNative can free the table even if registration
            // fails afterward.
            m_callbackImpl = (IntPtr)cb;
            // From here on the native side may call the handlers, possibly on its own threads,
            // which is why the handlers lock before touching shared collections.
            impl->addCallback(cb);

            // Not registered here. setLogCallback passes this table to native code only when a
            // managed log listener is set.
            liteav.ITRTCLogCallback* log = (liteav.ITRTCLogCallback*)Commondefine.z_am_new((uint)sizeof(liteav.ITRTCLogCallback));
            log->onLog = fp(m_logDelegate = onLog);
            m_logCallbackImpl = (IntPtr)log;
        }

        /// <summary>
        /// Casts m_impl again on each access, so after releaseNative it yields a null pointer
        /// rather than a stale one.
        /// </summary>
        private unsafe liteav.ITRTCCloud* impl => (liteav.ITRTCCloud*)m_impl;

        /// <summary>
        /// Returns a native-callable pointer for the delegate. The caller must keep the delegate
        /// referenced, which the constructor does through the m_...Delegate fields.
        /// </summary>
        private static IntPtr fp(Delegate handler)
        {
            return Marshal.GetFunctionPointerForDelegate(handler);
        }

        /// <summary>
        /// Destroys the native cloud (or sub cloud), which stops its callbacks, then frees the
        /// callback tables. The handler delegates stay referenced by this instance until then.
        /// </summary>
        private unsafe void releaseNative()
        {
            // Makes the method safe to run twice: a second call, from either Dispose path, returns
            // here.
            if (m_impl == IntPtr.Zero)
            {
                return;
            }
            if (is_sub_cloud)
            {
                // A sub cloud is destroyed through the shared native instance that created it, not
                // by itself.
                GlobalFunctions.getTRTCShareInstance()->destroySubCloud(impl);
            }
            else
            {
                // The shared wrapper tears down the whole native shared instance, which native sub
                // clouds were created from.
                GlobalFunctions.destroyTRTCShareInstance();
            }
            // Cleared before the tables are freed, so the early return above sees a released
            // object even if one of the frees fails.
            m_impl = IntPtr.Zero;
            Commondefine.z_am_delete((void*)m_callbackImpl);
            Commondefine.z_am_delete((void*)m_logCallbackImpl);
            m_callbackImpl = m_logCallbackImpl = IntPtr.Zero;
        }

        public static ManageLiteAV.ITRTCCloud getTRTCShareInstance()
        {
            // First check without the lock keeps the common path, an instance already built,
            // lock-free.
            if (sInstance == null)
            {
                lock(slocker)
                {
                    // Second check under the lock: two threads that both saw null above would
                    // otherwise each build a wrapper, and each would register its own callback
                    // table on the same native shared instance.
                    if (sInstance == null)
                    {
                        sInstance = new ITRTCCloud();
                    }
                }
            }
            return sInstance;
        }

        public static void destroyTRTCShareInstance()
        {
            // Taken even when no instance exists, so a destroy cannot run in between
            // getTRTCShareInstance's null check and its assignment.
            lock(slocker)
            {
                if (sInstance != null)
                {
                    // Dispose(true) runs CleanUp, which destroys the native shared instance and
                    // frees this wrapper's tables and lists.
                    sInstance.Dispose();
                    // Reset so the next getTRTCShareInstance builds a fresh wrapper, which fetches
                    // a fresh native shared instance.
                    sInstance = null;
                }
            }
        }

        /// <summary>
        /// 创建一个子房间
        /// </summary>
        public ManageLiteAV.ITRTCCloud createSubCloud()
        {
            // The new wrapper is a child of the global shared native instance, not of this
            // object's own native pointer, so calling this on a sub cloud still creates a sibling
            // of it. Each wrapper has its own listener list and callback table.
            return new ITRTCCloud(true);
        }

        /// <summary>
        /// 销毁一个子房间
        /// </summary>
        /// <param name="subCloud">子房间实例，可以通过 createSubCloud 接口获得</param>
        public void destroySubCloud(ManageLiteAV.ITRTCCloud subCloud)
        {
            // A null argument, or a wrapper whose is_sub_cloud is false such as the shared
            // instance, is ignored. The method does not check which wrapper created the sub cloud.
            if(subCloud != null && subCloud.is_sub_cloud)
            {
                subCloud.Dispose();
            }
        }

        /// <summary>
        /// 设备管理接口
        /// </summary>
        public ManageLiteAV.ITXDeviceManager getDeviceManager()
        {
            // Returns the wrapper built in the constructor, not a new one per call.
            return m_deviceManager;
        }

        /// <summary>
        /// 音效管理（短音频特效和背景音乐）
        /// </summary>
        public ManageLiteAV.ITXAudioEffectManager getAudioEffectManager()
        {
            return m_audioEffectManager;
        }

        /// <summary>
        /// 选择录屏源：窗口或者屏幕
        /// </summary>
        /// <param name="source">输入参数，窗口或者屏幕标签，从 TRTCScreenCaptureSourceInfo 列表选择</param>
        /// <param name="captureRect">输入参数，指定捕获的区域， 如果 null 为整个窗口或者屏幕</param>
        /// <param name="captureMouse">输入参数，是否捕获鼠标，true：捕获；false：不捕获</param>
        /// <param name="highlightWindow">输入参数，是否高亮正在共享的窗口，仅共享窗口时有效</param>
        [Obsolete(@"use selectScreenCaptureTarget(TRTCScreenCaptureSourceInfo,RECT,TRTCScreenCaptureProperty) instead")]
        public void selectScreenCaptureTarget(ref TRTCScreenCaptureSourceInfo source, ref RECT captureRect,[MarshalAs(UnmanagedType.U1)] bool captureMouse,[MarshalAs(UnmanagedType.U1)] bool highlightWindow)
        {
        }

        public string getSDKVersion()
        {
            // ptr2str copies the native version string into a managed string before returning.
            unsafe { return CUtil.StrFunc.ptr2str(impl->getSDKVersion()); }
        }

        public void addCallback(ITRTCCloudCallback callback)
        {
            lock (m_cb_locker)
            {
                // Duplicates are skipped, so a listener added twice still gets each event once. A
                // null listener can be added once, and the handlers skip null entries when they
                // dispatch. After disposal the list is null and the call does nothing.
                if (m_callbacks != null && !m_callbacks.Contains(callback))
                {
                    m_callbacks.Add(callback);
                }
            }
        }

        public void removeCallback(ITRTCCloudCallback callback)
        {
            lock (m_cb_locker)
            {
                if (m_callbacks != null)
                {
                    // List.Remove drops the first match and ignores a missing listener. Because
                    // addCallback keeps out duplicates, one call fully unsubscribes. A dispatch
                    // already running on its snapshot may still deliver the current event to the
                    // removed listener.
                    m_callbacks.Remove(callback);
                }
            }
        }

        public unsafe void setLogCallback(ITRTCLogCallback callback)
        {
            // The field is set before the native table is attached, so a log line that arrives
            // right after attachment finds the listener.
            m_logCallback = callback;
            // A null listener detaches the native log table entirely, so native code stops calling
            // onLog. Any non-null listener attaches the single table built in the constructor.
            impl->setLogCallback(callback != null ? (liteav.ITRTCLogCallback*)m_logCallbackImpl : null);
        }

        /// <summary>
        /// These one-line methods cast managed enums to native enums by numeric value, so each
        /// managed enum must keep the same numbers as its native counterpart.
        /// </summary>
        public unsafe void setConsoleEnabled([MarshalAs(UnmanagedType.U1)] bool enabled) { impl->setConsoleEnabled(enabled); }
        public unsafe void setLogLevel(TRTCLogLevel level) { impl->setLogLevel((liteav.TRTCLogLevel)level); }

        public unsafe void enterRoom(ref TRTCParams @params, TRTCAppScene scene)
        {
            // Lives on the stack for the length of the call; cliToCpp fills it, and it points at
            // native string copies until releaseCpp runs.
            liteav.TRTCParams param;
            impl->enterRoom(cliToCpp(ref @params, &param), (liteav.TRTCAppScene)scene);
            // Frees the five native strings cliToCpp made, right after enterRoom returns.
            releaseCpp(&param);
        }

        public unsafe void exitRoom() { impl->exitRoom(); }

        public unsafe void setVideoEncoderParam(ref TRTCVideoEncParam param)
        {
            // This struct holds no pointers, so unlike enterRoom there is nothing to release after
            // the call.
            liteav.TRTCVideoEncParam native;
            impl->setVideoEncoderParam(cliToCpp(ref param, &native));
        }

        public unsafe void setNetworkQosParam(ref TRTCNetworkQosParam param)
        {
            liteav.TRTCNetworkQosParam native;
            // Only these two fields of the native struct are assigned before its address is passed
            // on.
            native.preference = (liteav.TRTCVideoQosPreference)param.preference;
            native.controlMode = (liteav.TRTCQosControlMode)param.controlMode;
            impl->setNetworkQosParam(&native);
        }

        public unsafe void enableSmallVideoStream([MarshalAs(UnmanagedType.U1)] bool enable, ref TRTCVideoEncParam smallVideoEncParam)
        {
            liteav.TRTCVideoEncParam native;
            // Reuses the same conversion as setVideoEncoderParam; the flag goes through as a
            // one-byte bool.
            impl->enableSmallVideoStream(enable, cliToCpp(ref smallVideoEncParam, &native));
        }

        public unsafe void setLocalViewFillMode(TRTCVideoFillMode mode) { impl->setLocalViewFillMode((liteav.TRTCVideoFillMode)mode); }
        public unsafe void setLocalViewMirror([MarshalAs(UnmanagedType.U1)] bool mirror) { impl->setLocalViewMirror(mirror); }
        public unsafe void setLocalViewRotation(TRTCVideoRotation rotation) { impl->setLocalViewRotation((liteav.TRTCVideoRotation)rotation); }
        public unsafe void setVideoEncoderMirror([MarshalAs(UnmanagedType.U1)] bool mirror) { impl->setVideoEncoderMirror(mirror); }
        public unsafe void setBeautyStyle(TRTCBeautyStyle style, uint beauty, uint white, uint ruddiness) { impl->setBeautyStyle((liteav.TRTCBeautyStyle)style, beauty, white, ruddiness); }
        public unsafe void setPriorRemoteVideoStreamType(TRTCVideoStreamType type) { impl->setPriorRemoteVideoStreamType((liteav.TRTCVideoStreamType)type); }
        public unsafe void startLocalAudio() { impl->startLocalAudio(); }
        public unsafe void stopLocalAudio() { impl->stopLocalAudio(); }
        /// <summary>
        /// The window handle is passed to native code unchanged.
        /// </summary>
        public unsafe void startLocalPreview(IntPtr rendHwnd) { impl->startLocalPreview(rendHwnd); }
        public unsafe void stopLocalPreview() { impl->stopLocalPreview(); }
        public unsafe void muteLocalAudio([MarshalAs(UnmanagedType.U1)] bool mute) { impl->muteLocalAudio(mute); }
        public unsafe void muteLocalVideo([MarshalAs(UnmanagedType.U1)] bool mute) { impl->muteLocalVideo(mute); }
        public unsafe void stopAllRemoteView() { impl->stopAllRemoteView(); }

        public unsafe void startRemoteView(string userId, IntPtr rendHwnd)
        {
            // Each user id becomes a native string that lives only for this call and is freed with
            // z_am_delete_array right after. The other string-taking methods below follow the same
            // pattern.
            sbyte* id = CUtil.StrFunc.str2ptr(userId);
            impl->startRemoteView(id, rendHwnd);
            Commondefine.z_am_delete_array(id);
        }

        public unsafe void stopRemoteView(string userId)
        {
            sbyte* id = CUtil.StrFunc.str2ptr(userId);
            impl->stopRemoteView(id);
            Commondefine.z_am_delete_array(id);
        }

        public unsafe void setRemoteViewFillMode(string userId, TRTCVideoFillMode mode)
        {
            sbyte* id = CUtil.StrFunc.str2ptr(userId);
            impl->setRemoteViewFillMode(id, (liteav.TRTCVideoFillMode)mode);
            Commondefine.z_am_delete_array(id);
        }

        /// <summary>
        /// These forwarders differ only in the device type they pass, which picks the native list
        /// or device the helpers below work on.
        /// </summary>
        public ITRTCDeviceCollection getCameraDevicesList() { return getDevicesList(liteav.TXMediaDeviceType.TXMediaDeviceTypeCamera); }
        public ITRTCDeviceCollection getMicDevicesList() { return getDevicesList(liteav.TXMediaDeviceType.TXMediaDeviceTypeMic); }
        public ITRTCDeviceCollection getSpeakerDevicesList() { return getDevicesList(liteav.TXMediaDeviceType.TXMediaDeviceTypeSpeaker); }
        public ITRTCDeviceInfo getCurrentCameraDevice() { return getCurrentDevice(liteav.TXMediaDeviceType.TXMediaDeviceTypeCamera); }
        public ITRTCDeviceInfo getCurrentMicDevice() { return getCurrentDevice(liteav.TXMediaDeviceType.TXMediaDeviceTypeMic); }
        public ITRTCDeviceInfo getCurrentSpeakerDevice() { return getCurrentDevice(liteav.TXMediaDeviceType.TXMediaDeviceTypeSpeaker); }
        public void setCurrentCameraDevice(string deviceId) { setCurrentDevice(liteav.TXMediaDeviceType.TXMediaDeviceTypeCamera, deviceId); }
        public void setCurrentMicDevice(string micId) { setCurrentDevice(liteav.TXMediaDeviceType.TXMediaDeviceTypeMic, micId); }
        public void setCurrentSpeakerDevice(string speakerId) { setCurrentDevice(liteav.TXMediaDeviceType.TXMediaDeviceTypeSpeaker, speakerId); }
        /// <summary>
        /// The volume and test methods go straight to impl's native device manager each time, not
        /// through the m_deviceManager wrapper.
        /// </summary>
        public unsafe uint getCurrentMicDeviceVolume() { return impl->getDeviceManager()->getCurrentDeviceVolume(liteav.TXMediaDeviceType.TXMediaDeviceTypeMic); }
        public unsafe uint getCurrentSpeakerVolume() { return impl->getDeviceManager()->getCurrentDeviceVolume(liteav.TXMediaDeviceType.TXMediaDeviceTypeSpeaker); }
        public unsafe void setCurrentMicDeviceVolume(uint volume) { impl->getDeviceManager()->setCurrentDeviceVolume(liteav.TXMediaDeviceType.TXMediaDeviceTypeMic, volume); }
        public unsafe void setCurrentSpeakerVolume(uint volume) { impl->getDeviceManager()->setCurrentDeviceVolume(liteav.TXMediaDeviceType.TXMediaDeviceTypeSpeaker, volume); }
        public unsafe void startMicDeviceTest(uint interval) { impl->getDeviceManager()->startMicDeviceTest(interval); }
        public unsafe void stopMicDeviceTest() { impl->getDeviceManager()->stopMicDeviceTest(); }
        public unsafe void stopSpeakerDeviceTest() { impl->getDeviceManager()->stopSpeakerDeviceTest(); }

        public unsafe void startSpeakerDeviceTest(string testAudioFilePath)
        {
            // The file path is copied to a native string for this call only and freed after it
            // returns.
            sbyte* path = CUtil.StrFunc.str2ptr(testAudioFilePath);
            impl->getDeviceManager()->startSpeakerDeviceTest(path);
            Commondefine.z_am_delete_array(path);
        }

        private unsafe ITRTCDeviceCollection getDevicesList(liteav.TXMediaDeviceType type)
        {
            // Each call builds a new TRTCDeviceCollectionImpl around whatever collection the
            // native device manager returns, so two calls give two separate wrappers.
            TRTCDeviceCollectionImpl list = new TRTCDeviceCollectionImpl();
            list.setDeviceCollection(impl->getDeviceManager()->getDevicesList(type));
            return list;
        }

        private unsafe ITRTCDeviceInfo getCurrentDevice(liteav.TXMediaDeviceType type)
        {
            // Same pattern for a single device: a new TRTCDeviceInfoImpl on every call.
            TRTCDeviceInfoImpl info = new TRTCDeviceInfoImpl();
            info.setDeviceInfo(impl->getDeviceManager()->getCurrentDevice(type));
            return info;
        }

        private unsafe void setCurrentDevice(liteav.TXMediaDeviceType type, string deviceId)
        {
            // The id is converted, passed, and freed within this call.
            sbyte* id = CUtil.StrFunc.str2ptr(deviceId);
            impl->getDeviceManager()->setCurrentDevice(type, id);
            Commondefine.z_am_delete_array(id);
        }

        //////////////////////////////////////////////////////////////////////////
        //
        //  回调接口
        //
        //////////////////////////////////////////////////////////////////////////

        unsafe private void onError(global::TXLiteAVError errCode, sbyte* errMsg, void* arg)
        {
            // Every event handler has this shape: take a snapshot, do nothing when it is null (no
            // listeners, or already disposed), then call each non-null entry. Iterating the copy
            // lets listeners add or remove listeners while the loop runs, and no lock is held
            // while listener code runs.
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // ptr2str runs once per listener, so each listener gets its own converted
                        // string. The native arg pointer is passed on untouched as an IntPtr.
                        tmp[i].onError((TXLiteAVError)errCode, CUtil.StrFunc.ptr2str(errMsg), new IntPtr(arg));
                    }
                }
            }
        }

        unsafe private void onWarning(global::TXLiteAVWarning warningCode, sbyte* warningMsg, void* arg)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // Same shape as onError, with the warning code cast to the managed enum.
                        tmp[i].onWarning((TXLiteAVWarning)warningCode, CUtil.StrFunc.ptr2str(warningMsg), new IntPtr(arg));
                    }
                }
            }
        }

        unsafe private void onEnterRoom(int result)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The result value is passed through unchanged.
                        tmp[i].onEnterRoom(result);
                    }
                }
            }
        }

        unsafe private void onExitRoom(int reason)
        {
            // 退出房间时清理掉剩余的数据
            if (m_video_frame_cache != null)
            {
                lock (m_video_frame_cache)
                {
                    // Clear drops every entry, the fixed keys "local", "mix" and "processed"
                    // included, so the first frame after a later room entry allocates new buffers.
                    m_video_frame_cache.Clear();
                }
            }
            if (m_audio_frame_cache != null)
            {
                lock (m_audio_frame_cache)
                {
                    m_audio_frame_cache.Clear();
                }
            }
            // The caches are cleared before listeners hear about the exit, so a listener reacting
            // to the exit sees no frames left from the old room.
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onExitRoom(reason);
                    }
                }
            }
        }

        unsafe private void onSwitchRole(global::TXLiteAVError errCode, sbyte* errMsg)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The native error code is cast to the managed enum and the message is
                        // copied before each listener call.
                        tmp[i].onSwitchRole((TXLiteAVError)errCode, CUtil.StrFunc.ptr2str(errMsg));
                    }
                }
            }
        }

        unsafe private void onConnectOtherRoom(sbyte* userId, global::TXLiteAVError errCode, sbyte* errMsg)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // Both native strings are converted again for every listener.
                        tmp[i].onConnectOtherRoom(CUtil.StrFunc.ptr2str(userId), (TXLiteAVError)errCode, CUtil.StrFunc.ptr2str(errMsg));
                    }
                }
            }
        }

        unsafe private void onDisconnectOtherRoom(global::TXLiteAVError errCode, sbyte* errMsg)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onDisconnectOtherRoom((TXLiteAVError)errCode, CUtil.StrFunc.ptr2str(errMsg));
                    }
                }
            }
        }

        unsafe private void onSwitchRoom(global::TXLiteAVError errCode, sbyte* errMsg)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // Same conversion as onSwitchRole.
                        tmp[i].onSwitchRoom((TXLiteAVError)errCode, CUtil.StrFunc.ptr2str(errMsg));
                    }
                }
            }
        }

        unsafe private void onUserEnter(sbyte* userId)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The user id is copied into a new managed string for every listener.
                        tmp[i].onUserEnter(CUtil.StrFunc.ptr2str(userId));
                    }
                }
            }
        }

        unsafe private void onUserExit(sbyte* userId, int reason)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The reason value is passed through unchanged.
                        tmp[i].onUserExit(CUtil.StrFunc.ptr2str(userId), reason);
                    }
                }
            }
        }

        unsafe private void onRemoteUserEnterRoom(sbyte* userId)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onRemoteUserEnterRoom(CUtil.StrFunc.ptr2str(userId));
                    }
                }
            }
        }

        unsafe private void onRemoteUserLeaveRoom(sbyte* userId, int reason)
        {
            string id = CUtil.StrFunc.ptr2str(userId);
            // 因为 onRemoteUserLeaveRoom 回调可能会在销毁 TRTCCloud 时异步地到达，此时调用者可能已经没有调用 stopRemoteView 了
            // 而我们为了 getCurrentFrame 能够输出免费的 Frame，可能为每个主播保存了一份图像。所以，我们需要特别清理界面
            if (m_video_frame_cache != null)
            {
                lock (m_video_frame_cache)
                {
                    // Video keys join the user id with the enum member name; for user "u1" the two
                    // removed keys are "u1TRTCVideoStreamTypeBig" and "u1TRTCVideoStreamTypeSub".
                    // Remove ignores keys that are not present.
                    string big = id + TRTCVideoStreamType.TRTCVideoStreamTypeBig.ToString();
                    m_video_frame_cache.Remove(big);
                    string sub = id + TRTCVideoStreamType.TRTCVideoStreamTypeSub.ToString();
                    m_video_frame_cache.Remove(sub);
                }
            }
            if (m_audio_frame_cache != null)
            {
                lock (m_audio_frame_cache)
                {
                    // Audio entries use the bare user id, the same key onPlayAudioFrame adds, so
                    // this releases that user's reusable buffer.
                    m_audio_frame_cache.Remove(id);
                }
            }

            // callback
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The cache entries are already gone by the time listeners are told the
                        // user left.
                        tmp[i].onRemoteUserLeaveRoom(CUtil.StrFunc.ptr2str(userId), reason);
                    }
                }
            }
        }

        unsafe private void onUserVideoAvailable(sbyte* userId, [MarshalAs(UnmanagedType.U1)] bool available)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The available flag arrives as a one-byte bool, matching the MarshalAs on
                        // the delegate.
                        tmp[i].onUserVideoAvailable(CUtil.StrFunc.ptr2str(userId), available);
                    }
                }
            }
        }

        unsafe private void onUserSubStreamAvailable(sbyte* userId, [MarshalAs(UnmanagedType.U1)] bool available)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onUserSubStreamAvailable(CUtil.StrFunc.ptr2str(userId), available);
                    }
                }
            }
        }

        unsafe private void onUserAudioAvailable(sbyte* userId, [MarshalAs(UnmanagedType.U1)] bool available)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onUserAudioAvailable(CUtil.StrFunc.ptr2str(userId), available);
                    }
                }
            }
        }

        unsafe private void onUserVoiceVolume(liteav.TRTCVolumeInfo* userVolumes, uint userVolumesCount, uint totalVolume)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                TRTCVolumeInfo[] infoArray;
                // userVolumesCount is a uint, so this branch runs only when it is 0. Listeners
                // then get an empty array rather than null.
                if (userVolumesCount <= 0)
                {
                    infoArray = new TRTCVolumeInfo[0];
                }
                else
                {
                    infoArray = new TRTCVolumeInfo[userVolumesCount];
                    // Reads exactly userVolumesCount entries by advancing the native pointer one
                    // struct at a time. With a count of 3 it reads entries 0, 1 and 2, and
                    // infoArray has length 3.
                    for (uint i = 0; i < userVolumesCount; ++i)
                    {
                        TRTCVolumeInfo info = new TRTCVolumeInfo();
                        // The id is copied into a managed string, so infoArray stays usable after
                        // the native call returns.
                        info.userId = CUtil.StrFunc.ptr2str(userVolumes->userId);
                        info.volume = userVolumes->volume;
                        infoArray[i] = info;
                        userVolumes++;
                    }
                }

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // Every listener receives the same array instance, so changes made by one
                        // listener are seen by the ones after it.
                        tmp[i].onUserVoiceVolume(infoArray, userVolumesCount, totalVolume);
                    }
                }
            }
        }

        unsafe private void onStatistics(liteav.TRTCStatistics* statis)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                // Built once and shared by all listeners. Its arrays are filled by copying, so
                // nothing in it points back into native memory.
                TRTCStatistics obj = new TRTCStatistics();
                obj.upLoss = statis->upLoss;
                obj.downLoss = statis->downLoss;
                obj.appCpu = statis->appCpu;
                obj.systemCpu = statis->systemCpu;
                obj.rtt = statis->rtt;
                obj.receivedBytes = statis->receivedBytes;
                obj.sentBytes = statis->sentBytes;

                obj.localStatisticsArraySize = statis->localStatisticsArraySize;
                // A size of zero gives an empty array rather than null.
                if (statis->localStatisticsArraySize <= 0)
                {
                    obj.localStatisticsArray = new TRTCLocalStatistics[0];
                }
                else
                {
                    obj.localStatisticsArray = new TRTCLocalStatistics[statis->localStatisticsArraySize];
                    liteav.TRTCLocalStatistics* localStats = statis->localStatisticsArray;
                    // Walks the native array by pointer increments, reading as many entries as the
                    // native size field reports.
                    for (uint i = 0; i < statis->localStatisticsArraySize; ++i)
                    {
                        TRTCLocalStatistics info = new TRTCLocalStatistics();
                        info.audioBitrate = localStats->audioBitrate;
                        info.audioSampleRate = localStats->audioSampleRate;
                        info.frameRate = localStats->frameRate;
                        info.height = localStats->height;
                        // Stream type is cast by numeric value into the managed enum.
                        info.streamType = (TRTCVideoStreamType)(localStats->streamType);
                        info.videoBitrate = localStats->videoBitrate;
                        info.width = localStats->width;
                        obj.localStatisticsArray[i] = info;
                        localStats++;
                    }
                }

                obj.remoteStatisticsArraySize = statis->remoteStatisticsArraySize;
                if (statis->remoteStatisticsArraySize <= 0)
                {
                    // Same empty-array rule as the local statistics.
                    obj.remoteStatisticsArray = new TRTCRemoteStatistics[0];
                }
                else
                {
                    obj.remoteStatisticsArray = new TRTCRemoteStatistics[statis->remoteStatisticsArraySize];
                    liteav.TRTCRemoteStatistics* remoteStats = statis->remoteStatisticsArray;
                    for (uint i = 0; i < statis->remoteStatisticsArraySize; ++i)
                    {
                        TRTCRemoteStatistics info = new TRTCRemoteStatistics();
                        // Each remote entry's user id is copied into a managed string.
                        info.userId = CUtil.StrFunc.ptr2str(remoteStats->userId);
                        info.finalLoss = remoteStats->finalLoss;
                        info.audioBitrate = remoteStats->audioBitrate;
                        info.audioSampleRate = remoteStats->audioSampleRate;
                        info.frameRate = remoteStats->frameRate;
                        info.height = remoteStats->height;
                        info.streamType = (TRTCVideoStreamType)(remoteStats->streamType);
                        info.videoBitrate = remoteStats->videoBitrate;
                        info.width = remoteStats->width;
                        obj.remoteStatisticsArray[i] = info;
                        remoteStats++;
                    }
                }

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onStatistics(obj);
                    }
                }
            }
        }

        unsafe private void onFirstVideoFrame(sbyte* userId, liteav.TRTCVideoStreamType streamType, int width, int height)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onFirstVideoFrame(CUtil.StrFunc.ptr2str(userId), (TRTCVideoStreamType)streamType, width, height);
                    }
                }
            }
        }

        unsafe private void onFirstAudioFrame(sbyte* userId)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onFirstAudioFrame(CUtil.StrFunc.ptr2str(userId));
                    }
                }
            }
        }

        unsafe private void onSendFirstLocalVideoFrame(liteav.TRTCVideoStreamType streamType)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onSendFirstLocalVideoFrame((TRTCVideoStreamType)streamType);
                    }
                }
            }
        }

        unsafe private void onSendFirstLocalAudioFrame()
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onSendFirstLocalAudioFrame();
                    }
                }
            }
        }

        unsafe private void onPlayBGMBegin(global::TXLiteAVError errCode)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onPlayBGMBegin((TXLiteAVError)errCode);
                    }
                }
            }
        }

        unsafe private void onPlayBGMProgress(uint progressMS, uint durationMS)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onPlayBGMProgress(progressMS, durationMS);
                    }
                }
            }
        }

        unsafe private void onPlayBGMComplete(global::TXLiteAVError errCode)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onPlayBGMComplete((TXLiteAVError)errCode);
                    }
                }
            }
        }

        unsafe private void onConnectionLost()
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onConnectionLost();
                    }
                }
            }
        }

        unsafe private void onTryToReconnect()
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onTryToReconnect();
                    }
                }
            }
        }

        unsafe private void onConnectionRecovery()
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onConnectionRecovery();
                    }
                }
            }
        }

        unsafe private void onSpeedTest(liteav.TRTCSpeedTestResult* currentResult, uint finishedCount, uint totalCount)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            // Unlike the other handlers this also tests Count; when it fails the native result is
            // not read at all.
            if(tmp != null && tmp.Count != 0)
            {
                TRTCSpeedTestResult obj = new TRTCSpeedTestResult();
                // The native success field is an integer; any non-zero value, 1 for example,
                // becomes true.
                obj.success = (currentResult->success) != 0;
                obj.downLostRate = currentResult->downLostRate;
                obj.ip = CUtil.StrFunc.ptr2str(currentResult->ip);
                obj.errMsg = CUtil.StrFunc.ptr2str(currentResult->errMsg);
                obj.quality = (TRTCQuality)(currentResult->quality);
                obj.rtt = currentResult->rtt;
                obj.upLostRate = currentResult->upLostRate;
                obj.availableUpBandwidth = currentResult->availableUpBandwidth;
                obj.availableDownBandwidth = currentResult->availableDownBandwidth;

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onSpeedTest(obj, finishedCount, totalCount);
                    }
                }
            }
        }

        unsafe private void onSpeedTestResult(liteav.TRTCSpeedTestResult* result)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                TRTCSpeedTestResult obj = new TRTCSpeedTestResult();
                // Same field-by-field copy as onSpeedTest, for the final result.
                obj.success = (result->success) != 0;
                obj.downLostRate = result->downLostRate;
                obj.ip = CUtil.StrFunc.ptr2str(result->ip);
                obj.errMsg = CUtil.StrFunc.ptr2str(result->errMsg);
                obj.quality = (TRTCQuality)(result->quality);
                obj.rtt = result->rtt;
                obj.upLostRate = result->upLostRate;
                obj.availableUpBandwidth = result->availableUpBandwidth;
                obj.availableDownBandwidth = result->availableDownBandwidth;

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The one converted object is shared by all listeners.
                        tmp[i].onSpeedTestResult(obj);
                    }
                }
            }
        }

        unsafe private void onCameraDidReady()
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onCameraDidReady();
                    }
                }
            }
        }

        unsafe private void onMicDidReady()
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onMicDidReady();
                    }
                }
            }
        }

        unsafe private void onDeviceChange(sbyte* deviceId, liteav.TXMediaDeviceType type, liteav.TXMediaDeviceState state)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // Both native enums are cast by numeric value; the device state goes into
                        // TRTCDeviceState.
                        tmp[i].onDeviceChange(CUtil.StrFunc.ptr2str(deviceId), (TXMediaDeviceType)type, (TRTCDeviceState)state);
                    }
                }
            }
        }

        unsafe private void onTestMicVolume(uint volume)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The volume value is passed through unchanged.
                        tmp[i].onTestMicVolume(volume);
                    }
                }
            }
        }

        unsafe private void onTestSpeakerVolume(uint volume)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onTestSpeakerVolume(volume);
                    }
                }
            }
        }

        unsafe private void onAudioDeviceCaptureVolumeChanged(uint volume, [MarshalAs(UnmanagedType.U1)] bool muted)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The muted flag arrives as a one-byte bool.
                        tmp[i].onAudioDeviceCaptureVolumeChanged(volume, muted);
                    }
                }
            }
        }

        unsafe private void onAudioDevicePlayoutVolumeChanged(uint volume, [MarshalAs(UnmanagedType.U1)] bool muted)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onAudioDevicePlayoutVolumeChanged(volume, muted);
                    }
                }
            }
        }

        unsafe private void onRecvCustomCmdMsg(sbyte* userId, int cmdId, uint seq, byte* msg, uint msgSize)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                byte[] data;
                // msgSize is a uint, so this branch runs only when it is 0 and listeners then get
                // an empty array.
                if (msgSize <= 0)
                    data = new byte[0];
                else
                {
                    data = new byte[msgSize];
                    // Copies byte by byte into a managed array, so listeners keep the data after
                    // the native buffer is gone; a 5-byte message gives a 5-element array.
                    for (uint i = 0; i < msgSize; ++i)
                        data[i] = msg[i];
                }

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // Every listener receives the same byte array instance.
                        tmp[i].onRecvCustomCmdMsg(CUtil.StrFunc.ptr2str(userId), cmdId, seq, data, msgSize);
                    }
                }
            }
        }

        unsafe private void onMissCustomCmdMsg(sbyte* userId, int cmdId, int errCode, int missed)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onMissCustomCmdMsg(CUtil.StrFunc.ptr2str(userId), cmdId, errCode, missed);
                    }
                }
            }
        }

        unsafe private void onRecvSEIMsg(sbyte* userId, byte* message, uint msgSize)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                byte[] data;
                // Same copy rules as onRecvCustomCmdMsg: empty array for 0, otherwise one managed
                // byte per native byte.
                if (msgSize <= 0)
                    data = new byte[0];
                else
                {
                    data = new byte[msgSize];
                    for (uint i = 0; i < msgSize; ++i)
                        data[i] = message[i];
                }

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onRecvSEIMsg(CUtil.StrFunc.ptr2str(userId), data, msgSize);
                    }
                }
            }
        }

        unsafe private void onStartPublishing(int errCode, sbyte* errMsg)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The integer error code goes through unchanged, not cast to an enum.
                        tmp[i].onStartPublishing(errCode, CUtil.StrFunc.ptr2str(errMsg));
                    }
                }
            }
        }

        unsafe private void onStopPublishing(int errCode, sbyte* errMsg)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onStopPublishing(errCode, CUtil.StrFunc.ptr2str(errMsg));
                    }
                }
            }
        }

        unsafe private void onStartPublishCDNStream(int errCode, sbyte* errMsg)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onStartPublishCDNStream(errCode, CUtil.StrFunc.ptr2str(errMsg));
                    }
                }
            }
        }

        unsafe private void onStopPublishCDNStream(int errCode, sbyte* errMsg)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onStopPublishCDNStream(errCode, CUtil.StrFunc.ptr2str(errMsg));
                    }
                }
            }
        }

        unsafe private void onSetMixTranscodingConfig(int errCode, sbyte* errMsg)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onSetMixTranscodingConfig(errCode, CUtil.StrFunc.ptr2str(errMsg));
                    }
                }
            }
        }

        unsafe private void onStartPublishMediaStream(sbyte* taskId, int code, sbyte* message, void* extraInfo)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // taskId and message are converted for each listener; extraInfo goes on as
                        // a raw IntPtr.
                        tmp[i].onStartPublishMediaStream(CUtil.StrFunc.ptr2str(taskId), code, CUtil.StrFunc.ptr2str(message), new IntPtr(extraInfo));
                    }
                }
            }
        }

        unsafe private void onUpdatePublishMediaStream(sbyte* taskId, int code, sbyte* message, void* extraInfo)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onUpdatePublishMediaStream(CUtil.StrFunc.ptr2str(taskId), code, CUtil.StrFunc.ptr2str(message), new IntPtr(extraInfo));
                    }
                }
            }
        }

        unsafe private void onStopPublishMediaStream(sbyte* taskId, int code, sbyte* message, void* extraInfo)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onStopPublishMediaStream(CUtil.StrFunc.ptr2str(taskId), code, CUtil.StrFunc.ptr2str(message), new IntPtr(extraInfo));
                    }
                }
            }
        }

        unsafe private void onCdnStreamStateChanged(sbyte* cdnUrl, int status, int code, sbyte* msg, void* extraInfo)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The CDN address and message are converted per listener; status and code
                        // go through as plain integers.
                        tmp[i].onCdnStreamStateChanged(CUtil.StrFunc.ptr2str(cdnUrl), status, code, CUtil.StrFunc.ptr2str(msg), new IntPtr(extraInfo));
                    }
                }
            }
        }

        unsafe private void onAudioEffectFinished(int effectId, int code)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // Effect id and code are passed through unchanged.
                        tmp[i].onAudioEffectFinished(effectId, code);
                    }
                }
            }
        }

        unsafe private void onScreenCaptureCovered()
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onScreenCaptureCovered();
                    }
                }
            }
        }

        unsafe private void onScreenCaptureStarted()
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onScreenCaptureStarted();
                    }
                }
            }
        }

        unsafe private void onScreenCapturePaused(int reason)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        // The reason value is passed through unchanged, as in the resumed and
                        // stopped handlers below.
                        tmp[i].onScreenCapturePaused(reason);
                    }
                }
            }
        }

        unsafe private void onScreenCaptureResumed(int reason)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onScreenCaptureResumed(reason);
                    }
                }
            }
        }

        unsafe private void onScreenCaptureStoped(int reason)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if (tmp != null)
            {
                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onScreenCaptureStoped(reason);
                    }
                }
            }
        }

        unsafe private void onSnapshotComplete(sbyte* userId, liteav.TRTCVideoStreamType type, sbyte* data, uint length, uint width, uint height, liteav.TRTCVideoPixelFormat format)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if(tmp != null)
            {
                string id = CUtil.StrFunc.ptr2str(userId);
                // A length of 0 gives an empty array; otherwise it has exactly length bytes.
                byte[] imgdata = new byte[length];
                IntPtr ptr = new System.IntPtr(data);
                // The image bytes are copied into managed memory once, and the same array goes to
                // every listener.
                Marshal.Copy(ptr, imgdata, 0, (int)(length));

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onSnapshotComplete(id, (TRTCVideoStreamType)type, imgdata, length, width, height, (TRTCVideoPixelFormat)format);
                    }
                }
            }
        }

        unsafe private void onRemoteVideoStatusUpdated(sbyte* userId, liteav.TRTCVideoStreamType streamType, liteav.TRTCAVStatusType status, liteav.TRTCAVStatusChangeReason reason, void* extrainfo)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if(tmp != null)
            {
                // Converted once and shared by all listeners, unlike most handlers above, which
                // convert per call.
                string id = CUtil.StrFunc.ptr2str(userId);

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (null != tmp[i])
                    {
                        tmp[i].onRemoteVideoStatusUpdated(id, (TRTCVideoStreamType)streamType, (TRTCAVStatusType)status, (TRTCAVStatusChangeReason)reason, new IntPtr(extrainfo));
                    }
                }
            }
        }

        unsafe private void onLocalRecordBegin(int errCode, sbyte* storagePath)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if(tmp != null)
            {
                // The storage path is converted once before the loop, as in the two recording
                // handlers below.
                string path = CUtil.StrFunc.ptr2str(storagePath);

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onLocalRecordBegin(errCode, path);
                    }
                }
            }
        }

        unsafe private void onLocalRecording(int duration, sbyte* storagePath)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if(tmp != null)
            {
                string path = CUtil.StrFunc.ptr2str(storagePath);

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onLocalRecording(duration, path);
                    }
                }
            }
        }

        unsafe private void onLocalRecordComplete(int errCode, sbyte* storagePath)
        {
            List<ITRTCCloudCallback> tmp = copyTRTCCallbackList();
            if(tmp != null)
            {
                string path = CUtil.StrFunc.ptr2str(storagePath);

                int size = tmp.Count;
                for (int i = 0; i < size; ++i)
                {
                    if (tmp[i] != null)
                    {
                        tmp[i].onLocalRecordComplete(errCode, path);
                    }
                }
            }
        }

        // trtc rawdata callback
        unsafe private void onCapturedRawAudioFrame(liteav.TRTCAudioFrame* frame)
        {
            // Without a raw audio listener the frame is dropped before any cache lookup or copy.
            if (null != m_audioFrameCallback)
            {
                TRTCAudioFrame info = null;

                // 持续播放同一个用户声音，保持缓冲，避免反复申请内存；
                // 如果 缓存中没有 或者 声音格式变化就 加入、更新到缓存中；
                string user_id = "local";
                if(m_audio_frame_cache != null)
                {
                    lock(m_audio_frame_cache)
                    {
                        // Reuse rule: when channel, length and sample rate all match the cached
                        // frame, its byte array is refilled. For example, a cached frame of 2
                        // channels, 48000 Hz and 1920 bytes is reused for another identical frame;
                        // a 960-byte frame replaces it with a new 960-byte buffer.
                        if (m_audio_frame_cache.TryGetValue(user_id, out info))
                        {
                            if (info.data == null || (info.channel != frame->channel || info.length != frame->length || info.sampleRate != frame->sampleRate))
                            {
                                info.channel = frame->channel;
                                info.length = frame->length;
                                info.sampleRate = frame->sampleRate;
                                info.data = new byte[frame->length];
                            }
                        }
                        else
                        {
                            info = new TRTCAudioFrame();
                            info.channel = frame->channel;
                            info.length = frame->length;
                            info.sampleRate = frame->sampleRate;
                            info.data = new byte[frame->length];
                            // Created once per key and kept until a room exit, a remote user
                            // leaving, or CleanUp removes it.
                            m_audio_frame_cache.Add(user_id, info);
                        }
                    }
                }

                IntPtr buff = new System.IntPtr(frame->buffer);
                // The copy runs outside the lock into the buffer the listener received last time,
                // so a listener that keeps info.data sees it overwritten by the next frame.
                Marshal.Copy(buff, info.data, 0, (int)(frame->length));
                info.audioFormat = (TRTCAudioFrameFormat)(frame->audioFormat);
                // Format and timestamp are refreshed on every frame, whether or not the buffer was
                // reused.
                info.timestamp = frame->timestamp;

                m_audioFrameCallback.onCapturedRawAudioFrame(info);
            }
        }

        unsafe private void onPlayAudioFrame(liteav.TRTCAudioFrame* frame, sbyte* userId)
        {
            if (null != m_audioFrameCallback)
            {
                TRTCAudioFrame info = null;

                // 持续播放同一个用户声音，保持缓冲，避免反复申请内存；
                // 如果 缓存中没有 或者 声音格式变化就 加入、更新到缓存中；
                string user_id = CUtil.StrFunc.ptr2str(userId);
                if (m_audio_frame_cache != null)
                {
                    lock(m_audio_frame_cache)
                    {
                        if (m_audio_frame_cache.TryGetValue(user_id, out info))
                        {
                            if (info.data == null || (info.channel != frame->channel || info.length != frame->length || info.sampleRate != frame->sampleRate))
                            {
                                info.channel = frame->channel;
                                info.length = frame->length;
                                info.sampleRate = frame->sampleRate;
                                info.data = new byte[frame->length];
                            }
                        }
                        else
                        {
                            info = new TRTCAudioFrame();
                            info.channel = frame->channel;
                            info.length = frame->length;
                            info.sampleRate = frame->sampleRate;
                            info.data = new byte[frame->length];
                            m_audio_frame_cache.Add(user_id, info);
                        }
                    }
                }

                IntPtr buff = new System.IntPtr(frame->buffer);
                Marshal.Copy(buff, info.data, 0, (int)(frame->length));
                info.audioFormat = (TRTCAudioFrameFormat)(frame->audioFormat);
                info.timestamp = frame->timestamp;

                // The converted user id goes to the listener along with the reused frame.
                m_audioFrameCallback.onPlayAudioFrame(info, user_id);
            }
        }

        unsafe private void onMixedPlayAudioFrame(liteav.TRTCAudioFrame* frame)
        {
            if (null != m_audioFrameCallback)
            {
                TRTCAudioFrame info = null;

                // 持续播放同一个用户声音，保持缓冲，避免反复申请内存；
                // 如果 缓存中没有 或者 声音格式变化就 加入、更新到缓存中；
                string user_id = "mix";
                if (m_audio_frame_cache != null)
                {
                    lock(m_audio_frame_cache)
                    {
                        if (m_audio_frame_cache.TryGetValue(user_id, out info))
                        {
                            if (info.data == null || (info.channel != frame->channel || info.length != frame->length || info.sampleRate != frame->sampleRate))
                            {
                                info.channel = frame->channel;
                                info.length = frame->length;
                                info.sampleRate = frame->sampleRate;
                                info.data = new byte[frame->length];
                            }
                        }
                        else
                        {
                            info = new TRTCAudioFrame();
                            info.channel = frame->channel;
                            info.length = frame->length;
                            info.sampleRate = frame->sampleRate;
                            info.data = new byte[frame->length];
                            m_audio_frame_cache.Add(user_id, info);
                        }
                    }
                }

                IntPtr buff = new System.IntPtr(frame->buffer);
                Marshal.Copy(buff, info.data, 0, (int)(frame->length));
                info.audioFormat = (TRTCAudioFrameFormat)(frame->audioFormat);
                info.timestamp = frame->timestamp;

                m_audioFrameCallback.onMixedPlayAudioFrame(info);
            }
        }

        unsafe private void onLocalProcessedAudioFrame(liteav.TRTCAudioFrame* frame)
        {
            if (null != m_audioFrameCallback)
            {
                TRTCAudioFrame info = null;

                // 持续播放同一个用户声音，保持缓冲，避免反复申请内存；
                // 如果 缓存中没有 或者 声音格式变化就 加入、更新到缓存中；
                string user_id = "processed";
                if (m_audio_frame_cache != null)
                {
                    lock(m_audio_frame_cache)
                    {
                        if (m_audio_frame_cache.TryGetValue(user_id, out info))
                        {
                            if (info.data == null || (info.channel != frame->channel || info.length != frame->length || info.sampleRate != frame->sampleRate))
                            {
                                info.channel = frame->channel;
                                info.length = frame->length;
                                info.sampleRate = frame->sampleRate;
                                info.data = new byte[frame->length];
                            }
                        }
                        else
                        {
                            info = new TRTCAudioFrame();
                            info.channel = frame->channel;
                            info.length = frame->length;
                            info.sampleRate = frame->sampleRate;
                            info.data = new byte[frame->length];
                            m_audio_frame_cache.Add(user_id, info);
                        }
                    }
                }

                IntPtr buff = new System.IntPtr(frame->buffer);
                Marshal.Copy(buff, info.data, 0, (int)(frame->length));
                info.audioFormat = (TRTCAudioFrameFormat)(frame->audioFormat);
                info.timestamp = frame->timestamp;

                m_audioFrameCallback.onLocalProcessedAudioFrame(info);
            }
        }

        unsafe private void onLog(sbyte* log, liteav.TRTCLogLevel level, sbyte* module)
        {
            // A null listener drops the line; normally native code calls here only while
            // setLogCallback has a listener attached.
            if (null != m_logCallback)
            {
                m_logCallback.onLog(CUtil.StrFunc.ptr2str(log), (TRTCLogLevel)level, CUtil.StrFunc.ptr2str(module));
            }
        }

        private List<ITRTCCloudCallback> copyTRTCCallbackList()
        {
            lock (m_cb_locker)
            {
                // An empty list returns null just like a disposed one, so handlers skip all
                // conversion work when nobody listens.
                if (m_callbacks != null && m_callbacks.Count != 0)
                {
                    // A new list each time, so the caller can loop over it without holding
                    // m_cb_locker.
                    List<ITRTCCloudCallback> tmp = new List<ITRTCCloudCallback>();
                    foreach (ITRTCCloudCallback i in m_callbacks)
                    {
                        tmp.Add(i);
                    }
                    return tmp;
                }
            }
            return null;
        }

        unsafe private liteav.TRTCParams* cliToCpp(ref TRTCParams _in, liteav.TRTCParams* _out)
        {
            // Each string becomes a native copy that releaseCpp frees after the call.
            _out->sdkAppId = _in.sdkAppId;
            _out->roomId = _in.roomId;
            // The role is cast by numeric value into the native enum.
            _out->role = (liteav.TRTCRoleType)_in.role;
            _out->userId = CUtil.StrFunc.str2ptr(_in.userId);
            _out->userSig = CUtil.StrFunc.str2ptr(_in.userSig);
            _out->strRoomId = CUtil.StrFunc.str2ptr(_in.strRoomId);
            _out->privateMapKey = CUtil.StrFunc.str2ptr(_in.privateMapKey);
            _out->businessInfo = CUtil.StrFunc.str2ptr(_in.businessInfo);
            return _out;
        }

        unsafe private void releaseCpp(liteav.TRTCParams* param)
        {
            // Must be called only on a struct cliToCpp has filled, since it frees each of the five
            // string pointers set there.
            Commondefine.z_am_delete_array(param->userId);
            Commondefine.z_am_delete_array(param->userSig);
            Commondefine.z_am_delete_array(param->strRoomId);
            Commondefine.z_am_delete_array(param->privateMapKey);
            Commondefine.z_am_delete_array(param->businessInfo);
        }

        unsafe private liteav.TRTCVideoEncParam* cliToCpp(ref TRTCVideoEncParam _in, liteav.TRTCVideoEncParam* _out)
        {
            // No pointers are involved, so this overload has no matching release.
            _out->videoResolution = (liteav.TRTCVideoResolution)_in.videoResolution;
            _out->resMode = (liteav.TRTCVideoResolutionMode)_in.resMode;
            _out->videoFps = _in.videoFps;
            _out->videoBitrate = _in.videoBitrate;
            _out->minVideoBitrate = _in.minVideoBitrate;
            _out->enableAdjustRes = _in.enableAdjustRes;
            return _out;
        }

        unsafe private liteav.TRTCStreamEncoderParam* cliToCpp(ref TRTCStreamEncoderParam _in, liteav.TRTCStreamEncoderParam* _out)
        {
            // A null input leaves _out as it was and still returns it.
            if (_in != null)
            {
                // Each field is cast to the int the native struct holds.
                _out->audioEncodedChannelNum = (int)(_in.audioEncodedChannelNum);
                _out->audioEncodedCodecType = (int)(_in.audioEncodedCodecType);
                _out->audioEncodedKbps = (int)(_in.audioEncodedKbps);
                _out->audioEncodedSampleRate = (int)(_in.audioEncodedSampleRate);
                _out->videoEncodedFPS = (int)(_in.videoEncodedFPS);
                _out->videoEncodedGOP = (int)(_in.videoEncodedGOP);
                _out->videoEncodedHeight = (int)(_in.videoEncodedHeight);
                _out->videoEncodedKbps = (int)(_in.videoEncodedKbps);
                _out->videoEncodedWidth = (int)(_in.videoEncodedWidth);
            }
            return _out;
        }

        unsafe private liteav.TRTCPublishTarget* cliToCpp(ref TRTCPublishTarget _in, liteav.TRTCPublishTarget* _out)
        {
            uint urlCount;
            liteav.TRTCUser* ctrtcUser = null, newUser;
            liteav.TRTCPublishCdnUrl* ctrtcCdnArray = null, cdnEntry;

            // A null input leaves _out untouched; otherwise the CDN array and the mix identity are
            // allocated here and freed by releaseCpp.
            if (_in != null)
            {
                _out->mode = (int)(_in.mode);

                urlCount = _in.cdnUrlListSize;
                // The count is stored before allocation; the fill loop below reads its bound from
                // this field.
                _out->cdnUrlListSize = (int)(urlCount);
                if (urlCount > 0)
                {
                    // Each entry takes the size of the native CDN struct (a pointer and a flag,
                    // padded). A count whose byte size would not fit in a uint asks for
                    // uint.MaxValue instead of letting the product wrap around to a small size.
                    uint entrySize = (uint)sizeof(liteav.TRTCPublishCdnUrl);
                    uint allocSize = urlCount <= uint.MaxValue / entrySize ? urlCount * entrySize : uint.MaxValue;
                    cdnEntry = (liteav.TRTCPublishCdnUrl*)(Commondefine.z_am_malloc(allocSize));
                    if(cdnEntry != null)
                    {
                        ctrtcCdnArray = cdnEntry;
                        for(uint i = 0; i < urlCount; ++i)
                        {
                            // Each entry starts with a null address, so releaseCpp can skip
                            // entries that never got a string.
                            cdnEntry->rtmpUrl = null;
                            cdnEntry->isInternalLine = true;
                            cdnEntry++;
                        }
                    }
                }
                // Stays null when the count is 0.
                _out->cdnUrlList = ctrtcCdnArray;

                TRTCPublishCdnUrl[] cdnUrlList = _in.cdnUrlList;
                // Reads cdnUrlList[i] for each index below cdnUrlListSize, so the managed array
                // must hold at least that many entries.
                for (uint i = 0; i < (uint)(_out->cdnUrlListSize); ++i)
                {
                    // Each address becomes a native string owned by the array; releaseCpp frees
                    // it.
                    ctrtcCdnArray[i].rtmpUrl = CUtil.StrFunc.str2ptr(cdnUrlList[i].rtmpUrl);
                    ctrtcCdnArray[i].isInternalLine = cdnUrlList[i].isInternalLine;
                }

                // With no mix identity the native pointer stays null.
                if(_in.mixStreamIdentity != null)
                {
                    newUser = (liteav.TRTCUser*)(Commondefine.z_am_new((uint)sizeof(liteav.TRTCUser)));
                    if(newUser != null)
                    {
                        // Starts with null strings and room 0 before the managed values are copied
                        // in.
                        newUser->userId = null;
                        newUser->intRoomId = 0;
                        newUser->strRoomId = null;

                        ctrtcUser = newUser;
                    }

                    ctrtcUser->userId = CUtil.StrFunc.str2ptr(_in.mixStreamIdentity.userId);
                    ctrtcUser->intRoomId = _in.mixStreamIdentity.intRoomId;
                    ctrtcUser->strRoomId = CUtil.StrFunc.str2ptr(_in.mixStreamIdentity.strRoomId);
                }
                // Set even when no identity was given, which leaves it null.
                _out->mixStreamIdentity = ctrtcUser;
            }

            return _out;
        }

        unsafe private void releaseCpp(liteav.TRTCPublishTarget* target)
        {
            // A null target does nothing. Otherwise it frees, in this order, the identity's
            // strings, the identity, each non-null CDN address, and the array: the reverse of what
            // cliToCpp allocated.
            if (target != null)
            {
                liteav.TRTCPublishCdnUrl* urlArray = target->cdnUrlList;
                liteav.TRTCUser* user = target->mixStreamIdentity;

                if (user != null)
                {
                    if (user->userId != null)
                    {
                        Commondefine.z_am_delete_array(user->userId);
                    }
                    if (user->strRoomId != null)
                    {
                        Commondefine.z_am_delete_array(user->strRoomId);
                    }
                    Commondefine.z_am_delete(user);
                }
                if(null != urlArray)
                {
                    // Uses the count stored in the struct, which matches the number of entries
                    // cliToCpp allocated.
                    for(uint i = 0; i < (uint)(target->cdnUrlListSize); ++i)
                    {
                        sbyte* url = urlArray[i].rtmpUrl;
                        if(url != null)
                        {
                            Commondefine.z_am_delete_array(url);
                        }
                    }
                    Commondefine.z_am_delete(urlArray);
                }
            }
        }

        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]//此API支持 CLR 基础结构，不供直接使用。
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path touches managed collections. The finalizer path runs releaseNative
            // alone, because other managed objects may already be finalized by then.
            if (disposing)
            {
                // Dispose of managed resources.
                this.CleanUp();
            }
            else
            {
                //Dispose of unmanaged resources.
                this.releaseNative();
            }
        }

        //析构函数
        ~ITRTCCloud()
        {
            // The finalizer passes false, so only releaseNative runs and the managed lists stay
            // untouched.
            Dispose(false);
        }

        ///执行与释放或重置非托管资源关联的应用程序定义的任务。
        public void Dispose()
        {
            //销毁一个对象，告诉GC的终结不必调用该对象的析构函数。
            Dispose(true);
            // Removes the finalizer's second, unneeded release; even if it ran, releaseNative
            // would return early on the zeroed m_impl.
            GC.SuppressFinalize(this);
        }

        #endregion

        //Callback.
        private unsafe delegate void ErrorDelegate(global::TXLiteAVError errCode, sbyte* errMsg, void* arg);
        /// <summary>
        /// The delegate signatures must match the native callback slots they fill, parameter for
        /// parameter. No UnmanagedFunctionPointer attribute is applied, so the runtime's default
        /// platform calling convention is used.
        /// </summary>
        private unsafe delegate void WarningDelegate(global::TXLiteAVWarning warningCode, sbyte* warningMsg, void* arg);
        private delegate void EnterRoomDelegate(int result);
        private delegate void ExitRoomDelegate(int reason);
        private unsafe delegate void SwitchRoleDelegate(global::TXLiteAVError errCode, sbyte* errMsg);
        private unsafe delegate void SwitchRoomDelegate(global::TXLiteAVError errCode, sbyte* errMsg);
        private unsafe delegate void ConnectOtherRoomDelegate(sbyte* userId, global::TXLiteAVError errCode, sbyte* errMsg);
        private unsafe delegate void DisconnectOtherRoomDelegate(global::TXLiteAVError errCode, sbyte* errMsg);
        private unsafe delegate void UserEnterDelegate(sbyte* userId);
        private unsafe delegate void UserExitDelegate(sbyte* userId, int reason);
        private unsafe delegate void RemoteUserEnterRoomDelegate(sbyte* userId);
        private unsafe delegate void RemoteUserLeaveRoomDelegate(sbyte* userId, int reason);
        /// <summary>
        /// The one-byte bool marshaling matches a native one-byte bool; without it the default
        /// marshaling would read a four-byte value.
        /// </summary>
        private unsafe delegate void UserVideoAvailableDelegate(sbyte* userId, [MarshalAs(UnmanagedType.U1)] bool available);
        private unsafe delegate void UserSubStreamAvailableDelegate(sbyte* userId, [MarshalAs(UnmanagedType.U1)] bool available);
        private unsafe delegate void UserAudioAvailableDelegate(sbyte* userId, [MarshalAs(UnmanagedType.U1)] bool available);
        private unsafe delegate void UserVoiceVolumeDelegate(liteav.TRTCVolumeInfo* userVolumes, uint userVolumesCount, uint totalVolume);
        /// <summary>
        /// The local quality struct is passed by value and the remote qualities as a pointer plus a
        /// count.
        /// </summary>
        private unsafe delegate void NetworkQualityDelegate(liteav.TRTCQualityInfo localQuality, liteav.TRTCQualityInfo* remoteQuality, uint remoteQualityCount);
        private unsafe delegate void StatisticsDelegate(liteav.TRTCStatistics* statis);
        private unsafe delegate void FirstVideoFrameDelegate(sbyte* userId, liteav.TRTCVideoStreamType streamType, int width, int height);
        private unsafe delegate void FirstAudioFrameDelegate(sbyte* userId);
        private delegate void SendFirstLocalVideoFrameDelegate(liteav.TRTCVideoStreamType streamType);
        private delegate void SendFirstLocalAudioFrameDelegate();
        private delegate void PlayBGMBeginDelegate(global::TXLiteAVError errCode);
        private delegate void PlayBGMProgressDelegate(uint progressMS, uint durationMS);
        private delegate void PlayBGMCompleteDelegate(global::TXLiteAVError errCode);
        private delegate void ConnectionLostDelegate();
        private delegate void TryToReconnectDelegate();
        private delegate void ConnectionRecoveryDelegate();
        private unsafe delegate void SpeedTestDelegate(liteav.TRTCSpeedTestResult* currentResult, uint finishedCount, uint totalCount);
        private unsafe delegate void SpeedTestResultDelegate(liteav.TRTCSpeedTestResult* currentResult);
        private delegate void CameraDidReadyDelegate();
        private delegate void MicDidReadyDelegate();
        private unsafe delegate void DeviceChangeDelegate(sbyte* deviceId, liteav.TXMediaDeviceType type, liteav.TXMediaDeviceState state);
        private delegate void TestMicVolumeDelegate(uint volume);
        private delegate void TestSpeakerVolumeDelegate(uint volume);
        private delegate void AudioDeviceCaptureVolumeChangedDelegate(uint volume, [MarshalAs(UnmanagedType.U1)] bool muted);
        private delegate void AudioDevicePlayoutVolumeChangedDelegate(uint volume, [MarshalAs(UnmanagedType.U1)] bool muted);
        private unsafe delegate void RecvCustomCmdMsgDelegate(sbyte* userId, int cmdId, uint seq, byte* msg, uint msgSize);
        private unsafe delegate void MissCustomCmdMsgDelegate(sbyte* userId, int cmdId, int errCode, int missed);
        private unsafe delegate void RecvSEIMsgDelegate(sbyte* userId, byte* message, uint msgSize);
        private unsafe delegate void StartPublishingDelegate(int errCode, sbyte* errMsg);
        private unsafe delegate void StopPublishingDelegate(int errCode, sbyte* errMsg);
        private unsafe delegate void StartPublishCDNStreamDelegate(int errCode, sbyte* errMsg);
        private unsafe delegate void StopPublishCDNStreamDelegate(int errCode, sbyte* errMsg);
        private unsafe delegate void SetMixTranscodingConfigDelegate(int errCode, sbyte* errMsg);
        private unsafe delegate void StartPublishMediaStreamDelegate(sbyte* taskId, int code, sbyte* message, void* extraInfo);
        private unsafe delegate void UpdatePublishMediaStreamDelegate(sbyte* taskId, int code, sbyte* message, void* extraInfo);
        private unsafe delegate void StopPublishMediaStreamDelegate(sbyte* taskId, int code, sbyte* message, void* extraInfo);
        private unsafe delegate void CdnStreamStateChangedDelegate(sbyte* cdnUrl, int status, int code, sbyte* msg, void* extraInfo);
        private delegate void AudioEffectFinishedDelegate(int effectId, int code);
        private delegate void ScreenCaptureCoveredDelegate();
        private delegate void ScreenCaptureStartedDelegate();
        private delegate void ScreenCapturePausedDelegate(int reason);
        private delegate void ScreenCaptureResumedDelegate(int reason);
        private delegate void ScreenCaptureStopedDelegate(int reason);
        private unsafe delegate void SnapshotCompleteDelegate(sbyte* userId, liteav.TRTCVideoStreamType type, sbyte* data, uint length, uint width, uint height, liteav.TRTCVideoPixelFormat format);
        private unsafe delegate void LocalRecordBeginDelegate(int errCode, sbyte* storagePath);
        private unsafe delegate void LocalRecordingDelegate(int duration, sbyte* storagePath);
        private unsafe delegate void LocalRecordCompleteDelegate(int errCode, sbyte* storagePath);
        private unsafe delegate void RemoteVideoStatusUpdatedDelegate(sbyte* userId, liteav.TRTCVideoStreamType streamType, liteav.TRTCAVStatusType status, liteav.TRTCAVStatusChangeReason reason, void* extrainfo);
        private unsafe delegate void RenderVideoFrameDelegate(sbyte* userId, liteav.TRTCVideoStreamType streamType, liteav.TRTCVideoFrame* frame);
        /// <summary>
        /// The only delegate here that returns a value, an int back to the native caller.
        /// </summary>
        private unsafe delegate int ProcessVideoFrameDelegate(liteav.TRTCVideoFrame* srcFrame, liteav.TRTCVideoFrame* dstFrame);
        /// <summary>
        /// Also the type of m_localProcessedAudioFrameDelegate, since both take a single frame
        /// pointer.
        /// </summary>
        private unsafe delegate void CapturedAudioFrameDelegate(liteav.TRTCAudioFrame* frame);
        private unsafe delegate void PlayAudioFrameDelegate(liteav.TRTCAudioFrame* frame, sbyte* userId);
        private unsafe delegate void MixedPlayAudioFrameDelegate(liteav.TRTCAudioFrame* frame);
        private unsafe delegate void LocalProcessedAudioFrameDelegate(liteav.TRTCAudioFrame* frame);
        /// <summary>
        /// Matches the onLog handler that the log table's only entry points to.
        /// </summary>
        private unsafe delegate void LogDelegate(sbyte* log, liteav.TRTCLogLevel level, sbyte* module);
    }
}
