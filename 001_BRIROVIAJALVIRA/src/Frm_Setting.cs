/*
 * A borderless settings dialog that loads each option from the app settings through RegistryHelper
 * in Frm_Setting_Load and writes the new value back when the matching control is clicked or
 * changed. On/off options have no checkbox: the 20x20 buttons show their state by swapping between
 * the check and check_select background images, and each toggle re-reads its stored value before
 * flipping it. The start-with-Windows option is kept in the current user's Run key rather than in
 * the app settings. The title panel and title label share mouseOff and leftFlag to let the user
 * drag the window.
 */
using DevExpress.XtraEditors;
using BRIROVIA.Kernel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIROVIA.JALVIRA.Properties;
using BRIROVIA.JALVIRA.UI;

namespace BRIROVIA.JALVIRA
{
    public partial class Frm_Setting : XtraForm
    {
        ///窗体拖动相关变量
        private Point mouseOff;//鼠标移动位置变量
        /// <summary>
        /// mouseOff holds the negated press point, so adding it to the cursor's screen position
        /// gives the form's new top-left. leftFlag is set by a left-button MouseDown on the title
        /// panel or label and cleared on MouseUp, and the MouseMove handlers move the form only
        /// while it is set.
        /// </summary>
        private bool leftFlag = false;//标签是否为左键

        /// <summary>
        /// InitializeComponent creates the controls and wires their handlers, but no setting is
        /// read until Frm_Setting_Load runs.
        /// </summary>
        public Frm_Setting()
        {
            InitializeComponent();
        }

        #region 按钮事件
        private void pb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Hovering swaps the close icon to close_hover, and pb_close_MouseLeave restores the
        /// normal image.
        /// </summary>
        private void pb_close_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Resources.close_hover;
        }

