using System.Windows.Forms;

namespace AVL_Plus
{
    public partial class frmFleetSelect : Form
    {
        public frmFleetSelect()
        {
            InitializeComponent();
        }
    }
}
