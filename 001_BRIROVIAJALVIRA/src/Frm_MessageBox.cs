/*
 * Shows a borderless, always-on-top dialog with a caller-supplied title and message, offering OK
 * alone or OK and Cancel. It reports the user's choice through DialogResult and closes itself.
 * Dragging the white main panel moves the window. MouseDown records where the panel was pressed,
 * MouseMove repositions the form while that press lasts, and MouseUp ends the drag. The close icon
 * gives Cancel, just as the Cancel button does, and it swaps its image while hovered.
 */
namespace BRIROVIA.JALVIRA
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Frm_MessageBox : XtraForm
    {
        /// <summary>
        /// Negated press point inside sp_main. Adding it to the cursor's screen position gives the
        /// form's new top-left corner.
        /// </summary>
        private Point mouseOff;
        /// <summary>
        /// True only between a left-button press and its release on sp_main, so plain mouse
        /// movement never moves the form.
        /// </summary>
        private bool leftFlag;
        private IContainer components;
        private SidePanel sp_main;
        private Label lb_content;
        private Label lb_title;
        private SimpleButton btn_ok;
        private PictureBox pb_close;
        private SimpleButton btn_cancel;
        private DevExpress.XtraEditors.SidePanel sidePanel1;

        public Frm_MessageBox()
        {
            this.InitializeComponent();
        }

        private void sp_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // sp_main fills the client area from (0, 0) and the form has no border, so panel
                // coordinates equal form coordinates. For example, a press at (40, 10) stores
                // (-40, -10), and a cursor at screen (500, 300) then places the form at (460,
                // 290), keeping the pressed point under the cursor.
                this.mouseOff = new Point(-e.X, -e.Y);
                this.leftFlag = true;
            }
        }

        private void sp_main_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                Point mousePosition = Control.MousePosition;
                mousePosition.Offset(this.mouseOff.X, this.mouseOff.Y);
                this.Location = mousePosition;
            }
        }

        private void sp_main_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                this.leftFlag = false;
            }
        }

        public Frm_MessageBox(string title, string content, MessageBoxButtons mode)
        {
            this.InitializeComponent();
            base.TopMost = true;
            this.lb_title.Text = title;
            this.lb_content.Text = content;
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
        }

        private void pb_close_Click(object sender, EventArgs e)
        {
            // Closing through the icon is treated as Cancel, the same as btn_cancel.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void pb_close_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Properties.Resources.close_hover;
        }

        private void pb_close_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Properties.Resources.close;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sp_main = new SidePanel();
            this.sidePanel1 = new SidePanel();
            this.lb_content = new Label();
            this.btn_cancel = new SimpleButton();
            this.pb_close = new PictureBox();
            this.btn_ok = new SimpleButton();
            this.lb_title = new Label();
            this.sp_main.SuspendLayout();
            this.sidePanel1.SuspendLayout();
            ((ISupportInitialize) this.pb_close).BeginInit();
            base.SuspendLayout();
            this.sp_main.Appearance.BackColor = Color.White;
            this.sp_main.Appearance.Options.UseBackColor = true;
            this.sp_main.Controls.Add(this.sidePanel1);
            this.sp_main.Controls.Add(this.btn_cancel);
            this.sp_main.Controls.Add(this.pb_close);
            this.sp_main.Controls.Add(this.btn_ok);
            this.sp_main.Controls.Add(this.lb_title);
            this.sp_main.Dock = DockStyle.Fill;
            this.sp_main.Location = new Point(0, 0);
            this.sp_main.Name = "sp_main";
            this.sp_main.Size = new Size(390, 240);
            this.sp_main.TabIndex = 0;
            this.sp_main.Text = "sidePanel1";
            this.sp_main.MouseDown += new MouseEventHandler(this.sp_main_MouseDown);
            this.sp_main.MouseMove += new MouseEventHandler(this.sp_main_MouseMove);
            this.sp_main.MouseUp += new MouseEventHandler(this.sp_main_MouseUp);
            this.sidePanel1.Controls.Add(this.lb_content);
            this.sidePanel1.Location = new Point(9, 78);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new Size(361, 99);
            this.sidePanel1.TabIndex = 45;
            this.sidePanel1.Text = "sidePanel1";
            this.lb_content.BackColor = Color.White;
            this.lb_content.Dock = DockStyle.Fill;
            this.lb_content.Font = new Font("微软雅黑", 10f);
            this.lb_content.ForeColor = Color.Black;
            this.lb_content.Location = new Point(0, 0);
            this.lb_content.Name = "lb_content";
            this.lb_content.Size = new Size(361, 99);
            this.lb_content.TabIndex = 1;
            this.lb_content.Text = "内容";
            this.btn_cancel.Appearance.BackColor = Color.Silver;
            this.btn_cancel.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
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
            this.btn_cancel.Location = new Point(179, 191);
            this.btn_cancel.MaximumSize = new Size(90, 33);
            this.btn_cancel.MinimumSize = new Size(90, 33);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_cancel.Size = new Size(90, 33);
            this.btn_cancel.TabIndex = 44;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            this.pb_close.BackgroundImage = Properties.Resources.close;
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
            this.btn_ok.Appearance.BackColor = Color.FromArgb(0, 101, 248);
            this.btn_ok.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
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
            this.btn_ok.Location = new Point(284, 191);
            this.btn_ok.MaximumSize = new Size(90, 33);
            this.btn_ok.MinimumSize = new Size(90, 33);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btn_ok.Size = new Size(90, 33);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            this.lb_title.AutoSize = true;
            this.lb_title.Font = new Font("微软雅黑", 11f);
            this.lb_title.ForeColor = Color.FromArgb(80, 80, 80);
            this.lb_title.Location = new Point(10, 18);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new Size(50, 25);
            this.lb_title.TabIndex = 0;
            this.lb_title.Text = "标题";
            base.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            base.ClientSize = new Size(390, 240);
            base.Controls.Add(this.sp_main);
            base.FormBorderEffect = FormBorderEffect.Shadow;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "Frm_MessageBox";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Frm_MessageBox";
            this.sp_main.ResumeLayout(false);
            this.sp_main.PerformLayout();
            this.sidePanel1.ResumeLayout(false);
            ((ISupportInitialize) this.pb_close).EndInit();
            base.ResumeLayout(false);
        }
    }
}
