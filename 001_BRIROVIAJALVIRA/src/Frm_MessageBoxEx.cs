using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRIROVIA.JALVIRA.UI;

namespace BRIROVIA.JALVIRA
{
    public class Frm_MessageBoxEx : DevExpress.XtraEditors.XtraForm
    {

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private System.Windows.Forms.Label lb_msg;
        private System.Windows.Forms.Timer closeTimer;
        /// <summary>
        /// Set this before showing the form so the message is drawn with it.
        /// </summary>
        public Font MessageFont
        {
            get { return this.lb_msg.Font; }
            set { this.lb_msg.Font = value; }
        }

        public Frm_MessageBoxEx()
        {
            InitializeComponent();
        }

        public Frm_MessageBoxEx(string msg)
        {
            InitializeComponent();
            this.lb_msg.Text = msg;
            // Fires once after 2000 ms. The timer belongs to components, so it is disposed with
            // the form. The parameterless constructor never starts it.
            this.closeTimer.Interval = 2000;
            this.closeTimer.Tick += new EventHandler(this.CloseTimer_Tick);
            this.closeTimer.Start();
        }

        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps a further tick from calling Close again.
            this.closeTimer.Stop();
            this.Close();
        }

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
            this.sidePanel1 = new SidePanel();
            this.lb_msg = new Label();
            this.closeTimer = new Timer(this.components);
            sidePanel1.SuspendLayout();
            base.SuspendLayout();

            // 
            // sidePanel1
            // 
            this.sidePanel1.Appearance.BackColor = Color.White;
            this.sidePanel1.Appearance.Options.UseBackColor = true;
            this.sidePanel1.Controls.Add(this.lb_msg);
            this.sidePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanel1.Location = new System.Drawing.Point(0, 0);
            this.sidePanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new System.Drawing.Size(338, 122);
            this.sidePanel1.TabIndex = 0;
            this.sidePanel1.Text = "sidePanel1";
            // 
            // lb_msg
            // 
            this.lb_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_msg.Location = new System.Drawing.Point(0, 0);
            this.lb_msg.Name = "lb_msg";
            this.lb_msg.Size = new System.Drawing.Size(338, 122);
            this.lb_msg.TabIndex = 0;
            this.lb_msg.Text = "消息";
            this.lb_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // Frm_MessageBoxEx
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 122);
            this.Controls.Add(this.sidePanel1);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximumSize = new System.Drawing.Size(338, 122);
            this.MinimumSize = new System.Drawing.Size(338, 122);
            this.Name = "Frm_MessageBoxEx";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frm_MessageBoxEx";
            sidePanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        #endregion
    }
}
