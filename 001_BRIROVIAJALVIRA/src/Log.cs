using System;
using System.IO;
using System.Windows.Forms;

namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 视频问诊日志：按天写入程序目录的 Log 文件夹（SDK 线程也会调用）
    /// </summary>
    public static class Log
    {
        private static readonly object locker = new object();

        public static void I(string text)
        {
            write("I", text);
        }

        public static void E(string text)
        {
            write("E", text);
        }

        private static void write(string level, string text)
        {
            try
            {
                lock (locker)
                {
                    string dir = Path.Combine(Application.StartupPath, "Log");
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, "TRTC_" + DateTime.Now.ToString("yyyyMMdd") + ".log"), DateTime.Now.ToString("HH:mm:ss.fff") + " [" + level + "] " + text + Environment.NewLine);
                }
            }
            catch
            { }
        }
    }
}
