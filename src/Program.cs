using System;
using System.Windows.Forms;

namespace AVL_Plus
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new frmMain());
            }
            catch (ObjectDisposedException)
            {
                // Cancelado el inicio de sesión: frmMain se cerró al cargar; terminar el ciclo para que corra ApplicationExit
                Application.Idle += exitOnIdle;
                Application.Run();
                Application.Idle -= exitOnIdle;
            }
        }

        static void exitOnIdle(object sender, EventArgs e)
        {
            Application.Idle -= exitOnIdle;
            Application.Exit();
        }
    }
}
