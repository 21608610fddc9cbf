using System;
using System.Windows.Forms;
using BRIROVIA.Entity;
using BRIROVIA.JALVIRA.UI;
using BRIROVIA.Kernel;
using Newtonsoft.Json;

namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 网页调用的接口对象，注册为 briroviaPcObj。网页在浏览器线程调用，这里转到主窗口的界面线程
    /// </summary>
    public class JSEvent
    {
        private static object runOnUi(Func<object> func)
        {
            Form main = GlobalSettings.mainForm;
            return main != null && main.InvokeRequired ? main.Invoke(func) : func();
        }

        /// <summary>
        /// 采集指纹，type：1注册 2校验。返回 "模板,图像"（Base64），未采集时为空
        /// </summary>
        public string getFingerprint(int type)
        {
            return (string)runOnUi(() =>
            {
                Frm_Fingerprint frm = new Frm_Fingerprint();
                frm.iTypeFlag = type;
                frm.ShowDialog(GlobalSettings.mainForm);
                return GlobalSettings.FingerprintData;
            });
        }

        /// <summary>
        /// 推送消息，json 为 [{msgTitle, msgCreateDate, msgContent}]：加入消息列表，在屏幕右下角显示，开启声音提醒时响铃
        /// </summary>
        public void pushMessage(string json)
        {
            runOnUi(() =>
            {
                GlobalSettings.gPushMessageList.AddRange(JsonConvert.DeserializeObject<PushMessage[]>(json));
                if (ConfigHelper.GetAppSetting("IsPushMessageSoundOn").Equals("1"))
                {
                    System.Media.SystemSounds.Asterisk.Play();
                }
                if (GlobalSettings.frmMessagePrompt == null)
                {
                    GlobalSettings.frmMessagePrompt = new Frm_MessagePrompt();
                    GlobalSettings.frmMessagePrompt.Show();
                }
                else
                {
                    GlobalSettings.frmMessagePrompt.reloadPushMessage();
                }
                return null;
            });
        }

        /// <summary>
        /// 批量下载，json 为 [{url, fileName}]
        /// </summary>
        public void batchDownload(string json)
        {
            runOnUi(() => { GlobalSettings.mainForm.BatchDownload(json); return null; });
        }

        /// <summary>
        /// 视频问诊，json 为 {sdkappid, roomid, userId, userSig, privateMapKey}，title 为视频窗口标题
        /// </summary>
        public void startVideo(string json, string title)
        {
            runOnUi(() => { GlobalSettings.mainForm.StartVideo(json, title); return null; });
        }

        /// <summary>
        /// 下载并运行安装程序
        /// </summary>
        public void upgradeSetUp()
        {
            runOnUi(() => { GlobalSettings.mainForm.UpgradeSetUp(); return null; });
        }
    }
}
