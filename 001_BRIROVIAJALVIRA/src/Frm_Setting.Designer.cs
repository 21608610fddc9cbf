namespace BRIROVIA.JALVIRA
{
    partial class Frm_Setting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sp_main = new DevExpress.XtraEditors.SidePanel();
            this.sp_content = new DevExpress.XtraEditors.SidePanel();
            this.btn_指纹数据 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_开启指纹登录 = new System.Windows.Forms.Label();
            this.btn_指纹登录 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_指纹登录 = new System.Windows.Forms.Label();
            this.lb_禁止休眠 = new System.Windows.Forms.Label();
            this.btn_禁止休眠 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_打印机信息 = new System.Windows.Forms.Label();
            this.cb_页面缩放 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_页面缩放 = new System.Windows.Forms.Label();
            this.lb_自动按日期归档 = new System.Windows.Forms.Label();
            this.btn_自动按日期归档 = new DevExpress.XtraEditors.SimpleButton();
            this.cb_打印机 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lb_打印机 = new System.Windows.Forms.Label();
            this.btn_更改 = new DevExpress.XtraEditors.SimpleButton();
            this.sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            this.pb_folder = new System.Windows.Forms.PictureBox();
            this.tb_folder = new System.Windows.Forms.TextBox();
            this.lb_文件存储 = new System.Windows.Forms.Label();
            this.lb_多标签页 = new System.Windows.Forms.Label();
            this.lb_开机启动 = new System.Windows.Forms.Label();
            this.btn_多标签页 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_开机启动 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_通用 = new System.Windows.Forms.Label();
            this.sp_title = new DevExpress.XtraEditors.SidePanel();
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.lb_title = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sp_main.SuspendLayout();
            this.sp_content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_页面缩放.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_打印机.Properties)).BeginInit();
            this.sidePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_folder)).BeginInit();
            this.sp_title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // sp_main
            // 
            this.sp_main.Controls.Add(this.sp_content);
            this.sp_main.Controls.Add(this.sp_title);
            this.sp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_main.Location = new System.Drawing.Point(0, 0);
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new System.Drawing.Size(380, 455);
            this.sp_main.TabIndex = 0;
            this.sp_main.Text = "sidePanel1";
            // 
            // sp_content
            // 
            this.sp_content.AllowResize = false;
            this.sp_content.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.sp_content.Appearance.Options.UseBorderColor = true;
            this.sp_content.Controls.Add(this.btn_指纹数据);
            this.sp_content.Controls.Add(this.lb_开启指纹登录);
            this.sp_content.Controls.Add(this.btn_指纹登录);
            this.sp_content.Controls.Add(this.lb_指纹登录);
            this.sp_content.Controls.Add(this.lb_禁止休眠);
            this.sp_content.Controls.Add(this.btn_禁止休眠);
            this.sp_content.Controls.Add(this.lb_打印机信息);
            this.sp_content.Controls.Add(this.cb_页面缩放);
            this.sp_content.Controls.Add(this.lb_页面缩放);
            this.sp_content.Controls.Add(this.lb_自动按日期归档);
            this.sp_content.Controls.Add(this.btn_自动按日期归档);
            this.sp_content.Controls.Add(this.cb_打印机);
            this.sp_content.Controls.Add(this.lb_打印机);
            this.sp_content.Controls.Add(this.btn_更改);
            this.sp_content.Controls.Add(this.sidePanel1);
            this.sp_content.Controls.Add(this.lb_文件存储);
            this.sp_content.Controls.Add(this.lb_多标签页);
            this.sp_content.Controls.Add(this.lb_开机启动);
            this.sp_content.Controls.Add(this.btn_多标签页);
            this.sp_content.Controls.Add(this.btn_开机启动);
            this.sp_content.Controls.Add(this.lb_通用);
            this.sp_content.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sp_content.Location = new System.Drawing.Point(0, 32);
            this.sp_content.Name = "sp_content";
            this.sp_content.Size = new System.Drawing.Size(380, 423);
            this.sp_content.TabIndex = 1;
            this.sp_content.Text = "sidePanel1";
            // 
            // btn_指纹数据
            // 
            this.btn_指纹数据.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_指纹数据.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_指纹数据.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btn_指纹数据.Appearance.Options.UseBackColor = true;
            this.btn_指纹数据.Appearance.Options.UseFont = true;
            this.btn_指纹数据.Appearance.Options.UseForeColor = true;
            this.btn_指纹数据.AppearanceDisabled.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(101)))), ((int)(((byte)(248)))));
            this.btn_指纹数据.AppearanceDisabled.Options.UseBorderColor = true;
            this.btn_指纹数据.AppearanceHovered.BackColor = System.Drawing.Color.LightGray;
            this.btn_指纹数据.AppearanceHovered.Options.UseBackColor = true;
            this.btn_指纹数据.AppearancePressed.BackColor = System.Drawing.Color.LightGray;
            this.btn_指纹数据.AppearancePressed.Options.UseBackColor = true;
            this.btn_指纹数据.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_指纹数据.Location = new System.Drawing.Point(263, 365);
            this.btn_指纹数据.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_指纹数据.Name = "btn_指纹数据";
            this.btn_指纹数据.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_指纹数据.Size = new System.Drawing.Size(105, 33);
            this.btn_指纹数据.TabIndex = 68;
            this.btn_指纹数据.Text = "录入指纹";
            this.btn_指纹数据.Visible = false;
            this.btn_指纹数据.Click += new System.EventHandler(this.btn_指纹数据_Click);
            // 
            // lb_开启指纹登录
            // 
            this.lb_开启指纹登录.AutoSize = true;
            this.lb_开启指纹登录.Location = new System.Drawing.Point(131, 373);
            this.lb_开启指纹登录.Name = "lb_开启指纹登录";
            this.lb_开启指纹登录.Size = new System.Drawing.Size(98, 18);
            this.lb_开启指纹登录.TabIndex = 67;
            this.lb_开启指纹登录.Text = "开启指纹登录";
            this.lb_开启指纹登录.Visible = false;
            // 
            // btn_指纹登录
            // 
            this.btn_指纹登录.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_指纹登录.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_指纹登录.Appearance.Options.UseFont = true;
            this.btn_指纹登录.Appearance.Options.UseForeColor = true;
            this.btn_指纹登录.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_指纹登录.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_指纹登录.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_指纹登录.Location = new System.Drawing.Point(107, 372);
            this.btn_指纹登录.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_指纹登录.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_指纹登录.Name = "btn_指纹登录";
            this.btn_指纹登录.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_指纹登录.Size = new System.Drawing.Size(20, 20);
            this.btn_指纹登录.TabIndex = 66;
            this.btn_指纹登录.Visible = false;
            // 
            // lb_指纹登录
            // 
            this.lb_指纹登录.AutoSize = true;
            this.lb_指纹登录.Location = new System.Drawing.Point(22, 373);
            this.lb_指纹登录.Name = "lb_指纹登录";
            this.lb_指纹登录.Size = new System.Drawing.Size(68, 18);
            this.lb_指纹登录.TabIndex = 65;
            this.lb_指纹登录.Text = "指纹登录";
            this.lb_指纹登录.Visible = false;
            // 
            // lb_禁止休眠
            // 
            this.lb_禁止休眠.AutoSize = true;
            this.lb_禁止休眠.Location = new System.Drawing.Point(131, 57);
            this.lb_禁止休眠.Name = "lb_禁止休眠";
            this.lb_禁止休眠.Size = new System.Drawing.Size(68, 18);
            this.lb_禁止休眠.TabIndex = 64;
            this.lb_禁止休眠.Text = "禁止休眠";
            // 
            // btn_禁止休眠
            // 
            this.btn_禁止休眠.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_禁止休眠.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_禁止休眠.Appearance.Options.UseFont = true;
            this.btn_禁止休眠.Appearance.Options.UseForeColor = true;
            this.btn_禁止休眠.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_禁止休眠.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_禁止休眠.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_禁止休眠.Location = new System.Drawing.Point(107, 57);
            this.btn_禁止休眠.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_禁止休眠.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_禁止休眠.Name = "btn_禁止休眠";
            this.btn_禁止休眠.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_禁止休眠.Size = new System.Drawing.Size(20, 20);
            this.btn_禁止休眠.TabIndex = 63;
            this.btn_禁止休眠.Click += new System.EventHandler(this.btn_禁止休眠_Click);
            // 
            // lb_打印机信息
            // 
            this.lb_打印机信息.AutoSize = true;
            this.lb_打印机信息.ForeColor = System.Drawing.Color.Red;
            this.lb_打印机信息.Location = new System.Drawing.Point(97, 274);
            this.lb_打印机信息.Name = "lb_打印机信息";
            this.lb_打印机信息.Size = new System.Drawing.Size(113, 18);
            this.lb_打印机信息.TabIndex = 62;
            this.lb_打印机信息.Text = "未连接到打印机";
            // 
            // cb_页面缩放
            // 
            this.cb_页面缩放.Location = new System.Drawing.Point(97, 312);
            this.cb_页面缩放.Name = "cb_页面缩放";
            this.cb_页面缩放.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_页面缩放.Size = new System.Drawing.Size(193, 24);
            this.cb_页面缩放.TabIndex = 61;
            this.cb_页面缩放.SelectedIndexChanged += new System.EventHandler(this.cb_页面缩放_SelectedIndexChanged);
            // 
            // lb_页面缩放
            // 
            this.lb_页面缩放.AutoSize = true;
            this.lb_页面缩放.Location = new System.Drawing.Point(23, 315);
            this.lb_页面缩放.Name = "lb_页面缩放";
            this.lb_页面缩放.Size = new System.Drawing.Size(68, 18);
            this.lb_页面缩放.TabIndex = 60;
            this.lb_页面缩放.Text = "页面缩放";
            // 
            // lb_自动按日期归档
            // 
            this.lb_自动按日期归档.AutoSize = true;
            this.lb_自动按日期归档.Location = new System.Drawing.Point(131, 208);
            this.lb_自动按日期归档.Name = "lb_自动按日期归档";
            this.lb_自动按日期归档.Size = new System.Drawing.Size(113, 18);
            this.lb_自动按日期归档.TabIndex = 59;
            this.lb_自动按日期归档.Text = "自动按日期归档";
            this.lb_自动按日期归档.Click += new System.EventHandler(this.lb_自动按日期归档_Click);
            // 
            // btn_自动按日期归档
            // 
            this.btn_自动按日期归档.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_自动按日期归档.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_自动按日期归档.Appearance.Options.UseFont = true;
            this.btn_自动按日期归档.Appearance.Options.UseForeColor = true;
            this.btn_自动按日期归档.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_自动按日期归档.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_自动按日期归档.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_自动按日期归档.Location = new System.Drawing.Point(107, 208);
            this.btn_自动按日期归档.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_自动按日期归档.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_自动按日期归档.Name = "btn_自动按日期归档";
            this.btn_自动按日期归档.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_自动按日期归档.Size = new System.Drawing.Size(20, 20);
            this.btn_自动按日期归档.TabIndex = 58;
            this.btn_自动按日期归档.Click += new System.EventHandler(this.btn_自动按日期归档_Click);
            // 
            // cb_打印机
            // 
            this.cb_打印机.Location = new System.Drawing.Point(97, 243);
            this.cb_打印机.Name = "cb_打印机";
            this.cb_打印机.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_打印机.Size = new System.Drawing.Size(193, 24);
            this.cb_打印机.TabIndex = 57;
            this.cb_打印机.SelectedIndexChanged += new System.EventHandler(this.cb_打印机_SelectedIndexChanged);
            // 
            // lb_打印机
            // 
            this.lb_打印机.AutoSize = true;
            this.lb_打印机.Location = new System.Drawing.Point(37, 247);
            this.lb_打印机.Name = "lb_打印机";
            this.lb_打印机.Size = new System.Drawing.Size(53, 18);
            this.lb_打印机.TabIndex = 56;
            this.lb_打印机.Text = "打印机";
            // 
            // btn_更改
            // 
            this.btn_更改.Appearance.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_更改.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_更改.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btn_更改.Appearance.Options.UseBackColor = true;
            this.btn_更改.Appearance.Options.UseFont = true;
            this.btn_更改.Appearance.Options.UseForeColor = true;
            this.btn_更改.AppearanceDisabled.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(101)))), ((int)(((byte)(248)))));
            this.btn_更改.AppearanceDisabled.Options.UseBorderColor = true;
            this.btn_更改.AppearanceHovered.BackColor = System.Drawing.Color.LightGray;
            this.btn_更改.AppearanceHovered.Options.UseBackColor = true;
            this.btn_更改.AppearancePressed.BackColor = System.Drawing.Color.LightGray;
            this.btn_更改.AppearancePressed.Options.UseBackColor = true;
            this.btn_更改.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_更改.Location = new System.Drawing.Point(296, 165);
            this.btn_更改.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_更改.Name = "btn_更改";
            this.btn_更改.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_更改.Size = new System.Drawing.Size(72, 33);
            this.btn_更改.TabIndex = 55;
            this.btn_更改.Text = "更改";
            this.btn_更改.Click += new System.EventHandler(this.btn_更改_Click);
            // 
            // sidePanel1
            // 
            this.sidePanel1.Appearance.BorderColor = System.Drawing.Color.Red;
            this.sidePanel1.Appearance.Options.UseBorderColor = true;
            this.sidePanel1.Controls.Add(this.pb_folder);
            this.sidePanel1.Controls.Add(this.tb_folder);
            this.sidePanel1.Location = new System.Drawing.Point(98, 167);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new System.Drawing.Size(192, 30);
            this.sidePanel1.TabIndex = 54;
            this.sidePanel1.Text = "sidePanel1";
            this.sidePanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.sidePanel1_Paint);
            // 
            // pb_folder
            // 
            this.pb_folder.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.folder_normal;
            this.pb_folder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_folder.Location = new System.Drawing.Point(4, 5);
            this.pb_folder.Name = "pb_folder";
            this.pb_folder.Size = new System.Drawing.Size(20, 20);
            this.pb_folder.TabIndex = 55;
            this.pb_folder.TabStop = false;
            this.pb_folder.Click += new System.EventHandler(this.pb_folder_Click);
            this.pb_folder.MouseEnter += new System.EventHandler(this.pb_folder_MouseEnter);
            this.pb_folder.MouseLeave += new System.EventHandler(this.pb_folder_MouseLeave);
            this.pb_folder.MouseHover += new System.EventHandler(this.pb_folder_MouseHover);
            // 
            // tb_folder
            // 
            this.tb_folder.BackColor = System.Drawing.Color.White;
            this.tb_folder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_folder.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.tb_folder.Location = new System.Drawing.Point(31, 5);
            this.tb_folder.Name = "tb_folder";
            this.tb_folder.ReadOnly = true;
            this.tb_folder.Size = new System.Drawing.Size(151, 18);
            this.tb_folder.TabIndex = 58;
            // 
            // lb_文件存储
            // 
            this.lb_文件存储.AutoSize = true;
            this.lb_文件存储.Location = new System.Drawing.Point(23, 173);
            this.lb_文件存储.Name = "lb_文件存储";
            this.lb_文件存储.Size = new System.Drawing.Size(68, 18);
            this.lb_文件存储.TabIndex = 53;
            this.lb_文件存储.Text = "下载目录";
            // 
            // lb_多标签页
            // 
            this.lb_多标签页.AutoSize = true;
            this.lb_多标签页.Location = new System.Drawing.Point(133, 89);
            this.lb_多标签页.Name = "lb_多标签页";
            this.lb_多标签页.Size = new System.Drawing.Size(68, 18);
            this.lb_多标签页.TabIndex = 52;
            this.lb_多标签页.Text = "多标签页";
            this.lb_多标签页.Click += new System.EventHandler(this.lb_多标签页_Click);
            // 
            // lb_开机启动
            // 
            this.lb_开机启动.AutoSize = true;
            this.lb_开机启动.Location = new System.Drawing.Point(131, 26);
            this.lb_开机启动.Name = "lb_开机启动";
            this.lb_开机启动.Size = new System.Drawing.Size(68, 18);
            this.lb_开机启动.TabIndex = 50;
            this.lb_开机启动.Text = "开机启动";
            this.lb_开机启动.Click += new System.EventHandler(this.lb_开机启动_Click);
            // 
            // btn_多标签页
            // 
            this.btn_多标签页.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_多标签页.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_多标签页.Appearance.Options.UseFont = true;
            this.btn_多标签页.Appearance.Options.UseForeColor = true;
            this.btn_多标签页.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_多标签页.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_多标签页.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_多标签页.Location = new System.Drawing.Point(107, 89);
            this.btn_多标签页.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_多标签页.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_多标签页.Name = "btn_多标签页";
            this.btn_多标签页.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_多标签页.Size = new System.Drawing.Size(20, 20);
            this.btn_多标签页.TabIndex = 49;
            this.btn_多标签页.Click += new System.EventHandler(this.btn_多标签页_Click);
            // 
            // btn_开机启动
            // 
            this.btn_开机启动.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_开机启动.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_开机启动.Appearance.Options.UseFont = true;
            this.btn_开机启动.Appearance.Options.UseForeColor = true;
            this.btn_开机启动.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_开机启动.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_开机启动.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_开机启动.Location = new System.Drawing.Point(107, 25);
            this.btn_开机启动.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_开机启动.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_开机启动.Name = "btn_开机启动";
            this.btn_开机启动.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_开机启动.Size = new System.Drawing.Size(20, 20);
            this.btn_开机启动.TabIndex = 47;
            this.btn_开机启动.Click += new System.EventHandler(this.btn_开机启动_Click);
            // 
            // lb_通用
            // 
            this.lb_通用.AutoSize = true;
            this.lb_通用.Location = new System.Drawing.Point(23, 26);
            this.lb_通用.Name = "lb_通用";
            this.lb_通用.Size = new System.Drawing.Size(68, 18);
            this.lb_通用.TabIndex = 1;
            this.lb_通用.Text = "基本配置";
            // 
            // sp_title
            // 
            this.sp_title.AllowResize = false;
            this.sp_title.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.sp_title.Appearance.Options.UseBorderColor = true;
            this.sp_title.Controls.Add(this.pb_close);
            this.sp_title.Controls.Add(this.lb_title);
            this.sp_title.Controls.Add(this.pictureBox1);
            this.sp_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.sp_title.Location = new System.Drawing.Point(0, 0);
            this.sp_title.Name = "sp_title";
            this.sp_title.Size = new System.Drawing.Size(380, 32);
            this.sp_title.TabIndex = 0;
            this.sp_title.Text = "sidePanel1";
            this.sp_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseDown);
            this.sp_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseMove);
            this.sp_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseUp);
            // 
            // pb_close
            // 
            this.pb_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_close.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
            this.pb_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_close.Location = new System.Drawing.Point(350, 6);
            this.pb_close.MaximumSize = new System.Drawing.Size(20, 20);
            this.pb_close.MinimumSize = new System.Drawing.Size(20, 20);
            this.pb_close.Name = "pb_close";
            this.pb_close.Size = new System.Drawing.Size(20, 20);
            this.pb_close.TabIndex = 49;
            this.pb_close.TabStop = false;
            this.pb_close.Click += new System.EventHandler(this.pb_close_Click);
            this.pb_close.MouseEnter += new System.EventHandler(this.pb_close_MouseEnter);
            this.pb_close.MouseLeave += new System.EventHandler(this.pb_close_MouseLeave);
            // 
            // lb_title
            // 
            this.lb_title.AutoSize = true;
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_title.Location = new System.Drawing.Point(32, 8);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(39, 19);
            this.lb_title.TabIndex = 48;
            this.lb_title.Text = "设置";
            this.lb_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_title_MouseDown);
            this.lb_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_title_MouseMove);
            this.lb_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lb_title_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.logo_128_transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(9, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // Frm_Setting
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(380, 455);
            this.Controls.Add(this.sp_main);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(380, 455);
            this.MinimumSize = new System.Drawing.Size(380, 455);
            this.Name = "Frm_Setting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frm_Setting";
            this.Load += new System.EventHandler(this.Frm_Setting_Load);
            this.sp_main.ResumeLayout(false);
            this.sp_content.ResumeLayout(false);
            this.sp_content.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_页面缩放.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_打印机.Properties)).EndInit();
            this.sidePanel1.ResumeLayout(false);
            this.sidePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_folder)).EndInit();
            this.sp_title.ResumeLayout(false);
            this.sp_title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sp_main;
        private DevExpress.XtraEditors.SidePanel sp_title;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.PictureBox pb_close;
        private DevExpress.XtraEditors.SidePanel sp_content;
        private DevExpress.XtraEditors.SimpleButton btn_开机启动;
        private System.Windows.Forms.Label lb_通用;
        private System.Windows.Forms.Label lb_多标签页;
        private System.Windows.Forms.Label lb_开机启动;
        private DevExpress.XtraEditors.SimpleButton btn_多标签页;
        private System.Windows.Forms.Label lb_文件存储;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private System.Windows.Forms.TextBox tb_folder;
        private System.Windows.Forms.PictureBox pb_folder;
        private DevExpress.XtraEditors.SimpleButton btn_更改;
        private System.Windows.Forms.Label lb_打印机;
        private DevExpress.XtraEditors.ComboBoxEdit cb_打印机;
        private System.Windows.Forms.Label lb_自动按日期归档;
        private DevExpress.XtraEditors.SimpleButton btn_自动按日期归档;
        private System.Windows.Forms.Label lb_页面缩放;
        private DevExpress.XtraEditors.ComboBoxEdit cb_页面缩放;
        private System.Windows.Forms.Label lb_打印机信息;
        private System.Windows.Forms.Label lb_禁止休眠;
        private DevExpress.XtraEditors.SimpleButton btn_禁止休眠;
        private DevExpress.XtraEditors.SimpleButton btn_指纹数据;
        private System.Windows.Forms.Label lb_开启指纹登录;
        private DevExpress.XtraEditors.SimpleButton btn_指纹登录;
        private System.Windows.Forms.Label lb_指纹登录;
    }
}
