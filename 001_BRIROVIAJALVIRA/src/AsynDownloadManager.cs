using System;
using System.Net;
using System.ComponentModel;
using Microsoft.VisualBasic.Devices;
using System.IO;


namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 异步下载文件， 下载完成之后提示用户
    /// </summary>
    public class AsynDownloadManager
    {
        WebClient wc;
        private string saveFilePath;
        private string saveFilePathTmp;

        public event AsyncCompletedEventHandler DownloadFileCompleted;

        /// <summary>
        /// 异步下载，可显示下载进度
        /// </summary>
        /// <param name="strFileUrl"></param>
        /// <param name="savePath"></param>
        public void DownloadFile(String strFileUrl, String savePath)
        {
            if (wc == null)
            {
                wc = new WebClient();
                // Subscribed once with the client, so a second download on this manager completes
                // once.
                wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
            }
            saveFilePath = savePath;
            // The download goes to a ".tmp" sibling, so the final name only appears once the
            // transfer has finished without error.
            saveFilePathTmp = savePath + ".tmp";
            wc.DownloadFileAsync(new Uri(strFileUrl), saveFilePathTmp);
        }

        void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
        }
        void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (File.Exists(saveFilePathTmp))
                {
                    File.Delete(saveFilePathTmp);
                }
                // On error the partial file is removed and DownloadFileCompleted is not raised.
                return;
            }
            Computer cp = new Computer();
            // RenameFile takes a bare name, not a path, so only the text after the last backslash
            // is passed; "C:\a\b.exe" gives "b.exe".
            string filename = saveFilePath.Substring(saveFilePath.LastIndexOf("\\") + 1);

            // RenameFile refuses an existing target, so a file already at the save path is replaced.
            if (File.Exists(saveFilePath)) File.Delete(saveFilePath);
            cp.FileSystem.RenameFile(saveFilePathTmp, filename);

            //更新文件
            if (DownloadFileCompleted != null)
            {
                DownloadFileCompleted(this, e);
            }
        }

    }

}
