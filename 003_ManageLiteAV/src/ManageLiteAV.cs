using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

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

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace std
{
	/// <summary>
	/// Opaque 8-byte native value. Copies and destruction go through the native helpers below
	/// rather than by copying fields.
	/// </summary>
	[NativeCppClass]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct exception_ptr
	{
		[SpecialName]
		public unsafe static void CopyExceptionPtr(exception_ptr* target, exception_ptr* source)
		{
			GlobalFunctions.__ExceptionPtrCopy(target, source);
		}

		[SpecialName]
		public unsafe static void DestroyExceptionPtr(exception_ptr* target)
		{
			GlobalFunctions.__ExceptionPtrDestroy(target);
		}
	}
}

namespace msclr.interop
{
	internal class context_node_base
	{
		public static bool _Needs_Context = true;

		public context_node_base()
		{
		}
	}

	internal class marshal_context : IDisposable
	{
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

		public marshal_context()
		{
		}

		private void CleanUp()
		{
			IDisposable disposable;
			using (LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator())
			{
				// Entries are disposed in insertion order. Entries that are not IDisposable are
				// skipped, and an empty list does nothing.
				if (enumerator.MoveNext())
				{
					do
					{
						disposable = (enumerator.Current as IDisposable);
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
					while (enumerator.MoveNext());
				}
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			// Only an explicit Dispose cleans the list, since the entries are themselves managed
			// objects.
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

		public class ContextGuard
		{
			public ContextGuard()
			{
			}
		}
	}

	internal class NativePointerHolder : context_node_base, IDisposable
	{
		private unsafe sbyte* _ptr;

		private unsafe void CleanupResources()
		{
			GlobalFunctions._Range_deallocate(_ptr);
		}

		private unsafe void Release()
		{
			GlobalFunctions._Range_deallocate(_ptr);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Both Dispose paths release _ptr the same way.
				GlobalFunctions._Range_deallocate(_ptr);
			}
			else
			{
				Release();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	internal class UnmanagedStringHolder : context_node_base, IDisposable
	{
		private IntPtr _ip;

		public unsafe UnmanagedStringHolder(char** _to_object, string _from_object)
		{
			// A null source string yields IntPtr.Zero, so the caller receives a null char pointer
			// and cleanup skips the free.
			IntPtr intPtr = Marshal.StringToHGlobalUni(_from_object);
			_ip = intPtr;
			*_to_object = (char*)_ip.ToPointer();
		}

		private void CleanupResources()
		{
			StringCleanup();
		}

		/// <summary>
		/// Both Dispose paths free through here. The zero check covers the null-string case from
		/// the constructor.
		/// </summary>
		private void StringCleanup()
		{
			if (_ip != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_ip);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				StringCleanup();
			}
			else
			{
				StringCleanup();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace msclr
{
	internal struct _detail_class
	{
		public struct dummy_struct
		{
			public static readonly string dummy_string = "";
		}

		/// <summary>
		/// The two values differ only by null versus non-null reference.
		/// </summary>
		public static string _safe_true = _detail_class.dummy_struct.dummy_string;
		public static string _safe_false = null;
	}

	/// <summary>
	/// Holds the monitor of the given object from construction until Dispose.
	/// </summary>
	internal class @lock : IDisposable
	{
		private object m_object;

		public @lock(object obj)
		{
			m_object = obj;
			System.Threading.Monitor.Enter(obj);
		}

		public void Dispose()
		{
			System.Threading.Monitor.Exit(m_object);
		}
	}
}

namespace ManageLiteAV
{
	public partial class ITXNetworkProxy : IDisposable
	{
		private unsafe global::ITXNetworkProxy* m_network_proxy;

		private static ITXNetworkProxy sInstance = null;
		private static object slocker = new object();

		private void CleanUp()
		{
			ReleaseProxy();
		}

		private unsafe void ReleaseProxy()
		{
			GlobalFunctions.destroyTXNetworkProxy(this.m_network_proxy);
			this.m_network_proxy = null;
		}

		public static ITXNetworkProxy createTXNetworkProxy()
		{
			// Double-checked creation. The outer test skips the lock once the instance exists, and
			// the inner test stops two threads that both passed the outer test from creating two
			// proxies.
			if (sInstance == null)
			{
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

		public static void destroyTXNetworkProxy(ITXNetworkProxy network_proxy)
		{
			msclr.@lock guard = new msclr.@lock(slocker);
			try
			{
				// Only the current singleton is disposed. Null, or a proxy that is no longer
				// sInstance, is ignored. After clearing, the next createTXNetworkProxy builds a
				// new native proxy.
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
		/// Private, so createTXNetworkProxy is the only way to obtain an instance.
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
			// The proxy is released whether or not Dispose was called explicitly.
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

namespace msclr.interop
{
	internal class NoContextNode : context_node_base
	{
		/// <summary>
		/// `new` hides the base static rather than overriding it. Code reading _Needs_Context
		/// through NoContextNode sees false, and through context_node_base sees true.
		/// </summary>
		public new static bool _Needs_Context = false;

		public NoContextNode()
		{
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

		public V2TXLiveAudioFrame()
		{
			this.data = null;
			this.length = 0;
			// Defaults only. Frames delivered by V2TXLivePremier have the sample rate and channel
			// count overwritten from the native frame.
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
		/// <summary>
		/// Owned native player created in the constructor; the instance is not shared between
		/// wrappers.
		/// </summary>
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
		/// One frame object reused for every render callback; see onRenderVideoFrame.
		/// </summary>
		private V2TXLiveVideoFrame m_Videoframe;

		public static V2TXLivePlayer createV2TXLivePlayer()
		{
			return new V2TXLivePlayer();
		}

		/// <summary>
		/// Releasing disposes the wrapper at once. Passing null throws a NullReferenceException.
		/// </summary>
		public static void releaseV2TXLivePlayer(V2TXLivePlayer player)
		{
			player.Dispose();
		}

		private unsafe void onError(global::liteav.V2TXLivePlayer* player, int code, sbyte* msg, void* extraInfo)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				// The message is converted from an ANSI string. Reassigning the ref argument in
				// the observer only changes this local and does not reach native code.
				string message = GlobalFunctions.Convert_sbyteAnsiStr_to_StringAnsi(msg);
				this.m_V2TXLivePlayerObserver.onError(this, code, ref message, new IntPtr(extraInfo));
			}
		}

		private unsafe void onWarning(global::liteav.V2TXLivePlayer* player, int code, sbyte* msg, void* extraInfo)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				string message = GlobalFunctions.Convert_sbyteAnsiStr_to_StringAnsi(msg);
				this.m_V2TXLivePlayerObserver.onWarning(this, code, ref message, new IntPtr(extraInfo));
			}
		}

		private unsafe void onVideoResolutionChanged(global::liteav.V2TXLivePlayer* player, int width, int height)
		{
			// The observer is read once into a local, so clearing the field between the null check
			// and the call cannot cause a null dereference. The other handlers read the field
			// twice.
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

		private unsafe void onSnapshotComplete(global::liteav.V2TXLivePlayer* player, sbyte* image, int length, int width, int height, global::liteav.V2TXLivePixelFormat format)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				// Each snapshot gets its own array, so the observer may keep it. A negative length
				// makes the allocation throw before anything is copied, and zero gives an empty
				// array.
				byte[] array = new byte[length];
				IntPtr source = new IntPtr(image);
				Marshal.Copy(source, array, 0, length);
				this.m_V2TXLivePlayerObserver.onSnapshotComplete(this, ref array, length, width, height, (V2TXLivePixelFormat)format);
			}
		}

		private unsafe void onRenderVideoFrame(global::liteav.V2TXLivePlayer* player, global::liteav.V2TXLiveVideoFrame* videoFrame)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				if (this.m_Videoframe == null)
				{
					this.m_Videoframe = new V2TXLiveVideoFrame();
				}
				byte* frame = (byte*)videoFrame;
				// The native frame is read by fixed 4-byte offsets: pixel format 0, buffer type 4,
				// data address 8, length 12, width 16, height 20, rotation 24. Any change to the
				// native layout must be matched here.
				int frameLength = *(int*)(frame + 12);
				// The array is reallocated only when the byte count changes. A stream of
				// 345,600-byte frames keeps one array, and a resize to 1,382,400 bytes allocates
				// once. The length is compared before it is updated below, so the check sees the
				// previous frame's size.
				if (this.m_Videoframe.data == null || this.m_Videoframe.length != frameLength)
				{
					this.m_Videoframe.data = new byte[frameLength];
				}
				this.m_Videoframe.pixelFormat = (V2TXLivePixelFormat)(*(int*)frame);
				this.m_Videoframe.bufferType = (V2TXLiveBufferType)(*(int*)(frame + 4));
				this.m_Videoframe.rotation = (V2TXLiveRotation)(*(int*)(frame + 24));
				// The data address is taken from the 4-byte field at offset 8.
				IntPtr source = new IntPtr(*(int*)(frame + 8));
				Marshal.Copy(source, this.m_Videoframe.data, 0, frameLength);
				// The length is updated only after the copy succeeds, so a failed copy leaves the
				// old length in place and forces a reallocation next time.
				this.m_Videoframe.length = frameLength;
				this.m_Videoframe.width = *(int*)(frame + 16);
				this.m_Videoframe.height = *(int*)(frame + 20);
				// The observer receives the same object and array on every call, and the next
				// frame overwrites them. An observer that keeps pixels past the callback must copy
				// them.
				this.m_V2TXLivePlayerObserver.onRenderVideoFrame(this, ref this.m_Videoframe);
			}
		}

		private unsafe void onReceiveSeiMessage(global::liteav.V2TXLivePlayer* player, int payloadType, byte* data, uint dataSize)
		{
			if (this.m_V2TXLivePlayerObserver != null)
			{
				// Each message gets its own array. dataSize is a uint and is cast to int for the
				// copy, so the full size must fit in int.
				byte[] array = new byte[dataSize];
				IntPtr source = new IntPtr(data);
				Marshal.Copy(source, array, 0, (int)dataSize);
				this.m_V2TXLivePlayerObserver.onReceiveSeiMessage(this, payloadType, ref array, dataSize);
			}
		}

		/// <summary>
		/// All callback fields start null. Only the native player is created here.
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
		private static V2TXLivePremier sInstance = null;
		private static object slocker = new object();
		private V2TXLivePremierObserver m_observer;
		private V2TXLivePremier.LogDelegate m_LogDelegate;
		private V2TXLivePremier.CaptureAudioFrameDelegate m_CaptureAudioFrameDelegate;
		private unsafe V2TXLivePremierObserverImpl* m_V2TXLivePremierObserverImpl;
		private unsafe global::liteav.V2TXLivePremier* m_LivePremier;
		private V2TXLiveAudioFrame m_frame;

		public static V2TXLivePremier getV2TXLivePremierShareInstance()
		{
			// Same double-checked pattern as the network proxy: the lock is taken only while no
			// instance exists.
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

		private unsafe V2TXLivePremier()
		{
			// Every field is null before the native call, so a failure in setupV2TXLivePremier
			// leaves no half-set observer state.
			this.m_observer = null;
			this.m_LogDelegate = null;
			this.m_CaptureAudioFrameDelegate = null;
			this.m_V2TXLivePremierObserverImpl = null;
			this.m_LivePremier = null;
			this.m_frame = null;
			this.m_LivePremier = GlobalFunctions.setupV2TXLivePremier();
		}

		private unsafe void onLog(global::liteav.V2TXLiveLogLevel level, sbyte* log)
		{
			if (this.m_observer != null)
			{
				this.m_observer.onLog((V2TXLiveLogLevel)level, GlobalFunctions.Convert_sbyteAnsiStr_to_StringAnsi(log));
			}
		}

		private unsafe void onCaptureAudioFrame(global::liteav.V2TXLiveAudioFrame* frame)
		{
			if (this.m_observer != null)
			{
				if (this.m_frame == null)
				{
					this.m_frame = new V2TXLiveAudioFrame();
				}
				byte* raw = (byte*)frame;
				// The native audio frame is read by fixed 4-byte offsets: data address 0, length
				// 4, sample rate 8, channel count 12.
				int frameLength = *(int*)(raw + 4);
				// The same reuse rule as the video path applies: a new array is made only when the
				// byte count differs from the previous frame.
				if (this.m_frame.data == null || this.m_frame.length != frameLength)
				{
					this.m_frame.data = new byte[frameLength];
				}
				IntPtr source = new IntPtr(*(int*)raw);
				Marshal.Copy(source, this.m_frame.data, 0, frameLength);
				this.m_frame.length = frameLength;
				this.m_frame.sampleRate = *(int*)(raw + 8);
				this.m_frame.channel = *(int*)(raw + 12);
				// m_frame and its data are overwritten by the next capture callback. Observers
				// must copy anything they keep.
				this.m_observer.onCaptureAudioFrame(this.m_frame);
			}
		}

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
		private unsafe liteav.ITXAudioEffectManager* audio_effect_manager_;
		private unsafe TXMusicPlayObserverImpl* music_play_observer_impl_;
		private ITXMusicPlayObserver music_play_observer_callback_;
		private ITXAudioEffectManager.StartDelegate startDelegate_;
		private ITXAudioEffectManager.PlayProgressDelegate playProgressDelegate_;
		private ITXAudioEffectManager.CompleteDelegate completeDelegate_;

		private void CleanUp()
		{
			// The handlers below call music_play_observer_callback_ without a null check, so the
			// callback is cleared only after invalidate has run.
			this.invalidate();
			ITXMusicPlayObserver callback = this.music_play_observer_callback_;
			if (callback != null)
			{
				// The callback is disposed only if it implements IDisposable; other observers are
				// just released.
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
			if (disposing)
			{
				CleanUp();
			}
			else
			{
				// The non-disposing path only invalidates and does not touch the managed callback
				// object.
				this.invalidate();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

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
	/// <summary>
	/// Native observer objects of the V2TX, music, device, record and VOD wrappers, held only by pointer.
	/// </summary>
	internal struct V2TXLivePusherObserverImpl { }
	internal struct V2TXLivePlayerObserverImpl { }
	internal struct V2TXLivePremierObserverImpl { }
	internal struct TXMusicPlayObserverImpl { }
	internal struct TXDeviceObserverImpl { }
	internal struct ITXLiteAVLocalRecordCallbackImpl { }
	internal struct ITXVodPlayerDataCallbackImpl { }
	internal struct ITXVodPlayerEventCallbackImpl { }
}

namespace CUtil
{
	/// <summary>
	/// Strings cross to native code as UTF-8. str2ptr allocates with z_am_new, so z_am_delete_array frees it.
	/// </summary>
	internal static unsafe class StrFunc
	{
		public static string ptr2str(sbyte* ptr)
		{
			if (ptr == null)
			{
				return null;
			}
			int length = 0;
			while (ptr[length] != 0)
			{
				length++;
			}
			return System.Text.Encoding.UTF8.GetString((byte*)ptr, length);
		}

		public static sbyte* str2ptr(string str)
		{
			if (str == null)
			{
				return null;
			}
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
			sbyte* ptr = (sbyte*)Commondefine.z_am_new((uint)bytes.Length + 1);
			Marshal.Copy(bytes, 0, (IntPtr)ptr, bytes.Length);
			ptr[bytes.Length] = 0;
			return ptr;
		}
	}
}

/// <summary>
/// The native heap of the wrapper.
/// </summary>
internal static unsafe class Commondefine
{
	public static void* z_am_malloc(uint size)
	{
		return (void*)Marshal.AllocHGlobal(new IntPtr(size));
	}

	public static void* z_am_new(uint size)
	{
		return z_am_malloc(size);
	}

	public static void z_am_delete_array(void* ptr)
	{
		Marshal.FreeHGlobal((IntPtr)ptr);
	}

	public static void z_am_delete(void* ptr)
	{
		Marshal.FreeHGlobal((IntPtr)ptr);
	}
}

/// <summary>
/// The module's global functions: the wrapper's helpers and the exports of liteav.dll it calls.
/// </summary>
internal static unsafe class GlobalFunctions
{
	public static void _Range_deallocate(sbyte* ptr)
	{
		Commondefine.z_am_delete_array(ptr);
	}

	public static void __ExceptionPtrCopy(std.exception_ptr* target, std.exception_ptr* source)
	{
		*target = *source;
	}

	public static void __ExceptionPtrDestroy(std.exception_ptr* target)
	{
		*target = default(std.exception_ptr);
	}

	public static string Convert_sbyteAnsiStr_to_StringAnsi(sbyte* str)
	{
		return Marshal.PtrToStringAnsi((IntPtr)str);
	}

	public static string Utf8PtrToString(sbyte* str)
	{
		return CUtil.StrFunc.ptr2str(str);
	}

	public static liteav.ITRTCCloud* getTRTCShareInstance() { return liteav.LiteAVNative.getTRTCShareInstance(); }
	public static void destroyTRTCShareInstance() { liteav.LiteAVNative.destroyTRTCShareInstance(); }
	public static global::ITXNetworkProxy* createTXNetworkProxy() { return liteav.LiteAVNative.createTXNetworkProxy(); }
	public static void destroyTXNetworkProxy(global::ITXNetworkProxy* proxy) { liteav.LiteAVNative.destroyTXNetworkProxy(proxy); }
	public static liteav.V2TXLivePlayer* createV2TXLivePlayer() { return liteav.LiteAVNative.createV2TXLivePlayer(); }
	public static void releaseV2TXLivePlayer(liteav.V2TXLivePlayer* player) { liteav.LiteAVNative.releaseV2TXLivePlayer(player); }
	public static liteav.V2TXLivePusher* createV2TXLivePusher(liteav.V2TXLiveMode mode) { return liteav.LiteAVNative.createV2TXLivePusher(mode); }
	public static void releaseV2TXLivePusher(liteav.V2TXLivePusher* pusher) { liteav.LiteAVNative.releaseV2TXLivePusher(pusher); }
	public static liteav.V2TXLivePremier* setupV2TXLivePremier() { return liteav.LiteAVNative.getV2TXLivePremierShareInstance(); }
	public static void destroyV2TXLivePremierShareInstance() { liteav.LiteAVNative.destroyV2TXLivePremierShareInstance(); }
	public static global::ITXVodPlayer* createTXVodPlayer(sbyte* mediaFile, bool repeat) { return liteav.LiteAVNative.createTXVodPlayer(mediaFile, repeat); }
	public static void destroyTXVodPlayer(global::ITXVodPlayer* player) { liteav.LiteAVNative.destroyTXVodPlayer(player); }
}
