/*
 * Hosts a CefSharp ChromiumWebBrowser in a borderless WinForms form. The form opens a base address
 * with the login token appended as a query parameter and routes the browser's events through
 * nested handler classes. Keyboard, download, request and life-span handlers turn certain keys,
 * navigations, popups and file types into calls on GlobalSettings.mainForm, such as
 * DownloadFileEx, HtmlLogout and ShowDevTools. After each frame load, every cookie is visited and
 * merged into the shared GlobalSettings.cookiesDomainDic, which the download handler later reads
 * to write cookies into WinINet before it hands a download on. The main frame's HTML source and
 * the current address are cached for callers, and once loading stops the site's favicon is fetched
 * and reported to the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using BRIROVIA.Kernel;
using CefSharp;
using CefSharp.WinForms;
using CefSharp.Handler;
using Cookie = CefSharp.Cookie;
namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// Each instance wraps one browser for one base title and address. Both are fixed at
    /// construction and used again by reload首页 and the favicon fetch.
    /// </summary>
    public class Frm_CefSharpBrowser : Form
    {
        /// <summary>
        /// Created in InitializeChromium, which the constructor calls. Methods below that use it
        /// without a null check assume the constructor has finished.
        /// </summary>
        public ChromiumWebBrowser chromeBrowser;

        /// <summary>
        /// WinINet import that stores a cookie for the given URL in the system's WinINet store. The
        /// download handler uses it to copy cookies collected from CEF before it hands a file URL
        /// to the main form.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lbszCookieName, string lpszCookieData);
        public string getBaseTitle()
        {
            return mStrBaseTitle;
        }

        public string getBaseUrl()
        {
            return mStrBaseUrl;
        }

        /// <summary>
        /// Collects every visited cookie as domain^name^value$ entries, with leading dots stripped
        /// from the domain. For example, domain .a.com, name sid and value 7 add a.com^sid^7$.
        /// </summary>
        private string cookies = "";
        private string mStrBaseTitle = "";
        private string mStrBaseUrl = "";
        /// <summary>
        /// Set once the favicon has been decoded. While it stays null, each end of loading starts
        /// another fetch attempt.
        /// </summary>
        Bitmap faviconBmp = null;
        /// <summary>
        /// Read together with faviconBmp before a favicon fetch starts.
        /// </summary>
        bool bIsDownloading = false;

        /// <summary>
        /// Latest address reported by AddressChanged, returned by getCurUrlAddress.
        /// </summary>
        private string mCurUrlAddress = "";
        /// <summary>
        /// Cleared when any frame starts loading and refilled asynchronously after the main frame
        /// ends. getHtmlSource can therefore return an empty string during a load or just after
        /// one.
        /// </summary>
        private string mHtmlSource = "";
        /// <summary>
        /// Order matters: InitializeComponent creates mainPanel and pb_loading, which
        /// InitializeChromium and the next line use.
        /// </summary>
        public Frm_CefSharpBrowser(string strBaseTitle, string strBaseUrl)
        {
            InitializeComponent();
            mStrBaseTitle = strBaseTitle;
            mStrBaseUrl = strBaseUrl;
            InitializeChromium();
            pb_loading.Visible = false;
        }
        /// <summary>
        /// Builds the start address from the base address and the login token. If the base already
        /// has a ?, the token is joined with &amp;. Otherwise it starts the query with ?. A base
        /// ending in ?x=1 gets &amp;brirovia_login_token= plus the token.
        /// </summary>
        public void InitializeChromium()
        {
            string url = mStrBaseUrl;

            if (url.Contains("?"))
            {
                url = url + "&brirovia_login_token=" + GlobalSettings.login_token;
            }
            else
            {
                url = url + "?brirovia_login_token=" + GlobalSettings.login_token;
            }

            // The browser fills mainPanel. Each handler is a fresh instance of the nested classes
            // below, so the handlers see none of this form's fields and reach the application only
            // through GlobalSettings.
            chromeBrowser = new ChromiumWebBrowser(url);
            mainPanel.Controls.Add(chromeBrowser);
            chromeBrowser.Dock = DockStyle.Fill;
            chromeBrowser.KeyboardHandler = new CEFKeyBoardHandler();
            chromeBrowser.DownloadHandler = new CEFDownLoadFile();
            chromeBrowser.RequestHandler = new CEFRequestHandler();
            chromeBrowser.LifeSpanHandler = new CEFLifeSpanHandler();

            chromeBrowser.FrameLoadEnd += browser_FrameLoadEnd;
            chromeBrowser.FrameLoadStart += browser_FrameLoadStart;
            chromeBrowser.AddressChanged += CEFAddressChanged;
            chromeBrowser.LoadingStateChanged += CEFLoadingStateChanged;

            // Legacy binding exposes the registered object to page script under the name
            // briroviaPcObj without the page calling CefSharp.BindObjectAsync.
            chromeBrowser.JavascriptObjectRepository.Settings.LegacyBindingEnabled = true;
            // A null NameConverter keeps the .NET member names exactly as written instead of
            // camel-casing them, so script must use the C# names.
            chromeBrowser.JavascriptObjectRepository.NameConverter = null;
            // The false argument registers the object for synchronous rather than async calls.
            chromeBrowser.JavascriptObjectRepository.Register("briroviaPcObj", new JSEvent(), false);
        }
        /// <summary>
        /// Only sets the interval and subscribes the tick handler; it does not start the timer.
        /// Each call adds one more Tick subscription.
        /// </summary>
        private void ChromeBrowser_LoadError(object sender, LoadErrorEventArgs e)
        {
            //断网
            refresh_timer.Interval = 10000;
            refresh_timer.Tick += Refresh_timer_Tick;
        }

        /// <summary>
        /// Stops the timer first, so one start gives one check. The check captures mainPanel's
        /// window into a bitmap and reloads the page when UtilsHelper.isBlackWhite accepts the
        /// capture. Any exception during capture or reload is swallowed.
        /// </summary>
        private void Refresh_timer_Tick(object sender, EventArgs e)
        {
            refresh_timer.Stop();

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => {
                    try
                    {
                        Bitmap bitmap = new Bitmap( UtilsHelper.CaptureWindow(mainPanel.Handle));
                        if (UtilsHelper.isBlackWhite(bitmap))
                        {
                            reload();
                        }
                    }
                    catch
                    { }

                }));
            }
        }
        /// <summary>
        /// Matches by substring against the two zoom names in GlobalSettings, testing the
        /// recommended name first. A value containing both names picks the recommended level. A
        /// value containing neither, or a browser not yet created, leaves the zoom unchanged.
        /// </summary>
        public void pageZoom(string strValue)
        {
            if (chromeBrowser != null)
            {
                if (strValue.Contains(GlobalSettings.strRecommendPageZoom))
                {
                    chromeBrowser.SetZoomLevel(GlobalSettings.doubleRecommendPageValue);
                }
                else if (strValue.Contains(GlobalSettings.strNormalPageZoom))
                {
                    chromeBrowser.SetZoomLevel(GlobalSettings.doubleNormalPageValue);
                }
            }
        }

        /// <summary>
        /// Runs the page's ShowInFrontCallback in the main frame. The script URL and start line
        /// only label the snippet in script error reports. Exceptions, such as a null browser, are
        /// swallowed.
        /// </summary>
        public void notifyJsShowInFront()
        {
            try
            {
                chromeBrowser.GetMainFrame().ExecuteJavaScriptAsync("ShowInFrontCallback()", "about:blank", 1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs once per cookie while the global cookie manager is visited. Cookies with an empty
        /// domain, name or value are dropped. The rest go both into the flat cookies string and
        /// into cookiesDomainDic, keyed by the domain without leading dots. A repeated name there
        /// overwrites its older value, so cookies on .a.com and a.com share one inner dictionary.
        /// </summary>
        private void visitor_SendCookie(Cookie cookie)
        {
            try
            {
                if (string.IsNullOrEmpty(cookie.Domain) || string.IsNullOrEmpty(cookie.Name) || string.IsNullOrEmpty(cookie.Value))
                {
                    return;
                }
                cookies += cookie.Domain.TrimStart(new char[] { '.' }) + "^" + cookie.Name + "^" + cookie.Value +  "$";
            }
            catch (System.Exception)
            {
                
                return;
            }
            try
            {
                string strOrgDomain = cookie.Domain.TrimStart(new char[] { '.' });
                // The visitor runs on a CEF thread while downloads read the dictionary on others, so
                // each use of it takes its lock.
                lock (GlobalSettings.cookiesDomainDic)
                {
                    if (GlobalSettings.cookiesDomainDic.ContainsKey(strOrgDomain))
                    {
                        Dictionary<string, string> domainCookies = GlobalSettings.cookiesDomainDic[strOrgDomain];
                        if (domainCookies.ContainsKey(cookie.Name))
                        {
                            domainCookies[cookie.Name] = cookie.Value;
                        }
                        else
                        {
                            domainCookies.Add(cookie.Name, cookie.Value);
                        }
                    }
                    else
                    {
                        Dictionary<string, string> domainCookies = new Dictionary<string, string>();
                        domainCookies.Add(cookie.Name,cookie.Value);
                        GlobalSettings.cookiesDomainDic.Add(strOrgDomain, domainCookies);
                    }
                }
            }
            catch
            { }

        }
        /// <summary>
        /// Fires for every frame, iframes included, so a child frame's start also clears the cached
        /// source and sets bHasStartRefresh. At display scales of 1.25 or more, the saved ZoomName
        /// chooses the level. No saved value, or the recommended name, gives the recommended level.
        /// The normal name gives the normal level. Any other value, or a scale below 1.25, leaves
        /// the zoom alone.
        /// </summary>
        private void browser_FrameLoadStart(object sender, FrameLoadStartEventArgs e)
        {
            mHtmlSource = "";
            GlobalSettings.bHasStartRefresh = true;
            if (UI.PrimaryScreen.ScaleX >= 1.25)
            {
                string zoomName = RegistryHelper.GetAppSetting("ZoomName");
                if (string.IsNullOrEmpty(zoomName) || zoomName.Contains(GlobalSettings.strRecommendPageZoom))
                {

                    chromeBrowser.SetZoomLevel(GlobalSettings.doubleRecommendPageValue);
                }
                else if (zoomName.Contains(GlobalSettings.strNormalPageZoom))
                {
                    chromeBrowser.SetZoomLevel(GlobalSettings.doubleNormalPageValue);
                }
            }
        }

        /// <summary>
        /// On every frame end, main or not, a new CookieVisitor walks all cookies of the global
        /// manager and calls visitor_SendCookie for each one. Each load therefore re-merges the
        /// full cookie set.
        /// </summary>
        private void browser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            ICookieManager cookieManager = Cef.GetGlobalCookieManager();
            CookieVisitor visitor = new CookieVisitor();
            visitor.SendCookie += visitor_SendCookie;

            // The visit is asynchronous, so the merged cookies may not yet be in cookiesDomainDic
            // when this handler returns.
            cookieManager.VisitAllCookies(visitor);

            {
                // Only the main frame's source is kept: an iframe's would replace the page's.
                if (e.Frame.IsMain)
                {
                    mHtmlSource = "";
                    // The continuation runs on a thread-pool thread. A faulted fetch leaves
                    // mHtmlSource empty.
                    e.Frame.GetSourceAsync().ContinueWith(taskHtml =>
                    {
                        if (!taskHtml.IsFaulted)
                        {
                            mHtmlSource = taskHtml.Result;
                        }
                    });
                }

            }
        }
        /// <summary>
        /// Keeps the last address CEF reports for the main frame.
        /// </summary>
        private void CEFAddressChanged(object sender, AddressChangedEventArgs e)
        {
            mCurUrlAddress = e.Address;
        }
        /// <summary>
        /// Raised when loading starts and when it stops. showConsole works as a one-shot flag: the
        /// first state change after it is set to 1 resets it to 0, then opens DevTools only if the
        /// ConsoleShow setting is exactly the string 1.
        /// </summary>
        private void CEFLoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            ShowLoading(e.IsLoading);

            if (GlobalSettings.showConsole == 1)
            {
                GlobalSettings.showConsole = 0;
                string strValue = RegistryHelper.GetAppSetting("ConsoleShow");
                if ("1".Equals(strValue))
                {
                    ShowDevTools();
                }
            }
        }
        /// <summary>
        /// Loads the base address again, using the same token rule as InitializeChromium. A token
        /// changed since start-up is picked up here. The two blocks must stay in step.
        /// </summary>
        public void reload首页()
        {
            string url = mStrBaseUrl;

            if (url.Contains("?"))
            {
                url = url + "&brirovia_login_token=" + GlobalSettings.login_token;
            }
            else
            {
                url = url + "?brirovia_login_token=" + GlobalSettings.login_token;
            }
            chromeBrowser.Load(url);
        }

        public bool CanGoBack()
        {
            return chromeBrowser.CanGoBack;
        }

        public bool CanGoForward()
        {
            return chromeBrowser.CanGoForward;
        }
        /// <summary>
        /// The CanGoForward test makes the call a no-op at the end of history; goBack does the same
        /// at the start.
        /// </summary>
        public void goForward()
        {
            if (chromeBrowser.CanGoForward)
            {
                chromeBrowser.Forward();
            }
        }
        public void goBack()
        {
            if (chromeBrowser.CanGoBack)
            {
                chromeBrowser.Back();
            }
        }
        /// <summary>
        /// Plain reload. The keyboard handler's Ctrl+F5 path is the one that ignores the cache.
        /// </summary>
        public void reload()
        {
            chromeBrowser.Reload();
        }

        public void ShowDevTools()
        {
            if (chromeBrowser != null)
            {
                chromeBrowser.ShowDevTools();
            }
        }
        /// <summary>
        /// Downloads setup.exe from the ServerUrl setting into the temp folder, starts it and exits
        /// the application. As an async void method, callers cannot await it or catch its
        /// exceptions, so failures are shown here in a message box. A leftover temp copy is deleted
        /// first; if that delete fails, WriteAllBytes either overwrites the file or throws into the
        /// catch.
        /// </summary>
        public async void upgradeSetUp()
        {
            string strUrlPath = ConfigHelper.GetAppSetting("ServerUrl") + "/setup.exe";
            string localPath = Path.Combine(Path.GetTempPath(), "setup.exe");
            if (File.Exists(localPath))
            {
                try
                {
                    File.Delete(localPath);
                }
                catch
                { }
            }

            try
            {
                using (var client = new HttpClient())
                {
                    // This assignment replaces the process-wide protocol set used by
                    // ServicePointManager, so it affects every later connection in the process,
                    // not only this client.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    var result = await client.GetByteArrayAsync(strUrlPath);
                    File.WriteAllBytes(localPath, result);  //下载到本地
                }

                // The installer is started first. Application.Exit then asks every message loop to
                // close.
                Process.Start(localPath);
                Application.Exit();
            }
            catch (Exception ex)
            {
                Frm_MessageBox frm = new Frm_MessageBox("升级失败", ex.Message, MessageBoxButtons.OK);
                frm.ShowDialog();
                return;
            }
        }
        public string getCurUrlAddress()
        {
            return mCurUrlAddress;
        }
        public string getHtmlSource()
        {
            return mHtmlSource;
        }
        /// <summary>
        /// LoadingDelegate has ShowLoading's signature, so ShowLoading can be queued through
        /// BeginInvoke. AddrLoadingDelegate has the same shape.
        /// </summary>
        public delegate void AddrLoadingDelegate(bool isShow);
        public delegate void LoadingDelegate(bool isLoading);

        /// <summary>
        /// Centers the 60 by 60 spinner in mainPanel. For a 696 by 479 panel, x = (696-60)*0.5 =
        /// 318 and y = (479-60)*0.5 = 209.5, which the int cast cuts to 209.
        /// </summary>
        private void Frm_CefSharpBrowser_SizeChanged(object sender, EventArgs e)
        {
            if (mainPanel != null)
            {

                int x = 0;
                int y = 0;
                x = (int) ((0.5) * ((mainPanel.Width - pb_loading.Width)));
                y = (int)((0.5) * ((mainPanel.Height - pb_loading.Height)));

                pb_loading.Location = new System.Drawing.Point(x, y);


            }
        }

        /// <summary>
        /// Same centering as the SizeChanged handler, run after the base call so that Resize
        /// subscribers and layout come first. A panel smaller than the spinner gives negative
        /// coordinates.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (mainPanel != null)
            {

                int x = 0;
                int y = 0;

                x = (int)((0.5) * ((mainPanel.Width - pb_loading.Width)));
                y = (int)((0.5) * ((mainPanel.Height - pb_loading.Height)));

                pb_loading.Location = new System.Drawing.Point(x, y);
            }
        }

        private void Frm_CefSharpBrowser_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CEF raises loading events off the UI thread, so the call is re-queued onto the form's
        /// thread with BeginInvoke and this call returns. BeginInvoke does not wait, so the CEF
        /// thread is not held. When loading has stopped and no favicon is held yet, a fetch starts.
        /// </summary>
        public void ShowLoading(bool isShow)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new LoadingDelegate(ShowLoading), new object[] { isShow });
                return;
            }

            if (isShow)
            {
                pb_loading.Visible = false;
            }
            else
            {
                pb_loading.Visible = false;
            }


            if (!isShow && faviconBmp == null && bIsDownloading == false)
            {
                downloadFavicon();
            }
        }

        /// <summary>
        /// Requests /favicon.ico at the base address's authority. GetLeftPart(UriPartial.Authority)
        /// keeps scheme, user info, host and port but drops the path, so a base under a subpath
        /// still asks at the root. DownloadDataAsync returns at once, and the bytes arrive in
        /// DownloadDataCallback. A base that is not an absolute URI throws UriFormatException here.
        /// </summary>
        private void downloadFavicon()
        {
            using (WebClient client = new WebClient())
            {
                Uri uriHost = new Uri(mStrBaseUrl);
                string faviconUrl = uriHost.GetLeftPart(UriPartial.Authority) + "/favicon.ico";
                client.DownloadDataCompleted += DownloadDataCallback;
                Uri uri = new Uri(faviconUrl);
                client.DownloadDataAsync(uri);
            }
        }

        /// <summary>
        /// Reading e.Result after a failed or cancelled download throws. Bytes that are not an
        /// image make the Bitmap constructor throw. Both land in the empty catch, so faviconBmp
        /// stays null and a later end of loading tries again. On success, the main form gets the
        /// title, base address and bitmap.
        /// </summary>
        public void DownloadDataCallback(Object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                if (e.Result.Length != 0 && e.Error == null && e.Cancelled == false)
                {
                    using (MemoryStream ms = new MemoryStream(e.Result))
                    {
                        // A Bitmap read from a stream needs that stream for as long as it lives, so
                        // the icon is copied into one of its own before the stream is closed.
                        using (Bitmap loaded = new Bitmap(ms)) faviconBmp = new Bitmap(loaded);
                        if (faviconBmp != null && GlobalSettings.mainForm != null)
                        {
                            GlobalSettings.mainForm.faviconReady(mStrBaseTitle, mStrBaseUrl, faviconBmp);
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Centers the spinner when the form is first displayed and makes it visible. Later
        /// loading-state changes set it hidden again.
        /// </summary>
        private void Frm_CefSharpBrowser_Shown(object sender, EventArgs e)
        {
            if (mainPanel != null)
            {

                int x = 0;
                int y = 0;
                x = (int)((0.5) * ((mainPanel.Width - pb_loading.Width)));
                y = (int)((0.5) * ((mainPanel.Height - pb_loading.Height)));

                pb_loading.Location = new System.Drawing.Point(x, y);


                pb_loading.Visible = true;
            }
        }

        /// <summary>
        /// Loads the address as given, without the login token that reload首页 adds.
        /// </summary>
        public void LoadUrl(string url)
        {
            chromeBrowser.Load(url);
        }

        /// <summary>
        /// Acts only on key-up and only on codes that name a Keys member. Both methods return
        /// false, so CEF and the page still receive every key. The letters A to W and F1 to F4 fall
        /// into empty cases and do nothing, like keys with no case.
        /// </summary>
        public class CEFKeyBoardHandler : IKeyboardHandler
        {
            public bool OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
            {
                if (type == KeyType.KeyUp)
                {
                    if (Enum.IsDefined(typeof(Keys), windowsKeyCode))
                    {
                        var key = (Keys)windowsKeyCode; //转换成win32 key code
                        switch (key)
                        {
                            case Keys.A:
                            case Keys.B:
                            case Keys.C:
                            case Keys.D:
                            case Keys.E:
                            case Keys.F:
                            case Keys.G:
                            case Keys.H:
                            case Keys.I:
                            case Keys.J:
                            case Keys.K:
                            case Keys.L:
                            case Keys.M:
                            case Keys.N:
                            case Keys.O:
                            case Keys.P:
                            case Keys.Q:
                            case Keys.R:
                            case Keys.S:
                            case Keys.T:
                            case Keys.U:
                            case Keys.V:
                            case Keys.W:
                                {
                                    break;
                                }

                            case Keys.F1:
                            case Keys.F2:
                            case Keys.F3:
                            case Keys.F4:
                                {
                                    break;
                                }
                            case Keys.F5:
                                {
                                    // Flags are compared for equality, so only Ctrl alone counts:
                                    // Ctrl+Shift+F5 takes the plain reload. Reload(true) ignores
                                    // the cache.
                                    if (modifiers == CefEventFlags.ControlDown)
                                    {
                                        browser.Reload(true);
                                    }
                                    else
                                    {
                                        browser.Reload();
                                    }
                                    break;
                                }
                            // F11 and F12 act on GlobalSettings.mainForm, not on this browser.
                            // With no main form set, they do nothing.
                            case Keys.F11:
                                {
                                    if (GlobalSettings.mainForm != null)
                                    {
                                        GlobalSettings.mainForm.ExitFullScreen();
                                    }
                                    break;
                                }
                            case Keys.F12:
                                {
                                    if (GlobalSettings.mainForm != null)
                                    {
                                        GlobalSettings.mainForm.ShowDevTools();
                                    }
                                    break;
                                }
                        }
                    }
                }

                return false;
            }
            public bool OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
            {
                return false;
            }
        }

        /// <summary>
        /// CEF内部文件下载处理
        /// </summary>
        public class CEFDownLoadFile : IDownloadHandler
        {
            private WebBrowser webBrowser1 = new WebBrowser();

            /// <summary>
            /// Lets every download reach OnBeforeDownload, where the MIME type decides what
            /// happens.
            /// </summary>
            public bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod)
            {
                return true;
            }


            /// <summary>
            /// MIME types are matched by substring, so any type containing pdf, or variants such as
            /// text/plain with a charset, count as listed. A listed type is saved through CEF into
            /// the FileSavePath setting, or the user's Downloads folder when none is set. A
            /// yyyy-MM-dd subfolder is added when AutoArchByTime holds anything but 0. Any other
            /// type is not continued here, and the browser is closed when it has at most one frame.
            /// </summary>
            public void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
            {
                if (downloadItem.MimeType.Contains("pdf") ||
                    downloadItem.MimeType.Contains("text/plain") ||
                    downloadItem.MimeType.Contains("text/xml") ||
                    downloadItem.MimeType.Contains("image/png") ||
                    downloadItem.MimeType.Contains("image/jpeg") ||
                    downloadItem.MimeType.Contains("application/vnd.ms-excel") ||
                    downloadItem.MimeType.Contains("application/x-excel") ||
                    downloadItem.MimeType.Contains("application/zip"))
                {
                    if (!callback.IsDisposed)
                    {
                        using (callback)
                        {
                            string path = RegistryHelper.GetAppSetting("FileSavePath");
                            if (string.IsNullOrEmpty(path))
                            {
                                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
                            }
                            // Local date, so all downloads from one day share one folder.
                            string currentDate = DateTime.Now.ToString("yyyy-MM-dd");
                            string strValue = RegistryHelper.GetAppSetting("AutoArchByTime");
                            if (!string.IsNullOrEmpty(strValue) && !strValue.Equals("0"))
                            {
                                path = path + "\\" + currentDate;
                            }
                            if (!Directory.Exists(path))
                            {

                                Directory.CreateDirectory(path);
                            }

                            // Joins the folder and CEF's suggested file name with a backslash.
                            // showDialog true still lets the user pick another path.
                            callback.Continue(path + "\\" + downloadItem.SuggestedFileName, showDialog: true);
                        }
                    }
                }
                else
                {
                    if (browser.GetFrameCount() <= 1)
                    {
                        browser.CloseBrowser(true);

                    }
                }
            }

            /// <summary>
            /// For every type outside the same list as OnBeforeDownload, CEF's download is
            /// cancelled and the file URL goes to the main form's DownloadFileEx. Before that, the
            /// cookies recorded for GlobalSettings.strDomain are written into WinINet for that URL.
            /// The two lists must be kept identical. This runs on every update, and once
            /// bIsDownloading is true, further hand-offs are skipped.
            /// </summary>
            public void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
            {
                if (!downloadItem.MimeType.Contains("pdf") &&
                    !downloadItem.MimeType.Contains("text/plain") &&
                    !downloadItem.MimeType.Contains("text/xml") &&
                    !downloadItem.MimeType.Contains("image/png") &&
                    !downloadItem.MimeType.Contains("image/jpeg") &&
                    !downloadItem.MimeType.Contains("application/vnd.ms-excel") &&
                    !downloadItem.MimeType.Contains("application/x-excel") &&
                    !downloadItem.MimeType.Contains("application/zip")
                    )
                {
                    callback.Cancel();
                    if (browser.GetFrameCount() <= 1)
                    {
                        browser.CloseBrowser(true);
                    }

                    string strFile = downloadItem.Url;
                    try
                    {
                        lock (GlobalSettings.cookiesDomainDic)
                        {
                            // The indexer throws KeyNotFoundException when no cookies are stored
                            // for strDomain, and the empty catch then skips the cookie step. The
                            // null test covers only a stored null.
                            Dictionary<string, string> domainCookies = GlobalSettings.cookiesDomainDic[GlobalSettings.strDomain];
                            if (domainCookies != null)
                            {
                                foreach (KeyValuePair<string, string> item in domainCookies)
                                {
                                    InternetSetCookie(strFile, item.Key, item.Value);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }

                    if (GlobalSettings.mainForm != null && GlobalSettings.bIsDownloading == false)
                    {
                        GlobalSettings.bIsDownloading = true;
                        GlobalSettings.mainForm.DownloadFileEx(strFile);
                    }
                }
            }
        }

        public class CEFRequestHandler : RequestHandler
        {
            /// <summary>
            /// Returning true cancels the navigation in CEF; false lets it go on. Tests run on the
            /// lowercased address in a fixed order, and the first match wins. download_flag=1 goes
            /// to DownloadFileEx, one host is blocked outright, one host and one scheme prefix go
            /// to a hidden WebBrowser, and login or logout paths call HtmlLogout. Everything else
            /// is allowed.
            /// </summary>
            protected override bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request,
        bool userGesture, bool isRedirect)
            {
                string strValue = request.Url;
                strValue = strValue.ToLower();
                if (strValue.Contains("download_flag=1"))
                {
                    if (GlobalSettings.mainForm != null)
                    {
                        GlobalSettings.mainForm.DownloadFileEx(request.Url);
                    }

                    return true;
                }

                if (strValue.Contains("admin.qidian.qq.com"))
                {
                    return true;
                }
                if (strValue.Contains("work.weixin.qq.com"))
                {
                    navigateOutside(chromiumWebBrowser, request.Url);
                    return true;
                }
                if (strValue.StartsWith("tencent://"))
                {
                    navigateOutside(chromiumWebBrowser, request.Url);
                    return true;
                }



                // A path ending in /user/login, or containing /logout? with a query after it,
                // matches; /loginpage does not. The test ignores the host, so a login path on any
                // site triggers HtmlLogout.
                if (strValue.Contains("/loginout?") || strValue.Contains("/logout?")  || strValue.Contains("/login?")
                    ||strValue.EndsWith("/loginout") || strValue.EndsWith("/logout") || strValue.EndsWith("/login"))
                {
                    if (GlobalSettings.mainForm != null)
                    {
                        GlobalSettings.mainForm.HtmlLogout();
                    }
                    return true;
                }

                try
                {
                    // An address Uri cannot parse throws here, which skips both the strDomain
                    // update and the image check; the navigation is still allowed.
                    Uri MyUri = new Uri(request.Url);//如果配置文件里面的网址带面包屑，带http或https 获取不到名称。
                    // This runs for every frame and redirect that gets this far, so an iframe's
                    // host also replaces the domain the download handler uses to pick cookies.
                    GlobalSettings.strDomain = MyUri.Host;
                    // .jpg or .png anywhere in the address, query included, starts DownloadFile,
                    // and the navigation still goes ahead.
                    if (request.Url.ToLower().Contains(".jpg") || request.Url.ToLower().Contains(".png"))
                    {

                        if (GlobalSettings.mainForm != null)
                        {
                            GlobalSettings.mainForm.DownloadFile(request.Url);
                        }
                    }
                }
                catch
                { }
                return false;
            }


            /// <summary>
            /// Static, so it is shared by all handler instances and holds only the latest hidden
            /// WebBrowser.
            /// </summary>
            static WebBrowser webBrowser1;

            /// <summary>
            /// Hands the address, as the page gave it (its query may be case-sensitive), to a hidden
            /// WebBrowser. That is an STA control, so it is made on the browser's UI thread, not on
            /// the CEF thread that asks; the one made for the previous address is released then.
            /// </summary>
            static void navigateOutside(IWebBrowser chromiumWebBrowser, string url)
            {
                ((Control)chromiumWebBrowser).BeginInvoke(new MethodInvoker(delegate
                {
                    if (webBrowser1 != null) webBrowser1.Dispose();
                    webBrowser1 = new WebBrowser();
                    webBrowser1.Navigate(url);
                }));
            }

            /// <summary>
            /// Returns a new CEFResourceRequestHandler for each request.
            /// </summary>
            protected override IResourceRequestHandler GetResourceRequestHandler(
           IWebBrowser chromiumWebBrowser, IBrowser browser,
           IFrame frame, IRequest request,
           bool isNavigation, bool isDownload,
           string requestInitiator, ref bool disableDefaultHandling)
            {

                return new CEFResourceRequestHandler();
            }



        }
        /// <summary>
        /// Every member gives the neutral answer: no cookie filter, resource handler or response
        /// filter, Continue for each load, and no change on redirect or response. The one exception
        /// is OnProtocolExecution.
        /// </summary>
        public class CEFResourceRequestHandler : IResourceRequestHandler
        {
            public void Dispose()
            {
                return;
            }

            public ICookieAccessFilter GetCookieAccessFilter(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request)
            {
                return null;
            }

            public IResourceHandler GetResourceHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request)
            {
                return null;
            }

            public IResponseFilter GetResourceResponseFilter(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response)
            {
                return null;
            }

            public CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
            {
                return CefReturnValue.Continue;
            }

            /// <summary>
            /// Returning true lets CEF pass addresses with schemes it cannot load itself to the
            /// operating system's registered handler.
            /// </summary>
            public bool OnProtocolExecution(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request)
            {
                return true;
            }



            public void OnResourceLoadComplete(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response, UrlRequestStatus status, long receivedContentLength)
            {

            }

            public void OnResourceRedirect(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response, ref string newUrl)
            {

            }

            public bool OnResourceResponse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response)
            {

                return false;
            }

        }

        /// <summary>
        /// Forwards each visited cookie to SendCookie. deleteCookie is set false so the visit
        /// removes nothing, and returning true asks CEF for the next cookie. With no subscriber,
        /// the cookies are only walked.
        /// </summary>
        public class CookieVisitor : ICookieVisitor, IDisposable
        {
            private bool disposedValue = false;

            public event Action<Cookie> SendCookie;

            public bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie)
            {

                deleteCookie = false;


                if (SendCookie != null)
                    SendCookie(cookie);
                return true;
            }

            /// <summary>
            /// Only sets disposedValue; nothing else is released.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (!disposedValue)
                {
                    disposedValue = true;
                }
            }


            public void Dispose()
            {
                Dispose(true);
            }


        }
        public class CEFLifeSpanHandler : ILifeSpanHandler
        {
            /// <summary>
            /// For popups and already disposed browsers, false lets CEF go on with its default
            /// close. For others, true tells CEF the host handles the close.
            /// </summary>
            public bool DoClose(IWebBrowser browserControl, IBrowser browser)
            {
                if (browser.IsDisposed || browser.IsPopup)
                {
                    return false;
                }
                return true;
            }

            public void OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
            {
            }

            public void OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
            {
            }

            /// <summary>
            /// Popups whose target contains .jpg or .png, in any case, are cancelled by returning
            /// true and handed to DownloadFile, and their host becomes GlobalSettings.strDomain.
            /// Since DownloadFile is called first, an unparsable target throws only after the
            /// download has started. All other popups get CEF's default handling, which opens a new
            /// window because newBrowser is null.
            /// </summary>
            public bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName,
                 WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo,
                 IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
            {
                
                if (targetUrl.ToLower().Contains(".jpg") || targetUrl.ToLower().Contains(".png"))
                {

                    if (GlobalSettings.mainForm != null)
                    {
                        GlobalSettings.mainForm.DownloadFile(targetUrl);
                    }


                    Uri MyUri = new Uri(targetUrl);//如果配置文件里面的网址带面包屑，带http或https 获取不到名称。
                    GlobalSettings.strDomain = MyUri.Host;
                    newBrowser = null;
                    return true;
                }
                newBrowser = null;
                return false;
            }
        }


        /// <summary>
        /// Disposes the designer's component container, which owns refresh_timer, then lets the
        /// base form dispose its child controls, the browser among them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPanel = new DevExpress.XtraEditors.SidePanel();
            this.pb_loading = new System.Windows.Forms.PictureBox();
            this.refresh_timer = new System.Windows.Forms.Timer(this.components);
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_loading)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.mainPanel.Appearance.Options.UseBackColor = true;
            this.mainPanel.Controls.Add(this.pb_loading);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(696, 479);
            this.mainPanel.TabIndex = 0;
            this.mainPanel.Text = "sidePanel1";
            // 
            // pb_loading
            // 
            this.pb_loading.BackColor = System.Drawing.Color.Transparent;
            this.pb_loading.Image = global::BRIROVIA.JALVIRA.Properties.Resources.loadingCircle;
            this.pb_loading.Location = new System.Drawing.Point(314, 201);
            this.pb_loading.MaximumSize = new System.Drawing.Size(60, 60);
            this.pb_loading.MinimumSize = new System.Drawing.Size(60, 60);
            this.pb_loading.Name = "pb_loading";
            this.pb_loading.Size = new System.Drawing.Size(60, 60);
            this.pb_loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_loading.TabIndex = 13;
            this.pb_loading.TabStop = false;
            this.pb_loading.Visible = false;
            // 
            // refresh_timer
            // 
            this.refresh_timer.Interval = 10000;
            // 
            // Frm_CefSharpBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(696, 479);
            this.Controls.Add(this.mainPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm_CefSharpBrowser";
            this.Text = "Frm_CefSharpBrowser";
            this.Load += new System.EventHandler(this.Frm_CefSharpBrowser_Load);
            this.Shown += new System.EventHandler(this.Frm_CefSharpBrowser_Shown);
            this.SizeChanged += new System.EventHandler(this.Frm_CefSharpBrowser_SizeChanged);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_loading)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Created in InitializeComponent. refresh_timer is added to it, so the timer is disposed
        /// with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SidePanel mainPanel;
        private System.Windows.Forms.PictureBox pb_loading;
        private System.Windows.Forms.Timer refresh_timer;
    }
}
