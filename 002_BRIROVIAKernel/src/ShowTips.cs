/*
 * Shows a titled DevExpress hint beside a WinForms control through one static controller shared by
 * every call, so each call resets its style, hides any open hint, then shows the new one.
 */
using System.Windows.Forms;
using DevExpress.Utils;

namespace BRIROVIA.Kernel
{
    public class ShowTips
    {
        static DevExpress.Utils.ToolTipController MyToolTipClt = new DevExpress.Utils.ToolTipController();

        //显示tool
        public static void showTip(Control ctl, string msg, string title)
        {

            MyToolTipClt.AutoPopDelay = 2000;//设置出现的持续时长
            MyToolTipClt.ShowBeak = true;//小箭头
            MyToolTipClt.ShowShadow = true;//投影
            MyToolTipClt.Rounded = true;//圆角

            // Closing the current hint first means a new call replaces the previous hint instead
            // of stacking.
            MyToolTipClt.HideHint();

            //传入控件 显示的位置 标题和正文
            MyToolTipClt.ShowHint(msg, title, ctl, ToolTipLocation.TopLeft);


        }

        /// <summary>
        /// Same as above, but the caller picks the placement.
        /// </summary>
        public static void showTip(Control ctl, string msg, string title, TipLocation tloc)
        {

            MyToolTipClt.AutoPopDelay = 2000;//设置出现的持续时长
            MyToolTipClt.ShowBeak = true;//小箭头
            MyToolTipClt.ShowShadow = true;//投影
            MyToolTipClt.Rounded = true;//圆角

            MyToolTipClt.HideHint();

            //传入控件 显示的位置 标题和正文
            MyToolTipClt.ShowHint(msg, title, ctl, (DevExpress.Utils.ToolTipLocation)tloc);


        }

        /// <summary>
        /// The cast maps members by their underlying value, 0 to 13 in declaration order, so
        /// reordering them moves hints elsewhere.
        /// </summary>
        public enum TipLocation
        {

            BottomLeft,
            BottomCenter,
            BottomRight,
            TopLeft,
            TopCenter,
            TopRight,
            LeftTop,
            LeftCenter,
            LeftBottom,
            RightTop,
            RightCenter,
            RightBottom,
            Default,
            Fixed
        }
    }

}
