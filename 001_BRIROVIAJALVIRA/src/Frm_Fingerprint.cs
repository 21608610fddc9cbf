/*
 * Runs a borderless dialog that either enrolls a finger from three matching captures or takes one
 * capture for checking, chosen by iTypeFlag (1 or 2). Load resets the enrollment state and starts
 * a one-shot timer that initializes and opens the reader through FingerprintManager, then sets its
 * FormHandle to this window so capture notifications arrive as MESSAGE_CAPTURED_OK in DefWndProc.
 * On success the Base64 template and image are joined into GlobalSettings.FingerprintData,
 * iTypeFlag becomes -1 and waitCloseTimer closes the form, returning FormHandle to the main
 * window. FormClosed stops activeTimer and closes the device if it is open.
 */
using System;
using System.Drawing;
using System.IO;
using libzkfpcsharp;
using DevExpress.XtraEditors;
using BRIROVIA.JALVIRA.HardwareFactory;
using System.Windows.Forms;
using BRIROVIA.Kernel;

namespace BRIROVIA.JALVIRA
{
    public partial class Frm_Fingerprint : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 类型 1注册  2校验
        /// </summary>
        public int iTypeFlag = -1;

        /// <summary>
        /// Counts accepted enrollment captures and is the index of the next free slot in RegTmps,
        /// cbRegTmps and bmps; it returns to 0 when the third capture triggers a merge.
        /// </summary>
        int RegisterCount = 0;
        /// <summary>
        /// The 2048-byte slot buffers are only allocated in Load, so the slots are null until then.
        /// </summary>
        byte[][] RegTmps = new byte[REGISTER_FINGER_COUNT][];
        int[] cbRegTmps = new int[REGISTER_FINGER_COUNT];
        /// <summary>
        /// Receives the merged template from DBMerge, which writes its length into cbRegTmp.
        /// </summary>
        byte[] RegTmp = new byte[2048];
        /// <summary>
        /// Id under which the merged template is added to the database; it grows after each
        /// successful add and is reset to 1 in Load.
        /// </summary>
        int iFid = 1;
        const int REGISTER_FINGER_COUNT = 3;
        int cbRegTmp = 0;

        /// <summary>
        /// Each capture image is kept with its template so the best-scoring image can be saved
        /// after the merge.
        /// </summary>
        Bitmap[] bmps = new Bitmap[REGISTER_FINGER_COUNT];

        /// <summary>
        /// WM_USER (0x0400) plus 6, a custom window message that DefWndProc handles.
        /// </summary>
        const int MESSAGE_CAPTURED_OK = 0x0400 + 6;

        /// <summary>
        /// Negated cursor position inside the panel at press time; MouseMove adds it to the screen
        /// cursor position to get the new form location.
        /// </summary>
        Point mouseOff;//鼠标移动位置变量 
        bool leftFlag;//标签是否为左键

        public Frm_Fingerprint()
        {
            InitializeComponent();

            // Cleared so that a caller reading it after the dialog closes gets an empty string
            // unless a capture succeeded.
            GlobalSettings.FingerprintData = "";

            this.TopMost = true;
        }
        private void Frm_Fingerprint_Load(object sender, EventArgs e)
        {
            lb_title.Text = "初始化";
            lb_hint.Text = "正在初始化指纹仪...";
            lb_hint.ForeColor = SystemColors.ControlText;

            // Reset so that a reused form starts again from the first enrollment capture.
            RegisterCount = 0;
            cbRegTmp = 0;
            iFid = 1;
            for (int i = 0; i < REGISTER_FINGER_COUNT; i++)
            {
                RegTmps[i] = new byte[2048];
            }
            // The device work runs on a timer tick after Load returns, so the "initializing" text
            // can show first.
            waitTimer.Interval = 500;
            waitTimer.Tick += new EventHandler(waitTimer_Tick);
            waitTimer.Start();
            activeTimer.Interval = 1000;
            activeTimer.Tick += new EventHandler(activeTimer_Tick);
            activeTimer.Start();
        }

