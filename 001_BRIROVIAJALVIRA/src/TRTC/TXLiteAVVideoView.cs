using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ManageLiteAV;

namespace BRIROVIA.JALVIRA.TRTC
{
    /// <summary>
    /// 自绘模式的视频画面（渲染模式 2）：登记用户与画面，SDK 停止时取消登记
    /// </summary>
    public class TXLiteAVVideoView : Panel
    {
        /// <summary>
        /// Static and shared by every view. Registering one view twice lists it twice, and each
        /// Remove takes out a single entry.
        /// </summary>
        private static List<TXLiteAVVideoView> regViews = new List<TXLiteAVVideoView>();

        public TXLiteAVVideoView()
        {
            this.BackColor = Color.Black;
        }

        public void RegEngine(string userId, TRTCVideoStreamType type, ITRTCCloud engine, bool local)
        {
            regViews.Add(this);
        }

        public void SetRenderMode(TRTCVideoFillMode mode)
        {
            //画面由 SDK 绘制，填充方式不影响本控件
        }

        public void RemoveEngine(ITRTCCloud engine)
        {
            regViews.Remove(this);
        }

        /// <summary>
        /// Empties the list for every view, whatever engine each was registered with.
        /// </summary>
        public static void RemoveAllRegEngine()
        {
            regViews.Clear();
        }
    }
}
