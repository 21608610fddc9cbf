/*
 * Wraps a native device-manager pointer handed in at construction and relays native device-change
 * notifications to a managed ITXDeviceObserver. The observer is read and cleared only under
 * m_cb_locker, so onDeviceChanged and CleanUp can run on different threads.
 */
using System;
using System.Runtime.InteropServices;

namespace ManageLiteAV
{
    public partial class ITXDeviceManager : IDisposable
    {
        private unsafe liteav.ITXDeviceManager* device_manager_;
        private unsafe delegate void DeviceChangedDelegate(
            sbyte* deviceId,
            liteav.TXMediaDeviceType type,
            liteav.TXMediaDeviceState state);

        private ITXDeviceObserver m_callback;

        private unsafe TXDeviceObserverImpl* m_ObserverImpl;

        /// <summary>
        /// Guards m_callback only. The constructor creates it, so it exists before any callback or
        /// CleanUp locks on it.
        /// </summary>
        private Object m_cb_locker;

        public unsafe ITXDeviceManager(liteav.ITXDeviceManager* manager)
        {
            device_manager_ = null;
            m_callback = null;
            m_ObserverImpl = null;
            m_cb_locker = new Object();
            device_manager_ = manager;
        }

        private DeviceChangedDelegate m_deviceChangeDelegate;

        /// <summary>
        /// Drops the observer and the native manager, which belongs to the cloud and is not released here.
        /// </summary>
        private unsafe void CleanUp()
        {
            lock (m_cb_locker)
            {
                m_callback = null;
            }
            m_ObserverImpl = null;
            device_manager_ = null;
        }

        private unsafe void onDeviceChanged(sbyte* deviceId, liteav.TXMediaDeviceType type, liteav.TXMediaDeviceState state)
        {
            ITXDeviceObserver tmp = null;
            lock (m_cb_locker)
            {
                // The observer is copied under the lock and called outside it, so CleanUp is not
                // blocked while the observer runs; if CleanUp clears it first, the copy is null
                // and nothing is called.
                tmp = m_callback;
            }

            if (tmp != null)
            {
                // The UTF-8 id becomes a string, and the native type and state are cast to the
                // managed enums by numeric value.
                tmp.onDeviceChanged(GlobalFunctions.Utf8PtrToString(deviceId), (TXMediaDeviceType)type, (TXMediaDeviceState)state);
            }
        }

        protected virtual void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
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
