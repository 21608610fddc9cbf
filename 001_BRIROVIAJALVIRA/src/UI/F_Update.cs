/*
 * Shows a newer client version reported by the server and runs its download and install. setParam
 * (a JSON reply with "success" and "list") or setParamEx (a DataTable) reads the first row,
 * compares its version_code with the local code kept in ClientUpdateStatus.ini, picks a download
 * URL and sets the captions; when force_flag is "1" and no package is on disk yet, the download
 * starts at once. The Load handler subscribes to UpdateManager's progress and completion events
 * and copies the version fields into the labels once, so the parameters have to be set before the
 * form loads. The confirm button's caption doubles as the state that btn_confirm_Click branches
 * on, and the event handlers keep it current. Closing during a download asks for confirmation and
 * cancels it, and FormClosed unsubscribes the events and clears GlobalSettings.frmUpdate.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BRIROVIA.Kernel;
using System.IO;
using BRIROVIA.JALVIRA.Class;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using BRIROVIA.JALVIRA.Properties;
using System.Diagnostics;
namespace BRIROVIA.JALVIRA.UI
{
    /// <summary>
    /// 更新页面
    /// </summary>
    public partial class F_Update : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Filled only when the server code is higher than the local one; Load copies it into
        /// rtb_updateInfo.
        /// </summary>
        public string strVersionDes;//版本描述
        public string strServerVersionName;//服务器最新版名称
        /// <summary>
        /// Built from the version name with dots turned into underscores, e.g. "2.3.1" gives
        /// BRIROVIA_2_3_1.exe, and used both as the download target name and in UpdatePackagePath.
        /// </summary>
        public string strDownloadFileName;//下载的文件名
        public string strServerVersionCode;//服务端的版本号
        /// <summary>
        /// Read from the ini file with "0" as the default, so a missing key makes any positive
        /// server code count as newer.
        /// </summary>
        public string strLocalVersionCode;//本地客户端的版本码
        /// <summary>
        /// True from the start of a download until the completion event; FormClosing reads it to
        /// decide whether closing needs confirmation.
        /// </summary>
        private bool isDownloading = false;//是否正在下载
        /// <summary>
        /// Set when the user confirms closing during a download, so the completion handler then
        /// skips the failure message and retry prompt.
        /// </summary>
        bool cancelDownloading = false;//是否取消下载
        /// <summary>
        /// Holds the negated press point relative to the form, so adding it to the screen cursor
        /// position gives the form's new top-left corner.
        /// </summary>
        private Point mouseOff;//鼠标按下时的偏移
        private bool leftFlag;//是否按下鼠标左键拖动窗体
        /// <summary>
        /// TopMost keeps the update prompt above other windows, and the hint starts with the
        /// new-version question until setParam changes it.
        /// </summary>
        public F_Update()
        {
            InitializeComponent();
            this.TopMost = true;
            lb_hint.Visible = true;
            lb_hint.Text = "发现新版本，是否立即更新？";
            lb_hint.ForeColor = Color.Black;

        }

        //拖动标题栏移动窗体
        private void sp_title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The title panel is docked at the form's top-left, so panel and form coordinates
                // match; pressing at (40,10) stores (-40,-10), and a cursor at screen (540,310)
                // then moves the form to (500,300).
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void sp_title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                this.Location = mouseSet;
            }
        }

        private void sp_title_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Clearing the flag stops MouseMove from dragging the form once the button is
                // released.
                leftFlag = false;
            }
        }

        //拖动标题文字移动窗体
        private void lb_title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The label sits 6 pixels right of the panel edge, so the extra -6 turns label
                // coordinates into form coordinates and the form does not jump when the drag
                // starts.
                mouseOff = new Point(-e.X - 6, -e.Y);
                leftFlag = true;
            }
        }

        private void lb_title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                this.Location = mouseSet;
            }
        }

        private void lb_title_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }

        //关闭、最小化按钮的悬停效果
        private void pb_close_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Resources.close_hover;
        }

        /// <summary>
        /// Hover swaps the background image to the highlighted version, and leaving restores the
        /// normal one; the pb_min handlers work the same way.
        /// </summary>
        private void pb_close_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Resources.close;
        }

        private void pb_min_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Resources.min_hover;
        }

        private void pb_min_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Resources.min;
        }

        //显示窗体，并显示到最前台
        public void showFormNormal()
        {
            // Restores the form from the minimized state and sets TopMost again so it comes back
            // in front.
            this.WindowState = FormWindowState.Normal;
            this.TopMost = true;
        }

        //设置打开页面的参数
        string UpdatePackagePath = "";
        /// <summary>
        /// Only -1, 0 and 1 occur: 0 means nas_download_url was given and is used for the next
        /// download, while -1 (none given) and 1 (switched after a failure) use serverDownloadUrl.
        /// </summary>
        int switchDownloadUrlFlag = -1;//分发下载地址开关，0：默认小程序下载地址,1:备用外部下载地址
        /// <summary>
        /// Set from the row's force_flag; "1" hides the cancel button and, when no package is on
        /// disk yet, starts the download right away.
        /// </summary>
        public string strForceflag = "0";//是否强制更新标志，0：否 1：是
        string serverNasDownloadUrl = "";
        string serverDownloadUrl = "";
        /// <summary>
        /// Only the first row of "list" is used; any exception, such as malformed JSON, a missing
        /// key, a non-numeric code or a null version name, is swallowed and leaves the form with
        /// its default captions.
        /// </summary>
        public void setParam(string jsonParam)
        {

            try
            {
                var jsonJobj = (JObject)JsonConvert.DeserializeObject(jsonParam);
                // Lower-casing accepts both "true" and "True", which is how a JSON boolean true
                // prints through ToString.
                if (jsonJobj["success"].ToString().ToLower().Equals("true"))
                {
                    //判断是否需要升级
                    var dataTable = new DataTable();
                    dataTable = JsonConvert.DeserializeObject<DataTable>(jsonJobj["list"].ToString());
                    if (dataTable.Rows.Count > 0)
                    {
                        strServerVersionCode = UtilsHelper.GetRowValue(dataTable.Rows[0], "version_code");//服务器最新版本的编码
                        strLocalVersionCode = UtilsHelper.ReadIniData("LOCALVERSION", "LOCAL_VERSION_CODE", "0", System.Windows.Forms.Application.StartupPath + "\\ClientUpdateStatus.ini");

                        // Both codes are parsed as integers, e.g. server "12" against local "11"
                        // shows the update; an equal or lower server code leaves every field and
                        // caption unchanged.
                        if (!string.IsNullOrEmpty(strServerVersionCode) && !string.IsNullOrEmpty(strLocalVersionCode)
                            && int.Parse(strServerVersionCode) > int.Parse(strLocalVersionCode))
                        {
                            int intServerVersionCode = int.Parse(strServerVersionCode);

                            string strServerVersionName = UtilsHelper.GetRowValue(dataTable.Rows[0], "version_name");//版本名称
                            string strVersionDes = UtilsHelper.GetRowValue(dataTable.Rows[0], "version_des");//版本描述
                            serverNasDownloadUrl = UtilsHelper.GetRowValue(dataTable.Rows[0], "nas_download_url");//备用外部下载地址
                            serverDownloadUrl = UtilsHelper.GetRowValue(dataTable.Rows[0], "download_url");//服务端下载地址
                            string strForceflag = UtilsHelper.GetRowValue(dataTable.Rows[0], "force_flag");//是否强制更新下载标志，0：否，1：是

                            this.strForceflag = strForceflag;
                            this.strServerVersionName = strServerVersionName;
                            this.strVersionDes = strVersionDes;

                            // A non-empty alternate URL makes the first download use it, and a
                            // failure then offers to switch to serverDownloadUrl.
                            if (!string.IsNullOrEmpty(serverNasDownloadUrl))
                            {
                                switchDownloadUrlFlag = 0;
                            }
                            else
                            {
                                switchDownloadUrlFlag = -1;
                            }

                            // With no download_url in the row, the address is built by joining the
                            // ServerUrl and DefaultDownloadUrl app settings.
                            if (string.IsNullOrEmpty(serverDownloadUrl))
                            {
                                //从配置文件获取默认的服务端下载地址
                                string serverUrl = ConfigHelper.GetAppSetting("ServerUrl");
                                serverDownloadUrl = serverUrl + ConfigHelper.GetAppSetting("DefaultDownloadUrl");
                            }

                            strDownloadFileName = "BRIROVIA_" + strServerVersionName.Replace(".", "_") + ".exe"; //下载的文件需要更名为GDYL_x_x_x.exe保存在本地目录下用来覆盖升级
                            // The same path is checked here for an already downloaded package,
                            // checked again after a download finishes, and started by
                            // InstallUpdatePackage.
                            UpdatePackagePath = UpdateManager.Instance.GetUpdatePackageDir() + "//" + strDownloadFileName;

                            // A package already on disk skips the download, and the button goes
                            // straight to its install state.
                            if (File.Exists(UpdatePackagePath))//如果正式更新包或者安装包已经下载好，则直接提示安装
                            {
                                lb_hint.Visible = true;
                                lb_hint.Text = "安装程序已经准备就绪，是否立即安装？";
                                lb_hint.ForeColor = Color.Black;
                                btn_confirm.Text = "立即安装";
                                if (strForceflag.Equals("1"))
                                {
                                    btn_取消.Visible = false;
                                }
                                else
                                {
                                    btn_取消.Visible = true;
                                }
                            }
                            else//检测服务端更新包版本，而且选择是否需要自动下载升级
                            {
                                // A forced update starts downloading immediately and removes the
                                // cancel option; progress and completion arrive through the events
                                // subscribed in Load.
                                if (strForceflag.Equals("1")) //检测出发现新更新的话，就默认直接开始下载更新包
                                {//如果强制更新标志为1，则直接启动下载，用户界面禁止交互操作
                                    btn_confirm.Text = "下载更新";
                                    btn_取消.Visible = false;
                                    this.MinimizeBox = false;

                                    string downloadUrl = "";
                                    if (switchDownloadUrlFlag == -1 || switchDownloadUrlFlag == 1)
                                    {
                                        downloadUrl = serverDownloadUrl;
                                    }
                                    else
                                    {
                                        downloadUrl = serverNasDownloadUrl;
                                    }
                                    UpdateManager.Instance.DownloadUpdateExeFile(downloadUrl, strDownloadFileName);
                                    isDownloading = true;

                                    lb_hint.Text = "正在下载中... 0%";
                                    lb_hint.ForeColor = Color.Black;
                                    btn_confirm.Enabled = false;
                                    btn_confirm.Text = "下载中...";
                                }
                                else
                                {
                                    // An optional update waits for the user to press the button,
                                    // which then calls startDownload.
                                    btn_confirm.Text = "下载更新";
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the same checks and setup as setParam on a DataTable the caller has already built,
        /// but without the try/catch, so parse errors reach the caller.
        /// </summary>
        public void setParamEx(DataTable dt_Update)
        {
            if (dt_Update.Rows.Count > 0)
            {
                strServerVersionCode = UtilsHelper.GetRowValue(dt_Update.Rows[0], "version_code");//服务器最新版本的编码
                strLocalVersionCode = UtilsHelper.ReadIniData("LOCALVERSION", "LOCAL_VERSION_CODE", "0", System.Windows.Forms.Application.StartupPath + "\\ClientUpdateStatus.ini");

                if (!string.IsNullOrEmpty(strServerVersionCode) && !string.IsNullOrEmpty(strLocalVersionCode)
                    && int.Parse(strServerVersionCode) > int.Parse(strLocalVersionCode))
                {
                    int intServerVersionCode = int.Parse(strServerVersionCode);

                    string strServerVersionName = UtilsHelper.GetRowValue(dt_Update.Rows[0], "version_name");//版本名称
                    string strVersionDes = UtilsHelper.GetRowValue(dt_Update.Rows[0], "version_des");//版本描述
                    serverNasDownloadUrl = UtilsHelper.GetRowValue(dt_Update.Rows[0], "nas_download_url");//备用外部下载地址
                    serverDownloadUrl = UtilsHelper.GetRowValue(dt_Update.Rows[0], "download_url");//服务端下载地址
                    string strForceflag = UtilsHelper.GetRowValue(dt_Update.Rows[0], "force_flag");//是否强制更新下载标志，0：否，1：是

                    this.strForceflag = strForceflag;
                    this.strServerVersionName = strServerVersionName;
                    this.strVersionDes = strVersionDes;

                    if (!string.IsNullOrEmpty(serverNasDownloadUrl))
                    {
                        switchDownloadUrlFlag = 0;
                    }
                    else
                    {
                        switchDownloadUrlFlag = -1;
                    }

                    if (string.IsNullOrEmpty(serverDownloadUrl))
                    {
                        //从配置文件获取默认的服务端下载地址
                        string serverUrl = ConfigHelper.GetAppSetting("ServerUrl");
                        serverDownloadUrl = serverUrl + ConfigHelper.GetAppSetting("DefaultDownloadUrl");
                    }

                    strDownloadFileName = "BRIROVIA_" + strServerVersionName.Replace(".", "_") + ".exe"; //下载的文件需要更名为GDYL_x_x_x.exe保存在本地目录下用来覆盖升级
                    UpdatePackagePath = UpdateManager.Instance.GetUpdatePackageDir() + "//" + strDownloadFileName;

                    if (File.Exists(UpdatePackagePath))//如果正式更新包或者安装包已经下载好，则直接提示安装
                    {
                        lb_hint.Visible = true;
                        lb_hint.Text = "安装程序已经准备就绪，是否立即安装？";
                        lb_hint.ForeColor = Color.Black;
                        btn_confirm.Text = "立即安装";
                        if (strForceflag.Equals("1"))
                        {
                            btn_取消.Visible = false;
                        }
                        else
                        {
                            btn_取消.Visible = true;
                        }
                    }
                    else//检测服务端更新包版本，而且选择是否需要自动下载升级
                    {
                        if (strForceflag.Equals("1")) //检测出发现新更新的话，就默认直接开始下载更新包
                        {//如果强制更新标志为1，则直接启动下载，用户界面禁止交互操作
                            btn_confirm.Text = "下载更新";
                            btn_取消.Visible = false;
                            this.MinimizeBox = false;

                            string downloadUrl = "";
                            if (switchDownloadUrlFlag == -1 || switchDownloadUrlFlag == 1)
                            {
                                downloadUrl = serverDownloadUrl;
                            }
                            else
                            {
                                downloadUrl = serverNasDownloadUrl;
                            }
                            UpdateManager.Instance.DownloadUpdateExeFile(downloadUrl, strDownloadFileName);

                            lb_hint.Text = "正在下载中... 0%";
                            lb_hint.ForeColor = Color.Black;
                            btn_confirm.Enabled = false;
                            btn_confirm.Text = "下载中...";
                        }
                        else
                        {
                            btn_confirm.Text = "下载更新";
                        }
                    }
                }
            }



        }


        //调整字体大小
        private void adjustFontSize()
        {
            // Shrinks the title font on scaled screens: ScaleX 1.75 or more gives 6.2pt, 1.5 up to
            // 1.75 (e.g. 150% scaling) gives 7.2pt, and below 1.5 the designer's 9pt stays.
            if (PrimaryScreen.ScaleX >= 1.75)
            {
                lb_title.Font = new Font("微软雅黑", 6.2F);
            }
            else if (PrimaryScreen.ScaleX >= 1.5 && PrimaryScreen.ScaleX < 1.75)
            {
                lb_title.Font = new Font("微软雅黑", 7.2F);
            }
        }

        /// <summary>
        /// UpdateManager is a shared instance, so these subscriptions stay until FormClosed removes
        /// them.
        /// </summary>
        private void F_Update_Load(object sender, EventArgs e)
        {
            adjustFontSize();

            UpdateManager.Instance.OnDownloadProgressChanged += OnDownloadProgressChanged;
            UpdateManager.Instance.OnDownloadFileCompleted += OnDownloadFileCompleted;
            //显示新版名称编码描述等
            lb_versionNumber.Text = "版本号：" + strServerVersionName;
            lb_versionCode.Text = "版本编码：" + strServerVersionCode;
            rtb_updateInfo.Text = this.strVersionDes;

        }

        //呈现下载的进度
        private void OnDownloadProgressChanged(object sender, string progress)
        {
            lb_hint.Visible = true;
            // The progress string is shown as passed, e.g. "37" reads as 37%.
            lb_hint.Text = "正在下载中... " + progress + "%";
            lb_hint.ForeColor = Color.Black;
            // Setting the flag here means a close during the download asks for confirmation.
            isDownloading = true;
        }

        //下载更新包完成后，提示安装
        private void OnDownloadFileCompleted(object sender, bool success)
        {
            // Cleared first so that closing after success or failure does not ask about a running
            // download.
            isDownloading = false;
            // Needs both the success flag and the file at UpdatePackagePath before offering to
            // install.
            if ((success) && File.Exists(UpdatePackagePath))
            {
                lb_hint.Visible = true;
                lb_hint.Text = "安装程序已经准备就绪，是否立即安装？";
                lb_hint.ForeColor = Color.Black;
                btn_confirm.Enabled = true;
                btn_confirm.Text = "立即安装";
            }
            else
            {
                // A cancelled download also ends here as a failure, so cancelDownloading
                // suppresses the error UI while the form is closing.
                if (!cancelDownloading)
                {
                    // Restores a minimized form so the failure message is seen.
                    this.WindowState = FormWindowState.Normal;
                    lb_hint.Visible = true;
                    lb_hint.Text = "下载失败!";
                    lb_hint.ForeColor = Color.Red;
                    btn_confirm.Enabled = true;
                    btn_confirm.Text = "重新下载";
                    // The switch is offered only while the alternate URL was in use; choosing it
                    // sets the flag to 1, so startDownload uses serverDownloadUrl and any later
                    // failure shows only the retry message.
                    if (switchDownloadUrlFlag == 0)
                    {
                        Frm_MessageBox msgBox = new Frm_MessageBox("操作提示", "下载失败，是否切换到备用软件安装包下载地址？", MessageBoxButtons.OKCancel);
                        if (msgBox.ShowDialog() == DialogResult.OK)
                        {
                            switchDownloadUrlFlag = 1;
                            startDownload();
                        }
                    }
                    else
                    {
                        Frm_MessageBox msgBox = new Frm_MessageBox("提示", "下载更新失败，请稍后再试！", MessageBoxButtons.OK);
                        msgBox.ShowDialog();
                    }

                }
            }
        }

        /// <summary>
        /// Chooses the URL from switchDownloadUrlFlag as setParam does, starts the download and
        /// puts the button into its disabled downloading state.
        /// </summary>
        private void startDownload()
        {
            string downloadUrl = "";
            if (switchDownloadUrlFlag == -1 || switchDownloadUrlFlag == 1)
            {
                downloadUrl = serverDownloadUrl;
            }
            else
            {
                downloadUrl = serverNasDownloadUrl;
            }
            UpdateManager.Instance.DownloadUpdateExeFile(downloadUrl, strDownloadFileName);
            // Downloading from the start, so closing before the first progress asks and cancels too.
            isDownloading = true;
            lb_hint.Text = "正在下载中... 0%";
            lb_hint.ForeColor = Color.Black;
            btn_confirm.Enabled = false;
            btn_confirm.Text = "下载中...";
        }

        private void btn_confirm_Click(object sender, EventArgs e)
        {
            //该按钮有三种状态，下载中时禁用；立即安装，则安装更新包；下载更新则下载更新包
            if (btn_confirm.Text.Equals("下载更新") || btn_confirm.Text.Equals("重新下载"))
            {

                startDownload();
            }
            if (btn_confirm.Text.Equals("立即安装"))
            {
                InstallUpdatePackage();
            }
        }

        /// <summary>
        /// Close goes through FormClosing, which asks first if a download is running.
        /// </summary>
        private void btn_取消_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts the downloaded package, closes this form and ends the application through the
        /// main window's ExitWindow when one exists, otherwise through Application.Exit.
        /// </summary>
        private void InstallUpdatePackage()
        {
            //直接进行安装，然后关闭进程
            Process.Start(UpdatePackagePath);

            this.Dispose();
            this.Close();
            if (GlobalSettings.frmMain != null)
            {
                GlobalSettings.frmMain.ExitWindow();
            }
            else
            {
                System.Windows.Forms.Application.Exit();
                // Mono's Exit ends only the innermost message loop: a forced update, modal over the login,
                // would leave the login's loop waiting, so the process is ended here.
                if (this.Modal)
                {
                    Environment.Exit(0);
                }
            }
        }


        //窗体关闭后取消订阅下载事件
        private void F_Update_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing keeps the shared UpdateManager from calling handlers on a closed form,
            // and clearing GlobalSettings.frmUpdate drops the shared reference to it.
            UpdateManager.Instance.OnDownloadProgressChanged -= OnDownloadProgressChanged;
            UpdateManager.Instance.OnDownloadFileCompleted -= OnDownloadFileCompleted;

            GlobalSettings.frmUpdate = null;
            this.Dispose();
        }

        //窗口关闭前确认是否取消下载
        private void F_Update_FormClosing(object sender, FormClosingEventArgs e)
        {

            // During a download, OK lets the close continue and cancels the download, while Cancel
            // keeps the form open; with no download running the form closes without asking.
            if (isDownloading)
            {
                Frm_MessageBox msgBox = new Frm_MessageBox("操作提示", "您正在下载更新，是否确认退出？", MessageBoxButtons.OKCancel);

                if (msgBox.ShowDialog() == DialogResult.OK)
                {
                    e.Cancel = false;
                    UpdateManager.Instance.CancelDownloadUpdateExeFile();
                    cancelDownloading = true;

                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = false;
            }

        }

        //窗口的边框使用矩形框
        private void panel_updateInfo_Paint(object sender, PaintEventArgs e)
        {
            // Width-1 and Height-1 keep the right and bottom lines inside the panel, e.g. a
            // 550x167 panel gets a border from (0,0) to (549,166).
            using (Pen p = new Pen(Color.FromArgb(200, 200, 200), 1))//创建灰色Pen对象
                e.Graphics.DrawRectangle(p, 0, 0, panel_updateInfo.Width - 1, panel_updateInfo.Height - 1);
        }

        private void pb_close_Click(object sender, EventArgs e)
        {
            // Takes the same close path as the cancel button, including the download confirmation.
            this.Close();
        }

        private void pb_min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
    }
}
