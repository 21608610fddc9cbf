/*
 * Wraps native LiteAV objects in managed classes: the network proxy, live player, live premier,
 * audio effect manager, local recorder and VOD player. Several wrappers keep a native pointer that
 * is filled in a private constructor through GlobalFunctions, then released or dropped and set to
 * null when the wrapper is disposed. The network proxy, premier, SDK base and local recorder are
 * process-wide singletons: they are created lazily under a static lock and cleared by a static
 * destroy method. Native callbacks arrive in private on* handlers. These copy raw native structs
 * and ANSI strings into managed objects and forward them to the registered observer, doing nothing
 * while no observer is set. The plain classes hold parameters, frames and statistics with preset
 * default values.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime;
using liteav;

namespace ManageLiteAV
{
	public partial class CrashDump : IDisposable
	{
		private unsafe void* m_oldExceptionFilter;

		public unsafe CrashDump()
		{
			m_oldExceptionFilter = null;
		}

		private void OnExit()
		{
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Runs the standard dispose pattern; Dispose(bool) is empty here, so disposal only
		/// suppresses finalization, and repeated calls change nothing.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace ManageLiteAV
{
	public partial class ITXNetworkProxy : IDisposable
	{
		/// <summary>
		/// Native proxy owned by this wrapper; it is set in the private constructor and becomes
		/// null once ReleaseProxy has run.
		/// </summary>
		private unsafe global::ITXNetworkProxy* m_network_proxy;

		/// <summary>
		/// The one shared wrapper. createTXNetworkProxy fills it and destroyTXNetworkProxy clears
		/// it, both under slocker.
		/// </summary>
		private static ITXNetworkProxy sInstance = null;
		private static object slocker = new object();

		private void CleanUp()
		{
			ReleaseProxy();
		}

		/// <summary>
		/// Passes the pointer to the native destroy function and then nulls the field, so a second
		/// call passes null instead of the pointer that was already destroyed.
		/// </summary>
		private unsafe void ReleaseProxy()
		{
			GlobalFunctions.destroyTXNetworkProxy(this.m_network_proxy);
			this.m_network_proxy = null;
		}

		/// <summary>
		/// Double-checked creation. The unlocked null test skips locking once the instance exists,
		/// and the second test inside the lock stops two racing threads from both building a
		/// wrapper and a native proxy.
		/// </summary>
		public static ITXNetworkProxy createTXNetworkProxy()
		{
			if (sInstance == null)
			{
				// The guard built on slocker is disposed in the finally block, so it ends even
				// when the constructor throws.
				msclr.@lock guard = new msclr.@lock(slocker);
				try
				{
					if (sInstance == null)
					{
						sInstance = new ITXNetworkProxy();
					}
				}
				finally
				{
					guard.Dispose();
				}
			}
			return sInstance;
		}

		/// <summary>
		/// Destroys only the current shared instance. Passing null, passing a wrapper from an
		/// earlier create, or calling again after the instance was cleared changes nothing.
		/// Afterwards the next createTXNetworkProxy builds a fresh wrapper and native proxy.
		/// </summary>
		public static void destroyTXNetworkProxy(ITXNetworkProxy network_proxy)
		{
			msclr.@lock guard = new msclr.@lock(slocker);
			try
			{
				if (network_proxy != null && sInstance != null && network_proxy == sInstance)
				{
					sInstance.Dispose();
					sInstance = null;
				}
			}
			finally
			{
				guard.Dispose();
			}
		}

		/// <summary>
		/// Private, so instances come only from createTXNetworkProxy, which keeps one per process.
		/// </summary>
		private unsafe ITXNetworkProxy()
		{
			this.m_network_proxy = null;
			if (this.m_network_proxy == null)
			{
				this.m_network_proxy = GlobalFunctions.createTXNetworkProxy();
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// Both branches release the native proxy, so a call with disposing false frees it the
			// same way an explicit Dispose does.
			if (disposing)
			{
				ReleaseProxy();
			}
			else
			{
				ReleaseProxy();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace ManageLiteAV
{
	public class V2TXLiveImage
	{
		public string imageSrc;
		public V2TXLiveImageType imageType;
		public uint imageWidth;
		public uint imageHeight;
		public uint imageLength;

		public V2TXLiveImage()
		{
			imageSrc = null;
			imageType = V2TXLiveImageType.V2TXLiveImageTypeBGRA32;
			imageWidth = 0u;
			imageHeight = 0u;
			imageLength = 0u;
		}
	}

	public class V2TXLiveVideoEncoderParam
	{
		public V2TXLiveVideoResolution videoResolution;
		public V2TXLiveVideoResolutionMode videoResolutionMode;
		public int videoFps;
		public int videoBitrate;
		public int minVideoBitrate;

		/// <summary>
		/// Only the resolution has to be supplied. Landscape mode and 15 fps are preset, and both
		/// bitrates start at 0.
		/// </summary>
		public V2TXLiveVideoEncoderParam(V2TXLiveVideoResolution resolution)
		{
			this.videoResolution = resolution;
			this.videoResolutionMode = V2TXLiveVideoResolutionMode.V2TXLiveVideoResolutionModeLandscape;
			this.videoFps = 15;
			this.videoBitrate = 0;
			this.minVideoBitrate = 0;
		}
	}

	public class V2TXLiveVideoFrame
	{
		public V2TXLivePixelFormat pixelFormat;
		public V2TXLiveBufferType bufferType;
		public byte[] data;
		public int length;
		public int width;
		public int height;
		public V2TXLiveRotation rotation;

		/// <summary>
		/// onRenderVideoFrame creates one of these on the first rendered frame and overwrites its
		/// fields on every later frame.
		/// </summary>
		public V2TXLiveVideoFrame()
		{
			this.pixelFormat = V2TXLivePixelFormat.V2TXLivePixelFormatUnknown;
			this.bufferType = V2TXLiveBufferType.V2TXLiveBufferTypeUnknown;
			this.data = null;
			this.length = 0;
			this.width = 0;
			this.height = 0;
			this.rotation = V2TXLiveRotation.V2TXLiveRotation0;
		}
	}

	public class V2TXLiveAudioFrame
	{
		public byte[] data;
		public int length;
		public int sampleRate;
		public int channel;

		/// <summary>
		/// The 48000 and 1 defaults matter only for frames built by hand; onCaptureAudioFrame
		/// overwrites sampleRate and channel from each native frame.
		/// </summary>
		public V2TXLiveAudioFrame()
		{
			this.data = null;
			this.length = 0;
			this.sampleRate = 48000;
			this.channel = 1;
		}
	}

	public class V2TXLiveScreenCaptureProperty
	{
		public bool enableCaptureMouse;
		public bool enableHighlightBorder;
		public bool enableHighPerformance;
		public int highlightBorderColor;
		public int highlightBorderSize;
		public bool enableCaptureChildWindow;

		public V2TXLiveScreenCaptureProperty()
		{
			this.enableCaptureMouse = true;
			this.enableHighlightBorder = true;
			this.enableHighPerformance = true;
			this.highlightBorderColor = 0;
			this.highlightBorderSize = 0;
			this.enableCaptureChildWindow = false;
		}
	}

	public class V2TXLiveSize
	{
		public ulong width;
		public ulong height;

		public V2TXLiveSize()
		{
			this.width = 0uL;
			this.height = 0uL;
		}
	}

	public class V2TXLiveRect
	{
		public ulong left;
		public ulong top;
		public ulong right;
		public ulong bottom;

		public V2TXLiveRect()
		{
			this.left = 0uL;
			this.top = 0uL;
			this.right = 0uL;
			this.bottom = 0uL;
		}
	}

	public class V2TXLiveLogConfig
	{
		public V2TXLiveLogLevel logLevel;
		public bool enableObserver;
		public bool enableConsole;
		public bool enableLogFile;
		public string logPath;

		/// <summary>
		/// By default every level is logged to a file only; console and observer output are off and
		/// logPath is null.
		/// </summary>
		public V2TXLiveLogConfig()
		{
			this.logLevel = V2TXLiveLogLevel.V2TXLiveLogLevelAll;
			this.enableObserver = false;
			this.enableConsole = false;
			this.enableLogFile = true;
			this.logPath = null;
		}
	}

	public class V2TXLiveAudioFrameObserverFormat
	{
		public int sampleRate;
		public int channel;
		public int samplesPerCall;

		public V2TXLiveAudioFrameObserverFormat()
		{
			this.sampleRate = 0;
			this.channel = 0;
			this.samplesPerCall = 0;
		}
	}

	public class V2TXLivePlayerStatistics
	{
		public int appCpu;
		public int systemCpu;
		public int width;
		public int height;
		public int fps;
		public int videoBitrate;
		public int audioBitrate;

		public V2TXLivePlayerStatistics()
		{
			this.appCpu = 0;
			this.systemCpu = 0;
			this.width = 0;
			this.height = 0;
			this.fps = 0;
			this.videoBitrate = 0;
			this.audioBitrate = 0;
		}
	}

	public class V2TXLivePusherStatistics
	{
		public int appCpu;
		public int systemCpu;
		public int width;
		public int height;
		public int fps;
		public int videoBitrate;
		public int audioBitrate;

		public V2TXLivePusherStatistics()
		{
			this.appCpu = 0;
			this.systemCpu = 0;
			this.width = 0;
			this.height = 0;
			this.fps = 0;
			this.videoBitrate = 0;
			this.audioBitrate = 0;
		}
	}

	public partial class V2TXLivePlayer : IDisposable
	{
		private unsafe global::liteav.V2TXLivePlayer* m_player;
		private V2TXLivePlayerObserver m_V2TXLivePlayerObserver;
		private unsafe V2TXLivePlayerObserverImpl* m_V2TXLivePlayerObserverImpl;
		private V2TXLivePlayer.ErrorDelegate m_ErrorDelegate;
		private V2TXLivePlayer.WarningDelegate m_WarningDelegate;
		private V2TXLivePlayer.VideoResolutionChangedDelegate m_VideoResolutionChangedDelegate;
		private V2TXLivePlayer.ConnectedDelegate m_ConnectedDelegate;
		private V2TXLivePlayer.VideoPlayingDelegate m_VideoPlayingDelegate;
		private V2TXLivePlayer.AudioPlayingDelegate m_AudioPlayingDelegate;
		private V2TXLivePlayer.VideoLoadingDelegate m_VideoLoadingDelegate;
		private V2TXLivePlayer.AudioLoadingDelegate m_AudioLoadingDelegate;
		private V2TXLivePlayer.PlayoutVolumeUpdateDelegate m_PlayoutVolumeUpdateDelegate;
		private V2TXLivePlayer.StatisticsUpdateDelegate m_StatisticsUpdateDelegate;
		private V2TXLivePlayer.SnapshotCompleteDelegate m_SnapshotCompleteDelegate;
		private V2TXLivePlayer.RenderVideoFrameDelegate m_RenderVideoFrameDelegate;
		private V2TXLivePlayer.ReceiveSeiMessageDelegate m_ReceiveSeiMessageDelegate;
		/// <summary>
		/// Reused frame for onRenderVideoFrame. It is overwritten on every rendered frame, so an
		/// observer must copy any data it wants to keep past its callback.
		/// </summary>
		private V2TXLiveVideoFrame m_Videoframe;

		/// <summary>
		/// The only way to build a player, because the constructor is private; each call creates a
		/// separate native player.
		/// </summary>
		public static V2TXLivePlayer createV2TXLivePlayer()
		{
			return new V2TXLivePlayer();
		}

		/// <summary>
		/// Disposes the wrapper, which releases its native player; a null argument throws
		/// NullReferenceException.
		/// </summary>
		public static void releaseV2TXLivePlayer(V2TXLivePlayer player)
		{
			player.Dispose();
		}

		/// <summary>
		/// Turns the ANSI message into a managed string and passes extraInfo on as a raw IntPtr
		/// without reading it; nothing happens while no observer is set.
		/// </summary>
		private unsafe void onError(global::liteav.V2TXLivePlayer* player, int code, sbyte* msg, void* extraInfo)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				string message = GlobalFunctions.Convert_sbyteAnsiStr_to_StringAnsi(msg);
				this.m_V2TXLivePlayerObserver.onError(this, code, ref message, new IntPtr(extraInfo));
			}
		}

		/// <summary>
		/// Follows the same path as onError, for warnings.
		/// </summary>
		private unsafe void onWarning(global::liteav.V2TXLivePlayer* player, int code, sbyte* msg, void* extraInfo)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				string message = GlobalFunctions.Convert_sbyteAnsiStr_to_StringAnsi(msg);
				this.m_V2TXLivePlayerObserver.onWarning(this, code, ref message, new IntPtr(extraInfo));
			}
		}

		/// <summary>
		/// Reads the observer into a local once, so the null test and the call use the same
		/// reference even if the field changes in between.
		/// </summary>
		private unsafe void onVideoResolutionChanged(global::liteav.V2TXLivePlayer* player, int width, int height)
		{
			V2TXLivePlayerObserver observer = this.m_V2TXLivePlayerObserver;
			if (observer != null)
			{
				observer.onVideoResolutionChanged(this, width, height);
			}
		}

		private unsafe void onConnected(global::liteav.V2TXLivePlayer* player, void* extraInfo)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				this.m_V2TXLivePlayerObserver.onConnected(this, new IntPtr(extraInfo));
			}
		}

		/// <summary>
		/// firstPlay is marshalled as a one-byte boolean (UnmanagedType.U1), matching
		/// VideoPlayingDelegate and AudioPlayingDelegate below.
		/// </summary>
		private unsafe void onVideoPlaying(global::liteav.V2TXLivePlayer* player, [MarshalAs(UnmanagedType.U1)] bool firstPlay, void* extraInfo)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				this.m_V2TXLivePlayerObserver.onVideoPlaying(this, firstPlay, new IntPtr(extraInfo));
			}
		}

		private unsafe void onAudioPlaying(global::liteav.V2TXLivePlayer* player, [MarshalAs(UnmanagedType.U1)] bool firstPlay, void* extraInfo)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				this.m_V2TXLivePlayerObserver.onAudioPlaying(this, firstPlay, new IntPtr(extraInfo));
			}
		}

		private unsafe void onVideoLoading(global::liteav.V2TXLivePlayer* player, void* extraInfo)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				this.m_V2TXLivePlayerObserver.onVideoLoading(this, new IntPtr(extraInfo));
			}
		}

		private unsafe void onAudioLoading(global::liteav.V2TXLivePlayer* player, void* extraInfo)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				this.m_V2TXLivePlayerObserver.onAudioLoading(this, new IntPtr(extraInfo));
			}
		}

		private unsafe void onPlayoutVolumeUpdate(global::liteav.V2TXLivePlayer* player, int volume)
		{
			V2TXLivePlayerObserver observer = this.m_V2TXLivePlayerObserver;
			if (observer != null)
			{
				observer.onPlayoutVolumeUpdate(this, volume);
			}
		}

		/// <summary>
		/// Copies length bytes into a fresh array, so the observer gets its own copy that stays
		/// valid after the callback. A length of 0 gives an empty array and a negative length makes
		/// the allocation throw. The native pixel format is cast straight to the managed enum, so
		/// the two enums must share values.
		/// </summary>
		private unsafe void onSnapshotComplete(global::liteav.V2TXLivePlayer* player, sbyte* image, int length, int width, int height, global::liteav.V2TXLivePixelFormat format)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				byte[] array = new byte[length];
				IntPtr source = new IntPtr(image);
				Marshal.Copy(source, array, 0, length);
				this.m_V2TXLivePlayerObserver.onSnapshotComplete(this, ref array, length, width, height, (V2TXLivePixelFormat)format);
			}
		}

		/// <summary>
		/// Reads the native frame as raw ints at fixed byte offsets instead of through its fields:
		/// 0 pixel format, 4 buffer type, 8 data pointer, 12 length, 16 width, 20 height, 24
		/// rotation. A change to the native layout would make every value misread.
		/// </summary>
		private unsafe void onRenderVideoFrame(global::liteav.V2TXLivePlayer* player, global::liteav.V2TXLiveVideoFrame* videoFrame)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				if (this.m_Videoframe == null)
				{
					this.m_Videoframe = new V2TXLiveVideoFrame();
				}
				byte* frame = (byte*)videoFrame;
				int frameLength = *(int*)(frame + 12);
				// The managed buffer is reallocated only when the length changes. A run of
				// 1000-byte frames reuses one array, and a switch to 1500 bytes allocates a new
				// one. The comparison uses the length stored at the end of the previous call.
				if (this.m_Videoframe.data == null || this.m_Videoframe.length != frameLength)
				{
					this.m_Videoframe.data = new byte[frameLength];
				}
				this.m_Videoframe.pixelFormat = (V2TXLivePixelFormat)(*(int*)frame);
				this.m_Videoframe.bufferType = (V2TXLiveBufferType)(*(int*)(frame + 4));
				this.m_Videoframe.rotation = (V2TXLiveRotation)(*(int*)(frame + 24));
				IntPtr source = new IntPtr(*(int*)(frame + 8));
				// Copies exactly frameLength bytes from the native data pointer, which fills the
				// array reallocated above.
				Marshal.Copy(source, this.m_Videoframe.data, 0, frameLength);
				this.m_Videoframe.length = frameLength;
				this.m_Videoframe.width = *(int*)(frame + 16);
				this.m_Videoframe.height = *(int*)(frame + 20);
				// The shared frame is passed by ref, so an observer could replace m_Videoframe;
				// the next frame then fills whatever object the field holds, creating one if it
				// was set to null.
				this.m_V2TXLivePlayerObserver.onRenderVideoFrame(this, ref this.m_Videoframe);
			}
		}

		/// <summary>
		/// Copies the SEI payload into a new array of dataSize bytes, so the observer may keep it.
		/// The uint size is cast to int for Marshal.Copy.
		/// </summary>
		private unsafe void onReceiveSeiMessage(global::liteav.V2TXLivePlayer* player, int payloadType, byte* data, uint dataSize)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				byte[] array = new byte[dataSize];
				IntPtr source = new IntPtr(data);
				Marshal.Copy(source, array, 0, (int)dataSize);
				this.m_V2TXLivePlayerObserver.onReceiveSeiMessage(this, payloadType, ref array, dataSize);
			}
		}

		/// <summary>
		/// Private. Every field is nulled first and the native player is created last, so m_player
		/// is the only field set when construction ends.
		/// </summary>
		private unsafe V2TXLivePlayer()
		{
			this.m_player = null;
			this.m_V2TXLivePlayerObserver = null;
			this.m_V2TXLivePlayerObserverImpl = null;
			this.m_ErrorDelegate = null;
			this.m_WarningDelegate = null;
			this.m_VideoResolutionChangedDelegate = null;
			this.m_ConnectedDelegate = null;
			this.m_VideoPlayingDelegate = null;
			this.m_AudioPlayingDelegate = null;
			this.m_VideoLoadingDelegate = null;
			this.m_AudioLoadingDelegate = null;
			this.m_PlayoutVolumeUpdateDelegate = null;
			this.m_StatisticsUpdateDelegate = null;
			this.m_SnapshotCompleteDelegate = null;
			this.m_RenderVideoFrameDelegate = null;
			this.m_ReceiveSeiMessageDelegate = null;
			this.m_Videoframe = null;
			this.m_player = GlobalFunctions.createV2TXLivePlayer();
		}

		/// <summary>
		/// Releases the native player and nulls the pointer. Dispose(false) skips this, so it runs
		/// only on explicit disposal.
		/// </summary>
		private unsafe void CleanUp()
		{
			GlobalFunctions.releaseV2TXLivePlayer(this.m_player);
			this.m_player = null;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				CleanUp();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Each of these delegate signatures, except the statistics one, matches one of the private
		/// on* handlers above, pointer arguments included.
		/// </summary>
		private unsafe delegate void AudioLoadingDelegate(global::liteav.V2TXLivePlayer* player, void* extraInfo);

		private unsafe delegate void AudioPlayingDelegate(global::liteav.V2TXLivePlayer* player, [MarshalAs(UnmanagedType.U1)] bool firstPlay, void* extraInfo);

		private unsafe delegate void ConnectedDelegate(global::liteav.V2TXLivePlayer* player, void* extraInfo);

		private unsafe delegate void ErrorDelegate(global::liteav.V2TXLivePlayer* player, int code, sbyte* msg, void* extraInfo);

		private unsafe delegate void PlayoutVolumeUpdateDelegate(global::liteav.V2TXLivePlayer* player, int volume);

		private unsafe delegate void ReceiveSeiMessageDelegate(global::liteav.V2TXLivePlayer* player, int payloadType, byte* data, uint dataSize);

		private unsafe delegate void RenderVideoFrameDelegate(global::liteav.V2TXLivePlayer* player, global::liteav.V2TXLiveVideoFrame* videoFrame);

		private unsafe delegate void SnapshotCompleteDelegate(global::liteav.V2TXLivePlayer* player, sbyte* image, int length, int width, int height, global::liteav.V2TXLivePixelFormat format);

		private unsafe delegate void StatisticsUpdateDelegate(global::liteav.V2TXLivePlayer* player, global::liteav.V2TXLivePlayerStatistics statistics);

		private unsafe delegate void VideoLoadingDelegate(global::liteav.V2TXLivePlayer* player, void* extraInfo);

		private unsafe delegate void VideoPlayingDelegate(global::liteav.V2TXLivePlayer* player, [MarshalAs(UnmanagedType.U1)] bool firstPlay, void* extraInfo);

		private unsafe delegate void VideoResolutionChangedDelegate(global::liteav.V2TXLivePlayer* player, int width, int height);

		private unsafe delegate void WarningDelegate(global::liteav.V2TXLivePlayer* player, int code, sbyte* msg, void* extraInfo);
	}

	public partial class V2TXLivePremier : IDisposable
	{
		/// <summary>
		/// Shared premier wrapper, created by getV2TXLivePremierShareInstance and cleared by
		/// destroyV2TXLivePremierShareInstance.
		/// </summary>
		private static V2TXLivePremier sInstance = null;
		private static object slocker = new object();
		private V2TXLivePremierObserver m_observer;
		private V2TXLivePremier.LogDelegate m_LogDelegate;
		private V2TXLivePremier.CaptureAudioFrameDelegate m_CaptureAudioFrameDelegate;
		private unsafe V2TXLivePremierObserverImpl* m_V2TXLivePremierObserverImpl;
		private unsafe global::liteav.V2TXLivePremier* m_LivePremier;
		private V2TXLiveAudioFrame m_frame;

		/// <summary>
		/// Uses the same double-checked creation as the network proxy: an unlocked test first, then
		/// a second test under slocker, so only one wrapper and one native premier are set up.
		/// </summary>
		public static V2TXLivePremier getV2TXLivePremierShareInstance()
		{
			if (V2TXLivePremier.sInstance == null)
			{
				msclr.@lock guard = new msclr.@lock(V2TXLivePremier.slocker);
				try
				{
					if (V2TXLivePremier.sInstance == null)
					{
						V2TXLivePremier.sInstance = new V2TXLivePremier();
					}
				}
				finally
				{
					guard.Dispose();
				}
			}
			return V2TXLivePremier.sInstance;
		}

		public static void destroyV2TXLivePremierShareInstance()
		{
			// The instance is disposed, which releases its native premier, and dropped. The next
			// getV2TXLivePremierShareInstance call creates a new instance and a new native setup.
			if (V2TXLivePremier.sInstance != null)
			{
				V2TXLivePremier.sInstance.Dispose();
				V2TXLivePremier.sInstance = null;
			}
		}

		/// <summary>
		/// Private. All fields are cleared and then setupV2TXLivePremier supplies the native
		/// premier as the last step.
		/// </summary>
		private unsafe V2TXLivePremier()
		{
			this.m_observer = null;
			this.m_LogDelegate = null;
			this.m_CaptureAudioFrameDelegate = null;
			this.m_V2TXLivePremierObserverImpl = null;
			this.m_LivePremier = null;
			this.m_frame = null;
			this.m_LivePremier = GlobalFunctions.setupV2TXLivePremier();
		}

		/// <summary>
		/// Casts the native log level directly to the managed enum and converts the ANSI text;
		/// nothing is done while no observer is set.
		/// </summary>
		private unsafe void onLog(global::liteav.V2TXLiveLogLevel level, sbyte* log)
		{
			if (this.m_observer != null)
			{
				this.m_observer.onLog((V2TXLiveLogLevel)level, GlobalFunctions.Convert_sbyteAnsiStr_to_StringAnsi(log));
			}
		}

		/// <summary>
		/// Reads the native frame as raw ints at fixed offsets: 0 data pointer, 4 length, 8 sample
		/// rate, 12 channel. m_frame is reused the same way as the player's video frame.
		/// </summary>
		private unsafe void onCaptureAudioFrame(global::liteav.V2TXLiveAudioFrame* frame)
		{
			if (this.m_observer != null)
			{
				if (this.m_frame == null)
				{
					this.m_frame = new V2TXLiveAudioFrame();
				}
				byte* raw = (byte*)frame;
				int frameLength = *(int*)(raw + 4);
				// Allocates a new buffer only when the length differs from the previous frame. For
				// example, repeated 1920-byte frames share one array.
				if (this.m_frame.data == null || this.m_frame.length != frameLength)
				{
					this.m_frame.data = new byte[frameLength];
				}
				IntPtr source = new IntPtr(*(int*)raw);
				Marshal.Copy(source, this.m_frame.data, 0, frameLength);
				this.m_frame.length = frameLength;
				this.m_frame.sampleRate = *(int*)(raw + 8);
				this.m_frame.channel = *(int*)(raw + 12);
				// The same object and array go to the observer on every callback, so data the
				// observer keeps must be copied before the next frame arrives.
				this.m_observer.onCaptureAudioFrame(this.m_frame);
			}
		}

		/// <summary>
		/// Calls the native destroy for the shared premier instead of a per-object release, then
		/// nulls the pointer. It runs only when Dispose is called with disposing true.
		/// </summary>
		private unsafe void CleanUp()
		{
			GlobalFunctions.destroyV2TXLivePremierShareInstance();
			this.m_LivePremier = null;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				CleanUp();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// These two signatures match onCaptureAudioFrame and onLog.
		/// </summary>
		private unsafe delegate void CaptureAudioFrameDelegate(global::liteav.V2TXLiveAudioFrame* frame);

		private unsafe delegate void LogDelegate(global::liteav.V2TXLiveLogLevel level, sbyte* log);
	}

	public class AudioMusicParam
	{
		public int id;
		public string path;
		public int loopCount;
		public bool publish;
		public bool isShortFile;
		public int startTimeMS;
		public int endTimeMS;

		/// <summary>
		/// Only id and path are required; the other values start at 0 or false.
		/// </summary>
		public AudioMusicParam(int id_, string path_)
		{
			this.path = path_;
			this.id = id_;
			this.loopCount = 0;
			this.publish = false;
			this.isShortFile = false;
			this.startTimeMS = 0;
			this.endTimeMS = 0;
		}
	}

	public partial class ITXAudioEffectManager : IDisposable
	{
		private static ITXAudioEffectManager sInstance = null;
		private static object slocker = new object();
		/// <summary>
		/// Native manager pointer. invalidate clears it without calling any native release.
		/// </summary>
		private unsafe liteav.ITXAudioEffectManager* audio_effect_manager_;
		private unsafe TXMusicPlayObserverImpl* music_play_observer_impl_;
		private ITXMusicPlayObserver music_play_observer_callback_;
		private ITXAudioEffectManager.StartDelegate startDelegate_;
		private ITXAudioEffectManager.PlayProgressDelegate playProgressDelegate_;
		private ITXAudioEffectManager.CompleteDelegate completeDelegate_;

		/// <summary>
		/// invalidate drops the native pointers first. Then the observer is disposed if it
		/// implements IDisposable; an observer that does not is simply cleared.
		/// </summary>
		private void CleanUp()
		{
			this.invalidate();
			ITXMusicPlayObserver callback = this.music_play_observer_callback_;
			if (callback != null)
			{
				IDisposable disposable = callback as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				this.music_play_observer_callback_ = null;
			}
		}

		/// <summary>
		/// Detaches from the native manager, so no music callback reaches this object afterwards.
		/// </summary>
		private unsafe void invalidate()
		{
			this.music_play_observer_impl_ = null;
			this.audio_effect_manager_ = null;
		}

		/// <summary>
		/// onStart, onPlayProgress and onComplete forward their id, times and error code unchanged
		/// to the registered music observer.
		/// </summary>
		private void onStart(int id, int errCode)
		{
			this.music_play_observer_callback_.onStart(id, errCode);
		}

		private void onPlayProgress(int id, int curPtsMS, int durationMS)
		{
			this.music_play_observer_callback_.onPlayProgress(id, curPtsMS, durationMS);
		}

		private void onComplete(int id, int errCode)
		{
			this.music_play_observer_callback_.onComplete(id, errCode);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// Disposing true also disposes the observer. With false, only the native pointers are
			// dropped, in line with the dispose pattern's rule not to touch other managed objects
			// during finalization.
			if (disposing)
			{
				CleanUp();
			}
			else
			{
				this.invalidate();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// These signatures match onComplete, onPlayProgress and onStart.
		/// </summary>
		private delegate void CompleteDelegate(int id, int errCode);

		private delegate void PlayProgressDelegate(int id, int curPtsMS, int durationMS);

		private delegate void StartDelegate(int id, int errCode);
	}

	public class TXCameraCaptureParam
	{
		public TXCameraCaptureMode mode;

		public int width;

		public int height;

		public TXCameraCaptureParam()
		{
			this.mode = TXCameraCaptureMode.TXCameraResolutionStrategyAuto;
			this.width = 640;
			this.height = 360;
		}
	}
}

namespace ManageLiteAV
{
	unsafe public class TXLiteAVBase: IDisposable
	{
		/// <summary>
		/// Matches onUpdateNetworkTime, with the error message as a native ANSI pointer.
		/// </summary>
		private delegate void UpdateNetworkTimeDelegate(int errCode, sbyte* errMsg);
		/// <summary>
		/// Observer for network time results; onUpdateNetworkTime does nothing while it is null.
		/// </summary>
		private NetworkTimeCallback m_callback = null;
		private UpdateNetworkTimeDelegate m_updateNetworkTimeDelegate;

		private static TXLiteAVBase sInstance = null;
		private static Object slocker=new Object ();
		/// <summary>
		/// Double-checked lazy creation with a C# lock on slocker, so concurrent first calls still
		/// yield one instance.
		/// </summary>
		public static TXLiteAVBase getInstance()
		{
		    if (sInstance == null)
		    {
				lock (slocker)
				{
	          		if (sInstance == null)
		            	sInstance = new TXLiteAVBase();
				}
		    }
		    return sInstance;
		}

		public static string getLiteAvSDKVersion()
		{
		    // Reads the version as an ANSI C string from native memory into a new managed string;
		    // the native pointer is not freed here.
		    return Marshal.PtrToStringAnsi (((IntPtr)LiteAVNative.getLiteAvSDKVersion()));
		}

		//env_config：环境配置，Live=公有云
		//返回 0 成功 -1 失败
	   	public static int setGlobalEnv(string env_config)
		{
			// A null env_config becomes a null native pointer. Otherwise the string is copied into
			// an unmanaged ANSI buffer.
			sbyte* ansiEnvConfig = env_config != null
                            ? (sbyte*)Marshal.StringToHGlobalAnsi(env_config)
                            : null;
			int ret=LiteAVNative.setGlobalEnv(ansiEnvConfig);            
            // The buffer is freed as soon as the native call returns, so it is valid only during
            // that call. Freeing a null pointer does nothing, which covers the null case.
            Marshal.FreeHGlobal((IntPtr)ansiEnvConfig);
			return ret;
		}

		// 更新网络时间戳
		public static int updateNetworkTime()
		{
		    return LiteAVNative.updateNetworkTime();
		}

		// 获取网络时间戳
		// 返回 网络时间
		public static long getNetworkTimestamp()
		{
		    return LiteAVNative.getNetworkTimestamp();
		}

		/// <summary>
		/// Private, so instances come only from getInstance.
		/// </summary>
		TXLiteAVBase()
		{

		}

		void release()
		{
		}
		/// <summary>
		/// PtrToStringAnsi turns a null errMsg into a null string, so the observer may receive
		/// null.
		/// </summary>
		private void onUpdateNetworkTime(int errCode, sbyte* errMsg)
		{
		    if (null != m_callback)
		    {
		        string szErrMsg = Marshal.PtrToStringAnsi ((IntPtr)errMsg);
		        m_callback.onUpdateNetworkTime(errCode, szErrMsg);
		    }
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
	}
}

namespace ManageLiteAV
{
	/// <summary>
	/// Receives the error code and the message that TXLiteAVBase.onUpdateNetworkTime converts from
	/// native.
	/// </summary>
	public interface NetworkTimeCallback
    {
        void onUpdateNetworkTime(int errCode, string errMsg);
    }
}


namespace ManageLiteAV
{
	unsafe public class RecordConfig
	{
	    public string filePath;

	    public int maxSingleFileSize;

	    public int fps;

	    public int recordWidth;

	    public int recordHeight;

	    /// <summary>
	    /// Every setting starts at 0 and filePath starts as null, so callers fill in the values
	    /// they need.
	    /// </summary>
	    public RecordConfig()
	    {

	        filePath = null;
	        maxSingleFileSize = 0;
	        fps = 0;
	        recordWidth = 0;
	        recordHeight = 0;
	    }
	}
}

namespace ManageLiteAV
{
	/// <summary>
	/// Called by ITXLiteAVLocalRecord, which converts native message and path strings to managed
	/// strings before each call.
	/// </summary>
	public interface ITXLiteAVLocalRecordCallback
	{
	    void OnRecordStarted(int width, int height, int fps);

	    void OnRecordError(TXLiteAVLocalRecordError err, string msg);

	    void OnRecordComplete(string path);
	}
}

namespace ManageLiteAV
{
	unsafe public partial class ITXLiteAVLocalRecord : IDisposable
	{
	    /// <summary>
	    /// These three signatures match OnRecordStarted, OnRecordError and OnRecordComplete below.
	    /// </summary>
	    private delegate void OnRecordStartedDelegate(int videoWidth,int videoHeight,int fps);
	    private delegate void OnRecordErrorDelegate(TXLiteAVLocalRecordError err, sbyte* msg);
	    private delegate void OnRecordCompleteDelegate(sbyte* path);
	    private global::ITXLiteAVLocalRecord *m_LiteAVLocalRecord;
	    private Object m_cb_locker = new Object();
	    private ITXLiteAVLocalRecordCallbackImpl *m_LiteAVLocalRecordCallbackImpl=null;
	    ITXLiteAVLocalRecordCallback m_LiteAVLocalRecordCallback=null;
	    OnRecordStartedDelegate m_recordStartedDelegate;
	    OnRecordErrorDelegate m_recordErrorDelegate;
	    OnRecordCompleteDelegate m_recordCompleteDelegate;
	     
	    void release()
	    {
	        releaseNative();
	    }

	    /// <summary>
	    /// Only nulls the two native pointers and calls no native release, so repeated calls leave
	    /// the same state.
	    /// </summary>
	    void releaseNative()
	    {
	        m_LiteAVLocalRecordCallbackImpl = null;
	        m_LiteAVLocalRecord = null;
	    }

	    private static ITXLiteAVLocalRecord sInstance = null;
		private static Object slocker=new Object();
	    /// <summary>
	    /// Double-checked lazy creation under slocker, giving one recorder wrapper per process
	    /// until it is destroyed.
	    /// </summary>
	    public static ITXLiteAVLocalRecord GetLiteAVLocalRecordInstance()
	    {
	        if (sInstance == null)
	        {
	            lock (slocker)
	            {
	                if (sInstance == null)
	                    sInstance = new ITXLiteAVLocalRecord();
	            }
	        }

	        return sInstance;
	    }

	    /// <summary>
	    /// Takes the lock unconditionally and returns early when there is no instance. After
	    /// disposal the next GetLiteAVLocalRecordInstance call creates a new wrapper.
	    /// </summary>
	    public static void destroyLiteAVLocalRecordInstance()
	    {
	        lock (slocker)
	        {
	            if (sInstance == null) return;
				sInstance.Dispose();
		        sInstance = null;
	        }
	    }

	    void OnRecordStarted(int videoWidth, int videoHeight, int fps)
	    {
	        // Reads the callback into a local once, so the null test and the call use the same
	        // reference.
	        ITXLiteAVLocalRecordCallback cb = m_LiteAVLocalRecordCallback;
	        if (cb != null)
	        	cb.OnRecordStarted(videoWidth, videoHeight, fps);
	    }

	    void OnRecordError(TXLiteAVLocalRecordError err, sbyte* msg)
	    {
	        if (null != m_LiteAVLocalRecordCallback)
	        {
	            // A null native msg becomes a null string for the callback.
	            string szMsg = Marshal.PtrToStringAnsi ((IntPtr)msg);
	            m_LiteAVLocalRecordCallback.OnRecordError (err, szMsg);
	        }
	    }
	    void OnRecordComplete(sbyte* path)
	    {
	        if (null != m_LiteAVLocalRecordCallback)
	        {
	            string szPath = Marshal.PtrToStringAnsi ((IntPtr)path);
	            m_LiteAVLocalRecordCallback.OnRecordComplete (szPath);
	        }
	    }

	    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	    protected virtual void Dispose(bool disposing)
	    {
	        // Ignores disposing, so both explicit and finalizer-style disposal just drop the
	        // native pointers.
	        releaseNative();
	    }

	    public void Dispose()
	    {
	        Dispose(true);
	        GC.SuppressFinalize(this);
	    }
	}
}

namespace ManageLiteAV
{
	unsafe public partial class ITXVodPlayer: IDisposable
	{
		//private:
		private global::ITXVodPlayer* m_player;
		/// <summary>
		/// There are separate locks for the event observer and the data observer, so reading one
		/// callback never waits on the other.
		/// </summary>
		private Object m_cb_locker_event = new Object ();
		private Object m_cb_locker_data = new Object ();
		private ITXVodPlayerDataCallbackImpl* m_vodPlayerDataCallbackImpl=null;
		private ITXVodPlayerEventCallbackImpl *m_vodPlayerEventCallbackImpl=null;
		private ITXVodPlayerEventCallback m_vodPlayerEventCallback=null;
		private ITXVodPlayerDataCallback m_vodPlayerDataCallback=null;
		private VodVideoFrameDelegate m_vodVideoFrameDelegate;
		private VodAudioFrameDelegate m_vodAudioFrameDelegate;
		private VodPlayerStartedDelegate m_vodPlayerStartedDelegate;
		private VodPlayerProgressDelegate m_vodPlayerProgressDelegate;
		private VodPlayerPausedDelegate m_vodPlayerPausedDelegate;
		private VodPlayerResumedDelegate m_vodPlayerResumedDelegate;
		private VodPlayerStopedDelegate m_vodPlayerStopedDelegate;
		private VodPlayerErrorDelegate m_vodPlayerErrorDelegate;

		private delegate int VodVideoFrameDelegate(liteav.TRTCVideoFrame *frame);
		private delegate int VodAudioFrameDelegate(liteav.TRTCAudioFrame *frame);
		private delegate void VodPlayerStartedDelegate(ulong msLength);
		private delegate void VodPlayerProgressDelegate(ulong msPos);
		private delegate void VodPlayerPausedDelegate();
		private delegate void VodPlayerResumedDelegate();
		private delegate void VodPlayerStopedDelegate(int reason);
		private delegate void VodPlayerErrorDelegate(int error);

		/// <summary>
		/// Converts the path into a native char buffer and creates the native player with it, then
		/// frees the buffer with z_am_delete_array. The buffer exists only for the create call.
		/// </summary>
		private ITXVodPlayer(string mediaFile, bool repeat)
		{
		    sbyte* file = CUtil.StrFunc.str2ptr(mediaFile);
		    m_player = GlobalFunctions.createTXVodPlayer(file, repeat);
		    Commondefine.z_am_delete_array(file);
		}

		/// <summary>
		/// Destroys the native player and nulls the pointer, so a later call passes null.
		/// </summary>
		void releaseNative()
		{
		    GlobalFunctions.destroyTXVodPlayer(m_player);
		    m_player = null;
		}
		//public:
		public static ITXVodPlayer createTXVodPlayer(string mediaFile,bool repeat)
		{
		    return new ITXVodPlayer(mediaFile, repeat);
		}
		/// <summary>
		/// Disposes the wrapper, which destroys its native player; a null argument throws
		/// NullReferenceException.
		/// </summary>
		public static void destroyTXVodPlayer(ITXVodPlayer player)
		{
			player.Dispose();
		}

		/// <summary>
		/// Reads the native frame at fixed offsets: 0 format, 4 data pointer, 8 length, 12 sample
		/// rate, 16 channel, and a 64-bit timestamp at 24. A new managed frame is built for each
		/// call, so the observer may keep it. Returns the observer's value, or 0 when no data
		/// observer is set.
		/// </summary>
		int onVodAudioFrame(liteav.TRTCAudioFrame *frame)
		{
		    TRTCAudioFrame pFrame = null;
            ITXVodPlayerDataCallback cb ;
            // The callback is read under m_cb_locker_data and called outside the lock, so a slow
            // observer does not hold the lock while it runs.
            lock (m_cb_locker_data)
            {
                cb = m_vodPlayerDataCallback;
            }
		    if (cb!=null)
		    {
		        pFrame = new TRTCAudioFrame();
		        pFrame.audioFormat = (TRTCAudioFrameFormat)(*(int *)frame);
		        pFrame.length = (uint)(*(int *)((IntPtr)frame+8));
		        pFrame.data = new byte[*(int *)((IntPtr)frame + 8)];
		        IntPtr data = new IntPtr(*(int *)((IntPtr)frame + 4));
		        Marshal.Copy (data, pFrame.data, 0, *(int *)((IntPtr)frame+8));
		        pFrame.channel = (uint)(*(int *)((IntPtr)frame + 16));
		        pFrame.sampleRate = (uint)(*(int *)((IntPtr)frame + 12));
		        pFrame.timestamp = (UInt64)(*(Int64*)((IntPtr)frame + 24));
		        return cb.onVodAudioFrame(ref pFrame);
		    }
		    return 0;
		}
		/// <summary>
		/// Each event handler follows the same pattern: it reads the event observer under
		/// m_cb_locker_event, then calls it outside the lock only if it is non-null.
		/// </summary>
		void onVodPlayerStarted(UInt64 msLength)
		{
		    ITXVodPlayerEventCallback cb;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerStarted(msLength);
		}

		void onVodPlayerProgress(UInt64 msPos)
		{
            ITXVodPlayerEventCallback cb ;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerProgress(msPos);
		}
		void onVodPlayerPaused()
		{
		    ITXVodPlayerEventCallback cb ;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerPaused();
		}

		void onVodPlayerResumed()
		{
		    ITXVodPlayerEventCallback cb ;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerResumed();
		}

		void onVodPlayerStoped(int reason)
		{
		    ITXVodPlayerEventCallback cb;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerStoped(reason);
		}

		void onVodPlayerError(int error)
		{
		    ITXVodPlayerEventCallback cb;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerError(error);
		}
		protected virtual void Dispose(bool disposing)
		{
		    // With disposing false nothing is released, so the native player is freed only by an
		    // explicit Dispose or destroyTXVodPlayer.
		    if (disposing)
		    {
		        releaseNative();
		    }
		}

		public void Dispose()
		{
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
	}
}

namespace ManageLiteAV
{
	unsafe public interface ITXVodPlayerDataCallback
	{
	    /// <summary>
	    /// 视频帧
	    /// </summary>
	    int onVodVideoFrame(ref TRTCVideoFrame frame);
	    /// <summary>
	    /// Receives the frame that onVodAudioFrame builds; the int it returns becomes that
	    /// handler's return value.
	    /// </summary>
	    int onVodAudioFrame(ref TRTCAudioFrame frame);
	}
}

namespace ManageLiteAV
{
	/// <summary>
	/// Receives the playback events that ITXVodPlayer forwards; each call comes outside
	/// m_cb_locker_event.
	/// </summary>
	unsafe public interface ITXVodPlayerEventCallback
	{
	    void onVodPlayerStarted(UInt64 msLength);
	    void onVodPlayerProgress(UInt64 msPos);
	    void onVodPlayerPaused();
	    void onVodPlayerResumed();
	    void onVodPlayerStoped(int reason);
	    void onVodPlayerError(int error);
	};
}
