namespace BRIROVIA.JALVIRA
{
    partial class Frm_About
    {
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_About));
            this.sp_main = new DevExpress.XtraEditors.SidePanel();
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.linklb_copyright = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pb_wechat = new System.Windows.Forms.PictureBox();
            this.pb_app = new System.Windows.Forms.PictureBox();
            this.lb_support = new System.Windows.Forms.Label();
            this.lb_version = new System.Windows.Forms.Label();
            this.lb_v = new System.Windows.Forms.Label();
            this.lb_name = new System.Windows.Forms.Label();
            this.lb_n = new System.Windows.Forms.Label();
            this.pb_logo = new System.Windows.Forms.PictureBox();
            this.lb_devNum = new System.Windows.Forms.LinkLabel();
            this.sp_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_wechat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_app)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // sp_main
            // 
            this.sp_main.Appearance.BackColor = System.Drawing.Color.White;
            this.sp_main.Appearance.Options.UseBackColor = true;
            this.sp_main.Controls.Add(this.lb_devNum);
            this.sp_main.Controls.Add(this.pb_close);
            this.sp_main.Controls.Add(this.linklb_copyright);
            this.sp_main.Controls.Add(this.label5);
            this.sp_main.Controls.Add(this.label4);
            this.sp_main.Controls.Add(this.pb_wechat);
            this.sp_main.Controls.Add(this.pb_app);
            this.sp_main.Controls.Add(this.lb_support);
            this.sp_main.Controls.Add(this.lb_version);
            this.sp_main.Controls.Add(this.lb_v);
            this.sp_main.Controls.Add(this.lb_name);
            this.sp_main.Controls.Add(this.lb_n);
            this.sp_main.Controls.Add(this.pb_logo);
            this.sp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_main.Location = new System.Drawing.Point(0, 0);
            this.sp_main.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new System.Drawing.Size(350, 420);
            this.sp_main.TabIndex = 0;
            this.sp_main.Text = "sidePanel1";
            this.sp_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseDown);
            this.sp_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseMove);
            this.sp_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseUp);
            // 
            // pb_close
            // 
            this.pb_close.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
            this.pb_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_close.Location = new System.Drawing.Point(324, 6);
            this.pb_close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb_close.MaximumSize = new System.Drawing.Size(20, 20);
            this.pb_close.MinimumSize = new System.Drawing.Size(20, 20);
            this.pb_close.Name = "pb_close";
            this.pb_close.Size = new System.Drawing.Size(20, 20);
            this.pb_close.TabIndex = 44;
            this.pb_close.TabStop = false;
            this.pb_close.Click += new System.EventHandler(this.pb_close_Click);
            this.pb_close.MouseEnter += new System.EventHandler(this.pb_close_MouseEnter);
            this.pb_close.MouseLeave += new System.EventHandler(this.pb_close_MouseLeave);
            // 
            // linklb_copyright
            // 
            this.linklb_copyright.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.linklb_copyright.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.linklb_copyright.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.linklb_copyright.Location = new System.Drawing.Point(0, 326);
            this.linklb_copyright.MaximumSize = new System.Drawing.Size(350, 24);
            this.linklb_copyright.MinimumSize = new System.Drawing.Size(350, 24);
            this.linklb_copyright.Name = "linklb_copyright";
            this.linklb_copyright.Size = new System.Drawing.Size(350, 24);
            this.linklb_copyright.TabIndex = 13;
            this.linklb_copyright.TabStop = true;
            this.linklb_copyright.Text = "版权© 2015-2025星河健康科技有限公司";
            this.linklb_copyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linklb_copyright.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklb_copyright_LinkClicked);
            this.linklb_copyright.MouseEnter += new System.EventHandler(this.linklb_copyright_MouseEnter);
            this.linklb_copyright.MouseLeave += new System.EventHandler(this.linklb_copyright_MouseLeave);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(190, 268);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 29);
            this.label5.TabIndex = 12;
            this.label5.Text = "微信公众号";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(30, 268);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 29);
            this.label4.TabIndex = 11;
            this.label4.Text = "安卓/苹果APP";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pb_wechat
            // 
            this.pb_wechat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_wechat.ErrorImage = global::BRIROVIA.JALVIRA.Properties.Resources.weixin;
            this.pb_wechat.InitialImage = global::BRIROVIA.JALVIRA.Properties.Resources.weixin;
            this.pb_wechat.Location = new System.Drawing.Point(190, 135);
            this.pb_wechat.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pb_wechat.MaximumSize = new System.Drawing.Size(130, 130);
            this.pb_wechat.MinimumSize = new System.Drawing.Size(130, 130);
            this.pb_wechat.Name = "pb_wechat";
            this.pb_wechat.Size = new System.Drawing.Size(130, 130);
            this.pb_wechat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_wechat.TabIndex = 10;
            this.pb_wechat.TabStop = false;
            // 
            // pb_app
            // 
            this.pb_app.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_app.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pb_app.ErrorImage")));
            this.pb_app.InitialImage = ((System.Drawing.Image)(resources.GetObject("pb_app.InitialImage")));
            this.pb_app.Location = new System.Drawing.Point(30, 135);
            this.pb_app.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pb_app.MaximumSize = new System.Drawing.Size(130, 130);
            this.pb_app.MinimumSize = new System.Drawing.Size(130, 130);
            this.pb_app.Name = "pb_app";
            this.pb_app.Size = new System.Drawing.Size(130, 130);
            this.pb_app.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_app.TabIndex = 9;
            this.pb_app.TabStop = false;
            // 
            // lb_support
            // 
            this.lb_support.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lb_support.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.lb_support.Location = new System.Drawing.Point(0, 351);
            this.lb_support.MaximumSize = new System.Drawing.Size(360, 24);
            this.lb_support.MinimumSize = new System.Drawing.Size(360, 24);
            this.lb_support.Name = "lb_support";
            this.lb_support.Size = new System.Drawing.Size(360, 24);
            this.lb_support.TabIndex = 8;
            this.lb_support.Text = "技术支持© 云帆软件有限公司";
            this.lb_support.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_support.Click += new System.EventHandler(this.lb_support_Click);
            // 
            // lb_version
            // 
            this.lb_version.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_version.Location = new System.Drawing.Point(165, 78);
            this.lb_version.Name = "lb_version";
            this.lb_version.Size = new System.Drawing.Size(155, 30);
            this.lb_version.TabIndex = 5;
            this.lb_version.Text = "V1.0";
            // 
            // lb_v
            // 
            this.lb_v.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_v.Location = new System.Drawing.Point(115, 78);
            this.lb_v.Name = "lb_v";
            this.lb_v.Size = new System.Drawing.Size(50, 30);
            this.lb_v.TabIndex = 4;
            this.lb_v.Text = "版本:";
            this.lb_v.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lb_name
            // 
            this.lb_name.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_name.Location = new System.Drawing.Point(165, 44);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(155, 30);
            this.lb_name.TabIndex = 3;
            this.lb_name.Text = "solnolin";
            this.lb_name.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lb_n
            // 
            this.lb_n.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_n.Location = new System.Drawing.Point(115, 44);
            this.lb_n.Name = "lb_n";
            this.lb_n.Size = new System.Drawing.Size(50, 30);
            this.lb_n.TabIndex = 2;
            this.lb_n.Text = "名称:";
            this.lb_n.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pb_logo
            // 
            this.pb_logo.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.logo_128_transparent;
            this.pb_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_logo.Location = new System.Drawing.Point(30, 37);
            this.pb_logo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pb_logo.MaximumSize = new System.Drawing.Size(80, 80);
            this.pb_logo.MinimumSize = new System.Drawing.Size(80, 80);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(80, 80);
            this.pb_logo.TabIndex = 0;
            this.pb_logo.TabStop = false;
            this.pb_logo.Click += new System.EventHandler(this.pb_logo_Click);
            // 
            // lb_devNum
            // 
            this.lb_devNum.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(166)))), ((int)(((byte)(255)))));
            this.lb_devNum.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lb_devNum.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.lb_devNum.Location = new System.Drawing.Point(0, 383);
            this.lb_devNum.MaximumSize = new System.Drawing.Size(350, 24);
            this.lb_devNum.MinimumSize = new System.Drawing.Size(350, 24);
            this.lb_devNum.Name = "lb_devNum";
            this.lb_devNum.Size = new System.Drawing.Size(350, 24);
            this.lb_devNum.TabIndex = 45;
            this.lb_devNum.TabStop = true;
            this.lb_devNum.Text = "设备编码：0000";
            this.lb_devNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_devNum.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lb_devNum_LinkClicked);
            // 
            // Frm_About
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(350, 420);
            this.Controls.Add(this.sp_main);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 420);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 420);
            this.Name = "Frm_About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_About_FormClosed);
            this.Load += new System.EventHandler(this.Frm_About_Load);
            this.sp_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_wechat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_app)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sp_main;
        private System.Windows.Forms.PictureBox pb_logo;
        private System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.Label lb_n;
        private System.Windows.Forms.Label lb_version;
        private System.Windows.Forms.Label lb_v;
        private System.Windows.Forms.Label lb_support;
        private System.Windows.Forms.PictureBox pb_app;
        private System.Windows.Forms.PictureBox pb_wechat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linklb_copyright;
        private System.Windows.Forms.PictureBox pb_close;
        private System.Windows.Forms.LinkLabel lb_devNum;
    }
}
