/*
 * A login window form; its constructor only builds the designer-defined controls.
 */
using System.Windows.Forms;

namespace AVL_Plus
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }
    }
}
