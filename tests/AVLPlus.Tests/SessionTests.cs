/*
 * Drives a real login through the Ui helper: it fills in frmLogin, opens the main window and
 * checks that it settles on fleet 21 with 3 mobiles and no multi-fleet mode. It then checks that
 * the remembered user and password come back in a new cfg, with the ini written one folder above
 * the work folder.
 */
using System.IO;
using System.Windows.Forms;
using AVL_Plus;
using Xunit;

namespace AVLPlus.Tests
{
    [Collection("service")]
    public class SessionTests
    {
        readonly StandInService service;

        public SessionTests(StandInService service)
        {
            this.service = service;
        }

        [Fact]
        public void Login_goes_on_to_the_users_own_fleet_and_remembers_the_user()
        {
            string dir = StandInService.NewWorkDir();
            frmMain main = null;
            // The answer is registered before the window opens, because Ui only answers forms once
            // they are visible.
            Ui.When<frmLogin>(f =>
            {
                f.txtURL.Text = service.Url;
                f.txtUser.Text = "operador";
                f.txtPassword.Text = "oper123";
                f.chkUser.Checked = true;
                f.chkPass.Checked = true;
                f.DialogResult = DialogResult.OK;
            });
            // Run waits until the main window is built and shown, and the login dialog is answered
            // on that same thread.
            Ui.Run(() => { main = new frmMain(); main.Show(); });

            Assert.Equal("21", main.workFleet);
            Assert.False(main.multiFleetMode);
            Assert.Equal(3, main.mainDb.getMobiles().Length);

            var next = new cfg();
            Assert.Equal("operador", next.user);
            Assert.Equal("oper123", next.pass);
            // NewWorkDir returns the app sub folder, so "..", its parent, is where the ini goes.
            Assert.True(File.Exists(Path.Combine(dir, "..", "avlplus.ini")));
        }
    }
}
