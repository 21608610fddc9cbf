// Stand-in for CCWin / CSkin (not available here): the program only derives its forms from SkinMain and uses
// nothing beyond System.Windows.Forms.Form, so SkinMain is a plain Form.
using System.Windows.Forms;

namespace CCWin
{
    public class SkinMain : Form
    {
    }
}
