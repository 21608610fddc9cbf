using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using BRIROVIA.Kernel;
namespace BRIROVIA.JALVIRA
{
    partial class Frm_Server
    {
        private bool bOldModeIsVerticalScreenMode = false; // 打开窗体时的横竖屏模式
        private bool IsEnableRemoteAssistanceManager = false; // 远程管理
        private bool IsEnableServerNodeTest = false; // 服务节点测试
        private bool IsConsoleShow = false; // 控制台
        private bool IsVerticalScreenMode = false; // 横竖屏
        // 添加窗体拖动方法2（类似FlexForm移动）

        private System.Drawing.Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标签是否为左键
        private void sp_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new System.Drawing.Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void sp_main_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                System.Drawing.Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mousePos;
            }
        }

        private void sp_main_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        public Frm_Server()
        {
            InitializeComponent();
            this.TopMost = true;
        }

        private void adjustFontSize()
        {
            if (UI.PrimaryScreen.ScaleX >= 1.75)
            {
                //按钮字体 微软雅黑
                this.btn_取消.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.btn_应用.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.labelControl3.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.lb_version_name.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.labelControl5.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.lb_version_code.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.labelControl1.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.lb_publishTime.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.labelControl2.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.labelControl4.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);

                this.lb_服务节点测试.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.lb_控制台.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
                this.lb_竖屏模式.Font = new System.Drawing.Font("微软雅黑", 6.5f, System.Drawing.FontStyle.Bold);
            }
            else if (UI.PrimaryScreen.ScaleX >= 1.5 && UI.PrimaryScreen.ScaleX < 1.75)
            {
                //按钮字体 微软雅黑
                this.btn_取消.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.btn_应用.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.labelControl3.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.lb_version_name.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.labelControl5.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.lb_version_code.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.labelControl1.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.lb_publishTime.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.labelControl2.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.labelControl4.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);

                this.lb_服务节点测试.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.lb_控制台.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
                this.lb_竖屏模式.Font = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Bold);
            }
        }

        private void Frm_Server_Load(object sender, System.EventArgs e)
        {
            adjustFontSize();
            initSettings();
        }

        private void btn_取消_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void initSettings()
        {
            // App版本名称
            string clientVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            lb_version_name.Text = clientVersion;
            // App版本编码
            string localVersionCode = UtilsHelper.ReadIniData("LOCALVERSION", "LOCAL_VERSION_CODE", "0", Application.StartupPath + "\\ClientUpdateStatus.ini");
            lb_version_code.Text = localVersionCode;
            // App更新时间
            string publishTime = System.IO.File.GetLastWriteTime(this.GetType().Assembly.Location).ToString();
            lb_publishTime.Text = publishTime;

            //服务地址
            string serverUrl = ConfigHelper.GetAppSetting("ServerUrl");
            if (serverUrl.StartsWith("http://"))
            {
                cb_serverUrl.SelectedIndex = 0;
            }
            else if (serverUrl.StartsWith("https://"))
            {
                cb_serverUrl.SelectedIndex = 1;
            }
            string strServerUrl = serverUrl.Substring(serverUrl.IndexOf("//") + 2);
            te_serverUrl.Text = strServerUrl;

            //首页地址
            string homeUrl = ConfigHelper.GetAppSetting("HomeUrl");
            if (homeUrl.StartsWith("http://"))
            {
                cb_homeUrl.SelectedIndex = 0;
            }
            else if (homeUrl.StartsWith("https://"))
            {
                cb_homeUrl.SelectedIndex = 1;
            }
            string strHomeUrl = homeUrl.Substring(homeUrl.IndexOf("//") + 2);
            te_homeUrl.Text = strHomeUrl;

            // 远程管理: no box on this form, but apply saves it, so it starts from the saved value
            IsEnableRemoteAssistanceManager = "1".Equals(RegistryHelper.GetAppSetting("RemoteAssistanceManager"));
            // 服务节点测试
            string enableServerNodeTest = RegistryHelper.GetAppSetting("ServerNodeTest");
            if ("1".Equals(enableServerNodeTest))
            {
                btn_服务节点测试.BackgroundImage = Properties.Resources.check_select;
                IsEnableServerNodeTest = true;
            }
            else
            {
                btn_服务节点测试.BackgroundImage = Properties.Resources.check;
                IsEnableServerNodeTest = false;
            }
            // 控制台
            string consoleShow = RegistryHelper.GetAppSetting("ConsoleShow");
            if ("1".Equals(consoleShow))
            {
                btn_控制台.BackgroundImage = Properties.Resources.check_select;
                IsConsoleShow = true;
            }
            else
            {
                btn_控制台.BackgroundImage = Properties.Resources.check;
                IsConsoleShow = false;
            }

            // 横竖屏
            string verticalScreenMode = RegistryHelper.GetAppSetting("VerticalScreenMode");
            if ("1".Equals(verticalScreenMode))
            {
                btn_竖屏模式.BackgroundImage = Properties.Resources.check_select;
                IsVerticalScreenMode = true;
                bOldModeIsVerticalScreenMode = true;
            }
            else
            {
                btn_竖屏模式.BackgroundImage = Properties.Resources.check;
                IsVerticalScreenMode = false;
                bOldModeIsVerticalScreenMode = false;
            }
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_应用_Click(object sender, System.EventArgs e)
        {
            // 服务地址
            string serverUrl = te_serverUrl.Text;
            if (!string.IsNullOrEmpty(serverUrl) && serverUrl.Length > 6)
            {
                string protocol = cb_serverUrl.EditValue.ToString();
                ConfigHelper.SaveAppSetting("ServerUrl", protocol + serverUrl);
            }
            else
            {

                Frm_MessageBoxEx frm = new Frm_MessageBoxEx("请输入正确的服务地址");
                frm.Show();
                return;
            }

            //首页地址
            string homeUrl = te_homeUrl.Text;
            if (!string.IsNullOrEmpty(homeUrl) && homeUrl.Length > 6)
            {
                string protocol = cb_homeUrl.EditValue.ToString();
                ConfigHelper.SaveAppSetting("HomeUrl", protocol + homeUrl);
            }
            else
            {
                Frm_MessageBoxEx frm = new Frm_MessageBoxEx("请输入正确的首页地址");
                frm.Show();
                return;
            }

            SplashScreenManager.ShowForm(typeof(UI.F_Success));
            System.Threading.Thread.Sleep(500);
            SplashScreenManager.CloseForm();

            if (IsEnableRemoteAssistanceManager)
            {
                RegistryHelper.SaveAppSetting("RemoteAssistanceManager", "1");
            }
            else
            {
                RegistryHelper.SaveAppSetting("RemoteAssistanceManager", "0");
            }
            if (IsEnableServerNodeTest)
            {
                RegistryHelper.SaveAppSetting("ServerNodeTest", "1");
            }
            else
            {
                RegistryHelper.SaveAppSetting("ServerNodeTest", "0");
            }
            if (IsConsoleShow)
            {
                RegistryHelper.SaveAppSetting("ConsoleShow", "1");
            }
            else
            {
                RegistryHelper.SaveAppSetting("ConsoleShow", "0");
            }
            if (IsVerticalScreenMode)
            {
                RegistryHelper.SaveAppSetting("VerticalScreenMode", "1");
            }
            else
            {
                RegistryHelper.SaveAppSetting("VerticalScreenMode", "0");
            }

            if (bOldModeIsVerticalScreenMode != IsVerticalScreenMode)
            {
                this.Close();
                if (GlobalSettings.frmMain != null)
                {
                    GlobalSettings.reStart = true;
                }
                else if (GlobalSettings.frmMainEx != null)
                {
                    GlobalSettings.reStart = true;
                }
            }
            else
            {
                if (GlobalSettings.frmMain != null)
                {
                    GlobalSettings.frmMain.reload首页();
                }
                else if (GlobalSettings.frmMainEx != null)
                {
                    GlobalSettings.frmMainEx.reload首页();
                }
                this.Close();
            }
        }

        private void pb_close_MouseEnter(object sender, System.EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close_hover;
        }

        private void pb_close_MouseLeave(object sender, System.EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
        }

        private void pb_close_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btn_竖屏模式_Click(object sender, System.EventArgs e)
        {
            if (IsVerticalScreenMode)
            {
                IsVerticalScreenMode = false;
                btn_竖屏模式.BackgroundImage = Properties.Resources.check;
                RegistryHelper.SaveAppSetting("VerticalScreenMode", "0");
            }
            else
            {
                IsVerticalScreenMode = true;
                btn_竖屏模式.BackgroundImage = Properties.Resources.check_select;
                RegistryHelper.SaveAppSetting("VerticalScreenMode", "1");
            }
        }

        private void lb_竖屏模式_Click(object sender, System.EventArgs e)
        {
            if (IsVerticalScreenMode)
            {
                IsVerticalScreenMode = false;
                btn_竖屏模式.BackgroundImage = Properties.Resources.check;
            }
            else
            {
                IsVerticalScreenMode = true;
                btn_竖屏模式.BackgroundImage = Properties.Resources.check_select;
            }
        }

        private void btn_服务节点测试_Click(object sender, System.EventArgs e)
        {
            if (IsEnableServerNodeTest)
            {
                IsEnableServerNodeTest = false;
                btn_服务节点测试.BackgroundImage = Properties.Resources.check;
            }
            else
            {
                IsEnableServerNodeTest = true;
                btn_服务节点测试.BackgroundImage = Properties.Resources.check_select;
            }
        }

        private void lb_服务节点测试_Click(object sender, System.EventArgs e)
        {
            if (IsEnableServerNodeTest)
            {
                IsEnableServerNodeTest = false;
                btn_服务节点测试.BackgroundImage = Properties.Resources.check;
            }
            else
            {
                IsEnableServerNodeTest = true;
                btn_服务节点测试.BackgroundImage = Properties.Resources.check_select;
            }
        }

        private void btn_控制台_Click(object sender, System.EventArgs e)
        {
            if (IsConsoleShow)
            {
                IsConsoleShow = false;
                btn_控制台.BackgroundImage = Properties.Resources.check;
            }
            else
            {
                IsConsoleShow = true;
                btn_控制台.BackgroundImage = Properties.Resources.check_select;
            }
        }

        private void lb_控制台_Click(object sender, System.EventArgs e)
        {
            if (IsConsoleShow)
            {
                IsConsoleShow = false;
                btn_控制台.BackgroundImage = Properties.Resources.check;
            }
            else
            {
                IsConsoleShow = true;
                btn_控制台.BackgroundImage = Properties.Resources.check_select;
            }
        }

        private void cb_homeUrl_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void labelControl3_Click(object sender, System.EventArgs e)
        {

        }

        private void sp_main_Click(object sender, System.EventArgs e)
        {

        }

        private void labelControl3_Click_1(object sender, System.EventArgs e)
        {

        }

        private void sp_main_Click_1(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sp_main = new DevExpress.XtraEditors.SidePanel();
            this.lb_控制台 = new System.Windows.Forms.Label();
            this.btn_控制台 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_服务节点测试 = new System.Windows.Forms.Label();
            this.btn_服务节点测试 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_version_code = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btn_竖屏模式 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_竖屏模式 = new System.Windows.Forms.Label();
            this.te_homeUrl = new DevExpress.XtraEditors.TextEdit();
            this.cb_homeUrl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.lb_publishTime = new DevExpress.XtraEditors.LabelControl();
            this.lb_version_name = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.te_serverUrl = new DevExpress.XtraEditors.TextEdit();
            this.cb_serverUrl = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btn_取消 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_应用 = new DevExpress.XtraEditors.SimpleButton();
            this.successTimer = new System.Windows.Forms.Timer(this.components);
            this.sp_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_homeUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_homeUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_serverUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_serverUrl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sp_main
            // 
            this.sp_main.Appearance.BackColor = System.Drawing.Color.White;
            this.sp_main.Appearance.Options.UseBackColor = true;
            this.sp_main.Controls.Add(this.lb_控制台);
            this.sp_main.Controls.Add(this.btn_控制台);
            this.sp_main.Controls.Add(this.lb_服务节点测试);
            this.sp_main.Controls.Add(this.btn_服务节点测试);
            this.sp_main.Controls.Add(this.lb_version_code);
            this.sp_main.Controls.Add(this.labelControl5);
            this.sp_main.Controls.Add(this.btn_竖屏模式);
            this.sp_main.Controls.Add(this.lb_竖屏模式);
            this.sp_main.Controls.Add(this.te_homeUrl);
            this.sp_main.Controls.Add(this.cb_homeUrl);
            this.sp_main.Controls.Add(this.labelControl4);
            this.sp_main.Controls.Add(this.pb_close);
            this.sp_main.Controls.Add(this.lb_publishTime);
            this.sp_main.Controls.Add(this.lb_version_name);
            this.sp_main.Controls.Add(this.labelControl1);
            this.sp_main.Controls.Add(this.labelControl3);
            this.sp_main.Controls.Add(this.te_serverUrl);
            this.sp_main.Controls.Add(this.cb_serverUrl);
            this.sp_main.Controls.Add(this.labelControl2);
            this.sp_main.Controls.Add(this.btn_取消);
            this.sp_main.Controls.Add(this.btn_应用);
            this.sp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_main.Location = new System.Drawing.Point(0, 0);
            this.sp_main.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new System.Drawing.Size(562, 340);
            this.sp_main.TabIndex = 0;
            this.sp_main.Text = "sidePanel1";
            this.sp_main.Click += new System.EventHandler(this.sp_main_Click_1);
            this.sp_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseDown);
            this.sp_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseMove);
            this.sp_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseUp);
            // 
            // lb_控制台
            // 
            this.lb_控制台.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lb_控制台.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lb_控制台.Location = new System.Drawing.Point(353, 221);
            this.lb_控制台.MaximumSize = new System.Drawing.Size(80, 50);
            this.lb_控制台.MinimumSize = new System.Drawing.Size(80, 50);
            this.lb_控制台.Name = "lb_控制台";
            this.lb_控制台.Size = new System.Drawing.Size(80, 50);
            this.lb_控制台.TabIndex = 58;
            this.lb_控制台.Text = "控制台";
            this.lb_控制台.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_控制台.Click += new System.EventHandler(this.lb_控制台_Click);
            // 
            // btn_控制台
            // 
            this.btn_控制台.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_控制台.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_控制台.Appearance.Options.UseFont = true;
            this.btn_控制台.Appearance.Options.UseForeColor = true;
            this.btn_控制台.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_控制台.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_控制台.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_控制台.Location = new System.Drawing.Point(331, 236);
            this.btn_控制台.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_控制台.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_控制台.Name = "btn_控制台";
            this.btn_控制台.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_控制台.Size = new System.Drawing.Size(20, 20);
            this.btn_控制台.TabIndex = 57;
            this.btn_控制台.Click += new System.EventHandler(this.btn_控制台_Click);
            // 
            // lb_服务节点测试
            // 
            this.lb_服务节点测试.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lb_服务节点测试.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lb_服务节点测试.Location = new System.Drawing.Point(201, 221);
            this.lb_服务节点测试.MaximumSize = new System.Drawing.Size(135, 50);
            this.lb_服务节点测试.MinimumSize = new System.Drawing.Size(135, 50);
            this.lb_服务节点测试.Name = "lb_服务节点测试";
            this.lb_服务节点测试.Size = new System.Drawing.Size(135, 50);
            this.lb_服务节点测试.TabIndex = 56;
            this.lb_服务节点测试.Text = "服务节点测试";
            this.lb_服务节点测试.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_服务节点测试.Click += new System.EventHandler(this.lb_服务节点测试_Click);
            // 
            // btn_服务节点测试
            // 
            this.btn_服务节点测试.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_服务节点测试.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_服务节点测试.Appearance.Options.UseFont = true;
            this.btn_服务节点测试.Appearance.Options.UseForeColor = true;
            this.btn_服务节点测试.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_服务节点测试.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_服务节点测试.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_服务节点测试.Location = new System.Drawing.Point(181, 236);
            this.btn_服务节点测试.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_服务节点测试.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_服务节点测试.Name = "btn_服务节点测试";
            this.btn_服务节点测试.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_服务节点测试.Size = new System.Drawing.Size(20, 20);
            this.btn_服务节点测试.TabIndex = 55;
            this.btn_服务节点测试.Click += new System.EventHandler(this.btn_服务节点测试_Click);
            // 
            // lb_version_code
            // 
            this.lb_version_code.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_version_code.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lb_version_code.Appearance.Options.UseFont = true;
            this.lb_version_code.Appearance.Options.UseForeColor = true;
            this.lb_version_code.Location = new System.Drawing.Point(391, 26);
            this.lb_version_code.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lb_version_code.Name = "lb_version_code";
            this.lb_version_code.Size = new System.Drawing.Size(11, 25);
            this.lb_version_code.TabIndex = 54;
            this.lb_version_code.Text = "0";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(282, 26);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(105, 25);
            this.labelControl5.TabIndex = 53;
            this.labelControl5.Text = "版本编码：";
            // 
            // btn_竖屏模式
            // 
            this.btn_竖屏模式.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_竖屏模式.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_竖屏模式.Appearance.Options.UseFont = true;
            this.btn_竖屏模式.Appearance.Options.UseForeColor = true;
            this.btn_竖屏模式.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_竖屏模式.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_竖屏模式.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_竖屏模式.Location = new System.Drawing.Point(430, 236);
            this.btn_竖屏模式.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_竖屏模式.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_竖屏模式.Name = "btn_竖屏模式";
            this.btn_竖屏模式.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_竖屏模式.Size = new System.Drawing.Size(20, 20);
            this.btn_竖屏模式.TabIndex = 49;
            this.btn_竖屏模式.Click += new System.EventHandler(this.btn_竖屏模式_Click);
            // 
            // lb_竖屏模式
            // 
            this.lb_竖屏模式.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.lb_竖屏模式.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lb_竖屏模式.Location = new System.Drawing.Point(453, 221);
            this.lb_竖屏模式.MaximumSize = new System.Drawing.Size(90, 50);
            this.lb_竖屏模式.MinimumSize = new System.Drawing.Size(90, 50);
            this.lb_竖屏模式.Name = "lb_竖屏模式";
            this.lb_竖屏模式.Size = new System.Drawing.Size(90, 50);
            this.lb_竖屏模式.TabIndex = 50;
            this.lb_竖屏模式.Text = "手机模式";
            this.lb_竖屏模式.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_竖屏模式.Click += new System.EventHandler(this.lb_竖屏模式_Click);
            // 
            // te_homeUrl
            // 
            this.te_homeUrl.Location = new System.Drawing.Point(132, 189);
            this.te_homeUrl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.te_homeUrl.Name = "te_homeUrl";
            this.te_homeUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.te_homeUrl.Size = new System.Drawing.Size(398, 28);
            this.te_homeUrl.TabIndex = 46;
            // 
            // cb_homeUrl
            // 
            this.cb_homeUrl.Location = new System.Drawing.Point(31, 189);
            this.cb_homeUrl.Name = "cb_homeUrl";
            this.cb_homeUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.cb_homeUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_homeUrl.Properties.Items.AddRange(new object[] {
            "http://",
            "https://"});
            this.cb_homeUrl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_homeUrl.Size = new System.Drawing.Size(94, 28);
            this.cb_homeUrl.TabIndex = 45;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(31, 161);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(126, 25);
            this.labelControl4.TabIndex = 44;
            this.labelControl4.Text = "请编辑首页地址";
            // 
            // pb_close
            // 
            this.pb_close.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
            this.pb_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_close.Location = new System.Drawing.Point(536, 6);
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
            // lb_publishTime
            // 
            this.lb_publishTime.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_publishTime.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lb_publishTime.Appearance.Options.UseFont = true;
            this.lb_publishTime.Appearance.Options.UseForeColor = true;
            this.lb_publishTime.Location = new System.Drawing.Point(107, 51);
            this.lb_publishTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lb_publishTime.Name = "lb_publishTime";
            this.lb_publishTime.Size = new System.Drawing.Size(185, 25);
            this.lb_publishTime.TabIndex = 12;
            this.lb_publishTime.Text = "2020-01-01 08:00:00";
            // 
            // lb_version_name
            // 
            this.lb_version_name.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_version_name.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lb_version_name.Appearance.Options.UseFont = true;
            this.lb_version_name.Appearance.Options.UseForeColor = true;
            this.lb_version_name.Location = new System.Drawing.Point(107, 26);
            this.lb_version_name.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lb_version_name.Name = "lb_version_name";
            this.lb_version_name.Size = new System.Drawing.Size(43, 25);
            this.lb_version_name.TabIndex = 11;
            this.lb_version_name.Text = "1.0.0";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(-2, 51);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(106, 25);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "发布时间：";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(-2, 26);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(105, 25);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "当前版本：";
            this.labelControl3.Click += new System.EventHandler(this.labelControl3_Click_1);
            // 
            // te_serverUrl
            // 
            this.te_serverUrl.Location = new System.Drawing.Point(132, 125);
            this.te_serverUrl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.te_serverUrl.Name = "te_serverUrl";
            this.te_serverUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.te_serverUrl.Size = new System.Drawing.Size(398, 28);
            this.te_serverUrl.TabIndex = 8;
            // 
            // cb_serverUrl
            // 
            this.cb_serverUrl.Location = new System.Drawing.Point(32, 125);
            this.cb_serverUrl.Name = "cb_serverUrl";
            this.cb_serverUrl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.cb_serverUrl.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_serverUrl.Properties.Items.AddRange(new object[] {
            "http://",
            "https://"});
            this.cb_serverUrl.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_serverUrl.Size = new System.Drawing.Size(94, 28);
            this.cb_serverUrl.TabIndex = 7;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(31, 97);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(126, 25);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "请编辑服务地址";
            // 
            // btn_取消
            // 
            this.btn_取消.Appearance.BackColor = System.Drawing.Color.Silver;
            this.btn_取消.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_取消.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btn_取消.Appearance.Options.UseBackColor = true;
            this.btn_取消.Appearance.Options.UseFont = true;
            this.btn_取消.Appearance.Options.UseForeColor = true;
            this.btn_取消.AppearanceDisabled.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(101)))), ((int)(((byte)(248)))));
            this.btn_取消.AppearanceDisabled.Options.UseBorderColor = true;
            this.btn_取消.AppearanceHovered.BackColor = System.Drawing.Color.DarkGray;
            this.btn_取消.AppearanceHovered.Options.UseBackColor = true;
            this.btn_取消.AppearancePressed.BackColor = System.Drawing.Color.DarkGray;
            this.btn_取消.AppearancePressed.Options.UseBackColor = true;
            this.btn_取消.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_取消.Location = new System.Drawing.Point(330, 280);
            this.btn_取消.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_取消.Name = "btn_取消";
            this.btn_取消.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_取消.Size = new System.Drawing.Size(90, 33);
            this.btn_取消.TabIndex = 3;
            this.btn_取消.Text = "关闭";
            this.btn_取消.Click += new System.EventHandler(this.btn_取消_Click);
            // 
            // btn_应用
            // 
            this.btn_应用.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(101)))), ((int)(((byte)(248)))));
            this.btn_应用.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_应用.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_应用.Appearance.Options.UseBackColor = true;
            this.btn_应用.Appearance.Options.UseFont = true;
            this.btn_应用.Appearance.Options.UseForeColor = true;
            this.btn_应用.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(80)))), ((int)(((byte)(194)))));
            this.btn_应用.AppearanceHovered.Options.UseBackColor = true;
            this.btn_应用.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(80)))), ((int)(((byte)(194)))));
            this.btn_应用.AppearancePressed.Options.UseBackColor = true;
            this.btn_应用.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_应用.Location = new System.Drawing.Point(440, 280);
            this.btn_应用.Name = "btn_应用";
            this.btn_应用.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_应用.Size = new System.Drawing.Size(90, 33);
            this.btn_应用.TabIndex = 2;
            this.btn_应用.Text = "应用";
            this.btn_应用.Click += new System.EventHandler(this.btn_应用_Click);
            // 
            // Frm_Server
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(562, 340);
            this.Controls.Add(this.sp_main);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(562, 340);
            this.MinimumSize = new System.Drawing.Size(562, 340);
            this.Name = "Frm_Server";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "设置";
            this.Load += new System.EventHandler(this.Frm_Server_Load);
            this.sp_main.ResumeLayout(false);
            this.sp_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_homeUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_homeUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_serverUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_serverUrl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sp_main;
        private DevExpress.XtraEditors.SimpleButton btn_取消;
        private DevExpress.XtraEditors.SimpleButton btn_应用;
        private DevExpress.XtraEditors.TextEdit te_serverUrl;
        private DevExpress.XtraEditors.ComboBoxEdit cb_serverUrl;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.Timer successTimer;
        private DevExpress.XtraEditors.LabelControl lb_publishTime;
        private DevExpress.XtraEditors.LabelControl lb_version_name;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.PictureBox pb_close;
        private DevExpress.XtraEditors.TextEdit te_homeUrl;
        private DevExpress.XtraEditors.ComboBoxEdit cb_homeUrl;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btn_竖屏模式;
        private System.Windows.Forms.Label lb_竖屏模式;
        private DevExpress.XtraEditors.LabelControl lb_version_code;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.Label lb_服务节点测试;
        private DevExpress.XtraEditors.SimpleButton btn_服务节点测试;
        private System.Windows.Forms.Label lb_控制台;
        private DevExpress.XtraEditors.SimpleButton btn_控制台;
    }
}
