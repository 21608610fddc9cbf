/*
 * Shows a completion notice with two hint lines and an optional failure line; pressing the button
 * closes it with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 我的订单下载完成弹窗
    /// </summary>
    public partial class Frm_CompleteMessageBox : XtraForm
    {
        public Frm_CompleteMessageBox()
        {
            InitializeComponent();
        }

        public Frm_CompleteMessageBox(string hint1Text,string hint2Text,string failedText)
        {
            InitializeComponent();
            lb_hint_1.Text = hint1Text;
            lb_hint_2.Text = hint2Text;
            // A null or empty failedText hides the failure label instead of showing the designer
            // placeholder.
            if(!string.IsNullOrEmpty(failedText))
            {
                lb_failed.Visible = true;
                lb_failed.Text = failedText;
            } else
            {
                lb_failed.Visible = false;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets a ShowDialog caller read OK once the form closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
