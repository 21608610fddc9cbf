/*
 * A borderless, always-on-top notice window at the bottom-right of the first screen that lists the
 * messages in GlobalSettings.gPushMessageList. Load reads the sound and auto-close settings into
 * two flags, then reloadPushMessage rebuilds the rows; it is public, so it can be called again
 * when the list changes. For each option, the check button and its caption toggle the same flag
 * and save it back at once. Closing, by the close image or by the timer, also clears
 * GlobalSettings.frmMessagePrompt and empties the shared list.
 */
using BRIROVIA.Entity;
using BRIROVIA.Kernel;
using System;
using System.Linq;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BRIROVIA.JALVIRA.UI.CONTROL;
using BRIROVIA.JALVIRA.UI;
using BRIROVIA.JALVIRA.Properties;

namespace BRIROVIA.JALVIRA.UI
{
    public partial class Frm_MessagePrompt : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Mirrors the IsPushMessageSoundOn setting; within this class it only drives the check
        /// icon and the saved value.
        /// </summary>
        private bool bIsPushMessageSoundOn;
        /// <summary>
        /// Mirrors IsAutoCloseMsgWnd; the timer tick and reloadPushMessage check it before closing
        /// the window or restarting the countdown.
        /// </summary>
        private bool bIsAutoClose;
        public Frm_MessagePrompt()
        {
            InitializeComponent();

            //设置自动关闭的定时器
            autoCloseTimer.Interval = 10000;
            autoCloseTimer.Tick += new EventHandler(AutoCloseTimer_Tick);

            // Keeps the prompt above windows that are not topmost.
            this.TopMost = true;
            //获取第一个屏幕
            Screen firstScreen = Screen.AllScreens[0];
            this.StartPosition = FormStartPosition.Manual;
            // Places the form at the bottom-right of the first screen's working area, inset 5 px.
            // A 1920x1040 area at (0, 0) and a 386x288 form give (1529, 747); a taskbar at the top
            // or left moves the area, and the form with it.
            this.Location = new System.Drawing.Point((firstScreen.WorkingArea.Right - this.Width) - 5, (firstScreen.WorkingArea.Bottom - this.Height) - 5);
        }

        private void Frm_MessagePrompt_Load(object sender, EventArgs e)
        {
            string isPushMessageSoundOn = ConfigHelper.GetAppSetting("IsPushMessageSoundOn");
            string isAutoCloseMsgWnd = ConfigHelper.GetAppSetting("IsAutoCloseMsgWnd");

            // Only the exact string "1" counts as on; any other value turns the option off.
            if (isPushMessageSoundOn.Equals("1"))
            {
                btn_消息声音.BackgroundImage = Resources.check_select;
                bIsPushMessageSoundOn = true;
            }
            else
            {
                btn_消息声音.BackgroundImage = Resources.check;
                bIsPushMessageSoundOn = false;
            }
            if (isAutoCloseMsgWnd.Equals("1"))
            {
                btn_自动关闭.BackgroundImage = Resources.check_select;
                bIsAutoClose = true;
                autoCloseTimer.Start();
            }
            else
            {
                btn_自动关闭.BackgroundImage = Resources.check;
                bIsAutoClose = false;
                autoCloseTimer.Stop();
            }
            // Runs after both flags are set, because its timer restart depends on bIsAutoClose.
            reloadPushMessage();
        }
        //10秒后自动关闭，
        void AutoCloseTimer_Tick(object sender, EventArgs e)
        {
            //窗体未激活时，并且配置了 自动关闭 的话，就关闭这个窗体
            if (!this.IsActive && bIsAutoClose)
            {
                // Reached only when the window is inactive; an active window is checked again on
                // each later tick, every 10 s.
                this.Close();
                // Drops the shared reference and empties the shared message list, the same steps
                // the close image takes.
                GlobalSettings.frmMessagePrompt = null;
                GlobalSettings.gPushMessageList.Clear();
            }
        }

