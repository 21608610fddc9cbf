/*
 * Shows a borderless, always-on-top confirmation dialog like Frm_MessageBox that adds a checkbox
 * built from the image button btn_清除登录痕迹 and its label lb_清除登录痕迹. The checkbox state is held in
 * the static GlobalSettings.bIsClearLoginInfo rather than in the form. The constructor resets it
 * to false, and each click on the button or the label flips it and swaps the check or check_select
 * image to match. The value stays in GlobalSettings after the form closes, next to the
 * DialogResult set by OK, Cancel or the close icon. Dragging sp_main moves the window, and on Load
 * the label font is reduced on high-scale screens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRIROVIA.JALVIRA.UI;

namespace BRIROVIA.JALVIRA
{
    public class Frm_MessageBoxLogout : DevExpress.XtraEditors.XtraForm
    {

        #region 窗体拖动

        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//鼠标是否按下左键
        #endregion 窗体拖动

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.SidePanel sp_main;
        private System.Windows.Forms.Label lb_content;
        private System.Windows.Forms.Label lb_title;
        private DevExpress.XtraEditors.SimpleButton btn_ok;
        private System.Windows.Forms.PictureBox pb_close;
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private DevExpress.XtraEditors.SimpleButton btn_清除登录痕迹;
        private System.Windows.Forms.Label lb_清除登录痕迹;

        public Frm_MessageBoxLogout()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 窗体鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sp_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // For example, pressing at (40, 10) on sp_main stores (-40, -10). A later cursor
                // at screen (500, 300) moves the form to (460, 290), because sp_main fills the
                // borderless client area.
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        /// <summary>
        /// 窗体鼠标移动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sp_main_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        /// <summary>
        /// 窗体鼠标弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sp_main_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        /// <summary>
        /// 根据分辨率动态调整字体大小
        /// </summary>
        private void adjustFontSize()
        {
            // A scale of 1.75 or more gives 7pt and a scale from 1.5 up to 1.75 gives 8pt; below
            // 1.5 the designer's 9pt bold font is kept. For example, a 150% screen falls in the
            // second branch. The new fonts are created without FontStyle.Bold, so both smaller
            // sizes render regular weight.
            if(PrimaryScreen.ScaleX >= 1.75)
            {
                lb_清除登录痕迹.Font = new Font("微软雅黑", 7);           
            }
            else if(PrimaryScreen.ScaleX >= 1.5 && PrimaryScreen.ScaleX < 1.75)
            {
                lb_清除登录痕迹.Font = new Font("微软雅黑", 8);
            }
        }


        public Frm_MessageBoxLogout(string title, string content , MessageBoxButtons mode)
        {
            InitializeComponent();

            // Reset before the image is chosen, so every dialog opens unchecked whatever an
            // earlier dialog left in the shared flag. The branch below therefore follows this
            // reset value.
            GlobalSettings.bIsClearLoginInfo = false;

            this.TopMost = true;
            lb_title.Text = title;
            lb_content.Text = content;

            // Any other MessageBoxButtons value leaves both buttons at the designer's default,
            // which is visible.
            if (mode == MessageBoxButtons.OK)
            {
                this.btn_ok.Visible = true;
                this.btn_cancel.Visible = false;
            }
            else if (mode == MessageBoxButtons.OKCancel)
            {
                this.btn_ok.Visible = true;
                this.btn_cancel.Visible = true;
            }

            if(GlobalSettings.bIsClearLoginInfo)
            {
                //选中
                this.btn_清除登录痕迹.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check_select;
            }
            else
            {
                //未选中
                this.btn_清除登录痕迹.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            }
            
        }

        private void pb_close_Click(object sender, EventArgs e)
        {
            // Closing through the icon counts as Cancel. bIsClearLoginInfo keeps whatever state
            // the user toggled.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void pb_close_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close_hover;
        }

        private void pb_close_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
        }

        private void lb_清除登录痕迹_Click(object sender, EventArgs e)
        {
            // The label runs the same toggle as the button, so clicking the text also flips the
            // box. The image and the flag are always changed together so the picture matches the
            // stored state.
            if(GlobalSettings.bIsClearLoginInfo)
            {
                this.btn_清除登录痕迹.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
                GlobalSettings.bIsClearLoginInfo = false;

            }
            else
            {
                this.btn_清除登录痕迹.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check_select;
                GlobalSettings.bIsClearLoginInfo = true;

            }
        }

        /// <summary>
        /// Same toggle as lb_清除登录痕迹_Click. Changing one handler without the other would let the
        /// label and the box disagree.
        /// </summary>
        private void btn_清除登录痕迹_Click(object sender, EventArgs e)
        {
            if (GlobalSettings.bIsClearLoginInfo)
            {
                this.btn_清除登录痕迹.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
                GlobalSettings.bIsClearLoginInfo = false;

            }
            else
            {
                this.btn_清除登录痕迹.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check_select;
                GlobalSettings.bIsClearLoginInfo = true;

            }
        }

        private void Frm_MessageBoxLogout_Load(object sender, EventArgs e)
        {
            // Runs once when the form loads, after InitializeComponent has set the 9pt bold font
            // that this may replace.
            adjustFontSize();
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
            this.sp_main = new SidePanel();
            this.btn_清除登录痕迹 = new SimpleButton();
            this.lb_清除登录痕迹 = new Label();
            this.sidePanel1 = new SidePanel();
            this.lb_content = new Label();
            this.btn_cancel = new SimpleButton();
            this.pb_close = new PictureBox();
            this.btn_ok = new SimpleButton();
            this.lb_title = new Label();
            sp_main.SuspendLayout();
            sidePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).BeginInit();
            this.SuspendLayout();
            //
            // sp_main
            // 
            this.sp_main.Appearance.BackColor = Color.White;
            this.sp_main.Appearance.Options.UseBackColor = true;
            this.sp_main.Controls.Add(this.btn_清除登录痕迹);
            this.sp_main.Controls.Add(this.lb_清除登录痕迹);
            this.sp_main.Controls.Add(this.sidePanel1);
            this.sp_main.Controls.Add(this.btn_cancel);
            this.sp_main.Controls.Add(this.pb_close);
            this.sp_main.Controls.Add(this.btn_ok);
            this.sp_main.Controls.Add(this.lb_title);
            this.sp_main.Dock = DockStyle.Fill;
            this.sp_main.Location = new Point(0, 0);
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new Size(390, 210);
            this.sp_main.TabIndex = 0;
            this.sp_main.Text = "sidePanel1";
            this.sp_main.MouseDown += new MouseEventHandler(this.sp_main_MouseDown);
            this.sp_main.MouseMove += new MouseEventHandler(this.sp_main_MouseMove);
            this.sp_main.MouseUp += new MouseEventHandler(this.sp_main_MouseUp);
            // 
            // btn_清除登录痕迹
            // 
            this.btn_清除登录痕迹.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.btn_清除登录痕迹.Appearance.ForeColor = Color.White;
            this.btn_清除登录痕迹.Appearance.Options.UseFont = true;
            this.btn_清除登录痕迹.Appearance.Options.UseForeColor = true;
            this.btn_清除登录痕迹.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
            this.btn_清除登录痕迹.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_清除登录痕迹.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_清除登录痕迹.Location = new Point(13, 166);
            this.btn_清除登录痕迹.MaximumSize = new Size(20, 20);
            this.btn_清除登录痕迹.MinimumSize = new Size(20, 20);
            this.btn_清除登录痕迹.Name = "btn_清除登录痕迹";
            this.btn_清除登录痕迹.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_清除登录痕迹.Size = new Size(20, 20);
            this.btn_清除登录痕迹.TabIndex = 51;
            this.btn_清除登录痕迹.Click += new EventHandler(this.btn_清除登录痕迹_Click);
            //
            // lb_清除登录痕迹
            // 
            this.lb_清除登录痕迹.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.lb_清除登录痕迹.ForeColor = Color.FromArgb(80, 80, 80);
            this.lb_清除登录痕迹.Location = new Point(31, 151);
            this.lb_清除登录痕迹.MaximumSize = new Size(115, 50);
            this.lb_清除登录痕迹.MinimumSize = new Size(115, 50);
            this.lb_清除登录痕迹.Name = "lb_清除登录痕迹";
            this.lb_清除登录痕迹.Size = new Size(115, 50);
            this.lb_清除登录痕迹.TabIndex = 52;
            this.lb_清除登录痕迹.Text = "清除登录痕迹";
            this.lb_清除登录痕迹.TextAlign = ContentAlignment.MiddleLeft;
            this.lb_清除登录痕迹.Click += new EventHandler(this.lb_清除登录痕迹_Click);
            // 
            // sidePanel1
            // 
            this.sidePanel1.Controls.Add(this.lb_content);
            this.sidePanel1.Location = new Point(9, 78);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new Size(369, 70);
            this.sidePanel1.TabIndex = 45;
            this.sidePanel1.Text = "sidePanel1";
            // 
            // lb_content
            // 
            this.lb_content.BackColor = Color.White;
            this.lb_content.Dock = DockStyle.Fill;
            this.lb_content.Font = new Font("微软雅黑", 10F);
            this.lb_content.ForeColor = Color.Black;
            this.lb_content.Location = new Point(0, 0);
            this.lb_content.Name = "lb_content";
            this.lb_content.Size = new Size(369, 70);
            this.lb_content.TabIndex = 1;
            this.lb_content.Text = "内容";
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.BackColor = Color.Silver;
            this.btn_cancel.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.btn_cancel.Appearance.ForeColor = SystemColors.InactiveCaptionText;
            this.btn_cancel.Appearance.Options.UseBackColor = true;
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Appearance.Options.UseForeColor = true;
            this.btn_cancel.AppearanceHovered.BackColor = Color.DarkGray;
            this.btn_cancel.AppearanceHovered.Options.UseBackColor = true;
            this.btn_cancel.AppearancePressed.BackColor = Color.DarkGray;
            this.btn_cancel.AppearancePressed.Options.UseBackColor = true;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_cancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_cancel.Location = new Point(179, 160);
            this.btn_cancel.MaximumSize = new Size(90, 33);
            this.btn_cancel.MinimumSize = new Size(90, 33);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_cancel.Size = new Size(90, 33);
            this.btn_cancel.TabIndex = 44;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // pb_close
            // 
            this.pb_close.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
            this.pb_close.BackgroundImageLayout = ImageLayout.Stretch;
            this.pb_close.Location = new Point(364, 6);
            this.pb_close.MaximumSize = new Size(20, 20);
            this.pb_close.MinimumSize = new Size(20, 20);
            this.pb_close.Name = "pb_close";
            this.pb_close.Size = new Size(20, 20);
            this.pb_close.TabIndex = 43;
            this.pb_close.TabStop = false;
            this.pb_close.Click += new EventHandler(this.pb_close_Click);
            this.pb_close.MouseEnter += new EventHandler(this.pb_close_MouseEnter);
            this.pb_close.MouseLeave += new EventHandler(this.pb_close_MouseLeave);
            // 
            // btn_ok
            // 
            this.btn_ok.Appearance.BackColor = Color.FromArgb(0, 101, 248);
            this.btn_ok.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Bold);
            this.btn_ok.Appearance.ForeColor = Color.White;
            this.btn_ok.Appearance.Options.UseBackColor = true;
            this.btn_ok.Appearance.Options.UseFont = true;
            this.btn_ok.Appearance.Options.UseForeColor = true;
            this.btn_ok.AppearanceHovered.BackColor = Color.FromArgb(1, 80, 194);
            this.btn_ok.AppearanceHovered.Options.UseBackColor = true;
            this.btn_ok.AppearancePressed.BackColor = Color.FromArgb(1, 80, 194);
            this.btn_ok.AppearancePressed.Options.UseBackColor = true;
            this.btn_ok.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_ok.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_ok.Location = new Point(284, 160);
            this.btn_ok.MaximumSize = new Size(90, 33);
            this.btn_ok.MinimumSize = new Size(90, 33);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_ok.Size = new Size(90, 33);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // lb_title
            // 
            this.lb_title.AutoSize = true;
            this.lb_title.Font = new Font("微软雅黑", 11F);
            this.lb_title.ForeColor = Color.FromArgb(80, 80, 80);
            this.lb_title.Location = new Point(10, 18);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new Size(50, 25);
            this.lb_title.TabIndex = 0;
            this.lb_title.Text = "标题";
            // 
            // Frm_MessageBoxLogout
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new Size(390, 210);
            this.Controls.Add(this.sp_main);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Frm_MessageBoxLogout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Frm_MessageBox";
            this.Load += new EventHandler(this.Frm_MessageBoxLogout_Load);
            sp_main.ResumeLayout(false);
            sp_main.PerformLayout();
            sidePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_close)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
