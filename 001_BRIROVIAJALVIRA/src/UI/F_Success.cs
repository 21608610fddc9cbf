/*
 * A fixed 80×80 wait form whose only content is a docked success image.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;

namespace BRIROVIA.JALVIRA.UI
{
    public partial class F_Success : DevExpress.XtraWaitForm.WaitForm
    {
        public F_Success()
        {
            InitializeComponent();
        }
    }
}
