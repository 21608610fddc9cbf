using BRIROVIA.Kernel;

namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 单页主窗口：只显示主页，没有标签栏
    /// </summary>
    public partial class Frm_Main : Frm_MainEx
    {
        public Frm_Main()
        {
            sp_tabs.Visible = false;
        }

        protected override void initPages()
        {
            string url = ConfigHelper.GetAppSetting("HomeUrl");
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
    }
}
