/*
 * Borderless main window with a hand-built title bar (logo, back/forward/refresh, system buttons
 * and a tab strip) over a page area where each page is a Frm_CefSharpBrowser form hosted as a
 * child control. addPage creates a page and its tab button, whose Tag points back to that page,
 * and selectPage brings one page forward and restyles every tab. Public methods meant for browser
 * or download threads re-post themselves to the UI thread with BeginInvoke before touching
 * controls. The same form hosts an in-page video call through the TRTC SDK: StartVideo registers
 * this form as the SDK callback and enters the room, and SDK callbacks are forwarded to the UI
 * through runOnVideoUi. Closing the form ends any running call, clears global references to it and
 * closes every page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIROVIA.Kernel;
using BRIROVIA.JALVIRA.Properties;
using BRIROVIA.JALVIRA.TRTC;
using ManageLiteAV;
using Newtonsoft.Json.Linq;

namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 多标签主窗口：每个跳转页面一个标签
    /// </summary>
    public partial class Frm_MainEx : DevExpress.XtraEditors.XtraForm, ITRTCCloudCallback
    {
        ///窗体拖动相关变量
        private Point mouseOff;
        /// <summary>
        /// True only between a left press on the title bar while the window is Normal and the mouse
        /// release; MouseMove drags the window only while it is set.
        /// </summary>
        private bool leftFlag = false;
        /// <summary>
        /// Toggled by ExitFullScreen; while true the title bar is hidden and the window covers the
        /// whole screen.
        /// </summary>
        private bool bIsFullScreen = false;

        protected Panel sp_title;
        protected FlowLayoutPanel sp_tabs;
        protected Panel sp_pages;
        private Button btn_max;
        /// <summary>
        /// One entry per addPage call, in the order added; homeBrowser falls back to the first
        /// entry.
        /// </summary>
        private List<Frm_CefSharpBrowser> browserList = new List<Frm_CefSharpBrowser>();
        /// <summary>
        /// Page last passed to selectPage; null until the first selection, and the
        /// back/forward/refresh buttons, ShowDevTools and UpgradeSetUp do nothing while it is null.
        /// </summary>
        private Frm_CefSharpBrowser curBrowser;

        /// <summary>
        /// Delegate types used by BeginInvoke when faviconReady and the URL-taking methods re-post
        /// themselves to the UI thread.
        /// </summary>
        public delegate void FaviconDelegate(string title, string baseUrl, Bitmap icon);
        public delegate void UrlDelegate(string url);

        public Frm_MainEx()
        {
            InitializeComponent();
            // Reading Handle creates the window handle if needed, so a valid handle is stored
            // globally before the form is shown.
            GlobalSettings.MainWindowHandle = this.Handle;
        }

        /// <summary>
        /// Controls are added so that each Fill control sits at the front of its parent's z-order:
        /// WinForms docks from the back, so in the title bar the logo and nav buttons take the
        /// left, the system buttons the right, and sp_tabs fills what is left; in the form,
        /// sp_title takes the top and sp_pages the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.sp_pages = new Panel();
            this.sp_pages.Dock = DockStyle.Fill;
            this.sp_title = new Panel();
            this.sp_title.Dock = DockStyle.Top;
            this.sp_title.Height = 40;
            this.sp_title.BackColor = Color.FromArgb(6, 166, 255);
            this.sp_title.MouseDown += sp_title_MouseDown;
            this.sp_title.MouseMove += sp_title_MouseMove;
            this.sp_title.MouseUp += (s, e) => leftFlag = false;
            this.sp_title.DoubleClick += (s, e) => btn_max_Click(s, e);

            PictureBox pb_logo = new PictureBox();
            pb_logo.Image = Resources.logo_window_title;
            pb_logo.SizeMode = PictureBoxSizeMode.Zoom;
            pb_logo.Dock = DockStyle.Left;
            pb_logo.Width = 40;

            FlowLayoutPanel sp_nav = new FlowLayoutPanel();
            sp_nav.Dock = DockStyle.Left;
            sp_nav.AutoSize = true;
            sp_nav.WrapContents = false;
            sp_nav.Controls.Add(newButton("后退", Resources.后退, (s, e) => { if (curBrowser != null) curBrowser.goBack(); }));
            sp_nav.Controls.Add(newButton("前进", Resources.前进, (s, e) => { if (curBrowser != null) curBrowser.goForward(); }));
            sp_nav.Controls.Add(newButton("刷新", Resources.刷新, (s, e) => { if (curBrowser != null) curBrowser.reload(); }));

            FlowLayoutPanel sp_sys = new FlowLayoutPanel();
            sp_sys.Dock = DockStyle.Right;
            sp_sys.AutoSize = true;
            sp_sys.WrapContents = false;
            sp_sys.FlowDirection = FlowDirection.RightToLeft;
            sp_sys.Controls.Add(newButton("关闭", Resources.ic_关闭, (s, e) => ExitWindow()));
            btn_max = newButton("最大化", Resources.ic_最大化, btn_max_Click);
            sp_sys.Controls.Add(btn_max);
            sp_sys.Controls.Add(newButton("最小化", Resources.ic_最小化, (s, e) => this.WindowState = FormWindowState.Minimized));
            sp_sys.Controls.Add(newButton("注销", Resources.ic_注销, (s, e) => Logout()));
            sp_sys.Controls.Add(newButton("关于", Resources.ic_帮助, (s, e) => ShowAbout()));
            sp_sys.Controls.Add(newButton("设置", Resources.ic_操作, (s, e) => new Frm_Setting().ShowDialog(this)));

            this.sp_tabs = new FlowLayoutPanel();
            this.sp_tabs.Dock = DockStyle.Fill;
            this.sp_tabs.WrapContents = false;

            this.sp_title.Controls.Add(this.sp_tabs);
            this.sp_title.Controls.Add(sp_sys);
            this.sp_title.Controls.Add(sp_nav);
            this.sp_title.Controls.Add(pb_logo);
            this.Controls.Add(this.sp_pages);
            this.Controls.Add(this.sp_title);

            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new Size(1280, 720);
            this.MinimumSize = new Size(800, 500);
            this.Icon = Resources.logo_white;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "感动医疗电子处方服务系统";
            this.Load += Frm_MainEx_Load;
            this.FormClosed += Frm_MainEx_FormClosed;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shared by the title-bar buttons and the page tabs: a flat, borderless, auto-sized button
        /// with white text, left out of Tab-key navigation.
        /// </summary>
        private Button newButton(string text, Image image, EventHandler click)
        {
            Button btn = new Button();
            btn.Text = text;
            btn.Image = image;
            btn.ImageAlign = ContentAlignment.MiddleLeft;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 0;
            btn.ForeColor = Color.White;
            btn.AutoSize = true;
            btn.Height = 34;
            btn.TabStop = false;
            btn.Click += click;
            return btn;
        }

        /// <summary>
        /// Layout is applied before the pages are created, and initPages is virtual so a subclass
        /// can load a different set of pages.
        /// </summary>
        private void Frm_MainEx_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            modeLayout();
            initPages();
        }

        /// <summary>
        /// 每个跳转页面一个标签，选中主页
        /// </summary>
        protected virtual void initPages()
        {
            // The home page is the first page whose name equals the home title; with no match it
            // is the first page, and with an empty jump list selectPage receives null and does
            // nothing.
            Frm_CefSharpBrowser home = null;
            foreach (JumpAddr addr in GlobalSettings.JumpList)
            {
                Frm_CefSharpBrowser browser = addPage(addr.Name, addr.Url);
                if (home == null && addr.Name == GlobalSettings.strHomeUrlTitle)
                {
                    home = browser;
                }
            }
            if (home == null && browserList.Count > 0)
            {
                home = browserList[0];
            }
            selectPage(home);
        }

        protected Frm_CefSharpBrowser addPage(string title, string url)
        {
            // The page is a non-top-level form so it can live inside sp_pages; it stays hidden
            // until selectPage shows it.
            Frm_CefSharpBrowser browser = new Frm_CefSharpBrowser(title, url);
            browser.TopLevel = false;
            browser.Dock = DockStyle.Fill;
            browser.Visible = false;
            sp_pages.Controls.Add(browser);
            browserList.Add(browser);

            // The click handler captures this page, and the Tag is what selectPage and
            // faviconReady use to match tabs to pages.
            Button tab = newButton(title, null, (s, e) => selectPage(browser));
            tab.Tag = browser;
            tab.TextImageRelation = TextImageRelation.ImageBeforeText;
            sp_tabs.Controls.Add(tab);
            return browser;
        }

        protected void selectPage(Frm_CefSharpBrowser browser)
        {
            // A null page is ignored, leaving the current selection unchanged.
            if (browser == null)
            {
                return;
            }
            curBrowser = browser;
            // Pages shown earlier stay Visible and are only covered by BringToFront.
            browser.Visible = true;
            browser.BringToFront();
            // Keeps an open video panel above the page just brought forward.
            trtcVideoControlStateChange();
            foreach (Control tab in sp_tabs.Controls)
            {
                // Tag is compared by reference, so exactly one tab gets the selected look when the
                // page came from addPage.
                tab.BackgroundImage = tab.Tag == browser ? Resources.设置Tab选中 : Resources.设置Tab未选中;
                tab.BackColor = tab.Tag == browser ? Color.FromArgb(0, 120, 215) : Color.Transparent;
            }
        }

        private Frm_CefSharpBrowser homeBrowser()
        {
            // Matches on the page's base title, so the home page is still found after it has
            // navigated elsewhere; null only when there are no pages.
            foreach (Frm_CefSharpBrowser browser in browserList)
            {
                if (browser.getBaseTitle() == GlobalSettings.strHomeUrlTitle)
                {
                    return browser;
                }
            }
            return browserList.Count > 0 ? browserList[0] : null;
        }

        #region 主窗口接口
        /// <summary>
        /// 新标签打开网页
        /// </summary>
        public void goNewWebPage(string title, string url)
        {
            // BeginInvoke queues the call on the UI thread and returns at once, so the caller does
            // not wait for the page to open.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string, string>(goNewWebPage), title, url);
                return;
            }
            selectPage(addPage(title, url));
        }

        /// <summary>
        /// 网站图标下载完成，设置到对应的标签（下载线程调用）
        /// </summary>
        public void faviconReady(string title, string baseUrl, Bitmap icon)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new FaviconDelegate(faviconReady), title, baseUrl, icon);
                return;
            }
            // Every tab whose page matches both the title and the base URL gets its own 16x16 copy
            // of the icon; the cast assumes every control in sp_tabs is a tab made by addPage.
            foreach (Control tab in sp_tabs.Controls)
            {
                Frm_CefSharpBrowser browser = (Frm_CefSharpBrowser)tab.Tag;
                if (browser.getBaseTitle() == title && browser.getBaseUrl() == baseUrl)
                {
                    ((Button)tab).Image = new Bitmap(icon, 16, 16);
                }
            }
        }

        public void reload首页()
        {
            // Selects the home page first so the reload is visible; with no pages nothing happens.
            Frm_CefSharpBrowser home = homeBrowser();
            if (home != null)
            {
                selectPage(home);
                home.reload首页();
            }
        }

        public void pageZoom(string zoomText)
        {
            // Zoom applies to every open page, not just the current one.
            foreach (Frm_CefSharpBrowser browser in browserList)
            {
                browser.pageZoom(zoomText);
            }
        }

        public void ShowDevTools()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ShowDevTools));
                return;
            }
            if (curBrowser != null)
            {
                curBrowser.ShowDevTools();
            }
        }

        /// <summary>
        /// F11：全屏与退出全屏
        /// </summary>
        public void ExitFullScreen()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ExitFullScreen));
                return;
            }
            // Despite the name this toggles: each call switches between full screen and maximized.
            bIsFullScreen = !bIsFullScreen;
            sp_title.Visible = !bIsFullScreen;
            // The window goes to Normal first so the screen-sized Bounds take effect instead of
            // being stored as the restore size of a maximized window.
            this.WindowState = FormWindowState.Normal;
            if (bIsFullScreen)
            {
                // Bounds of the screen the window is on, so full screen covers that whole monitor.
                this.Bounds = Screen.FromControl(this).Bounds;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// 横竖屏设置改变后重新布局
        /// </summary>
        public void modeChange()
        {
            modeLayout();
            // Layout is rebuilt in place, and the reStart flag is cleared because no restart is
            // needed for the change.
            GlobalSettings.reStart = false;
        }

        private void modeLayout()
        {
            // Only the registry value "1" selects vertical mode; any other or missing value gives
            // the horizontal layout.
            bool vertical = "1".Equals(RegistryHelper.GetAppSetting("VerticalScreenMode"));
            sp_tabs.FlowDirection = vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            sp_tabs.Dock = vertical ? DockStyle.Left : DockStyle.Fill;
            sp_tabs.Width = vertical ? 160 : sp_tabs.Width;
            sp_tabs.AutoScroll = vertical;
            if (vertical)
            {
                // Adding sp_tabs to another parent moves it out of the title bar; bringing sp_tabs
                // and then sp_pages to the front makes the form dock the title on top, the
                // 160-pixel tab column on the left under it, and the pages in the rest.
                this.Controls.Add(sp_tabs);
                sp_tabs.BringToFront();
                sp_pages.BringToFront();
            }
            else
            {
                // Back in the title bar, sp_tabs is brought to the front so it again fills the gap
                // between the nav and system buttons.
                sp_title.Controls.Add(sp_tabs);
                sp_tabs.BringToFront();
            }
        }

        /// <summary>
        /// 下载图片（浏览器线程调用）
        /// </summary>
        public void DownloadFile(string url)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new UrlDelegate(DownloadFile), url);
                return;
            }
            download(url);
        }

        /// <summary>
        /// 浏览器之外下载文件（浏览器线程调用），完成后复位下载标志
        /// </summary>
        public void DownloadFileEx(string url)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new UrlDelegate(DownloadFileEx), url);
                return;
            }
            // The finally block clears the global downloading flag even when download throws.
            try
            {
                download(url);
            }
            finally
            {
                GlobalSettings.bIsDownloading = false;
            }
        }

        private void download(string url)
        {
            DownloadFile downloadFile = new DownloadFile(url);
            downloadFile.download();
            // A non-empty state is shown with its message; an empty state shows nothing.
            if (!string.IsNullOrEmpty(downloadFile.getDownloadState()))
            {
                new Frm_MessageBoxEx(downloadFile.getDownloadState() + "，" + downloadFile.getMsg()).Show(this);
            }
        }

        /// <summary>
        /// 批量下载（我的订单）：json 为 [{url, fileName}]，完成后显示统计
        /// </summary>
        public void BatchDownload(string json)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new UrlDelegate(BatchDownload), json);
                return;
            }
            // With no configured save folder, files go to the Downloads folder under the user
            // profile.
            string folder = RegistryHelper.GetAppSetting("FileSavePath");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
            }
            DateTime start = DateTime.Now;
            JArray files = JArray.Parse(json);
            int success = 0;
            string failed = "";
            string realFolder = folder;
            // Files are downloaded one after another; a file counts as a success only when its
            // state equals "下载成功". For example, with three files where the second fails, success
            // is 2 and failed becomes "失败序号：2", using 1-based positions.
            for (int i = 0; i < files.Count; i++)
            {
                DownloadFile downloadFile = new DownloadFile((string)files[i]["url"], folder, true, (string)files[i]["fileName"]);
                downloadFile.download();
                if ("下载成功".Equals(downloadFile.getDownloadState()))
                {
                    success++;
                    // The reported path is the folder of the last successful file; if none
                    // succeeded it stays the configured folder.
                    realFolder = downloadFile.getRealFileSaveFolder();
                }
                else
                {
                    failed += (failed.Length > 0 ? "," : "失败序号：") + (i + 1);
                }
            }
            // Elapsed time is truncated to whole seconds, and the failure count is the total minus
            // successes.
            string hint = "下载完成，成功(" + success + ")，失败(" + (files.Count - success) + ")！耗时:" + (int)(DateTime.Now - start).TotalSeconds + "秒";
            new Frm_CompleteMessageBox(hint, "保存路径:" + realFolder, failed).ShowDialog(this);
        }

        /// <summary>
        /// 网页发起的注销（浏览器线程调用）
        /// </summary>
        public void HtmlLogout()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(HtmlLogout));
                return;
            }
            Logout();
        }

        /// <summary>
        /// 注销：确认后清除登录令牌（勾选“清除登录痕迹”时也清除账号列表），回到登录窗口
        /// </summary>
        public void Logout()
        {
            Frm_MessageBoxLogout frm = new Frm_MessageBoxLogout("注销", "确定要注销当前账号吗？", MessageBoxButtons.OKCancel);
            // Cancelling leaves the token, account list and cookies untouched.
            if (frm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            RegistryHelper.SaveAppSetting("loginToken", "");
            if (GlobalSettings.bIsClearLoginInfo)
            {
                RegistryHelper.SaveAppSetting("UserList", "");
                RegistryHelper.SaveAppSetting("loginUserName", "");
            }
            GlobalSettings.login_token = "";
            // The cookie dictionary is cleared under a lock on itself, the same object other code
            // can lock while using it.
            lock (GlobalSettings.cookiesDomainDic) GlobalSettings.cookiesDomainDic.Clear();
            // ExitWindow and the close button close without setting DialogResult, so Retry marks
            // this close as a logout.
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        public void ShowAbout()
        {
            // A single About window is kept in GlobalSettings; later calls bring that window
            // forward instead of opening another.
            if (GlobalSettings.frmAbout == null)
            {
                GlobalSettings.frmAbout = new Frm_About();
                GlobalSettings.frmAbout.TopMost = true;
                GlobalSettings.frmAbout.Owner = this;
                GlobalSettings.frmAbout.Show();
            }
            else
            {
                GlobalSettings.frmAbout.Activate();
            }
        }

        /// <summary>
        /// 下载并运行安装程序
        /// </summary>
        public void UpgradeSetUp()
        {
            if (curBrowser != null)
            {
                curBrowser.upgradeSetUp();
            }
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        public void ExitWindow()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(ExitWindow));
                return;
            }
            this.Close();
        }
        #endregion

        #region 视频问诊
        /// <summary>
        /// Non-null only during a call: StartVideo sets it and UninitTRTC clears it, and
        /// StartVideo, runOnVideoUi and the close handler use it as the in-call test.
        /// </summary>
        private ITRTCCloud mTRTCCloud;
        /// <summary>
        /// Created on the first call and then reused; after a call it is only hidden.
        /// </summary>
        private TRTCVideoControl trtcVideoControl;
        private TRTCVideoControlBar trtcVideoControlBar;

        /// <summary>
        /// 网页发起的视频问诊：json 为 {sdkappid, roomid, userId, userSig, privateMapKey}。视频显示在页面右上角，收起时显示标题栏
        /// </summary>
        public virtual void StartVideo(string json, string title)
        {
            // While a call is running, a new request only expands the existing video panel.
            if (mTRTCCloud != null)
            {
                VideoWindowStateChange(1);
                return;
            }
            TRTCParams trtcParams = new TRTCParams();
            try
            {
                // A missing key, a non-numeric id or one outside the UInt32 range throws, and the
                // request is then dropped silently before any call state is touched.
                JObject o = JObject.Parse(json);
                trtcParams.sdkAppId = UInt32.Parse(o["sdkappid"].ToString());
                trtcParams.roomId = UInt32.Parse(o["roomid"].ToString());
                trtcParams.userId = o["userId"].ToString();
                trtcParams.userSig = o["userSig"].ToString();
                trtcParams.privateMapKey = o["privateMapKey"].ToString();
            }
            catch (Exception)
            {
                return;
            }
            trtcParams.role = DataManager.GetInstance().roleType;

            // The null check ensures the panels and the Resize handler are created and attached
            // only once, however many calls follow.
            if (trtcVideoControl == null)
            {
                trtcVideoControl = new TRTCVideoControl();
                trtcVideoControl.setFatherPanel(sp_pages);
                trtcVideoControl.setFatherForm(this);
                trtcVideoControlBar = new TRTCVideoControlBar();
                trtcVideoControlBar.setFatherPanel(sp_pages);
                sp_pages.Controls.Add(trtcVideoControl);
                sp_pages.Controls.Add(trtcVideoControlBar);
                sp_pages.Resize += (s, e) =>
                {
                    trtcVideoControl.resize();
                    trtcVideoControlBar.resize();
                };
            }
            // The panels are reset on every call, and the bar shows this call's title.
            trtcVideoControl.uiInit();
            trtcVideoControlBar.uiInit(title);

            mTRTCCloud = DataManager.GetInstance().trtcCloud;
            // The callback is registered before enterRoom so that onEnterRoom and the other
            // results reach this form.
            mTRTCCloud.addCallback(this);
            mTRTCCloud.enterRoom(ref trtcParams, DataManager.GetInstance().appScene);
            mTRTCCloud.startLocalAudio();
            VideoWindowStateChange(1);
        }

        /// <summary>
        /// 退出视频问诊：停止画面与采集，退房
        /// </summary>
        public void UninitTRTC()
        {
            // Requires a running call and created panels; the close handler checks mTRTCCloud
            // first.
            trtcVideoControl.uiUnInit();
            // The callback is removed before exitRoom, and clearing mTRTCCloud makes any callback
            // actions already queued skip.
            mTRTCCloud.removeCallback(this);
            mTRTCCloud.exitRoom();
            mTRTCCloud = null;
            trtcVideoControl.Visible = false;
            trtcVideoControlBar.Visible = false;
        }

        /// <summary>
        /// 0 收起为标题栏（通话继续），1 展开视频
        /// </summary>
        public void VideoWindowStateChange(int iState)
        {
            // 1 shows the video and hides the bar, 0 does the reverse, and any other value hides
            // both; both panels must exist.
            trtcVideoControl.Visible = iState == 1;
            trtcVideoControlBar.Visible = iState == 0;
            trtcVideoControl.resize();
            trtcVideoControlBar.resize();
        }

        /// <summary>
        /// 视频与标题栏的静音按钮保持一致：0 静音，1 解除静音
        /// </summary>
        public void synVoiceState(int iVoiceState)
        {
            // Pushes the state to both panels so their mute buttons agree whichever one was
            // clicked.
            trtcVideoControl.synVoiceState(iVoiceState);
            trtcVideoControlBar.synVoiceState(iVoiceState);
        }

        /// <summary>
        /// 视频与标题栏的摄像头按钮保持一致：0 关闭视频，1 开启视频
        /// </summary>
        public void synVideoState(int iVideoState)
        {
            trtcVideoControl.synVideoState(iVideoState);
            trtcVideoControlBar.synVideoState(iVideoState);
        }

        /// <summary>
        /// 视频在右上角与全屏之间切换后（以及切换页面后），视频保持在页面之上
        /// </summary>
        public void trtcVideoControlStateChange()
        {
            // Also called from selectPage, so the null check covers page switches before any call
            // has started.
            if (trtcVideoControl != null)
            {
                trtcVideoControl.BringToFront();
                trtcVideoControlBar.BringToFront();
            }
        }

        /// <summary>
        /// SDK 回调在 SDK 线程，转到界面线程；已退房则不再处理
        /// </summary>
        private void runOnVideoUi(Action action)
        {
            // BeginInvoke needs a window handle, so callbacks arriving before the handle exists
            // are dropped.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(() =>
                {
                    // Checked when the action runs on the UI thread, so actions queued just before
                    // UninitTRTC do nothing.
                    if (mTRTCCloud != null)
                    {
                        action();
                    }
                }));
            }
        }
        #endregion

        #region SDK 回调
        public void onError(TXLiteAVError errCode, string errMsg, IntPtr arg)
        {
            // Logged straight away on the SDK thread; only the on-screen message waits for the UI
            // thread.
            Log.E(String.Format("errCode : {0}, errMsg : {1}, arg = {2}", errCode, errMsg, arg));
            runOnVideoUi(() => trtcVideoControl.ShowMessage(String.Format("SDK出错[err:{0},msg:{1}]", errCode, errMsg)));
        }

        public void onEnterRoom(int result)
        {
            runOnVideoUi(() =>
            {
                // A result of 0 or more means the room was entered; a negative result shows a
                // retry message.
                if (result >= 0)
                {
                    //退房时静音了音视频，进房后解除
                    mTRTCCloud.muteLocalVideo(false);
                    mTRTCCloud.muteLocalAudio(false);
                    trtcVideoControl.StartLocalVideo();
                }
                else
                {
                    trtcVideoControl.ShowMessage("进房失败，请重试");
                }
            });
        }

        public void onRemoteUserLeaveRoom(string userId, int reason)
        {
            // A departing user is handled like one whose video has become unavailable.
            runOnVideoUi(() => trtcVideoControl.onUserVideoAvailable(userId, false));
        }

        public void onUserVideoAvailable(string userId, bool available)
        {
            runOnVideoUi(() => trtcVideoControl.onUserVideoAvailable(userId, available));
        }

        public void onFirstVideoFrame(string userId, TRTCVideoStreamType streamType, int width, int height)
        {
            //本地画面的第一帧
            if (string.IsNullOrEmpty(userId))
            {
                runOnVideoUi(() => trtcVideoControl.onLocalFirstVideoFrame());
            }
        }

        /// <summary>
        /// This and the callbacks below are required by ITRTCCloudCallback but do nothing, so the
        /// SDK's exit-room notice plays no part in teardown, which UninitTRTC performs.
        /// </summary>
        public void onWarning(TXLiteAVWarning warningCode, string warningMsg, IntPtr arg)
        {
        }

        public void onExitRoom(int reason)
        {
        }

        public void onSwitchRole(TXLiteAVError errCode, string errMsg)
        {
        }

        public void onSwitchRoom(TXLiteAVError errCode, string errMsg)
        {
        }

        public void onConnectOtherRoom(string userId, TXLiteAVError errCode, string errMsg)
        {
        }

        public void onDisconnectOtherRoom(TXLiteAVError errCode, string errMsg)
        {
        }

        public void onRemoteUserEnterRoom(string userId)
        {
        }

        public void onUserSubStreamAvailable(string userId, bool available)
        {
        }

        public void onUserAudioAvailable(string userId, bool available)
        {
        }

        public void onFirstAudioFrame(string userId)
        {
        }

        public void onSendFirstLocalVideoFrame(TRTCVideoStreamType streamType)
        {
        }

        public void onSendFirstLocalAudioFrame()
        {
        }

        public void onRemoteVideoStatusUpdated(string userId, TRTCVideoStreamType streamType, TRTCAVStatusType status, TRTCAVStatusChangeReason reason, IntPtr extrainfo)
        {
        }

        public void onNetworkQuality(TRTCQualityInfo localQuality, TRTCQualityInfo[] remoteQuality, uint remoteQualityCount)
        {
        }

        public void onStatistics(TRTCStatistics statis)
        {
        }

        /// <summary>
        /// Loss and recovery of the connection are not shown to the user.
        /// </summary>
        public void onConnectionLost()
        {
        }

        public void onTryToReconnect()
        {
        }

        public void onConnectionRecovery()
        {
        }

        public void onSpeedTest(TRTCSpeedTestResult currentResult, uint finishedCount, uint totalCount)
        {
        }

        public void onSpeedTestResult(TRTCSpeedTestResult result)
        {
        }

        public void onCameraDidReady()
        {
        }

        public void onMicDidReady()
        {
        }

        public void onUserVoiceVolume(TRTCVolumeInfo[] userVolumes, uint userVolumesCount, uint totalVolume)
        {
        }

        public void onDeviceChange(string deviceId, TXMediaDeviceType type, TRTCDeviceState state)
        {
        }

        public void onAudioDeviceCaptureVolumeChanged(uint volume, bool muted)
        {
        }

        public void onAudioDevicePlayoutVolumeChanged(uint volume, bool muted)
        {
        }

        public void onTestMicVolume(uint volume)
        {
        }

        public void onTestSpeakerVolume(uint volume)
        {
        }

        public void onRecvCustomCmdMsg(string userId, int cmdID, uint seq, byte[] msg, uint msgSize)
        {
        }

        public void onMissCustomCmdMsg(string userId, int cmdId, int errCode, int missed)
        {
        }

        public void onRecvSEIMsg(string userId, byte[] message, uint msgSize)
        {
        }

        public void onStartPublishing(int errCode, string errMsg)
        {
        }

        public void onStopPublishing(int errCode, string errMsg)
        {
        }

        public void onStartPublishCDNStream(int errCode, string errMsg)
        {
        }

        public void onStopPublishCDNStream(int errCode, string errMsg)
        {
        }

        public void onSetMixTranscodingConfig(int errCode, string errMsg)
        {
        }

        public void onStartPublishMediaStream(string taskId, int code, string message, IntPtr extraInfo)
        {
        }

        public void onUpdatePublishMediaStream(string taskId, int code, string message, IntPtr extraInfo)
        {
        }

        public void onStopPublishMediaStream(string taskId, int code, string message, IntPtr extraInfo)
        {
        }

        public void onCdnStreamStateChanged(string cdnUrl, int status, int code, string msg, IntPtr extraInfo)
        {
        }

        public void onScreenCaptureStarted()
        {
        }

        public void onScreenCapturePaused(int reason)
        {
        }

        public void onScreenCaptureResumed(int reason)
        {
        }

        public void onScreenCaptureStoped(int reason)
        {
        }

        public void onScreenCaptureCovered()
        {
        }

        public void onLocalRecordBegin(int errCode, string storagePath)
        {
        }

        public void onLocalRecording(int duration, string storagePath)
        {
        }

        public void onLocalRecordComplete(int errCode, string storagePath)
        {
        }

        public void onSnapshotComplete(string userId, TRTCVideoStreamType type, byte[] data, uint length, uint width, uint height, TRTCVideoPixelFormat format)
        {
        }

        public void onUserEnter(string userId)
        {
        }

        public void onUserExit(string userId, int reason)
        {
        }

        public void onAudioEffectFinished(int effectId, int code)
        {
        }

        public void onPlayBGMBegin(TXLiteAVError errCode)
        {
        }

        public void onPlayBGMProgress(uint progressMS, uint durationMS)
        {
        }

        public void onPlayBGMComplete(TXLiteAVError errCode)
        {
        }
        #endregion

        private void btn_max_Click(object sender, EventArgs e)
        {
            // Toggles between Maximized and Normal; the title bar's double-click also comes here.
            bool max = this.WindowState != FormWindowState.Maximized;
            this.WindowState = max ? FormWindowState.Maximized : FormWindowState.Normal;
            // Label and icon name the action the button will take next, so a maximized window
            // shows Restore.
            btn_max.Text = max ? "还原" : "最大化";
            btn_max.Image = max ? Resources.ic_还原 : Resources.ic_最大化;
        }

        private void Frm_MainEx_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A running call is ended before the form goes away.
            if (mTRTCCloud != null)
            {
                UninitTRTC();
            }
            // Each global reference is cleared only when it points to this form, so a different
            // window stored there is left alone.
            if (GlobalSettings.frmMainEx == this)
            {
                GlobalSettings.frmMainEx = null;
            }
            if (GlobalSettings.frmMain == this)
            {
                GlobalSettings.frmMain = null;
            }
            // Each hosted page form is closed.
            foreach (Frm_CefSharpBrowser browser in browserList)
            {
                browser.Close();
            }
        }

        #region 窗体拖动
        private void sp_title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && this.WindowState == FormWindowState.Normal)
            {
                // Holds the negated press position within the title bar; since the borderless
                // title bar starts at the form's top-left corner, screen position plus this offset
                // is the new form location. Dragging is not started for a maximized window.
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void sp_title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // MousePosition is in screen coordinates: for a press at (100, 20) and the mouse
                // now at (600, 300), the form moves to (500, 280).
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }
        #endregion
    }
}
