using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BRIROVIA.JALVIRA.TRTC
{
    /// <summary>
    /// 视频问诊的提示框：SDK 的提示与错误。delay 大于 0 时，delay 毫秒后自动关闭
    /// </summary>
    public class MessageForm : XtraForm
    {
        private Label lb_content;
        private SimpleButton btn_ok;
        private SimpleButton btn_cancel;
        private Timer closeTimer;

        public MessageForm()
        {
            this.lb_content = new Label();
            this.lb_content.Location = new Point(20, 20);
            this.lb_content.Size = new Size(340, 90);
            this.lb_content.TextAlign = ContentAlignment.MiddleCenter;

            this.btn_ok = new SimpleButton();
            this.btn_ok.Text = "确定";
            this.btn_ok.Location = new Point(290, 125);
            this.btn_ok.Size = new Size(80, 30);
            // Both buttons set DialogResult before closing, so ShowDialog tells the caller which
            // one was pressed.
            this.btn_ok.Click += (s, e) => { this.DialogResult = DialogResult.OK; this.Close(); };

            this.btn_cancel = new SimpleButton();
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Location = new Point(200, 125);
            this.btn_cancel.Size = new Size(80, 30);
            this.btn_cancel.Click += (s, e) => { this.DialogResult = DialogResult.Cancel; this.Close(); };

            this.closeTimer = new Timer();
            // The timer is stopped first so the tick closes the form only once. It sets no
            // DialogResult of its own.
            this.closeTimer.Tick += (s, e) => { this.closeTimer.Stop(); this.Close(); };

            this.Controls.Add(this.lb_content);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.ClientSize = new Size(380, 170);
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Text = "提示";
            // The timer lives as long as the form and is disposed only on close, so setText must
            // not be called after the form has closed.
            this.FormClosed += (s, e) => this.closeTimer.Dispose();
        }

        /// <summary>
        /// delay is in milliseconds. A delay of 0 or less leaves the form open until a button is
        /// pressed.
        /// </summary>
        public void setText(string text, int delay)
        {
            this.lb_content.Text = text;
            if (delay > 0)
            {
                this.closeTimer.Interval = delay;
                this.closeTimer.Start();
            }
        }

        /// <summary>
        /// Only the cancel button is hidden; OK keeps its place.
        /// </summary>
        public void setCancelBtn(bool show)
        {
            this.btn_cancel.Visible = show;
        }
    }
}
