using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIROVIA.Kernel;
using BRIROVIA.JALVIRA.Properties;
using Newtonsoft.Json.Linq;

namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 多标签主窗口：每个跳转页面一个标签
    /// </summary>
    public partial class Frm_MainEx : DevExpress.XtraEditors.XtraForm
    {
        ///窗体拖动相关变量
        private Point mouseOff;
        private bool leftFlag = false;
        private bool bIsFullScreen = false;

        protected Panel sp_title;
        protected FlowLayoutPanel sp_tabs;
        protected Panel sp_pages;
        private Button btn_max;
        private List<Frm_CefSharpBrowser> browserList = new List<Frm_CefSharpBrowser>();
        private Frm_CefSharpBrowser curBrowser;

        public delegate void FaviconDelegate(string title, string baseUrl, Bitmap icon);
        public delegate void UrlDelegate(string url);

        public Frm_MainEx()
        {
            InitializeComponent();
            GlobalSettings.MainWindowHandle = this.Handle;
        }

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
            sp_nav.Width = 150;
            sp_nav.Controls.Add(newButton("后退", Resources.后退, (s, e) => { if (curBrowser != null) curBrowser.goBack(); }));
            sp_nav.Controls.Add(newButton("前进", Resources.前进, (s, e) => { if (curBrowser != null) curBrowser.goForward(); }));
            sp_nav.Controls.Add(newButton("刷新", Resources.刷新, (s, e) => { if (curBrowser != null) curBrowser.reload(); }));

            FlowLayoutPanel sp_sys = new FlowLayoutPanel();
            sp_sys.Dock = DockStyle.Right;
            sp_sys.Width = 500;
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
            this.ClientSize = new Size(1280, 800);
            this.MinimumSize = new Size(800, 500);
            this.Icon = Resources.logo_white;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "感动医疗电子处方服务系统";
            this.Load += Frm_MainEx_Load;
            this.FormClosed += Frm_MainEx_FormClosed;
            this.ResumeLayout(false);
        }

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
            Frm_CefSharpBrowser browser = new Frm_CefSharpBrowser(title, url);
            browser.TopLevel = false;
            browser.Dock = DockStyle.Fill;
            browser.Visible = false;
            sp_pages.Controls.Add(browser);
            browserList.Add(browser);

            Button tab = newButton(title, null, (s, e) => selectPage(browser));
            tab.Tag = browser;
            tab.TextImageRelation = TextImageRelation.ImageBeforeText;
            sp_tabs.Controls.Add(tab);
            return browser;
        }

        protected void selectPage(Frm_CefSharpBrowser browser)
        {
            if (browser == null)
            {
                return;
            }
            curBrowser = browser;
            browser.Visible = true;
            browser.BringToFront();
            foreach (Control tab in sp_tabs.Controls)
            {
                tab.BackgroundImage = tab.Tag == browser ? Resources.设置Tab选中 : Resources.设置Tab未选中;
                tab.BackColor = tab.Tag == browser ? Color.FromArgb(0, 120, 215) : Color.Transparent;
            }
        }

        private Frm_CefSharpBrowser homeBrowser()
        {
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
            Frm_CefSharpBrowser home = homeBrowser();
            if (home != null)
            {
                selectPage(home);
                home.reload首页();
            }
        }

        public void pageZoom(string zoomText)
        {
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
            bIsFullScreen = !bIsFullScreen;
            sp_title.Visible = !bIsFullScreen;
            this.WindowState = FormWindowState.Normal;
            if (bIsFullScreen)
            {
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
            GlobalSettings.reStart = false;
        }

        private void modeLayout()
        {
            bool vertical = "1".Equals(RegistryHelper.GetAppSetting("VerticalScreenMode"));
            sp_tabs.FlowDirection = vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            sp_tabs.Dock = vertical ? DockStyle.Left : DockStyle.Fill;
            sp_tabs.Width = vertical ? 160 : sp_tabs.Width;
            sp_tabs.AutoScroll = vertical;
            if (vertical)
            {
                this.Controls.Add(sp_tabs);
                sp_tabs.BringToFront();
                sp_pages.BringToFront();
            }
            else
            {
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
            for (int i = 0; i < files.Count; i++)
            {
                DownloadFile downloadFile = new DownloadFile((string)files[i]["url"], folder, true, (string)files[i]["fileName"]);
                downloadFile.download();
                if ("下载成功".Equals(downloadFile.getDownloadState()))
                {
                    success++;
                    realFolder = downloadFile.getRealFileSaveFolder();
                }
                else
                {
                    failed += (failed.Length > 0 ? "," : "失败序号：") + (i + 1);
                }
            }
            string hint1 = "下载完成，成功(" + success + ")，失败(" + (files.Count - success) + ")！耗时:" + (int)(DateTime.Now - start).TotalSeconds + "秒";
            new Frm_CompleteMessageBox(hint1, "保存路径:" + realFolder, failed).ShowDialog(this);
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
            GlobalSettings.cokiesDominDic.Clear();
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        public void ShowAbout()
        {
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

        private void btn_max_Click(object sender, EventArgs e)
        {
            bool max = this.WindowState != FormWindowState.Maximized;
            this.WindowState = max ? FormWindowState.Maximized : FormWindowState.Normal;
            btn_max.Text = max ? "还原" : "最大化";
            btn_max.Image = max ? Resources.ic_还原 : Resources.ic_最大化;
        }

        private void Frm_MainEx_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (GlobalSettings.frmMainEx == this)
            {
                GlobalSettings.frmMainEx = null;
            }
            if (GlobalSettings.frmMain == this)
            {
                GlobalSettings.frmMain = null;
            }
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
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void sp_title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }
        #endregion
    }
}
