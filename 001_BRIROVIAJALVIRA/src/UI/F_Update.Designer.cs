namespace BRIROVIA.JALVIRA.UI
{
    partial class F_Update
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Update));
            this.sp_main = new DevExpress.XtraEditors.SidePanel();
            this.lb_versionCode = new System.Windows.Forms.Label();
            this.lb_versionNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.sp_title = new DevExpress.XtraEditors.SidePanel();
            this.pb_min = new System.Windows.Forms.PictureBox();
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.lb_title = new System.Windows.Forms.Label();
            this.pb_logo = new System.Windows.Forms.PictureBox();
            this.panel_updateInfo = new System.Windows.Forms.Panel();
            this.rtb_updateInfo = new System.Windows.Forms.RichTextBox();
            this.lb_hint = new System.Windows.Forms.Label();
            this.btn_取消 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_confirm = new DevExpress.XtraEditors.SimpleButton();
            this.sp_main.SuspendLayout();
            this.sp_title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
            this.panel_updateInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // sp_main
            // 
            this.sp_main.Appearance.BackColor = System.Drawing.Color.White;
            this.sp_main.Appearance.Options.UseBackColor = true;
            this.sp_main.Controls.Add(this.lb_versionCode);
            this.sp_main.Controls.Add(this.lb_versionNumber);
            this.sp_main.Controls.Add(this.label2);
            this.sp_main.Controls.Add(this.sp_title);
            this.sp_main.Controls.Add(this.pb_logo);
            this.sp_main.Controls.Add(this.panel_updateInfo);
            this.sp_main.Controls.Add(this.lb_hint);
            this.sp_main.Controls.Add(this.btn_取消);
            this.sp_main.Controls.Add(this.btn_confirm);
            this.sp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_main.Location = new System.Drawing.Point(0, 0);
            this.sp_main.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.sp_main.MaximumSize = new System.Drawing.Size(580, 400);
            this.sp_main.MinimumSize = new System.Drawing.Size(580, 400);
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new System.Drawing.Size(580, 400);
            this.sp_main.TabIndex = 0;
            this.sp_main.Text = "sidePanel1";
            // 
            // lb_versionCode
            // 
            this.lb_versionCode.BackColor = System.Drawing.Color.Transparent;
            this.lb_versionCode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_versionCode.ForeColor = System.Drawing.Color.Black;
            this.lb_versionCode.Location = new System.Drawing.Point(106, 102);
            this.lb_versionCode.Name = "lb_versionCode";
            this.lb_versionCode.Size = new System.Drawing.Size(331, 25);
            this.lb_versionCode.TabIndex = 46;
            this.lb_versionCode.Text = "版本编码：1";
            this.lb_versionCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_versionNumber
            // 
            this.lb_versionNumber.BackColor = System.Drawing.Color.Transparent;
            this.lb_versionNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_versionNumber.ForeColor = System.Drawing.Color.Black;
            this.lb_versionNumber.Location = new System.Drawing.Point(106, 77);
            this.lb_versionNumber.Name = "lb_versionNumber";
            this.lb_versionNumber.Size = new System.Drawing.Size(331, 25);
            this.lb_versionNumber.TabIndex = 45;
            this.lb_versionNumber.Text = "版本号：1.0.1";
            this.lb_versionNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 139);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 20);
            this.label2.TabIndex = 44;
            this.label2.Text = "更新说明";
            // 
            // sp_title
            // 
            this.sp_title.AllowResize = false;
            this.sp_title.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.sp_title.Appearance.Options.UseBorderColor = true;
            this.sp_title.Controls.Add(this.pb_min);
            this.sp_title.Controls.Add(this.pb_close);
            this.sp_title.Controls.Add(this.lb_title);
            this.sp_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.sp_title.Location = new System.Drawing.Point(0, 0);
            this.sp_title.MaximumSize = new System.Drawing.Size(580, 32);
            this.sp_title.MinimumSize = new System.Drawing.Size(580, 32);
            this.sp_title.Name = "sp_title";
            this.sp_title.Size = new System.Drawing.Size(580, 32);
            this.sp_title.TabIndex = 43;
            this.sp_title.Text = "sidePanel1";
            this.sp_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseDown);
            this.sp_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseMove);
            this.sp_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sp_title_MouseUp);
            // 
            // pb_min
            // 
            this.pb_min.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.min;
            this.pb_min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_min.Location = new System.Drawing.Point(522, 6);
            this.pb_min.MaximumSize = new System.Drawing.Size(20, 20);
            this.pb_min.MinimumSize = new System.Drawing.Size(20, 20);
            this.pb_min.Name = "pb_min";
            this.pb_min.Size = new System.Drawing.Size(20, 20);
            this.pb_min.TabIndex = 44;
            this.pb_min.TabStop = false;
            this.pb_min.Click += new System.EventHandler(this.pb_min_Click);
            this.pb_min.MouseEnter += new System.EventHandler(this.pb_min_MouseEnter);
            this.pb_min.MouseLeave += new System.EventHandler(this.pb_min_MouseLeave);
            // 
            // pb_close
            // 
            this.pb_close.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
            this.pb_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_close.Location = new System.Drawing.Point(554, 6);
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
            // lb_title
            // 
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lb_title.Location = new System.Drawing.Point(6, 0);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(90, 32);
            this.lb_title.TabIndex = 0;
            this.lb_title.Text = "版本更新";
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_title_MouseDown);
            this.lb_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_title_MouseMove);
            this.lb_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lb_title_MouseUp);
            // 
            // pb_logo
            // 
            this.pb_logo.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.logo_128_transparent;
            this.pb_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_logo.Location = new System.Drawing.Point(15, 49);
            this.pb_logo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pb_logo.MaximumSize = new System.Drawing.Size(80, 80);
            this.pb_logo.MinimumSize = new System.Drawing.Size(80, 80);
            this.pb_logo.Name = "pb_logo";
            this.pb_logo.Size = new System.Drawing.Size(80, 80);
            this.pb_logo.TabIndex = 42;
            this.pb_logo.TabStop = false;
            // 
            // panel_updateInfo
            // 
            this.panel_updateInfo.Controls.Add(this.rtb_updateInfo);
            this.panel_updateInfo.Location = new System.Drawing.Point(15, 167);
            this.panel_updateInfo.Name = "panel_updateInfo";
            this.panel_updateInfo.Size = new System.Drawing.Size(550, 167);
            this.panel_updateInfo.TabIndex = 41;
            this.panel_updateInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_updateInfo_Paint);
            // 
            // rtb_updateInfo
            // 
            this.rtb_updateInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_updateInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtb_updateInfo.Location = new System.Drawing.Point(3, 1);
            this.rtb_updateInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rtb_updateInfo.Name = "rtb_updateInfo";
            this.rtb_updateInfo.Size = new System.Drawing.Size(546, 162);
            this.rtb_updateInfo.TabIndex = 40;
            this.rtb_updateInfo.Text = "";
            // 
            // lb_hint
            // 
            this.lb_hint.BackColor = System.Drawing.Color.Transparent;
            this.lb_hint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_hint.ForeColor = System.Drawing.Color.Black;
            this.lb_hint.Location = new System.Drawing.Point(106, 52);
            this.lb_hint.Name = "lb_hint";
            this.lb_hint.Size = new System.Drawing.Size(331, 25);
            this.lb_hint.TabIndex = 39;
            this.lb_hint.Text = "发现新版本，是否立即更新？";
            this.lb_hint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_取消
            // 
            this.btn_取消.Appearance.BackColor = System.Drawing.Color.Silver;
            this.btn_取消.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_取消.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btn_取消.Appearance.Options.UseBackColor = true;
            this.btn_取消.Appearance.Options.UseFont = true;
            this.btn_取消.Appearance.Options.UseForeColor = true;
            this.btn_取消.AppearanceHovered.BackColor = System.Drawing.Color.DarkGray;
            this.btn_取消.AppearanceHovered.Options.UseBackColor = true;
            this.btn_取消.AppearancePressed.BackColor = System.Drawing.Color.DarkGray;
            this.btn_取消.AppearancePressed.Options.UseBackColor = true;
            this.btn_取消.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_取消.Location = new System.Drawing.Point(328, 350);
            this.btn_取消.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_取消.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_取消.Name = "btn_取消";
            this.btn_取消.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_取消.Size = new System.Drawing.Size(108, 36);
            this.btn_取消.TabIndex = 38;
            this.btn_取消.Text = "取消";
            this.btn_取消.Click += new System.EventHandler(this.btn_取消_Click);
            // 
            // btn_confirm
            // 
            this.btn_confirm.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(101)))), ((int)(((byte)(248)))));
            this.btn_confirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_confirm.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_confirm.Appearance.Options.UseBackColor = true;
            this.btn_confirm.Appearance.Options.UseFont = true;
            this.btn_confirm.Appearance.Options.UseForeColor = true;
            this.btn_confirm.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(80)))), ((int)(((byte)(194)))));
            this.btn_confirm.AppearanceHovered.Options.UseBackColor = true;
            this.btn_confirm.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(80)))), ((int)(((byte)(194)))));
            this.btn_confirm.AppearancePressed.Options.UseBackColor = true;
            this.btn_confirm.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_confirm.Location = new System.Drawing.Point(453, 350);
            this.btn_confirm.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_confirm.Name = "btn_confirm";
            this.btn_confirm.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_confirm.Size = new System.Drawing.Size(111, 36);
            this.btn_confirm.TabIndex = 37;
            this.btn_confirm.Text = "下载更新";
            this.btn_confirm.Click += new System.EventHandler(this.btn_confirm_Click);
            // 
            // F_Update
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(580, 400);
            this.Controls.Add(this.sp_main);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(580, 400);
            this.MinimumSize = new System.Drawing.Size(580, 400);
            this.Name = "F_Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "版本更新";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.F_Update_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.F_Update_FormClosed);
            this.Load += new System.EventHandler(this.F_Update_Load);
            this.sp_main.ResumeLayout(false);
            this.sp_main.PerformLayout();
            this.sp_title.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
            this.panel_updateInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sp_main;
        private DevExpress.XtraEditors.SimpleButton btn_取消;
        private DevExpress.XtraEditors.SimpleButton btn_confirm;
        private System.Windows.Forms.Label lb_hint;
        private System.Windows.Forms.RichTextBox rtb_updateInfo;
        private System.Windows.Forms.Panel panel_updateInfo;
        private System.Windows.Forms.PictureBox pb_logo;
        private DevExpress.XtraEditors.SidePanel sp_title;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lb_versionCode;
        private System.Windows.Forms.Label lb_versionNumber;
        private System.Windows.Forms.PictureBox pb_close;
        private System.Windows.Forms.PictureBox pb_min;
    }
}
