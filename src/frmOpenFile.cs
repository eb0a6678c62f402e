/*
 * Dialog whose two buttons pass fileName or fileNameStat to openFile, which opens that file with
 * its associated program; callers must set both public fields before the buttons are clicked.
 */
using System;
using System.Windows.Forms;

namespace AVL_Plus
{
    public partial class frmOpenFile : Form
    {
        public string fileName;
        public string fileNameStat;

        public frmOpenFile()
        {
            InitializeComponent();
        }

        private void frmOpenFile_Load(object sender, EventArgs e)
        {

        }
        private void btnOpenHistoryFile_Click(object sender, EventArgs e)
        {
            openFile(fileName);

        }

        private void btnOpenSummaryFile_Click(object sender, EventArgs e)
        {
             openFile(fileNameStat);

        }

        /// <summary>
        /// Any exception from Process.Start, such as for a missing file, is caught and shown in an
        /// error box, so the dialog stays open.
        /// </summary>
        public void openFile(string fileName)
        {
            try
            {
                System.Diagnostics.Process.Start(fileName);

            }
            catch (Exception e)
            {
                MessageBox.Show("No se pudo abrir el archivo. \r\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
