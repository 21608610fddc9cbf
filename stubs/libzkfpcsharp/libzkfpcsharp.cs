// Stand-in for the ZKTeco fingerprint SDK (libzkfpcsharp over libzkfp.dll), which can't be had here:
// a pretend reader fed with image files; only the members the program calls.
// The reader is attached while its folder exists: env ZKFP_READER_DIR, default <temp>/zkfp_reader.
// Each image dropped there (*.png, *.bmp, *.jpg, *.jpeg; oldest first) is one finger on the reader:
// AcquireFingerprint scales it to 256 x 360 8-bit grey, makes a template of its ridges and moves the
// file into the folder's "taken" subfolder. DBMatch/DBIdentify score two templates by how alike the
// ridges are (0 = another finger, up to 100). zkfp2.Init also gives the stand-in user32's SendMessageA
// (stubs/user32) a sink that runs the addressed control's window procedure on its UI thread.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace libzkfpcsharp
{
    public class zkfperrdef
    {
        public const int ZKFP_ERR_OK = 0;
    }

    public class zkfp
    {
        public const int ZKFP_ERR_OK = 0;
    }

    public static class zkfp2
    {
        const int W = 256, H = 360, C = 44, Fail = -1, NoFinger = -8;
        static readonly IntPtr Dev = new IntPtr(0x2F01);
        static bool opened;
        static DateTime openedAt;
        static int lastDb = 0x3F00;
        static readonly Dictionary<IntPtr, Dictionary<int, byte[]>> dbs = new Dictionary<IntPtr, Dictionary<int, byte[]>>();

        static string Dir
        {
            get
            {
                string d = Environment.GetEnvironmentVariable("ZKFP_READER_DIR");
                return string.IsNullOrEmpty(d) ? Path.Combine(Path.GetTempPath(), "zkfp_reader") : d;
            }
        }

        public static int Init()
        {
            try
            {
                SetMessageSink(sink);
            }
            catch (Exception)
            {
                // No stand-in user32 (on Windows the real SendMessageA is used).
            }
            return 0;
        }

        public static int Terminate() => 0;

        public static int GetDeviceCount() => Directory.Exists(Dir) ? 1 : 0;

        public static IntPtr OpenDevice(int index)
        {
            if (index != 0 || GetDeviceCount() == 0)
                return IntPtr.Zero;
            opened = true;
            openedAt = DateTime.Now;
            return Dev;
        }

        public static int CloseDevice(IntPtr devHandle)
        {
            if (devHandle != Dev)
                return Fail;
            opened = false;
            return 0;
        }

        public static IntPtr DBInit()
        {
            lock (dbs)
            {
                IntPtr h = new IntPtr(++lastDb);
                dbs[h] = new Dictionary<int, byte[]>();
                return h;
            }
        }

        public static int DBFree(IntPtr dbHandle)
        {
            lock (dbs)
                return dbs.Remove(dbHandle) ? 0 : Fail;
        }

        // code 1 = image width, 2 = image height, as a 4-byte little-endian int.
        public static int GetParameters(IntPtr devHandle, int code, byte[] paramValue, ref int size)
        {
            if (devHandle != Dev || (code != 1 && code != 2) || paramValue == null || paramValue.Length < 4 || size < 4)
                return Fail;
            BitConverter.GetBytes(code == 1 ? W : H).CopyTo(paramValue, 0);
            size = 4;
            return 0;
        }

        public static bool ByteArray2Int(byte[] buf, ref int value)
        {
            if (buf == null || buf.Length < 4)
                return false;
            value = buf[0] | buf[1] << 8 | buf[2] << 16 | buf[3] << 24;
            return true;
        }

        // Takes the oldest image, if any (none in the first half second after OpenDevice): fills
        // imgBuffer (W x H grey) and template, and sets size to the template length.
        public static int AcquireFingerprint(IntPtr devHandle, byte[] imgBuffer, byte[] template, ref int size)
        {
            if (devHandle != Dev || !opened || imgBuffer == null || imgBuffer.Length < W * H)
                return Fail;
            if ((DateTime.Now - openedAt).TotalMilliseconds < 500)
                return NoFinger;
            try
            {
                FileInfo f = new DirectoryInfo(Dir).GetFiles()
                    .Where(x => new[] { ".png", ".bmp", ".jpg", ".jpeg" }.Contains(x.Extension.ToLowerInvariant()))
                    .OrderBy(x => x.LastWriteTimeUtc).ThenBy(x => x.Name).FirstOrDefault();
                if (f == null)
                    return NoFinger;
                byte[] px = new byte[W * H * 4];
                try
                {
                    using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(f.FullName))))
                    using (Bitmap bmp = new Bitmap(W, H, PixelFormat.Format32bppArgb))
                    {
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.Clear(Color.White);
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                            g.DrawImage(img, 0, 0, W, H);
                        }
                        BitmapData bd = bmp.LockBits(new Rectangle(0, 0, W, H), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                        for (int y = 0; y < H; y++)
                            Marshal.Copy(bd.Scan0 + y * bd.Stride, px, y * W * 4, W * 4);
                        bmp.UnlockBits(bd);
                    }
                }
                catch (Exception)
                {
                    // Still being written, or not an image: left alone for a while, then put aside.
                    if ((DateTime.UtcNow - f.LastWriteTimeUtc).TotalSeconds >= 3)
                        Take(f);
                    return NoFinger;
                }
                Take(f);
                for (int i = 0; i < W * H; i++)
                    imgBuffer[i] = (byte)((px[i * 4 + 2] * 299 + px[i * 4 + 1] * 587 + px[i * 4] * 114) / 1000);
                byte[] t = Extract(imgBuffer);
                if (template == null || template.Length < t.Length || size < t.Length)
                    return Fail;
                t.CopyTo(template, 0);
                size = t.Length;
                return 0;
            }
            catch (Exception)
            {
                return Fail;
            }
        }

        static void Take(FileInfo f)
        {
            string taken = Directory.CreateDirectory(Path.Combine(f.DirectoryName, "taken")).FullName;
            f.MoveTo(Path.Combine(taken, DateTime.Now.Ticks + "_" + f.Name));
        }

        // Template: 'Z', 'S', C, C, then the ridges of the central C*4 x C*4 pixels: the mean grey of
        // each 4 x 4 block less the mean of the 5 x 5 blocks around it, plus 128.
        static byte[] Extract(byte[] img)
        {
            int[] m = new int[C * C];
            for (int i = 0; i < C * C; i++)
                for (int y = 0; y < 4; y++)
                    for (int x = 0; x < 4; x++)
                        m[i] += img[((H - C * 4) / 2 + i / C * 4 + y) * W + (W - C * 4) / 2 + i % C * 4 + x];
            byte[] t = new byte[4 + C * C];
            t[0] = (byte)'Z';
            t[1] = (byte)'S';
            t[2] = t[3] = C;
            for (int i = 0; i < C * C; i++)
            {
                int s = 0, n = 0;
                for (int r = Math.Max(0, i / C - 2); r <= Math.Min(C - 1, i / C + 2); r++)
                    for (int c = Math.Max(0, i % C - 2); c <= Math.Min(C - 1, i % C + 2); c++, n++)
                        s += m[r * C + c];
                t[4 + i] = (byte)Math.Max(0, Math.Min(255, 128 + (m[i] - s / n) / 16));
            }
            return t;
        }

        static int Length(byte[] t) =>
            t != null && t.Length >= 4 && t[0] == 'Z' && t[1] == 'S' && t.Length >= 4 + t[2] * t[3] ? 4 + t[2] * t[3] : 0;

        // Correlation of the ridges: 0 up to 0.5 (and for a flat image, which has none), 100 at 1.
        static int Score(byte[] a, byte[] b)
        {
            int n = Length(a);
            if (n == 0 || n != Length(b) || a[2] != b[2])
                return 0;
            double sa = 0, sb = 0, saa = 0, sbb = 0, sab = 0, k = n - 4;
            for (int i = 4; i < n; i++)
            {
                sa += a[i];
                sb += b[i];
                saa += a[i] * a[i];
                sbb += b[i] * b[i];
                sab += a[i] * b[i];
            }
            double va = saa - sa * sa / k, vb = sbb - sb * sb / k;
            double corr = va <= 0 || vb <= 0 ? 0 : (sab - sa * sb / k) / Math.Sqrt(va * vb);
            return Math.Max(0, (int)Math.Round((corr - 0.5) * 200));
        }

        public static int DBMatch(IntPtr dbHandle, byte[] temp1, byte[] temp2) =>
            Store(dbHandle) == null ? Fail : Score(temp1, temp2);

        // The three templates must be of one finger; the result is their mean.
        public static int DBMerge(IntPtr dbHandle, byte[] temp1, byte[] temp2, byte[] temp3, byte[] regTemp, ref int regTempLen)
        {
            int n = Length(temp1);
            if (Store(dbHandle) == null || Score(temp1, temp2) == 0 || Score(temp1, temp3) == 0 || regTemp == null || regTemp.Length < n)
                return Fail;
            Array.Copy(temp1, regTemp, 4);
            for (int i = 4; i < n; i++)
                regTemp[i] = (byte)((temp1[i] + temp2[i] + temp3[i] + 1) / 3);
            regTempLen = n;
            return 0;
        }

        public static int DBAdd(IntPtr dbHandle, int fid, byte[] regTemp)
        {
            Dictionary<int, byte[]> s = Store(dbHandle);
            int n = Length(regTemp);
            if (s == null || n == 0)
                return Fail;
            lock (s)
                s[fid] = regTemp.Take(n).ToArray();
            return 0;
        }

        public static int DBIdentify(IntPtr dbHandle, byte[] temp, ref int fid, ref int score)
        {
            Dictionary<int, byte[]> s = Store(dbHandle);
            if (s == null)
                return Fail;
            lock (s)
            {
                KeyValuePair<int, int> best = s.Select(e => new KeyValuePair<int, int>(e.Key, Score(temp, e.Value)))
                    .OrderByDescending(e => e.Value).FirstOrDefault();
                if (best.Value == 0)
                    return Fail;
                fid = best.Key;
                score = best.Value;
                return 0;
            }
        }

        static Dictionary<int, byte[]> Store(IntPtr dbHandle)
        {
            lock (dbs)
                return dbs.TryGetValue(dbHandle, out Dictionary<int, byte[]> s) ? s : null;
        }

        public static string BlobToBase64(byte[] blob, int nDataLen) =>
            blob == null ? "" : Convert.ToBase64String(blob, 0, Math.Max(0, Math.Min(nDataLen, blob.Length)));

        public static byte[] Base64ToBlob(string data)
        {
            try
            {
                return Convert.FromBase64String(data);
            }
            catch (Exception)
            {
                return null;
            }
        }

        // Called by stubs/user32's SendMessageA: runs the addressed control's WndProc with the
        // message on the control's UI thread and waits for it, as Windows does; 0 for no window.
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate IntPtr MessageSink(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        static readonly MessageSink sink = Deliver;
        static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        [DllImport("user32.dll")]
        static extern void SetMessageSink(MessageSink sink);

        static IntPtr Deliver(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                Control c = Control.FromHandle(hwnd);
                if (c == null || c.IsDisposed || !c.IsHandleCreated)
                    return IntPtr.Zero;
                Func<IntPtr> run = () =>
                {
                    object[] args = { Message.Create(hwnd, msg, wParam, lParam) };
                    wndProc.Invoke(c, args);
                    return ((Message)args[0]).Result;
                };
                if (!c.InvokeRequired)
                    return run();
                IAsyncResult ar = c.BeginInvoke(run);
                while (!ar.AsyncWaitHandle.WaitOne(100))
                    if (c.IsDisposed)
                        return IntPtr.Zero;
                return (IntPtr)c.EndInvoke(ar);
            }
            catch (Exception)
            {
                return IntPtr.Zero;
            }
        }
    }
}
