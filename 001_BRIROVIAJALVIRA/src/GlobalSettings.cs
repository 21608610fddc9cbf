using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using BRIROVIA.Entity;
using BRIROVIA.JALVIRA.UI;

namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class GlobalSettings
    {
        public static string login_token = "";
        public static string login_user_name = "";
        //外部传入的token（命令行）
        public static string external_login_token = "";
        //设备编码
        public static string clientID = "";
        public static string strGlobalUserAgent = "";
        public static string strHomeUrlTitle = "";
        public static List<JumpAddr> JumpList = new List<JumpAddr>();
        //域名 -> (cookie名 -> 值)
        public static Dictionary<string, Dictionary<string, string>> cookiesDomainDic = new Dictionary<string, Dictionary<string, string>>();
        public static string strDomain = "";
        public static bool bIsDownloading = false;
        public static bool bHasStartRefresh = false;
        public static int showConsole = 0;

        //页面缩放
        public static string strRecommendPageZoom = "";
        public static string strNormalPageZoom = "";
        public static double doubleRecommendPageValue = 0;
        public static double doubleNormalPageValue = 0;

        public static string strSystemDefaultPrinterName = "";
        public static string FingerprintData = "";
        public static string strFingerInIPath = "";
        public static IntPtr MainWindowHandle = IntPtr.Zero;
        public static IntPtr MainVideoWindowHandle = IntPtr.Zero;
        //横竖屏设置改变，主窗口需重建
        public static bool reStart = false;
        //注销时清除登录痕迹
        public static bool bIsClearLoginInfo = false;

        public static Frm_About frmAbout = null;
        public static F_Update frmUpdate = null;
        public static Frm_MessagePrompt frmMessagePrompt = null;
        public static List<PushMessage> gPushMessageList = new List<PushMessage>();
        public static Frm_Main frmMain = null;
        public static Frm_MainEx frmMainEx = null;

        /// <summary>
        /// 打开着的主窗口（单页的 Frm_Main 也是 Frm_MainEx）
        /// </summary>
        public static Frm_MainEx mainForm
        {
            get { return frmMain ?? frmMainEx; }
        }

        /// <summary>
        /// 系统默认打印机
        /// </summary>
        public static string GetDefaultPrinter()
        {
            try
            {
                return new PrinterSettings().PrinterName ?? "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 本机已安装的打印机
        /// </summary>
        public static List<string> GetLocalPrinters()
        {
            List<string> list = new List<string>();
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                list.Add(name);
            }
            return list;
        }

        /// <summary>
        /// 外设初始化（本版本没有需要初始化的外设）
        /// </summary>
        public static void createDevice(string deviceType, string param)
        {
        }
    }
}
