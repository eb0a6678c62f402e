using System.Windows.Forms;

namespace AVL_Plus
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
            lblProduct.Text = Application.ProductName;
            lblVersion.Text = "Versión " + Application.ProductVersion;
        }
    }
}
