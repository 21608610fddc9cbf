/*
 * A wait form that shows a stretched loading image over its 60×60 client area; its start position
 * is set to screen centre in the constructor and again on Load, overriding the designer's
 * CenterParent.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

using BRIROVIA.Kernel;
using DevExpress.XtraEditors.Controls;
using BRIROVIA.JALVIRA.UI;
using DevExpress.XtraWaitForm;

namespace BRIROVIA.JALVIRA.UI
{
    public partial class F_Loading : DevExpress.XtraWaitForm.WaitForm
    {
        public F_Loading()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }


        private void F_Loading_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.CenterScreen;
        }

    }
}