        private void waitTimer_Tick(object sender, EventArgs e)
        {
            // Stopping on the first tick makes this timer a one-shot.
            waitTimer.Stop();

            //初始化
            int ret = 0;
            try
            {
                // When the manager already reports an initialized device, ret stays 0 and the code
                // goes straight to opening the device.
                if (!FingerprintManager.Instance.mHasInitDevice)
                    ret = FingerprintManager.Instance.InitDevice();
            }
            catch (Exception ex)
            {
                // An exception that mentions libzkfp.dll is shown as a missing driver, and any
                // other exception shows its own message; in both cases the form stays open with no
                // device opened.
                if (ex.Message.Contains("libzkfp.dll"))
                {
                    lb_hint.Text = "您还未安装指纹仪驱动程序！";
                    lb_hint.ForeColor = Color.Red;
                }
                else
                {
                    lb_hint.Text = ex.Message;
                    lb_hint.ForeColor = Color.Red;
                }
                return;
            }

            //初始化成功
            if (ret == 0)
            {
                // Return values 0, -1 and -2 each get a message; any other value leaves the hint
                // unchanged.
                int nRet = FingerprintManager.Instance.openDevice();

                //打开指纹仪成功
                if (nRet == 0)
                {
                    //绑定窗口消息实例
                    FingerprintManager.Instance.FormHandle = this.Handle;

                    // After FormHandle is set, the hint depends on the mode. A value other than 1
                    // or 2 is reported as a parameter error, but captures in that mode are still
                    // displayed and are not stored.
                    if (iTypeFlag == 1)     //注册
                    {
                        lb_title.Text = "指纹注册";
                        lb_hint.Text = "指纹注册需要连续3次采集同一手指,请将手指放置于采集窗。";
                        lb_hint.ForeColor = SystemColors.ControlText;
                    }
                    else if (iTypeFlag == 2)    //校验
                    {
                        lb_title.Text = "指纹校验";
                        lb_hint.Text = "请将手指放置于采集窗。";
                        lb_hint.ForeColor = SystemColors.ControlText;
                    }
                    else
                    {
                        lb_hint.Text = "参数传入出错，请联系管理员！";
                        lb_hint.ForeColor = Color.Red;
                    }
                }
                //打开指纹仪失败
                else if (nRet == -1)
                {
                    lb_hint.Text = "打开指纹仪失败！";
                    lb_hint.ForeColor = Color.Red;
                }
                //初始化缓存成功失败
                else if (nRet == -2)
                {
                    lb_hint.Text = "Init DB fail！";
                    lb_hint.ForeColor = Color.Red;
                }
            }
            else if (ret == -1)
            {
                // InitDevice results other than 0, -1 and -2 leave the hint text as it is.
                lb_hint.Text = "您还未连接指纹仪！";
                lb_hint.ForeColor = Color.Red;
            }
            else if (ret == -2)
            {
                lb_hint.Text = "初始化指纹仪失败！";
                lb_hint.ForeColor = Color.Red;
            }
        }

        private void waitCloseTimer_Tick(object sender, EventArgs e)
        {
            waitCloseTimer.Stop();

            // Capture notifications are handed back to the main window before this window goes
            // away.
            FingerprintManager.Instance.FormHandle = GlobalSettings.MainWindowHandle;
            this.Close();
        }

