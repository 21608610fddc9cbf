/*
 * Adapts a native screen-capture source list to the managed IV2TXLiveScreenCaptureSourceList
 * interface. setScreenCaptureSourceList stores the pointer after construction. getCount and
 * getSourceInfo read through it, and release hands it back to native code and clears it.
 */
using System;
using System.Runtime.InteropServices;

namespace ManageLiteAV
{
    class IV2TXLiveScreenCaptureSourceListImpl : IV2TXLiveScreenCaptureSourceList, IDisposable
    {
        unsafe liteav.IV2TXLiveScreenCaptureSourceList* m_screenCaptureSourceList;

        unsafe void CleanUp() { }

        public unsafe void setScreenCaptureSourceList(liteav.IV2TXLiveScreenCaptureSourceList* pointer)
        {
            m_screenCaptureSourceList = pointer;
        }

        /// <summary>
        /// Dereferences the stored pointer with no check, so setScreenCaptureSourceList must have
        /// been given a live list and release must not have run yet.
        /// </summary>
        public unsafe uint getCount() { return m_screenCaptureSourceList->getCount(); }

        public unsafe V2TXLiveScreenCaptureSourceInfo getSourceInfo(uint index)
        {
            liteav.TRTCScreenCaptureSourceInfo info = m_screenCaptureSourceList->getSourceInfo(index);
            // The native struct is copied into a new managed object: the id is kept as a raw
            // IntPtr, the name becomes a string, and both flags are copied as they are.
            V2TXLiveScreenCaptureSourceInfo source = new V2TXLiveScreenCaptureSourceInfo();
            source.sourceId = new IntPtr(info.sourceId);
            source.sourceName = CUtil.StrFunc.ptr2str(info.sourceName);
            source.isMinimizeWindow = info.isMinimizeWindow;
            source.isMainScreen = info.isMainScreen;
            return source;
        }

        public unsafe void release()
        {
            // Clearing the pointer after releasing it makes a second release a no-op.
            if (m_screenCaptureSourceList != null)
            {
                m_screenCaptureSourceList->release();
                m_screenCaptureSourceList = null;
            }
        }

        /// <summary>
        /// Dispose runs the CleanUp method, whose body here is empty. The stored pointer is neither
        /// released nor cleared.
        /// </summary>
        protected virtual void Dispose(
        [MarshalAs(UnmanagedType.U1)]
               bool disposing)
        {
            if (disposing)
            {
                CleanUp();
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
