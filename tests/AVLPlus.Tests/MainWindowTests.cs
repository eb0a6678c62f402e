/*
 * Drives frmMain through login, fleet choice, basic sync, close session, about and exit, each test
 * starting from a new work folder made by StandInService.NewWorkDir. Every dialog answer is
 * registered with Ui.When or Ui.WhenMessage before the Ui.Run or App.RunProgram call that brings
 * the dialog up, in the order the dialogs appear. What a dialog shows, and state that exists only
 * while it is open, is copied into locals inside its handler, because the assertions run after the
 * call returns. Message checks skip the Ui.Messages count taken just before the call, so only
 * messages from that call are compared.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AVL_Plus;
using Xunit;

namespace AVLPlus.Tests
{
    /// <summary>The jobs of frmMain itself (1-6): login, fleet choice, sync, close session, about, exit.</summary>
    [Collection("service")]
    public class MainWindowTests
    {
        /// <summary>
        /// xunit passes this in as the fixture of the "service" collection; the classes in that
        /// collection share one instance and run one after another.
        /// </summary>
        readonly StandInService service;

        public MainWindowTests(StandInService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Uses each item's ToString in list order, so a whole combo list can be compared with one
        /// Assert.Equal.
        /// </summary>
        static string[] Texts(ComboBox box)
        {
            return box.Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        [Fact]
        public void Wrong_password_shows_the_services_message_and_the_login_again_where_Cancel_ends_the_program()
        {
            StandInService.NewWorkDir();
            // Remembers a user in the new folder's settings before the program starts; the first
            // login window must show it in txtUser, which is captured as rememberedUser.
            new cfg().setSaveUser("operador", true);
            string store = App.TempStore(), rememberedUser = null;
            bool storeOpen = false;
            frmMain main = null;
            Ui.When<frmLogin>(f =>
            {
                rememberedUser = f.txtUser.Text;
                f.txtURL.Text = service.Url;
                f.txtPassword.Text = "equivocada";
                f.DialogResult = DialogResult.OK;
            });
            // The refusal message is answered OK; the program then shows frmLogin a second time,
            // which the next handler answers.
            Ui.WhenMessage(DialogResult.OK);
            Ui.When<frmLogin>(f =>
            {
                // These are read during the second login, while frmMain and the temporary store
                // still exist; after Cancel both are gone, so they cannot be checked later.
                main = Application.OpenForms.OfType<frmMain>().Single();
                storeOpen = File.Exists(store);
                f.DialogResult = DialogResult.Cancel;
            });
            // The count skips messages from earlier tests, leaving exactly the refusal message for
            // the check below.
            int before = Ui.Messages.Count;
            App.RunProgram();

            Assert.Equal("operador", rememberedUser);
            Assert.StartsWith("Usuario o contraseña incorrectos\r\nVerifique los datos de acceso.", Ui.Messages.Skip(before).Single());
            Assert.True(storeOpen);
            // Cancel on the second login ends the program: the main window is disposed and the
            // store file deleted.
            Assert.True(main.IsDisposed);
            Assert.False(File.Exists(store));
        }

        [Fact]
        public void Fleet_choice_offers_accounts_to_profile_P_and_all_fleets_to_profile_A()
        {
            StandInService.NewWorkDir();
            string[] accounts = null, ownFleets = null, fleets = null;
            // Account index 1 is chosen before the fleet list is read a second time, so ownFleets
            // holds the first account's fleets and fleets the second's; fleet index 1 is the first
            // real fleet after the all-fleets entry.
            frmMain p = App.Login(service, "supervisor", "super123", f =>
            {
                accounts = Texts(f.cmbAccount);
                ownFleets = Texts(f.cmbFleet);
                f.cmbAccount.SelectedIndex = 1;
                fleets = Texts(f.cmbFleet);
                f.cmbFleet.SelectedIndex = 1;
            });
            Assert.Equal(new[] { "Transportes del Valle", "Logística Andina" }, accounts);
            Assert.Equal(new[] { "< todas las flotas >", "Buses urbanos", "Buses intermunicipales" }, ownFleets);
            Assert.Equal(new[] { "< todas las flotas >", "Camiones de reparto" }, fleets);
            // A single fleet turns multi-fleet mode off, the title takes the chosen account's name
            // in brackets, and the mobiles loaded are that fleet's.
            Assert.Equal("21", p.workFleet);
            Assert.False(p.multiFleetMode);
            Assert.Equal("[Logística Andina] AVL Plus", p.Text);
            Assert.Equal(new[] { "M301", "M302", "M303" }, p.mainDb.getMobiles().Select(m => m.mId));

            bool accountShown = true;
            // For the gerente login no account list is shown; choosing index 0, the all-fleets
            // entry, leaves workFleet empty and turns multi-fleet mode on.
            frmMain a = App.Login(service, "gerente", "gerente123", f =>
            {
                accountShown = f.cmbAccount.Visible;
                fleets = Texts(f.cmbFleet);
                f.cmbFleet.SelectedIndex = 0;
            });
            Assert.False(accountShown);
            Assert.Equal(new[] { "< todas las flotas >", "Buses urbanos", "Buses intermunicipales" }, fleets);
            Assert.True(a.multiFleetMode);
            Assert.Equal("1", a.workAccount);
            Assert.Equal("", a.workFleet);
            // Both windows are disposed through Ui.Run, on the windows' thread.
            Ui.Run(() => { p.Dispose(); a.Dispose(); });
        }

        [Fact]
        public void Basic_sync_asks_closes_the_windows_reads_mobiles_groups_and_drivers_again_and_keeps_the_remembered_login()
        {
            StandInService.NewWorkDir();
            var saved = new cfg();
            // User and password are saved as remembered; after the sync a new cfg must still read
            // both back.
            saved.setSaveUser("operador", true);
            saved.setSavePass("oper123", true);
            frmMain main = App.Login(service, "operador", "oper123");
            // Opens one child window, so the sync can be seen closing it.
            Ui.Run(() => App.Call(main, "ShowSaveMobilesForm", null, EventArgs.Empty));
            // Emptying the three tables makes the checks below prove that the sync read them again
            // from the service.
            foreach (string table in new[] { "mobiles", "mobile_groups", "drivers" }) main.mainDb.clearData(table);
            // Yes answers the sync's confirmation question, whose text is checked below.
            Ui.WhenMessage(DialogResult.Yes);
            int before = Ui.Messages.Count;
            Ui.Run(() => App.Call(main, "toolStripBasicSync_Click", null, EventArgs.Empty));

            Assert.StartsWith("Esta operación sincronizará información básica", Ui.Messages.Skip(before).Single());
            Assert.Empty(main.MdiChildren);
            Assert.Equal(new[] { "M301", "M302", "M303" }, main.mainDb.getMobiles().Select(m => m.mId));
            Assert.Equal(new[] { "Reparto Centro", "Reparto Periferia" }, main.mainDb.getGroups().Select(g => g.gName));
            Assert.Equal("Julián Restrepo", main.mainDb.getDriver_name(523));
            var next = new cfg();
            Assert.Equal("operador", next.user);
            Assert.Equal("oper123", next.pass);
            Ui.Run(() => main.Dispose());
        }

        [Fact]
        public void Cancel_in_the_fleet_choice_of_a_sync_ends_the_program_without_syncing()
        {
            StandInService.NewWorkDir();
            // Fleet index 1 is chosen at login; the sync shows the fleet choice again, and the
            // Cancel registered below ends the program there.
            frmMain main = App.Login(service, "gerente", "gerente123", f => f.cmbFleet.SelectedIndex = 1);
            // With the mobiles emptied, a list that is still empty afterwards shows that no sync
            // ran.
            main.mainDb.clearData("mobiles");
            Ui.WhenMessage(DialogResult.Yes);
            Ui.When<frmFleetSelect>(f => f.DialogResult = DialogResult.Cancel);
            Ui.Run(() => App.Call(main, "toolStripBasicSync_Click", null, EventArgs.Empty));

            Assert.True(main.IsDisposed);
            Assert.Empty(main.mainDb.getMobiles());
        }

        [Fact]
        public void A_sync_that_cannot_reach_the_service_shows_the_login_again()
        {
            StandInService.NewWorkDir();
            frmMain main = App.Login(service, "operador", "oper123");
            // A listener on port 0 gets a free port from the system; after Stop nothing listens
            // there, so any request to that URL fails to connect.
            var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            closed.Start();
            main.mainDb.wsUrl = "http://127.0.0.1:" + ((System.Net.IPEndPoint)closed.LocalEndpoint).Port + "/";
            closed.Stop();
            string shownUrl = null;
            // Yes confirms the sync, OK closes the failure message, and the login window is then
            // answered with the working URL.
            Ui.WhenMessage(DialogResult.Yes);
            Ui.WhenMessage(DialogResult.OK);
            Ui.When<frmLogin>(f =>
            {
                shownUrl = f.txtURL.Text;
                f.txtURL.Text = service.Url;
                f.DialogResult = DialogResult.OK;
            });
            Ui.Run(() => App.Call(main, "toolStripBasicSync_Click", null, EventArgs.Empty));

            // The URL typed into the new login replaces mainDb.wsUrl, and the sync then completes
            // with the fleet's three mobiles; shownUrl holds the unreachable address the login
            // showed.
            Assert.Equal(main.mainDb.wsUrl, service.Url);
            Assert.NotEqual(service.Url, shownUrl);
            Assert.Equal(new[] { "M301", "M302", "M303" }, main.mainDb.getMobiles().Select(m => m.mId));
            Ui.Run(() => main.Dispose());
        }

        [Fact]
        public void Close_session_closes_the_windows_and_logs_in_again()
        {
            StandInService.NewWorkDir();
            frmMain main = App.Login(service, "operador", "oper123");
            // With one child open, openWindows, read inside the login, shows that closing the
            // session closed the windows before asking for the login.
            Ui.Run(() => App.Call(main, "ShowSaveMobilesForm", null, EventArgs.Empty));
            int openWindows = -1;
            Ui.When<frmLogin>(f =>
            {
                openWindows = main.MdiChildren.Length;
                f.txtURL.Text = service.Url;
                f.txtUser.Text = "despacho";
                f.txtPassword.Text = "desp123";
                f.DialogResult = DialogResult.OK;
            });
            Ui.Run(() => App.Call(main, "cerrarSesiónToolStripMenuItem_Click", null, EventArgs.Empty));

            Assert.Equal(0, openWindows);
            // The new login as despacho replaces the operador fleet and mobiles with its own.
            Assert.Equal("12", main.workFleet);
            Assert.Equal(new[] { "M201", "M202", "M203" }, main.mainDb.getMobiles().Select(m => m.mId));
            Ui.Run(() => main.Dispose());
        }

        [Fact]
        public void About_shows_the_product_name_and_version()
        {
            StandInService.NewWorkDir();
            frmMain main = App.Login(service, "operador", "oper123");
            string product = null, version = null;
            Ui.When<frmAbout>(f =>
            {
                // The about window's labels are private fields, read through reflection before OK
                // closes it.
                product = App.Field<Label>(f, "lblProduct").Text;
                version = App.Field<Label>(f, "lblVersion").Text;
                f.DialogResult = DialogResult.OK;
            });
            Ui.Run(() => App.Call(main, "aboutToolStripMenuItem_Click", null, EventArgs.Empty));

            Assert.Equal("AVL Plus", product);
            Assert.Equal("Versión 2.19.0.0", version);
            Ui.Run(() => main.Dispose());
        }

        [Fact]
        public void Exit_asks_first_and_deletes_the_temporary_store()
        {
            StandInService.NewWorkDir();
            string store = App.TempStore();
            bool storeOpen = false, stillOpen = false;
            frmMain main = null;
            Ui.When<frmLogin>(f =>
            {
                main = Application.OpenForms.OfType<frmMain>().Single();
                // Attached before the login is answered, so it runs when the main window is first
                // shown; BeginInvoke makes the two Close calls run after the Shown handlers
                // return.
                main.Shown += (s, e) => main.BeginInvoke(new Action(() =>
                {
                    storeOpen = File.Exists(store);
                    // Answered No by the first registered message, so the window stays visible,
                    // which stillOpen records.
                    main.Close();
                    stillOpen = !main.IsDisposed && main.Visible;
                    // Answered Yes by the second registered message, which ends the program.
                    main.Close();
                }));
                f.txtURL.Text = service.Url;
                f.txtUser.Text = "operador";
                f.txtPassword.Text = "oper123";
                f.DialogResult = DialogResult.OK;
            });
            Ui.WhenMessage(DialogResult.No);
            Ui.WhenMessage(DialogResult.Yes);
            int before = Ui.Messages.Count;
            App.RunProgram();

            // Both Close calls asked the same question, in that order.
            Assert.Equal(new[] { "¿Desea cerrar AVL Plus?", "¿Desea cerrar AVL Plus?" }, Ui.Messages.Skip(before));
            Assert.True(storeOpen);
            Assert.True(stillOpen);
            Assert.True(main.IsDisposed);
            // Exiting removes the temporary store that existed while the program ran.
            Assert.False(File.Exists(store));
        }
    }
}