        private void Frm_Fingerprint_FormClosed(object sender, FormClosedEventArgs e)
        {
            activeTimer.Stop();
            RegisterCount = 0;

            //关闭指纹仪
            if (FingerprintManager.Instance.mHasOpenDevice)
            {
                // The device is closed only when the manager reports it open, for example not
                // after a failed initialization.
                FingerprintManager.Instance.closeDevice();
            }
        }

        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                #region 窗体接收到指纹捕获到的消息
                case MESSAGE_CAPTURED_OK:
                    {
                        // A value of -1 means no capture is wanted, either before a mode is set or
                        // after a capture has completed, so captures that arrive during the 500 ms
                        // close delay are dropped.
                        if (this.iTypeFlag == -1)
                        {
                            return;
                        }
                        MemoryStream ms = new MemoryStream();
                        // Turns the raw mfpWidth by mfpHeight image buffer into a bitmap stream
                        // for display and saving.
                        BitmapFormat.GetBitmap(FingerprintManager.Instance.FPBuffer, FingerprintManager.Instance.mfpWidth, FingerprintManager.Instance.mfpHeight, ref ms);
                        Bitmap bmp = new Bitmap(ms);
                        this.picFPImg.Image = bmp;

                        #region 指纹注册
                        if (iTypeFlag == 1)
                        {
                            int ret = zkfp.ZKFP_ERR_OK;
                            // From the second capture on, the new template must match the previous
                            // one with a DBMatch score above 0; otherwise the capture is rejected
                            // and RegisterCount does not advance.
                            if (RegisterCount > 0 && zkfp2.DBMatch(FingerprintManager.Instance.mDBHandle, FingerprintManager.Instance.CapTmp, RegTmps[RegisterCount - 1]) <= 0)
                            {
                                lb_hint.Text = "请确认采集的是同一手指的指纹！";
                                lb_hint.ForeColor = Color.Red;
                                return;
                            }

                            // Copies cbCapTmp bytes into the current slot, whose buffer holds 2048
                            // bytes.
                            Array.Copy(FingerprintManager.Instance.CapTmp, RegTmps[RegisterCount], FingerprintManager.Instance.cbCapTmp);
                            cbRegTmps[RegisterCount] = FingerprintManager.Instance.cbCapTmp;
                            bmps[RegisterCount] = bmp;

                            string capTmpBase64 = zkfp2.BlobToBase64(FingerprintManager.Instance.CapTmp, FingerprintManager.Instance.cbCapTmp);
                            byte[] capTmpBlob = zkfp2.Base64ToBlob(capTmpBase64);




                            // For example, the third accepted capture moves RegisterCount from 2
                            // to 3 and starts the merge.
                            RegisterCount++;
                            if (RegisterCount >= REGISTER_FINGER_COUNT)
                            {
                                // Resetting before the merge means a failed merge or add restarts
                                // enrollment at the first capture.
                                RegisterCount = 0;
                                // Short-circuit: DBAdd runs only if DBMerge succeeded, and ret
                                // keeps the code of whichever call failed for the error text.
                                if (zkfp.ZKFP_ERR_OK == (ret = zkfp2.DBMerge(FingerprintManager.Instance.mDBHandle, RegTmps[0], RegTmps[1], RegTmps[2], RegTmp, ref cbRegTmp)) &&
                                    zkfp.ZKFP_ERR_OK == (ret = zkfp2.DBAdd(FingerprintManager.Instance.mDBHandle, iFid, RegTmp)))
                                {
                                    iFid++;

                                    lb_hint.Text = "采集成功,准备上传数据。";
                                    lb_hint.ForeColor = SystemColors.ControlText;

                                    #region 保存指纹和指纹图片
                                    int cfid = 0;
                                    int[] score = new int[REGISTER_FINGER_COUNT];
                                    // Each original capture is identified against the database,
                                    // and only the scores are used here, to choose which image to
                                    // save.
                                    ret = zkfp2.DBIdentify(FingerprintManager.Instance.mDBHandle, RegTmps[0], ref cfid, ref score[0]);
                                    ret = zkfp2.DBIdentify(FingerprintManager.Instance.mDBHandle, RegTmps[1], ref cfid, ref score[1]);
                                    ret = zkfp2.DBIdentify(FingerprintManager.Instance.mDBHandle, RegTmps[2], ref cfid, ref score[2]);

                                    // Picks the highest score, keeping the earlier index on ties;
                                    // for example scores 60, 85, 85 give pos 1.
                                    int pos = 0;
                                    for (int i = 0; i < REGISTER_FINGER_COUNT; i++)
                                    {
                                        if (score[pos] < score[i])
                                            pos = i;
                                    }

                                    string fp_data = zkfp2.BlobToBase64(RegTmp, cbRegTmp);
                                    string img_data = BitmapFormat.ImgToBase64String(bmps[pos]);

                                    // Template and image, both Base64, separated by a comma; the
                                    // standard Base64 alphabet has no comma, so the first comma
                                    // splits the two parts.
                                    GlobalSettings.FingerprintData = fp_data + "," + img_data;
                                    #endregion

                                    // Switches to the ignore mode so later capture messages do
                                    // nothing until the form closes.
                                    iTypeFlag = -1;

                                    waitCloseTimer.Interval = 500;
                                    waitCloseTimer.Tick += new EventHandler(waitCloseTimer_Tick);
                                    waitCloseTimer.Start();
                                }
                                else
                                {
                                    lb_hint.Text = "注册采集失败，请重新采集, 错误码 =" + ret;
                                    lb_hint.ForeColor = Color.Red;
                                }
                            }
                            else
                            {
                                // For example, after the first capture RegisterCount is 1 and the
                                // hint asks for 2 more.
                                lb_hint.Text = "指纹注册还需要连续" + (REGISTER_FINGER_COUNT - RegisterCount) + "次采集同一手指，请将手指再次放置于采集窗。";
                                lb_hint.ForeColor = SystemColors.ControlText;
                            }

                        }
                        #endregion

                        #region 指纹校验
                        else if (iTypeFlag == 2)
                        {
                            #region 保存指纹和指纹图片
                            // Checking takes one capture as is, with no match against earlier
                            // captures.
                            string fp_data = zkfp2.BlobToBase64(FingerprintManager.Instance.CapTmp, FingerprintManager.Instance.cbCapTmp);
                            string img_data = BitmapFormat.ImgToBase64String(bmp);
                            GlobalSettings.FingerprintData = fp_data + "," + img_data;
                            #endregion

                            lb_hint.Text = "采集成功,准备上传数据。";
                            lb_hint.ForeColor = SystemColors.ControlText;

                            iTypeFlag = -1;

                            //成功之后退出当前窗口
                            waitCloseTimer.Interval = 500;
                            waitCloseTimer.Tick += new EventHandler(waitCloseTimer_Tick);
                            waitCloseTimer.Start();
                        }
                        #endregion

                        break;
                    }
                #endregion

                // All other messages get default processing.
                default:
                    base.DefWndProc(ref m);
                    break;
            }

        }

        private void sp_main_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // sp_main fills the borderless form from (0,0), so the panel-relative press point
                // equals the offset from the form's origin.
                mouseOff = new Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void sp_main_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;
            }
        }

        private void sp_main_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Ends dragging so later mouse moves no longer move the form.
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        private void pb_close_Click(object sender, EventArgs e)
        {
            // Stops re-activation before closing; FormClosed then releases the device.
            activeTimer.Stop();
            this.Close();
        }

        /// <summary>
        /// Hover image for the close button, reversed in MouseLeave.
        /// </summary>
        private void pb_close_MouseEnter(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Properties.Resources.close_hover;
        }

        private void pb_close_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).BackgroundImage = Properties.Resources.close;
        }

        private void activeTimer_Tick(object sender, EventArgs e)
        {
            // Runs each second while the dialog is open, keeping it in front and focused over
            // other windows.
            this.TopMost = true;
            this.Activate();
        }
    }
}