        private void pb_close_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Resources.close;
        }
        #endregion

        #region 窗体拖动
        private void sp_title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {//此为鼠标左键按下
                // sp_title sits at (0,0) of the borderless form, so the panel coordinates match
                // the form's own. For example, a press at (10,5) stores (-10,-5), and with the
                // cursor at screen point (400,300) the form moves to (390,295), which keeps the
                // pressed pixel under the cursor.
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true; //点击左键按下时标注为true;
            }
        }

        private void sp_title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Control.MousePosition is in screen coordinates, and adding the stored offset
                // turns it into the form's Location.
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        private void sp_title_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Without this reset, later mouse moves over the panel would keep dragging the
                // form even with no button held.
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        private void lb_title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {//此为鼠标左键按下
                // e.X and e.Y are relative to lb_title, so the fixed 33 and 6 shift the press
                // point toward the form's origin before it is negated. For example, a press at
                // (4,3) in the label gives mouseOff (-37,-9).
                mouseOff = new Point(-e.X - 33, -e.Y - 6); //得到变量的值
                leftFlag = true; //点击左键按下时标注为true;
            }
        }

        private void lb_title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        private void lb_title_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        /// <summary>
        /// Labels get smaller fonts on high display scaling: 7 pt when ScaleX is at least 1.75, 8
        /// pt from 1.5 up to 1.75, and below 1.5 the designer fonts stay. The eight labels share
        /// one Font instance, and the printer-status and fingerprint labels are not changed.
        /// </summary>
        private void adjustFontSize()
        {
            if (PrimaryScreen.ScaleX >= 1.75)
            {
                Font font = new Font("微软雅黑", 7);
                lb_通用.Font = font;
                lb_文件存储.Font = font;
                lb_打印机.Font = font;
                lb_页面缩放.Font = font;
                lb_开机启动.Font = font;
                lb_禁止休眠.Font = font;
                lb_多标签页.Font = font;
                lb_自动按日期归档.Font = font;
            }
            else if (PrimaryScreen.ScaleX >= 1.5 && PrimaryScreen.ScaleX < 1.75)
            {
                Font font = new Font("微软雅黑", 8);
                lb_通用.Font = font;
                lb_文件存储.Font = font;
                lb_打印机.Font = font;
                lb_页面缩放.Font = font;
                lb_开机启动.Font = font;
                lb_禁止休眠.Font = font;
                lb_多标签页.Font = font;
                lb_自动按日期归档.Font = font;
            }
        }

        #endregion


        /// <summary>
        /// DrawRectangle with a 1-pixel pen covers width+1 by height+1 pixels, hence the -1. On the
        /// 192x30 panel the border runs from (0,0) to (191,29), so its right and bottom edges stay
        /// visible.
        /// </summary>
        private void sidePanel1_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(System.Drawing.Color.Gray, 1);
            e.Graphics.DrawRectangle(pen, 0, 0, sidePanel1.Width - 1, sidePanel1.Height - 1);
        }
        private void pb_folder_MouseEnter(object sender, EventArgs e)
        {

            // With no path set, pb_folder keeps the folder_disable image from Load, and both hover
            // handlers skip the swap.
            if (string.IsNullOrEmpty(tb_folder.Text))
            {
                return;
            }
            (sender as PictureBox).BackgroundImage = Resources.folder_hover;

        }

        /// <summary>
        /// 鼠标停留
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_folder_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_folder_MouseLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tb_folder.Text))
            {
                return;
            }
            (sender as PictureBox).BackgroundImage = Resources.folder_normal;
        }
        /// <summary>
        /// At load the fonts are adjusted first, then the save path, printer list and zoom list are
        /// filled, then each toggle image is set. A missing setting counts as on for PreventSleep
        /// and MultiTab and as off for AutoArchByTime, and the toggle methods use the same tests.
        /// </summary>
        private void Frm_Setting_Load(object sender, EventArgs e)
        {
            adjustFontSize();
            //初始化文件存储目录
            string savePath = RegistryHelper.GetAppSetting("FileSavePath");
            // An empty path leaves the text blank and shows the disabled folder icon, and the
            // folder hover handlers rely on this blank text.
            if (string.IsNullOrEmpty(savePath))
            {
                tb_folder.Text = "";
                pb_folder.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.folder_disable;
            }
            else
            {
                tb_folder.Text = savePath;
                pb_folder.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.folder_normal;
            }
            //处方打印机
            initPrescriptionPrinterName();
            //页面缩放
            if (PrimaryScreen.ScaleX >= 1.25)
            {//图片显示不清楚在100%缩放显示情况下，只有125%及以上才有意义
                // Below 125% scaling initPageZoom is never called, so the zoom combo stays empty
                // as well as hidden.
                initPageZoom();
            }
            else
            {
                lb_页面缩放.Visible = false;
                cb_页面缩放.Visible = false;
            }

            //开机启动
            if (this.isAutoRunWhenStart())
            {
                btn_开机启动.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check_select;
            }
            else
            {
                btn_开机启动.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check;
            }
            //禁止休眠
            string preventSleepSettings = RegistryHelper.GetAppSetting("PreventSleep");
            // Only a missing value or "1" shows this toggle as checked, and 禁止休眠_Click flips on
            // exactly the same test, so the image and the stored value stay in step.
            if (string.IsNullOrEmpty(preventSleepSettings) || preventSleepSettings.Equals("1"))
            {
                btn_禁止休眠.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check_select;
            }
            else
            {
                btn_禁止休眠.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check;
            }
            //多标签页模式
            string multiTabSettings = RegistryHelper.GetAppSetting("MultiTab");
            if (string.IsNullOrEmpty(multiTabSettings) || multiTabSettings.Equals("1"))
            {
                btn_多标签页.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check_select;
            }
            else if(multiTabSettings.Equals("0"))
            {
                btn_多标签页.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check;
            }
            //自动按日期归档
            string autoArchByTime = RegistryHelper.GetAppSetting("AutoArchByTime");
            // Only a non-empty value other than "0" shows date archiving as checked.
            if (string.IsNullOrEmpty(autoArchByTime) || autoArchByTime.Equals("0"))
            {
                btn_自动按日期归档.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check;
            }
            else
            {
                btn_自动按日期归档.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check_select;
            }

        }

        /// <summary>
        /// 初始化处方打印机名称
        /// </summary>
        private void initPrescriptionPrinterName()
        {
            // If GetLocalPrinters throws, the count stays 0 and the red status label reports it. A
            // null list also lands in the catch, because printList.Count throws. If the list is
            // empty, the label keeps its designer text and stays visible.
            int prescriptionPrinterCount = 0;
            List<string> printList = null;
            try
            {
                printList = GlobalSettings.GetLocalPrinters();
                prescriptionPrinterCount = printList.Count;
            }
            catch (Exception)
            {
                prescriptionPrinterCount = 0;
                lb_打印机信息.Visible = true;
                lb_打印机信息.Text = "未连接到打印机";

            }

            if (prescriptionPrinterCount > 0)
            {
                lb_打印机信息.Visible = false;
                cb_打印机.Properties.Items.AddRange(printList);
                // Each printer is compared with the saved PrescriptionPrinterName using ordinal,
                // case-sensitive Equals, and a null saved name never matches.
                for (int i = 0; i < prescriptionPrinterCount; i++)
                {
                    var printerName = printList[i];
                    string savedName = RegistryHelper.GetAppSetting("PrescriptionPrinterName");
                    if (printerName.Equals(savedName))
                    {
                        cb_打印机.Text = printerName;
                    }
                }
                // When the saved name matches no printer, the first printer is stored as the
                // setting, but the combo itself is left blank.
                if (string.IsNullOrEmpty(cb_打印机.Text))
                {
                    var printerName = printList[0];
                    RegistryHelper.SaveAppSetting("PrescriptionPrinterName", printerName);
                }

            }
        }

        /// <summary>
        /// Whatever text the combo shows after a selection change is stored as the printer name.
        /// </summary>
        private void cb_打印机_SelectedIndexChanged(object sender, EventArgs e)
        {
            string printerName = cb_打印机.Text;
            RegistryHelper.SaveAppSetting("PrescriptionPrinterName", printerName);
        }

        /// <summary>
        /// 初始化浏览器缩放级别列表
        /// </summary>
        private void initPageZoom()
        {
            // Only the recommended entry carries the "(推荐)" suffix in the list. The stored
            // ZoomName is the bare value, so the matching below and in the change handler uses
            // Contains instead of equality.
            List<string> zoomList = new List<string>();
            zoomList.Add(GlobalSettings.strRecommendPageZoom + "(推荐)");
            zoomList.Add(GlobalSettings.strNormalPageZoom);
            cb_页面缩放.Properties.Items.AddRange(zoomList);

            string zoomName = RegistryHelper.GetAppSetting("ZoomName");
            // A missing ZoomName selects the recommended entry, and a stored value that contains
            // neither entry leaves the combo text empty.
            if (string.IsNullOrEmpty(zoomName) || zoomName.Contains(GlobalSettings.strRecommendPageZoom))
            {
                cb_页面缩放.Text = GlobalSettings.strRecommendPageZoom + "(推荐)";
            }
            else if (zoomName.Contains(GlobalSettings.strNormalPageZoom))
            {
                cb_页面缩放.Text = GlobalSettings.strNormalPageZoom;
            }
        }

        /// <summary>
        /// 更改页面缩放比例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_页面缩放_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The displayed text, including any suffix, goes to frmMain when it exists and
            // otherwise to frmMainEx. Only after that is the bare zoom name saved.
            if (GlobalSettings.frmMain != null)
            {
                GlobalSettings.frmMain.pageZoom(cb_页面缩放.Text);
            }
            else if (GlobalSettings.frmMainEx != null)
            {
                GlobalSettings.frmMainEx.pageZoom(cb_页面缩放.Text);
            }

            if (cb_页面缩放.Text.Contains(GlobalSettings.strRecommendPageZoom))
            {
                RegistryHelper.SaveAppSetting("ZoomName", GlobalSettings.strRecommendPageZoom);
            }
            else if (cb_页面缩放.Text.Contains(GlobalSettings.strNormalPageZoom))
            {
                RegistryHelper.SaveAppSetting("ZoomName", GlobalSettings.strNormalPageZoom);
            }
        }

        /// <summary>
        /// 点击下载目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_folder_Click(object sender, EventArgs e)
        {
            // Explorer opens only for an existing directory, so an empty or deleted path does
            // nothing.
            var folder = tb_folder.Text;
            if (Directory.Exists(folder))
            {
                System.Diagnostics.Process.Start("Explorer.exe", folder);
            }
        }

        /// <summary>
        /// 更改目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_更改_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current path. Cancel changes nothing, while OK saves the
            // path and sets the normal icon, which turns on the hover swaps because the text is
            // now non-empty.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = tb_folder.Text;
            dialog.Description = "请选择您需要的目的文件夹：";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tb_folder.Text = dialog.SelectedPath;
                RegistryHelper.SaveAppSetting("FileSavePath", dialog.SelectedPath);
                pb_folder.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.folder_normal;
            }
        }

        #region 按钮方法实现

        /// <summary>
        /// 开机启动
        /// </summary>
        private void 开机启动_Click()
        {
            // The Run key is read, the opposite state is written, and then the key is read again,
            // so the image shows what the registry now holds rather than what was requested.
            this.setAutoRunWhenStart(!this.isAutoRunWhenStart());
            if (this.isAutoRunWhenStart())
            {
                btn_开机启动.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check_select;
                return;
            }
            btn_开机启动.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check;
        }

        /// <summary>
        /// 禁止休眠处理
        /// </summary>
        private void 禁止休眠_Click()
        {
            // Unlike the other toggles, this one also applies the change at once through
            // SystemSleepControl as well as storing it.
            string preventSleepSettings = RegistryHelper.GetAppSetting("PreventSleep");
            if (string.IsNullOrEmpty(preventSleepSettings) || preventSleepSettings.Equals("1"))
            {
                RegistryHelper.SaveAppSetting("PreventSleep", "0");
                btn_禁止休眠.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check;
                SystemSleepControl.AllowSleep();
            }
            else
            {
                btn_禁止休眠.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check_select;
                RegistryHelper.SaveAppSetting("PreventSleep", "1");
                SystemSleepControl.PreventSleep();
            }
        }

        private void 多标签页_Click()
        {
            // The setting is only stored and a message box is shown; nothing is changed in the
            // open windows.
            string multiTabSettings = RegistryHelper.GetAppSetting("MultiTab");
            if (string.IsNullOrEmpty(multiTabSettings) || multiTabSettings.Equals("1"))
            {
                RegistryHelper.SaveAppSetting("MultiTab", "0");
                btn_多标签页.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check;
                Frm_MessageBox msgBox = new Frm_MessageBox("操作提示", "已关闭多标签页模式，下次启动生效。", MessageBoxButtons.OK);
                msgBox.ShowDialog();
            }
            else
            {
                btn_多标签页.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check_select;
                RegistryHelper.SaveAppSetting("MultiTab", "1");
                Frm_MessageBox msgBox = new Frm_MessageBox("操作提示", "已开启多标签页模式，下次启动生效。", MessageBoxButtons.OK);
                msgBox.ShowDialog();
            }
        }
        private void 自动按日期归档_Click()
        {
            // A missing value counts as off, so the first click stores "1".
            string autoArchByTime = RegistryHelper.GetAppSetting("AutoArchByTime");
            if (string.IsNullOrEmpty(autoArchByTime) || autoArchByTime.Equals("0"))
            {
                RegistryHelper.SaveAppSetting("AutoArchByTime", "1");
                btn_自动按日期归档.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check_select;
            }
            else
            {
                btn_自动按日期归档.BackgroundImage = BRIROVIA.JALVIRA.Properties.Resources.check;
                RegistryHelper.SaveAppSetting("AutoArchByTime", "0");
            }
        }
        #endregion

        /// <summary>
        /// Each button and its label call the same method, so a click on either flips the setting
        /// exactly once. lb_禁止休眠 has no Click handler, so only its button toggles sleep.
        /// </summary>
        private void btn_开机启动_Click(object sender, EventArgs e)
        {
            开机启动_Click();
        }

        private void btn_禁止休眠_Click(object sender, EventArgs e)
        {
            禁止休眠_Click();
        }

        private void btn_多标签页_Click(object sender, EventArgs e)
        {
            多标签页_Click();
        }

        private void btn_自动按日期归档_Click(object sender, EventArgs e)
        {
            自动按日期归档_Click();
        }

        private void lb_开机启动_Click(object sender, EventArgs e)
        {
            开机启动_Click();
        }

        private void lb_多标签页_Click(object sender, EventArgs e)
        {
            多标签页_Click();
        }

        private void lb_自动按日期归档_Click(object sender, EventArgs e)
        {
            自动按日期归档_Click();
        }

        #region//设置程序开机自启动代码
        /// <summary>
        /// 检查是否开机自启动
        /// </summary>
        /// <returns></returns>
        private bool isAutoRunWhenStart()
        {
            bool isAutoRun = false;
            // The Run value name is the executable's file name without ".exe". For example,
            // "C:\App\Foo.exe" has its last backslash at index 6 and ".exe" at 10, which gives
            // Substring(7, 3), or "Foo".
            string path = Assembly.GetExecutingAssembly().Location;
            string name = path.Substring(path.LastIndexOf(@"\") + 1, path.LastIndexOf(".exe") - path.LastIndexOf(@"\") - 1);
            RegistryKey registry = Registry.CurrentUser;
            try
            {
                // CreateSubKey opens the Run key for the current user, creating it if absent, so
                // GetValue below has a key to read. The using closes it; the finally only the root.
                using (RegistryKey runkey = registry.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\"))
                {
                    if (runkey.GetValue(name) != null)
                    {
                        isAutoRun = true;
                    }
                    else
                    {
                        isAutoRun = false;
                    }
                }
            }
            finally
            {
                registry.Close();
            }
            return isAutoRun;
        }

        /// <summary>
        /// 修改开机自启动状态
        /// </summary>
        /// <param name="autoRun"></param>
        private void setAutoRunWhenStart(bool autoRun)
        {
            string path = Assembly.GetExecutingAssembly().Location;
            string name = path.Substring(path.LastIndexOf(@"\") + 1, path.LastIndexOf(".exe") - path.LastIndexOf(@"\") - 1);
            RegistryKey registry = Registry.CurrentUser;
            try
            {
                using (RegistryKey runkey = registry.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\"))
                {
                    if (autoRun)
                    {
                        // The value data is the full executable path, and it overwrites any
                        // existing value with the same name.
                        runkey.SetValue(name, path);
                    }
                    else
                    {
                        // RegistryKey.DeleteValue(name) throws when the value is absent, so it is
                        // deleted only after GetValue finds it.
                        if (runkey.GetValue(name) != null)
                        {
                            runkey.DeleteValue(name);
                        }
                    }
                }
            }
            finally
            {
                registry.Close();
            }
        }
        #endregion


        /// <summary>
        /// 按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_指纹数据_Click(object sender, EventArgs e)
        {
            // The button is hidden by default, and this branch runs only while its text is the
            // designer's "录入指纹".
            if (btn_指纹数据.Text.Equals("录入指纹"))
            {
                // FingerprintData is cleared before the modal Frm_Fingerprint (iTypeFlag 1) opens,
                // so a non-empty value afterwards can only come from this dialog run.
                GlobalSettings.FingerprintData = "";
                Frm_Fingerprint frm = new Frm_Fingerprint();
                frm.iTypeFlag = 1;
                frm.ShowDialog();
                //保存数据，将加密的字符串保存在本地文件中，如果文件中存在指纹数据，则覆盖
                if (!string.IsNullOrEmpty(GlobalSettings.FingerprintData))
                {
                    string userName = GlobalSettings.login_user_name;
                    string token = GlobalSettings.login_token;

                    // Entries are stored in the INI file at strFingerInIPath, in section "Finger"
                    // and keyed by the login user name. An empty read means the user has no entry
                    // yet.
                    string strDataOld = UtilsHelper.ReadIniData("Finger", userName, "", GlobalSettings.strFingerInIPath);
                    if (string.IsNullOrEmpty(strDataOld))
                    {
                        //此用户没有录入指纹信息，现在录入指纹后保存
                        string strNewData = "0," + token;
                        // The new entry is "0," followed by the login token, and it is encrypted
                        // with EncryptHelper before it is written.
                        UtilsHelper.WriteIniData("Finger", userName, EncryptHelper.EncryptString(strNewData), GlobalSettings.strFingerInIPath);
                    }
                    else
                    {
                        var listData = EncryptHelper.DecryptString(strDataOld).Split(',');
                    }
                }

            }

        }
    }
}
