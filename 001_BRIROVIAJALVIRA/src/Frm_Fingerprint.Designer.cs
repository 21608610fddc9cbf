namespace BRIROVIA.JALVIRA
{
    partial class Frm_Fingerprint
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
            this.components = new System.ComponentModel.Container();
            this.sp_main = new DevExpress.XtraEditors.SidePanel();
            this.lb_title = new System.Windows.Forms.Label();
            this.pb_close = new System.Windows.Forms.PictureBox();
            this.lb_hint = new System.Windows.Forms.Label();
            this.picFPImg = new System.Windows.Forms.PictureBox();
            this.waitTimer = new System.Windows.Forms.Timer(this.components);
            this.waitCloseTimer = new System.Windows.Forms.Timer(this.components);
            this.activeTimer = new System.Windows.Forms.Timer(this.components);
            this.sp_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFPImg)).BeginInit();
            this.SuspendLayout();
            // 
            // sp_main
            // 
            this.sp_main.Controls.Add(this.lb_title);
            this.sp_main.Controls.Add(this.pb_close);
            this.sp_main.Controls.Add(this.lb_hint);
            this.sp_main.Controls.Add(this.picFPImg);
            this.sp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp_main.Location = new System.Drawing.Point(0, 0);
            this.sp_main.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new System.Drawing.Size(464, 392);
            this.sp_main.TabIndex = 0;
            this.sp_main.Text = "sidePanel1";
            this.sp_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseDown);
            this.sp_main.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseMove);
            this.sp_main.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sp_main_MouseUp);
            // 
            // lb_title
            // 
            this.lb_title.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lb_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_title.Location = new System.Drawing.Point(3, 43);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(461, 37);
            this.lb_title.TabIndex = 46;
            this.lb_title.Text = "指纹注册";
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pb_close
            // 
            this.pb_close.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
            this.pb_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_close.Location = new System.Drawing.Point(432, 14);
            this.pb_close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pb_close.MaximumSize = new System.Drawing.Size(20, 24);
            this.pb_close.MinimumSize = new System.Drawing.Size(20, 24);
            this.pb_close.Name = "pb_close";
            this.pb_close.Size = new System.Drawing.Size(20, 24);
            this.pb_close.TabIndex = 45;
            this.pb_close.TabStop = false;
            this.pb_close.Click += new System.EventHandler(this.pb_close_Click);
            this.pb_close.MouseEnter += new System.EventHandler(this.pb_close_MouseEnter);
            this.pb_close.MouseLeave += new System.EventHandler(this.pb_close_MouseLeave);
            // 
            // lb_hint
            // 
            this.lb_hint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_hint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_hint.Location = new System.Drawing.Point(3, 336);
            this.lb_hint.Name = "lb_hint";
            this.lb_hint.Size = new System.Drawing.Size(461, 37);
            this.lb_hint.TabIndex = 10;
            this.lb_hint.Text = "指纹注册需要连续3次采集同一手指,请将手指按压指纹采集窗。";
            this.lb_hint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picFPImg
            // 
            this.picFPImg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picFPImg.Image = global::BRIROVIA.JALVIRA.Properties.Resources.Fingerprint;
            this.picFPImg.Location = new System.Drawing.Point(141, 85);
            this.picFPImg.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picFPImg.Name = "picFPImg";
            this.picFPImg.Size = new System.Drawing.Size(175, 241);
            this.picFPImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picFPImg.TabIndex = 9;
            this.picFPImg.TabStop = false;
            // 
            // activeTimer
            // 
            this.activeTimer.Tick += new System.EventHandler(this.activeTimer_Tick);
            // 
            // Frm_Fingerprint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 392);
            this.Controls.Add(this.sp_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Fingerprint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "指纹注册";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Fingerprint_FormClosed);
            this.Load += new System.EventHandler(this.Frm_Fingerprint_Load);
            this.sp_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFPImg)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sp_main;
        private System.Windows.Forms.PictureBox picFPImg;
        private System.Windows.Forms.Timer waitTimer;
        private System.Windows.Forms.Label lb_hint;
        private System.Windows.Forms.Timer waitCloseTimer;
        private System.Windows.Forms.PictureBox pb_close;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.Timer activeTimer;
    }
}
