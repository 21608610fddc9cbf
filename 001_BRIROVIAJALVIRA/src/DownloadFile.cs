/*
 * Downloads one URL to disk over a synchronous HttpWebRequest. The constructor normalizes the URL,
 * derives a fallback file name from its last path segment, cleans any override name and appends
 * the login token as a query parameter. download() then sends the request with the host's cookies
 * from GlobalSettings. It picks the file name from Content-Disposition or the fallback, and
 * corrects the extension from Content-Type. It writes the body to a folder the user picks in a
 * save dialog, or to the folder given, optionally inside a date subfolder. The results are read
 * afterwards through the get methods.
 */
using DevExpress.XtraSplashScreen;
using BRIROVIA.Kernel;
using BRIROVIA.JALVIRA.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace BRIROVIA.JALVIRA
{
    class DownloadFile
    {
        string mUrl;
        string mFileSaveFolder;
        /// <summary>
        /// Stays null until a save completes; then holds the folder actually written to, including
        /// any date subfolder.
        /// </summary>
        string mRealFileSaveFolder = null;

        string mFileName;
        /// <summary>
        /// getMsg returns this initial text only before download() runs, because download() clears
        /// msg first; afterwards msg holds the save folder, an error text or an empty string.
        /// </summary>
        string msg = "文件下载失败，请稍后再试！";
        /// <summary>
        /// Set to "下载成功" only after the whole body is written; empty after a cancel, a missing file
        /// name or an error.
        /// </summary>
        string mDownloadState;
        /// <summary>
        /// When true, download() shows no loading splash and no error message box, leaving errors
        /// to be read through getMsg.
        /// </summary>
        bool mIsBatch;
        string mDefaultFileName;
        string mOverrideFileName;

        /// <summary>
        /// An empty fileSaveFolder makes download() ask the user for the location; a non-empty
        /// overrideFileName replaces whatever name the server or URL supplies.
        /// </summary>
        public DownloadFile(string url, string fileSaveFolder = "", bool isBatch = false, string overrideFileName = null)
        {
            mIsBatch = isBatch;

            mUrl = url ?? "";

 
            mUrl = mUrl.Trim();

            if (mUrl.Length >= 2 && mUrl.StartsWith("`") && mUrl.EndsWith("`"))
            {
                mUrl = mUrl.Substring(1, mUrl.Length - 2).Trim();
            }

           
            // For a URL that is not a well-formed absolute URI, only the part before the first '?'
            // is escaped, so spaces or non-ASCII characters in the path become percent codes while
            // the query stays as written; if escaping throws, the URL stays unescaped.
            if (!Uri.IsWellFormedUriString(mUrl, UriKind.Absolute))
            {
                int queryIndex = mUrl.IndexOf('?');
                string pathPart = queryIndex >= 0 ? mUrl.Substring(0, queryIndex) : mUrl;
                string queryPart = queryIndex >= 0 ? mUrl.Substring(queryIndex) : "";

                try
                {
                    pathPart = Uri.EscapeUriString(pathPart);
                    mUrl = pathPart + queryPart;
                }
                catch
                {

                }
            }

            //覆盖文件名
            mOverrideFileName = overrideFileName;
            if (!String.IsNullOrEmpty(mOverrideFileName))
            {
                // Surrounding quotes are removed and every invalid file name character becomes
                // '_', so a quoted "a/b.pdf" becomes a_b.pdf.
                mOverrideFileName = mOverrideFileName.Trim().Trim(new[] { '"' });

                foreach (Char c in System.IO.Path.GetInvalidFileNameChars())
                {
                    mOverrideFileName = mOverrideFileName.Replace(c, '_');
                }
            }
                
            //防止下载链接错误
            if (mUrl.Contains("?"))
            {
                mDefaultFileName = mUrl.Remove(mUrl.LastIndexOf("?"));
                mDefaultFileName = mDefaultFileName.Substring(mDefaultFileName.LastIndexOf("/") + 1);
                mDefaultFileName = System.Web.HttpUtility.UrlDecode(mDefaultFileName, Encoding.UTF8);
                // The token is appended after the name is taken and after the escaping above, so
                // it never enters the file name and is added as it stands; '&' joins it to the
                // existing query.
                mUrl += "&brirovia_login_token=" + GlobalSettings.login_token;
            }
            else
            {
                // A URL ending in '/' yields an empty fallback name, which ends the download if
                // the response also lacks a usable Content-Disposition.
                mDefaultFileName = mUrl.Substring(mUrl.LastIndexOf("/") + 1);
                mDefaultFileName = System.Web.HttpUtility.UrlDecode(mDefaultFileName, Encoding.UTF8);
                mUrl += "?brirovia_login_token=" + GlobalSettings.login_token;
            }

            mFileSaveFolder = fileSaveFolder;

        }

        /// <summary>
        /// These getters return what the last download() call left; before any call the name and
        /// state are null.
        /// </summary>
        public string getFileName()
        {
            return mFileName;
        }

        public string getMsg()
        {
            return msg;
        }

        public string getRealFileSaveFolder()
        {
            return mRealFileSaveFolder;
        }

        public string getDownloadState()
        {
            return mDownloadState;
        }

        /// <summary>
        /// Runs the request and the file write synchronously and reports through the fields read by
        /// the getters, not through a return value.
        /// </summary>
        public void download()
        {
           
            bool isShow = false;
            
            msg = "";
            mDownloadState = "";

            //添加日期目录
            bool isAutoArchByTime = false;
            // An empty or "0" setting leaves date archiving off; any other stored value turns it
            // on.
            string autoArchByTime = RegistryHelper.GetAppSetting("AutoArchByTime");
            if (String.IsNullOrEmpty(autoArchByTime) || autoArchByTime.Equals("0"))
            {
                isAutoArchByTime = false;
            }
            else
            {
                isAutoArchByTime = true;
            }

            HttpWebResponse webResponse = null;
            System.IO.FileStream WFileStream = null;
            System.IO.Stream WebStream = null;

            GC.Collect();

            HttpWebRequest httpWebRequest = WebRequest.Create(mUrl) as HttpWebRequest;
            httpWebRequest.UserAgent = GlobalSettings.strGlobalUserAgent;

            // Each timeout is 30 seconds, given in milliseconds.
            httpWebRequest.Timeout = 30 * 1000;
            httpWebRequest.ContinueTimeout = 30 * 1000;
            httpWebRequest.ReadWriteTimeout = 30 * 1000;
            httpWebRequest.KeepAlive = false;  // WinForm 设置如果是 true， 如果客户端长时间不发送数据，就会一直报请求等待超时的错误

            httpWebRequest.ProtocolVersion = HttpVersion.Version10;


            //设置Cookies
            CookieContainer httpWebRequest_CookieContainer = new CookieContainer(); // 只含公用的cookies

            // This Uri and WebRequest.Create above run outside the try blocks, so a URL that is
            // still not absolute throws straight out of download() with no message box and no msg
            // set.
            Uri uri = new Uri(mUrl);
            string domain = uri.Host;

            try
            {
                // The indexer throws for a host with no stored cookies. The catch then sends the
                // request with an empty container, and a failure partway through also drops every
                // cookie already added.
                // The browser's cookie visitor fills the dictionary on a CEF thread: read under its lock.
                lock (GlobalSettings.cookiesDomainDic)
                {
                    // Only cookies stored under exactly this host string are sent.
                    Dictionary<string, string> domainCookies = GlobalSettings.cookiesDomainDic[domain];
                    if (domainCookies != null)
                    {
                        foreach (KeyValuePair<string, string> item in domainCookies)
                        {
                            Cookie httpWebRequest_Cookie = new Cookie(item.Key, item.Value);
                            // CookieContainer.Add(Cookie) requires a domain, so each cookie takes
                            // the request host.
                            httpWebRequest_Cookie.Domain = domain;
                            httpWebRequest_CookieContainer.Add(httpWebRequest_Cookie);
                        }
                    }
                }
            }
            catch
            {
                httpWebRequest_CookieContainer = new CookieContainer();
            }



            httpWebRequest.CookieContainer = httpWebRequest_CookieContainer;

            try
            {
                // The splash covers only the wait for the response headers; isShow records whether
                // the catch must still close it.
                if (!mIsBatch)
                {
                    SplashScreenManager.ShowForm(typeof(F_Loading));
                    isShow = true;
                }
                // HttpWebRequest throws a WebException for error status codes, so a 404 or 500
                // ends in the outer catch with that exception's message.
                webResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                if (!mIsBatch)
                {
                    SplashScreenManager.CloseForm();
                    isShow = false;
                }

     
                WebHeaderCollection headers = webResponse.Headers;

                //先获取文件名
                string fileName = "";
                try
                {

                    //attachment;filename=17级《教育学原理》试题.pdf
                    string contentDisposition = headers["Content-Disposition"];
                    // A missing header, or one without "filename=" (a plain "attachment" or
                    // "inline"), makes this throw, and the catch falls back to the name taken from
                    // the URL.
                    if (contentDisposition.IndexOf("filename=") < 0) throw new FormatException(contentDisposition);
                    // Everything after "filename=" is taken: attachment;filename="a%20b.pdf" gives
                    // a quoted "a%20b.pdf", which is decoded and then trimmed of its quotes to a
                    // b.pdf.
                    fileName = contentDisposition.Substring(contentDisposition.IndexOf("filename=") + "filename=".Length);
                    fileName = System.Web.HttpUtility.UrlDecode(fileName, Encoding.UTF8);

                    fileName = fileName.Trim().Trim(new[] { '"' });

                    foreach (Char c in System.IO.Path.GetInvalidFileNameChars())
                    {
                        fileName = fileName.Replace(c, '_');
                    }

                    //频道中文件只有后缀没有文件名
                    if (!String.IsNullOrEmpty(mOverrideFileName))
                    {
                        fileName = mOverrideFileName;
                        this.mFileName = fileName;
                    }
                    else
                    {
                        this.mFileName = fileName;
                    }
                }
                catch (Exception e)
                {
                    // Any exception while parsing the header lands here and switches to the
                    // URL-derived name; if there is none, the download stops before any file is
                    // written.
                    if (String.IsNullOrEmpty(mDefaultFileName))
                    {
                        if (String.IsNullOrEmpty(fileName))
                        {
                            // msg is set only when no name was built; the return still runs the
                            // outer finally, which skips the response and request nulled here.
                            msg = "未获取到文件名!";
                        }
                        if (webResponse != null)
                        {
                            webResponse.Close();
                            webResponse = null;
                        }
                        if (httpWebRequest != null)
                        {
                            httpWebRequest.Abort();
                            httpWebRequest = null;
                        }
                        return;
                    }

                    fileName = mDefaultFileName;
                    fileName = fileName.Trim().Trim(new[] { '"' });

                    foreach (Char c in System.IO.Path.GetInvalidFileNameChars())
                    {
                        fileName = fileName.Replace(c, '_');
                    }

                    //频道中只有后缀没有文件名
                    if (!String.IsNullOrEmpty(mOverrideFileName))
                    {
                        fileName = mOverrideFileName;
                        this.mFileName = fileName;
                    }
                    else
                    {
                        this.mFileName = fileName;
                    }
                }




                // 根据服务器的返回的 Content-Type 修正文件后缀，避免无后缀或后缀错误导致无法打开
                string contentType = (webResponse.ContentType ?? "").ToLower();
                if (!String.IsNullOrEmpty(fileName))
                {
                    string ext = System.IO.Path.GetExtension(fileName).ToLower();
                    string newExt = ext;

                    if (contentType.Contains("image/jpeg"))
                    {
                        newExt = ".jpg";
                    }
                    else if (contentType.Contains("image/png"))
                    {
                        newExt = ".png";
                    }
                    else if (contentType.Contains("application/pdf"))
                    {
                        newExt = ".pdf";
                    }
                    else if (contentType.Contains("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"))
                    {
                        newExt = ".xlsx";
                    }
                    else if (contentType.Contains("application/x-excel")
                             || contentType.Contains("application/vnd.ms-excel"))
                    {
                        // The older Excel types name the binary .xls format; an .xlsx name is kept.
                        newExt = ext == ".xlsx" ? ext : ".xls";
                    }

                    // 有 ContentType 且与当前后缀不符，或没有后缀时，统一到根据 ContentType 得到的后缀
                    if (String.IsNullOrEmpty(ext) || (!String.IsNullOrEmpty(newExt) && ext != newExt))
                    {
                        // GetFileNameWithoutExtension drops only the last extension: "photo"
                        // served as image/png becomes photo.png, and data.csv served as
                        // application/vnd.ms-excel becomes data.xls; an unmapped type keeps newExt
                        // equal to ext, so the name is unchanged.
                        fileName = System.IO.Path.GetFileNameWithoutExtension(fileName) + newExt;
                        this.mFileName = fileName;
                    }
                }


                //保存文件
                if (String.IsNullOrEmpty(mFileSaveFolder))
                {
                    // The default list applies when the name matches none of the checks below, as
                    // for .pdf or .xls names; each check looks for the extension anywhere in the
                    // name.
                    string filter = "jpeg|*.jpg|bitmap|*.bmp|gif|*.gif|tiff|*.tif|exe|*.exe";
                    if (fileName.ToLower().Contains(".jpg"))
                    {
                        filter = "JPG图片文件|*.jpg|所有文件|*.*";
                    }
                    else if (fileName.ToLower().Contains(".png"))
                    {
                        filter = "PNG图片文件|*.png|所有文件|*.*";
                    }
                    else if (fileName.ToLower().Contains(".xlsx"))
                    {
                        filter = "xlsx文件|*.xlsx|所有文件|*.*";
                    }
                    else if (fileName.ToLower().Contains(".exe"))
                    {
                        filter = "程序安装文件|*.exe|所有文件|*.*";
                    }

                    System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                    saveFileDialog1.Filter = filter;
                    // FilterIndex counts from 1, so the first pair, the one matching the file
                    // type, is preselected.
                    saveFileDialog1.FilterIndex = 1;

                    saveFileDialog1.FileName = fileName;
                    saveFileDialog1.RestoreDirectory = true;

                    // On cancel nothing is written and msg and state stay empty; the finally still
                    // closes the response.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        string pickedFolder = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
                        // The folder is stored before any date subfolder is added, so the
                        // remembered path is the one the user picked.
                        RegistryHelper.SaveAppSetting("FileSavePath", pickedFolder);
                        // The file takes the name the user typed in the dialog.
                        fileName = System.IO.Path.GetFileName(saveFileDialog1.FileName);

                        //是否存入日期目录
                        string saveFileFolder = "";
                        string nowDate = DateTime.Now.ToString("yyyy-MM-dd");
                        if (isAutoArchByTime)
                        {
                            // With archiving on, the file goes into a yyyy-MM-dd subfolder of the
                            // picked folder, not into the folder shown in the dialog.
                            saveFileFolder = pickedFolder + "\\" + nowDate;
                        }
                        else
                        {
                            saveFileFolder = pickedFolder;
                        }

                        //文件夹不存在就新建
                        if (!System.IO.Directory.Exists(saveFileFolder))
                        {
                            System.IO.Directory.CreateDirectory(saveFileFolder);
                        }

                        // FileMode.Create overwrites a file with the same name; the body is then
                        // copied in 1 KB reads until Read returns 0.
                        WFileStream = new System.IO.FileStream(saveFileFolder + "\\" + fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                        WebStream = webResponse.GetResponseStream();
                        byte[] nbytes = new byte[1024];
                        int totalSize = 0;
                        int nReadSize = WebStream.Read(nbytes, 0, nbytes.Length);
                        while (nReadSize > 0)
                        {
                            totalSize += nReadSize;
                            WFileStream.Write(nbytes, 0, nReadSize);
                            nReadSize = WebStream.Read(nbytes, 0, nbytes.Length);
                        }

                        // The name reported back is the one from the dialog, which may differ from
                        // the server's.
                        this.mFileName = fileName;
                        msg = "保存目录：" + saveFileFolder;
                        mRealFileSaveFolder = saveFileFolder;
                        mDownloadState = "下载成功";

                    }
                    else
                    {
                        msg = "";
                        mDownloadState = "";
                    }
                }
                else
                {
                    //是否存入日期目录
                    string saveFileFolder = "";
                    string nowDate = DateTime.Now.ToString("yyyy-MM-dd");
                    if (isAutoArchByTime)
                    {
                        // Applies the same date subfolder rule as the dialog branch to the folder
                        // passed to the constructor.
                        saveFileFolder = this.mFileSaveFolder + "\\" + nowDate;
                    }
                    else
                    {
                        saveFileFolder = this.mFileSaveFolder;
                    }

                    //文件夹不存在就新建
                    if (!System.IO.Directory.Exists(saveFileFolder))
                    {
                        System.IO.Directory.CreateDirectory(saveFileFolder);
                    }

                    // No dialog is shown here, so an existing file with this name is overwritten
                    // without asking.
                    WFileStream = new System.IO.FileStream(saveFileFolder + "\\" + fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                    WebStream = webResponse.GetResponseStream();
                    byte[] nbytes = new byte[1024];
                    int totalSize = 0;
                    int nReadSize = WebStream.Read(nbytes, 0, nbytes.Length);
                    while (nReadSize > 0)
                    {
                        totalSize += nReadSize;
                        WFileStream.Write(nbytes, 0, nReadSize);
                        nReadSize = WebStream.Read(nbytes, 0, nbytes.Length);
                    }

                    this.mFileName = fileName;
                    msg = "保存目录：" + saveFileFolder;
                    mRealFileSaveFolder = saveFileFolder;
                    mDownloadState = "下载成功";
                }
                return;
            }
            catch (System.Exception ex)
            {
                // Closes the splash only when GetResponse threw while it was up.
                if (!mIsBatch)
                {
                    if (isShow)
                    {
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                }
                msg = ex.Message;
                if (!mIsBatch)
                {
                    // In batch mode the error is kept only in msg, for the caller to read.
                    MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            finally
            {
                // Runs on every exit, including the early return for a missing name and the cancel
                // path, and releases the file, body stream, response and request.
                if (WFileStream != null)
                {
                    WFileStream.Close();
                }
                if (WebStream != null)
                {
                    WebStream.Close();
                    WebStream = null;
                }
                if (webResponse != null)
                {
                    webResponse.Close();
                    webResponse = null;
                }
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                    httpWebRequest = null;
                }

            }
        }
    }
}
