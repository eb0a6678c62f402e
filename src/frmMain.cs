/*
 * The main MDI window of the application. On load it creates a temporary database named after the
 * current process, sets the TLS protocols and runs a login loop. The loop authenticates against a
 * web service on a worker thread while the UI thread keeps pumping messages. Depending on the
 * user's profile it then picks an account and a fleet, and syncs basic data for a single fleet.
 * The chosen account, fleet, display names and multi-fleet flag are kept in public fields. Menu
 * and toolbar handlers open child windows tagged with an integer code, which getFormTitle maps to
 * a title. Logout and resync close every child and rerun the same login flow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace AVL_Plus
{
    /// <summary>
    /// Its Load handler drives the whole session setup; the menu and toolbar stay disabled until a
    /// login completes.
    /// </summary>
    public class frmMain : Form
    {
        public bool stop = false;
        public IniFile.IniFile MyIni;
        private Thread myThread;
        /// <summary>
        /// Written by loginJob on the worker thread and read by procMainForm only after that thread
        /// has ended. An intValue above -1 means the call returned, boolValue means the user was
        /// authorized, and strValue carries the server's message for a refusal.
        /// </summary>
        private retValues loginResult;

        /// <summary>
        /// Supplies the saved URL, user, password and checkbox states shown in the login dialog,
        /// and receives them again after a successful login.
        /// </summary>
        public cfg myCfg = new cfg();
        /// <summary>
        /// Created in frmMain_Load before procMainForm first runs; every later method assumes it is
        /// set.
        /// </summary>
        public dbPlus mainDb;

        /// <summary>
        /// Account id as text. It is empty before any selection, and a resync uses it to preselect
        /// the previous account.
        /// </summary>
        public string workAccount = "";
        /// <summary>
        /// Fleet id as text. An empty string means all fleets were chosen, which sets
        /// multiFleetMode.
        /// </summary>
        public string workFleet = "";
        
        public string workAccountName = "";
        public string workFleetName = "";
        /// <summary>
        /// True when no single fleet was picked; in that case basicSync is not run.
        /// </summary>
        public bool multiFleetMode = false;

        private string frmTitle = "AVL Plus";
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem mitemNew;
        private ToolStripMenuItem mitemExit;
        private ToolStripMenuItem helpMenu;
        private ToolStripButton toolNewEv;
        private ToolStripButton openToolStripButton;
        private ToolStripButton saveToolStripButton;
        private ToolStripButton printToolStripButton;
        private ToolStripButton printPreviewToolStripButton;
        private ToolStripButton helpToolStripButton;
        private ToolTip toolTip;
        private ToolStripStatusLabel statBarLblDoing;
        private StatusStrip statBar;
        private ToolStripMenuItem historialDeItinerariosToolStripMenuItem;
        private ToolStripMenuItem historialDeEventosToolStripMenuItem;
        private ToolStripButton toolNewIt;
        public MenuStrip menuStrip;
        public ToolStrip toolStrip;
        private ToolStripButton toolStripNewIt;
        private ToolStripButton toolStripNewEv;
        private ToolStripMenuItem historialDeAlertasToolStripMenuItem;
        private ToolStripButton toolStripNewAlert;
        private ToolStripStatusLabel statLabel;
        private PictureBox pictureBox1;
        private ToolStripMenuItem cerrarSesiónToolStripMenuItem;
        private ToolStripButton toolStripSaveMobiles;
        private ToolStripButton toolStripBasicSync;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// Kept as a field so cmbAccount_SelectedIndexChanged can reach the dialog's combos while
        /// it is open.
        /// </summary>
        private frmFleetSelect myFleetSelect = null;
        private ToolStripMenuItem historialDeConductoresToolStripMenuItem;
        private ToolStripMenuItem historialDeContadoresToolStripMenuItem;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripMenuItem historialDePasajerosToolStripMenuItem;
        private ToolStripMenuItem guardarInformaciónDeMóvilesToolStripMenuItem;
        private ToolStripMenuItem sincronizarInformaciónToolStripMenuItem;
        private ToolStripMenuItem historialDeCANReaderToolStripMenuItem;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton1;
        private ToolStripMenuItem listaDeMóvilesSinConexiónToolStripMenuItem;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton7;
        private ToolStripMenuItem historialDeServiciosToolStripMenuItem;
        private ToolStripButton toolStripButton8;
        private ToolStripMenuItem historialDeMensajesDeEstadoToolStripMenuItem;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Only builds the controls; session setup waits for the Load event.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Name is process name plus process id, for example AVL_Plus1234.tmp for id 1234, so
            // two running instances get different files.
            string tmpDbFile = String.Format("{0}{1}.tmp", Process.GetCurrentProcess().ProcessName,Process.GetCurrentProcess().Id);

            // Enables TLS 1.0, 1.1 and 1.2 for the whole process before the first web service call
            // is made.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            mainDb = new dbPlus(tmpDbFile);
            
            // Registers clearTemp so the temporary database is deleted when the application exits.
            Application.ApplicationExit += new EventHandler(clearTemp);

            // True means prefill the login dialog from the saved configuration and show it.
            procMainForm(true);
        }

        /// <summary>
        /// Runs the login and account/fleet selection. With login false, the first pass skips the
        /// dialog and reuses the credentials held in mainDb. Any failure sets login to true, so the
        /// next pass shows the dialog. Cancelling either dialog disposes this form and returns.
        /// </summary>
        private void procMainForm(bool login)
        {
            this.Text = frmTitle;
            statLabel.Text = "";
            pictureBox1.Visible = false;
            // Menu and toolbar stay disabled until a login succeeds, at the frmEnable(true) call
            // further down.
            frmEnable(false);

            bool exitLogin = false;
            frmLogin myLogin = new frmLogin();

            // A fresh login shows the saved configuration; a resync shows the credentials already
            // stored in mainDb.
            if (login)
            {
                myLogin.txtURL.Text = myCfg.wsURL;
                myLogin.txtUser.Text = myCfg.user;
                myLogin.txtPassword.Text = myCfg.pass;
            }
            else
            {
                myLogin.txtURL.Text = this.mainDb.wsUrl;
                myLogin.txtUser.Text = this.mainDb.wsUser;
                myLogin.txtPassword.Text = this.mainDb.wsPass;
            }
            myLogin.chkUser.Checked = myCfg.saveUser;
            myLogin.chkPass.Checked = myCfg.savePass;

            // Start loop
            do
            {
                // With login false the dialog is skipped on this pass and treated as if OK had
                // been pressed.
                if ((!login) || myLogin.ShowDialog(this) == DialogResult.OK)
                {
                    // Update mainDb
                    mainDb.setLogin(myLogin.txtUser.Text,myLogin.txtPassword.Text,myLogin.txtURL.Text);

                    // Crear un thread para el login
                    myThread = new Thread(new ThreadStart(loginJob));
                    // The worker runs loginJob while the loop below polls every 50 ms. DoEvents
                    // lets the window repaint, so the connecting image and status text are
                    // visible.
                    myThread.Start();

                    // Mostrar imagen de conexión
                    pictureBox1.Visible = true;
                    statLabel.Text = "Conectando...";

                    // Esperar a que termine el thread
                    while (myThread.IsAlive)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    statLabel.Text = "";                    
                    pictureBox1.Visible = false;
                    
                    // Evaluar login
                    if (loginResult.intValue > -1)
                    {
                        // Authorized users leave the loop after this pass; a refusal shows the
                        // server message and loops back to the dialog.
                        if (loginResult.boolValue)
                        {
                            // Usuario autorizado
                            exitLogin = true;
                            // Saves the URL and passes the entered user and password to the
                            // configuration together with their checkbox states.
                            myCfg.setWsURL(myLogin.txtURL.Text);
                            myCfg.setSaveUser(myLogin.txtUser.Text, myLogin.chkUser.Checked);
                            myCfg.setSavePass(myLogin.txtPassword.Text, myLogin.chkPass.Checked);

                            // Seleccionar cuenta y flota
                            if (mainDb.wService.matchUserProfile(userProfiles.ACCOUNT_ADMIN).boolValue || mainDb.wService.matchUserProfile(userProfiles.ACCOUNT_MONITOR).boolValue || mainDb.wService.matchUserProfile(userProfiles.DEVELOPER_ADMIN).boolValue || mainDb.wService.matchUserProfile(userProfiles.SUPER_ADMIN).boolValue)
                            {
                                // Mostrar dialogo de seleccion de cuenta y flota
                                this.myFleetSelect = new frmFleetSelect();

                                // Only the four admin or monitor profiles get the selection
                                // dialog; any other profile is bound to its own account and fleet
                                // in the else branch further down.
                                try
                                {
                                    // The account combo is used only for developer or super
                                    // admins, and only when syncAccounts succeeds; otherwise the
                                    // dialog falls back to fleet-only mode.
                                    if ((mainDb.wService.matchUserProfile(userProfiles.DEVELOPER_ADMIN).boolValue || mainDb.wService.matchUserProfile(userProfiles.SUPER_ADMIN).boolValue) && mainDb.syncAccounts().boolValue)
                                    {
                                        // Attached before the combo is filled. Setting
                                        // SelectedItem below raises this event, which loads the
                                        // fleets of the chosen account.
                                        myFleetSelect.cmbAccount.SelectedIndexChanged += new System.EventHandler(cmbAccount_SelectedIndexChanged);

                                        suAccount[] myAccounts = mainDb.getAccounts();
                                        myFleetSelect.cmbAccount.Items.Clear();
                                        myFleetSelect.cmbAccount.Items.AddRange(myAccounts);
                                        // On a fresh login, or when no account was kept, this
                                        // preselects the user's own account; on a resync it
                                        // preselects the previous workAccount. If nothing matches,
                                        // no account is selected.
                                        for (int i = 0; i < myFleetSelect.cmbAccount.Items.Count; i++)
                                        {
                                            if (login || String.IsNullOrEmpty(this.workAccount))
                                            {
                                                if (mainDb.wService.avlUserProfileResp.up.AccountId == ((suAccount)myFleetSelect.cmbAccount.Items[i]).AccountId)
                                                {
                                                    myFleetSelect.cmbAccount.SelectedItem = myFleetSelect.cmbAccount.Items[i];
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (this.workAccount == ((suAccount)myFleetSelect.cmbAccount.Items[i]).AccountId.ToString())
                                                {
                                                    myFleetSelect.cmbAccount.SelectedItem = myFleetSelect.cmbAccount.Items[i];
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Fleet-only layout: hides the account row, moves the
                                        // fleet controls and buttons up 20 pixels and shrinks the
                                        // dialog by the same amount.
                                        myFleetSelect.cmbAccount.Visible = false;
                                        myFleetSelect.lblAccount.Visible = false;

                                        myFleetSelect.lblFleet.Top = myFleetSelect.lblFleet.Top - 20;
                                        myFleetSelect.cmbFleet.Top = myFleetSelect.cmbFleet.Top - 20;
                                        myFleetSelect.btnAceptar.Top = myFleetSelect.btnAceptar.Top - 20;
                                        myFleetSelect.btnCancelar.Top = myFleetSelect.btnCancelar.Top - 20;
                                        myFleetSelect.Height = myFleetSelect.Height - 20;

                                        suFleet[] myFleets;

                                        try
                                        {
                                            // Account monitors and admins sync with an empty
                                            // account id; the remaining profiles pass their own
                                            // account id.
                                            if (mainDb.wService.matchUserProfile (userProfiles.ACCOUNT_MONITOR).boolValue || mainDb.wService.matchUserProfile (userProfiles.ACCOUNT_ADMIN).boolValue)
                                            {
                                                mainDb.syncFleets("");
                                            }
                                            else
                                            {
                                                mainDb.syncFleets(mainDb.wService.avlUserProfileResp.up.AccountId.ToString());
                                            }
                                        }
                                        catch (Exception error)
                                        {
                                            MessageBox.Show(error.Message);
                                        }

                                        myFleets = mainDb.getFleets();
                                        myFleetSelect.cmbFleet.Items.Clear();

                                        if (myFleets != null)
                                        {
                                            // Index 0 is a text placeholder for all fleets, and
                                            // real suFleet items start at index 1. The loop below
                                            // and the SelectedIndex > 0 test rely on this layout.
                                            myFleetSelect.cmbFleet.Items.Add("< todas las flotas >");
                                            myFleetSelect.cmbFleet.Items.AddRange(myFleets);
                                            myFleetSelect.cmbFleet.SelectedIndex = 0;
                                            myFleetSelect.btnAceptar.Enabled = true;
                                        }
                                    }
                                }
                                catch (Exception error) { MessageBox.Show(error.Message); }


                                // More than one item means at least one real fleet besides the
                                // placeholder. Only a resync with a previous fleet restores that
                                // fleet.
                                if (myFleetSelect.cmbFleet.Items.Count > 1)
                                {
                                    if (!login && !String.IsNullOrEmpty(this.workFleet))
                                    {
                                        for (int i = 1; i < myFleetSelect.cmbFleet.Items.Count; i++)
                                        {
                                            if (this.workFleet == ((suFleet)myFleetSelect.cmbFleet.Items[i]).FleetId.ToString())
                                            {
                                                myFleetSelect.cmbFleet.SelectedItem = myFleetSelect.cmbFleet.Items[i];
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Accept is usable only while some item is selected; otherwise the
                                // user can only cancel.
                                if (myFleetSelect.cmbFleet.SelectedIndex < 0) 
                                    myFleetSelect.btnAceptar.Enabled = false;
                                else
                                    myFleetSelect.btnAceptar.Enabled = true;

                                // Cancelling the selection ends the session: the login dialog and
                                // this main form are disposed and the method returns.
                                if (myFleetSelect.ShowDialog(this) == DialogResult.OK)
                                {
                                    // A null item here means the account combo was hidden or left
                                    // empty, so the account from the user profile is used.
                                    if (myFleetSelect.cmbAccount.SelectedItem != null)
                                    {
                                        this.workAccount = ((suAccount)myFleetSelect.cmbAccount.SelectedItem).AccountId.ToString();
                                    }
                                    else
                                        this.workAccount = this.mainDb.wService.avlUserProfileResp.up.AccountId.ToString();

                                    // SelectedIndex 0 (the placeholder) or -1 gives "", for
                                    // example selecting all fleets leaves workFleet empty and
                                    // turns on multiFleetMode below.
                                    this.workFleet = (myFleetSelect.cmbFleet.SelectedIndex>0) ? ((suFleet)myFleetSelect.cmbFleet.SelectedItem).FleetId.ToString() : "";
                                    myFleetSelect.Dispose();
                                }
                                else
                                {
                                    exitLogin = true;
                                    myLogin.Dispose();
                                    this.Dispose();
                                    return;
                                }
                            }
                            else
                            {
                                // Profiles without selection rights always work on the account and
                                // fleet of their own profile.
                                this.workAccount = this.mainDb.wService.avlUserProfileResp.up.AccountId.ToString();
                                this.workFleet = this.mainDb.wService.avlUserProfileResp.up.FleetId.ToString();
                            }

                            // Sync AVL_Basic
                            if (workFleet == "")
                            {
                                // With all fleets chosen, no per-fleet sync is run.
                                multiFleetMode = true;
                            }
                            else
                            {
                                this.multiFleetMode = false;
                                // sync db
                                try
                                {
                                    // A failed sync is only reported; the login still completes
                                    // and the menus are still enabled.
                                    mainDb.basicSync(workFleet);
                                }
                                catch (Exception error)
                                {
                                    MessageBox.Show(error.Message);
                                }
                            }

                            frmEnable(true);
                        }
                        else
                        {
                            // Shows the server's reason followed by a hint about the required
                            // web-service access, then shows the dialog again on the next pass.
                            MessageBox.Show(loginResult.strValue + "\r\nVerifique los datos de acceso.\r\n\r\nNecesita un usuario con acceso al web service. Póngase en contacto con su proveedor de AVL para solicitar dicho atributo.\r\n");
                            login = true;
                            exitLogin = false;
                        }
                    }
                    else
                    {
                        login = true;
                        exitLogin = false;
                    }
                }
                else
                {
                    exitLogin = true;
                    myLogin.Dispose();
                    this.Dispose();
                    return;
                }
            } while (!exitLogin);
            // Reached only after a successful pass; both cancel paths return earlier.
            myLogin.Dispose();

            // The account name goes into the title only for developer or super admins who have an
            // account set.
            if ((mainDb.wService.matchUserProfile(userProfiles.DEVELOPER_ADMIN).boolValue || mainDb.wService.matchUserProfile(userProfiles.SUPER_ADMIN).boolValue) && !String.IsNullOrEmpty(workAccount))
            {
                this.workAccountName = mainDb.getAccount_name(workAccount);
            }
            else
                workAccountName = "";

            // The fleet name is shown only for monitors or admins working on a single fleet. For
            // example, account X with fleet Y gives the title "[X] [Y] AVL Plus".
            if (mainDb.wService.matchUserProfile(userProfiles.ACCOUNT_MONITOR).boolValue || mainDb.wService.matchUserProfile(userProfiles.ACCOUNT_ADMIN).boolValue)
            {
                if (this.multiFleetMode)
                    this.workFleetName = "";
                else
                    this.workFleetName = mainDb.getFleet_name(workFleet);
            }
            else
                workFleetName = "";

            // If both names are empty, the plain title set at the start of the method stays.
            if (!String.IsNullOrEmpty(workAccountName) || !String.IsNullOrEmpty(workFleetName))
                this.Text = String.Format("{0}{1}{2}"
                    ,(String.IsNullOrEmpty(this.workAccountName)) ? "" : String.Format("[{0}] ", this.workAccountName)
                    ,(String.IsNullOrEmpty(this.workFleetName)) ? "" : String.Format("[{0}] ", this.workFleetName)
                    , frmTitle);
        }

        /// <summary>
        /// Runs each time the selected account changes. It syncs that account's fleets and rebuilds
        /// the fleet list. A null fleet array leaves the list empty, which sets index -1 and
        /// disables Accept; otherwise the placeholder is selected.
        /// </summary>
        private void cmbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                mainDb.syncFleets(((suAccount)myFleetSelect.cmbAccount.SelectedItem).AccountId.ToString());
            }
            catch (Exception error) { MessageBox.Show(error.Message); }

            suFleet[] myFleets = mainDb.getFleets();
            myFleetSelect.cmbFleet.Items.Clear();

            if (myFleets != null)
            {
                myFleetSelect.cmbFleet.Items.Add("< todas las flotas >");
                myFleetSelect.cmbFleet.Items.AddRange(myFleets);
            }

            if (myFleetSelect.cmbFleet.Items.Count > 0)
            {
                myFleetSelect.cmbFleet.SelectedIndex = 0;
                myFleetSelect.btnAceptar.Enabled = true;
            }
            else
            {
                myFleetSelect.cmbFleet.SelectedIndex = -1;
                myFleetSelect.btnAceptar.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread. On success intValue is forced to 1, so procMainForm's test
        /// above -1 passes whatever GetUserProfile returned; on an exception it is set to -1 and
        /// the message is shown.
        /// </summary>
        private void loginJob()
        {
            try { loginResult = mainDb.wService.GetUserProfile(); loginResult.intValue = 1; }
            catch (Exception e) { loginResult.intValue = -1; MessageBox.Show(e.Message); }
        }

        /// <summary>
        /// Toggles only the toolbar and the menu; open child windows are not affected.
        /// </summary>
        void frmEnable(bool enabled)
        {
            toolStrip.Enabled = enabled;
            menuStrip.Enabled = enabled;
        }

        /// <summary>
        /// Each handler passes a fixed code from 1 to 12; getFormTitle uses the same codes for
        /// window titles.
        /// </summary>
        private void ShowNewItLogForm(object sender, EventArgs e)
        {
            showNewForm(1);
        }

        private void ShowNewEventLogForm(object sender, EventArgs e)
        {
            showNewForm(2);
        }

        private void ShowNewAlertLogForm(object sender, EventArgs e)
        {
            showNewForm(3);
        }

        private void ShowSaveMobilesForm(object sender, EventArgs e)
        {
            showNewForm(4);
        }

        private void ShowNewDriverLogForm(object sender, EventArgs e)
        {
            showNewForm(5);
        }

        private void ShowNewCounterLogForm(object sender, EventArgs e)
        {
            showNewForm(6);
        }

        private void ShowNewOfflineMobileList(object sender, EventArgs e)
        {
            showNewForm(7);
        }
        private void ShowNewPassengerLogForm(object sender, EventArgs e)
        {
            showNewForm(8);
        }
        private void ShowNewCANReaderLogForm(object sender, EventArgs e)
        {
            showNewForm(9);
        }
        private void ShowNewMobileStatusLogForm(object sender, EventArgs e)
        {
            showNewForm(10);
        }
        private void ShowNewServicesLogForm(object sender, EventArgs e)
        {
            showNewForm(11);
        }
        private void ShowNewStatusMsg(object sender, EventArgs e)
        {
            showNewForm(12);   
        }
        /// <summary>
        /// Codes 4 and 7 open frmStdDoc02 and every other code opens frmStdDoc01. For example,
        /// Ctrl+L reaches ShowNewOfflineMobileList, which passes 7 and opens frmStdDoc02 with Tag
        /// 7, titled "Lista de Móviles Sin Conexión" by getFormTitle. The form becomes an MDI child
        /// of this window.
        /// </summary>
        private void showNewForm(int frmType)
        {
            Form childForm;

            switch (frmType)
            {
                case 4:
                case 7:
                     childForm = new frmStdDoc02();
                     break;
                default:
                     childForm = new frmStdDoc01();
                     break;
            }

            childForm.MdiParent = this;
            childForm.Tag = frmType;
            childForm.Show();
        }
        
        /// <summary>
        /// Close still goes through OnClosing, so the confirmation prompt applies here as well.
        /// </summary>
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout myAbout = new frmAbout();
            myAbout.ShowDialog();
        }

        /// <summary>
        /// Logout closes every child window, then reruns the full login flow with the dialog shown.
        /// </summary>
        private void cerrarSesiónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form childForm in this.MdiChildren)
            {
                childForm.Close();
            }
            procMainForm(true);
        }

        /// <summary>
        /// Any close request asks for confirmation; answering No cancels it.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (MessageBox.Show("¿Desea cerrar AVL Plus?", "Cerrar", MessageBoxButtons.YesNo) == DialogResult.No) e.Cancel = true;
        }

        /// <summary>
        /// Runs on application exit and asks the database object to delete its temporary file.
        /// </summary>
        private void clearTemp(object sender, EventArgs e)
        {
            this.mainDb.deleteDB();
        }

        /// <summary>
        /// Codes outside 1 to 12 return an empty string.
        /// </summary>
        public string getFormTitle(int frmType)
        {
            switch (frmType)
            {
                case 1:
                    return "Historial de Itinerarios";
                case 2: 
                    return "Historial de Eventos";
                case 3: 
                    return "Historial de Alertas";
                case 4: 
                    return "Información de Móviles";
                case 5: 
                    return "Historial de Conductores";
                case 6: 
                    return "Historial de Contadores";
                case 7: 
                    return "Lista de Móviles Sin Conexión";
                case 8: 
                    return "Historial de Pasajeros";
                case 9: 
                    return "Historial de CAN Reader";
                case 10: 
                    return "Historial de Estados";
                case 11: 
                    return "Historial de Servicios";
                case 12: 
                    return "Historial de Mensajes de Estados";
                default: 
                    return "";
            }
        }

        /// <summary>
        /// Null stays null. Tabs and line breaks become spaces; CRLF is replaced before LF, so
        /// "a\r\nb\tc" gives "a b c" with one space at each break.
        /// </summary>
        public string csv_filter(string _str)
        {
            if (_str == null)
                return _str;

            _str = _str.Replace("\t", " ");
            _str = _str.Replace("\r\n", " ");
            _str = _str.Replace("\n", " ");
            
            return _str;
        }

        /// <summary>
        /// Null stays null. Angle brackets become spaces and ampersands are removed, so
        /// "A&amp;B&lt;1&gt;" becomes "AB 1 ".
        /// </summary>
        public string kml_filter(string _str)
        {
            if (_str == null)
                return _str;

            _str = _str.Replace("<", " ");
            _str = _str.Replace(">", " ");
            _str = _str.Replace("&", "");

            return _str;
        }

        /// <summary>
        /// Unlike the two filters above, null gives an empty string. Each single quote is doubled
        /// and each backslash doubled, one character at a time, so O'Brien\x becomes O''Brien\\x.
        /// </summary>
        public string access_escape(string _str)
        {
            string _result = "";
            if (_str == null)
                return _result;

            string _character;
            for (int i = 0; i < _str.Length; i++)
            {
                _character = _str.Substring(i, 1);
                if (_character == "'") _result += "''";
                else if (_character == "\\") _result += "\\\\";
                else _result += _character;
            }

            return _result;
        }

        /// <summary>
        /// After confirmation it closes all child windows and reruns procMainForm with login false.
        /// That re-authenticates with the stored credentials without a dialog and preselects the
        /// previous account and fleet.
        /// </summary>
        private void toolStripBasicSync_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Esta operación sincronizará información básica para el funcionamiento de AVL Plus (móviles, grupos, conductores, etc.).\r\nSe cerrarán todos las ventanas abiertas de operaciones o cunsultas.\r\n¿Desea continuar?", "Sincronizar información", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (Form childForm in this.MdiChildren)
                {
                    childForm.Close();
                }
                procMainForm(false);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip component.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.historialDeItinerariosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historialDeEventosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historialDeAlertasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historialDeConductoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historialDeContadoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historialDePasajerosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historialDeCANReaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historialDeServiciosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listaDeMóvilesSinConexiónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historialDeMensajesDeEstadoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.guardarInformaciónDeMóvilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sincronizarInformaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cerrarSesiónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mitemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripNewIt = new System.Windows.Forms.ToolStripButton();
            this.toolStripNewEv = new System.Windows.Forms.ToolStripButton();
            this.toolStripNewAlert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSaveMobiles = new System.Windows.Forms.ToolStripButton();
            this.toolStripBasicSync = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.statBarLblDoing = new System.Windows.Forms.ToolStripStatusLabel();
            this.statBar = new System.Windows.Forms.StatusStrip();
            this.statLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolNewIt = new System.Windows.Forms.ToolStripButton();
            this.toolNewEv = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printPreviewToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(491, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitemNew,
            this.guardarInformaciónDeMóvilesToolStripMenuItem,
            this.sincronizarInformaciónToolStripMenuItem,
            this.toolStripSeparator3,
            this.cerrarSesiónToolStripMenuItem,
            this.mitemExit});
            this.menuFile.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new System.Drawing.Size(60, 20);
            this.menuFile.Text = "&Archivo";
            // 
            // mitemNew
            // 
            this.mitemNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historialDeItinerariosToolStripMenuItem,
            this.historialDeEventosToolStripMenuItem,
            this.historialDeAlertasToolStripMenuItem,
            this.historialDeConductoresToolStripMenuItem,
            this.historialDeContadoresToolStripMenuItem,
            this.historialDePasajerosToolStripMenuItem,
            this.historialDeCANReaderToolStripMenuItem,
            this.historialDeServiciosToolStripMenuItem,
            this.listaDeMóvilesSinConexiónToolStripMenuItem,
            this.historialDeMensajesDeEstadoToolStripMenuItem});
            this.mitemNew.Image = ((System.Drawing.Image)(resources.GetObject("mitemNew.Image")));
            this.mitemNew.ImageTransparentColor = System.Drawing.Color.Black;
            this.mitemNew.Name = "mitemNew";
            this.mitemNew.Size = new System.Drawing.Size(244, 22);
            this.mitemNew.Text = "&Nuevo";
            // 
            // historialDeItinerariosToolStripMenuItem
            // 
            this.historialDeItinerariosToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.newIt;
            this.historialDeItinerariosToolStripMenuItem.Name = "historialDeItinerariosToolStripMenuItem";
            this.historialDeItinerariosToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.historialDeItinerariosToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.historialDeItinerariosToolStripMenuItem.Text = "Historial de &Itinerarios";
            this.historialDeItinerariosToolStripMenuItem.Click += new System.EventHandler(this.ShowNewItLogForm);
            // 
            // historialDeEventosToolStripMenuItem
            // 
            this.historialDeEventosToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.newEv;
            this.historialDeEventosToolStripMenuItem.Name = "historialDeEventosToolStripMenuItem";
            this.historialDeEventosToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.historialDeEventosToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.historialDeEventosToolStripMenuItem.Text = "Historial de &Eventos";
            this.historialDeEventosToolStripMenuItem.Click += new System.EventHandler(this.ShowNewEventLogForm);
            // 
            // historialDeAlertasToolStripMenuItem
            // 
            this.historialDeAlertasToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.newAlert;
            this.historialDeAlertasToolStripMenuItem.Name = "historialDeAlertasToolStripMenuItem";
            this.historialDeAlertasToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.historialDeAlertasToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.historialDeAlertasToolStripMenuItem.Text = "Historial de &Alertas";
            this.historialDeAlertasToolStripMenuItem.Click += new System.EventHandler(this.ShowNewAlertLogForm);
            // 
            // historialDeConductoresToolStripMenuItem
            // 
            this.historialDeConductoresToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.newDriver;
            this.historialDeConductoresToolStripMenuItem.Name = "historialDeConductoresToolStripMenuItem";
            this.historialDeConductoresToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.historialDeConductoresToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.historialDeConductoresToolStripMenuItem.Text = "Historial de Con&ductores";
            this.historialDeConductoresToolStripMenuItem.Click += new System.EventHandler(this.ShowNewDriverLogForm);
            // 
            // historialDeContadoresToolStripMenuItem
            // 
            this.historialDeContadoresToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.newCounters;
            this.historialDeContadoresToolStripMenuItem.Name = "historialDeContadoresToolStripMenuItem";
            this.historialDeContadoresToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.historialDeContadoresToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.historialDeContadoresToolStripMenuItem.Text = "Historial de Con&tadores";
            this.historialDeContadoresToolStripMenuItem.Click += new System.EventHandler(this.ShowNewCounterLogForm);
            // 
            // historialDePasajerosToolStripMenuItem
            // 
            this.historialDePasajerosToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.newPassenger;
            this.historialDePasajerosToolStripMenuItem.Name = "historialDePasajerosToolStripMenuItem";
            this.historialDePasajerosToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.historialDePasajerosToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.historialDePasajerosToolStripMenuItem.Text = "Historial de &Pasajeros";
            this.historialDePasajerosToolStripMenuItem.Click += new System.EventHandler(this.ShowNewPassengerLogForm);
            // 
            // historialDeCANReaderToolStripMenuItem
            // 
            this.historialDeCANReaderToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.newCAN;
            this.historialDeCANReaderToolStripMenuItem.Name = "historialDeCANReaderToolStripMenuItem";
            this.historialDeCANReaderToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.historialDeCANReaderToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.historialDeCANReaderToolStripMenuItem.Text = "Historial de CAN &Reader";
            this.historialDeCANReaderToolStripMenuItem.Click += new System.EventHandler(this.ShowNewCANReaderLogForm);
            // 
            // historialDeServiciosToolStripMenuItem
            // 
            this.historialDeServiciosToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.newServices;
            this.historialDeServiciosToolStripMenuItem.Name = "historialDeServiciosToolStripMenuItem";
            this.historialDeServiciosToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.historialDeServiciosToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.historialDeServiciosToolStripMenuItem.Text = "Historial de Servicios";
            this.historialDeServiciosToolStripMenuItem.Click += new System.EventHandler(this.ShowNewServicesLogForm);
            // 
            // listaDeMóvilesSinConexiónToolStripMenuItem
            // 
            this.listaDeMóvilesSinConexiónToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.newOffline;
            this.listaDeMóvilesSinConexiónToolStripMenuItem.Name = "listaDeMóvilesSinConexiónToolStripMenuItem";
            this.listaDeMóvilesSinConexiónToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.listaDeMóvilesSinConexiónToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.listaDeMóvilesSinConexiónToolStripMenuItem.Text = "Lista de Móviles Sin Conexión";
            this.listaDeMóvilesSinConexiónToolStripMenuItem.Click += new System.EventHandler(this.ShowNewOfflineMobileList);
            // 
            // historialDeMensajesDeEstadoToolStripMenuItem
            // 
            this.historialDeMensajesDeEstadoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("historialDeMensajesDeEstadoToolStripMenuItem.Image")));
            this.historialDeMensajesDeEstadoToolStripMenuItem.Name = "historialDeMensajesDeEstadoToolStripMenuItem";
            this.historialDeMensajesDeEstadoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
            this.historialDeMensajesDeEstadoToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.historialDeMensajesDeEstadoToolStripMenuItem.Text = "Historial de &Mensajes de estado";
            this.historialDeMensajesDeEstadoToolStripMenuItem.Click += new System.EventHandler(this.ShowNewStatusMsg);
            // 
            // guardarInformaciónDeMóvilesToolStripMenuItem
            // 
            this.guardarInformaciónDeMóvilesToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.saveMobiles;
            this.guardarInformaciónDeMóvilesToolStripMenuItem.Name = "guardarInformaciónDeMóvilesToolStripMenuItem";
            this.guardarInformaciónDeMóvilesToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.guardarInformaciónDeMóvilesToolStripMenuItem.Text = "&Guardar información de móviles";
            this.guardarInformaciónDeMóvilesToolStripMenuItem.Click += new System.EventHandler(this.ShowSaveMobilesForm);
            // 
            // sincronizarInformaciónToolStripMenuItem
            // 
            this.sincronizarInformaciónToolStripMenuItem.Image = global::AVL_Plus.Properties.Resources.basicSync;
            this.sincronizarInformaciónToolStripMenuItem.Name = "sincronizarInformaciónToolStripMenuItem";
            this.sincronizarInformaciónToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.sincronizarInformaciónToolStripMenuItem.Text = "&Sincronizar información";
            this.sincronizarInformaciónToolStripMenuItem.Click += new System.EventHandler(this.toolStripBasicSync_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(241, 6);
            // 
            // cerrarSesiónToolStripMenuItem
            // 
            this.cerrarSesiónToolStripMenuItem.Name = "cerrarSesiónToolStripMenuItem";
            this.cerrarSesiónToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.cerrarSesiónToolStripMenuItem.Text = "&Cerrar sesión";
            this.cerrarSesiónToolStripMenuItem.Click += new System.EventHandler(this.cerrarSesiónToolStripMenuItem_Click);
            // 
            // mitemExit
            // 
            this.mitemExit.Name = "mitemExit";
            this.mitemExit.Size = new System.Drawing.Size(244, 22);
            this.mitemExit.Text = "E&xit";
            this.mitemExit.Click += new System.EventHandler(this.ExitToolsStripMenuItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(53, 20);
            this.helpMenu.Text = "Ay&uda";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.aboutToolStripMenuItem.Text = "&Acerca de AVL Plus";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.AccessibleName = "";
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripNewIt,
            this.toolStripNewEv,
            this.toolStripNewAlert,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripSeparator9,
            this.toolStripButton1,
            this.toolStripSaveMobiles,
            this.toolStripBasicSync,
            this.toolStripSeparator10});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(491, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "ToolStrip";
            // 
            // toolStripNewIt
            // 
            this.toolStripNewIt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNewIt.Image = global::AVL_Plus.Properties.Resources.newIt;
            this.toolStripNewIt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNewIt.Name = "toolStripNewIt";
            this.toolStripNewIt.Size = new System.Drawing.Size(23, 22);
            this.toolStripNewIt.Text = "Nuevo historial de itinerarios";
            this.toolStripNewIt.Click += new System.EventHandler(this.ShowNewItLogForm);
            // 
            // toolStripNewEv
            // 
            this.toolStripNewEv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNewEv.Image = global::AVL_Plus.Properties.Resources.newEv;
            this.toolStripNewEv.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNewEv.Name = "toolStripNewEv";
            this.toolStripNewEv.Size = new System.Drawing.Size(23, 22);
            this.toolStripNewEv.Text = "Nuevo historial de eventos";
            this.toolStripNewEv.Click += new System.EventHandler(this.ShowNewEventLogForm);
            // 
            // toolStripNewAlert
            // 
            this.toolStripNewAlert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripNewAlert.Image = global::AVL_Plus.Properties.Resources.newAlert;
            this.toolStripNewAlert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripNewAlert.Name = "toolStripNewAlert";
            this.toolStripNewAlert.Size = new System.Drawing.Size(23, 22);
            this.toolStripNewAlert.Text = "Nuevo historial de alertas";
            this.toolStripNewAlert.Click += new System.EventHandler(this.ShowNewAlertLogForm);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::AVL_Plus.Properties.Resources.newDriver;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "Nuevo historial de conductores";
            this.toolStripButton2.Click += new System.EventHandler(this.ShowNewDriverLogForm);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::AVL_Plus.Properties.Resources.newCounters;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "Nuevo historial de contadores: distancia recorrida, tiempo encendido, tiempo en m" +
    "ovimiento, etc.";
            this.toolStripButton3.Click += new System.EventHandler(this.ShowNewCounterLogForm);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::AVL_Plus.Properties.Resources.newPassenger;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "Nuevo historial de pasajeros";
            this.toolStripButton4.Click += new System.EventHandler(this.ShowNewPassengerLogForm);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::AVL_Plus.Properties.Resources.newCAN;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.ToolTipText = "Nuevo historial CAN reader";
            this.toolStripButton5.Click += new System.EventHandler(this.ShowNewCANReaderLogForm);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton6.Text = "Nuevo historial de estados";
            this.toolStripButton6.Click += new System.EventHandler(this.ShowNewMobileStatusLogForm);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = global::AVL_Plus.Properties.Resources.newServices;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton7.Text = "Nuevo historial de servicios";
            this.toolStripButton7.Click += new System.EventHandler(this.ShowNewServicesLogForm);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton8.Text = "Nuevo historial de mensajes de estado";
            this.toolStripButton8.Click += new System.EventHandler(this.ShowNewStatusMsg);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::AVL_Plus.Properties.Resources.newOffline;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Lista de vehículos sin conexión";
            this.toolStripButton1.Click += new System.EventHandler(this.ShowNewOfflineMobileList);
            // 
            // toolStripSaveMobiles
            // 
            this.toolStripSaveMobiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSaveMobiles.Image = global::AVL_Plus.Properties.Resources.saveMobiles;
            this.toolStripSaveMobiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSaveMobiles.Name = "toolStripSaveMobiles";
            this.toolStripSaveMobiles.Size = new System.Drawing.Size(23, 22);
            this.toolStripSaveMobiles.Text = "Guardar información de móviles";
            this.toolStripSaveMobiles.Click += new System.EventHandler(this.ShowSaveMobilesForm);
            // 
            // toolStripBasicSync
            // 
            this.toolStripBasicSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBasicSync.Image = global::AVL_Plus.Properties.Resources.basicSync;
            this.toolStripBasicSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBasicSync.Name = "toolStripBasicSync";
            this.toolStripBasicSync.Size = new System.Drawing.Size(23, 22);
            this.toolStripBasicSync.Text = "Sincronizar información";
            this.toolStripBasicSync.Click += new System.EventHandler(this.toolStripBasicSync_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator2.Visible = false;
            // 
            // statBarLblDoing
            // 
            this.statBarLblDoing.Name = "statBarLblDoing";
            this.statBarLblDoing.Size = new System.Drawing.Size(39, 17);
            this.statBarLblDoing.Text = "Status";
            // 
            // statBar
            // 
            this.statBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statLabel});
            this.statBar.Location = new System.Drawing.Point(0, 337);
            this.statBar.Name = "statBar";
            this.statBar.Size = new System.Drawing.Size(491, 22);
            this.statBar.TabIndex = 2;
            this.statBar.Text = "StatusStrip";
            // 
            // statLabel
            // 
            this.statLabel.Name = "statLabel";
            this.statLabel.Size = new System.Drawing.Size(54, 17);
            this.statLabel.Text = "statLabel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::AVL_Plus.Properties.Resources.conectando;
            this.pictureBox1.Location = new System.Drawing.Point(0, 49);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(491, 288);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // toolNewIt
            // 
            this.toolNewIt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolNewIt.Image = global::AVL_Plus.Properties.Resources.accessdb;
            this.toolNewIt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolNewIt.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolNewIt.Name = "toolNewIt";
            this.toolNewIt.Size = new System.Drawing.Size(36, 36);
            this.toolNewIt.Tag = "1";
            this.toolNewIt.Text = "Nuevo Historial de Itinerarios";
            this.toolNewIt.Click += new System.EventHandler(this.ShowNewItLogForm);
            // 
            // toolNewEv
            // 
            this.toolNewEv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolNewEv.Image = global::AVL_Plus.Properties.Resources.exceldoc;
            this.toolNewEv.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolNewEv.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolNewEv.Name = "toolNewEv";
            this.toolNewEv.Size = new System.Drawing.Size(36, 36);
            this.toolNewEv.Tag = "1";
            this.toolNewEv.Text = "Nuevo Historial de Eventos";
            this.toolNewEv.Click += new System.EventHandler(this.ShowNewEventLogForm);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "Open";
            this.openToolStripButton.Visible = false;
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.Visible = false;
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripButton.Image")));
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Text = "Print";
            this.printToolStripButton.Visible = false;
            // 
            // printPreviewToolStripButton
            // 
            this.printPreviewToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printPreviewToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewToolStripButton.Image")));
            this.printPreviewToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.printPreviewToolStripButton.Name = "printPreviewToolStripButton";
            this.printPreviewToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printPreviewToolStripButton.Text = "Print Preview";
            this.printPreviewToolStripButton.Visible = false;
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.helpToolStripButton.Text = "Help";
            this.helpToolStripButton.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(491, 359);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.statBar);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Location = new System.Drawing.Point(1, 1);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmMain";
            this.Text = "AVL Plus";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statBar.ResumeLayout(false);
            this.statBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
