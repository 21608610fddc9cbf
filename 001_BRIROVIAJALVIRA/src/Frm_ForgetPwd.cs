/*
 * Runs a two-step password reset: the first page takes a phone number, a picture captcha and an
 * SMS code, and the second takes the new password twice. On load, one UUID is created and the
 * captcha image is requested under the key "forget:" plus that UUID. The SMS request later sends
 * the same key with the typed captcha, so the two must come from the same form instance.
 * btn_next_Click copies the phone and SMS code into fields and switches pages, and resetMM posts
 * those fields with the new password. A one-second timer drives the 60-second resend countdown,
 * and dragging the title panel moves the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using BRIROVIA.Kernel;
using BRIROVIA.JALVIRA.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace BRIROVIA.JALVIRA
{
    public class Frm_ForgetPwd : CCWin.SkinMain
    {
        #region 窗体按住拖动效果的部分代码

        private const int CS_DROPSHADOW = 131072;
        private const int GCL_STYLE = -26;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        //保存鼠标按下位置相对窗体坐标
        private Point mouseOff;
        //鼠标是否按下
        private bool leftFlag;

        /// <summary>
        /// Stores the negated click point inside sp_title. MouseMove can then subtract it from the
        /// screen cursor, so the grabbed spot stays under the pointer.
        /// </summary>
        private void sp_title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //表示鼠标按下
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        /// <summary>
        /// Example: a press at (30,10) in the title panel, then the cursor at screen (500,300),
        /// gives Location (470,290). The move only happens while leftFlag is set by a left-button
        /// press.
        /// </summary>
        private void sp_title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                //首先获取鼠标的坐标
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                //移动窗体
                Location = mouseSet;
            }
        }

        /// <summary>
        /// Clearing the flag ends the drag, so later mouse moves over the title no longer move the
        /// form.
        /// </summary>
        private void sp_title_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }
        #endregion

        public Frm_ForgetPwd()
        {
            InitializeComponent();
            // Keeps the dialog above other windows for as long as it is open.
            this.TopMost = true;
        }

        /// <summary>
        /// Shrinks the button and hint fonts in two steps by PrimaryScreen.ScaleX. At 1.75 or above
        /// they become 6.2/7.2 pt, and from 1.5 up to 1.75 they become 7.2/8.2 pt. Below 1.5
        /// nothing changes, and the designer fonts (8 and 9 pt) stay.
        /// </summary>
        private void adjustFontSize()
        {
            if (PrimaryScreen.ScaleX >= 1.75)
            {
                //普通按键
                this.btn_获取验证码.Font = new System.Drawing.Font("微软雅黑", 6.2F, System.Drawing.FontStyle.Bold);
                this.btn_重新获取.Font = new System.Drawing.Font("微软雅黑", 6.2F, System.Drawing.FontStyle.Bold);
                //提示文本框
                this.lb_hint.Font = new System.Drawing.Font("微软雅黑", 6.2F);
                this.btn_next.Font = new System.Drawing.Font("微软雅黑", 7.2F, System.Drawing.FontStyle.Bold);
                this.btn_confirm.Font = new System.Drawing.Font("微软雅黑", 7.2F, System.Drawing.FontStyle.Bold);

            }
            else if (PrimaryScreen.ScaleX >= 1.5 && PrimaryScreen.ScaleX < 1.75)
            {
                //普通按键
                this.btn_获取验证码.Font = new System.Drawing.Font("微软雅黑", 7.2F, System.Drawing.FontStyle.Bold);
                this.btn_重新获取.Font = new System.Drawing.Font("微软雅黑", 7.2F, System.Drawing.FontStyle.Bold);
                //提示文本框
                this.lb_hint.Font = new System.Drawing.Font("微软雅黑", 7.2F);
                this.btn_next.Font = new System.Drawing.Font("微软雅黑", 8.2F, System.Drawing.FontStyle.Bold);
                this.btn_confirm.Font = new System.Drawing.Font("微软雅黑", 8.2F, System.Drawing.FontStyle.Bold);
            }
        }

        /// <summary>
        /// Seconds left in the resend countdown. Each tick takes one away, and it is reset to 60
        /// when it reaches zero.
        /// </summary>
        private int timerCount = 60;
        /// <summary>
        /// Created once per load. Every captcha refresh and the SMS request reuse it, so refreshing
        /// the picture does not change the key the server checks.
        /// </summary>
        private string strUUID = "";
        /// <summary>
        /// Set only by btn_next_Click and read by resetMM. Because of that, the reset posts the
        /// values accepted on the first page, not whatever the hidden boxes hold later.
        /// </summary>
        private string strPhone = "";
        private string strPhoneYZM = "";
        private string userAgent = "";
        private void Frm_ForgetPwd_Load(object sender, EventArgs e)
        {
            initView();
            string strVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Must be set before refreshYZM below, which copies userAgent into its client.
            userAgent = GlobalSettings.strGlobalUserAgent;
            // The UUID goes into the captcha path and form field with its hyphens removed.
            strUUID = UuidHelper.NewUuidString().Replace("-", "");
            refreshYZM();
        }

        private void initView()
        {
            adjustFontSize();
            // Opens on the phone page. The timer handler is attached here, and Load runs it once,
            // so Tick fires a single handler.
            switchUI(0);
            timer_重新获取.Interval = 1000;
            timer_重新获取.Tick += Timer_Tick;
        }

        /// <summary>
        /// Runs every 1000 ms while the countdown is on. After Start, the first tick shows
        /// "59秒后重新获取". On the 60th tick the count hits 0, the send button comes back and the count
        /// is reset for the next send.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            timerCount--;
            if (timerCount <= 0)
            {
                this.btn_获取验证码.Visible = true;
                this.btn_重新获取.Visible = false;
                timer_重新获取.Stop();
                timerCount = 60;
                // The next send starts from the full count, not from the last second shown.
                this.btn_重新获取.Text = timerCount + "秒后重新获取";
            }
            else
            {
                this.btn_重新获取.Text = timerCount + "秒后重新获取";
            }
        }

        private void pb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 获取短信验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_获取验证码_Click(object sender, EventArgs e)
        {
            // Reads into a local that hides the field of the same name, so this handler never
            // changes the field resetMM uses.
            string strPhone = te_phone.Text;
            string strImgYZM = te_picture_yzm.Text;
            // te_phone's mask allows only up to 11 digits. UtilsHelper.CheckPhoneIsAble then
            // decides whether the number is acceptable, and an empty box is refused before that
            // call.
            if (string.IsNullOrEmpty(strPhone) || !UtilsHelper.CheckPhoneIsAble(strPhone))
            {
                this.lb_hint.Visible = true;
                this.lb_hint.Text = "手机号码格式不正确!";
                this.te_phone.Focus();
                return;
            }
            if (string.IsNullOrEmpty(strImgYZM))
            {
                this.lb_hint.Visible = true;
                this.lb_hint.Text = "图形验证码不能为空!";
                this.te_picture_yzm.Focus();
                return;
            }
            // The countdown starts only when the server reports success. btn_重新获取 has no Click
            // handler, so nothing can be resent until the timer restores btn_获取验证码.
            if (getPhoneYZM(strPhone, strImgYZM))
            {
                this.btn_获取验证码.Visible = false;
                this.btn_重新获取.Visible = true;
                timer_重新获取.Start();
            }
        }

        /// <summary>
        /// Flag 0 shows the phone page and flag 1 the password page; any other value changes
        /// nothing. btn_next and btn_confirm share one location, and each page shows exactly one of
        /// them.
        /// </summary>
        private void switchUI(int flag)
        {
            if (flag == 0)
            {
                this.lb_phone.Visible = true;
                this.te_phone.Visible = true;
                this.lb_sms_yzm.Visible = true;
                this.te_phone_yzm.Visible = true;
                this.lb_picture_yzm.Visible = true;
                this.te_picture_yzm.Visible = true;
                this.pb_yzm.Visible = true;
                this.btn_获取验证码.Visible = true;
                this.btn_重新获取.Visible = false;

                this.lb_mm.Visible = false;
                this.te_mm.Visible = false;
                this.lb_confirm_mm.Visible = false;
                this.te_confirm_mm.Visible = false;
                this.btn_next.Visible = true;
                this.btn_confirm.Visible = false;
            }
            else if (flag == 1)
            {
                // The password boxes sit where the captcha and SMS rows are. That is why page 1
                // also hides the two side panels holding those rows.
                this.lb_phone.Visible = false;
                this.te_phone.Visible = false;
                this.lb_sms_yzm.Visible = false;
                this.te_phone_yzm.Visible = false;
                this.sp_picture_yzm.Visible = false;
                this.sp_sms_yzm.Visible = false;
                this.lb_picture_yzm.Visible = false;
                this.te_picture_yzm.Visible = false;
                this.pb_yzm.Visible = false;
                this.btn_获取验证码.Visible = false;
                this.btn_重新获取.Visible = false;
                this.lb_mm.Visible = true;
                this.te_mm.Visible = true;
                this.lb_confirm_mm.Visible = true;
                this.te_confirm_mm.Visible = true;
                this.btn_next.Visible = false;
                this.btn_confirm.Visible = true;
            }
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            string strNewMM = te_mm.Text;
            string strNewConfirmMM = te_confirm_mm.Text;
            // An empty password is refused first. A non-empty one must then match the confirmation
            // exactly, by ordinal string comparison.
            if (string.IsNullOrEmpty(strNewMM))
            {
                this.lb_hint.Visible = true;
                this.lb_hint.Text = "请输入新密码!";
                return;
            }
            if (!strNewMM.Equals(strNewConfirmMM))
            {
                this.lb_hint.Visible = true;
                this.lb_hint.Text = "两次密码输入不一致!";
                return;
            }
            // On failure, resetMM has already put the reason in lb_hint, and the form stays open
            // for another try.
            if (resetMM(strNewMM))
            {
                Frm_MessageBox fmb = new Frm_MessageBox("操作提示", "重置密码成功。", MessageBoxButtons.OK);
                fmb.ShowDialog();
                this.Close();
            }
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            // The SMS code is not checked with the server here. It is only stored and sent later
            // with the new password in resetMM.
            strPhone = te_phone.Text;
            strPhoneYZM = te_phone_yzm.Text;
            if (string.IsNullOrEmpty(strPhone) || !UtilsHelper.CheckPhoneIsAble(strPhone))
            {
                this.lb_hint.Visible = true;
                this.lb_hint.Text = "手机号码格式不正确!";
                this.te_phone.Focus();
                return;
            }
            if (string.IsNullOrEmpty(strPhoneYZM))
            {
                this.lb_hint.Visible = true;
                this.lb_hint.Text = "手机验证码不能为空!";
                this.te_phone_yzm.Focus();
                return;
            }
            // Clears any earlier error so the password page starts with no message shown.
            this.lb_hint.Visible = false;
            // Stop the countdown when leaving the phone step, and only then: a refused step keeps
            // it running. Otherwise a tick reaching zero would show btn_获取验证码 again on the
            // password page, which switchUI(1) has hidden.
            timer_重新获取.Stop();
            switchUI(1);
        }

        /// <summary>
        /// Fetches the captcha picture asynchronously, so Load and clicks on the picture return at
        /// once. A response with no bytes leaves the old picture in place.
        /// </summary>
        private void refreshYZM()
        {
            string url = ConfigHelper.GetAppSetting("ServerUrl");
            string path = "/qxglcommon/yzmimg/forget:" + strUUID;
            string uri = url + path;
            // A new client is built per call with 30-second connect and read/write timeouts, the
            // same as the two POST helpers.
            RestClient client = new RestClient(url);
            client.UserAgent = userAgent;
            client.Timeout = 30000;
            client.ReadWriteTimeout = 30000;

            RestRequest request = new RestRequest(path, Method.GET);
            client.ExecuteAsync(request, (response) =>
            {
                if (response.RawBytes != null)
                {
                    Image img;
                    MemoryStream ms = new MemoryStream(response.RawBytes);
                    // An image read from a stream needs that stream as long as it lives, so it is
                    // copied before the stream is closed.
                    using (Image loaded = Image.FromStream(ms)) img = new Bitmap(loaded);
                    ms.Close();
                    // This callback runs on a worker thread: the picture box is set on its own.
                    if (pb_yzm.IsHandleCreated) pb_yzm.BeginInvoke(new MethodInvoker(delegate { pb_yzm.Image = img; }));
                }
            });
        }

        /// <summary>
        /// 获取手机验证码
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="strImgYZM"></param>
        /// <returns></returns>
        private bool getPhoneYZM(string phone, string strImgYZM)
        {
            SplashScreenManager.ShowForm(typeof(F_Loading));
            string url = ConfigHelper.GetAppSetting("ServerUrl");
            string path = "/qxglcommon/getPhoneYzm";

            RestClient client = new RestClient(url);
            client.UserAgent = userAgent;
            client.Timeout = 30000;
            client.ReadWriteTimeout = 30000;

            RestRequest request = new RestRequest(path, Method.POST);
            request.AddParameter("phone", phone);
            request.AddParameter("imgyzm_ywid", "forget:" + strUUID);
            request.AddParameter("img_yzm", strImgYZM);
            IRestResponse response = client.Execute(request);
            SplashScreenManager.CloseForm();
            // Empty content covers no reply at all, such as a timeout or a refused connection.
            // That case gets the network message rather than the server's.
            if (!string.IsNullOrEmpty(response.Content))
            {
                try
                {
                    // Content that is not a JSON object, or lacks "success" or "message", throws
                    // here and lands in the catch below with the generic failure text.
                    JObject jo = (JObject)JsonConvert.DeserializeObject(response.Content);
                    string strSuccess = jo["success"].ToString();
                    string strMessage = jo["message"].ToString();
                    // A JSON boolean true turns into the string "True", so it is lowercased before
                    // comparing. A string value "TRUE" passes the same way.
                    if (strSuccess.ToLower().Equals("true"))
                    {
                        this.lb_hint.Visible = true;
                        this.lb_hint.Text = "发送成功";
                        this.te_phone_yzm.Focus();
                        return true;
                    }
                    else
                    {
                        this.lb_hint.Visible = true;
                        this.lb_hint.Text = strMessage;
                        // A server message that mentions 验证码 moves the focus back to the picture
                        // captcha box for re-entry.
                        if (strMessage.Contains("验证码"))
                        {
                            this.te_picture_yzm.Focus();
                        }
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    this.lb_hint.Visible = true;
                    this.lb_hint.Text = "发送失败，请联系管理员!";
                    return false;
                }
            }
            else
            {
                this.lb_hint.Visible = true;
                this.lb_hint.Text = "网络不给力，请稍后再试!";
                return false;
            }
        }

        /// <summary>
        /// 重置密码
        /// </summary>
        /// <param name="strNewMM"></param>
        /// <returns></returns>
        private bool resetMM(string strNewMM)
        {
            SplashScreenManager.ShowForm(typeof(F_Loading));
            string url = ConfigHelper.GetAppSetting("ServerUrl");
            string path = "/qxglcommon/updatePasswordForget";

            RestClient client = new RestClient(url);
            client.UserAgent = userAgent;
            client.Timeout = 30000;
            client.ReadWriteTimeout = 30000;

            RestRequest request = new RestRequest(path, Method.POST);
            request.AddParameter("phone", strPhone);
            request.AddParameter("phone_yzm", strPhoneYZM);
            request.AddParameter("password", strNewMM);
            IRestResponse response = client.Execute(request);
            SplashScreenManager.CloseForm();

            if (!string.IsNullOrEmpty(response.Content))
            {
                try
                {
                    JObject jo = (JObject)JsonConvert.DeserializeObject(response.Content);
                    string strSuccess = jo["success"].ToString();
                    string strMessage = jo["message"].ToString();
                    // A false flag shows the server's own message, which is how a wrong or expired
                    // SMS code reaches the user.
                    if (strSuccess.ToLower().Equals("true"))
                    {
                        return true;
                    }
                    else
                    {
                        this.lb_hint.Visible = true;
                        this.lb_hint.Text = strMessage;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    this.lb_hint.Visible = true;
                    this.lb_hint.Text = "重置密码失败，请联系管理员!";
                    return false;
                }
            }
            else
            {
                this.lb_hint.Visible = true;
                this.lb_hint.Text = "网络不给力，请稍后再试!";
                return false;
            }
        }

        /// <summary>
        /// Each click requests a new image under the same UUID key.
        /// </summary>
        private void pb_yzm_Click(object sender, EventArgs e)
        {
            refreshYZM();
        }

        /// <summary>
        /// Each of these edit handlers hides the error line as soon as the user changes any input,
        /// so a stale message never stays beside corrected text.
        /// </summary>
        private void te_confirm_mm_EditValueChanged(object sender, EventArgs e)
        {
            this.lb_hint.Visible = false;
        }

        private void te_mm_EditValueChanged(object sender, EventArgs e)
        {
            this.lb_hint.Visible = false;
        }

        private void te_phone_EditValueChanged(object sender, EventArgs e)
        {
            this.lb_hint.Visible = false;
        }

        private void te_phone_yzm_EditValueChanged(object sender, EventArgs e)
        {
            this.lb_hint.Visible = false;
        }

        private void te_picture_yzm_EditValueChanged(object sender, EventArgs e)
        {
            this.lb_hint.Visible = false;
        }

        /// <summary>
        /// Swaps the close icon for its hover image. MouseLeave restores the normal one.
        /// </summary>
        private void pb_close_MouseEnter(object sender, EventArgs e)
        {
            PictureBox p = sender as PictureBox;
            p.BackgroundImage = Properties.Resources.close_hover;
        }

        private void pb_close_MouseLeave(object sender, EventArgs e)
        {
            PictureBox p = sender as PictureBox;
            p.BackgroundImage = Properties.Resources.close;
        }

        private ToolTip yzmToolTip;

        private void pb_yzm_MouseEnter(object sender, EventArgs e)
        {
            // One tooltip for the image, made on the first hover and released with the form.
            ToolTip tooltip = yzmToolTip ?? (yzmToolTip = new ToolTip(this.components));
            // ShowAlways lets the hint appear even while the form is not the active window.
            tooltip.ShowAlways = true;
            tooltip.SetToolTip((Control)sender, "点击刷新");
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the countdown timer and the captcha tooltip, so disposing it
            // releases both with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SidePanel sp_main;
        private DevExpress.XtraEditors.SidePanel sp_title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pb_close;
        private DevExpress.XtraEditors.TextEdit te_phone;
        private System.Windows.Forms.Label lb_phone;
        private System.Windows.Forms.Label lb_sms_yzm;
        private DevExpress.XtraEditors.TextEdit te_phone_yzm;
        private DevExpress.XtraEditors.SimpleButton btn_获取验证码;
        private DevExpress.XtraEditors.SimpleButton btn_next;
        private DevExpress.XtraEditors.SimpleButton btn_重新获取;
        /// <summary>
        /// Created in components. It runs only between a successful SMS send and either the
        /// countdown reaching zero or btn_next_Click moving to the password page.
        /// </summary>
        private System.Windows.Forms.Timer timer_重新获取;
        private System.Windows.Forms.Label lb_mm;
        private DevExpress.XtraEditors.SimpleButton btn_confirm;
        private System.Windows.Forms.Label lb_confirm_mm;
        private DevExpress.XtraEditors.TextEdit te_confirm_mm;
        private DevExpress.XtraEditors.TextEdit te_mm;
        private DevExpress.XtraEditors.TextEdit te_picture_yzm;
        private System.Windows.Forms.PictureBox pb_yzm;
        private System.Windows.Forms.Label lb_hint;
        private System.Windows.Forms.Label lb_picture_yzm;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SidePanel sp_picture_yzm;
        private DevExpress.XtraEditors.SidePanel sp_sms_yzm;

        /// <summary>
        /// 设计器支持所需的方法。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sp_main = new DevExpress.XtraEditors.SidePanel();
            this.sp_sms_yzm = new DevExpress.XtraEditors.SidePanel();
            this.btn_重新获取 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_获取验证码 = new DevExpress.XtraEditors.SimpleButton();
            this.te_phone_yzm = new DevExpress.XtraEditors.TextEdit();
            this.sp_picture_yzm = new DevExpress.XtraEditors.SidePanel();
            this.pb_yzm = new System.Windows.Forms.PictureBox();
            this.te_picture_yzm = new DevExpress.XtraEditors.TextEdit();
            this.te_confirm_mm = new DevExpress.XtraEditors.TextEdit();
            this.lb_confirm_mm = new System.Windows.Forms.Label();
            this.te_mm = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.lb_mm = new System.Windows.Forms.Label();
            this.lb_picture_yzm = new System.Windows.Forms.Label();
            this.lb_hint = new System.Windows.Forms.Label();
            this.btn_confirm = new DevExpress.XtraEditors.SimpleButton();
            this.btn_next = new DevExpress.XtraEditors.SimpleButton();
            this.lb_sms_yzm = new System.Windows.Forms.Label();
            this.te_phone = new DevExpress.XtraEditors.TextEdit();
            this.lb_phone = new System.Windows.Forms.Label();
            this.sp_title = new DevExpress.XtraEditors.SidePanel();
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer_重新获取 = new System.Windows.Forms.Timer(this.components);
            this.sp_main.SuspendLayout();
            this.sp_sms_yzm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_phone_yzm.Properties)).BeginInit();
            this.sp_picture_yzm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_yzm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_picture_yzm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_confirm_mm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_mm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_phone.Properties)).BeginInit();
            this.sp_title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            this.SuspendLayout();
            // 
            // sp_main
            // 
            this.sp_main.Appearance.BackColor = System.Drawing.Color.White;
            this.sp_main.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.sp_main.Appearance.Options.UseBackColor = true;
            this.sp_main.Appearance.Options.UseBorderColor = true;
            this.sp_main.Controls.Add(this.sp_sms_yzm);
            this.sp_main.Controls.Add(this.sp_picture_yzm);
            this.sp_main.Controls.Add(this.te_confirm_mm);
            this.sp_main.Controls.Add(this.lb_confirm_mm);
            this.sp_main.Controls.Add(this.te_mm);
            this.sp_main.Controls.Add(this.label3);
            this.sp_main.Controls.Add(this.lb_mm);
            this.sp_main.Controls.Add(this.lb_picture_yzm);
            this.sp_main.Controls.Add(this.lb_hint);
            this.sp_main.Controls.Add(this.btn_confirm);
            this.sp_main.Controls.Add(this.btn_next);
            this.sp_main.Controls.Add(this.lb_sms_yzm);
            this.sp_main.Controls.Add(this.te_phone);
            this.sp_main.Controls.Add(this.lb_phone);
            this.sp_main.Controls.Add(this.sp_title);
            this.sp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_main.Location = new System.Drawing.Point(0, 0);
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new System.Drawing.Size(420, 320);
            this.sp_main.TabIndex = 0;
            this.sp_main.Text = "sidePanel1";
            // 
            // sp_sms_yzm
            // 
            this.sp_sms_yzm.Controls.Add(this.btn_重新获取);
            this.sp_sms_yzm.Controls.Add(this.btn_获取验证码);
            this.sp_sms_yzm.Controls.Add(this.te_phone_yzm);
            this.sp_sms_yzm.Location = new System.Drawing.Point(144, 195);
            this.sp_sms_yzm.Name = "sp_sms_yzm";
            this.sp_sms_yzm.Size = new System.Drawing.Size(196, 32);
            this.sp_sms_yzm.TabIndex = 63;
            this.sp_sms_yzm.Text = "sidePanel1";
            // 
            // btn_重新获取
            // 
            this.btn_重新获取.Appearance.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn_重新获取.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.btn_重新获取.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_重新获取.Appearance.Options.UseBackColor = true;
            this.btn_重新获取.Appearance.Options.UseFont = true;
            this.btn_重新获取.Appearance.Options.UseForeColor = true;
            this.btn_重新获取.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_重新获取.AppearanceDisabled.Options.UseBackColor = true;
            this.btn_重新获取.AppearanceHovered.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn_重新获取.AppearanceHovered.Options.UseBackColor = true;
            this.btn_重新获取.AppearancePressed.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btn_重新获取.AppearancePressed.Options.UseBackColor = true;
            this.btn_重新获取.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_重新获取.Location = new System.Drawing.Point(84, 0);
            this.btn_重新获取.Name = "btn_重新获取";
            this.btn_重新获取.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_重新获取.Size = new System.Drawing.Size(112, 32);
            this.btn_重新获取.TabIndex = 51;
            this.btn_重新获取.Text = "60秒后重新获取";
            // 
            // btn_获取验证码
            // 
            this.btn_获取验证码.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(170)))), ((int)(((byte)(237)))));
            this.btn_获取验证码.Appearance.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.btn_获取验证码.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_获取验证码.Appearance.Options.UseBackColor = true;
            this.btn_获取验证码.Appearance.Options.UseFont = true;
            this.btn_获取验证码.Appearance.Options.UseForeColor = true;
            this.btn_获取验证码.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_获取验证码.AppearanceDisabled.Options.UseBackColor = true;
            this.btn_获取验证码.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.btn_获取验证码.AppearanceHovered.Options.UseBackColor = true;
            this.btn_获取验证码.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.btn_获取验证码.AppearancePressed.Options.UseBackColor = true;
            this.btn_获取验证码.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_获取验证码.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_获取验证码.Location = new System.Drawing.Point(84, 0);
            this.btn_获取验证码.Name = "btn_获取验证码";
            this.btn_获取验证码.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_获取验证码.Size = new System.Drawing.Size(112, 32);
            this.btn_获取验证码.TabIndex = 49;
            this.btn_获取验证码.Text = "获取短信验证码";
            this.btn_获取验证码.Click += new System.EventHandler(this.btn_获取验证码_Click);
            // 
            // te_phone_yzm
            // 
            this.te_phone_yzm.Dock = System.Windows.Forms.DockStyle.Left;
            this.te_phone_yzm.Location = new System.Drawing.Point(0, 0);
            this.te_phone_yzm.Name = "te_phone_yzm";
            this.te_phone_yzm.Properties.Appearance.BorderColor = System.Drawing.Color.LightGray;
            this.te_phone_yzm.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.2F);
            this.te_phone_yzm.Properties.Appearance.Options.UseBorderColor = true;
            this.te_phone_yzm.Properties.Appearance.Options.UseFont = true;
            this.te_phone_yzm.Properties.AutoHeight = false;
            this.te_phone_yzm.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.te_phone_yzm.Properties.Mask.EditMask = "\\d{0,6}";
            this.te_phone_yzm.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.te_phone_yzm.Size = new System.Drawing.Size(82, 32);
            this.te_phone_yzm.TabIndex = 48;
            this.te_phone_yzm.EditValueChanged += new System.EventHandler(this.te_phone_yzm_EditValueChanged);
            // 
            // sp_picture_yzm
            // 
            this.sp_picture_yzm.Controls.Add(this.pb_yzm);
            this.sp_picture_yzm.Controls.Add(this.te_picture_yzm);
            this.sp_picture_yzm.Location = new System.Drawing.Point(144, 156);
            this.sp_picture_yzm.Name = "sp_picture_yzm";
            this.sp_picture_yzm.Size = new System.Drawing.Size(196, 32);
            this.sp_picture_yzm.TabIndex = 62;
            this.sp_picture_yzm.Text = "sidePanel1";
            // 
            // pb_yzm
            // 
            this.pb_yzm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_yzm.Dock = System.Windows.Forms.DockStyle.Right;
            this.pb_yzm.Location = new System.Drawing.Point(84, 0);
            this.pb_yzm.Name = "pb_yzm";
            this.pb_yzm.Size = new System.Drawing.Size(112, 32);
            this.pb_yzm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_yzm.TabIndex = 58;
            this.pb_yzm.TabStop = false;
            this.pb_yzm.Click += new System.EventHandler(this.pb_yzm_Click);
            this.pb_yzm.MouseEnter += new System.EventHandler(this.pb_yzm_MouseEnter);
            // 
            // te_picture_yzm
            // 
            this.te_picture_yzm.Dock = System.Windows.Forms.DockStyle.Left;
            this.te_picture_yzm.Location = new System.Drawing.Point(0, 0);
            this.te_picture_yzm.Name = "te_picture_yzm";
            this.te_picture_yzm.Properties.Appearance.BorderColor = System.Drawing.Color.LightGray;
            this.te_picture_yzm.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.2F);
            this.te_picture_yzm.Properties.Appearance.Options.UseBorderColor = true;
            this.te_picture_yzm.Properties.Appearance.Options.UseFont = true;
            this.te_picture_yzm.Properties.AutoHeight = false;
            this.te_picture_yzm.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.te_picture_yzm.Properties.Mask.EditMask = "\\d{0,6}";
            this.te_picture_yzm.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.te_picture_yzm.Properties.NullValuePromptShowForEmptyValue = true;
            this.te_picture_yzm.Properties.ShowNullValuePromptWhenFocused = true;
            this.te_picture_yzm.Size = new System.Drawing.Size(82, 32);
            this.te_picture_yzm.TabIndex = 57;
            this.te_picture_yzm.EditValueChanged += new System.EventHandler(this.te_picture_yzm_EditValueChanged);
            // 
            // te_confirm_mm
            // 
            this.te_confirm_mm.Location = new System.Drawing.Point(144, 176);
            this.te_confirm_mm.Name = "te_confirm_mm";
            this.te_confirm_mm.Properties.Appearance.BorderColor = System.Drawing.Color.LightGray;
            this.te_confirm_mm.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.2F);
            this.te_confirm_mm.Properties.Appearance.Options.UseBorderColor = true;
            this.te_confirm_mm.Properties.Appearance.Options.UseFont = true;
            this.te_confirm_mm.Properties.AutoHeight = false;
            this.te_confirm_mm.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.te_confirm_mm.Properties.UseSystemPasswordChar = true;
            this.te_confirm_mm.Size = new System.Drawing.Size(196, 32);
            this.te_confirm_mm.TabIndex = 54;
            this.te_confirm_mm.EditValueChanged += new System.EventHandler(this.te_confirm_mm_EditValueChanged);
            // 
            // lb_confirm_mm
            // 
            this.lb_confirm_mm.Font = new System.Drawing.Font("微软雅黑", 9.8F);
            this.lb_confirm_mm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.lb_confirm_mm.Location = new System.Drawing.Point(17, 175);
            this.lb_confirm_mm.Name = "lb_confirm_mm";
            this.lb_confirm_mm.Size = new System.Drawing.Size(121, 33);
            this.lb_confirm_mm.TabIndex = 55;
            this.lb_confirm_mm.Text = "确认密码";
            this.lb_confirm_mm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // te_mm
            // 
            this.te_mm.Location = new System.Drawing.Point(144, 135);
            this.te_mm.Name = "te_mm";
            this.te_mm.Properties.Appearance.BorderColor = System.Drawing.Color.LightGray;
            this.te_mm.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.2F);
            this.te_mm.Properties.Appearance.Options.UseBorderColor = true;
            this.te_mm.Properties.Appearance.Options.UseFont = true;
            this.te_mm.Properties.AutoHeight = false;
            this.te_mm.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.te_mm.Properties.UseSystemPasswordChar = true;
            this.te_mm.Size = new System.Drawing.Size(196, 32);
            this.te_mm.TabIndex = 53;
            this.te_mm.EditValueChanged += new System.EventHandler(this.te_mm_EditValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.8F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.label3.Location = new System.Drawing.Point(-1, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(418, 35);
            this.label3.TabIndex = 61;
            this.label3.Text = "请通过手机号验证身份并重置密码";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_mm
            // 
            this.lb_mm.Font = new System.Drawing.Font("微软雅黑", 9.8F);
            this.lb_mm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.lb_mm.Location = new System.Drawing.Point(17, 133);
            this.lb_mm.Name = "lb_mm";
            this.lb_mm.Size = new System.Drawing.Size(121, 33);
            this.lb_mm.TabIndex = 52;
            this.lb_mm.Text = "新密码";
            this.lb_mm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_picture_yzm
            // 
            this.lb_picture_yzm.Font = new System.Drawing.Font("微软雅黑", 9.8F);
            this.lb_picture_yzm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.lb_picture_yzm.Location = new System.Drawing.Point(17, 156);
            this.lb_picture_yzm.Name = "lb_picture_yzm";
            this.lb_picture_yzm.Size = new System.Drawing.Size(121, 33);
            this.lb_picture_yzm.TabIndex = 60;
            this.lb_picture_yzm.Text = "图形验证码";
            this.lb_picture_yzm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_hint
            // 
            this.lb_hint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_hint.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lb_hint.ForeColor = System.Drawing.Color.Red;
            this.lb_hint.Location = new System.Drawing.Point(1, 242);
            this.lb_hint.Name = "lb_hint";
            this.lb_hint.Size = new System.Drawing.Size(418, 20);
            this.lb_hint.TabIndex = 59;
            this.lb_hint.Text = "手机号不能为空";
            this.lb_hint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_hint.Visible = false;
            // 
            // btn_confirm
            // 
            this.btn_confirm.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(193)))), ((int)(((byte)(255)))));
            this.btn_confirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_confirm.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_confirm.Appearance.Options.UseBackColor = true;
            this.btn_confirm.Appearance.Options.UseFont = true;
            this.btn_confirm.Appearance.Options.UseForeColor = true;
            this.btn_confirm.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_confirm.AppearanceDisabled.Options.UseBackColor = true;
            this.btn_confirm.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.btn_confirm.AppearanceHovered.Options.UseBackColor = true;
            this.btn_confirm.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.btn_confirm.AppearancePressed.Options.UseBackColor = true;
            this.btn_confirm.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_confirm.Location = new System.Drawing.Point(160, 265);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_confirm.Size = new System.Drawing.Size(100, 30);
            this.btn_confirm.TabIndex = 56;
            this.btn_confirm.Text = "确定";
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // btn_next
            // 
            this.btn_next.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(193)))), ((int)(((byte)(255)))));
            this.btn_next.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_next.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_next.Appearance.Options.UseBackColor = true;
            this.btn_next.Appearance.Options.UseFont = true;
            this.btn_next.Appearance.Options.UseForeColor = true;
            this.btn_next.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btn_next.AppearanceDisabled.Options.UseBackColor = true;
            this.btn_next.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.btn_next.AppearanceHovered.Options.UseBackColor = true;
            this.btn_next.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.btn_next.AppearancePressed.Options.UseBackColor = true;
            this.btn_next.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_next.Location = new System.Drawing.Point(160, 265);
            this.btn_next.Name = "btn_next";
            this.btn_next.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_next.Size = new System.Drawing.Size(100, 30);
            this.btn_next.TabIndex = 50;
            this.btn_next.Text = "下一步";
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // lb_sms_yzm
            // 
            this.lb_sms_yzm.Font = new System.Drawing.Font("微软雅黑", 9.8F);
            this.lb_sms_yzm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.lb_sms_yzm.Location = new System.Drawing.Point(17, 195);
            this.lb_sms_yzm.Name = "lb_sms_yzm";
            this.lb_sms_yzm.Size = new System.Drawing.Size(121, 33);
            this.lb_sms_yzm.TabIndex = 47;
            this.lb_sms_yzm.Text = "短信验证码";
            this.lb_sms_yzm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // te_phone
            // 
            this.te_phone.Location = new System.Drawing.Point(144, 114);
            this.te_phone.Name = "te_phone";
            this.te_phone.Properties.Appearance.BorderColor = System.Drawing.Color.LightGray;
            this.te_phone.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10.2F);
            this.te_phone.Properties.Appearance.Options.UseBorderColor = true;
            this.te_phone.Properties.Appearance.Options.UseFont = true;
            this.te_phone.Properties.AutoHeight = false;
            this.te_phone.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.te_phone.Properties.Mask.EditMask = "\\d{0,11}";
            this.te_phone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.te_phone.Size = new System.Drawing.Size(196, 32);
            this.te_phone.TabIndex = 46;
            this.te_phone.EditValueChanged += new System.EventHandler(this.te_phone_EditValueChanged);
            // 
            // lb_phone
            // 
            this.lb_phone.Font = new System.Drawing.Font("微软雅黑", 9.8F);
            this.lb_phone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.lb_phone.Location = new System.Drawing.Point(17, 113);
            this.lb_phone.Name = "lb_phone";
            this.lb_phone.Size = new System.Drawing.Size(121, 33);
            this.lb_phone.TabIndex = 44;
            this.lb_phone.Text = "手机号";
            this.lb_phone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sp_title
            // 
            this.sp_title.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.sp_title.Appearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.sp_title.Appearance.Options.UseBackColor = true;
            this.sp_title.Appearance.Options.UseBorderColor = true;
            this.sp_title.Controls.Add(this.pb_close);
            this.sp_title.Controls.Add(this.label1);
            this.sp_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.sp_title.Location = new System.Drawing.Point(0, 0);
            this.sp_title.MaximumSize = new System.Drawing.Size(0, 52);
            this.sp_title.MinimumSize = new System.Drawing.Size(0, 52);
            this.sp_title.Name = "sp_title";
            this.sp_title.Size = new System.Drawing.Size(420, 52);
            this.sp_title.TabIndex = 0;
            this.sp_title.Text = "sidePanel1";
            this.sp_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseDown);
            this.sp_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseMove);
            this.sp_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseUp);
            // 
            // pb_close
            // 
            this.pb_close.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
            this.pb_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_close.Location = new System.Drawing.Point(384, 16);
            this.pb_close.MaximumSize = new System.Drawing.Size(20, 20);
            this.pb_close.MinimumSize = new System.Drawing.Size(20, 20);
            this.pb_close.Name = "pb_close";
            this.pb_close.Size = new System.Drawing.Size(20, 20);
            this.pb_close.TabIndex = 43;
            this.pb_close.TabStop = false;
            this.pb_close.Click += new System.EventHandler(this.pb_close_Click);
            this.pb_close.MouseEnter += new System.EventHandler(this.pb_close_MouseEnter);
            this.pb_close.MouseLeave += new System.EventHandler(this.pb_close_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.2F);
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "忘记密码";
            // 
            // Frm_ForgetPwd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 320);
            this.Controls.Add(this.sp_main);
            this.MaximumSize = new System.Drawing.Size(420, 320);
            this.MinimumSize = new System.Drawing.Size(420, 320);
            this.Name = "Frm_ForgetPwd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frm_ForgetPwd";
            this.Load += new System.EventHandler(this.Frm_ForgetPwd_Load);
            this.sp_main.ResumeLayout(false);
            this.sp_sms_yzm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.te_phone_yzm.Properties)).EndInit();
            this.sp_picture_yzm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_yzm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_picture_yzm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_confirm_mm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_mm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_phone.Properties)).EndInit();
            this.sp_title.ResumeLayout(false);
            this.sp_title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
