/*
 * Runs the login window: loading clears cached browser files, loads the remembered users from the
 * registry and starts an update check, and the update result either forces the update dialog and
 * closes the form or moves on to autoLogin. autoLogin takes an external or stored token and, after
 * a 2-second timer, fetches a jump list on a background callback; success closes the form with OK.
 * Manual login (button or Enter) checks the inputs, posts the credentials synchronously and
 * fetches the jump list. It then picks a home entry, saves the session to GlobalSettings, config
 * and registry, and closes with OK. The flags isCheckUpdate and isAutoLogging, plus the button
 * text itself, keep manual actions out while those steps run. mCookies carries the server's
 * cookies across the login, te_yzm image and jump-list requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System.Net.Security;
using BRIROVIA.Kernel;

namespace BRIROVIA.JALVIRA
{
    public partial class Frm_Login : CCWin.SkinMain
    {
        /// <summary>
        /// Cookies from the most recent login response that carried any. They are replayed on later
        /// login, pb_yzm image and manual jump-list requests so all of them share one server
        /// session. A response with no cookies leaves the previous set in place.
        /// </summary>
        private IList<RestResponseCookie> mCookies;

        /// <summary>
        /// Decides whether updateUserList stores the password. It is toggled by btn_记住密码 and
        /// lb_记住密码, and is set from the stored entry in initView and cb_phone_SelectedIndexChanged.
        /// </summary>
        private Boolean bIsRememberPwd;

        /// <summary>
        /// Set once a stored user list decodes. It picks cb_phone over te_phone as the user-name
        /// source and focus target, and nothing in this form sets it back to false.
        /// </summary>
        private Boolean bHasUserList;

        /// <summary>
        /// 0 until the first failed login that returns a message, then 1 for the life of the form.
        /// At 1 the layout has already moved down 46 pixels and an empty te_yzm blocks login.
        /// </summary>
        private int iflag = 0;
        /// <summary>
        /// Step counter shared by both dot animations; iCount % 3 picks one, two or three dots. The
        /// update animation leaves it wherever it stopped, and the auto-login animation continues
        /// from there.
        /// </summary>
        private long iCount = 0;

        private Boolean isAutoLogging = false;

        /// <summary>
        /// True from checkUpdate until the update response arrives. The REST callback clears it
        /// before marshaling to the UI thread.
        /// </summary>
        private Boolean isCheckUpdate = false;

        /// <summary>
        /// 鼠标相对窗口起始位置
        /// </summary>
        private Point mouseOff;

        /// <summary>
        /// 窗口是否被移动标志
        /// </summary>
        private bool leftFlag;

        /// <summary>
        /// Count of logo clicks, each following the previous one within 10 seconds; pb_logo_Click
        /// resets it.
        /// </summary>
        private int click = 0;

        /// <summary>
        /// from control mouse down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sp_main_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left-button press starts a drag; other buttons leave leftFlag unchanged.
            if (e.Button == MouseButtons.Left)
            {
                // Stores the press point inside the panel as a negative offset, so adding it to
                // the screen cursor gives the new form location. Example: pressing at (50, 20) and
                // moving the cursor to screen (650, 420) puts Location at (600, 400).
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }

        }

        /// <summary>
        /// from control mouse move
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sp_main_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves only while a left-button drag is active, so plain hovering over the panel does
            // nothing.
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        /// <summary>
        /// from control mouse up
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sp_main_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse ends the drag; the next MouseMove no longer relocates the form.
            if (leftFlag)
            {
                leftFlag = false;
            }
        }

        /// <summary>
        /// from control click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sp_main_Click(object sender, EventArgs e)
        {
            // Clicking empty panel space takes focus away from the editors, and any exception from
            // Focus is ignored.
            try
            {
                Focus();
            }
            catch { }
        }

        /// <summary>
        /// Handles key messages before the focused control sees them. Enter on key-down or
        /// system-key-down runs onManualLogin and returns true, so the editor or combo never gets
        /// that Enter. Every other key, Escape included, returns false without calling
        /// base.ProcessCmdKey.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Win32 message ids for a normal key press and a key press with Alt held.
            const int WM_KEYDOWN = 0x100;
            const int WM_SYSKEYDOWN = 0x104;
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                switch (keyData)
                {
                    case Keys.Escape:
                        break;
                    // Returning true marks Enter as consumed even when onManualLogin rejects the
                    // attempt.
                    case Keys.Return:
                        onManualLogin();
                        return true;
                }
            }
            // Any other message or key is reported as unhandled.
            return false;
        }

        /// <summary>
        /// Token used as user_id for the jump-list request and copied to GlobalSettings.login_token
        /// on success. It comes from GlobalSettings.external_login_token, the decrypted registry
        /// value, or the login response.
        /// </summary>
        private string login_token = "";
        /// <summary>
        /// 用户真实姓名
        /// </summary>
        private string mLastUserName = "";
        /// <summary>
        /// Home title and URL picked from the jump list. They are fields, so a value found in an
        /// earlier pass stays until a later pass overwrites it.
        /// </summary>
        private string home_name = "";
        private string home_url = "";

        /// <summary>
        /// Captured only after validation passes, then read by updateUserList to build the
        /// remembered entry.
        /// </summary>
        private string mLastUser = "";
        private string mLastPwd = "";

        /// <summary>
        /// Set to the update package folder plus the versioned file name when a newer version is
        /// found.
        /// </summary>
        String UpdatePackagePath = "";


        /// <summary>
        /// 上次点击时间
        /// </summary>
        private DateTime lastClickTime = DateTime.MinValue;
        #region Initialize

        /// <summary>
        /// Delegate types used with BeginInvoke to re-enter these methods on the UI thread from
        /// REST callbacks.
        /// </summary>
        public delegate void AsynCheckUpdateDelegate(string response); //异步检查更新代理
        public delegate void AutoLoginFailedDelegate(string msg); //自动登录失败代理
        public delegate void AboutDelegate();

        /// <summary>
        /// Builds the controls, then keeps the form above other windows.
        /// </summary>
        public Frm_Login()
        {

            InitializeComponent();
            this.TopMost = true;
        }
        /// <summary>
        /// 根据设备缩放比例调整界面字体大小（目前最低仅支持100%缩放比）
        /// </summary>
        private void adjustFontSize()
        {
            // Shrinks the two small labels at high scaling: 175% and up gives 6.2 pt, 150% up to
            // 175% gives 7.2 pt. Example: ScaleX 1.6 takes the 7.2 pt branch.
            if (UI.PrimaryScreen.ScaleX >= 1.75) //175%
            {
                this.lb_记住密码.Font = new Font("微软雅黑", 6.2f);
                this.lb_忘记密码.Font = new Font("微软雅黑", 6.2f);

            }
            else if (UI.PrimaryScreen.ScaleX >= 1.50 && UI.PrimaryScreen.ScaleX < 1.75)//150%
            {
                this.lb_记住密码.Font = new Font("微软雅黑", 7.2f);
                this.lb_忘记密码.Font = new Font("微软雅黑", 7.2f);
            }
            else
            {
                // Below 150% the fonts set in InitializeComponent (7.8 pt and 8 pt) stay.
                return;
            }
        }

        /// <summary>
        /// 去除字符串中的汉字字符
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private String deleteChineseWord(String str)
        {
            // Removes characters in the range U+4E00 to U+9FA5. If the regex finds none, the input
            // comes back as it was; otherwise the string is rebuilt from the remaining characters.
            // Example: "ab中c" becomes "abc".
            string oldstr = str;

            if (System.Text.RegularExpressions.Regex.IsMatch(str, @"[\u4e00-\u9fa5]"))
            {
                str = string.Empty;

                char[] charr = oldstr.ToCharArray();

                for (int i = 0; i < charr.Length; i++)
                {
                    // Compares single UTF-16 code units against the bounds of the same range the
                    // regex checks.
                    if (charr[i] < '\u4E00' || charr[i] > '\u9FA5')
                    {
                        str += charr[i].ToString();
                    }
                }
            }
            return str;
        }
        /// <summary>
        /// Certificate check that accepts a server only when SslPolicyErrors is None.
        /// </summary>
        private Boolean OnRemoteCertificateValidationCallback(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Load order: device label, GlobalSettings setup, font scaling, jump-list reset and
        /// initView. initView starts the asynchronous update check before the cache files below are
        /// deleted.
        /// </summary>
        private void Frm_Login_Load(object sender, EventArgs e)
        {
            // With no clientID, the placeholder text set in InitializeComponent stays on the
            // label.
            if (!string.IsNullOrEmpty(GlobalSettings.clientID))
            {
                lb_devNum.Text = "设备编码: " + GlobalSettings.clientID;
            }
            GlobalSettings.showConsole = 1;
            GlobalSettings.strSystemDefaultPrinterName = GlobalSettings.GetDefaultPrinter();
            GlobalSettings.createDevice("","");
            adjustFontSize();
            // Both login paths append to GlobalSettings.JumpList, so it is emptied here before
            // either can run.
            GlobalSettings.JumpList.Clear();
            // Shows the right phone editor and starts the update check; the rest of Load runs
            // while that request is in flight.
            initView();

            //删除缓存
            var cacheCookiesFile = AppDomain.CurrentDomain.BaseDirectory + @"caches\Cookies";
            // A failed delete, for example a locked file, is ignored so loading continues.
            if (File.Exists(cacheCookiesFile))
            {
                try
                {
                    File.Delete(cacheCookiesFile);
                }
                catch (Exception ex)
                {
                }
            }

            // Same treatment for the cookie journal file next to it.
            var cacheCookiesJournalFile = AppDomain.CurrentDomain.BaseDirectory + @"caches\Cookies-journal";
            if (File.Exists(cacheCookiesJournalFile))
            {
                try
                {
                    File.Delete(cacheCookiesJournalFile);
                }
                catch (Exception ex)
                { }
            }

            //删除本地存储
            UtilsHelper.DeleteDirectory(AppDomain.CurrentDomain.BaseDirectory + @"caches\Local Storage");

            // When the config flag is "1", the whole caches folder and the update package folder
            // are removed. The flag is then set to "0", even if a delete threw, so the wipe
            // happens once.
            var clearFlag = ConfigHelper.GetAppSetting("ClearCacheFlag");
            if ("1".Equals(clearFlag))
            {
                //删除缓存
                try
                {
                    UtilsHelper.DeleteDirectory(AppDomain.CurrentDomain.BaseDirectory + @"caches");
                    UtilsHelper.DeleteDirectory(Class.UpdateManager.Instance.GetUpdatePackageDir());
                }
                catch (Exception ex)
                { }
                ConfigHelper.SaveAppSetting("ClearCacheFlag", "0");
            }
            // Sends any exception report left in the config by an earlier run.
            UploadExceptionMsg();
        }

        /// <summary>
        /// Sets the start-up view and ends by starting checkUpdate.
        /// </summary>
        private void initView()
        {
            // The te_yzm row stays hidden until a login fails with a message.
            te_yzm.Visible = false;
            pb_yzm.Visible = false;
            pb_line_yzm.Visible = false;
            lb_hint.Visible = false;

            //从注册表中加载用户列表
            var userListStr = RegistryHelper.GetAppSetting("UserList");
            // Needs a registry value that decrypts to non-empty text. The next line reads and
            // decrypts it again before deserializing.
            if (!string.IsNullOrEmpty(userListStr) && !string.IsNullOrEmpty(EncryptHelper.DecryptString(userListStr)))
            {
                List<LoginUser> userList = JsonConvert.DeserializeObject<List<LoginUser>>(EncryptHelper.DecryptString(RegistryHelper.GetAppSetting("UserList")));
                // Each item reads "UserName/LoginName". Index 0 is the most recent user, because
                // updateUserList inserts there, and it prefills the combo text and any saved
                // password.
                String[] userItems = new String[userList.Count];
                for (int i = 0, j = userList.Count; i < j; i++)
                {
                    userItems[i] = userList[i].UserName + "/" + userList[i].LoginName;
                    if (i==0)
                    {
                        cb_phone.Text = userList[i].LoginName;
                        if (!string.IsNullOrEmpty(userList[i].Password))
                        {
                            te_pwd.Text = userList[i].Password;
                            btn_记住密码.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check_select;
                            this.bIsRememberPwd = true;
                        }
                    }
                }
                bHasUserList = true;
                // Items are added after the loop, so the combo text set at index 0 is not a
                // selection and does not raise SelectedIndexChanged.
                this.cb_phone.Properties.Items.AddRange(userItems);
              
            }
            else
            {
                // No stored list: the remember-password box starts unchecked.
                this.btn_记住密码.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
                this.bIsRememberPwd = false;
            }

            // cb_phone and te_phone share the same location, so exactly one of them is shown.
            if (bHasUserList)
            {
                this.cb_phone.Visible = true;
                this.te_phone.Visible = false;
            }
            else
            {
                this.cb_phone.Visible = false;
                this.te_phone.Visible = true;
            }

            // onManualLogin proceeds only when the button text is exactly "登录", so this status
            // text also blocks manual login until the check ends.
            this.btn_login.Text = "检查更新中.";
            checkUpdate();
        }

        /// <summary>
        /// 监测服务器客户端版本
        /// </summary>
        private void checkUpdate()
        {
            // Starts the 800 ms dot animation and marks the check as running before the request
            // goes out. checkUpdate is called only from initView, so the tick handler is attached
            // once.
            this.checkingTimer.Interval = 800;
            this.checkingTimer.Tick += new EventHandler(CheckingTimer_Tick);
            this.checkingTimer.Start();
            isCheckUpdate = true;

            this.btn_login.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.login_bg_disable;
            AsynCheckUpdate();

        }


        /// <summary>
        /// 异步检查更新
        /// </summary>
        private void AsynCheckUpdate()
        {
            // Server base URL and update endpoint both come from the app settings.
            String sServerUrl = ConfigHelper.GetAppSetting("ServerUrl");
            String sCheckUpdateMethod = ConfigHelper.GetAppSetting("CheckUpdateMethod");

            var client = new RestClient(sServerUrl);
            client.UserAgent = GlobalSettings.strGlobalUserAgent;
            client.Timeout = 30000;
            client.ReadWriteTimeout = 30000;
            var request = new RestRequest(sCheckUpdateMethod, Method.GET);
            // The callback may run off the UI thread; OnAsynCheckUpdateRet marshals itself back.
            client.ExecuteAsync(request, response =>
            {
                // Clears the flag right away, so the update guards lift as soon as the response
                // arrives. A null response is passed on as null content.
                isCheckUpdate = false;
                OnAsynCheckUpdateRet(response == null ? null : response.Content);
            });
        }

        /// <summary>
        /// Handles the update response on the UI thread.
        /// </summary>
        private void OnAsynCheckUpdateRet(string response)
        {
            // Posts itself to the UI thread and returns, so the code below only touches controls
            // from that thread.
            if (InvokeRequired)
            {
                BeginInvoke(new AsynCheckUpdateDelegate(OnAsynCheckUpdateRet), new Object[] { response });
                return;
            }
            try
            {
                // The checking animation ends here for every outcome. Errors from stopping or
                // disposing the timer are ignored.
                checkingTimer.Stop();
                checkingTimer.Dispose();
            }
            catch { }
            // Empty content, success not "true", no rows, a missing version code and any exception
            // all lead to autoLogin. Only the forced-update branch skips it.
            if (!string.IsNullOrEmpty(response))
            {
                try
                {
                    JObject result = (JObject)JsonConvert.DeserializeObject(response);
                    // A missing "success" key throws here and the catch falls through to
                    // autoLogin.
                    if (result["success"].ToString().ToLower().Equals("true"))
                    {
                        DataTable table = new DataTable();
                        // Only the first row of "list" is used.
                        table = JsonConvert.DeserializeObject<DataTable>(result["list"].ToString());

                        if (table.Rows.Count > 0)
                        {
                            String remoteVersionCode = UtilsHelper.GetRowValue(table.Rows[0], "version_code");
                            // Reads the local version code from ClientUpdateStatus.ini; "0" is the
                            // default when the entry is missing.
                            String localVersionCode = UtilsHelper.ReadIniData("LOCALVERSION", "LOCAL_VERSION_CODE", "0", Application.StartupPath + @"\ClientUpdateStatus.ini");
                            if (!string.IsNullOrEmpty(remoteVersionCode) && !string.IsNullOrEmpty(localVersionCode))
                            {
                                // Compares the two codes as integers; non-numeric text throws and
                                // ends in autoLogin. Example: remote "12" against local "10"
                                // counts as an update, while "10" against "10" does not.
                                if (int.Parse(remoteVersionCode) > int.Parse(localVersionCode))
                                {
                                    int nVersionCode = int.Parse(remoteVersionCode);
                                    String versionName = UtilsHelper.GetRowValue(table.Rows[0], "version_name");
                                    String version_des = UtilsHelper.GetRowValue(table.Rows[0], "version_des");

                                    String nas_download_url = UtilsHelper.GetRowValue(table.Rows[0], "nas_download_url");
                                    String download_url = UtilsHelper.GetRowValue(table.Rows[0], "download_url");

                                    String force_flag = UtilsHelper.GetRowValue(table.Rows[0], "force_flag");

                                    if (string.IsNullOrEmpty(nas_download_url) && string.IsNullOrEmpty(download_url))
                                    {
                                        String defaultDownloadUrl = ConfigHelper.GetAppSetting("ServerUrl") + ConfigHelper.GetAppSetting("DefaultDownloadUrl");
                                    }

                                    // Example: version_name "2.3.1" gives the file name
                                    // BRIROVIA_2_3_1.exe inside the update package folder.
                                    String sDownloadPath = "BRIROVIA_" + versionName.Replace(".", "_") + ".exe";

                                    // Joins the package folder and the file name with "//".
                                    UpdatePackagePath = Class.UpdateManager.Instance.GetUpdatePackageDir() + "//" + sDownloadPath;

                                    // The update form gets the whole response string and is also
                                    // kept in GlobalSettings.frmUpdate.
                                    UI.F_Update updateForm = new UI.F_Update();
                                    GlobalSettings.frmUpdate = updateForm;
                                    updateForm.setParam(response);

                                    // force_flag "1" shows the update form modally. Once it
                                    // closes, the login form stops its loading timer and closes
                                    // without setting DialogResult.
                                    if (force_flag.Equals("1"))//强制更新
                                    {
                                        updateForm.ShowDialog();
                                        loadingTimer.Stop();
                                        loadingTimer.Dispose();
                                        Close();
                                    }
                                    else
                                    {
                                        // Without the force flag the update form is modeless and
                                        // login goes on beside it.
                                        updateForm.Show();
                                        autoLogin();
                                    }
                                }
                                else
                                {
                                    autoLogin();
                                }
                            }
                            else
                            {
                                // No version code to compare: nothing to update.
                                autoLogin();
                            }
                        }
                        else
                        {
                            // An empty list offers no update either.
                            autoLogin();
                        }
                    }
                    else
                    {
                        autoLogin();
                    }
                }
                catch (Exception ex)
                {
                    autoLogin();
                }
            }
            else
            {
                autoLogin();
            }
        }
        /// <summary>
        /// 自动登录
        /// </summary>
        private void autoLogin()
        {
            //自动登录
            String sLoginToken = RegistryHelper.GetAppSetting("loginToken");
            // An external token wins over the encrypted registry token "loginToken". Either way, a
            // 2-second one-shot timer starts the real request and an 800 ms timer animates the
            // dots. With neither token the button returns to its enabled look and the "登录" text
            // that manual login needs.
            if (!string.IsNullOrEmpty(GlobalSettings.external_login_token))//外部传入的token
            {
                login_token = GlobalSettings.external_login_token;
                // The token login request runs 2 seconds after this, from AutoLoginTimer_Tick.
                autoLoginTimer.Interval = 2000;
                autoLoginTimer.Tick += new EventHandler(AutoLoginTimer_Tick);
                this.autoLoginTimer.Start();

                // InitializeComponent also wires the empty loadingTimer_Tick_1 to this timer;
                // LoadingTimer_Tick draws the dots.
                loadingTimer.Interval = 800;
                loadingTimer.Tick += new EventHandler(LoadingTimer_Tick);
                this.loadingTimer.Start();
                isAutoLogging = true;
                this.btn_login.Text = "自动登录中.";
                this.btn_login.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.login_bg_disable;
            }
            else if (!string.IsNullOrEmpty(sLoginToken))
            {
                // The registry token is stored encrypted and decrypted once here.
                login_token = EncryptHelper.DecryptString(sLoginToken);

                autoLoginTimer.Interval = 2000;
                autoLoginTimer.Tick += new EventHandler(AutoLoginTimer_Tick);
                this.autoLoginTimer.Start();

                loadingTimer.Interval = 800;
                loadingTimer.Tick += new EventHandler(LoadingTimer_Tick);
                this.loadingTimer.Start();
                isAutoLogging = true;
                this.btn_login.Text = "自动登录中.";
                this.btn_login.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.login_bg_disable;
            }
            else
            {
                // No token: manual login becomes possible as soon as the update check is over.
                this.btn_login.Text = "登录";
                this.btn_login.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.login_bg;
            }
        }

        /// <summary>
        /// Stopping first makes the timer fire once, so AutoLogin sends a single request.
        /// </summary>
        private void AutoLoginTimer_Tick(Object sender, EventArgs e)
        {
            autoLoginTimer.Stop();
            AutoLogin();
        }

        /// <summary>
        /// Example: iCount 7 gives 7 % 3 = 1 and shows two dots; the next tick shows three, and the
        /// one after that shows one.
        /// </summary>
        private void LoadingTimer_Tick(Object sender, EventArgs e)
        {
            iCount++;
            if (iCount % 3 == 0)
            {
                this.btn_login.Text = "自动登录中.";
            }
            else if (iCount % 3 == 1)
            {
                this.btn_login.Text = "自动登录中. .";
            }
            else if (iCount % 3 == 2)
            {
                this.btn_login.Text = "自动登录中. . .";
            }
        }

        /// <summary>
        /// Same cycle as LoadingTimer_Tick, with the update-check text.
        /// </summary>
        private void CheckingTimer_Tick(Object sender, EventArgs e)
        {
            iCount++;
            if (iCount % 3 == 0)
            {
                this.btn_login.Text = "检查更新中.";
            }
            else if (iCount % 3 == 1)
            {
                this.btn_login.Text = "检查更新中. .";
            }
            else if (iCount % 3 == 2)
            {
                this.btn_login.Text = "检查更新中. . .";
            }
        }

        /// <summary>
        /// 自动登录
        /// </summary>
        private void AutoLogin()
        {
            // Sends an asynchronous GET of the jump list with the token as user_id and the device
            // id; mCookies is not attached on this path. The callback checks, in order: null
            // response, transport error, non-2xx status, empty body, JSON parse failure, null
            // result, then the success flag. The first one that fails goes to autoLoginFailed.
            String strSuccess = "";
            String sServerUrl = ConfigHelper.GetAppSetting("ServerUrl");
            String sGetJumpListMethod = "/pc/getJumpList";

            var client = new RestSharp.RestClient(sServerUrl);
            client.UserAgent = GlobalSettings.strGlobalUserAgent;
            client.Timeout = 30000;
            client.ReadWriteTimeout = 30000;
            RestRequest jumpListRequest = new RestRequest(sGetJumpListMethod, Method.GET);

            jumpListRequest.AddParameter("user_id", login_token);
            jumpListRequest.AddParameter("device_id", GlobalSettings.clientID);

            client.ExecuteAsync(jumpListRequest, response =>
            {
                try
                {
                    if (response == null)
                    {
                        autoLoginFailed("自动登录失败：未收到响应，请检查网络或服务器。");
                        return;
                    }

                    if (!string.IsNullOrEmpty(response.ErrorMessage))
                    {
                        autoLoginFailed("自动登录失败：" + response.ErrorMessage);
                        return;
                    }

                    // A response with no HTTP answer usually has status 0, which fails the range
                    // check like 404 does. A 204 passes here but is stopped by the empty-content
                    // check.
                    int statusCode = -1;
                    try { statusCode = (int)response.StatusCode; } catch (Exception) { }
                    if (statusCode < 200 || statusCode >= 300)
                    {
                        autoLoginFailed("自动登录失败：HTTP 响应码 " + statusCode + "。请检查网络或服务器。");
                        return;
                    }

                    if (response.Content == null || response.Content.Length == 0)
                    {
                        autoLoginFailed("自动登录失败：服务器返回空内容。");
                        return;
                    }

                    JObject result = null;
                    try
                    {
                        result = (JObject)JsonConvert.DeserializeObject(response.Content);
                    }
                    catch (Exception ex)
                    {
                        autoLoginFailed("自动登录失败：解析响应出错，返回内容：" + response.Content + "，解析错误：" + ex.Message);
                        return;
                    }

                    if (result == null)
                    {
                        autoLoginFailed("自动登录失败：无法解析服务器返回的 JSON。返回：" + response.Content);
                        return;
                    }

                    // A missing "success" counts as "false".
                    strSuccess = result["success"] == null ? "false" : result["success"].ToString();

                    if (strSuccess.ToLower().Equals("false"))
                    {
                        // The generic text is shown only when the server sends no "message".
                        string serverMessage = "自动登录失败，请尝试手动登录！";
                        try
                        {
                            if (result["message"] != null)
                                serverMessage = result["message"].ToString();
                        }
                        catch { }
                        autoLoginFailed(serverMessage);
                    }
                    else
                    {
                        // A missing "list" throws, and the outer catch reports it through
                        // autoLoginFailed.
                        var arrayList = (JArray)JsonConvert.DeserializeObject(result["list"].ToString());
                        if (arrayList.Count >= 1)
                        {
                            // Walks the list from the end, so JumpList is filled in reverse server
                            // order: [A, B, C] becomes [C, B, A]. A missing key throws inside the
                            // try, and values read before it are kept. So an entry with name and
                            // url but no home_flag is still added, with an empty HomeFlag.
                            for (int i = arrayList.Count - 1; i >= 0; i--)
                            {
                                JObject jumpObj = (JObject)arrayList[i];
                                string jump_name = "";
                                string jump_url = "";
                                string home_flag = "";

                                JumpAddr jumpAddr = new JumpAddr();

                                try
                                {
                                    jump_name = jumpObj["name"].ToString();
                                    jump_url = jumpObj["url"].ToString();
                                    home_flag = jumpObj["home_flag"].ToString();
                                }
                                catch (Exception ex) { }

                                if (!string.IsNullOrEmpty(jump_name) && !string.IsNullOrEmpty(jump_url))
                                {
                                    jumpAddr.Name = jump_name;
                                    jumpAddr.Url = jump_url;
                                    jumpAddr.HomeFlag = home_flag;
                                    GlobalSettings.JumpList.Add(jumpAddr);
                                }
                            }
                        }

                        // Picks the home page in a second backward pass. Each valid entry
                        // overwrites home_name and home_url, and the pass stops at the first one,
                        // counting from the end, whose home_flag is "1". Example: [A(1), B, C(1)]
                        // picks C, and [A, B, C] with no flag picks A.
                        if (arrayList.Count >= 1)
                        {
                            for (int i = arrayList.Count - 1; i >= 0; i--)
                            {
                                JObject jumpObj = (JObject)arrayList[i];
                                string jump_name = "";
                                string jump_url = "";
                                string home_flag = "";
                                try
                                {
                                    jump_name = jumpObj["name"].ToString();
                                    jump_url = jumpObj["url"].ToString();
                                    home_flag = jumpObj["home_flag"].ToString();
                                }
                                catch (Exception ex) { }
                                if (!string.IsNullOrEmpty(jump_name) && !string.IsNullOrEmpty(jump_url))
                                {
                                    home_name = jump_name;
                                    home_url = jump_url;
                                    if (!string.IsNullOrEmpty(home_flag) && home_flag.Equals("1"))
                                    {
                                        break;
                                    }
                                }
                            }

                            // Success needs a home name, a home URL and a token. The user name
                            // comes from the registry, where the last manual login saved it.
                            if (!string.IsNullOrEmpty(home_name) && !string.IsNullOrEmpty(home_url) && !string.IsNullOrEmpty(login_token))
                            {
                                GlobalSettings.strHomeUrlTitle = home_name;
                                GlobalSettings.login_token = login_token;
                                GlobalSettings.login_user_name = RegistryHelper.GetAppSetting("loginUserName");
                                ConfigHelper.SaveAppSetting("HomeUrl", home_url);

                                // DialogResult is set before Close, so the caller sees OK. Both run
                                // on the UI thread: closing from this callback thread hangs.
                                this.BeginInvoke(new MethodInvoker(delegate
                                {
                                    this.DialogResult = DialogResult.OK;

                                    // Stops the dot animation before the form closes.
                                    loadingTimer.Stop();
                                    loadingTimer.Dispose();

                                    this.Close();
                                }));
                            }
                            else
                            {
                                // Reached when no list entry had both a name and a URL, or when
                                // the token is empty.
                                autoLoginFailed("自动登录失败：未得到有效的主页信息或登录令牌。");
                            }
                        }
                        else
                        {
                            autoLoginFailed("自动登录失败：服务器返回的跳转列表为空。");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any other exception in the callback, such as a cast of a non-array "list",
                    // is reported the same way.
                    autoLoginFailed("自动登录失败：" + (ex == null ? "未知异常" : ex.Message));
                }
            });
        }

        /// <summary>
        /// Runs on the UI thread and turns a failed token login back into a normal login screen. It
        /// clears isAutoLogging, shows the message, and restores the button text that manual login
        /// needs. The loading timer is stopped but not disposed.
        /// </summary>
        private void autoLoginFailed(string msg)
        {
            if (InvokeRequired)
            {
                // Re-posts itself to the UI thread, since REST callbacks call it from a background
                // thread.
                BeginInvoke(new AutoLoginFailedDelegate(autoLoginFailed), new object[] { msg });
                return;
            }
            this.isAutoLogging = false;
            this.lb_hint.Visible = true;
            this.lb_hint.Text = msg;
            this.btn_login.Enabled = true;
            this.btn_login.Text = "登录";
            this.btn_login.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.login_bg;
            loadingTimer.Stop();
        }

        /// <summary>
        /// Besides the look, the "登录中" text makes the text check in onManualLogin reject a second
        /// Enter while a login is running.
        /// </summary>
        private void btnLoginDisable()
        {
            this.btn_login.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.login_bg_disable;
            this.btn_login.Enabled = false;
            this.btn_login.Text = "登录中";
        }

        /// <summary>
        /// Restores the exact "登录" text, which reopens onManualLogin.
        /// </summary>
        private void btnLoginEnable()
        {
            this.btn_login.Enabled = true;
            this.btn_login.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.login_bg;
            this.btn_login.Text = "登录";
        }

        /// <summary>
        /// Manual login: validate, post credentials, then fetch the jump list. Both requests are
        /// synchronous and run on the UI thread.
        /// </summary>
        private void onManualLogin()
        {
            // Any status text ("检查更新中.", "自动登录中.", "登录中") stops the attempt here.
            if (!this.btn_login.Text.Equals("登录"))
            {
                return;
            }
            // Also stops while the update check or a token login is still running, whatever the
            // button shows.
            if (isAutoLogging || isCheckUpdate)
            {
                return;
            }
            // Clears the old hint text; visibility changes only when a new message is shown.
            this.lb_hint.Text = "";
            btnLoginDisable();

            // Deletes the whole caches folder under a loading screen before each attempt.
            UI.Loading.LoadingHelper.ShowLoadingScreen(this);
            UtilsHelper.DeleteDirectory(AppDomain.CurrentDomain.BaseDirectory + @"caches");
            UI.Loading.LoadingHelper.CloseForm();

            String userName = "";
            String sServerUrl = ConfigHelper.GetAppSetting("ServerUrl");
            String password = this.te_pwd.Text;
            String yzm = this.te_yzm.Text;

            // Reads from whichever phone editor initView made visible.
            if (bHasUserList)
            {
                userName = this.cb_phone.Text;
            }
            else
            {
                userName = this.te_phone.Text;
            }

            // Only the user name is trimmed; the password is sent exactly as typed.
            userName = userName.Trim();
            if (string.IsNullOrEmpty(userName))
            {
                lb_hint.Text = "用户名不能为空!";
                lb_hint.Visible = true;
                if (bHasUserList)
                {
                    cb_phone.Focus();
                }
                else
                {
                    te_phone.Focus();
                }
                btnLoginEnable();
                return;
            }

            if (string.IsNullOrEmpty(password))
            {
                lb_hint.Text = "密码不能为空!";
                lb_hint.Visible = true;
                te_pwd.Focus();
                btnLoginEnable();
                return;
            }

            // Before the first failure (iflag 0) te_yzm is hidden and sent empty. After it, an
            // empty te_yzm blocks the attempt.
            if (iflag == 1 && string.IsNullOrEmpty(yzm))
            {
                lb_hint.Text = "请输入验证码!";
                lb_hint.Visible = true;
                te_yzm.Focus();
                btnLoginEnable();
                return;
            }

            // Kept for updateUserList, which runs only after a successful login.
            mLastUser = userName;
            mLastPwd = password;

            // Login endpoint from the settings, posted as form fields.
            String sLoginMethod = ConfigHelper.GetAppSetting("LoginMethod");

            var client = new RestSharp.RestClient(sServerUrl);
            client.UserAgent = GlobalSettings.strGlobalUserAgent;
            client.Timeout = 30000;
            client.ReadWriteTimeout = 30000;
            RestRequest request = new RestRequest(sLoginMethod, Method.POST);

            request.AddParameter("username", userName); // adds to POST or URL querystring based on Method  
            request.AddParameter("password", password);
            request.AddParameter("usertype", "gdylpc");
            request.AddParameter("yzm", yzm);
            request.AddParameter("device_id", GlobalSettings.clientID);

            // Sends the session cookies from the previous response, so the server can match te_yzm
            // to the image it served.
            if (mCookies != null)
            {
                for (int i = 0; i < mCookies.Count; i++)
                {
                    RestResponseCookie mCookie = mCookies[i];
                    request.AddCookie(mCookie.Name, mCookie.Value);
                }
            }

            UI.Loading.LoadingHelper.ShowLoadingScreen(this);

            // Blocks the UI thread for up to the 30-second timeout while the loading screen is
            // shown.
            IRestResponse response = client.Execute(request);
            UI.Loading.LoadingHelper.CloseForm();
            // Null response or empty body goes to the error display at the end.
            if (response != null && !string.IsNullOrEmpty(response.Content))
            {
                try
                {
                    JObject result = (JObject)JsonConvert.DeserializeObject(response.Content);
                    String strSuccess = result["success"].ToString();
                    // Keeps the new cookies only when the response has at least one.
                    IList<RestResponseCookie> cookie = response.Cookies;
                    if (cookie != null && cookie.Count >= 1)
                    {
                        this.mCookies = cookie;
                    }
                    // On "false" with a non-empty message: show it, reveal te_yzm and load a new
                    // image. An empty message skips all of that and falls through to re-enable the
                    // button. A missing "message" key throws into the catch below.
                    if (strSuccess.ToLower().Equals("false"))
                    {
                        String errMsg = result["message"].ToString();
                        if (!string.IsNullOrEmpty(errMsg))
                        {
                            lb_hint.Visible = true;
                            lb_hint.Text = errMsg;
                            // Moves focus to te_yzm when the server message contains the word used
                            // as its prompt text.
                            if (errMsg.Contains("验证码"))
                            {
                                te_yzm.Focus();
                            }
                            // Runs once, on the first failure: it moves the six lower controls
                            // down 46 pixels to open a row for te_yzm. Example: btn_login moves
                            // from 375 to 421 and sp_hint from 333 to 379.
                            if (iflag == 0)
                            {
                                this.sp_mm.Top += 46;
                                this.sp_hint.Top += 46;
                                this.btn_login.Top += 46;

                                linklb_copyright.Top += 46;
                                lb_support.Top += 46;
                                lb_devNum.Top += 46;

                                iflag = 1;

                            }
                            // Every failed attempt fetches a new image, so the user never retries
                            // against an old one.
                            refreshYZM();
                            btnLoginEnable();
                            return;
                        }
                    }
                    else
                    {
                        // Token and user name come from the first entry. An empty list leaves
                        // login_token with whatever value it already had.
                        var arrayList = (JArray)JsonConvert.DeserializeObject(result["list"].ToString());
                        if (arrayList.Count >= 1)
                        {
                            JObject jsonObj = (JObject)arrayList[0];
                            String nUserId = jsonObj["id"].ToString();
                            login_token = jsonObj["login_token"].ToString();
                            mLastUserName = jsonObj["username"].ToString();
                        }
                        // Second synchronous request, with the same cookies and the new token as
                        // user_id.
                        var jumpListClient = new RestSharp.RestClient(sServerUrl);
                        jumpListClient.UserAgent = GlobalSettings.strGlobalUserAgent;
                        jumpListClient.Timeout = 30000;
                        jumpListClient.ReadWriteTimeout = 30000;
                        RestRequest jumpListRequest = new RestRequest("/pc/getJumpList", Method.GET);
                        if (mCookies != null)
                        {
                            for (int i = 0; i < mCookies.Count; i++)
                            {
                                RestResponseCookie mCookie = mCookies[i];
                                jumpListRequest.AddCookie(mCookie.Name, mCookie.Value);
                            }
                        }
                        jumpListRequest.AddParameter("user_id", login_token);
                        jumpListRequest.AddParameter("device_id", GlobalSettings.clientID);

                        response = jumpListClient.Execute(jumpListRequest);
                        // An empty body shows the transport error message if there is one.
                        // Otherwise it shows the status: -1 only when reading it throws, and any
                        // other value, 0 included, is shown as a code.
                        if (response == null || string.IsNullOrEmpty(response.Content))
                        {
                            lb_hint.Visible = true;
                            if (!string.IsNullOrEmpty(response.ErrorMessage))
                            {
                                lb_hint.Text = response.ErrorMessage;
                            }
                            else
                            {
                                int statusCode = -1;
                                try
                                {
                                    statusCode = (int)response.StatusCode;
                                }
                                catch (Exception ex) { statusCode = -1; }
                                if (statusCode == -1)
                                {
                                    lb_hint.Text = "服务端无法访问，请检查网络连接！";
                                }
                                else
                                {
                                    lb_hint.Text = "响应状态码:" + statusCode + "，请检查网络连接！";
                                }

                            }
                            btnLoginEnable();
                            return;
                        }
                        JObject jumpListResult = (JObject)JsonConvert.DeserializeObject(response.Content);
                        // A server failure shows its message, or a default when that message is
                        // empty; the button is re-enabled at the end.
                        if (jumpListResult["success"].ToString().ToLower().Equals("false"))
                        {
                            lb_hint.Visible = true;
                            if (string.IsNullOrEmpty(jumpListResult["message"].ToString()))
                            {
                                lb_hint.Text = "服务端返回登录失败，请稍后重试！";
                            }
                            else
                            {
                                lb_hint.Text = jumpListResult["message"].ToString();
                            }

                        }
                        else
                        {
                            // Same two backward passes as AutoLogin: fill JumpList in reverse
                            // order, then pick the last flagged entry or the first valid one.
                            var jumpListArray = (JArray)JsonConvert.DeserializeObject(jumpListResult["list"].ToString());
                            if (jumpListArray.Count >= 1)
                            {
                                for (int i = jumpListArray.Count - 1; i >= 0; i--)
                                {
                                    JObject jumpObj = (JObject)jumpListArray[i];
                                    string jump_name = "";
                                    string jump_url = "";
                                    string home_flag = "";

                                    JumpAddr jumpAddr = new JumpAddr();

                                    try
                                    {
                                        jump_name = jumpObj["name"].ToString();
                                        jump_url = jumpObj["url"].ToString();
                                        home_flag = jumpObj["home_flag"].ToString();
                                    }
                                    catch (Exception ex) { }

                                    if (!string.IsNullOrEmpty(jump_name) && !string.IsNullOrEmpty(jump_url))
                                    {
                                        jumpAddr.Name = jump_name;
                                        jumpAddr.Url = jump_url;
                                        jumpAddr.HomeFlag = home_flag;
                                        GlobalSettings.JumpList.Add(jumpAddr);
                                    }
                                }
                            }


                            if (jumpListArray.Count >= 1)
                            {
                                for (int i = jumpListArray.Count - 1; i >= 0; i--)
                                {
                                    JObject jumpObj = (JObject)jumpListArray[i];
                                    string jump_name = "";
                                    string jump_url = "";
                                    string home_flag = "";
                                    try
                                    {
                                        jump_name = jumpObj["name"].ToString();
                                        jump_url = jumpObj["url"].ToString();
                                        home_flag = jumpObj["home_flag"].ToString();
                                    }
                                    catch (Exception ex) { }
                                    if (!string.IsNullOrEmpty(jump_name) && !string.IsNullOrEmpty(jump_url))
                                    {
                                        home_name = jump_name;
                                        home_url = jump_url;
                                        if (!string.IsNullOrEmpty(home_flag) && home_flag.Equals("1"))
                                        {
                                            break;
                                        }
                                    }
                                }

                                // If no entry had both name and url, JumpList is replaced by one
                                // entry. That entry has a fixed title, the HomeUrl from the config
                                // and HomeFlag "1". An empty list skips this and fails below
                                // instead.
                                if (string.IsNullOrEmpty(home_name) || string.IsNullOrEmpty(home_url))
                                {
                                    home_name = "感动医疗电子处方服务系统";
                                    home_url = ConfigHelper.GetAppSetting("HomeUrl");
                                    JumpAddr commonJump = new JumpAddr();
                                    commonJump.Name = home_name;
                                    commonJump.Url = home_url;
                                    commonJump.HomeFlag = "1";
                                    GlobalSettings.JumpList.Clear();
                                    GlobalSettings.JumpList.Add(commonJump);
                                }

                                // Saves the home URL and user name, updates the remembered list,
                                // then sets DialogResult to OK before Close so the caller sees a
                                // successful login.
                                if (!string.IsNullOrEmpty(home_name) && !string.IsNullOrEmpty(home_url) && !string.IsNullOrEmpty(login_token))
                                {
                                    GlobalSettings.strHomeUrlTitle = home_name;
                                    GlobalSettings.login_token = this.login_token;
                                    ConfigHelper.SaveAppSetting("HomeUrl", home_url);
                                    RegistryHelper.SaveAppSetting("loginUserName", mLastUserName);

                                    updateUserList();
                                    this.DialogResult = DialogResult.OK;
                                    GlobalSettings.login_user_name = mLastUserName;
                                    loadingTimer.Stop();
                                    loadingTimer.Dispose();

                                    this.Close();
                                }
                                else
                                {
                                    lb_hint.Visible = true;
                                    lb_hint.Text = "参数错误，登录失败！";
                                }
                            }
                            else
                            {
                                lb_hint.Visible = true;
                                lb_hint.Text = "参数错误，登录失败！";
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any parse or key error shows its message, or a generic one when the message
                    // is empty.
                    lb_hint.Visible = true;
                    if (string.IsNullOrEmpty(ex.Message))
                    {

                        lb_hint.Text = "未知错误，请稍后重试！";
                    }
                    else
                    {
                        lb_hint.Text = ex.Message;
                    }
                }
            }
            else
            {
                // Same message rules as the jump-list check above, for the login request itself.
                lb_hint.Visible = true;
                if (!string.IsNullOrEmpty(response.ErrorMessage))
                {
                    lb_hint.Text = response.ErrorMessage;
                }
                else
                {
                    int statusCode = -1;
                    try
                    {
                        statusCode = (int)response.StatusCode;
                    }
                    catch (Exception ex) { statusCode = -1; }
                    if (statusCode == -1)
                    {
                        lb_hint.Text = "服务端无法访问，请检查网络连接！";
                    }
                    else
                    {
                        lb_hint.Text = "响应状态码:" + statusCode + "，请检查网络连接！";
                    }
                }
            }
            // Paths that did not return early re-enable the button here.
            btnLoginEnable();
        }

        private void btn_login_Click(object sender, EventArgs e)
        {
            onManualLogin();
        }

        /// <summary>
        /// Keeps the remembered users in most-recent-first order, at most five. The current user
        /// replaces any older entry with the same LoginName and goes to index 0. Example: [a, b, c,
        /// d, e] after logging in as f becomes [f, a, b, c, d]; logging in as c gives [c, a, b, d,
        /// e].
        /// </summary>
        private void updateUserList()
        {
            String strUserList = "";
            String pwd = "";

            // The password is stored only when remember-password is on; otherwise the entry keeps
            // an empty password.
            if (bIsRememberPwd)
            {
                pwd = mLastPwd;
            }
            else
            {
                pwd = "";
            }

            List<LoginUser> userList;

            LoginUser currentLoginUser = new LoginUser();
            currentLoginUser.LoginName = mLastUser;
            currentLoginUser.UserName = mLastUserName;
            currentLoginUser.Password = pwd;

            // Decrypts the stored list; a missing value starts a new list.
            if (!string.IsNullOrEmpty(RegistryHelper.GetAppSetting("UserList")))
            {
                strUserList = EncryptHelper.DecryptString(RegistryHelper.GetAppSetting("UserList"));
            }

            try
            {
                if (string.IsNullOrEmpty(strUserList))
                {
                    userList = new List<LoginUser>();
                    userList.Add(currentLoginUser);
                }
                else
                {
                    userList = JsonConvert.DeserializeObject<List<LoginUser>>(strUserList);

                    // Removes only the first entry with the same login name. The loop breaks right
                    // away, so the cached count j never runs past the shortened list.
                    for (int i = 0, j = userList.Count; i < j; i++)
                    {
                        if (userList[i].LoginName.Equals(mLastUser))
                        {
                            userList.RemoveAt(i);
                            break;
                        }
                    }

                    // Drops index 4 only when five or more entries remain, which leaves room for
                    // the insert below.
                    if (userList.Count >= 5)
                    {
                        userList.RemoveAt(4);
                    }

                    userList.Insert(0, currentLoginUser);
                }

                var setting = new JsonSerializerSettings();
                setting.NullValueHandling = NullValueHandling.Ignore; ;
                // Null fields are left out of the JSON; the text is encrypted before it goes to
                // the registry.
                var strJson = Newtonsoft.Json.JsonConvert.SerializeObject(userList, setting);
                RegistryHelper.SaveAppSetting("UserList", EncryptHelper.EncryptString(strJson));
            }
            catch (Exception ex)
            {
                // Any failure, such as bad stored JSON or an entry with a null LoginName, wipes
                // the stored list.
                RegistryHelper.SaveAppSetting("UserList", "");
            }
        }

        /// <summary>
        /// 显示验证码
        /// </summary>
        private void showYZM()
        {
            // Shows the te_yzm row and raises the minimum height from 538 to 584. That is 46
            // pixels, the same amount onManualLogin moves the lower controls.
            te_yzm.Visible = true;
            pb_yzm.Visible = true;
            pb_line_yzm.Visible = true;

            this.MinimumSize = new System.Drawing.Size(360, 584);

            te_yzm.Visible = true;
            pb_line_yzm.Visible = true;
            // Puts the cursor in te_yzm so the user can type at once.
            te_yzm.Focus();
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Hover swaps the close icon; MouseLeave puts the normal one back.
        /// </summary>
        private void pb_close_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close_hover;
        }

        private void pb_close_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.close;
        }

        /// <summary>
        /// Closing by the icon reports Cancel to the caller and stops the dot timer first.
        /// </summary>
        private void pb_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            loadingTimer.Stop();
            loadingTimer.Dispose();
            this.Close();
        }

        /// <summary>
        /// Opens the forgot-password form modally, but not while the update check or a token login
        /// is running.
        /// </summary>
        private void lb_忘记密码_Click(object sender, EventArgs e)
        {
            if (isAutoLogging || isCheckUpdate)
            {
                return;
            }
            Frm_ForgetPwd forgetPwdForm = new Frm_ForgetPwd();
            forgetPwdForm.ShowDialog();
        }

        /// <summary>
        /// Any edit in the phone, password or te_yzm editor hides the current hint.
        /// </summary>
        private void te_phone_EditValueChanged(object sender, EventArgs e)
        {
            lb_hint.Visible = false;
        }

        private void te_pwd_EditValueChanged(object sender, EventArgs e)
        {
            lb_hint.Visible = false;
        }

        /// <summary>
        /// Clicking the image reloads it.
        /// </summary>
        private void pb_yzm_Click(object sender, EventArgs e)
        {
            refreshYZM();
        }

        /// <summary>
        /// Shows the te_yzm row and loads a new image synchronously, with the endpoint from the
        /// "YZM" setting. Sending mCookies ties the image to the same session as the login request.
        /// A response with no bytes leaves the current image in place.
        /// </summary>
        private void refreshYZM()
        {
            showYZM();

            String sServerUrl = ConfigHelper.GetAppSetting("ServerUrl");
            String method = ConfigHelper.GetAppSetting("YZM");
            String url = sServerUrl + method;

            var client = new RestSharp.RestClient(sServerUrl);
            client.UserAgent = GlobalSettings.strGlobalUserAgent;
            client.Timeout = 30000;
            client.ReadWriteTimeout = 30000;
            var requestYzm = new RestRequest(method, Method.GET);

            if (mCookies != null)
            {
                for (int i = 0; i < mCookies.Count; i++)
                {
                    RestResponseCookie mCookie = mCookies[i];
                    requestYzm.AddCookie(mCookie.Name, mCookie.Value);
                }
            }

            IRestResponse response = client.Execute(requestYzm);
            if (response.RawBytes != null)
            {
                Stream stream = new System.IO.MemoryStream(response.RawBytes);
                // An image read from a stream needs that stream as long as it lives, so it is
                // copied before the stream is closed.
                Image img;
                using (Image loaded = Image.FromStream(stream)) img = new Bitmap(loaded);
                stream.Close();
                pb_yzm.Image = img;
            }
        }
        /// <summary>
        /// Opens Frm_Server after five clicks where each comes within 10 seconds of the one before,
        /// so the window is measured from the last click. Example: clicks at 0, 8, 16, 24 and 32
        /// seconds open it. The first click ever compares against DateTime.MinValue and starts the
        /// count at 1.
        /// </summary>
        private void pb_logo_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            //检查10秒内是否连续点击5次
            if ((now - lastClickTime).TotalMilliseconds <= 10 * 1000)//10秒
            {
                click++;
                if (click >= 5)
                {
                    // Resets before the dialog, so the next five clicks are needed again.
                    // lastClickTime is updated only after the dialog closes.
                    click = 0;
                    Frm_Server frmServer = new Frm_Server();
                    frmServer.ShowDialog();
                    frmServer.Dispose();
                }
            }
            else
            {
                click = 1;
            }
            lastClickTime = now;
        }

        /// <summary>
        /// Hover images stay off while the button shows the disabled background for update or
        /// auto-login.
        /// </summary>
        private void btn_login_MouseEnter(object sender, EventArgs e)
        {
            if (isAutoLogging || isCheckUpdate)
            {
                return;
            }
            this.btn_login.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.login_bg_hover;
        }

        private void btn_login_MouseLeave(object sender, EventArgs e)
        {
            if (isAutoLogging || isCheckUpdate)
            {
                return;
            }
            this.btn_login.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.login_bg;
        }

        /// <summary>
        /// Hover colour for the forgot-password label; MouseLeave restores the grey used in
        /// InitializeComponent.
        /// </summary>
        private void lb_忘记密码_MouseEnter(object sender, EventArgs e)
        {
            this.lb_忘记密码.ForeColor = Color.FromArgb(6, 166, 255);
        }

        private void lb_忘记密码_MouseLeave(object sender, EventArgs e)
        {
            this.lb_忘记密码.ForeColor = Color.FromArgb(151, 151, 151);
        }

        /// <summary>
        /// Opens the vendor site in the default browser unless the update check or a token login is
        /// running. A Win32Exception with the one code checked here shows its message; any other
        /// Win32Exception is ignored.
        /// </summary>
        private void linklb_copyright_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (isAutoLogging || isCheckUpdate)
            {
                return;
            }
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor-site.example/");
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                if (ex.ErrorCode == -2147467259)
                {
                    Frm_MessageBox fmm = new Frm_MessageBox("提示", ex.Message, MessageBoxButtons.OK);
                    fmm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Frm_MessageBox fmm = new Frm_MessageBox("提示", ex.Message, MessageBoxButtons.OK);
                fmm.ShowDialog();
            }
        }

        /// <summary>
        /// Link colour hover effect; MouseLeave restores the grey.
        /// </summary>
        private void linklb_copyright_MouseEnter(object sender, EventArgs e)
        {
            this.linklb_copyright.LinkColor = Color.FromArgb(6, 166, 255);
        }

        private void linklb_copyright_MouseLeave(object sender, EventArgs e)
        {
            this.linklb_copyright.LinkColor = Color.FromArgb(112, 112, 112);
        }

        private ToolTip yzmToolTip;

        private void pb_yzm_MouseEnter(object sender, EventArgs e)
        {
            // One tooltip for the image, made on the first hover and released with the form.
            ToolTip tip = yzmToolTip ?? (yzmToolTip = new System.Windows.Forms.ToolTip(this.components));
            // ShowAlways lets the tip appear even when the form is not the active window.
            tip.ShowAlways = true;
            tip.SetToolTip((sender as Control), "点击刷新");
        }

        private void te_yzm_EditValueChanged(object sender, EventArgs e)
        {
            lb_hint.Visible = false;
        }

        /// <summary>
        /// Combo items read "UserName/LoginName", so the text is cut after the first "/"; text with
        /// no "/" stays unchanged. Example: "Li/li01" becomes "li01". The password and remember
        /// state are then reloaded from the stored entry with that login name.
        /// </summary>
        private void cb_phone_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = cb_phone.Text;
            cb_phone.Text = str.Substring(str.IndexOf("/")+1);

            if (!string.IsNullOrEmpty(RegistryHelper.GetAppSetting("UserList")))
            {
                List<LoginUser> userList = JsonConvert.DeserializeObject<List<LoginUser>>(EncryptHelper.DecryptString(RegistryHelper.GetAppSetting("UserList")));
                for (int i = 0, j = userList.Count; i < j; i++)
                {
                    // No match leaves the password box and checkbox as they were.
                    if (userList[i].LoginName.Equals(cb_phone.Text))
                    {
                        if (!string.IsNullOrEmpty(userList[i].Password))
                        {
                            te_pwd.Text = userList[i].Password;
                            btn_记住密码.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check_select;
                            this.bIsRememberPwd = true;
                        }
                        else
                        {
                            te_pwd.Text = "";
                            btn_记住密码.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
                            this.bIsRememberPwd = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles remember-password; the label below does the same, so clicking either has the
        /// same effect.
        /// </summary>
        private void btn_记住密码_Click(object sender, EventArgs e)
        {
            if (isAutoLogging || isCheckUpdate)
            {
                return;
            }
            if (bIsRememberPwd)
            {
                this.btn_记住密码.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
                this.bIsRememberPwd = false;
            }
            else
            {
                this.btn_记住密码.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check_select;
                this.bIsRememberPwd = true;
            }
        }

        private void lb_记住密码_Click(object sender, EventArgs e)
        {
            if (isAutoLogging || isCheckUpdate)
            {
                return;
            }
            if (bIsRememberPwd)
            {
                this.btn_记住密码.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check;
                this.bIsRememberPwd = false;
            }
            else
            {
                this.btn_记住密码.BackgroundImage = global::BRIROVIA.JALVIRA.Properties.Resources.check_select;
                this.bIsRememberPwd = true;
            }
        }

        /// <summary>
        /// Sends a crash report saved in the config when token, source and message are all
        /// non-empty; version and stack trace may be empty. The POST is asynchronous with 5-second
        /// timeouts. The saved values are cleared only when the response has content, so a failed
        /// send leaves them for the next launch.
        /// </summary>
        private void UploadExceptionMsg()
        {
            var sVersionInfo = ConfigHelper.GetAppSetting("VersionInfo");
            var sExceptionToken = ConfigHelper.GetAppSetting("ExceptionToken");
            var sExceptionSource = ConfigHelper.GetAppSetting("ExceptionSource");
            var sExceptionMsg = ConfigHelper.GetAppSetting("ExceptionMsg");
            var sExceptionStackTrace = ConfigHelper.GetAppSetting("ExceptionStackTrace");
            if (!string.IsNullOrEmpty(sExceptionToken)
                && !string.IsNullOrEmpty(sExceptionSource)
                && !string.IsNullOrEmpty(sExceptionMsg)

                )
            {
                String exceptionMsgStr = JsonConvert.SerializeObject(new ExceptionMsg
                {
                    VersionInfo = sVersionInfo,
                    LoginToken = sExceptionToken,
                    ExceptionSource = sExceptionSource,
                    ExceptionMessage = sExceptionMsg,
                    ExceptionStackTrace = sExceptionStackTrace
                });

                String sServerUrl = ConfigHelper.GetAppSetting("ServerUrl");
                String method = ConfigHelper.GetAppSetting("CreateExceptionLogMethod");
                var client = new RestSharp.RestClient(sServerUrl);
                client.UserAgent = GlobalSettings.strGlobalUserAgent;
                client.Timeout = 5 * 1000;
                client.ReadWriteTimeout = 5 * 1000;
                RestRequest request = new RestRequest(method, Method.POST);

                request.AddParameter("data", exceptionMsgStr);
                // The saved token is sent again as "pid", next to the JSON in "data".
                request.AddParameter("pid", sExceptionToken);

                var asyncHandle = client.ExecuteAsync(request, response =>
                {
                    // Runs on the REST callback thread. Any non-empty body counts as delivered;
                    // its success flag is not checked.
                    var content = response.Content;
                    var error = response.ErrorMessage;
                    if (!string.IsNullOrEmpty(content))
                    {
                        ConfigHelper.SaveAppSetting("VersionInfo", "");
                        ConfigHelper.SaveAppSetting("ExceptionToken", "");
                        ConfigHelper.SaveAppSetting("ExceptionSource", "");
                        ConfigHelper.SaveAppSetting("ExceptionMsg", "");
                        ConfigHelper.SaveAppSetting("ExceptionStackTrace", "");
                    }
                });
            }
        }


        #endregion


        /// <summary>
        /// Disposes the form as soon as it closes, on every close path.
        /// </summary>
        private void Frm_Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

        private void lb_devNum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copies the whole label text, prefix included, not just the device id.
            Clipboard.SetDataObject(lb_devNum.Text);
            Frm_MessageBoxEx msgBox = new Frm_MessageBoxEx("设备编码已经复制到剪贴板");
            msgBox.MessageFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular);
            // The confirmation box is modeless and topmost, so the login form stays usable.
            msgBox.TopMost = true;
            msgBox.Show();

        }

        private void btn_关于_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

    /// <summary>
    /// Keeps one shared About window in GlobalSettings.frmAbout; later calls only activate it. It
    /// can be called from any thread, because it re-posts itself to the UI thread.
    /// </summary>
    public void ShowAbout()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AboutDelegate(ShowAbout));
                return;
            }
            if (GlobalSettings.frmAbout == null)
            {
                GlobalSettings.frmAbout = new Frm_About();
                GlobalSettings.frmAbout.TopMost = true;
                GlobalSettings.frmAbout.Owner = this;
                GlobalSettings.frmAbout.Show();
            }
            else
            {
                GlobalSettings.frmAbout.Activate();
            }
        }

        /// <summary>
        /// The dot animation is in LoadingTimer_Tick; this handler, wired in InitializeComponent,
        /// has no body.
        /// </summary>
        private void loadingTimer_Tick_1(object sender, EventArgs e)
        {
        }
    }
}
