/*
 * Shows an about window for the borderless form. On load it shrinks label fonts on high-DPI
 * screens, fills in the client ID and assembly version, and starts loading two QR images from URLs
 * built from config settings. The three panel mouse handlers share mouseOff and leftFlag so the
 * window can be dragged. Five logo clicks, each within 10 seconds of the previous one, open a
 * server dialog. On close, the handler clears GlobalSettings.frmAbout and, when
 * GlobalSettings.reStart is set, calls modeChange on whichever main window exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRIROVIA.JALVIRA;
using BRIROVIA.JALVIRA.UI;
using BRIROVIA.Kernel;

namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 关于窗口
    /// </summary>
    public partial class Frm_About : XtraForm
    {
        //窗口拖动相关
        private Point mouseOff;
        /// <summary>
        /// True only between a left-button press and release on the panel; MouseMove moves the
        /// window only while it is set.
        /// </summary>
        private bool leftFlag;

        /// <summary>
        /// Starting at MinValue makes the first logo click fall outside the 10-second window, so
        /// the count starts at 1.
        /// </summary>
        private DateTime lastClickTime = DateTime.MinValue;
        private int click = 0;

        private void sp_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated grab point in panel coordinates. The panel fills the
                // borderless client area, so adding it to the cursor's screen position keeps the
                // grabbed point under the cursor. For example, a grab at (40,10) with the cursor
                // at (500,300) places the form at (460,290).
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void sp_main_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                this.Location = mouseSet;
            }
        }

        private void sp_main_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }

        public Frm_About()
        {
            InitializeComponent();
        }

        private void adjustFontSize()
        {
            // Below a scale of 1.5, neither branch runs and the designer fonts of 8 and 9 points
            // are kept.
            double scale = PrimaryScreen.ScaleX;

            //高分屏，字体遇此调整
            if (scale >= 1.75)
            {
                // At 175% scaling or more, the footer labels drop to 6.5 points and the name and
                // version labels to 7.5 points.
                linklb_copyright.Font = new Font("微软雅黑", 6.5f);
                lb_support.Font = new Font("微软雅黑", 6.5f);

                //设备编号
                lb_devNum.Font = new Font("微软雅黑", 6.5f);

                lb_n.Font = new Font("微软雅黑", 7.5f);
                lb_name.Font = new Font("微软雅黑", 7.5f);
                lb_v.Font = new Font("微软雅黑", 7.5f);
                lb_v.Font = new Font("微软雅黑", 7.5f);
                lb_version.Font = new Font("微软雅黑", 7.5f);
            } else if (scale >= 1.5 && scale < 1.75)
            {
                // In the 1.5 to 1.75 range, the footer labels use 7 points and the name and
                // version labels 8 points.
                linklb_copyright.Font = new Font("微软雅黑", 7f);
                lb_support.Font = new Font("微软雅黑", 7f);

                //设备编号
                lb_devNum.Font = new Font("微软雅黑", 7f);

                lb_n.Font = new Font("微软雅黑", 8f);
                lb_name.Font = new Font("微软雅黑", 8f);
                lb_v.Font = new Font("微软雅黑", 8f);
                lb_v.Font = new Font("微软雅黑", 8f);
                lb_version.Font = new Font("微软雅黑", 8f);
            }
        }

        private void Frm_About_Load(object sender, EventArgs e)
        {
            adjustFontSize();

            //更新设备编码
            if (!string.IsNullOrEmpty(GlobalSettings.clientID))
            {
                // A null or empty client ID leaves the designer placeholder text in place.
                lb_devNum.Text = "设备编码: " + GlobalSettings.clientID;
            }

            //版本
            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.lb_version.Text = version;

            //App
            string serverUrl = ConfigHelper.GetAppSetting("ServerUrl");
            string appQrUrl = ConfigHelper.GetAppSetting("AppQr");
            // The QR URLs are plain string concatenation, so any path separator must already be
            // present in the config values.
            string appUrl = serverUrl + appQrUrl;

            // LoadAsync returns at once and the image appears when the download finishes.
            this.pb_app.LoadAsync(appUrl);

            //微信二维码
            string weiXinQr = ConfigHelper.GetAppSetting("WeiXinQr");
            string wxUrl = serverUrl + weiXinQr;
            this.pb_wechat.LoadAsync(wxUrl);
        }

        //更改服务器
        private void pb_logo_Click(object sender, EventArgs e)
        {
            DateTime currentTime = DateTime.Now;

            // 检查时间间隔（10秒内）
            if ((currentTime - lastClickTime).TotalMilliseconds <= 10000)
            {
                // The 10-second limit is measured from the previous click, not from the first
                // click of the run.
                click++; // 连续点击计数+1

                // 触发条件：连续点击5次
                if (click >= 5)
                {
                    // The counter resets before the dialog opens, so later clicks begin a new run
                    // of five.
                    click = 0; // 重置计数器
                    Frm_Server server = new Frm_Server();
                    server.ShowDialog();
                    // A dialog is only hidden when it closes: its window is released here.
                    server.Dispose();
                    // When reStart is true after the dialog, closing this window fires FormClosed,
                    // which then calls modeChange.
                    if (GlobalSettings.reStart)
                    {
                        this.Close();
                    }
                }
            }
            else
            {
                // 超时后重置为1（当前点击算第一次）
                click = 1;
            }

            lastClickTime = currentTime; // 更新最后点击时间
        }

        private void linklb_copyright_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // If the frmMainEx window exists, the page opens inside it; otherwise a modal web page
            // form is shown and disposed after it closes.
            if (GlobalSettings.frmMainEx != null)
            {
                GlobalSettings.frmMainEx.goNewWebPage("感动数字官网", "https://www.vendor-portal.example/");
            }
            else
            {
                Frm_Webpage frmWeb = new Frm_Webpage();
                frmWeb.strPageTitle = "感动数字官网";
                frmWeb.strPageUrl = "https://www.vendor-portal.example/";
                frmWeb.ShowDialog();
                frmWeb.Dispose();
            }
        }

        private void lb_support_Click(object sender, EventArgs e)
        {

        }

        private void pb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pb_close_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Properties.Resources.close_hover;
        }

        private void pb_close_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Properties.Resources.close;
        }

        private void linklb_copyright_MouseEnter(object sender, EventArgs e)
        {
            // These colors match the designer's ActiveLinkColor and LinkColor, so hovering shows
            // the active color.
            linklb_copyright.LinkColor = Color.FromArgb(6, 166, 255);
        }

        private void linklb_copyright_MouseLeave(object sender, EventArgs e)
        {
            linklb_copyright.LinkColor = Color.FromArgb(112, 112, 112);
        }

        private void Frm_About_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalSettings.frmAbout = null;
            if (GlobalSettings.reStart)
            {
                // frmMain is checked first, so at most one modeChange call is made.
                if (GlobalSettings.frmMain != null)
                {
                    GlobalSettings.frmMain.modeChange();
                }
                else if(GlobalSettings.frmMainEx != null)
                {
                    GlobalSettings.frmMainEx.modeChange();
                }
            }

        }

        private void lb_devNum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copies the whole label text, including its prefix, not only the client ID.
            Clipboard.SetDataObject(lb_devNum.Text);

            Frm_MessageBoxEx frmMsg =new Frm_MessageBoxEx("设备编码已经复制到剪贴板");
            frmMsg.MessageFont = new Font("微软雅黑", 9f, FontStyle.Regular);
            frmMsg.TopMost = true;
            frmMsg.Show();    
        }
    }
}
