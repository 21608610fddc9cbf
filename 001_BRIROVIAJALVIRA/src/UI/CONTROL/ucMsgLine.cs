using System.Drawing;
using System.Windows.Forms;

namespace BRIROVIA.JALVIRA.UI.CONTROL
{
    /// <summary>
    /// 消息之间的分隔线
    /// </summary>
    public class ucMsgLine : UserControl
    {
        public ucMsgLine()
        {
            this.Margin = new Padding(12, 6, 0, 0);
            // One pixel high, so the background colour itself draws the line.
            this.Size = new Size(340, 1);
            this.BackColor = Color.Gainsboro;
        }
    }
}
