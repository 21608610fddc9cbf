using BRIROVIA.Kernel;
using System.Windows.Forms;


namespace BRIROVIA.JALVIRA
{
    public partial class Frm_Server : DevExpress.XtraEditors.XtraForm
    {

    }
}
