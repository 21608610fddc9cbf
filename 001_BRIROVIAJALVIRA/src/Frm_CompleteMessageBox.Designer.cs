namespace BRIROVIA.JALVIRA
{
    partial class Frm_CompleteMessageBox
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
            this.sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            this.lb_failed = new System.Windows.Forms.Label();
            this.btn_ok = new DevExpress.XtraEditors.SimpleButton();
            this.lb_hint_2 = new System.Windows.Forms.Label();
            this.lb_hint_1 = new System.Windows.Forms.Label();
            this.sidePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sidePanel1
            // 
            this.sidePanel1.Controls.Add(this.lb_failed);
            this.sidePanel1.Controls.Add(this.btn_ok);
            this.sidePanel1.Controls.Add(this.lb_hint_2);
            this.sidePanel1.Controls.Add(this.lb_hint_1);
            this.sidePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanel1.Location = new System.Drawing.Point(0, 0);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new System.Drawing.Size(410, 198);
            this.sidePanel1.TabIndex = 0;
            this.sidePanel1.Text = "sidePanel1";
            // 
            // lb_failed
            // 
            this.lb_failed.AutoSize = true;
            this.lb_failed.Location = new System.Drawing.Point(10, 130);
            this.lb_failed.Name = "lb_failed";
            this.lb_failed.Size = new System.Drawing.Size(83, 18);
            this.lb_failed.TabIndex = 4;
            this.lb_failed.Text = "失败序号：";
            // 
            // btn_ok
            // 
            this.btn_ok.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(101)))), ((int)(((byte)(248)))));
            this.btn_ok.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btn_ok.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_ok.Appearance.Options.UseBackColor = true;
            this.btn_ok.Appearance.Options.UseFont = true;
            this.btn_ok.Appearance.Options.UseForeColor = true;
            this.btn_ok.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(80)))), ((int)(((byte)(194)))));
            this.btn_ok.AppearanceHovered.Options.UseBackColor = true;
            this.btn_ok.AppearancePressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(80)))), ((int)(((byte)(194)))));
            this.btn_ok.AppearancePressed.Options.UseBackColor = true;
            this.btn_ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_ok.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.btn_ok.Location = new System.Drawing.Point(308, 153);
            this.btn_ok.MaximumSize = new System.Drawing.Size(90, 33);
            this.btn_ok.MinimumSize = new System.Drawing.Size(90, 33);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_ok.Size = new System.Drawing.Size(90, 33);
            this.btn_ok.TabIndex = 3;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // lb_hint_2
            // 
            this.lb_hint_2.Location = new System.Drawing.Point(10, 66);
            this.lb_hint_2.Name = "lb_hint_2";
            this.lb_hint_2.Size = new System.Drawing.Size(385, 50);
            this.lb_hint_2.TabIndex = 1;
            this.lb_hint_2.Text = "保存路径:";
            // 
            // lb_hint_1
            // 
            this.lb_hint_1.Location = new System.Drawing.Point(10, 34);
            this.lb_hint_1.Name = "lb_hint_1";
            this.lb_hint_1.Size = new System.Drawing.Size(385, 23);
            this.lb_hint_1.TabIndex = 0;
            this.lb_hint_1.Text = "下载完成，成功(10)，失败(0)！耗时:";
            this.lb_hint_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Frm_CompleteMessageBox
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 198);
            this.Controls.Add(this.sidePanel1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm_CompleteMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frm_ComleteMessageBox";
            this.sidePanel1.ResumeLayout(false);
            this.sidePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private System.Windows.Forms.Label lb_hint_2;
        private System.Windows.Forms.Label lb_hint_1;
        private DevExpress.XtraEditors.SimpleButton btn_ok;
        private System.Windows.Forms.Label lb_failed;
    }
}
