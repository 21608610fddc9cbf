/*
 * Exercises the push-message popup: each test feeds a JSON array of two messages through
 * JSEvent.pushMessage, waits for the shared GlobalSettings.frmMessagePrompt window to show, then
 * inspects its private controls through Ui. The window and the message list are globals. Dispose
 * therefore disposes the window, clears gPushMessageList and sets both switches back to "1". That
 * is the state the toggle test expects to start from.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRIROVIA.JALVIRA;
using BRIROVIA.JALVIRA.UI;
using BRIROVIA.JALVIRA.UI.CONTROL;
using BRIROVIA.Kernel;
using Xunit;

namespace BRIROVIA.Tests
{
    public class PushMessageTests : IDisposable
    {
        /// <summary>
        /// Two messages, each with title, creation time and content. One push of this adds two
        /// entries and six controls to the list.
        /// </summary>
        const string Two = "[{\"msgTitle\":\"新处方\",\"msgCreateDate\":\"2026-12-13 10:00\",\"msgContent\":\"请审核\"},"
            + "{\"msgTitle\":\"通知\",\"msgCreateDate\":\"2026-12-13 09:30\",\"msgContent\":\"今晚维护\"}]";

        public void Dispose()
        {
            if (GlobalSettings.frmMessagePrompt != null) GlobalSettings.frmMessagePrompt.Dispose();
            GlobalSettings.frmMessagePrompt = null;
            GlobalSettings.gPushMessageList.Clear();
            ConfigHelper.SaveAppSetting("IsPushMessageSoundOn", "1");
            ConfigHelper.SaveAppSetting("IsAutoCloseMsgWnd", "1");
        }

        /// <summary>
        /// pushMessage creates or reuses the global window. WaitFor pumps the message loop so the
        /// window can finish showing.
        /// </summary>
        static Frm_MessagePrompt Push(string json)
        {
            new JSEvent().pushMessage(json);
            Frm_MessagePrompt prompt = GlobalSettings.frmMessagePrompt;
            Assert.True(Ui.WaitFor(() => prompt.Visible));
            return prompt;
        }

        [Fact]
        public void PushedMessagesAreListedAndAFurtherPushReloadsTheOpenWindow()
        {
            Frm_MessagePrompt prompt = Push(Two);
            FlowLayoutPanel list = Ui.Get<FlowLayoutPanel>(prompt, "flowLayoutPanel1");
            Assert.Equal("共有2条", Ui.Get<Label>(prompt, "lb_hint").Text);
            // Each message yields three controls in order: a ucMsgTitle whose child labels join to
            // title plus date, a control holding the content, and a ucMsgLine separator, mapped to
            // "" here.
            Assert.Equal(new[] { "新处方2026-12-13 10:00", "请审核", "", "通知2026-12-13 09:30", "今晚维护", "" },
                list.Controls.Cast<Control>().Select(c => c is ucMsgTitle ? string.Concat(c.Controls.Cast<Control>().Select(l => l.Text)) : c is ucMsgLine ? "" : c.Text));
            // The window sits 5 pixels in from the right edge of the first screen's working area.
            Assert.Equal(Screen.AllScreens[0].WorkingArea.Right - 5, prompt.Right);

            // A second push while the window is open returns the same instance and appends to it,
            // so the count goes from 2 to 4.
            Assert.Same(prompt, Push(Two));
            Assert.Equal("共有4条", Ui.Get<Label>(prompt, "lb_hint").Text);
        }

        [Fact]
        public void TheSwitchesAreSavedAndReadBack()
        {
            Frm_MessagePrompt prompt = Push(Two);
            Ui.Get<Button>(prompt, "btn_消息声音").PerformClick();
            Ui.Call(prompt, "lb_自动关闭_Click", null, EventArgs.Empty);
            Assert.Equal("0", ConfigHelper.GetAppSetting("IsPushMessageSoundOn"));
            Assert.Equal("0", ConfigHelper.GetAppSetting("IsAutoCloseMsgWnd"));
            // Disposing the window and nulling the global makes the next Push build a new window,
            // which must read both switches back from the saved settings.
            prompt.Dispose();
            GlobalSettings.frmMessagePrompt = null;

            prompt = Push(Two);
            Assert.False(Ui.Get<bool>(prompt, "bIsPushMessageSoundOn"));
            Assert.False(Ui.Get<Timer>(prompt, "autoCloseTimer").Enabled);
        }

        [Fact]
        public void AutoCloseClosesAnInactiveWindowAndEmptiesTheList()
        {
            Frm_MessagePrompt prompt = Push(Two);
            // Shortened so auto-close fires well within the 5000 ms wait below; reloadPushMessage
            // then runs with the new interval.
            Ui.Get<Timer>(prompt, "autoCloseTimer").Interval = 200;
            Ui.Call(prompt, "reloadPushMessage");
            using (Form other = new Form())
            {
                // Activating another form leaves the prompt inactive, the case in which auto-close
                // applies.
                other.Show();
                other.Activate();
                Assert.True(Ui.WaitFor(() => GlobalSettings.frmMessagePrompt == null, 5000));
            }
            Assert.Empty(GlobalSettings.gPushMessageList);
        }

        [Fact]
        public void ClosingByHandEmptiesTheList()
        {
            Frm_MessagePrompt prompt = Push(Two);
            // The close button clears both the global window reference and the message list.
            Ui.Call(prompt, "pb_close_Click", null, EventArgs.Empty);
            Assert.Null(GlobalSettings.frmMessagePrompt);
            Assert.Empty(GlobalSettings.gPushMessageList);
        }
    }
}
