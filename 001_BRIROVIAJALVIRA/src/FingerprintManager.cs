/*
 * Wraps a fingerprint reader SDK behind one shared instance. InitDevice starts the SDK and keeps
 * it running only if a reader is attached. openDevice then opens reader 0, creates a database
 * handle, sizes FPBuffer from two device parameters and starts a background thread. That thread
 * polls the reader and, on each capture, sends a message to FormHandle, whose window reads
 * FPBuffer and CapTmp. FormHandle is set before openDevice, and closeDevice stops the thread
 * before the handles are released.
 */
using System;

using System.Threading;
using System.Runtime.InteropServices;
using libzkfpcsharp;


namespace BRIROVIA.JALVIRA
{
    internal class FingerprintManager
    {

        // 指纹采集器相关
        public bool mHasInitDevice = false;
        public bool mHasOpenDevice = false;

        public bool mIsCallInit = false;
        private bool bIsTimeToDie = false;
        public bool bIsTimeThreadStart = false;

        public byte[] FPBuffer;
        public int mfpWidth = 0, mfpHeight = 0;

        public bool bFingerprintWindowShow = false;


        /// <summary>
        /// WM_USER (0x0400) plus 6; the form's window procedure recognises a capture by this ID.
        /// </summary>
        const int MESSAGE_CAPTURED_OK = 0x0400 + 6;
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
        public IntPtr mDevHandle = IntPtr.Zero;
        public IntPtr mDBHandle = IntPtr.Zero;
        public IntPtr FormHandle = IntPtr.Zero;
        /// <summary>
        /// Reset to 2048 before each capture, because AcquireFingerprint writes the template's
        /// actual length back through ref.
        /// </summary>
        public int cbCapTmp = 2048;

        public byte[] CapTmp = new byte[2048];


        #region 

        private static readonly FingerprintManager _instance;
        static FingerprintManager()
        {
            _instance = new FingerprintManager();
        }

        private FingerprintManager()
        {

        }
        public static FingerprintManager Instance
        {
            get
            {
                return _instance;
            }
        }

        #endregion


        /// <summary>
        /// 初始化指纹设备
        /// </summary>
        /// <returns></returns>
        public int InitDevice()
        {
            //初始化结果
            int ret = 0;
            int nRet = zkfperrdef.ZKFP_ERR_OK;

            // Returns 0 on success, -1 when no reader is attached (the SDK is terminated again)
            // and -2 when Init fails.
            if ((nRet = zkfp2.Init()) == zkfperrdef.ZKFP_ERR_OK)
            {
                int nCount = zkfp2.GetDeviceCount();
                if (nCount > 0)
                {
                    mHasInitDevice = true;
                }
                else
                {
                    zkfp2.Terminate();
                    ret = -1;

                }
            }
            else
            {
                //失败
                ret = -2;
            }

            return ret;
        }

        /// <summary>
        /// 反初始化
        /// </summary>
        public void unInitDevice()
        {
            zkfp2.Terminate();
            mHasInitDevice = false;
        }

        public int openDevice()
        {
            int nRet = zkfp.ZKFP_ERR_OK;

            // Returns -1 if reader 0 cannot be opened and -2 if the database fails (the reader is
            // closed first); returns 0 once the thread starts.
            if (IntPtr.Zero == (mDevHandle = zkfp2.OpenDevice(0)))
            {
                //open fail
                return -1;
            }


            if (IntPtr.Zero == (mDBHandle = zkfp2.DBInit()))
            {
                zkfp2.CloseDevice(mDevHandle);
                mDevHandle = IntPtr.Zero;
                return -2;
            }


            mHasOpenDevice = true;
            byte[] paramValue = new byte[4];
            int size = 4;

            // 实际用到的数据
            zkfp2.GetParameters(mDevHandle, 1, paramValue, ref size);
            zkfp2.ByteArray2Int(paramValue, ref mfpWidth);

            // size is reset because GetParameters may write back a different length.
            size = 4;
            zkfp2.GetParameters(mDevHandle, 2, paramValue, ref size);
            zkfp2.ByteArray2Int(paramValue, ref mfpHeight);

            // E.g. a width of 300 and a height of 400 give a 120000-byte buffer.
            FPBuffer = new byte[mfpWidth * mfpHeight];

            //start capture thread
            Thread captureThread = new Thread(new ThreadStart(DoCapture));

            captureThread.IsBackground = true;
            bIsTimeToDie = false;
            captureThread.Start();


            return 0;
        }

        public int closeDevice()
        {
            bIsTimeToDie = true;
            // The wait outlasts the loop's 200 ms sleep, so the thread sees the flag before the
            // reader handle is closed.
            Thread.Sleep(1000);  // 让线程安全退出
            if (IntPtr.Zero != mDevHandle)
            {
                zkfp2.CloseDevice(mDevHandle);
            }
            // openDevice makes a new DB each time, so this one is freed with the device.
            if (IntPtr.Zero != mDBHandle)
            {
                zkfp2.DBFree(mDBHandle);
                mDBHandle = IntPtr.Zero;
            }

            mHasOpenDevice = false;

            return 0;
        }



        private void DoCapture()
        {
            while (!bIsTimeToDie)
            {
                cbCapTmp = 2048;
                if (zkfp.ZKFP_ERR_OK == zkfp2.AcquireFingerprint(mDevHandle, FPBuffer, CapTmp, ref cbCapTmp))
                {

                    // SendMessage waits until the form handles the message, so FPBuffer and CapTmp
                    // are not overwritten while the form reads them.
                    SendMessage(FormHandle, MESSAGE_CAPTURED_OK, IntPtr.Zero, IntPtr.Zero);
                }

                Thread.Sleep(200);
            }
        }
    }
}
