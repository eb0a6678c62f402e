/*
 * Handles the options and export commands of a history form whose behaviour depends on frmType,
 * and exports mobile event history. The checkbox handlers save each option in myParent.myCfg under
 * the config category that matches frmType, and two handlers keep a tri-state "all events" box in
 * step with the events checklist. runEvHistory asks for a target file, creates a tab-separated
 * text file, an Access database or a PDF, then syncs and reads the event history of each checked
 * mobile through myDb and writes one row per record. Between steps it yields to the UI and checks
 * the shared myParent.stop flag so the user can cancel and the open output is closed.
 * setWorkingState(true) and setWorkingState(false) bracket the export, and every exit after the
 * file dialog calls setWorkingState(false).
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace AVL_Plus
{
    public partial class frmStdDoc01 : Form
    {
        /// <summary>
        /// Saves the local-time-zone preference for the history category that matches frmType, so
        /// each report type keeps its own setting. Values 4 and 7, and any value not listed, match
        /// no case and save nothing.
        /// </summary>
        private void chkboxTimeZone_CheckedChanged(object sender, EventArgs e)
        {
            switch (frmType)
            {
                case 1:
                    myParent.myCfg.setLocalTimeZone(myParent.myCfg.cat_ItHistory, chkboxTimeZone.Checked);
                    break;
                case 2:
                    myParent.myCfg.setLocalTimeZone(myParent.myCfg.cat_EvHistory, chkboxTimeZone.Checked);
                    break;
                case 3:
                    myParent.myCfg.setLocalTimeZone(myParent.myCfg.cat_AlertHistory, chkboxTimeZone.Checked);
                    break;
                case 5:
                    myParent.myCfg.setLocalTimeZone(myParent.myCfg.cat_DriverHistory, chkboxTimeZone.Checked);
                    break;
                case 6:
                    myParent.myCfg.setLocalTimeZone(myParent.myCfg.cat_CounterHistory, chkboxTimeZone.Checked);
                    break;
                case 8:
                    myParent.myCfg.setLocalTimeZone(myParent.myCfg.cat_PassengerHistory, chkboxTimeZone.Checked);
                    break;
                case 9:
                    myParent.myCfg.setLocalTimeZone(myParent.myCfg.cat_CANReaderHistory, chkboxTimeZone.Checked);
                    break;
                case 10:
                    myParent.myCfg.setLocalTimeZone(myParent.myCfg.cat_StatusHistory, chkboxTimeZone.Checked);
                    break;
                case 11:
                    myParent.myCfg.setLocalTimeZone(myParent.myCfg.cat_ServiceHistory, chkboxTimeZone.Checked);
                    break;
                case 12:
                    myParent.myCfg.setLocalTimeZone(myParent.myCfg.cat_StatusMsgHistory, chkboxTimeZone.Checked);
                    break;
            }
        }

		/// <summary>
		/// Saves the no-close option only when frmType is 1; frmType 2 is an explicit no-op and
		/// other values save nothing.
		/// </summary>
		private void chkboxNoClose_CheckedChanged(object sender, EventArgs e)
        {
            switch (frmType)
            {
                case 1:
                    myParent.myCfg.setExNoClose(myParent.myCfg.cat_ItHistory, chkboxNoClose.Checked);
                    break;
                case 2:
                    break;
            }
        }
        
        /// <summary>
        /// Saves the statistics-summary option for frmType 1 and 8 only, each under its own
        /// category; other form types leave the configuration unchanged.
        /// </summary>
        private void chkboxStatSummary_CheckedChanged(object sender, EventArgs e)
        {
            switch (frmType)
            {
                case 1:
                    myParent.myCfg.setStatSummary(myParent.myCfg.cat_ItHistory, chkboxStatSummary.Checked);
                    break;
                case 2:
                    break;
                case 8:
                    myParent.myCfg.setStatSummary(myParent.myCfg.cat_PassengerHistory, chkboxStatSummary.Checked);
                    break;
            }
        }

		/// <summary>
		/// Saves the user-cancel option only for frmType 1; for every other form type the change
		/// stays on screen and is not stored.
		/// </summary>
		private void chkboxNoUserCancel_CheckedChanged(object sender, EventArgs e)
        {
            switch (frmType)
            {
                case 1:
					myParent.myCfg.setExUserCancel(myParent.myCfg.cat_ItHistory, chkboxNoUserCancel.Checked);
                    break;
                case 2:
                    break;
            } 
        }

        /// <summary>
        /// Applies the tri-state "all events" box to every item in chklistEvents. An Indeterminate
        /// state matches neither branch, so the list keeps its mix of checked items.
        /// </summary>
        private void chkboxAllEvents_CheckedChanged(object sender, EventArgs e)
        {
            if (chkboxAllEventsUpdating == false)
            {
                // Raised while items are changed in bulk so that chklistEvents_ItemCheck, which
                // each SetItemChecked call triggers, does not recompute the "all" box once per
                // item.
                chklistEventsUpdating = true;
                if (chkboxAllEvents.CheckState == CheckState.Checked)
                {
                    for (int i = 0; i < chklistEvents.Items.Count; i++)
                    {
                        chklistEvents.SetItemChecked(i, true);
                    }
                }
                else if (chkboxAllEvents.CheckState == CheckState.Unchecked)
                {
                    for (int i = 0; i < chklistEvents.Items.Count; i++)
                    {
                        chklistEvents.SetItemChecked(i, false);
                    }
                }
                chklistEventsUpdating = false;
            }
        }

        /// <summary>
        /// Recomputes the tri-state "all events" box after the user checks or unchecks one item,
        /// unless the change comes from the bulk loop in chkboxAllEvents_CheckedChanged.
        /// </summary>
        private void chklistEvents_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (chklistEventsUpdating == false)
            {
                chkboxAllEventsUpdating = false;
                int checked_items = 0;
                // ItemCheck runs before the item's new state is applied, so CheckedItems.Count
                // still reflects the old state and is adjusted by one here. Example: with 5 items
                // and 4 checked, checking the fifth gives 4 + 1 = 5, which equals Items.Count, so
                // the box becomes Checked.
                if (e.NewValue == CheckState.Checked)
                {
                    checked_items = chklistEvents.CheckedItems.Count + 1;
                }
                else if (e.NewValue == CheckState.Unchecked)
                {
                    checked_items = chklistEvents.CheckedItems.Count - 1;
                }

                // All items checked gives Checked, none gives Unchecked, and any count in between
                // gives Indeterminate. Setting Checked or Unchecked here makes
                // chkboxAllEvents_CheckedChanged apply the same state to the whole list, which
                // matches the list's state at that point.
                if (checked_items == chklistEvents.Items.Count)
                {
                    chkboxAllEvents.CheckState = CheckState.Checked;
                }
                else if (checked_items == 0)
                {
                    chkboxAllEvents.CheckState = CheckState.Unchecked;
                }
                else
                {
                    chkboxAllEvents.CheckState = CheckState.Indeterminate;
                }
                chkboxAllEventsUpdating = false;
            }
        }

        //Filtra caractéres inválidos en el nombre de un archivo.
        private string filterToFileName(string str)
        {
    		// Removes each of the characters * | \ : " < > ? / wherever they appear and keeps
    		// everything else. Example: "ruta/a:b?" becomes "rutaab". Other characters, including
    		// spaces and dots, pass through unchanged.
    		return str.Replace("*", "").Replace("|", "").Replace("\\", "").Replace(":", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("?", "").Replace("/", "");
        }

        /// <summary>
        /// Starts an export in Access format (fileFormat 2) for the history type selected by
        /// frmType. frmType 1, 11 and unlisted values do nothing.
        /// </summary>
        private void runAccess_Click(object sender, EventArgs e)
        {
            switch (frmType)
            {
                case 1:
                    break;
                case 2:
                    runEvHistory(2);
                    break;
                case 3:
                    runAlertHistory(2);
                    break;
                case 5:
                    runDriverHistory(2);
                    break;
                case 6:
                    runCounterHistory(2);
                    break;
                case 8:
                    runPassengerHistory(2);
                    break;
                case 9:
                    runCANReaderHistory(2);
                    break;
                case 10:
                    runStatusHistory(2);
                    break;
                case 12:
                    runQuickMsgHistory(2);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Exports the event history of every mobile checked in chklistMovilesOrFleets. fileFormat
        /// selects the output: 1 is a tab-separated text file, 2 is an Access database and 3 is a
        /// PDF. The file is prepared first, then for each mobile the history is synced into myDb's
        /// local "eventos" table, read back and written out. Rows that Access rejects are collected
        /// as text and shown in a log window at the end.
        /// </summary>
        private void runEvHistory(int fileFormat)
        {
            bool
                first = true;
            DateTime
                myStartDate, myEndDate;
            bool
                chkbox_noClose = chkboxNoClose.Checked,
                chkbox_timeZone = chkboxTimeZone.Checked;

            // When the time-zone box is checked, the picker values are taken as local time and
            // converted to UTC for the query, and stored GMT values are converted back to local
            // time for output below. When it is unchecked, picker values and stored values are
            // both used unchanged.
            if (chkbox_timeZone == true)
            {
                myStartDate = dtpFechaInicio.Value.ToUniversalTime();
                myEndDate = dtpFechaFinal.Value.ToUniversalTime();
            }
            else
            {
                myStartDate = this.dtpFechaInicio.Value;
                myEndDate = this.dtpFechaFinal.Value;
            }

            //Variables para archivos PDF.
            PdfWriter myPdfWriter = null;
            Document myDocument = null;
            PdfPTable myTable = null;
            // Relative column widths for the PDF tables. iTextSharp spreads them in proportion
            // across the full page width, so the 3.5 address column is about nine times as wide as
            // a 0.4 column.
            float[] colWidths = new float[]
                {
                    .9f,
                    .4f,
                    2.0f,
                    .6f,
                    1.0f,
                    3.5f,
                    .9f,
                    .9f,
                    .7f,
                    .7f,
                    .4f,
                    .4f,
                    .5f,
                    .4f
                };
            // A 5-point font keeps the many columns readable on one landscape A4 page.
            iTextSharp.text.Font myFont = new iTextSharp.text.Font();
            myFont.Size = 5;
            
            //Control general.
            string
                s = "\t";
            // s is the field separator for the text export: a tab, even though the dialog offers a
            // .csv extension. sql_mList and sql_evtList gather the rows that fail to insert into
            // Access so they can be listed after the export.
            StreamWriter myTextWriter = null;
            System.Data.OleDb.OleDbConnection MyConnection = null;
            System.Data.OleDb.OleDbCommand MyOleDbCommand = null;
            string sql_mList = "";
            string sql_evtList = "";
            dtOps util = new dtOps();

            //Obtener la url del archivo a guardar.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // Sets the dialog filter and default extension for the chosen format; the default
            // extension also forms the suggested name "historial_de_eventos" plus that extension.
            switch (fileFormat)
            {
                case 1:
                    saveFileDialog1.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
                    saveFileDialog1.DefaultExt = "csv";
                    break;
                case 2:
                    saveFileDialog1.Filter = "Base de datos de Access (*.mdb)|*.mdb|Todos los archivos (*.*)|*.*";
                    saveFileDialog1.DefaultExt = "mdb";
                    break;
                case 3:
                    saveFileDialog1.Filter = "PDF (*.pdf)|*.pdf|Todos los archivos (*.*)|*.*";
                    saveFileDialog1.DefaultExt = "pdf";
                    break;
            }
            saveFileDialog1.FileName = "historial_de_eventos." + saveFileDialog1.DefaultExt;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.AddExtension = true;
            // Cancelling the dialog returns before setWorkingState(true), so this is the only exit
            // that does not need to restore the working state.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

            string fileToSave = saveFileDialog1.FileName;

            //Preparar todo para el envío de información.
            setWorkingState(true);
            logClear();

            //Abrir la base de datos y la tabla a usar.
            logAdd("Preparando archivos para la operación.\r\n");
            // An existing file is deleted first. FileMode.OpenOrCreate does not truncate, so
            // overwriting a longer old file in place would leave its trailing bytes, and the
            // Access branch creates the database at this path from scratch.
            if (File.Exists(fileToSave) == true)
            {
                try
                {
                    File.Delete(fileToSave);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error al sobrescribir el archivo.\r\n" + ex.Message);
                    logAdd("Error al sobrescribir el archivo.\r\n");
                    logAdd("Listo (Cancelado por error).\r\n");
                    setWorkingState(false);
                    return;
                }
            }
            FileStream fs = null;
            // No stream is opened for Access output because the database file is created and held
            // by the Jet provider through ADOX and OleDb, not by this FileStream.
            if (fileFormat != 2)
                fs = new FileStream(fileToSave, FileMode.OpenOrCreate, FileAccess.Write);
            try
            {
                switch (fileFormat)
                {
                    case 1:
                        // Encoding.Unicode writes UTF-16 with a byte-order mark; the header line
                        // lists the same column order that each record row uses below.
                        myTextWriter = new StreamWriter(fs, Encoding.Unicode);
                        myTextWriter.WriteLine(
                            "regId" + s +
                            "mId" + s +
                            "mDescription" + s +
                            "eventID" + s +
                            "eventDescription" + s +
                            "address" + s +
                            "systemDateTime" + s +
                            "gpsDateTime" + s +
                            "latitude" + s + 
                            "longitude" + s + 
                            "altitude" + s + 
                            "speed" + s + 
                            "precision" + s + 
                            "heading" + s +
                            "age");
                        break;
                    case 2:
                        logAdd("Creando base de datos.\r\n");
                        ADOX.Catalog create_catalog = new ADOX.Catalog();
                        // Creates an empty Jet database at the chosen path; Engine Type 5 selects
                        // the Jet 4 file format.
                        create_catalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileToSave + ";Jet OLEDB:Engine Type=5");
                        // The catalog's own connection is closed and released so the file is not
                        // held open by ADOX while the OleDb connection below opens it.
                        ADODB.Connection create_catalog_connection = create_catalog.ActiveConnection as ADODB.Connection;
                        if (create_catalog_connection != null) create_catalog_connection.Close();
                        create_catalog.ActiveConnection = null;
                        create_catalog = null;
                        string connectionString = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source = " + fileToSave + ";";
                        MyConnection = new System.Data.OleDb.OleDbConnection(connectionString);
                        MyOleDbCommand = new System.Data.OleDb.OleDbCommand();
                        MyOleDbCommand.Connection = MyConnection;
                        MyConnection.Open();

                        // Create the tables in Access
                        MyOleDbCommand.CommandText =
                            "CREATE TABLE `mList` (`mId` CHAR(4) NOT NULL PRIMARY KEY, " +
                            "`mDescription` CHAR(60), " +
                            "`mPlaca` CHAR(20), " +
                            "`mDevice` CHAR(15), " +
                            "`mDevice_version` CHAR(7), " +
                            "`mImei` CHAR(15), " +
                            "`mPhoneNumber` CHAR(15), " +
                            "`mDriverId` CHAR(15), " +
                            "`mActivo` CHAR(1));";
                        // mList is keyed on mId, so inserting the same mobile twice fails and that
                        // row goes to the fallback text list.
                        MyOleDbCommand.ExecuteNonQuery();
                        logAdd("Se creo la tabla de móviles.\r\n");

                        // evtList is keyed on regId, so a duplicate event record makes its insert
                        // fail. Its column order, with gps_datetime before system_datetime, is the
                        // order the positional INSERT parameters below must follow.
                        MyOleDbCommand.CommandText =
                            "CREATE TABLE `evtList` (`regId` CHAR(20) NOT NULL PRIMARY KEY, " +
                            "`mId` CHAR(4), " +
                            "`eventID` SMALLINT, " +
                            "`eventDescription` CHAR(60), " +
                            "`address` CHAR(120), " +
                            "`gps_datetime` CHAR(19), " +
                            "`system_datetime` CHAR(19), " +
                            "`latitude` DOUBLE, " +
                            "`longitude` DOUBLE, " +
                            "`speed` SMALLINT, " +
                            "`precision` SMALLINT, " +
                            "`altitude` SMALLINT, " +
                            "`heading` SMALLINT, " +
                            "`age` SMALLINT);";
                        MyOleDbCommand.ExecuteNonQuery();
                        logAdd("Se creo la tabla de eventos.\r\n");

                        break;
                    case 3:
                        // Landscape A4 with 10-point margins. The header row is a separate table
                        // with a light grey background, and each data row is added later as its
                        // own one-row table without that background.
                        myDocument = new Document(PageSize.A4.Rotate());
                        myDocument.SetMargins(10, 10, 10, 10);
                        myPdfWriter = PdfWriter.GetInstance(myDocument, fs);
                        myDocument.Open();

                        myTable = new PdfPTable(colWidths);

                        myTable.WidthPercentage = 100;
                        myTable.DefaultCell.BackgroundColor = BaseColor.LightGray;
                        // Now Write the cells
                        myTable.AddCell(new Phrase(String.Format("regId"), myFont));
                        myTable.AddCell(new Phrase(String.Format("mId"), myFont));
                        myTable.AddCell(new Phrase(String.Format("mDescription"), myFont));
                        myTable.AddCell(new Phrase(String.Format("eventID"), myFont));
                        myTable.AddCell(new Phrase(String.Format("eventDescription"), myFont));
                        myTable.AddCell(new Phrase(String.Format("address"), myFont));
                        myTable.AddCell(new Phrase(String.Format("systemDateTime"), myFont));
                        myTable.AddCell(new Phrase(String.Format("gpsDateTime"), myFont));
                        myTable.AddCell(new Phrase(String.Format("latitude"), myFont));
                        myTable.AddCell(new Phrase(String.Format("longitude"), myFont));
                        myTable.AddCell(new Phrase(String.Format("altitude"), myFont));
                        myTable.AddCell(new Phrase(String.Format("speed"), myFont));
                        myTable.AddCell(new Phrase(String.Format("precision"), myFont));
                        myTable.AddCell(new Phrase(String.Format("heading"), myFont));
                        myTable.AddCell(new Phrase(String.Format("age"), myFont));
                        myDocument.Add(myTable);

                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while creating the file or its header ends the export. The
                // connection and stream are closed if they were opened, and the working state is
                // restored.
                MessageBox.Show("Error al crear el archivo.\r\n" + ex.Message);
                logAdd("Error al crear el archivo.\r\n");
                logAdd("Cancelado");
                if (MyConnection != null) MyConnection.Close();
                if (fs != null) fs.Dispose();
                setWorkingState(false);
                return;
            }

            logAdd(
                "Móviles a consultar " + chklistMovilesOrFleets.CheckedItems.Count.ToString() +
                ".\r\n" );

            // Empties and recreates the local "eventos" working table before syncing, so only the
            // rows synced in this run are read back for each mobile. A failure to create the table
            // is shown and the export continues.
            myDb.clearData("eventos");
            try { myDb.createTable("eventos"); }
            catch (Exception sqlEx) { MessageBox.Show(sqlEx.Message); }
            // One pass per checked mobile. Each pass checks for cancellation before syncing, after
            // syncing and before each record, and on cancel closes the output for the current
            // format and returns.
            for (int i = 0; i < chklistMovilesOrFleets.CheckedItems.Count; i++)
            {
                // DoEvents lets the UI process clicks, so a stop request can set myParent.stop
                // while the export runs on the UI thread.
                Application.DoEvents();
                if (myParent.stop == true)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1:
                            myTextWriter.Close();
                            fs.Dispose();
                            break;
                        case 2:
                            MyOleDbCommand = null;
                            MyConnection.Close();
                            MyConnection = null;
                            break;
                        case 3:
                            try
                            {
                                if (myPdfWriter != null) myPdfWriter.Close();
                            }
                            catch
                            {
                            }
                            if (myDocument != null) myDocument.Close();
                            if (fs != null) fs.Dispose();
                            break;
                    }
                    setWorkingState(false);
                    // Both stop flags are cleared on the way out so the next export does not end
                    // as soon as it starts.
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }
                // Items of chklistMovilesOrFleets are suMobile objects; the cast fails if any
                // other item type is checked.
                suMobile mMobile = (suMobile)chklistMovilesOrFleets.CheckedItems[i];
                logAdd("Móvil ID: " + mMobile.mId + " - Descripción: " + mMobile.mDescription + ". ");
                switch (fileFormat)
                {
                    case 2:
                        try
                        {
                            // OleDb with Jet binds ? placeholders by position, so the parameter
                            // names are labels only and the order must match the mList column
                            // order. Null strings are sent as empty strings.
                            MyOleDbCommand.CommandText =
                            "INSERT INTO `mList` VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?);";
                            MyOleDbCommand.Parameters.Clear();
                            MyOleDbCommand.Parameters.AddWithValue("@mId", mMobile.mId ?? "");
                            MyOleDbCommand.Parameters.AddWithValue("@mDescription", mMobile.mDescription ?? "");
                            MyOleDbCommand.Parameters.AddWithValue("@mPlaca", mMobile.mPlaca ?? "");
                            MyOleDbCommand.Parameters.AddWithValue("@mDevice", mMobile.mDevice ?? "");
                            MyOleDbCommand.Parameters.AddWithValue("@mDevice_version", mMobile.mDevice_version ?? "");
                            MyOleDbCommand.Parameters.AddWithValue("@mImei", mMobile.mImei ?? "");
                            MyOleDbCommand.Parameters.AddWithValue("@mPhoneNumber", mMobile.mPhoneNumber ?? "");
                            MyOleDbCommand.Parameters.AddWithValue("@mDriverId", mMobile.mDriverId.ToString());
                            MyOleDbCommand.Parameters.AddWithValue("@mActivo", mMobile.mActivo ?? "");
                            MyOleDbCommand.ExecuteNonQuery();
                        }
                        catch
                        {
                            // When the insert fails, the mobile is recorded as a text row so it
                            // can be listed in the log window after the export instead of stopping
                            // the loop.
                            sql_mList = sql_mList +
                            "(" +
                            "'" + myParent.access_escape(mMobile.mId) + "', " +
                            "'" + myParent.access_escape(mMobile.mDescription) + "', " +
                            "'" + myParent.access_escape(mMobile.mPlaca) + "', " +
                            "'" + myParent.access_escape(mMobile.mDevice) + "', " +
                            "'" + myParent.access_escape(mMobile.mDevice_version) + "', " +
                            "'" + myParent.access_escape(mMobile.mImei) + "', " +
                            "'" + myParent.access_escape(mMobile.mPhoneNumber) + "', " +
                            "'" + mMobile.mDriverId.ToString() + "', " +
                            "'" + myParent.access_escape(mMobile.mActivo) + "')\r\n";
                        }
                        break;
                }
				
				// With "all events" checked, one sync call with an empty event id covers the
				// mobile. Otherwise each checked event name is mapped to this device's event id
				// and synced separately.
				if (chkboxAllEvents.CheckState == CheckState.Checked)
				{
					try
					{
						myDb.syncEventHistory(mMobile.mId, "", myStartDate, myEndDate);
					}
					catch (Exception ex)
					{
						// An exception with an empty message is treated as a stop request: it sets
						// myParent.stop and is handled at the next cancellation check. Any other
						// message is shown and the export goes on with the next event or mobile.
						if (ex.Message == "") myParent.stop = true; else MessageBox.Show(ex.Message);
					}
				}
				else
				{
					foreach (string eventStr in chklistEvents.CheckedItems)
					{
						// A result of -1 means this device type has no event with that name, so it
						// is skipped and logged for this mobile.
						int eventId = myDb.getDeviceEventId(mMobile.mDevice, eventStr);
						if (eventId > -1)
						{
							try
							{
								myDb.syncEventHistory(mMobile.mId, eventId.ToString(), myStartDate, myEndDate);
							}
							catch (Exception ex)
							{
								if (ex.Message == "") myParent.stop = true; else MessageBox.Show(ex.Message);
							}
						}
						else logAdd(String.Format(" > No compatible con el tipo de evento \"{0}\"\r\n", eventStr));
					}
				}

                Application.DoEvents();
                if (myParent.stop == true)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1:
                            myTextWriter.Close();
                            fs.Dispose();
                            break;
                        case 2:
                            MyOleDbCommand = null;
                            MyConnection.Close();
                            MyConnection = null;
                            break;
                        case 3:
                            try
                            {
                                if (myPdfWriter != null) myPdfWriter.Close();
                            }
                            catch
                            {
                            }
                            if (myDocument != null) myDocument.Close();
                            if (fs != null) fs.Dispose();
                            break;
                    }
                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }
                // Reads back this mobile's rows for the same date range; the event id argument is
                // empty here even when specific events were selected above. A null or empty result
                // is logged as "sin registros".
                suEventLocation[] myEventHistory = myDb.getEventHistory(mMobile.mId, "", myStartDate, myEndDate);
                if (myEventHistory != null && myEventHistory.Count() > 0)
                {
                    int c = 0;
                    for (int j = 0; j < myEventHistory.Count(); j++)
                    {
                        Application.DoEvents();
                        if (myParent.stop == true)
                        {
                            logAdd("Cancelado.\r\n");
                            switch (fileFormat)
                            {
                                case 1:
                                    myTextWriter.Close();
                                    fs.Dispose();
                                    break;
                                case 2:
                                    MyOleDbCommand = null;
                                    MyConnection.Close();
                                    MyConnection = null;
                                    break;
                                case 3:
                                    try
                                    {
                                        if (myPdfWriter != null) myPdfWriter.Close();
                                    }
                                    catch
                                    {
                                    }
                                    if (myDocument != null) myDocument.Close();
                                    if (fs != null) fs.Dispose();
                                    break;
                            }
                            setWorkingState(false);
                            myParent.stop = false;
                            myDb.stop = false;
                            return;
                        }

                        string system_datetime;
                        // The value "0000-00-00 00:00:00" is passed through as text because a year
                        // 0 cannot be held by a DateTime. Other values are parsed as UTC and shown
                        // in the machine's zone; for example, 12:00:00 UTC on a machine at UTC-5
                        // becomes 07:00:00.
                        if (chkbox_timeZone == true && myEventHistory[j].system_GMT != "0000-00-00 00:00:00")
                        {
                            system_datetime = util.getFromStr(myEventHistory[j].system_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            system_datetime = myEventHistory[j].system_GMT;
                        }

                        string gps_datetime;
                        if (chkbox_timeZone == true && myEventHistory[j].gps_GMT != "0000-00-00 00:00:00")
                        {
                            gps_datetime = util.getFromStr(myEventHistory[j].gps_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            gps_datetime = myEventHistory[j].gps_GMT;
                        }


                        if (first == true)
                        {
                            switch (fileFormat)
                            {
                                case 1:
                                    // Text rows use the header's column order, with system time
                                    // before GPS time. Free-text fields pass through csv_filter
                                    // and the mobile description comes from the checklist item,
                                    // not from the record.
                                    myTextWriter.WriteLine(
                                        myEventHistory[j].regId.ToString() + s +
                                        myEventHistory[j].mId + s +
                                        myParent.csv_filter(mMobile.mDescription) + s +
                                        myEventHistory[j].eventID.ToString() + s +
                                        myParent.csv_filter(myEventHistory[j].eventDescription) + s +
                                        myParent.csv_filter(myEventHistory[j].address) + s +
                                        system_datetime + s +
                                        gps_datetime + s +
                                        myEventHistory[j].latitude.ToString() + s +
                                        myEventHistory[j].longitude.ToString() + s +
                                        myEventHistory[j].altitude.ToString() + s +
                                        myEventHistory[j].speed.ToString() + s +
                                        myEventHistory[j].precision.ToString() + s +
                                        myEventHistory[j].heading.ToString() + s +
                                        myEventHistory[j].age.ToString());
                                    break;
                                case 2:
                                    try
                                    {
                                        // The parameters follow evtList's column order, which puts
                                        // gps_datetime before system_datetime, unlike the text and
                                        // PDF column order. Numbers are sent as strings and left
                                        // for Access to convert to the column types.
                                        MyOleDbCommand.CommandText =
                                        "INSERT INTO `evtList` VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                                        MyOleDbCommand.Parameters.Clear();
                                        MyOleDbCommand.Parameters.AddWithValue("@regId", myEventHistory[j].regId.ToString());
                                        MyOleDbCommand.Parameters.AddWithValue("@mId", myEventHistory[j].mId ?? "");
                                        MyOleDbCommand.Parameters.AddWithValue("@eventID", myEventHistory[j].eventID.ToString());
                                        MyOleDbCommand.Parameters.AddWithValue("@eventDescription", myEventHistory[j].eventDescription ?? "");
                                        MyOleDbCommand.Parameters.AddWithValue("@address", myEventHistory[j].address ?? "");
                                        MyOleDbCommand.Parameters.AddWithValue("@gps_datetime", gps_datetime ?? "");
                                        MyOleDbCommand.Parameters.AddWithValue("@system_datetime", system_datetime ?? "");
                                        MyOleDbCommand.Parameters.AddWithValue("@latitude", myEventHistory[j].latitude.ToString());
                                        MyOleDbCommand.Parameters.AddWithValue("@longitude", myEventHistory[j].longitude.ToString());
                                        MyOleDbCommand.Parameters.AddWithValue("@speed", myEventHistory[j].speed.ToString());
                                        MyOleDbCommand.Parameters.AddWithValue("@precision", myEventHistory[j].precision.ToString());
                                        MyOleDbCommand.Parameters.AddWithValue("@altitude", myEventHistory[j].altitude.ToString());
                                        MyOleDbCommand.Parameters.AddWithValue("@heading", myEventHistory[j].heading.ToString());
                                        MyOleDbCommand.Parameters.AddWithValue("@age", myEventHistory[j].age.ToString());
                                        MyOleDbCommand.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        // After a failed insert, the regId is looked up. If it
                                        // already exists the record is a duplicate and is dropped
                                        // silently; only records that are missing are kept as text
                                        // rows for the failure report.
                                        MyOleDbCommand.CommandText =
                                        "SELECT COUNT(*) " +
                                        "FROM `evtList` " +
                                        "WHERE `regId` = ?";
                                        MyOleDbCommand.Parameters.Clear();
                                        MyOleDbCommand.Parameters.AddWithValue("@regId", myEventHistory[j].regId.ToString());

                                        // COUNT(*) comes back from Jet as a 32-bit integer, which
                                        // is why the direct cast to int works.
                                        int recordCount = (int)MyOleDbCommand.ExecuteScalar();

                                        if (recordCount == 0)
                                        {
                                            sql_evtList = sql_evtList +
                                            "(" +
                                            "'" + myEventHistory[j].regId.ToString() + "'," +
                                            "'" + myParent.access_escape(myEventHistory[j].mId) + "'," +
                                            "'" + myEventHistory[j].eventID.ToString() + "'," +
                                            "'" + myParent.access_escape(myEventHistory[j].eventDescription) + "'," +
                                            "'" + myParent.access_escape(myEventHistory[j].address) + "'," +
                                            "'" + myParent.access_escape(gps_datetime) + "'," +
                                            "'" + myParent.access_escape(system_datetime) + "'," +
                                            "'" + myEventHistory[j].latitude.ToString() + "'," +
                                            "'" + myEventHistory[j].longitude.ToString() + "'," +
                                            "'" + myEventHistory[j].speed.ToString() + "'," +
                                            "'" + myEventHistory[j].precision.ToString() + "'," +
                                            "'" + myEventHistory[j].altitude.ToString() + "'," +
                                            "'" + myEventHistory[j].heading.ToString() + "'," +
                                            "'" + myEventHistory[j].age.ToString() + "')\r\n";
                                        }
                                    }
                                    break;
                                case 3:
                                    // Each record becomes a one-row table added straight to the
                                    // document, so rows are written as they are read and not held
                                    // in one large table.
                                    myTable = new PdfPTable(colWidths);
                                    myTable.WidthPercentage = 100;
                                    // Now Write the cells
                                    myTable.AddCell(new Phrase(myEventHistory[j].regId.ToString(), myFont));
                                    myTable.AddCell(new Phrase(myEventHistory[j].mId.ToString(), myFont));
                                    myTable.AddCell(new Phrase(mMobile.mDescription.ToString(), myFont));
                                    myTable.AddCell(new Phrase(myEventHistory[j].eventID.ToString(), myFont));
                                    myTable.AddCell(new Phrase(Convert.ToString(myEventHistory[j].eventDescription), myFont));
                                    myTable.AddCell(new Phrase(Convert.ToString(myEventHistory[j].address), myFont));
                                    myTable.AddCell(new Phrase(system_datetime.ToString(), myFont));
                                    myTable.AddCell(new Phrase(gps_datetime.ToString(), myFont));
                                    myTable.AddCell(new Phrase(myEventHistory[j].latitude.ToString(), myFont));
                                    myTable.AddCell(new Phrase(myEventHistory[j].longitude.ToString(), myFont));
                                    myTable.AddCell(new Phrase(myEventHistory[j].altitude.ToString(), myFont));
                                    myTable.AddCell(new Phrase(myEventHistory[j].speed.ToString(), myFont));
                                    myTable.AddCell(new Phrase(myEventHistory[j].precision.ToString(), myFont));
                                    myTable.AddCell(new Phrase(myEventHistory[j].heading.ToString(), myFont));
                                    myTable.AddCell(new Phrase(myEventHistory[j].age.ToString(), myFont));
                                    myDocument.Add(myTable);

                                    break;
                            }
                            // c counts the records written for this mobile and feeds the "Ok (n
                            // registros)" log line.
                            c++;
                        }
                    }
                    logAdd("Ok (" + c.ToString() + " registros).\r\n");
                    myEventHistory = null;
                }
                else
                {
                   logAdd("Ok (sin registros).\r\n");
                }
            }

            // Normal completion closes the output in the same way as the cancel paths. For Access,
            // rows that could not be inserted are then listed in a separate log window shown
            // without blocking.
            switch (fileFormat)
            {
                case 1:
                    myTextWriter.Close();
                    fs.Dispose();
                    break;
                case 2:
                    MyOleDbCommand = null;
                    MyConnection.Close();
                    MyConnection = null;
                    if (sql_mList != "" || sql_evtList != "")
                    {
                        frmLog l = new frmLog();
                        l.txtLog.Text = "Por errores no identificados los siguientes registros no pudieron ser guardados:\r\n\r\n";
                        if (sql_mList != "")
                        {
                            l.txtLog.Text = l.txtLog.Text + "En la tabla `mList`:\r\n" + sql_mList + "\r\n";
                        }
                        if (sql_evtList != "")
                        {
                            l.txtLog.Text = l.txtLog.Text + "En la tabla `evtList`:\r\n" + sql_evtList + "\r\n";
                        }
                        l.Show();
                    }
                    break;
                case 3:
                    try
                    {
                        if (myPdfWriter != null) myPdfWriter.Close();
                    }
                    catch
                    {
                    }
                    if (myDocument != null) myDocument.Close();
                    if (fs != null) fs.Dispose();
                    break;
            }
            logAdd("Listo.\r\n");
            // Answering Yes opens the file through the shell with the program associated with its
            // extension. A failure there is only reported, because the export has already
            // finished.
            DialogResult dr = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    System.Diagnostics.Process.Start(fileToSave);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(String.Format("No se pudo abrir el archivo.\r\n Error: [{0}]", ex.Message));
                }
            }
            // Restores the form's controls after the export, the same step every early exit takes.
            setWorkingState(false);
        }
    }
}
