namespace BRIROVIA.JALVIRA
{
    partial class Frm_Login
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Login));
            this.sp_main = new DevExpress.XtraEditors.SidePanel();
            this.btn_关于 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_devNum = new System.Windows.Forms.LinkLabel();
            this.sp_mm = new DevExpress.XtraEditors.SidePanel();
            this.btn_记住密码 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_记住密码 = new System.Windows.Forms.Label();
            this.lb_忘记密码 = new System.Windows.Forms.Label();
            this.te_phone = new DevExpress.XtraEditors.TextEdit();
            this.cb_phone = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sp_hint = new DevExpress.XtraEditors.SidePanel();
            this.lb_hint = new System.Windows.Forms.Label();
            this.lb_support = new System.Windows.Forms.Label();
            this.linklb_copyright = new System.Windows.Forms.LinkLabel();
            this.pb_yzm = new System.Windows.Forms.PictureBox();
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.btn_login = new DevExpress.XtraEditors.SimpleButton();
            this.te_yzm = new DevExpress.XtraEditors.TextEdit();
            this.pb_line_yzm = new System.Windows.Forms.PictureBox();
            this.te_pwd = new DevExpress.XtraEditors.TextEdit();
            this.pb_line_pwd = new System.Windows.Forms.PictureBox();
            this.pb_line_phone = new System.Windows.Forms.PictureBox();
            this.lb_title = new System.Windows.Forms.Label();
            this.pb_logo = new System.Windows.Forms.PictureBox();
            this.autoLoginTimer = new System.Windows.Forms.Timer(this.components);
            this.loadingTimer = new System.Windows.Forms.Timer(this.components);
            this.checkingTimer = new System.Windows.Forms.Timer(this.components);
            label1 = new System.Windows.Forms.Label();
            this.sp_main.SuspendLayout();
            this.sp_mm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.te_phone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_phone.Properties)).BeginInit();
            this.sp_hint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_yzm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_yzm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_line_yzm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_pwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_line_pwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_line_phone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("微软雅黑", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label1.ForeColor = System.Drawing.Color.FromArgb(112, 112, 112);
            label1.Location = new System.Drawing.Point(1, 173);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(358, 30);
            label1.TabIndex = 2;
            label1.Text = "欢迎使用感动数字客户端";
            label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // sp_main
            // 
            this.sp_main.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.sp_main.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.sp_main.Appearance.Options.UseBackColor = true;
            this.sp_main.Appearance.Options.UseBorderColor = true;
            this.sp_main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sp_main.Controls.Add(this.btn_关于);
            this.sp_main.Controls.Add(this.lb_devNum);
            this.sp_main.Controls.Add(this.sp_mm);
            this.sp_main.Controls.Add(this.te_phone);
            this.sp_main.Controls.Add(this.cb_phone);
            this.sp_main.Controls.Add(this.sp_hint);
            this.sp_main.Controls.Add(this.lb_support);
            this.sp_main.Controls.Add(this.linklb_copyright);
            this.sp_main.Controls.Add(this.pb_yzm);
            this.sp_main.Controls.Add(this.pb_close);
            this.sp_main.Controls.Add(this.btn_login);
            this.sp_main.Controls.Add(this.te_yzm);
            this.sp_main.Controls.Add(this.pb_line_yzm);
            this.sp_main.Controls.Add(this.te_pwd);
            this.sp_main.Controls.Add(this.pb_line_pwd);
            this.sp_main.Controls.Add(this.pb_line_phone);
            this.sp_main.Controls.Add(label1);
            this.sp_main.Controls.Add(this.lb_title);
            this.sp_main.Controls.Add(this.pb_logo);
            this.sp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_main.Location = new System.Drawing.Point(0, 0);
            this.sp_main.LookAndFeel.UseDefaultLookAndFeel = false;
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new System.Drawing.Size(360, 538);
            this.sp_main.TabIndex = 0;
            this.sp_main.Text = "sidePanel1";
            this.sp_main.Click += new System.EventHandler(this.sp_main_Click);
            this.sp_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseDown);
            this.sp_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseMove);
            this.sp_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseUp);
            // 
            // btn_关于
            // 
            this.btn_关于.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_关于.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_关于.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_关于.Appearance.Options.UseFont = true;
            this.btn_关于.Appearance.Options.UseForeColor = true;
            this.btn_关于.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.ic_操作;
            this.btn_关于.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_关于.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_关于.Location = new System.Drawing.Point(0, 9);
            this.btn_关于.MaximumSize = new System.Drawing.Size(50, 22);
            this.btn_关于.MinimumSize = new System.Drawing.Size(50, 22);
            this.btn_关于.Name = "btn_关于";
            this.btn_关于.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_关于.Size = new System.Drawing.Size(50, 22);
            this.btn_关于.TabIndex = 17;
            this.btn_关于.ToolTip = "关于";
            this.btn_关于.Click += new System.EventHandler(this.btn_关于_Click);
            // 
            // lb_devNum
            // 
            this.lb_devNum.ActiveLinkColor = System.Drawing.Color.FromArgb(6, 166, 255);
            this.lb_devNum.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.lb_devNum.ForeColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.lb_devNum.LinkColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.lb_devNum.Location = new System.Drawing.Point(-1, 505);
            this.lb_devNum.Name = "lb_devNum";
            this.lb_devNum.Size = new System.Drawing.Size(358, 20);
            this.lb_devNum.TabIndex = 51;
            this.lb_devNum.TabStop = true;
            this.lb_devNum.Text = "设备编码：0000";
            this.lb_devNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_devNum.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_devNum_LinkClicked);
            // 
            // sp_mm
            // 
            this.sp_mm.Controls.Add(this.btn_记住密码);
            this.sp_mm.Controls.Add(this.lb_记住密码);
            this.sp_mm.Controls.Add(this.lb_忘记密码);
            this.sp_mm.Location = new System.Drawing.Point(36, 315);
            this.sp_mm.Name = "sp_mm";
            this.sp_mm.Size = new System.Drawing.Size(286, 20);
            this.sp_mm.TabIndex = 50;
            this.sp_mm.Text = "sidePanel1";
            // 
            // btn_记住密码
            // 
            this.btn_记住密码.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_记住密码.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_记住密码.Appearance.Options.UseFont = true;
            this.btn_记住密码.Appearance.Options.UseForeColor = true;
            this.btn_记住密码.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_记住密码.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_记住密码.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_记住密码.Location = new System.Drawing.Point(8, 0);
            this.btn_记住密码.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_记住密码.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_记住密码.Name = "btn_记住密码";
            this.btn_记住密码.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_记住密码.Size = new System.Drawing.Size(20, 20);
            this.btn_记住密码.TabIndex = 46;
            this.btn_记住密码.Click += new System.EventHandler(this.btn_记住密码_Click);
            // 
            // lb_记住密码
            // 
            this.lb_记住密码.Font = new System.Drawing.Font("微软雅黑", 7.8F);
            this.lb_记住密码.ForeColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.lb_记住密码.Location = new System.Drawing.Point(26, 0);
            this.lb_记住密码.MaximumSize = new System.Drawing.Size(95, 20);
            this.lb_记住密码.MinimumSize = new System.Drawing.Size(95, 20);
            this.lb_记住密码.Name = "lb_记住密码";
            this.lb_记住密码.Size = new System.Drawing.Size(95, 20);
            this.lb_记住密码.TabIndex = 48;
            this.lb_记住密码.Text = "记住密码";
            this.lb_记住密码.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_记住密码.Click += new System.EventHandler(this.lb_记住密码_Click);
            // 
            // lb_忘记密码
            // 
            this.lb_忘记密码.Dock = System.Windows.Forms.DockStyle.Right;
            this.lb_忘记密码.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lb_忘记密码.ForeColor = System.Drawing.Color.FromArgb(151, 151, 151);
            this.lb_忘记密码.Location = new System.Drawing.Point(176, 0);
            this.lb_忘记密码.Margin = new System.Windows.Forms.Padding(0);
            this.lb_忘记密码.MaximumSize = new System.Drawing.Size(110, 20);
            this.lb_忘记密码.MinimumSize = new System.Drawing.Size(110, 20);
            this.lb_忘记密码.Name = "lb_忘记密码";
            this.lb_忘记密码.Size = new System.Drawing.Size(110, 20);
            this.lb_忘记密码.TabIndex = 40;
            this.lb_忘记密码.Text = "忘记密码？";
            this.lb_忘记密码.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_忘记密码.Click += new System.EventHandler(this.lb_忘记密码_Click);
            this.lb_忘记密码.MouseEnter += new System.EventHandler(this.lb_忘记密码_MouseEnter);
            this.lb_忘记密码.MouseLeave += new System.EventHandler(this.lb_忘记密码_MouseLeave);
            // 
            // te_phone
            // 
            this.te_phone.Location = new System.Drawing.Point(36, 229);
            this.te_phone.Name = "te_phone";
            this.te_phone.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.te_phone.Properties.Appearance.Options.UseFont = true;
            this.te_phone.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.te_phone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.te_phone.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.te_phone.Properties.NullValuePrompt = "手机号码";
            this.te_phone.Properties.NullValuePromptShowForEmptyValue = true;
            this.te_phone.Properties.ShowNullValuePromptWhenFocused = true;
            this.te_phone.Size = new System.Drawing.Size(286, 32);
            this.te_phone.TabIndex = 49;
            this.te_phone.EditValueChanged += new System.EventHandler(this.te_phone_EditValueChanged);
            // 
            // cb_phone
            // 
            this.cb_phone.Location = new System.Drawing.Point(36, 229);
            this.cb_phone.Name = "cb_phone";
            this.cb_phone.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cb_phone.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.cb_phone.Properties.Appearance.Options.UseFont = true;
            this.cb_phone.Properties.Appearance.Options.UseForeColor = true;
            this.cb_phone.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cb_phone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_phone.Properties.DropDownItemHeight = 36;
            this.cb_phone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cb_phone.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.cb_phone.Properties.NullValuePrompt = "手机号码";
            this.cb_phone.Properties.NullValuePromptShowForEmptyValue = true;
            this.cb_phone.Properties.ShowNullValuePromptWhenFocused = true;
            this.cb_phone.Size = new System.Drawing.Size(286, 32);
            this.cb_phone.TabIndex = 45;
            this.cb_phone.SelectedIndexChanged += new System.EventHandler(this.cb_phone_SelectedIndexChanged);
            // 
            // sp_hint
            // 
            this.sp_hint.Controls.Add(this.lb_hint);
            this.sp_hint.Location = new System.Drawing.Point(12, 333);
            this.sp_hint.Name = "sp_hint";
            this.sp_hint.Size = new System.Drawing.Size(340, 40);
            this.sp_hint.TabIndex = 39;
            this.sp_hint.Text = "sidePanel1";
            // 
            // lb_hint
            // 
            this.lb_hint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_hint.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lb_hint.ForeColor = System.Drawing.Color.Red;
            this.lb_hint.Location = new System.Drawing.Point(0, 0);
            this.lb_hint.Name = "lb_hint";
            this.lb_hint.Size = new System.Drawing.Size(340, 40);
            this.lb_hint.TabIndex = 38;
            this.lb_hint.Text = "用户名和密码不能为空！";
            this.lb_hint.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lb_support
            // 
            this.lb_support.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.lb_support.ForeColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.lb_support.Location = new System.Drawing.Point(1, 476);
            this.lb_support.Name = "lb_support";
            this.lb_support.Size = new System.Drawing.Size(358, 20);
            this.lb_support.TabIndex = 41;
            this.lb_support.Text = "技术支持© 湖南感动数字技术服务有限公司";
            this.lb_support.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linklb_copyright
            // 
            this.linklb_copyright.ActiveLinkColor = System.Drawing.Color.FromArgb(6, 166, 255);
            this.linklb_copyright.Font = new System.Drawing.Font("微软雅黑", 7F);
            this.linklb_copyright.ForeColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.linklb_copyright.LinkColor = System.Drawing.Color.FromArgb(112, 112, 112);
            this.linklb_copyright.Location = new System.Drawing.Point(1, 455);
            this.linklb_copyright.Name = "linklb_copyright";
            this.linklb_copyright.Size = new System.Drawing.Size(358, 20);
            this.linklb_copyright.TabIndex = 42;
            this.linklb_copyright.TabStop = true;
            this.linklb_copyright.Text = "版权© 2015-2025样本科技有限公司";
            this.linklb_copyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linklb_copyright.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklb_copyright_LinkClicked);
            this.linklb_copyright.MouseEnter += new System.EventHandler(this.linklb_copyright_MouseEnter);
            this.linklb_copyright.MouseLeave += new System.EventHandler(this.linklb_copyright_MouseLeave);
            // 
            // pb_yzm
            // 
            this.pb_yzm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_yzm.Location = new System.Drawing.Point(212, 314);
            this.pb_yzm.Name = "pb_yzm";
            this.pb_yzm.Size = new System.Drawing.Size(112, 32);
            this.pb_yzm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_yzm.TabIndex = 43;
            this.pb_yzm.TabStop = false;
            this.pb_yzm.Click += new System.EventHandler(this.pb_yzm_Click);
            this.pb_yzm.MouseEnter += new System.EventHandler(this.pb_yzm_MouseEnter);
            // 
            // pb_close
            // 
            this.pb_close.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
            this.pb_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_close.Location = new System.Drawing.Point(334, 6);
            this.pb_close.MaximumSize = new System.Drawing.Size(20, 20);
            this.pb_close.MinimumSize = new System.Drawing.Size(20, 20);
            this.pb_close.Name = "pb_close";
            this.pb_close.Size = new System.Drawing.Size(20, 20);
            this.pb_close.TabIndex = 42;
            this.pb_close.TabStop = false;
            this.pb_close.Click += new System.EventHandler(this.pb_close_Click);
            this.pb_close.MouseEnter += new System.EventHandler(this.pb_close_MouseEnter);
            this.pb_close.MouseLeave += new System.EventHandler(this.pb_close_MouseLeave);
            // 
            // btn_login
            // 
            this.btn_login.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_login.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_login.Appearance.Options.UseFont = true;
            this.btn_login.Appearance.Options.UseForeColor = true;
            this.btn_login.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.login_bg;
            this.btn_login.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_login.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_login.Location = new System.Drawing.Point(36, 375);
            this.btn_login.MaximumSize = new System.Drawing.Size(286, 47);
            this.btn_login.MinimumSize = new System.Drawing.Size(286, 47);
            this.btn_login.Name = "btn_login";
            this.btn_login.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_login.Size = new System.Drawing.Size(286, 47);
            this.btn_login.TabIndex = 0;
            this.btn_login.Text = "登录";
            this.btn_login.Click += new System.EventHandler(this.btn_login_Click);
            this.btn_login.MouseEnter += new System.EventHandler(this.btn_login_MouseEnter);
            this.btn_login.MouseLeave += new System.EventHandler(this.btn_login_MouseLeave);
            // 
            // te_yzm
            // 
            this.te_yzm.Location = new System.Drawing.Point(38, 319);
            this.te_yzm.Name = "te_yzm";
            this.te_yzm.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.te_yzm.Properties.Appearance.Options.UseFont = true;
            this.te_yzm.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.te_yzm.Properties.Mask.EditMask = "\\d{0,6}";
            this.te_yzm.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.te_yzm.Properties.NullValuePrompt = "验证码";
            this.te_yzm.Properties.NullValuePromptShowForEmptyValue = true;
            this.te_yzm.Properties.ShowNullValuePromptWhenFocused = true;
            this.te_yzm.Size = new System.Drawing.Size(168, 32);
            this.te_yzm.TabIndex = 38;
            this.te_yzm.EditValueChanged += new System.EventHandler(this.te_yzm_EditValueChanged);
            // 
            // pb_line_yzm
            // 
            this.pb_line_yzm.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.line;
            this.pb_line_yzm.Location = new System.Drawing.Point(36, 352);
            this.pb_line_yzm.MaximumSize = new System.Drawing.Size(287, 1);
            this.pb_line_yzm.MinimumSize = new System.Drawing.Size(287, 1);
            this.pb_line_yzm.Name = "pb_line_yzm";
            this.pb_line_yzm.Size = new System.Drawing.Size(287, 1);
            this.pb_line_yzm.TabIndex = 37;
            this.pb_line_yzm.TabStop = false;
            // 
            // te_pwd
            // 
            this.te_pwd.Location = new System.Drawing.Point(36, 273);
            this.te_pwd.Name = "te_pwd";
            this.te_pwd.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.te_pwd.Properties.Appearance.Options.UseFont = true;
            this.te_pwd.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.te_pwd.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.te_pwd.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.te_pwd.Properties.NullValuePrompt = "密码";
            this.te_pwd.Properties.NullValuePromptShowForEmptyValue = true;
            this.te_pwd.Properties.ShowNullValuePromptWhenFocused = true;
            this.te_pwd.Properties.UseSystemPasswordChar = true;
            this.te_pwd.Size = new System.Drawing.Size(286, 32);
            this.te_pwd.TabIndex = 6;
            this.te_pwd.EditValueChanged += new System.EventHandler(this.te_pwd_EditValueChanged);
            // 
            // pb_line_pwd
            // 
            this.pb_line_pwd.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.line;
            this.pb_line_pwd.Location = new System.Drawing.Point(36, 306);
            this.pb_line_pwd.MaximumSize = new System.Drawing.Size(287, 1);
            this.pb_line_pwd.MinimumSize = new System.Drawing.Size(287, 1);
            this.pb_line_pwd.Name = "pb_line_pwd";
            this.pb_line_pwd.Size = new System.Drawing.Size(287, 1);
            this.pb_line_pwd.TabIndex = 5;
            this.pb_line_pwd.TabStop = false;
            // 
            // pb_line_phone
            // 
            this.pb_line_phone.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.line;
            this.pb_line_phone.Location = new System.Drawing.Point(36, 261);
            this.pb_line_phone.MaximumSize = new System.Drawing.Size(287, 1);
            this.pb_line_phone.MinimumSize = new System.Drawing.Size(287, 1);
            this.pb_line_phone.Name = "pb_line_phone";
            this.pb_line_phone.Size = new System.Drawing.Size(287, 1);
            this.pb_line_phone.TabIndex = 3;
            this.pb_line_phone.TabStop = false;
            // 
            // lb_title
            // 
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lb_title.Location = new System.Drawing.Point(1, 130);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(358, 41);
            this.lb_title.TabIndex = 1;
            this.lb_title.Text = "solnolin";
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pb_logo
            // 
            this.pb_logo.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.logo_login;
            this.pb_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_logo.Location = new System.Drawing.Point(144, 45);
            this.pb_logo.MaximumSize = new System.Drawing.Size(72, 72);
            this.pb_logo.MinimumSize = new System.Drawing.Size(72, 72);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(72, 72);
            this.pb_logo.TabIndex = 0;
            this.pb_logo.TabStop = false;
            this.pb_logo.Click += new System.EventHandler(this.pb_logo_Click);
            // 
            // loadingTimer
            // 
            this.loadingTimer.Tick += new System.EventHandler(this.loadingTimer_Tick_1);
            // 
            // Frm_Login
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 538);
            this.Controls.Add(this.sp_main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(360, 538);
            this.MinimumSize = new System.Drawing.Size(360, 538);
            this.Name = "Frm_Login";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Login_FormClosed);
            this.Load += new System.EventHandler(this.Frm_Login_Load);
            this.sp_main.ResumeLayout(false);
            this.sp_mm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.te_phone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_phone.Properties)).EndInit();
            this.sp_hint.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_yzm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_yzm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_line_yzm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.te_pwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_line_pwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_line_phone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sp_main;
        private System.Windows.Forms.PictureBox pb_logo;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.PictureBox pb_line_phone;
        private DevExpress.XtraEditors.TextEdit te_pwd;
        private System.Windows.Forms.PictureBox pb_line_pwd;
        private DevExpress.XtraEditors.TextEdit te_yzm;
        private System.Windows.Forms.PictureBox pb_line_yzm;
        private System.Windows.Forms.PictureBox pb_close;
        private DevExpress.XtraEditors.SimpleButton btn_login;
        private System.Windows.Forms.PictureBox pb_yzm;
        private System.Windows.Forms.Label lb_hint;
        private DevExpress.XtraEditors.SidePanel sp_hint;
        private System.Windows.Forms.Timer autoLoginTimer;
        private System.Windows.Forms.Timer loadingTimer;
        private System.Windows.Forms.Label lb_忘记密码;
        private System.Windows.Forms.LinkLabel linklb_copyright;
        private System.Windows.Forms.Label lb_support;
        private DevExpress.XtraEditors.ComboBoxEdit cb_phone;
        private DevExpress.XtraEditors.SimpleButton btn_记住密码;
        private System.Windows.Forms.Label lb_记住密码;
        private DevExpress.XtraEditors.TextEdit te_phone;
        private DevExpress.XtraEditors.SidePanel sp_mm;
        private System.Windows.Forms.Timer checkingTimer;
        private System.Windows.Forms.LinkLabel lb_devNum;
        private DevExpress.XtraEditors.SimpleButton btn_关于;
    }
}
