using System.Windows.Forms;

namespace BRIROVIA.JALVIRA.UI.Loading
{
    /// <summary>
    /// 在窗体上方显示加载动画 F_Loading
    /// </summary>
    public static class LoadingHelper
    {
        private static F_Loading loadingForm;

        public static void ShowLoadingScreen(Form owner)
        {
            // Any earlier loading form is closed first, so at most one is open at a time.
            CloseForm();
            loadingForm = new F_Loading();
            loadingForm.TopMost = true;
            loadingForm.Show(owner);
            // Paints the form at once instead of waiting for the message loop.
            loadingForm.Update();
        }

        public static void CloseForm()
        {
            if (loadingForm != null)
            {
                loadingForm.Close();
                loadingForm = null;
            }
        }
    }
}
