namespace BRIROVIA.JALVIRA.UI
{
    partial class Frm_MessagePrompt
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_MessagePrompt));
            this.pl_main = new System.Windows.Forms.Panel();
            this.pl_content = new System.Windows.Forms.Panel();
            this.pl_bottom = new System.Windows.Forms.Panel();
            this.lb_hint = new System.Windows.Forms.Label();
            this.btn_自动关闭 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_自动关闭 = new System.Windows.Forms.Label();
            this.btn_消息声音 = new DevExpress.XtraEditors.SimpleButton();
            this.lb_消息声音 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pl_title = new System.Windows.Forms.Panel();
            this.lb_title = new System.Windows.Forms.Label();
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.autoCloseTimer = new System.Windows.Forms.Timer(this.components);
            this.pl_main.SuspendLayout();
            this.pl_content.SuspendLayout();
            this.pl_bottom.SuspendLayout();
            this.pl_title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pl_main
            // 
            this.pl_main.BackColor = System.Drawing.Color.White;
            this.pl_main.Controls.Add(this.pl_content);
            this.pl_main.Controls.Add(this.pl_title);
            this.pl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_main.Location = new System.Drawing.Point(0, 0);
            this.pl_main.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pl_main.Name = "pl_main";
            this.pl_main.Size = new System.Drawing.Size(386, 288);
            this.pl_main.TabIndex = 0;
            // 
            // pl_content
            // 
            this.pl_content.AutoScroll = true;
            this.pl_content.Controls.Add(this.pl_bottom);
            this.pl_content.Controls.Add(this.flowLayoutPanel1);
            this.pl_content.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pl_content.Location = new System.Drawing.Point(0, 36);
            this.pl_content.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pl_content.Name = "pl_content";
            this.pl_content.Size = new System.Drawing.Size(386, 252);
            this.pl_content.TabIndex = 1;
            // 
            // pl_bottom
            // 
            this.pl_bottom.Controls.Add(this.lb_hint);
            this.pl_bottom.Controls.Add(this.btn_自动关闭);
            this.pl_bottom.Controls.Add(this.lb_自动关闭);
            this.pl_bottom.Controls.Add(this.btn_消息声音);
            this.pl_bottom.Controls.Add(this.lb_消息声音);
            this.pl_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pl_bottom.Location = new System.Drawing.Point(0, 213);
            this.pl_bottom.Name = "pl_bottom";
            this.pl_bottom.Size = new System.Drawing.Size(386, 39);
            this.pl_bottom.TabIndex = 1;
            // 
            // lb_hint
            // 
            this.lb_hint.AutoSize = true;
            this.lb_hint.Font = new System.Drawing.Font("微软雅黑", 7.2F);
            this.lb_hint.ForeColor = System.Drawing.Color.Red;
            this.lb_hint.Location = new System.Drawing.Point(315, 11);
            this.lb_hint.Name = "lb_hint";
            this.lb_hint.Size = new System.Drawing.Size(58, 17);
            this.lb_hint.TabIndex = 53;
            this.lb_hint.Text = "共有10条";
            // 
            // btn_自动关闭
            // 
            this.btn_自动关闭.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_自动关闭.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_自动关闭.Appearance.Options.UseFont = true;
            this.btn_自动关闭.Appearance.Options.UseForeColor = true;
            this.btn_自动关闭.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_自动关闭.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_自动关闭.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_自动关闭.Location = new System.Drawing.Point(143, 10);
            this.btn_自动关闭.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_自动关闭.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_自动关闭.Name = "btn_自动关闭";
            this.btn_自动关闭.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_自动关闭.Size = new System.Drawing.Size(20, 20);
            this.btn_自动关闭.TabIndex = 51;
            this.btn_自动关闭.Click += new System.EventHandler(this.btn_自动关闭_Click);
            // 
            // lb_自动关闭
            // 
            this.lb_自动关闭.AutoSize = true;
            this.lb_自动关闭.Font = new System.Drawing.Font("微软雅黑", 7.8F);
            this.lb_自动关闭.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.lb_自动关闭.Location = new System.Drawing.Point(162, 10);
            this.lb_自动关闭.MaximumSize = new System.Drawing.Size(95, 20);
            this.lb_自动关闭.MinimumSize = new System.Drawing.Size(95, 20);
            this.lb_自动关闭.Name = "lb_自动关闭";
            this.lb_自动关闭.Size = new System.Drawing.Size(95, 20);
            this.lb_自动关闭.TabIndex = 52;
            this.lb_自动关闭.Text = "自动关闭";
            this.lb_自动关闭.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_自动关闭.Click += new System.EventHandler(this.lb_自动关闭_Click);
            // 
            // btn_消息声音
            // 
            this.btn_消息声音.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_消息声音.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_消息声音.Appearance.Options.UseFont = true;
            this.btn_消息声音.Appearance.Options.UseForeColor = true;
            this.btn_消息声音.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_消息声音.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_消息声音.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_消息声音.Location = new System.Drawing.Point(17, 10);
            this.btn_消息声音.MaximumSize = new System.Drawing.Size(20, 20);
            this.btn_消息声音.MinimumSize = new System.Drawing.Size(20, 20);
            this.btn_消息声音.Name = "btn_消息声音";
            this.btn_消息声音.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_消息声音.Size = new System.Drawing.Size(20, 20);
            this.btn_消息声音.TabIndex = 49;
            this.btn_消息声音.Click += new System.EventHandler(this.btn_消息声音_Click);
            // 
            // lb_消息声音
            // 
            this.lb_消息声音.Font = new System.Drawing.Font("微软雅黑", 7.8F);
            this.lb_消息声音.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(151)))), ((int)(((byte)(151)))));
            this.lb_消息声音.Location = new System.Drawing.Point(35, 10);
            this.lb_消息声音.MaximumSize = new System.Drawing.Size(95, 20);
            this.lb_消息声音.MinimumSize = new System.Drawing.Size(95, 20);
            this.lb_消息声音.Name = "lb_消息声音";
            this.lb_消息声音.Size = new System.Drawing.Size(95, 20);
            this.lb_消息声音.TabIndex = 50;
            this.lb_消息声音.Text = "声音提醒";
            this.lb_消息声音.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_消息声音.Click += new System.EventHandler(this.lb_消息声音_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(385, 212);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // pl_title
            // 
            this.pl_title.Controls.Add(this.lb_title);
            this.pl_title.Controls.Add(this.pb_close);
            this.pl_title.Controls.Add(this.pictureBox1);
            this.pl_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_title.Location = new System.Drawing.Point(0, 0);
            this.pl_title.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pl_title.MaximumSize = new System.Drawing.Size(386, 35);
            this.pl_title.MinimumSize = new System.Drawing.Size(386, 35);
            this.pl_title.Name = "pl_title";
            this.pl_title.Size = new System.Drawing.Size(386, 35);
            this.pl_title.TabIndex = 0;
            // 
            // lb_title
            // 
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_title.ForeColor = System.Drawing.Color.Black;
            this.lb_title.Location = new System.Drawing.Point(35, 4);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(163, 27);
            this.lb_title.TabIndex = 51;
            this.lb_title.Text = "消息通知";
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pb_close
            // 
            this.pb_close.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
            this.pb_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_close.Location = new System.Drawing.Point(358, 8);
            this.pb_close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb_close.MaximumSize = new System.Drawing.Size(18, 18);
            this.pb_close.MinimumSize = new System.Drawing.Size(18, 18);
            this.pb_close.Name = "pb_close";
            this.pb_close.Size = new System.Drawing.Size(18, 18);
            this.pb_close.TabIndex = 50;
            this.pb_close.TabStop = false;
            this.pb_close.Click += new System.EventHandler(this.pb_close_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.logo_128_transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(8, 6);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.MaximumSize = new System.Drawing.Size(22, 22);
            this.pictureBox1.MinimumSize = new System.Drawing.Size(22, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // Frm_MessagePrompt
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(386, 288);
            this.Controls.Add(this.pl_main);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(386, 288);
            this.MinimumSize = new System.Drawing.Size(386, 288);
            this.Name = "Frm_MessagePrompt";
            this.ShowInTaskbar = false;
            this.Text = "消息通知";
            this.Load += new System.EventHandler(this.Frm_MessagePrompt_Load);
            this.pl_main.ResumeLayout(false);
            this.pl_content.ResumeLayout(false);
            this.pl_bottom.ResumeLayout(false);
            this.pl_bottom.PerformLayout();
            this.pl_title.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pl_main;
        private System.Windows.Forms.Panel pl_title;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pb_close;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Panel pl_content;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pl_bottom;
        private System.Windows.Forms.Label lb_hint;
        private DevExpress.XtraEditors.SimpleButton btn_自动关闭;
        private System.Windows.Forms.Label lb_自动关闭;
        private DevExpress.XtraEditors.SimpleButton btn_消息声音;
        private System.Windows.Forms.Label lb_消息声音;
        private System.Windows.Forms.Timer autoCloseTimer;
    }
}
