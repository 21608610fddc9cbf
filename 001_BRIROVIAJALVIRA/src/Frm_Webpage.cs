using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 网页窗口（模态），没有多标签主窗口时使用
    /// </summary>
    public class Frm_Webpage : Form
    {
        public string strPageTitle = "";
        public string strPageUrl = "";

        public Frm_Webpage()
        {
            this.ClientSize = new Size(1024, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = Properties.Resources.logo_white;
            this.Load += Frm_Webpage_Load;
        }

        private void Frm_Webpage_Load(object sender, EventArgs e)
        {
            this.Text = strPageTitle;
            Frm_CefSharpBrowser browser = new Frm_CefSharpBrowser(strPageTitle, strPageUrl);
            browser.TopLevel = false;
            browser.Dock = DockStyle.Fill;
            this.Controls.Add(browser);
            browser.Show();
            this.FormClosed += (s, ev) => browser.Close();
        }
    }
}
