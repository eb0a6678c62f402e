using System.Windows.Forms;

namespace AVL_Plus
{
    public partial class frmColsConfig : Form
    {
        public frmColsConfig()
        {
            InitializeComponent();
        }
    }
}