        public void reloadPushMessage()
        {
            //上来就刷新下定时器，即10秒后再关闭
            if (bIsAutoClose)
            {
                // Stop then Start restarts the countdown, so each reload gives a full 10 s before
                // the next tick.
                autoCloseTimer.Stop();
                autoCloseTimer.Start();
            }

            int count = GlobalSettings.gPushMessageList.Count;
            // For 3 messages the hint reads 共有3条.
            string hintStr = "共有" + count + "条";
            lb_hint.Text = hintStr;

            // Clear only takes the rows out: they are disposed, each content label with its own
            // font, so that their window and GDI handles don't pile up over a long session.
            foreach (Control old in flowLayoutPanel1.Controls.Cast<Control>().ToArray())
            {
                // The loop runs over a snapshot array, because disposing a child also removes it
                // from flowLayoutPanel1.Controls.
                old.Dispose();
                if (old is Label) old.Font.Dispose();
            }
            // Removes anything still attached after the disposals.
            flowLayoutPanel1.Controls.Clear();
            // Each message adds three controls in order: title, content label and separator line.
            // So 4 messages give 12 controls in the flow panel.
            for (int i = 0; i < GlobalSettings.gPushMessageList.Count; i++)
            {
                PushMessage pMsg = GlobalSettings.gPushMessageList[i];

                ucMsgTitle uTitle = new ucMsgTitle(pMsg.msgTitle, pMsg.msgCreateDate);
                flowLayoutPanel1.Controls.Add(uTitle);

                Label lb = new Label();

                lb.AutoSize = true;
                lb.ForeColor = System.Drawing.Color.Gray;
                lb.Font = new System.Drawing.Font("微软雅黑", 8.8F);
                // The 15 px left padding indents the text inside the label.
                lb.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
                lb.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                // The width is fixed at 355, while a maximum height of 0 leaves the height free,
                // so AutoSize wraps long content at 355 px and grows the label downward.
                lb.MaximumSize = new System.Drawing.Size(355, 0);
                lb.MinimumSize = new System.Drawing.Size(355, 0);
                lb.Size = new System.Drawing.Size(355, 15);
                lb.TabIndex = 2;
                lb.Text = pMsg.msgContent;

                flowLayoutPanel1.Controls.Add(lb);

                ucMsgLine uLine = new ucMsgLine();
                flowLayoutPanel1.Controls.Add(uLine);
            }
        }


        /// <summary>
        /// Takes the same close steps as the timer tick, but regardless of focus or the auto-close
        /// option.
        /// </summary>
        private void pb_close_Click(object sender, EventArgs e)
        {
            this.Close();
            GlobalSettings.frmMessagePrompt = null;
            GlobalSettings.gPushMessageList.Clear();
        }

        /// <summary>
        /// Flips the sound option, swaps the icon and saves "1" or "0" right away.
        /// </summary>
        private void btn_消息声音_Click(object sender, EventArgs e)
        {
            if (bIsPushMessageSoundOn)
            {
                btn_消息声音.BackgroundImage = Resources.check;
                bIsPushMessageSoundOn = false;
                ConfigHelper.SaveAppSetting("IsPushMessageSoundOn", "0");
            }
            else
            {
                btn_消息声音.BackgroundImage = Resources.check_select;
                bIsPushMessageSoundOn = true;
                ConfigHelper.SaveAppSetting("IsPushMessageSoundOn", "1");
            }
        }

        /// <summary>
        /// Works exactly like clicking the sound check button.
        /// </summary>
        private void lb_消息声音_Click(object sender, EventArgs e)
        {
            if (bIsPushMessageSoundOn)
            {
                btn_消息声音.BackgroundImage = Resources.check;
                bIsPushMessageSoundOn = false;
                ConfigHelper.SaveAppSetting("IsPushMessageSoundOn", "0");
            }
            else
            {
                btn_消息声音.BackgroundImage = Resources.check_select;
                bIsPushMessageSoundOn = true;
                ConfigHelper.SaveAppSetting("IsPushMessageSoundOn", "1");
            }
        }

        /// <summary>
        /// Turning auto-close on restarts the timer for a full 10 s; turning it off stops the
        /// timer, so no tick can close the window.
        /// </summary>
        private void btn_自动关闭_Click(object sender, EventArgs e)
        {
            if (bIsAutoClose)
            {
                btn_自动关闭.BackgroundImage = Resources.check;
                bIsAutoClose = false;
                ConfigHelper.SaveAppSetting("IsAutoCloseMsgWnd", "0");
                autoCloseTimer.Stop();
            }
            else
            {
                btn_自动关闭.BackgroundImage = Resources.check_select;
                bIsAutoClose = true;
                ConfigHelper.SaveAppSetting("IsAutoCloseMsgWnd", "1");
                autoCloseTimer.Stop();
                autoCloseTimer.Start();
            }
        }

        /// <summary>
        /// Same toggle as btn_自动关闭_Click, for clicks on the caption.
        /// </summary>
        private void lb_自动关闭_Click(object sender, EventArgs e)
        {
            if (bIsAutoClose)
            {
                btn_自动关闭.BackgroundImage = Resources.check;
                bIsAutoClose = false;
                ConfigHelper.SaveAppSetting("IsAutoCloseMsgWnd", "0");
                autoCloseTimer.Stop();
            }
            else
            {
                btn_自动关闭.BackgroundImage = Resources.check_select;
                bIsAutoClose = true;
                ConfigHelper.SaveAppSetting("IsAutoCloseMsgWnd", "1");
                autoCloseTimer.Stop();
                autoCloseTimer.Start();
            }
        }




    }
}
