using System;
using System.Drawing;

namespace BRIROVIA.JALVIRA.UI
{
    /// <summary>
    /// 主屏幕的缩放比例（1.0 = 100%）
    /// </summary>
    public static class PrimaryScreen
    {
        public static double ScaleX
        {
            get
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    // 96 DPI is 100%; for example 144 DPI gives 1.5.
                    return g.DpiX / 96.0;
                }
            }
        }
    }
}
