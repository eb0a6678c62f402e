/*
 * Exports vehicle lists to tab-delimited text, PDF or a new Access database from one MDI child
 * form. The form's integer Tag chooses the mode: the full vehicle list (4) or the vehicles offline
 * for longer than a chosen number of minutes (7). Load reads the parent form's session and builds
 * a per-form dbPlus. It then fills either the group combo and MobileList (single fleet) or the
 * fleet checklist (multi-fleet mode). The CSV and PDF buttons go through runOperation, which
 * writes the headers and calls execute_action once per fleet, or once for the single fleet;
 * execute_action picks one of four row writers. The Access button goes through runSaveMobiles or
 * runOfflineMobiles, which do the whole export themselves. All work runs on the UI thread, pumping
 * messages with Application.DoEvents so that Cancel can raise the stop flags on the parent form
 * and on myDb, which every loop polls.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Linq;
using System.Diagnostics;
namespace AVL_Plus
{
   public partial class frmStdDoc02 : Form
	{
        #region VARIABLES

        /// <summary>
        /// Created in Load from the parent's database name and then given the parent's web-service
        /// login; every fetch this form makes goes through it, and Cancel sets its stop flag
        /// together with the parent's.
        /// </summary>
        private dbPlus myDb;
        /// <summary>
        /// Vehicles used in single-fleet mode. Load fills it and each group change replaces it.
        /// runSaveMobiles, runOperation's count line and the single-fleet branch of
        /// runMySaveMobilesCSV/PDF read it. It stays null if a load fails, and every reader here
        /// treats null as zero vehicles.
        /// </summary>
        private suMobile[] MobileList;
        
        /*
        Types:
            1 - Lista de rutas  ------------ NO USAR
            2 - Lista de registros pendientes por procesar
            3 - Listado de mensajes enviados
            4 - Lista de vehículos
            5 - Lista de conductores
            6 - Lista de mensajes recibidos   ------------ NO USAR 
            7 - Lista de vehículos offline
            8 - Lista de ubicación de vehículos
            9 - Estado de mensajes enviados
            10 - Lista de usuarios
            11 - Lista de grupos
         */
        private int frmType;
        /// <summary>
        /// The MDI parent, cast in Load; it supplies configuration, the fleet mode, the working
        /// fleet id, the escaping helpers and the shared stop flag that every loop in this form
        /// polls.
        /// </summary>
        private frmMain myParent;
        /// <summary>
        /// Raised while chkboxTodos checks or unchecks every item, so the ItemCheck handler ignores
        /// those programmatic changes instead of recomputing the "all" box once per item.
        /// </summary>
        private bool chklistMovilesUpdating = false;
        /// <summary>
        /// Raised while the ItemCheck handler writes chkboxTodos.CheckState, so the CheckedChanged
        /// that this can trigger does not turn around and check or uncheck the whole list.
        /// </summary>
        private bool chkboxTodosUpdating = false;

        /// <summary>
        /// True only when Load finds the session user matches one of the four administrative
        /// profiles it tests; in that case the offline Access export adds the mFleetName column and
        /// its matching insert parameter.
        /// </summary>
        private bool privUser = false; //Se usa en runOfflineMobiles
        #endregion
        #region Controls
        /// <summary>
        /// Control fields assigned by InitializeComponent in the designer partial; their names and
        /// types must stay in step with that method.
        /// </summary>
        private Label label4;
        /// <summary>
        /// Item 0 is a placeholder string and every later item is an suGroup, which is what
        /// cmbGroup_SelectedIndexChanged relies on when it casts.
        /// </summary>
        private ComboBox cmbGroup;
        private Button btnCancel;
        private Button btnRunCSV;
        /// <summary>
        /// Load hides this button and reuses its position for the file-split group box.
        /// </summary>
        private Button btnRunAccess;
        /// <summary>
        /// Read-only progress log; logAdd appends to it and logClear empties it at the start of
        /// each export.
        /// </summary>
        private TextBox txtLog;
        /// <summary>
        /// Minute threshold for the offline list. Load seeds it from configuration, each offline
        /// export saves it back with setMinOffline, and GetOfflineMobiles receives it as a string.
        /// </summary>
        private NumericUpDown minOff;
        private Label label1;
        private Panel time_panel;
        private GroupBox gboxFileSplit;
        /// <summary>
        /// When checked, per-fleet files that already exist are replaced without a prompt; when
        /// unchecked, runOperation asks for each file and a No cancels the run.
        /// </summary>
        private CheckBox chkRewrite;
        private RadioButton rbNoSplit;
        /// <summary>
        /// Only its Checked state is read, in runOperation, and only in multi-fleet mode; rbNoSplit
        /// is the other option of the same group.
        /// </summary>
        private RadioButton rbSplitByFleet;
        private GroupBox gboxSelectFleet;
        private CheckBox chkboxTodos;
        /// <summary>
        /// In multi-fleet mode this holds suFleet objects, and runOperation casts each checked item
        /// to suFleet, so nothing of another type may be added to it.
        /// </summary>
        private CheckedListBox chklistMovilesOrFleets;
        private Button btnRunPDF;
        #endregion
        #region PUBLIC_INIT
        /// <summary>
        /// Only builds the controls; loading data waits for Load, because that needs MdiParent and
        /// Tag, which a caller can set only after construction.
        /// </summary>
        public frmStdDoc02()
        {
            InitializeComponent();
        }
        #endregion
        #region Event_Handlers

        /// <summary>
        /// Access export is handled by the self-contained routines rather than runOperation, with
        /// format code 2; a frmType other than 4 or 7 does nothing.
        /// </summary>
        private void btnRunAccess_Click(object sender, EventArgs e)
        {
            switch (frmType)
            {
                case 4:	// Lista de vehículos
                    runSaveMobiles(2);
                    break;
                
                case 7:	// Lista de vehículos offline
                    runOfflineMobiles(2);
                    break;                

            }

        }

        /// <summary>
        /// Both list types share runOperation, which picks the row writer from frmType; format code
        /// 1 selects tab-delimited text.
        /// </summary>
        private void btnRunCSV_Click(object sender, EventArgs e)
        {
            switch (frmType)
            {
                case 4:	// Lista de vehículos
                    runOperation(1);
                    break;
               
                case 7:	// Lista de vehículos offline
                    runOperation(1);
                    break;
            }

        }
        /// <summary>
        /// Same route as the CSV button with format code 3, which makes runOperation build an
        /// iTextSharp PDF instead of a text file.
        /// </summary>
        private void btnRunPDF_Click(object sender, EventArgs e)
        {
            switch (frmType)
            {
                case 4:	// Lista de vehículos
                    runOperation(3);
                    break;

                case 7:	// Lista de vehículos offline
                    runOperation(3);
                    break;
            }
        }
        /// <summary>
        /// Only raises the flags; the running loop notices at its next check after
        /// Application.DoEvents, closes its outputs and puts the two flags back to false itself.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            myParent.stop = true;
            myDb.stop = true;
        }

        /// <summary>
        /// Sets up the form from the parent session: chooses which panels show for the list type
        /// and fleet mode, then loads fleets, or vehicles and groups, into the selectors.
        /// </summary>
        private void frmStdDoc02_Load(object sender, EventArgs e)
        {
            // Puntero al formulario madre
            myParent = (frmMain)MdiParent;
            // Instancio la base de datos del formulario
            myDb = new dbPlus(myParent.mainDb.dbName);

            // Tag must hold a boxed int; any other type makes this unboxing cast throw. The same
            // number selects the title and, later, the headers and row writers.
            frmType = (int)Tag;
            Text = myParent.getFormTitle(frmType);
            // The offline list has no group filter; its extra input is the minute threshold.
            if (frmType == 7)	// Lista de vehículos offline
            {
                label4.Visible = false;
                cmbGroup.Visible = false;
                // The configured value must fall inside the control's 0–99999 range, since
                // assigning a value outside Minimum–Maximum throws ArgumentOutOfRangeException.
                minOff.Value = myParent.myCfg.minOffline;

                if (myParent.mainDb.wService.matchUserProfile(userProfiles.ACCOUNT_ADMIN).boolValue ||
                    myParent.mainDb.wService.matchUserProfile(userProfiles.ACCOUNT_MONITOR).boolValue ||
                    myParent.mainDb.wService.matchUserProfile(userProfiles.DEVELOPER_ADMIN).boolValue ||
                    myParent.mainDb.wService.matchUserProfile(userProfiles.SUPER_ADMIN).boolValue)
                {
                    // A match on any one profile is enough; the flag is never cleared while the
                    // form is open.
                    privUser = true;
                }
            }
            else
            {
                // Every other list type hides the minute threshold; the group filter shows only
                // outside multi-fleet mode.
                time_panel.Visible = false;
                label4.Visible = !myParent.multiFleetMode;
                cmbGroup.Visible = !myParent.multiFleetMode;
            }

            // Multi-fleet mode needs the wider form to fit the split and fleet-selection boxes to
            // the right of the buttons.
            Width = myParent.multiFleetMode ? 570 : 275;
            gboxFileSplit.Visible = myParent.multiFleetMode;
            // The split box takes the slot of the Access button, which is hidden just below, and
            // the fleet box sits 4 pixels to the right of it.
            gboxFileSplit.Left = btnRunAccess.Left;
            gboxSelectFleet.Visible = myParent.multiFleetMode;
            gboxSelectFleet.Left = gboxFileSplit.Right+4;
            btnRunAccess.Visible = false;
            // Cancel starts at the CSV button's left edge and is wide enough that, while
            // setWorkingState shows it, it lies over the row of run buttons.
            btnCancel.Left =  btnRunCSV.Left;
            // Pasándole las credenciales de conexión a la base de datos secundaria
            myDb.setLogin(myParent.mainDb.wsUser, myParent.mainDb.wsPass, myParent.mainDb.wsUrl);
            // Inicializo la lista de móviles
            suFleet[] myFleetList = null;

            // Stays null in multi-fleet mode or when getGroups fails, which leads to the disabled,
            // empty combo below.
            suGroup[] groupList = null;
            // The login above runs before any of these fetches.
            if (myParent.multiFleetMode)
    		{
                // Obtengo  la flota
                myFleetList = myDb.getFleets();
            }
            else
            {
                // Obtengo la lista de móviles
                try
                {
                    // On failure the message is shown and MobileList stays as it was (null on
                    // first load), so the exports then count zero vehicles.
                    MobileList = myDb.getMobiles();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
                // Obtengo la lista de grupos
                try
                {
                    groupList = myDb.getGroups();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
                
                // Verifico si la lista es valida para mostrarla en el combo
                if (groupList != null && groupList.Count() > 0)
                {
                    // Clearing first keeps a repeated load from duplicating entries.
                    cmbGroup.Items.Clear();
                    cmbGroup.Items.Add("< todos los móviles >");
                    // Selecting index 0 raises SelectedIndexChanged, whose handler reloads all
                    // vehicles with getMobiles() before the groups are even added.
                    cmbGroup.SelectedIndex = 0;
                    
                    // Groups start at index 1, matching the handler's rule that any index above 0
                    // is an suGroup.
                    cmbGroup.Items.AddRange(groupList);
                    cmbGroup.Enabled = true;
                }
                else
                {
                    // With no groups the combo is left empty and disabled; setWorkingState keeps
                    // it disabled afterwards because it has no items.
                    cmbGroup.Items.Clear();
                    cmbGroup.Enabled = false;
                }
            }
    			
            // Verifico si la lista es valida para mostrarla en la lista de móviles
            if (myParent.multiFleetMode && myFleetList != null && myFleetList.Count() > 0)
            {
                // Only fleets are listed here; this branch runs only in multi-fleet mode with at
                // least one fleet returned.
                chklistMovilesOrFleets.Items.Clear();
                if (myParent.multiFleetMode)
        		{
                    
                    chklistMovilesOrFleets.Items.AddRange(myFleetList);
        		}
    			else
                {
                    chklistMovilesOrFleets.Items.AddRange(MobileList);
                }
                // chkboxTodos is enabled together with the list, since it only acts on the list's
                // items.
                chklistMovilesOrFleets.Enabled = true;
                chkboxTodos.Enabled = true;
            }
            else
            {
                // Single-fleet mode always lands here, leaving the list empty; runOperation reads
                // its checked items only in multi-fleet mode.
                chklistMovilesOrFleets.Items.Clear();
                chklistMovilesOrFleets.Enabled = false;
                chkboxTodos.Enabled = false;
            }
        }
        #endregion
        #region Main_Operation_Methods
        //----------------
        // Guardar Móviles
        /* ********
         * Archivo CSV
         * */
        private int runMySaveMobilesCSV(string fleetId, ref StreamWriter writer)
        {
		    // Writes one tab-delimited line per vehicle and returns the number of vehicles
		    // fetched, which execute_action adds to regCount. Vehicles come from fleetId in
		    // multi-fleet mode or from MobileList otherwise. It returns 0 whenever the stop flag
		    // is seen. Columns follow runOperation's frmType 4 header: id, description, fleet id
		    // and name (multi-fleet only), plate, device, device version, IMEI, phone, driver id
		    // and active flag.
		    int mobileCount = 0;
            string del = "\t";
            // Lets a pending Cancel click run before the remote fetch starts.
            Application.DoEvents();
            if (myParent.stop)
            {
                return 0;
            }

            suMobile[] mbList = null;
            List<suDriver> drvrList = new List<suDriver>();
            try {
    			
    			if (myParent.multiFleetMode)
    			{
    				// Each selected fleet is fetched on its own, so a multi-fleet export makes one
    				// service call per fleet.
    				mbList = myDb.wService.GetMobiles2(fleetId);	
    			}else
    			{
    				mbList = MobileList;
    			}
            }
            catch (Exception exc)
            {
                // An exception with an empty message is not shown or logged; either way mbList
                // stays null and the method goes on to count zero vehicles.
                if (exc.Message != "")
                {
                    MessageBox.Show("Error al obtener los móviles.\r\n" + exc.Message);
                    logAdd("Error al obtener los móviles.\r\n");
                }
                Application.DoEvents();
                if (myParent.stop)
                {
                    return 0;
                }
            }
            
            drvrList.AddRange(myDb.wService.GetDriversList(fleetId));
            
            // This is the length of the fetched list, not the number of lines written; a failed
            // row does not reduce it.
            mobileCount = (mbList != null?mbList.Length:0);
            if (myParent.multiFleetMode)
    		{
    			// The fleet name is looked up from the id, so a log line appears per fleet, e.g.
    			// Móviles en "Norte": 12.
    			logAdd(string.Format("Móviles en \"{1}\": {0}.\r\n", mobileCount, myDb.getFleet_name(fleetId)));
    		}
            
            //----------- Recorriendo los vehículos
    		// ----------- Para guardar en archivo CSV (lo primero)
            for (int i = 0; i < (mbList != null?mbList.Length:0); i++)
            {
                // Polled once per vehicle so that a Cancel click stops the export between rows.
                Application.DoEvents();
                if (myParent.stop)
                {
                    return 0;
                }

                try
                {
                    string str = "";
                    
                    // Text fields go through the parent's csv_filter; the numeric driver id is
                    // converted directly.
                    str += myParent.csv_filter(mbList[i].mId) + del + myParent.csv_filter(mbList[i].mDescription) + del;
    				
    				if (myParent.multiFleetMode)
    				{
				    // The fleet name is looked up per vehicle from that vehicle's own mIdFleet
				    // rather than from fleetId.
				    str += mbList[i].mIdFleet.ToString() + del + myParent.csv_filter(myDb.getFleet_name(mbList[i].mIdFleet.ToString())) + del;
    				}
				    
				    str +=   myParent.csv_filter(mbList[i].mPlaca) + del +
                        myParent.csv_filter(mbList[i].mDevice) + del + myParent.csv_filter(mbList[i].mDevice_version) + del + myParent.csv_filter(mbList[i].mImei) + del +
                        myParent.csv_filter(mbList[i].mPhoneNumber) + del + mbList[i].mDriverId.ToString() + del + 
                        myParent.csv_filter(mbList[i].mActivo);

                    writer.WriteLine(str);

                }
                catch
                {
                    // A failure while building or writing a row raises the shared stop flag: the
                    // next iteration returns 0, and execute_action then logs "Cancelado." and
                    // closes the outputs, so a write error ends the export the way Cancel does.
                    myParent.stop = true;
                }
            }
			
			return mobileCount;
        }
	    /* ********
         * Archivo PDF
        * */
        private int runMySaveMobilesPDF(string fleetId, ref Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            // PDF counterpart of runMySaveMobilesCSV with the same fetch, logging, stop checks and
            // return value. Each vehicle becomes its own one-row PdfPTable at full page width with
            // the caller's widths, so its columns line up under the header table runOperation
            // added with the same array. HeaderSizes must have one entry per cell added here, 9 or
            // 11 with the fleet columns, or the cells would fall into the wrong columns.
            int mobileCount = 0;
            Application.DoEvents();
            if (myParent.stop)
            {
                return 0;
            }

            suMobile[] mbList = null;

            List<suDriver> drvrList = new List<suDriver>();
            try
            {
                if (myParent.multiFleetMode)
                {
                    // The same per-fleet service call as the CSV writer; single-fleet mode reuses
                    // MobileList.
                    mbList = myDb.wService.GetMobiles2(fleetId); // Optiene los moviles de la flota especifica
                }
                else
                {
                    mbList = MobileList;
                }
            }
            catch (Exception exc)
            {
                if (exc.Message != "")
                {
                    MessageBox.Show("Error al obtener los móviles.\r\n" + exc.Message);
                    logAdd("Error al obtener los móviles.\r\n");
                }
                Application.DoEvents();
                if (myParent.stop)
                {
                    return 0;
                }
            }

            drvrList.AddRange(myDb.wService.GetDriversList(fleetId));

            mobileCount = (mbList != null ? mbList.Length : 0);
            if (myParent.multiFleetMode)
            {
                logAdd(string.Format("Móviles en \"{1}\": {0}.\r\n", mobileCount, myDb.getFleet_name(fleetId)));
            }

            //----------- Recorriendo los vehículos
            for (int i = 0; i < (mbList != null ? mbList.Length : 0); i++)
            {
                Application.DoEvents();
                if (myParent.stop)
                {
                    return 0;
                }

                try
                {
                    // The font is rebuilt per row with only the size set; fontSize comes from
                    // runOperation, which chose it together with the widths.
                    Font myFont = new Font();
                    myFont.Size = fontSize;
                    // A separate table per vehicle lets each row be added to the document as soon
                    // as it is built.
                    PdfPTable table = new PdfPTable(HeaderSizes);
                    table.WidthPercentage = 100;

                    table.AddCell(new Phrase(Convert.ToString(mbList[i].mId), myFont));
                    table.AddCell(new Phrase(Convert.ToString(mbList[i].mDescription), myFont));

                    if (myParent.multiFleetMode)
                    {
                        table.AddCell(new Phrase(mbList[i].mIdFleet.ToString(), myFont));
                        table.AddCell(new Phrase(myDb.getFleet_name(mbList[i].mIdFleet.ToString()), myFont));
                    }
                        table.AddCell(new Phrase(Convert.ToString(mbList[i].mPlaca), myFont));
                        table.AddCell(new Phrase(Convert.ToString(mbList[i].mDevice), myFont));
                        table.AddCell(new Phrase(Convert.ToString(mbList[i].mDevice_version), myFont));
                        table.AddCell(new Phrase(Convert.ToString(mbList[i].mImei), myFont));
                        table.AddCell(new Phrase(Convert.ToString(mbList[i].mPhoneNumber), myFont));
                        table.AddCell(new Phrase(mbList[i].mDriverId.ToString(), myFont));

                        table.AddCell(new Phrase(Convert.ToString(mbList[i].mActivo), myFont));

                        // Added straight to the open document, so the rows appear in fetch order
                        // after the header and after any earlier fleet's rows.
                        PDFdoc.Add(table);
                }
                catch
                {
                    // As in the CSV writer, a row failure becomes a stop, which the next iteration
                    // and execute_action treat as a cancel.
                    myParent.stop = true;
                }
            }

            return mobileCount;
        }
        //----------------
        // Guardar Móviles offline
        /* ********
         * Archivo CSV
         * */
        private int runMyOfflineMobilesCSV(string fleetId, ref StreamWriter writer)
        {
		    // Writes the offline vehicles of fleetId as tab-delimited lines matching
		    // runOperation's frmType 7 header and returns how many were fetched. Before fetching,
		    // it saves the minute threshold, and it fills in each row's driver name from the
		    // fleet's driver list. It returns 0 if the stop flag is set before the fetch.
		    int mobileCount = 0;
            string del = "\t";

            // Asignándole a la propiedad el valor del componente de tiempo
            try {
                // Saves the current threshold into configuration before querying; any failure is
                // ignored so the export still runs.
                myParent.myCfg.setMinOffline(myParent.myCfg.cat_OfflineMobiles, (int)minOff.Value);
            } catch {
            }

            Application.DoEvents();
            if (myParent.stop)
            {
                return 0;
            }

            suMobile[] offMbls = null;
            List<suDriver> drvrList = new List<suDriver>();

            // The threshold goes as the decimal's text, e.g. a value of 60 is sent as "60".
            offMbls = myDb.wService.GetOfflineMobiles(fleetId, minOff.Value.ToString());
            
            // Drivers of the same fleet, searched below by id to fill the driver-name column.
            drvrList.AddRange(myDb.wService.GetDriversList(fleetId));

            mobileCount = (offMbls != null ? offMbls.Length : 0);
		    if (myParent.multiFleetMode)
			{
			    // Multi-fleet mode logs per fleet by name; single-fleet mode logs one total line.
			    logAdd(string.Format("Móviles sin conexión en \"{1}\": {0}.\r\n", mobileCount, myDb.getFleet_name(fleetId)));
            }
            else
    		{
                logAdd(string.Format("Total móviles sin conexión: {0}.\r\n", (offMbls != null ? offMbls.Length.ToString() : "0")));
            }
            //----------- Recorriendo los vehículos
            for (int i = 0; i < (offMbls != null ? offMbls.Length : 0); i++)
            {
                // Reset per vehicle so a missing driver gives an empty cell rather than the
                // previous vehicle's name.
                String drName = "";
                try
                {
                    // Takes the first driver whose dr_Id equals the vehicle's mDriverId; no match,
                    // or a match with an empty name, leaves drName empty.
                    suDriver foundDriver = drvrList.Find(delegate(suDriver fDrv) { return fDrv.dr_Id == offMbls[i].mDriverId; });
                    if (foundDriver != null && !string.IsNullOrEmpty(foundDriver.dr_name))
                    {
                        drName = foundDriver.dr_name;
                    }

                    string str = "";
				
				    // Fields here go through access_escape, not the csv_filter used by the
				    // vehicle-list writer.
				    str = myParent.access_escape(offMbls[i].mId) + del + myParent.access_escape(offMbls[i].mDescription) + del;
				
				    if (myParent.multiFleetMode)
				    {
    				    str += offMbls[i].mIdFleet.ToString() + del + myParent.access_escape(myDb.getFleet_name(offMbls[i].mIdFleet.ToString()))   +del;
				    }
                    str += myParent.access_escape(offMbls[i].mPlaca) + del + myParent.access_escape(offMbls[i].mDevice) + del + myParent.access_escape(offMbls[i].mDevice_version) + del + myParent.access_escape(offMbls[i].mImei) + del +
                        myParent.access_escape(offMbls[i].mPhoneNumber) + del + offMbls[i].mDriverId.ToString() + del + myParent.access_escape(drName) + del +
                        offMbls[i].mProfile.ToString() + del + myParent.access_escape((myParent.myCfg.mobileProfiles.Length > offMbls[i].mProfile ? myParent.myCfg.mobileProfiles[offMbls[i].mProfile] : "")) + del +
                        myParent.access_escape(offMbls[i].mActivo) + del + myParent.access_escape(offMbls[i].mContactName) + del + myParent.access_escape(offMbls[i].mContactNit) + del + myParent.access_escape(offMbls[i].mContactAddress) + del +
                        myParent.access_escape(offMbls[i].mContactEmail) + del + myParent.access_escape(offMbls[i].mContactPhoneNumber);

                    writer.WriteLine(str);
                }
                catch
                {
                    // A row failure raises the shared stop flag, which ends the whole export as a
                    // cancel.
                    myParent.stop = true;
                }
            }
			
			return mobileCount;
        }
        /* ********
         * Archivo PDF
        * */
        private int runMyOfflineMobilesPDF(string fleetId, ref Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            // PDF counterpart of runMyOfflineMobilesCSV: same threshold save, fetch, driver lookup
            // and return value, with each vehicle added as a one-row table. HeaderSizes must match
            // the cells added per row, 17 or 19 with the fleet columns, as runOperation arranges.
            int mobileCount = 0;
            // Asignándole a la propiedad el valor del componente de tiempo
            try
            {
                // Saved before every fleet's fetch, so in a multi-fleet run the same value is
                // written once per fleet.
                myParent.myCfg.setMinOffline(myParent.myCfg.cat_OfflineMobiles, (int)minOff.Value);
            }
            catch
            {
            }

            Application.DoEvents();
            if (myParent.stop)
            {
                return 0;
            }

            suMobile[] offMbls = null;
            List<suDriver> drvrList = new List<suDriver>();
            // One call per fleet with the threshold as text, like the CSV writer.
            offMbls = myDb.wService.GetOfflineMobiles(fleetId, minOff.Value.ToString());

            drvrList.AddRange(myDb.wService.GetDriversList(fleetId));

            mobileCount = (offMbls != null ? offMbls.Length : 0);
            if (myParent.multiFleetMode)
            {
                logAdd(string.Format("Móviles sin conexión en \"{1}\": {0}.\r\n", mobileCount, myDb.getFleet_name(fleetId)));
            }
            else
            {
                logAdd(string.Format("Total móviles sin conexión: {0}.\r\n", (offMbls != null ? offMbls.Length.ToString() : "0")));
            }
            //----------- Recorriendo los vehículos
            for (int i = 0; i < (offMbls != null ? offMbls.Length : 0); i++)
            {
                String drName = "";
                try
                {
                    // Same first-match lookup by driver id as the CSV writer; unmatched drivers
                    // give an empty cell.
                    suDriver foundDriver = drvrList.Find(delegate(suDriver fDrv) { return fDrv.dr_Id == offMbls[i].mDriverId; });
                    if (foundDriver != null && !string.IsNullOrEmpty(foundDriver.dr_name))
                    {
                        drName = foundDriver.dr_name;
                    }

                    // Size only; each row gets its own font object at the size runOperation chose.
                    Font myFont = new Font();
                    myFont.Size = fontSize;
                    PdfPTable table = new PdfPTable(HeaderSizes);
                    table.WidthPercentage = 100;

                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mId), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mDescription), myFont));

                    if (myParent.multiFleetMode)
                    {
                        table.AddCell(new Phrase(offMbls[i].mIdFleet.ToString(), myFont));
                        table.AddCell(new Phrase(myDb.getFleet_name(offMbls[i].mIdFleet.ToString()), myFont));
                    }
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mPlaca), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mDevice), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mDevice_version), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mImei), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mPhoneNumber), myFont));
                    table.AddCell(new Phrase(offMbls[i].mDriverId.ToString(), myFont));
                    table.AddCell(new Phrase(drName, myFont));
                    table.AddCell(new Phrase(offMbls[i].mProfile.ToString(), myFont));
                    // Same bounds rule as the CSV writer: an mProfile at or beyond the table
                    // length gives an empty cell.
                    table.AddCell(new Phrase((myParent.myCfg.mobileProfiles.Length > offMbls[i].mProfile ? myParent.myCfg.mobileProfiles[offMbls[i].mProfile] : "").ToString(), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mActivo), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mContactName), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mContactNit), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mContactAddress), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mContactEmail), myFont));
                    table.AddCell(new Phrase(Convert.ToString(offMbls[i].mContactPhoneNumber), myFont));

                    // Appended after the header and any rows of fleets already written to this
                    // document.
                    PDFdoc.Add(table);
                }
                catch
                {
                    // Turns a row failure into a stop, handled by the next iteration and by
                    // execute_action.
                    myParent.stop = true;
                }
            }

            return mobileCount;
        }

        #endregion

        #region Other_Methods
		/// <summary>
		/// The argument means "working": true shows Cancel and locks the inputs and the parent's
		/// menus, false restores them. Each export calls it with true once the user has picked a
		/// file, and every exit path (finish, cancel or error) calls it with false, directly or
		/// through execute_action.
		/// </summary>
		private void setWorkingState(bool enabled)
        {
            btnCancel.Visible = enabled;
            btnRunCSV.Enabled = !enabled;
            btnRunPDF.Enabled = !enabled;
            btnRunAccess.Enabled = !enabled;
            // On restore the combo comes back only if it has items, so it stays disabled when Load
            // found no groups.
            cmbGroup.Enabled = !enabled && cmbGroup.Items.Count > 0;
            // Locking the parent's menu and toolbar keeps other commands from starting while the
            // export loop pumps messages with DoEvents.
            myParent.menuStrip.Enabled = !enabled;
            myParent.toolStrip.Enabled = !enabled;
            time_panel.Enabled = !enabled;
            // Hidden rather than disabled during work, and shown again only in multi-fleet mode.
            gboxFileSplit.Visible =  !enabled && myParent.multiFleetMode;
            gboxSelectFleet.Enabled = !enabled;
            // Repaints at once, because the export runs on the UI thread and the form would
            // otherwise not redraw until the next DoEvents.
            Refresh();
        }

        /// <summary>
        /// Appends to the whole text, moves the caret to the end and scrolls so the newest line is
        /// visible, then repaints immediately because no message loop runs during an export.
        /// </summary>
        private void logAdd(string txt)
        {
            txtLog.Text += txt;
            txtLog.SelectionStart = txtLog.Text.Length;
            txtLog.ScrollToCaret();
            txtLog.Refresh();
        }

        private void logClear()
        {
            // Called once at the start of each export, so each log shows only the current run.
            txtLog.Text = "";
        }
        #endregion

        #region

        /// <summary>
        /// Reloads MobileList from the chosen group, or all vehicles for the placeholder at index
        /// 0; the exports read whatever list was loaded last.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder string; any higher index holds an suGroup.
            if (cmbGroup.SelectedIndex > 0)
            {
                suGroup myNewGroup = (suGroup)cmbGroup.Items[cmbGroup.SelectedIndex];
                // Obtengo la lista de móviles asociados al grupo seleccionado
                try
                {
                    // On failure the message is shown and MobileList keeps the previous
                    // selection's vehicles.
                    MobileList = myDb.getMobiles(myNewGroup.gId);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
            else
            {
                // Obtengo la lista de móviles en general
                try
                {
                    // Also reached from Load when SelectedIndex is first set to 0.
                    MobileList = myDb.getMobiles();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }

        }
        #endregion

        #region AVL+

        /// <summary>
        /// Runs a CSV (1) or PDF (3) export for list type 4 or 7. After the save dialog it writes a
        /// header per output file and then calls execute_action for the rows. In multi-fleet mode
        /// the checked fleets go either into one file or into one file per fleet named with a
        /// suffix. Cancellation, a declined overwrite or a row error ends the run early with the
        /// outputs closed and the stop flags reset.
        /// </summary>
        private void runOperation(int fileFormat)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            // Only multi-fleet mode can change this to byFleet.
            FILE_SPLITTING fileSplit = FILE_SPLITTING.noSplit;
            string File_Name = "";

            // The base name is suggested in the dialog and reused, with suffixes, for per-fleet
            // files.
            switch (frmType) 
            {
                case 7:	// Lista de vehículos offline
                    File_Name = "Lista_de_moviles_sin_conexion";
                    break;
                case 4:	// Lista de vehículos
                    File_Name = "Informacion_de_moviles";
                    break;
                default:
                    File_Name = "avl_plus";
                    break;
            }

            // Only codes 1 and 3 reach here from the buttons; each sets the filter and the
            // extension used in the suggested name.
            switch (fileFormat)
            {
                case 1:
                    saveFile.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
                    saveFile.DefaultExt = "csv";
                    break;
                case 3:
                    saveFile.Filter = "PDF (*.pdf)|*.pdf|Todos los archivos (*.*)|*.*";
                    saveFile.DefaultExt = "pdf";
                    break;
            }

            // For example, list type 4 as CSV suggests "Informacion_de_moviles.csv".
            saveFile.FileName = String.Format("{0}.{1}",File_Name,saveFile.DefaultExt);
            saveFile.RestoreDirectory = true;
            saveFile.AddExtension = true;
            // Asegurándome que se escoja un archivo
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                // From here File_Name is the full chosen path; per-fleet names are derived from
                // it.
                File_Name = saveFile.FileName;
                // The chosen file is deleted first because the FileStream below uses OpenOrCreate,
                // which does not truncate, so a shorter new file would keep the old file's
                // trailing bytes.
                if (File.Exists(saveFile.FileName))
                {
                    try
                    {
                        File.Delete(saveFile.FileName);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show("Error al sobrescribir el archivo.\r\n" + exc.Message);
                        logAdd("Error al sobrescribir el archivo.\r\n");
                        logAdd("Listo (Cancelado por error).\r\n");
                        return;
                    }
                }
                // Locking the form comes after the delete, so a delete failure returns with the
                // form still usable.
                setWorkingState(true);
                logClear();

                String strDelimit = "\t";
                suFleet[] accFleets = null;

                if (myParent.multiFleetMode)
    			{
                    // Fleets are copied in the order they appear in the checklist, which sets both
                    // the file order and the row order.
                    accFleets = new suFleet[chklistMovilesOrFleets.CheckedItems.Count];
                    for (int i = 0; i < accFleets.Length; i++)
                    {
                        accFleets[i] = (suFleet)chklistMovilesOrFleets.CheckedItems[i];
                    }

                    logAdd(string.Format("Total flotas: {0}.\r\n", (accFleets != null ? accFleets.Length.ToString() : "0")));
			    }
                else
                {
                    logAdd(string.Format("Total móviles: {0}.\r\n", (MobileList != null ? MobileList.Length.ToString() : "0")));
                }
                /*
                 Suponer que tres archivos seran guardados siendo el nombre        "avl_plus.csv"
                    por flota:                                                      ejem usuario selecciono 3 flotas
                    - avl_plus_FLOTA_A.csv                                          Se genera 3 archivos
                    - avl_plus_FLOTA_C.csv
                    - avl_plus_PRUEBAS.csv

                    sin dividir:
                    - avl_plus.csv                                                  Se genera 1 archivo
                */

                StreamWriter writer = null;
                // These are reassigned on every pass of the loop below, one set per output file.
                FileStream fs = null;
                PdfWriter PDFWriter = null;
                Document PDFdoc = null;
                PdfPTable header = null;
                // fleetPos is the fleet whose file is being written in byFleet mode; regCount adds
                // up vehicles across all files and fleets.
                bool goAhead = true;
    			int fleetPos = 0;
                int regCount = 0;
                string fileN = "";

                // Para un solo archivo
                if (myParent.multiFleetMode)
                {
                    // byFleet needs at least one checked fleet; with none the run falls back to
                    // one file that holds only the header.
                    if (rbSplitByFleet.Checked && accFleets.Length > 0)
                        fileSplit = FILE_SPLITTING.byFleet;
                    else
                        fileSplit = FILE_SPLITTING.noSplit;
                }

    			// One pass per output file: a single pass for noSplit, one per checked fleet for
    			// byFleet.
    			while(goAhead)
    			{
                    
                    string afile = "";
                    // The suffix is "_" plus the fleet name with the characters Windows forbids in
                    // file names removed.
                    if (fileSplit == FILE_SPLITTING.byFleet && myParent.multiFleetMode) afile = String.Format("_{0}",filterToFileName(accFleets[fleetPos].f_name));

                    // Inserting four characters before the end assumes a four-character extension
                    // such as ".csv" or ".pdf": "C:\out\avl_plus.csv" with fleet "Norte/Sur"
                    // becomes "C:\out\avl_plus_NorteSur.csv".
                    fileN = File_Name.Insert(File_Name.Length - 4, afile);
                    // Suponga que el nombre de los archivos no son iguales en ese caso
                    // el condicional no funcionara y posiblemente un error durante la ejecución
                    if (File.Exists(fileN))
                    {
                        // Only files of later passes can still exist here, since the chosen path
                        // itself was already deleted.
                        bool sob = false;
                        if (chkRewrite.Checked)
                        {
                            sob = true;
                        }
                        else
                        {
                            // Asked once per existing file unless the overwrite box is checked.
                            DialogResult dr = MessageBox.Show(String.Format("El archivo \"{0}\" ya existe. \r\n¿Desea sobrescribirlo?", fileN), "El archivo ya existe", MessageBoxButtons.YesNo);
                            if (dr == DialogResult.Yes) // Verificando si el usuario ha confirmado guarda los datos en disco
                                sob = true;
                        }

                        try
                        {
                            if (sob)
                            {
                                File.Delete(fileN);
                            } else { 
                                // Declining sets the stop flag so the check below cancels the
                                // whole run, including fleets whose files have not been written
                                // yet.
                                myParent.stop = true;
                            }
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show("Error al sobrescribir el archivo.\r\n" + exc.Message);
                            logAdd("Error al sobrescribir el archivo.\r\n");
                            logAdd("Listo (Cancelado por error).\r\n");
                            setWorkingState(false);
                            return;
                        }

                        // Also picks up a Cancel click made during the prompt.
                        Application.DoEvents();
                        if (myParent.stop)
                        {
                            logAdd("Cancelado.\r\n");
                            setWorkingState(false);
                            myParent.stop = false;
                            myDb.stop = false;
                            return;
                        }
                    }
                    // Each pass opens its own stream; it is disposed at the end of the same pass.
                    fs = new FileStream(fileN, FileMode.OpenOrCreate, FileAccess.Write);

                    string st = "";
                    
                    float[] cell_width = null;
                    // Defaults for text output; the PDF branch replaces both the size and the
                    // width array with ones sized to its column count.
                    float m_FontSize = 5.0f;
                    switch (fileFormat)
                    {
                        case 1: // Guardando en formato de texto con delimitador Excel
                            // Encoding.Unicode writes UTF-16 with a byte-order mark.
                            writer = new StreamWriter(fs, Encoding.Unicode);
                            switch (frmType)
                            {

                                case 7:	// Lista de vehículos offline
                                    // The column list must stay in step with
                                    // runMyOfflineMobilesCSV's row layout, including the fleet
                                    // columns that appear only in multi-fleet mode.
                                    st = "mId" + strDelimit + "mDescription" + strDelimit;

                                    if (myParent.multiFleetMode)
                                    {
                                        st += "mIdFleet" + strDelimit + "mFleetName" + strDelimit;
                                    }

                                    st +=   "mPlaca" + strDelimit + "mDevice" + strDelimit + "mDevice_version" + strDelimit + "mImei" + strDelimit +
                                        "mPhoneNumber" + strDelimit + "mDriverId" + strDelimit + "mDriverName" + strDelimit + "mProfile" + strDelimit +
                                        "mProfileDescr" + strDelimit + "mActivo" + strDelimit + "mContactName" + strDelimit + "mContactNit" + strDelimit +
                                        "mContactAddress" + strDelimit + "mContactEmail" + strDelimit + "mContactPhoneNumber";
                                    break;

                                case 4:	// Lista de vehículos
                                    st = "mId" + strDelimit;

                                    // With fleetNORRITEC two headers are relabelled ("Nombre",
                                    // "Cliente"); the rows still carry mDescription and mPlaca in
                                    // those positions.
                                    if (!myParent.myCfg.fleetNORRITEC)
                                    {
                                        st += "mDescription" + strDelimit;
                                    }
                                    else
                                    {
                                        st += "Nombre" + strDelimit;
                                    }

                                    if (myParent.multiFleetMode)
                                    {
                                        st += "mIdFleet" + strDelimit + "mFleetName" + strDelimit;
                                    }

                                    if (!myParent.myCfg.fleetNORRITEC)
                                    {
                                        st += "mPlaca" + strDelimit;
                                    }
                                    else
                                    {
                                        st += "Cliente" + strDelimit;
                                    }
                                                             
                                    st += "mDevice" + strDelimit + "mDevice_version" + strDelimit + "mImei" + strDelimit +
                                        "mPhoneNumber" + strDelimit + "mDriverId" + strDelimit + "mActivo";
                                    break;

                            }
                            writer.WriteLine(st);
                            break;
                        case 3: // Guardando en formato PDF
                            // A4 in landscape with 10-point margins; the writer binds the document
                            // to this pass's file stream.
                            PDFdoc = new Document(PageSize.A4.Rotate(), 10f, 10f, 10f, 10f);
                            PDFWriter = PdfWriter.GetInstance(PDFdoc, fs);
                            PDFdoc.Open(); 

                            // The font size set here is replaced in each frmType branch before any
                            // header cell is made.
                            Font myFont = new Font();
                            myFont.Size = m_FontSize;

                            switch (frmType)
                            {
                                case 7:	// Lista de vehículos offline
                                    if (myParent.multiFleetMode)
                                    {
                                        // The multi-fleet offline layout has 19 columns, so it
                                        // uses the smallest font; the 19 widths match the 19
                                        // header cells and the 19 cells per row.
                                        m_FontSize = 4.5f;
                                        myFont.Size = m_FontSize;
                                        cell_width = new float[] { 0.5f,    0.7f,  0.5f,         1.3f,      0.9f,       0.9f,       0.9f,      1f,          0.9f,        0.5f,        1.5f,  0.5f,    0.7f,      0.5f,        1.3f,      0.9f,          1.1f,      1.3f,      1.1f };
                                    }
                                    else
                                    {
                                        // Without fleet columns the offline layout has 17 widths
                                        // for 17 cells.
                                        m_FontSize = 5.0f;
                                        myFont.Size = m_FontSize;
                                        cell_width = new float[] { 0.5f,         0.9f,         1.1f,         0.7f,        0.9f,        0.9f,        0.7f,       0.5f,      1.5f,         0.5f,        0.7f,     0.5f,      1.3f,            0.9f,        1.1f,         1.3f,            1.1f};
                                    }
		                            // The gray default applies to the cells added next, which is
		                            // what makes the header row shaded.
		                            header = new PdfPTable(cell_width);
		                            header.WidthPercentage = 100;
		                            header.DefaultCell.BackgroundColor = BaseColor.LightGray;

                                    header.AddCell(new Phrase("mId", myFont));
                                    header.AddCell(new Phrase("mDescription", myFont));

                                    if (myParent.multiFleetMode)
		                            {
				                        header.AddCell(new Phrase("mIdFleet", myFont));
				                        header.AddCell(new Phrase("mFleetName", myFont));
		                            }
                                    header.AddCell(new Phrase("mPlaca", myFont));
                                    header.AddCell(new Phrase("mDevice", myFont));
                                    header.AddCell(new Phrase("mDevice_version", myFont));

                                    header.AddCell(new Phrase("mImei", myFont));
                                    header.AddCell(new Phrase("mPhoneNumber", myFont));
                                    header.AddCell(new Phrase("mDriverId", myFont));
                                    header.AddCell(new Phrase("mDriverName", myFont));
                                    header.AddCell(new Phrase("mProfile", myFont));
                                    header.AddCell(new Phrase("mProfileDescr", myFont));
                                    header.AddCell(new Phrase("mActivo", myFont));
                                    header.AddCell(new Phrase("mContactName", myFont));
                                    header.AddCell(new Phrase("mContactNit", myFont));
                                    header.AddCell(new Phrase("mContactAddress", myFont));
                                    header.AddCell(new Phrase("mContactEmail", myFont));
                                    header.AddCell(new Phrase("mContactPhoneNumber", myFont));
                                    break;
                                case 4:	// Lista de vehículos
                                    if (myParent.multiFleetMode)
                                    {
                                        m_FontSize = 5.0f;
                                        myFont.Size = m_FontSize;
                                        // Vehicle list with fleet columns: 11 widths for 11 cells.
                                        cell_width = new float[] { 0.5f,    1.9f,       0.5f,       1.6f,           1.7f,       1.1f,      0.7f,     1.1f,      1.1f,    0.5f,     0.5f    };
                                    }
                                    else
                                    {
                                        m_FontSize = 8.0f;
                                        myFont.Size = m_FontSize;
                                        // Without fleet columns there are 9 cells per row, few
                                        // enough for a larger 8-point font.
                                        cell_width = new float[] { 0.5f,    1.9f,       1.7f,          1.1f,            0.7f,       1.1f,        1.1f,       0.5f,        0.5f  };
                                    }

                                    header = new PdfPTable(cell_width);
		                            header.WidthPercentage = 100;
		                            header.DefaultCell.BackgroundColor = BaseColor.LightGray;

                                    header.AddCell(new Phrase("mId", myFont));
                                    if (!myParent.myCfg.fleetNORRITEC)
                                    {
                                        header.AddCell(new Phrase("mDescription", myFont));
                                    }
                                    else
                                    {
                                        header.AddCell(new Phrase("Nombre", myFont));
                                    }

                                    if (myParent.multiFleetMode)
		                            {
				                        header.AddCell(new Phrase("mIdFleet", myFont));
    				                header.AddCell(new Phrase("mFleetName", myFont));
		                            }

                                    if (!myParent.myCfg.fleetNORRITEC)
                                    {
                                        header.AddCell(new Phrase("mPlaca", myFont));
                                    }
                                    else
                                    {
                                        header.AddCell(new Phrase("Cliente", myFont));
                                    }

                                    header.AddCell(new Phrase("mDevice", myFont));
		                            header.AddCell(new Phrase("mDevice_version", myFont));

		                            header.AddCell(new Phrase("mImei", myFont));
                                    header.AddCell(new Phrase("mPhoneNumber", myFont));
                                    header.AddCell(new Phrase("mDriverId", myFont));
                                    header.AddCell(new Phrase("mActivo", myFont));
                                    break;
                            }

                            // Cleared after the header cells were added, so only the header shows
                            // the gray background.
                            header.DefaultCell.BackgroundColor = null;
                            PDFdoc.Add(header);
                            break;
                    }

                    // Single-fleet mode makes one call with no fleet, so execute_action falls back
                    // to the parent's working fleet.
                    if (!myParent.multiFleetMode)
                    {
                        execute_action(ref writer,PDFWriter,ref PDFdoc,fs,fileFormat,ref regCount, null, cell_width, m_FontSize);
                    }
                    else
                    {
                        // In byFleet mode the range is just fleetPos; in noSplit mode every
                        // checked fleet is appended to the same file. The loop also ends as soon
                        // as the stop flag is raised.
                        for (int i = (fileSplit == FILE_SPLITTING.byFleet?fleetPos:0); i < (fileSplit == FILE_SPLITTING.byFleet? fleetPos+1 : accFleets.Length) && !myParent.stop; i++)
                        {
                            execute_action(ref writer, PDFWriter, ref PDFdoc, fs, fileFormat, ref regCount, accFleets[i], cell_width, m_FontSize);
                        }
                    }

                    // Closing happens at the end of every pass, before the next file is opened.
                    if (writer != null)
                        writer.Close();
                    
                    if (PDFdoc!=null)
                        PDFdoc.Close();

                    // Errors from closing the PDF writer are ignored; the stream is still disposed
                    // below.
                    try {
                    if (PDFWriter!=null)
                        PDFWriter.Close();
                    } catch {}
                    

                    if (fs != null)
                        fs.Dispose();

                    // By now execute_action has already logged the cancel and restored the form,
                    // so only the two flags are reset.
                    if (myParent.stop) // Cancelado en execute_action
                    {
                        myParent.stop = false;
                        myDb.stop = false;
                        return;
                    }
					
                    try
                    {
    			        // noSplit ends after one pass. In byFleet mode the increment moves to the
    			        // next fleet: with three fleets, the passes leave fleetPos at 1, 2 and 3,
    			        // and reaching 3 ends the loop after three files.
    			        if (fileSplit == FILE_SPLITTING.noSplit || (fileSplit == FILE_SPLITTING.byFleet && !(++fleetPos<accFleets.Length)))
				        {	// Saliendo del while
					        goAhead = false;
				        }
                    }
                    catch
                    {
                        // Any exception while deciding ends the loop rather than retrying.
                        goAhead = false;
                    }

                }


			    // In multi-fleet mode the total spans every fleet and file, e.g. three fleets of
			    // 4, 0 and 7 vehicles give 11.
			    if (myParent.multiFleetMode)
				{
				logAdd(string.Format("Total registros: {0}.\r\n",regCount));
			    }
                
                logAdd("Listo.\r\n");

				// The offer to open a file is made only when there is a single file; fileN is the
				// path of the file just written.
				if (fileSplit == FILE_SPLITTING.noSplit) // Escenario de preguntar al usuario si desea informar si solo estubo trabando con un archivo
				{
                DialogResult dr = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes) // Si el usuario a selccionado Yes abra un proceso que abra el archivo fisico con el default del programa
                {
                    try
                    {
                        // Process.Start on a file path opens it in the program registered for its
                        // extension.
                        Process.Start(fileN);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(String.Format("No se pudo abrir el archivo.\r\n Error: [{0}]", exc.Message));
                    }
                }
				}
                // Restores the form only on normal completion; the early returns above have
                // already done it or never locked it.
                setWorkingState(false);
            }
        }
		
		/// <summary>
		/// Runs one fleet's rows into the already open output and adds the fetched count to
		/// regCount. It checks the stop flag both before and after the row writer; when the flag is
		/// up, it logs the cancel, closes the writer, document and stream and restores the form,
		/// but leaves the flags for runOperation to reset.
		/// </summary>
		private void execute_action(ref StreamWriter writer,PdfWriter PDFWriter, ref Document Pdfdoc, FileStream stream, int fileFormat, ref int regCount, suFleet accFleet, float[] cell_width, float fontSize)
		{
                Application.DoEvents();
                // A stop raised before this fleet starts means nothing is written for it.
                if (myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    if (writer != null)
                        writer.Close();

                    if (Pdfdoc != null)
                        Pdfdoc.Close();

				   // Errors from closing the PDF writer are ignored so the stream below is still
				   // disposed.
				   try {
		            if (PDFWriter != null)
			            PDFWriter.Close();
				   } catch {}

                    if (stream != null)
                        stream.Dispose();

                    setWorkingState(false);
				}
				else{
					string fleetID = "";
					// A fleet from the checklist gives its id as text; without one the parent's
					// working fleet is used.
					if (accFleet!=null)
					{
					    fleetID = accFleet.FleetId.ToString();
				    } else {
					    fleetID = myParent.workFleet ;
				    }
                    
                    // Format and list type choose one of the four row writers; other combinations
                    // write nothing and add nothing to regCount.
                    switch (fileFormat)
                    {
                        case 1://guardando archivo en fromato texto es columna
                                switch (frmType)
                                {
                                    case 7:	// Lista de vehículos offline
                                        regCount += runMyOfflineMobilesCSV(fleetID, ref writer);
                                        break;
                                    case 4:	// Lista de vehículos
                                        regCount += runMySaveMobilesCSV(fleetID, ref writer);
                                        break;
                                }
                                break;
                        case 3:// guardando en archivo PDF
                            switch (frmType)
                                {
                                    case 7:	// Lista de vehículos offline
                                        regCount += runMyOfflineMobilesPDF(fleetID, ref Pdfdoc, cell_width,fontSize);
                                        break;
                                    case 4:	// Lista de vehículos
                                        regCount += runMySaveMobilesPDF(fleetID, ref Pdfdoc, cell_width, fontSize);
                                        break;
                                }
                                break;
                    }



                    Application.DoEvents();
                    // Catches a Cancel click or a row error raised inside the writer, so the
                    // outputs are closed before runOperation sees the flag.
                    if (myParent.stop)
                    {
                        logAdd("Cancelado.\r\n");
                        if (writer != null)
                            writer.Close();

                        if (Pdfdoc != null)
                            Pdfdoc.Close();
						
						try {
						if ( PDFWriter != null)
							PDFWriter.Close();
						} catch{}

                        if (stream != null)
                            stream.Dispose();

                        setWorkingState(false);
                    }
				}
		}
		
        /// <summary>
        /// Strips the characters Windows forbids in file names ( \ / : * ? " &lt; &gt; | ) and
        /// keeps everything else, so "Norte/Sur: A" becomes "NorteSur A"; a name made only of such
        /// characters leaves just the "_" suffix.
        /// </summary>
        private string filterToFileName(string str) {
            /*
             *    \ / : * " < > |
             */
            str = str.Replace("*","");
            str = str.Replace("|","");
            str = str.Replace("\\","");
            str = str.Replace(":","");
            str = str.Replace("\"","");
            str = str.Replace("<","");
            str = str.Replace(">","");
            str = str.Replace("?","");
            str = str.Replace("/","");
            return str;
        }





        /// <summary>
        /// Checks or unchecks every fleet to match the "all" box. Its updating flag is raised so
        /// the ItemCheck events caused by SetItemChecked are ignored. An Indeterminate state, which
        /// the ItemCheck handler can set, changes no items.
        /// </summary>
        private void chkboxTodos_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while ItemCheck is writing this box's state, so a partial selection is not
            // turned into all or none.
            if (!chkboxTodosUpdating)
            {
                chklistMovilesUpdating = true;

                if (chkboxTodos.CheckState == CheckState.Checked)
                {
                    for (int i = 0; i < chklistMovilesOrFleets.Items.Count; i++)
                    {
                        chklistMovilesOrFleets.SetItemChecked(i, true);
                    }
                }
                else if (chkboxTodos.CheckState == CheckState.Unchecked)
                {
                    for (int i = 0; i < chklistMovilesOrFleets.Items.Count; i++)
                    {
                        chklistMovilesOrFleets.SetItemChecked(i, false);
                    }
                }
                chklistMovilesUpdating = false;
            }
        }

        /// <summary>
        /// Keeps the "all" box in step with the list: all checked, none checked, or Indeterminate
        /// for a partial selection. It ignores the events raised while chkboxTodos is changing
        /// every item.
        /// </summary>
        private void chklistMovilesOrFleets_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!chklistMovilesUpdating)
            {
                chkboxTodosUpdating = true;
                int checkedItemsCount = 0;

                // ItemCheck fires before the item changes, so CheckedItems still holds the old
                // count and the new one is found by adding or subtracting one.
                if (e.NewValue == CheckState.Checked)
                {
                    checkedItemsCount = chklistMovilesOrFleets.CheckedItems.Count + 1;
                }
                else if (e.NewValue == CheckState.Unchecked)
                {
                    checkedItemsCount = chklistMovilesOrFleets.CheckedItems.Count - 1;
                }

                // With 5 fleets and 4 checked, checking the fifth gives 4 + 1 = 5, so the box
                // becomes Checked; unchecking one of 5 gives 4, so it becomes Indeterminate.
                if (checkedItemsCount == chklistMovilesOrFleets.Items.Count)
                    chkboxTodos.CheckState = CheckState.Checked;

                else if (checkedItemsCount == 0)
                    chkboxTodos.CheckState = CheckState.Unchecked;
                else
                    chkboxTodos.CheckState = CheckState.Indeterminate;

                chkboxTodosUpdating = false;
            }

        }

        // ------------------- guardando vehiculos
        //--------------------------------
        // Guardar Móvilesen formto Access
        private void runSaveMobiles(int fileFormat)
        {
            // Exports MobileList in the single-fleet column layout as CSV (1), Access (2) or PDF
            // (3); the buttons here call it only with 2. Unlike runOperation, a failed row does
            // not stop the run: it is logged as "Error." and, for Access, listed in a frmLog
            // window at the end.
            String strDelimit = "\t";

            PdfWriter _PDFWriter = null;
            Document _PDFDoc = null;
            PdfPTable _PDFHeader = null;
            // Nine relative widths for the nine PDF columns added in the header and in each row.
            float[] cell_width = new float[] { 0.5f, 1.9f, 1.7f, 1.1f, 0.7f, 1.1f, 1.1f, 0.5f, 0.5f };
            float m_FontSize = 8.0f;
            Font myFont = new Font();
            myFont.Size = m_FontSize;

            // Para Excel y PDF
            StreamWriter writer = null;
            FileStream fs = null;

            // Para Access
            OleDbConnection dbCon = null;
            OleDbCommand myCommand = null;
            String strError = "";

            // Asignarle un filtro dependiendo del formato de salida
            SaveFileDialog saveFile = new SaveFileDialog();
            switch (fileFormat)
            {
                case 1:
                    saveFile.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
                    saveFile.DefaultExt = "csv";
                    break;
                case 2:
                    saveFile.Filter = "Base de datos de Access (*.mdb)|*.mdb|Todos los archivos (*.*)|*.*";
                    saveFile.DefaultExt = "mdb";
                    break;
                case 3:
                    saveFile.Filter = "PDF (*.pdf)|*.pdf|Todos los archivos (*.*)|*.*";
                    saveFile.DefaultExt = "pdf";
                    break;
            }
            // The chosen format's extension is appended to the suggested name, e.g.
            // "Informacion_de_moviles.mdb".
            saveFile.FileName = "Informacion_de_moviles." + saveFile.DefaultExt;
            saveFile.RestoreDirectory = true;
            saveFile.AddExtension = true;

            // Asegurándome que se escoja un archivo
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                string File_Name = saveFile.FileName;
                // The form is locked before the delete, so the delete-failure path below has to
                // unlock it again.
                setWorkingState(true);
                logClear();

                logAdd("Preparando archivos para la operación.\r\n");
                // The old file must go for Access too: ADOX cannot create a database over an
                // existing file.
                if (File.Exists(saveFile.FileName))
                {
                    try
                    {
                        File.Delete(saveFile.FileName);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show("Error al sobrescribir el archivo.\r\n" + exc.Message);
                        logAdd("Error al sobrescribir el archivo.\r\n");
                        logAdd("Listo (Cancelado por error).\r\n");
                        setWorkingState(false);
                        return;
                    }
                }

                // Access output is created by ADOX and opened through OleDb, so a stream is opened
                // only for text and PDF.
                if (fileFormat != 2)
                    fs = new FileStream(saveFile.FileName, FileMode.OpenOrCreate, FileAccess.Write);
                try
                {
                    switch (fileFormat)
                    {
                        case 1: // Guardando en formato de texto con delimitador Excel
                            writer = new StreamWriter(fs, Encoding.Unicode);
                            writer.WriteLine("mId" + strDelimit + "mDescription" + strDelimit + "mPlaca" + strDelimit +
                                "mDevice" + strDelimit + "mDevice_version" + strDelimit + "mImei" + strDelimit +
                                "mPhoneNumber" + strDelimit + "mDriverId" + strDelimit + "mActivo");
                            break;

                        case 2: // Guardando en formato Access
                            // Creando un nuevo archivo Access
                            logAdd("Creando base de datos.\r\n");
                            // ADOX creates an empty Jet 4.0 database; engine type 5 selects the
                            // Jet 4 file format.
                            ADOX.Catalog cat = new ADOX.Catalog();
                            cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + saveFile.FileName + ";Jet OLEDB:Engine Type=5");

                            ADODB.Connection connCreate = cat.ActiveConnection as ADODB.Connection;
                            if (connCreate != null)
                            {
                                // The catalog's own connection is closed and released so the OleDb
                                // connection below opens the new file on its own.
                                connCreate.Close();
                            }
                            cat.ActiveConnection = null;
                            cat = null;

                            // Abro la conexión sql
                            String connString = "Provider = Microsoft.Jet.OLEDB.4.0;" + "Data Source = " + saveFile.FileName + ";";
                            dbCon = new OleDbConnection(connString);
                            myCommand = new OleDbCommand();
                            myCommand.Connection = dbCon;
                            // Opened once and kept open for every insert; each exit path closes
                            // it.
                            dbCon.Open();

                            // Creación de tabla de móviles contra Microsoft Access
                            myCommand.CommandText = "CREATE TABLE `mList` (`mId` CHAR(4) NOT NULL PRIMARY KEY, `mDescription` CHAR(60), `mPlaca` CHAR(20), `mDevice` CHAR(15), `mDevice_version` CHAR(7), `mImei` CHAR(15), `mPhoneNumber` CHAR(15), `mDriverId` CHAR(15), `mActivo` CHAR(1));";
                            // The table's primary key is mId, so a duplicate id fails its insert
                            // and sends that vehicle to the error list.
                            myCommand.ExecuteNonQuery();

                            // Logged only after the CREATE TABLE succeeds; an exception jumps to
                            // the handler below instead.
                            logAdd("Se creo la tabla de móviles.\r\n");
                            break;
                        case 3: // Guardando en formato PDF
                            _PDFDoc = new Document(PageSize.A4.Rotate(), 10f, 10f, 10f, 10f);
                            _PDFWriter = PdfWriter.GetInstance(_PDFDoc, fs);
                            _PDFDoc.Open();

                            _PDFHeader = new PdfPTable(cell_width);
                            _PDFHeader.WidthPercentage = 100;
                            _PDFHeader.DefaultCell.BackgroundColor = BaseColor.LightGray;

                            _PDFHeader.AddCell(new Phrase("mId", myFont));
                            _PDFHeader.AddCell(new Phrase("mDescription", myFont));
                            _PDFHeader.AddCell(new Phrase("mPlaca", myFont));
                            _PDFHeader.AddCell(new Phrase("mDevice", myFont));

                            _PDFHeader.AddCell(new Phrase("mDevice_version", myFont));
                            _PDFHeader.AddCell(new Phrase("mImei", myFont));

                            _PDFHeader.AddCell(new Phrase("mPhoneNumber", myFont));
                            _PDFHeader.AddCell(new Phrase("mDriverId", myFont));

                            _PDFHeader.AddCell(new Phrase("mActivo", myFont));

                            // The header is added while the document is open and before any row,
                            // so rows follow it.
                            _PDFDoc.Add(_PDFHeader);
                            break;
                    }

                }
                catch (Exception exc)
                {
                    // A failure while creating the output unlocks the form and returns; any stream
                    // or connection opened so far is left as it is.
                    MessageBox.Show("Error al crear el archivo.\r\n" + exc.Message);
                    logAdd("Error al crear el archivo.\r\n");
                    logAdd("Cancelado");
                    setWorkingState(false);
                    return;
                }
                // The count comes from MobileList, i.e. the group last chosen in the combo.
                logAdd(string.Format("Total móviles: {0}.\r\n", (MobileList != null ? MobileList.Length.ToString() : "0")));

                Application.DoEvents();
                // First cancel check, made after the output exists, so each format's branch closes
                // what it opened.
                if (myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1:
                            writer.Close();
                            fs.Dispose();
                            break;

                        case 2:
                            myCommand = null;
                            dbCon.Close();
                            dbCon = null;
                            break;
                        case 3: // Guardando en formato PDF
                            try
                            {
                                if (_PDFWriter != null)
                                    _PDFWriter.Close();
                            }
                            catch { }
                            if (_PDFDoc != null)
                                _PDFDoc.Close();
                            if (fs != null)
                                fs.Dispose();
                            break;
                    }
                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }

                //----------- Recorriendo los vehículos
                for (int i = 0; i < (MobileList != null ? MobileList.Length : 0); i++)
                {
                    // The log line is started here and completed with "Ok." or "Error." below.
                    logAdd("Móvil: " + MobileList[i].mDescription + " - ID: " + MobileList[i].mId + ". ");
                    try
                    {
                        switch (fileFormat)
                        {
                            case 1: // Para CSV
                                writer.WriteLine(myParent.access_escape(MobileList[i].mId) + strDelimit + myParent.access_escape(MobileList[i].mDescription) + strDelimit +
                                    myParent.access_escape(MobileList[i].mPlaca) + strDelimit + myParent.access_escape(MobileList[i].mDevice) + strDelimit + myParent.access_escape(MobileList[i].mDevice_version) + strDelimit + myParent.access_escape(MobileList[i].mImei) + strDelimit +
                                    myParent.access_escape(MobileList[i].mPhoneNumber) + strDelimit + MobileList[i].mDriverId.ToString() + strDelimit +
                                    myParent.access_escape(MobileList[i].mActivo));
                                break;

                            case 2: // Para acceso (metiendo en la base de datos)
                                // OleDb binds "?" placeholders by position, so the parameters must
                                // be added in table column order; their names do not matter.
                                myCommand.CommandText = "INSERT INTO `mList` VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?);";
                                myCommand.Parameters.Clear();
                                // Null strings become "" so that every positional parameter has a
                                // value.
                                myCommand.Parameters.AddWithValue("mId", MobileList[i].mId ?? "");
                                myCommand.Parameters.AddWithValue("mDescription", MobileList[i].mDescription ?? "");
                                myCommand.Parameters.AddWithValue("mPlaca", MobileList[i].mPlaca ?? "");
                                myCommand.Parameters.AddWithValue("mDevice", MobileList[i].mDevice ?? "");
                                myCommand.Parameters.AddWithValue("mDevice_version", MobileList[i].mDevice_version ?? "");
                                myCommand.Parameters.AddWithValue("mImei", MobileList[i].mImei ?? "");
                                myCommand.Parameters.AddWithValue("mPhoneNumber", MobileList[i].mPhoneNumber ?? "");
                                myCommand.Parameters.AddWithValue("mDriverId", MobileList[i].mDriverId.ToString());
                                myCommand.Parameters.AddWithValue("mActivo", MobileList[i].mActivo ?? "");
                                myCommand.ExecuteNonQuery();
                                break;
                            case 3: // Para PDF
                                PdfPTable table = new PdfPTable(cell_width);
                                table.WidthPercentage = 100;

                                table.AddCell(new Phrase(Convert.ToString(MobileList[i].mId), myFont));
                                table.AddCell(new Phrase(Convert.ToString(MobileList[i].mDescription), myFont));
                                table.AddCell(new Phrase(Convert.ToString(MobileList[i].mPlaca), myFont));
                                table.AddCell(new Phrase(Convert.ToString(MobileList[i].mDevice), myFont));
                                table.AddCell(new Phrase(Convert.ToString(MobileList[i].mDevice_version), myFont));
                                table.AddCell(new Phrase(Convert.ToString(MobileList[i].mImei), myFont));
                                table.AddCell(new Phrase(Convert.ToString(MobileList[i].mPhoneNumber), myFont));
                                table.AddCell(new Phrase(MobileList[i].mDriverId.ToString(), myFont));

                                table.AddCell(new Phrase(Convert.ToString(MobileList[i].mActivo), myFont));

                                _PDFDoc.Add(table);
                                break;
                        }
                        logAdd("Ok.\r\n");
                    }
                    catch
                    {
                        // Rows that failed are gathered as quoted value lists for the error
                        // window; the loop goes on with the next vehicle.
                        strError += "('" + myParent.access_escape(MobileList[i].mId) + "', '" + myParent.access_escape(MobileList[i].mDescription) + "', '" + myParent.access_escape(MobileList[i].mPlaca) + "', '" + myParent.access_escape(MobileList[i].mDevice) + "', '" + myParent.access_escape(MobileList[i].mDevice_version) + "', '" + myParent.access_escape(MobileList[i].mImei) + "', '" + myParent.access_escape(MobileList[i].mPhoneNumber) + "', '" + MobileList[i].mDriverId.ToString() + "', '" + myParent.access_escape(MobileList[i].mActivo) + "')\r\n";
                        logAdd("Error.\r\n");
                    }

                    Application.DoEvents();
                    // Checked after each vehicle, so Cancel stops between rows and closes the
                    // output.
                    if (myParent.stop)
                    {
                        logAdd("Cancelado.\r\n");
                        switch (fileFormat)
                        {
                            case 1:
                                writer.Close();
                                fs.Dispose();
                                break;

                            case 2:
                                myCommand = null;
                                dbCon.Close();
                                dbCon = null;
                                break;
                            case 3:
                                try
                                {
                                    if (_PDFWriter != null)
                                        _PDFWriter.Close();
                                }
                                catch { }
                                if (_PDFDoc != null)
                                    _PDFDoc.Close();
                                if (fs != null)
                                    fs.Dispose();
                                break;
                        }
                        setWorkingState(false);
                        myParent.stop = false;
                        myDb.stop = false;
                        return;
                    }
                }  //for - Recorriendo los vehículos

                // Normal completion closes the output for the chosen format; only the Access
                // branch reports failed rows in a separate window.
                switch (fileFormat)
                {
                    case 1:
                        writer.Close();
                        fs.Dispose();
                        break;
                    case 2:
                        myCommand = null;
                        dbCon.Close();
                        dbCon = null;

                        // The window appears only when at least one row failed.
                        if (strError != "")
                        {
                            frmLog myF = new frmLog();

                            myF.txtLog.Text = "Por errores no identificados los siguientes registros no pudieron ser guardados:\r\n\r\n";
                            if (strError != "")
                            {
                                myF.txtLog.Text += strError + "\r\n";
                            }
                            myF.Show();
                        }
                        break;
                    case 3:
                        try
                        {
                            if (_PDFWriter != null)
                                _PDFWriter.Close();
                        }
                        catch { }
                        if (_PDFDoc != null)
                            _PDFDoc.Close();
                        if (fs != null)
                            fs.Dispose();
                        break;
                }
                logAdd("Listo.\r\n");

                // Offered for every format, since this routine always writes a single file.
                DialogResult dr2 = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);
                if (dr2 == DialogResult.Yes)
                {
                    try
                    {
                        Process.Start(File_Name);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(String.Format("No se pudo abrir el archivo.\r\n Error: [{0}]", exc.Message));
                    }
                }
                setWorkingState(false);
            }
        }
        #endregion
        #region offline_vehi

        // ------------------- guardando vehiculos offline
        //---------------------------------
        // Guardar Móviles offline en formto Access
        private void runOfflineMobiles(int fileFormat)
        {
            // Exports the offline vehicles of every fleet visible to the session as CSV (1),
            // Access (2) or PDF (3); the buttons here call it only with 2. It saves the minute
            // threshold, collects offline vehicles and drivers fleet by fleet into one array, then
            // writes them in one loop. As in runSaveMobiles, a failed row is logged and, for
            // Access, listed at the end rather than stopping the run.
            suMobile[] offMbls;
            String strDelimit = "\t";

            PdfWriter _PDFWriter = null;
            Document _PDFDoc = null;
            PdfPTable _PDFHeader = null;
            // Sixteen relative widths for the sixteen PDF columns; this layout has no plate or
            // fleet column.
            float[] cell_width = new float[] { 0.5f, 0.9f, 1.1f, 0.7f, 0.9f, 0.7f, 0.5f, 1.5f, 0.5f, 0.7f, 0.5f, 1.3f, 0.9f, 1.1f, 1.3f, 1.1f };
            float m_FontSize = 5.0f;
            Font myFont = new Font();
            myFont.Size = m_FontSize;

            // Para Excel y PDF
            StreamWriter writer = null;
            FileStream fs = null;

            // Para Access
            OleDbConnection dbCon = null;
            OleDbCommand myCommand = null;
            String strError = "";

            // Asignarle un filtro dependiendo del formato de salida
            SaveFileDialog saveFile = new SaveFileDialog();
            switch (fileFormat)
            {
                case 1:
                    saveFile.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
                    saveFile.DefaultExt = "csv";
                    break;
                case 2:
                    saveFile.Filter = "Base de datos de Access (*.mdb)|*.mdb|Todos los archivos (*.*)|*.*";
                    saveFile.DefaultExt = "mdb";
                    break;
                case 3:
                    saveFile.Filter = "PDF (*.pdf)|*.pdf|Todos los archivos (*.*)|*.*";
                    saveFile.DefaultExt = "pdf";
                    break;
            }
            // E.g. "Lista_de_moviles_sin_conexion.mdb" for the Access button.
            saveFile.FileName = "Lista_de_moviles_sin_conexion." + saveFile.DefaultExt;
            saveFile.RestoreDirectory = true;
            saveFile.AddExtension = true;
            // Asegurándome que se escoja un archivo
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                string File_Name = saveFile.FileName;

                setWorkingState(true);
                logClear();

                logAdd("Preparando archivos para la operación.\r\n");
                // The old file must be removed before ADOX creates the database at the same path.
                if (File.Exists(saveFile.FileName))
                {
                    try
                    {
                        File.Delete(saveFile.FileName);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show("Error al sobrescribir el archivo.\r\n" + exc.Message);
                        logAdd("Error al sobrescribir el archivo.\r\n");
                        logAdd("Listo (Cancelado por error).\r\n");
                        setWorkingState(false);
                        return;
                    }
                }

                if (fileFormat != 2)
                    fs = new FileStream(saveFile.FileName, FileMode.OpenOrCreate, FileAccess.Write);
                try
                {
                    switch (fileFormat)
                    {
                        case 1: // Guardando en formato de texto con delimitador Excel
                            writer = new StreamWriter(fs, Encoding.Unicode);
                            writer.WriteLine("mId" + strDelimit + "mDescription" + strDelimit + "mPlaca" + strDelimit +
                                "mDevice" + strDelimit + "mDevice_version" + strDelimit + "mImei" + strDelimit +
                                "mPhoneNumber" + strDelimit + "mDriverId" + strDelimit + "mDriverName" + strDelimit +
                                "mProfile" + strDelimit + "mProfileDescr" + strDelimit + "mActivo" + strDelimit + "mContactName" + strDelimit + "mContactNit" + strDelimit + "mContactAddress" + strDelimit +
                                "mContactEmail" + strDelimit + "mContactPhoneNumber");
                            break;

                        case 2: // Guardando en formato Access
                            // Creando un nuevo archivo Access
                            logAdd("Creando base de datos.\r\n");
                            ADOX.Catalog cat = new ADOX.Catalog();
                            // Same Jet 4.0 creation as the vehicle-list export.
                            cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + saveFile.FileName + ";Jet OLEDB:Engine Type=5");

                            ADODB.Connection connCreate = cat.ActiveConnection as ADODB.Connection;
                            if (connCreate != null)
                            {
                                connCreate.Close();
                            }
                            // Releasing the catalog's connection leaves the new file to the OleDb
                            // connection opened next.
                            cat.ActiveConnection = null;
                            cat = null;

                            // Abro la conexión sql
                            String connString = "Provider = Microsoft.Jet.OLEDB.4.0;" + "Data Source = " + saveFile.FileName + ";";
                            dbCon = new OleDbConnection(connString);
                            myCommand = new OleDbCommand();
                            myCommand.Connection = dbCon;
                            dbCon.Open();

                            // Creación de tabla de móviles contra Microsoft Access


                            myCommand.CommandText = "CREATE TABLE `offline_mList` (`mId` CHAR(4) NOT NULL PRIMARY KEY, `mIdFleet` CHAR(10), " + (privUser ? "`mFleetName` CHAR(45), " : "") + "`mDescription` CHAR(60), `mPlaca` CHAR(20), `mDevice` CHAR(15), `mDevice_version` CHAR(7), `mImei` CHAR(15), `mPhoneNumber` CHAR(15), `mDriverId` CHAR(15), `mDriverName` CHAR(80), `mProfile` CHAR(3), `mProfileDescr` CHAR(60), `mActivo` CHAR(1), `mContactName` CHAR(60), `mContactNit` CHAR(25), `mContactAddress` CHAR(60), `mContactEmail` CHAR(80), `mContactPhoneNumber` CHAR(25));";
                            // The mFleetName column exists only for privileged users, and the
                            // insert below adds its placeholder and parameter under the same flag,
                            // so the two must change together.
                            myCommand.ExecuteNonQuery();

                            logAdd("Se creo la tabla de móviles sin conexión.\r\n");
                            break;
                        case 3: // Guardando en formato PDF
                            _PDFDoc = new Document(PageSize.A4.Rotate(), 10f, 10f, 10f, 10f);
                            _PDFWriter = PdfWriter.GetInstance(_PDFDoc, fs);
                            _PDFDoc.Open();

                            _PDFHeader = new PdfPTable(cell_width);
                            _PDFHeader.WidthPercentage = 100;
                            _PDFHeader.DefaultCell.BackgroundColor = BaseColor.LightGray;

                            _PDFHeader.AddCell(new Phrase("mId", myFont));
                            _PDFHeader.AddCell(new Phrase("mDescription", myFont));
                            _PDFHeader.AddCell(new Phrase("mDevice", myFont));
                            _PDFHeader.AddCell(new Phrase("mDevice_version", myFont));
                            _PDFHeader.AddCell(new Phrase("mImei", myFont));

                            _PDFHeader.AddCell(new Phrase("mPhoneNumber", myFont));
                            _PDFHeader.AddCell(new Phrase("mDriverId", myFont));
                            _PDFHeader.AddCell(new Phrase("mDriverName", myFont));
                            _PDFHeader.AddCell(new Phrase("mProfile", myFont));
                            _PDFHeader.AddCell(new Phrase("mProfileDescr", myFont));

                            _PDFHeader.AddCell(new Phrase("mActivo", myFont));

                            _PDFHeader.AddCell(new Phrase("mContactName", myFont));
                            _PDFHeader.AddCell(new Phrase("mContactNit", myFont));
                            _PDFHeader.AddCell(new Phrase("mContactAddress", myFont));
                            _PDFHeader.AddCell(new Phrase("mContactEmail", myFont));
                            _PDFHeader.AddCell(new Phrase("mContactPhoneNumber", myFont));

                            _PDFDoc.Add(_PDFHeader);
                            break;
                    }
                    // Asignándole a la propiedad el valor del componente de tiempo
                    try
                    {
                        // Saved only after the output was created successfully; a failure here is
                        // ignored.
                        myParent.myCfg.setMinOffline(myParent.myCfg.cat_OfflineMobiles, (int)minOff.Value);
                    }
                    catch
                    {
                    }

                }
                catch (Exception exc)
                {
                    // Reached when creating the output fails; the form is unlocked and nothing is
                    // exported.
                    MessageBox.Show("Error al crear el archivo.\r\n" + exc.Message);
                    logAdd("Error al crear el archivo.\r\n");
                    logAdd("Cancelado");
                    setWorkingState(false);
                    return;
                }


                Application.DoEvents();
                // A Cancel click made while the file was being prepared closes it before any fleet
                // is queried.
                if (myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1:
                            writer.Close();
                            fs.Dispose();
                            break;

                        case 2:
                            myCommand = null;
                            dbCon.Close();
                            dbCon = null;
                            break;
                        case 3:
                            try
                            {
                                if (_PDFWriter != null)
                                    _PDFWriter.Close();
                            }
                            catch { }
                            if (_PDFDoc != null)
                                _PDFDoc.Close();
                            if (fs != null)
                                fs.Dispose();
                            break;
                    }
                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }

                // In single-fleet mode the parent's working fleet id is the only fleet queried.
                string fleetID = myParent.workFleet;
                offMbls = null;
                List<suDriver> drvrList = new List<suDriver>();
                suFleet[] fleetList = null;
                // Obtengo todos los móviles que se encuentren sin conexión
                if (myParent.multiFleetMode)
                {
                    // Multi-fleet mode queries every fleet getFleets returns, not only those
                    // checked in the list.
                    fleetList = myDb.getFleets();
                    logAdd(string.Format("Total flotas: {0}.\r\n", (fleetList != null ? fleetList.Length.ToString() : "0")));
                }
                else
                {
                    // A one-element list stands in for the working fleet so the loop below serves
                    // both modes.
                    fleetList = new suFleet[1];
                    fleetList[0] = new suFleet();
                    try
                    {
                        // If the id does not parse, the error is ignored and FleetId keeps its
                        // default value.
                        fleetList[0].FleetId = Convert.ToInt32(fleetID);
                    }
                    catch { }
                }

                // Buscando moviles sin conexion en todas las flotas disponibles en esta sesion
                for (int i_flt = 0; i_flt < fleetList.Length; i_flt++)
                {
                    // One offline query and one driver query per fleet; drivers from every fleet
                    // go into one list for the name lookup.
                    suMobile[] tmp_mbl_ary = myDb.wService.GetOfflineMobiles(fleetList[i_flt].FleetId.ToString(), minOff.Value.ToString());
                    drvrList.AddRange(myDb.wService.GetDriversList(fleetList[i_flt].FleetId.ToString()));

                    // Results are concatenated: the first non-null array is taken as is, and later
                    // ones are appended with Array.Resize. Fleets returning 3 and then 2 vehicles
                    // give 5, with the second fleet's vehicles at indexes 3 and 4.
                    if (offMbls == null)
                    {
                        offMbls = tmp_mbl_ary;
                    }
                    else
                    {
                        if (tmp_mbl_ary != null && tmp_mbl_ary.Length > 0)
                        {
                            int len_tmp = offMbls.Length;
                            Array.Resize<suMobile>(ref offMbls, len_tmp + tmp_mbl_ary.Length);
                            for (int j_mbl = 0; j_mbl < tmp_mbl_ary.Length; j_mbl++)
                            {
                                offMbls[len_tmp + j_mbl] = tmp_mbl_ary[j_mbl];
                            }
                        }
                    }

                    // Per-fleet counts are logged only when more than one fleet was queried.
                    if (fleetList.Length > 1)
                    {
                        logAdd(string.Format("Móviles sin conexión en \"{1}\": {0}.\r\n", (tmp_mbl_ary != null ? tmp_mbl_ary.Length.ToString() : "0"), fleetList[i_flt].f_name));
                    }
                }

                // The total is logged before any row is written, so it counts fetched vehicles,
                // not successful rows.
                logAdd(string.Format("Total móviles sin conexión: {0}.\r\n", (offMbls != null ? offMbls.Length.ToString() : "0")));
                //----------- Recorriendo los vehículos
                for (int i = 0; i < (offMbls != null ? offMbls.Length : 0); i++)
                {
                    logAdd("Móvil: " + offMbls[i].mDescription + " - ID: " + offMbls[i].mId + ". ");
                    String drName = "";
                    try
                    {
                        // The first driver, from any fleet, whose dr_Id equals the vehicle's
                        // mDriverId supplies the name; no match leaves the cell empty.
                        suDriver foundDriver = drvrList.Find(delegate(suDriver fDrv) { return fDrv.dr_Id == offMbls[i].mDriverId; });
                        if (foundDriver != null && !string.IsNullOrEmpty(foundDriver.dr_name))
                        {
                            drName = foundDriver.dr_name;
                        }

                        switch (fileFormat)
                        {
                            case 1: // Para CSV
                                writer.WriteLine(myParent.access_escape(offMbls[i].mId) + strDelimit + myParent.access_escape(offMbls[i].mDescription) + strDelimit +
                                    myParent.access_escape(offMbls[i].mPlaca) + strDelimit +
                                    myParent.access_escape(offMbls[i].mDevice) + strDelimit + myParent.access_escape(offMbls[i].mDevice_version) + strDelimit + myParent.access_escape(offMbls[i].mImei) + strDelimit +
                                    myParent.access_escape(offMbls[i].mPhoneNumber) + strDelimit + offMbls[i].mDriverId.ToString() + strDelimit + myParent.access_escape(drName) + strDelimit + offMbls[i].mProfile.ToString() + strDelimit + myParent.access_escape((myParent.myCfg.mobileProfiles.Length > offMbls[i].mProfile ? myParent.myCfg.mobileProfiles[offMbls[i].mProfile] : "")) + strDelimit +
                                    myParent.access_escape(offMbls[i].mActivo) + strDelimit + myParent.access_escape(offMbls[i].mContactName) + strDelimit + myParent.access_escape(offMbls[i].mContactNit) + strDelimit + myParent.access_escape(offMbls[i].mContactAddress) + strDelimit +
                                    myParent.access_escape(offMbls[i].mContactEmail) + strDelimit + myParent.access_escape(offMbls[i].mContactPhoneNumber));
                                break;

                            case 2: // Para acceso (metiendo en la base de datos)
                                // One placeholder per table column, with the extra one only for
                                // privileged users, matching the CREATE TABLE above.
                                myCommand.CommandText = "INSERT INTO `offline_mList` VALUES (?, ?, " + (privUser ? "?, " : "") + "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?);";
                                myCommand.Parameters.Clear();
                                myCommand.Parameters.AddWithValue("mId", offMbls[i].mId ?? "");
                                myCommand.Parameters.AddWithValue("mIdFleet", offMbls[i].mIdFleet.ToString());
                                // The fleet name is looked up per vehicle from its own mIdFleet
                                // and added only when the table has that column.
                                if (privUser)
                                    myCommand.Parameters.AddWithValue("mFleetName", myDb.getFleet_name(offMbls[i].mIdFleet.ToString()) ?? "");
                                myCommand.Parameters.AddWithValue("mDescription", offMbls[i].mDescription ?? "");
                                myCommand.Parameters.AddWithValue("mPlaca", offMbls[i].mPlaca ?? "");
                                myCommand.Parameters.AddWithValue("mDevice", offMbls[i].mDevice ?? "");
                                myCommand.Parameters.AddWithValue("mDevice_version", offMbls[i].mDevice_version ?? "");
                                myCommand.Parameters.AddWithValue("mImei", offMbls[i].mImei ?? "");
                                myCommand.Parameters.AddWithValue("mPhoneNumber", offMbls[i].mPhoneNumber ?? "");
                                myCommand.Parameters.AddWithValue("mDriverId", offMbls[i].mDriverId.ToString());
                                myCommand.Parameters.AddWithValue("mDriverName", drName);
                                myCommand.Parameters.AddWithValue("mProfile", offMbls[i].mProfile.ToString());
                                // Same bounds rule as the other writers: an mProfile past the end
                                // of the configured table gives "".
                                myCommand.Parameters.AddWithValue("mProfileDescr", (myParent.myCfg.mobileProfiles.Length > offMbls[i].mProfile ? myParent.myCfg.mobileProfiles[offMbls[i].mProfile] : "") ?? "");
                                myCommand.Parameters.AddWithValue("mActivo", offMbls[i].mActivo ?? "");
                                myCommand.Parameters.AddWithValue("mContactName", offMbls[i].mContactName ?? "");
                                myCommand.Parameters.AddWithValue("mContactNit", offMbls[i].mContactNit ?? "");
                                myCommand.Parameters.AddWithValue("mContactAddress", offMbls[i].mContactAddress ?? "");
                                myCommand.Parameters.AddWithValue("mContactEmail", offMbls[i].mContactEmail ?? "");
                                myCommand.Parameters.AddWithValue("mContactPhoneNumber", offMbls[i].mContactPhoneNumber ?? "");
                                myCommand.ExecuteNonQuery();
                                break;
                            case 3: // Para PDF
                                PdfPTable table = new PdfPTable(cell_width);
                                table.WidthPercentage = 100;

                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mId), myFont));
                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mDescription), myFont));
                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mDevice), myFont));
                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mDevice_version), myFont));
                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mImei), myFont));

                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mPhoneNumber), myFont));
                                table.AddCell(new Phrase(offMbls[i].mDriverId.ToString(), myFont));
                                table.AddCell(new Phrase(drName, myFont));
                                table.AddCell(new Phrase(offMbls[i].mProfile.ToString(), myFont));
                                table.AddCell(new Phrase((myParent.myCfg.mobileProfiles.Length > offMbls[i].mProfile ? myParent.myCfg.mobileProfiles[offMbls[i].mProfile] : "").ToString(), myFont));

                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mActivo), myFont));

                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mContactName), myFont));
                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mContactNit), myFont));
                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mContactAddress), myFont));
                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mContactEmail), myFont));
                                table.AddCell(new Phrase(Convert.ToString(offMbls[i].mContactPhoneNumber), myFont));

                                _PDFDoc.Add(table);
                                break;
                        }
                        logAdd("Ok.\r\n");
                    }
                    catch
                    {
                        // Failed rows are collected in table column order, including the fleet
                        // name for privileged users, for the window shown at the end.
                        strError += "('" + myParent.access_escape(offMbls[i].mId) + "', '" + offMbls[i].mIdFleet.ToString() + "', " + (privUser ? "'" + myParent.access_escape(myDb.getFleet_name(offMbls[i].mIdFleet.ToString())) + "', " : "") + "'" + myParent.access_escape(offMbls[i].mDescription) + "', '" + myParent.access_escape(offMbls[i].mPlaca) + "', '" + myParent.access_escape(offMbls[i].mDevice) + "', '" + myParent.access_escape(offMbls[i].mDevice_version) + "', '" + myParent.access_escape(offMbls[i].mImei) + "', '" + myParent.access_escape(offMbls[i].mPhoneNumber) + "', '" + offMbls[i].mDriverId.ToString() + "', '" + myParent.access_escape(drName) + "', '" + offMbls[i].mProfile.ToString() + "', '" + myParent.access_escape((myParent.myCfg.mobileProfiles.Length > offMbls[i].mProfile ? myParent.myCfg.mobileProfiles[offMbls[i].mProfile] : "")) + "', '" +
                                myParent.access_escape(offMbls[i].mActivo) + "', '" + myParent.access_escape(offMbls[i].mContactName) + "', '" + myParent.access_escape(offMbls[i].mContactNit) + "', '" + myParent.access_escape(offMbls[i].mContactAddress) + "', '" + myParent.access_escape(offMbls[i].mContactEmail) + "', '" + myParent.access_escape(offMbls[i].mContactPhoneNumber) + "')\r\n";
                        logAdd("Error.\r\n");
                    }

                    Application.DoEvents();
                    // Polled after each vehicle; Cancel closes the output and resets both flags
                    // before returning.
                    if (myParent.stop)
                    {
                        logAdd("Cancelado.\r\n");
                        switch (fileFormat)
                        {
                            case 1:
                                writer.Close();
                                fs.Dispose();
                                break;

                            case 2:
                                myCommand = null;
                                dbCon.Close();
                                dbCon = null;
                                break;
                            case 3:
                                try
                                {
                                    if (_PDFWriter != null)
                                        _PDFWriter.Close();
                                }
                                catch { }
                                if (_PDFDoc != null)
                                    _PDFDoc.Close();
                                if (fs != null)
                                    fs.Dispose();
                                break;
                        }
                        setWorkingState(false);
                        myParent.stop = false;
                        myDb.stop = false;
                        return;
                    }
                }  //for - Recorriendo los vehículos

                // Normal completion closes the output; for Access any failed rows are listed in a
                // frmLog window.
                switch (fileFormat)
                {
                    case 1:
                        writer.Close();
                        fs.Dispose();
                        break;
                    case 2:
                        myCommand = null;
                        dbCon.Close();
                        dbCon = null;

                        if (strError != "")
                        {
                            frmLog myF = new frmLog();

                            myF.txtLog.Text = "Por errores no identificados los siguientes registros no pudieron ser guardados:\r\n\r\n";
                            if (strError != "")
                            {
                                myF.txtLog.Text += strError + "\r\n";
                            }
                            myF.Show();
                        }
                        break;
                    case 3:
                        try
                        {
                            if (_PDFWriter != null)
                                _PDFWriter.Close();
                        }
                        catch { }
                        if (_PDFDoc != null)
                            _PDFDoc.Close();
                        if (fs != null)
                            fs.Dispose();
                        break;
                }
                logAdd("Listo.\r\n");

                // The single output file is offered for opening with its associated program.
                DialogResult dr = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    try
                    {
                        Process.Start(File_Name);
                    }
                    catch (Exception exc)
                    {
                        MessageBox.Show(String.Format("No se pudo abrir el archivo.\r\n Error: [{0}]", exc.Message));
                    }
                }
                setWorkingState(false);
            }
        }
        #endregion
    }
}
