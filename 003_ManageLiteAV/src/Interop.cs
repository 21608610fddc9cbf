/*
 * Provides marshaling and native-memory helpers: a disposal list (marshal_context), two holders
 * that free a native buffer or a UTF-16 string copy on Dispose, a monitor guard (@lock), and an
 * 8-byte opaque exception_ptr that is copied and cleared bit by bit. Commondefine allocates native
 * memory with Marshal.AllocHGlobal and frees it with Marshal.FreeHGlobal, whichever z_am_delete
 * variant is called. StrFunc moves strings across as NUL-terminated UTF-8 in that heap.
 * GlobalFunctions forwards each create, get, release and destroy call unchanged to
 * liteav.LiteAVNative and adds decoders for ANSI and UTF-8 string pointers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace std
{
	/// <summary>
	/// An opaque 8-byte value with no fields. Copying duplicates its 8 bytes as they are, and
	/// destroying overwrites them with zeros, so nothing else is released.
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
		/// <summary>
		/// Static fields are not virtual. NoContextNode declares its own _Needs_Context with new,
		/// so the value read depends on the type named in the access: true through
		/// context_node_base and false through NoContextNode.
		/// </summary>
		public static bool _Needs_Context = true;

		public context_node_base()
		{
		}
	}

	/// <summary>
	/// Owns whatever is added to _clean_up_list and disposes it when the context is disposed;
	/// entries that are not IDisposable stay in the list but are skipped.
	/// </summary>
	internal class marshal_context : IDisposable
	{
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

		public marshal_context()
		{
		}

		/// <summary>
		/// The list is left as it is after the pass, so its entries stay referenced until the
		/// context itself is gone.
		/// </summary>
		private void CleanUp()
		{
			IDisposable disposable;
			using (LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator())
			{
				// A do/while that runs only after a first successful MoveNext walks the list front
				// to back, just like foreach; an empty list does nothing.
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

	/// <summary>
	/// Dispose frees _ptr through _Range_deallocate, which ends in Marshal.FreeHGlobal, so _ptr
	/// must come from the Commondefine heap. Both branches of Dispose(bool) take the same path, and
	/// FreeHGlobal does nothing for a null pointer.
	/// </summary>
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

		/// <summary>
		/// Copies _from_object into a new UTF-16 HGlobal buffer with a two-byte terminator and
		/// stores its address in *_to_object, so "ab" takes 6 bytes. A null string yields
		/// IntPtr.Zero, so *_to_object becomes null and StringCleanup later skips the free. The
		/// pointer is valid only until Dispose.
		/// </summary>
		public unsafe UnmanagedStringHolder(char** _to_object, string _from_object)
		{
			_ip = Marshal.StringToHGlobalUni(_from_object);
			*_to_object = (char*)_ip.ToPointer();
		}

		private void CleanupResources()
		{
			StringCleanup();
		}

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
		/// Truth is carried by the reference alone: _safe_true is non-null and _safe_false is null.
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

		/// <summary>
		/// Monitor.Enter runs after m_object is stored; a null obj makes it throw
		/// ArgumentNullException, so no lock is taken and construction fails.
		/// </summary>
		public @lock(object obj)
		{
			m_object = obj;
			System.Threading.Monitor.Enter(obj);
		}

		/// <summary>
		/// Call this once, on the thread that built the lock: Monitor.Exit throws
		/// SynchronizationLockException when the calling thread does not hold the monitor.
		/// </summary>
		public void Dispose()
		{
			System.Threading.Monitor.Exit(m_object);
		}
	}
}

namespace msclr.interop
{
	internal class NoContextNode : context_node_base
	{
		public new static bool _Needs_Context = false;

		public NoContextNode()
		{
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
		/// <summary>
		/// Counts the bytes up to the first zero and decodes only those as UTF-8, so 0x68 0x69 0x00
		/// gives length 2 and "hi"; invalid sequences become U+FFFD. The pointer must lead to a
		/// zero-terminated buffer, or the scan reads past its end.
		/// </summary>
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

		/// <summary>
		/// Allocates one byte more than the UTF-8 encoding and writes the terminator there: "é"
		/// encodes to 2 bytes, so 3 are allocated and ptr[2] is set to 0. The caller owns the
		/// returned buffer.
		/// </summary>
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
	/// <summary>
	/// AllocHGlobal throws OutOfMemoryException instead of returning null, and it does not zero the
	/// block, so callers must write every byte they later read.
	/// </summary>
	public static void* z_am_malloc(uint size)
	{
		return (void*)Marshal.AllocHGlobal(new IntPtr(size));
	}

	public static void* z_am_new(uint size)
	{
		return z_am_malloc(size);
	}

	/// <summary>
	/// z_am_delete_array and z_am_delete both end in FreeHGlobal, so either one frees a block from
	/// z_am_malloc or z_am_new.
	/// </summary>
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

	/// <summary>
	/// Decodes with the system ANSI code page, unlike Utf8PtrToString below, so the same non-ASCII
	/// bytes can give different text; a null pointer gives null from both.
	/// </summary>
	public static string Convert_sbyteAnsiStr_to_StringAnsi(sbyte* str)
	{
		return Marshal.PtrToStringAnsi((IntPtr)str);
	}

	public static string Utf8PtrToString(sbyte* str)
	{
		return CUtil.StrFunc.ptr2str(str);
	}

	/// <summary>
	/// Each forwarder passes its arguments and result through unchanged; the create and get calls
	/// pair with the release and destroy calls next to them.
	/// </summary>
	public static liteav.ITRTCCloud* getTRTCShareInstance() { return liteav.LiteAVNative.getTRTCShareInstance(); }
	public static void destroyTRTCShareInstance() { liteav.LiteAVNative.destroyTRTCShareInstance(); }
	public static global::ITXNetworkProxy* createTXNetworkProxy() { return liteav.LiteAVNative.createTXNetworkProxy(); }
	public static void destroyTXNetworkProxy(global::ITXNetworkProxy* proxy) { liteav.LiteAVNative.destroyTXNetworkProxy(proxy); }
	public static liteav.V2TXLivePlayer* createV2TXLivePlayer() { return liteav.LiteAVNative.createV2TXLivePlayer(); }
	public static void releaseV2TXLivePlayer(liteav.V2TXLivePlayer* player) { liteav.LiteAVNative.releaseV2TXLivePlayer(player); }
	/// <summary>
	/// Takes liteav.V2TXLiveMode, a different type from ManageLiteAV.V2TXLiveMode, so a value of
	/// the managed enum needs an explicit cast.
	/// </summary>
	public static liteav.V2TXLivePusher* createV2TXLivePusher(liteav.V2TXLiveMode mode) { return liteav.LiteAVNative.createV2TXLivePusher(mode); }
	public static void releaseV2TXLivePusher(liteav.V2TXLivePusher* pusher) { liteav.LiteAVNative.releaseV2TXLivePusher(pusher); }
	/// <summary>
	/// Returns the shared premier instance from getV2TXLivePremierShareInstance;
	/// destroyV2TXLivePremierShareInstance releases it.
	/// </summary>
	public static liteav.V2TXLivePremier* setupV2TXLivePremier() { return liteav.LiteAVNative.getV2TXLivePremierShareInstance(); }
	public static void destroyV2TXLivePremierShareInstance() { liteav.LiteAVNative.destroyV2TXLivePremierShareInstance(); }
	/// <summary>
	/// mediaFile is a raw sbyte pointer, so a C# path must be converted first, for example with
	/// StrFunc.str2ptr.
	/// </summary>
	public static global::ITXVodPlayer* createTXVodPlayer(sbyte* mediaFile, bool repeat) { return liteav.LiteAVNative.createTXVodPlayer(mediaFile, repeat); }
	public static void destroyTXVodPlayer(global::ITXVodPlayer* player) { liteav.LiteAVNative.destroyTXVodPlayer(player); }
}
