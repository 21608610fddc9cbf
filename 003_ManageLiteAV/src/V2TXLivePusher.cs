/*
 * Wraps one native live pusher, created in the private constructor through
 * GlobalFunctions.createV2TXLivePusher and reachable only through the static createV2TXLivePusher
 * factory. Private on* handlers receive native callback arguments and forward them to m_observer
 * when it is set. On the way, UTF-8 pointers become strings, extra-info pointers become IntPtr,
 * native enums are cast by value and image buffers are copied into byte arrays. Rendered frames
 * reuse one cached managed frame object. Dispose(true) passes the native pointer to
 * GlobalFunctions.releaseV2TXLivePusher and then clears it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ManageLiteAV
{
    public class V2TXLivePusher : IDisposable
    {
        private unsafe liteav.V2TXLivePusher* m_pusher;

        private ITXAudioEffectManager m_audioEffectManager;

        private ITXDeviceManager m_deviceManager;

        private V2TXLivePusherObserver m_observer;

        private unsafe V2TXLivePusherObserverImpl* m_V2TXLivePusherObserverImpl;

        /// <summary>
        /// Holds frame objects that are reused across render callbacks, keyed by name. The only key
        /// used here is "render", so it holds at most one entry. The dictionary is also the lock
        /// object for its own lookups.
        /// </summary>
        private Dictionary<String, V2TXLiveVideoFrame> m_video_frame_cache;

        #region proto
        /// <summary>
        /// Each delegate shape mirrors one private handler below, with native strings as sbyte* and
        /// extra data as void*. For example, ErrorDelegate matches onError.
        /// </summary>
        private unsafe delegate void ErrorDelegate(
    Int32 code,
    sbyte* msg,
    void* extraInfo);

        private unsafe delegate void WarningDelegate(
            Int32 code,
            sbyte* msg,
            void* extraInfo);

        private delegate void CaptureFirstAudioFrameDelegate();

        private delegate void CaptureFirstVideoFrameDelegate();

        private delegate void MicrophoneVolumeUpdateDelegate(Int32 volume);

        private unsafe delegate void PushStatusUpdateDelegate(
            liteav.V2TXLivePushStatus state,
            sbyte* msg,
            void* extraInfo);

        private delegate void StatisticsUpdateDelegate(
            liteav.V2TXLivePusherStatistics statistics);

        private unsafe delegate void SnapshotCompleteDelegate(
            sbyte* image,
            Int32 length,
            Int32 width,
            Int32 height,
            liteav.V2TXLivePixelFormat format);

        private unsafe delegate void RenderVideoFrameDelegate(
            liteav.V2TXLiveVideoFrame* videoFrame);

        private unsafe delegate Int32 ProcessVideoFrameDelegate(
            liteav.V2TXLiveVideoFrame* srcFrame,
            liteav.V2TXLiveVideoFrame* dstFrame);

        private delegate void ScreenCaptureStartedDelegate();

        private delegate void ScreenCaptureStopedDelegate(
            Int32 reason);
        #endregion

        private ErrorDelegate m_ErrorDelegate;
        private WarningDelegate m_WarningDelegate;
        private CaptureFirstAudioFrameDelegate m_CaptureFirstAudioFrameDelegate;
        private CaptureFirstVideoFrameDelegate m_CaptureFirstVideoFrameDelegate;
        private MicrophoneVolumeUpdateDelegate m_MicrophoneVolumeUpdateDelegate;
        private PushStatusUpdateDelegate m_PushStatusUpdateDelegate;
        private StatisticsUpdateDelegate m_StatisticsUpdateDelegate;
        private SnapshotCompleteDelegate m_SnapshotCompleteDelegate;
        private RenderVideoFrameDelegate m_RenderVideoFrameDelegate;
        private ProcessVideoFrameDelegate m_ProcessVideoFrameDelegate;
        private ScreenCaptureStartedDelegate m_ScreenCaptureStartedDelegate;
        private ScreenCaptureStopedDelegate m_ScreenCaptureStopedDelegate;

        /// <summary>
        /// Because the constructor is private, this is the only way to build a pusher. The mode
        /// reaches native code as liteav.V2TXLiveMode by numeric value.
        /// </summary>
        public static V2TXLivePusher createV2TXLivePusher(V2TXLiveMode mode)
        {
            return new V2TXLivePusher(mode);
        }

        public static void releaseV2TXLivePusher(V2TXLivePusher pusher)
        {
            // Only calls Dispose on the argument, so a null pusher throws NullReferenceException.
            pusher.Dispose();
        }

        private unsafe void onError(Int32 code, sbyte* msg, void* extraInfo)
        {
            // When no observer is set, the notification is dropped, not queued.
            if (m_observer != null)
            {
                // msg is decoded from UTF-8, and extraInfo is passed on as an untyped IntPtr
                // without being read here.
                m_observer.onError(code, GlobalFunctions.Utf8PtrToString(msg), new IntPtr(extraInfo));
            }
        }

        private unsafe void onWarning(Int32 code, sbyte* msg, void* extraInfo)
        {
            if (m_observer != null)
            {
                m_observer.onWarning(code, GlobalFunctions.Utf8PtrToString(msg), new IntPtr(extraInfo));
            }
        }

        private void onCaptureFirstAudioFrame()
        {
            m_observer?.onCaptureFirstAudioFrame();
        }

        private void onCaptureFirstVideoFrame()
        {
            m_observer?.onCaptureFirstVideoFrame();
        }

        private void onMicrophoneVolumeUpdate(Int32 volume)
        {
            m_observer?.onMicrophoneVolumeUpdate(volume);
        }

        private unsafe void onPushStatusUpdate(liteav.V2TXLivePushStatus state, sbyte* msg, void* extraInfo)
        {
            if (m_observer != null)
            {
                // The native push status is cast to the managed enum by numeric value, so the two
                // enums must keep the same numbering.
                m_observer.onPushStatusUpdate((V2TXLivePushStatus)state, GlobalFunctions.Utf8PtrToString(msg), new IntPtr(extraInfo));
            }
        }


        private unsafe void onSnapshotComplete(sbyte* image, Int32 length, Int32 width, Int32 height, liteav.V2TXLivePixelFormat format)
        {
            if (m_observer != null)
            {
                // The image is binary: all length bytes are copied, as the player does.
                byte[] array = new byte[length];
                // A negative length already fails at the allocation above with OverflowException.
                // A zero length gives an empty array and copies nothing.
                Marshal.Copy(new IntPtr(image), array, 0, length);
                m_observer.onSnapshotComplete(array, length, width, height, (V2TXLivePixelFormat)format);
            }
        }

        private unsafe void onRenderVideoFrame(liteav.V2TXLiveVideoFrame* videoFrame)
        {
            if (m_observer != null)
            {
                // The observer receives the same V2TXLiveVideoFrame instance on every call, and
                // the next frame overwrites its data array. An observer that keeps a frame must
                // copy it first.
                V2TXLiveVideoFrame v;
                var key = "render";
                lock (m_video_frame_cache)
                {
                    // The array is reallocated only when the byte length changes. A first frame of
                    // length 345600 creates the entry, later frames of length 345600 reuse its
                    // array, and a frame of length 1382400 replaces it with a new array of that
                    // size.
                    if (m_video_frame_cache.TryGetValue(key, out v))
                    {
                        if (v.length == videoFrame->length)
                        {

                        }
                        else
                        {
                            v.width = videoFrame->width;
                            v.height = videoFrame->height;
                            v.length = videoFrame->length;
                            v.data = new byte[videoFrame->length];
                        }
                    }
                    else
                    {
                        v = new V2TXLiveVideoFrame();
                        v.width = videoFrame->width;
                        v.height = videoFrame->height;
                        v.length = videoFrame->length;
                        v.data = new byte[videoFrame->length];
                        m_video_frame_cache.Add(key, v);
                    }
                }


                // Format, buffer type and rotation are cast by numeric value on every frame, after
                // the lock is released.
                v.pixelFormat = (V2TXLivePixelFormat)videoFrame->pixelFormat;
                v.bufferType = (V2TXLiveBufferType)videoFrame->bufferType;
                v.rotation = (V2TXLiveRotation)videoFrame->rotation;

                IntPtr ptr = new IntPtr(videoFrame->data);

                // Copies exactly videoFrame->length bytes, which fits because the array was sized
                // to that length above.
                Marshal.Copy(ptr, v.data, 0, videoFrame->length);
                // Width and height are set again here because the equal-length branch leaves them
                // unchanged. Two frames can share a length with different dimensions, such as 640
                // by 360 and 360 by 640.
                v.width = videoFrame->width;
                v.height = videoFrame->height;

                m_observer.onRenderVideoFrame(v);
            }

        }


        private void onScreenCaptureStarted()
        {
            m_observer?.onScreenCaptureStarted();
        }

        private void onScreenCaptureStoped(Int32 reason)
        {
            m_observer?.onScreenCaptureStoped(reason);
        }

        private unsafe V2TXLivePusher(V2TXLiveMode mode)
        {
            m_pusher = null;
            m_audioEffectManager = null;
            m_V2TXLivePusherObserverImpl = null;

            // The cache must exist before any render callback arrives, since onRenderVideoFrame
            // locks on it.
            m_video_frame_cache = new Dictionary<string, V2TXLiveVideoFrame>();

            m_ErrorDelegate = null;
            m_WarningDelegate = null;
            m_CaptureFirstAudioFrameDelegate = null;
            m_CaptureFirstVideoFrameDelegate = null;
            m_MicrophoneVolumeUpdateDelegate = null;
            m_PushStatusUpdateDelegate = null;
            m_StatisticsUpdateDelegate = null;
            m_SnapshotCompleteDelegate = null;
            m_RenderVideoFrameDelegate = null;
            m_ProcessVideoFrameDelegate = null;
            m_ScreenCaptureStartedDelegate = null;
            m_ScreenCaptureStopedDelegate = null;

            m_pusher = GlobalFunctions.createV2TXLivePusher((liteav.V2TXLiveMode)mode);

        }

        private unsafe void releasePusher()
        {
            GlobalFunctions.releaseV2TXLivePusher(m_pusher);
            m_pusher = null;
        }

        protected virtual unsafe
            void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                GlobalFunctions.releaseV2TXLivePusher(m_pusher);
                m_pusher = null;
            }
        }

        //快界面主动释放的接口
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
