using System.Drawing;
using System.Windows.Forms;

namespace BRIROVIA.JALVIRA.UI.CONTROL
{
    /// <summary>
    /// 消息列表中一条消息的标题行：标题在左，时间在右
    /// </summary>
    public class ucMsgTitle : UserControl
    {
        public ucMsgTitle(string title, string createDate)
        {
            this.Margin = new Padding(0, 6, 0, 2);
            this.Size = new Size(355, 22);
            Label lb_date = new Label();
            lb_date.Text = createDate;
            lb_date.AutoSize = true;
            lb_date.Dock = DockStyle.Right;
            lb_date.ForeColor = Color.Gray;
            lb_date.Font = new Font("微软雅黑", 8.8F);
            Label lb_title = new Label();
            lb_title.Text = title;
            lb_title.AutoEllipsis = true;
            lb_title.Dock = DockStyle.Fill;
            lb_title.Padding = new Padding(12, 0, 0, 0);
            lb_title.Font = new Font("微软雅黑", 10F, FontStyle.Bold);
            // Docking runs opposite to the add order. The date, added last, takes its width on the
            // right first, and the title fills the rest, cut short with an ellipsis.
            this.Controls.Add(lb_title);
            this.Controls.Add(lb_date);
        }
    }
}
