/*
 * Window holding one read-only, scrollable text box that other code fills through public txtLog.
 */
using System.Windows.Forms;

namespace AVL_Plus
{
    public partial class frmLog : Form
    {
        public frmLog()
        {
            // txtLog stays null until this builds it.
            InitializeComponent();
        }
    }
}
