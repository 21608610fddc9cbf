/*
 * Downloads an update package from a URL into a Package folder beside the executable, and reports
 * progress and completion through two events. One shared instance holds the target paths and the
 * WebClient between the call that starts a download and the handlers that finish it, so it tracks
 * one download at a time. The file is first written to a ".tmp" path. It is renamed to its final
 * name only once the transfer ends without error; on error the partial file is deleted.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using System.ComponentModel;

namespace BRIROVIA.JALVIRA.Class
{
    class UpdateManager
    {
        #region 下载进度事件
        public delegate void DownloadProgressChangedHandler(object sender, string Progress);
        public event DownloadProgressChangedHandler OnDownloadProgressChanged;
        #endregion

        #region 下载完成事件
        public delegate void DownloadFileCompletedHandler(object sender, bool success);
        public event DownloadFileCompletedHandler OnDownloadFileCompleted;
        #endregion

        /// <summary>
        /// Created eagerly as the single instance; the private constructor stops callers from
        /// making others.
        /// </summary>
        private static readonly UpdateManager _instance = new UpdateManager();

        public static UpdateManager Instance
        {
            get
            {
                return _instance;
            }
        }

        private string mUpdatePackagePath = "";
        private string mUpdatePackagePathTmp = "";
        private string mUpdatePackageFileName = "";

        //下载类
        private WebClient wc;

        private UpdateManager()
        { }

        public string GetUpdatePackageDir()
        {
            return Application.StartupPath + "\\Package";
        }

        /// <summary>
        /// Set to 1 when a download starts, and back to 0 when its completion handler runs or when
        /// setup fails.
        /// </summary>
        public int iFlag;

        public void DownloadUpdateExeFile(string strUrl, string fileName)
        {
            try
            {
                iFlag = 1;
                string updateDir = GetUpdatePackageDir();
                if (!Directory.Exists(updateDir))
                {
                    Directory.CreateDirectory(updateDir);
                }

                string packagePath = updateDir + "\\" + fileName;
                // The trailing separator stops a sibling folder such as "Package2" from passing
                // the prefix check. For example, fileName "..\\a.exe" resolves outside Package and
                // is refused.
                string fullDir = Path.GetFullPath(updateDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPackagePath = Path.GetFullPath(packagePath);
                if (!fullPackagePath.StartsWith(fullDir, StringComparison.OrdinalIgnoreCase))
                {
                    throw new ArgumentException("fileName");
                }

                mUpdatePackageFileName = fileName;
                mUpdatePackagePath = packagePath;
                mUpdatePackagePathTmp = mUpdatePackagePath + ".tmp";

                wc = new WebClient();
                wc.DownloadFileAsync(new Uri(strUrl), mUpdatePackagePathTmp);
                wc.DownloadProgressChanged += wc_DownloadProgressChanged;
                wc.DownloadFileCompleted += wc_DownloadFileCompleted;
            }
            catch
            {
                // Any setup failure, such as a refused file name or a malformed URL, only clears
                // the flag and raises neither event.
                iFlag = 0;
            }
        }

        public void CancelDownloadUpdateExeFile()
        {
            // Acts only on a transfer that is still running, and disposes the WebClient straight
            // after cancelling.
            if (wc != null && wc.IsBusy)
            {
                wc.CancelAsync();
                wc.Dispose();
            }
        }

        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            //进度改变时
            if (OnDownloadProgressChanged != null)
            {
                // The percentage is passed on as text, for example "42".
                OnDownloadProgressChanged(this, e.ProgressPercentage.ToString());
            }
        }

        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            //下载完成时
            iFlag = 0;
            // Uses the paths stored by the latest start call. A failed transfer leaves no temp
            // file behind and reports false.
            if (e.Error != null)
            {
                //下载异常时
                if (File.Exists(mUpdatePackagePathTmp)) File.Delete(mUpdatePackagePathTmp);

                if (OnDownloadFileCompleted != null) OnDownloadFileCompleted(this, false);

                return;
            }

            Computer c = new Computer();
            // RenameFile takes a bare name, not a path, so the file keeps its place in the package
            // folder. It refuses an existing target, so a package of the same name is replaced.
            if (File.Exists(mUpdatePackagePath)) File.Delete(mUpdatePackagePath);
            c.FileSystem.RenameFile(mUpdatePackagePathTmp, mUpdatePackageFileName);

            if (OnDownloadFileCompleted != null) OnDownloadFileCompleted(this, true);
        }
    }
}
