/*
 * Walks the forgot-password window against the local ServerFixture, whose address the constructor
 * saves as ServerUrl before any form is built. Captcha texts and SMS codes are read from the
 * server's log with LoginTests.Printed, and the successful reset is checked in the server's
 * users.json. The second test feeds empty and wrong values one step at a time and reads each
 * refusal from lb_hint.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRIROVIA.JALVIRA;
using BRIROVIA.Kernel;
using Xunit;

namespace BRIROVIA.Tests
{
    public class ForgetPwdTests : IClassFixture<ServerFixture>
    {
        readonly ServerFixture server;

        public ForgetPwdTests(ServerFixture server)
        {
            this.server = server;
            // Saved for each test instance, before the form reads the setting.
            ConfigHelper.SaveAppSetting("ServerUrl", server.Url);
        }

        [Fact]
        public void PasswordIsResetWithCaptchaSmsCodeAndNewPasswordTwice()
        {
            using (Frm_ForgetPwd form = new Frm_ForgetPwd())
            {
                form.Show();
                PictureBox image = Ui.Get<PictureBox>(form, "pb_yzm");
                Button send = Ui.Get<Button>(form, "btn_获取验证码"), again = Ui.Get<Button>(form, "btn_重新获取");
                // The captcha image loads asynchronously, so the test waits for it before reading
                // the UUID it was requested with.
                Assert.True(Ui.WaitFor(() => image.Image != null));
                Ui.Get<TextBox>(form, "te_phone").Text = "13800138000";
                // The server logs each captcha after "captcha forget:" plus the form's private
                // strUUID, and the last word of that line is the text to type.
                Ui.Get<TextBox>(form, "te_picture_yzm").Text = LoginTests.Printed(server, "captcha forget:" + Ui.Get<string>(form, "strUUID"));
                send.PerformClick();
                Assert.Equal("发送成功", Ui.Get<Label>(form, "lb_hint").Text);
                Assert.True(again.Visible && !send.Visible);
                // After a successful send, the resend button counts down once per second; 59 and
                // then 58 below show that the countdown keeps going after another click.
                Assert.True(Ui.WaitFor(() => again.Text == "59秒后重新获取"));
                Ui.Get<Button>(form, "btn_next").PerformClick();
                Assert.Equal("手机验证码不能为空!", Ui.Get<Label>(form, "lb_hint").Text);
                Assert.True(Ui.WaitFor(() => again.Text == "58秒后重新获取"), "the countdown goes on");
                // Setting the private countdown to 1 lets the next tick end it and bring the send
                // button back, without waiting a minute.
                typeof(Frm_ForgetPwd).GetField("timerCount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 1);
                Assert.True(Ui.WaitFor(() => send.Visible && !again.Visible));
                // The SMS code is read from the server's log line for this phone.
                Ui.Get<TextBox>(form, "te_phone_yzm").Text = LoginTests.Printed(server, "SMS to 13800138000:");
                Ui.Get<Button>(form, "btn_next").PerformClick();
                Ui.Get<TextBox>(form, "te_mm").Text = "abc123";
                Ui.Get<TextBox>(form, "te_confirm_mm").Text = "abc123";
                string shown = null;
                // Registered before confirm is clicked, because the success box may open modally;
                // the handler records its text and clicks OK.
                LoginTests.When<Frm_MessageBox>(m => true, m => { shown = Ui.Get<Label>(m, "lb_content").Text; Ui.Get<Button>(m, "btn_ok").PerformClick(); });
                Ui.Get<Button>(form, "btn_confirm").PerformClick();
                Assert.Equal("重置密码成功。", shown);
                // Once the success box is dismissed, the form has closed and disposed itself.
                Assert.True(form.IsDisposed);
            }
            // The server's users.json now holds the new password for the account.
            Assert.Contains("\"password\": \"abc123\"", File.ReadAllText(Path.Combine(server.DataDir, "users.json")));
        }

        [Fact]
        public void EachStepRefusesMissingOrWrongInput()
        {
            using (Frm_ForgetPwd form = new Frm_ForgetPwd())
            {
                form.Show();
                Label hint = Ui.Get<Label>(form, "lb_hint");
                Button send = Ui.Get<Button>(form, "btn_获取验证码"), next = Ui.Get<Button>(form, "btn_next"), confirm = Ui.Get<Button>(form, "btn_confirm");
                TextBox mm = Ui.Get<TextBox>(form, "te_mm"), confirmMm = Ui.Get<TextBox>(form, "te_confirm_mm");
                // An empty phone is refused first, then an empty captcha, then a wrong one.
                send.PerformClick();
                Assert.Equal("手机号码格式不正确!", hint.Text);
                Ui.Get<TextBox>(form, "te_phone").Text = "13900139000";
                send.PerformClick();
                Assert.Equal("图形验证码不能为空!", hint.Text);
                Ui.Get<TextBox>(form, "te_picture_yzm").Text = "99999";
                send.PerformClick();
                Assert.Equal("图形验证码错误", hint.Text);
                next.PerformClick();
                Assert.Equal("手机验证码不能为空!", hint.Text);
                // Any non-empty SMS code moves on to the password step; the code is only rejected
                // on confirm, as the last refusal shows.
                Ui.Get<TextBox>(form, "te_phone_yzm").Text = "000000";
                next.PerformClick();
                Assert.True(mm.Visible && confirm.Visible && !next.Visible);
                confirm.PerformClick();
                Assert.Equal("请输入新密码!", hint.Text);
                mm.Text = "abc123";
                confirmMm.Text = "abc124";
                confirm.PerformClick();
                Assert.Equal("两次密码输入不一致!", hint.Text);
                confirmMm.Text = "abc123";
                confirm.PerformClick();
                Assert.Equal("手机验证码错误或已失效", hint.Text);
                // A refused reset leaves the form open.
                Assert.True(form.Visible);
            }
        }
    }
}
