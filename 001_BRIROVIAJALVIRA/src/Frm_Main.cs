/*
 * Narrows the tabbed main window to one page: the tab strip is hidden, only the home page is
 * loaded, and video calls open in a separate Frm_TRTCMain window.
 */
using BRIROVIA.Kernel;
using BRIROVIA.JALVIRA.TRTC;

namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 单页主窗口：只显示主页，没有标签栏
    /// </summary>
    public partial class Frm_Main : Frm_MainEx
    {
        private Frm_TRTCMain frmTRTCMain;

        public Frm_Main()
        {
            // The base constructor has already built the controls, so sp_tabs exists here.
            sp_tabs.Visible = false;
        }

        protected override void initPages()
        {
            string url = ConfigHelper.GetAppSetting("HomeUrl");
            // A jump-list entry named as the home page overrides the HomeUrl setting; the first
            // match wins.
            foreach (JumpAddr addr in GlobalSettings.JumpList)
            {
                if (addr.Name == GlobalSettings.strHomeUrlTitle)
                {
                    url = addr.Url;
                    break;
                }
            }
            selectPage(addPage(GlobalSettings.strHomeUrlTitle, url));
        }

        /// <summary>
        /// 视频问诊在单独的视频窗口进行；已打开时切到该窗口
        /// </summary>
        public override void StartVideo(string json, string title)
        {
            // Only the first call creates the window and enters the room; later calls just
            // activate it until CloseTRTCVideo clears the field.
            if (frmTRTCMain == null)
            {
                frmTRTCMain = new Frm_TRTCMain(this);
                frmTRTCMain.Show();
                frmTRTCMain.EnterRoom(json, title);
            }
            frmTRTCMain.Activate();
        }

        /// <summary>
        /// 视频窗口关闭（已退房）
        /// </summary>
        public void CloseTRTCVideo()
        {
            frmTRTCMain = null;
        }
    }
}
