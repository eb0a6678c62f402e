/*
 * Exports CAN reader history for every checked mobile as tab-separated text, an .mdb database or a
 * landscape PDF, chosen by fileFormat 1, 2 or 3. runCANReaderHistory asks for a path, deletes any
 * old file and writes headers or creates the mList and CAN_evtList tables. It then calls
 * myDb.clearData and createTable for can_events and can_variables. For each mobile it fetches
 * event samples through myDb.wService, either for all events at once or per checked event name.
 * Each sample becomes one row with an event label and a variable description. Between steps it
 * pumps UI events and honours myParent.stop; rows the database rejects are shown in a log window
 * at the end.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Diagnostics;              // Para uso de Process.Start()

using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;

using System.Data.OleDb;
using ADOX;


namespace AVL_Plus
{
    public partial class frmStdDoc01 : Form
    {
        #region SUB BLOCK (CAN Reader Reports)
        
        /// <summary>
        /// Runs the whole CAN export on the UI thread. fileFormat 1 is tab-separated text, 2 an
        /// .mdb file and 3 a PDF; other values fall into empty default branches. Each return after
        /// setWorkingState(true) first calls setWorkingState(false).
        /// </summary>
        private void runCANReaderHistory(int fileFormat)
        {
            // Set once and never changed here, so every sample is written and counted in
            // reports_count.
            bool excludeRowsWithNoData = true;
            bool tmzAdj = chkboxTimeZone.Checked;
            // All-zero timestamp text that is passed through without time-zone conversion.
            string tmz = "0000-00-00 00:00:00";

            DateTime tmzAdjCvr;
            DateTime selectedStart;
            DateTime selectedEnd;

            // With the time-zone box checked, the picker values are turned into UTC for the
            // service call, and returned timestamps are turned back into local time per sample;
            // e.g. on a UTC-6 machine 08:00 is sent as 14:00.
            if (tmzAdj)
            {
                tmzAdjCvr = dtpFechaInicio.Value;
                selectedStart = tmzAdjCvr.ToUniversalTime();
                tmzAdjCvr = dtpFechaFinal.Value;
                selectedEnd = tmzAdjCvr.ToUniversalTime();
            }
            else
            {
                selectedStart = dtpFechaInicio.Value;
                selectedEnd = dtpFechaFinal.Value;
            }


            PdfWriter writer = null;
            iTextSharp.text.Document document = null;
            PdfPTable PDF_Table = null;

            // Nineteen relative widths, one per PDF column, summing to 14.2. On the rotated A4
            // page less 20 points of margins (822 points), the mDescription column gets 2.3/14.2
            // of it, about 133 points. The header table and every row table use this same array.
            float[] PDF_TableCellRelativeWidths = { 0.5f, 0.35f, 2.3f, 0.4f, 1f, 0.45f, 1.1f, 0.55f, 0.4f, 2f, 0.9f, 0.9f, 0.7f, 0.7f, 0.4f, 0.5f, 0.4f, 0.4f, 0.25f };
            iTextSharp.text.Font PDF_TableFont = new iTextSharp.text.Font();
            PDF_TableFont.Size = 5;

            // A tab separator, although the file is offered with a .csv extension.
            string fieldSpliter = "\t";

            StreamWriter t = null;
            FileStream fs = null;

            OleDbConnection AdoAccessConnection = null;
            OleDbCommand AdoAccessCommand = null;

            // These collect one quoted value tuple per rejected row for the final log; they are
            // used only with format 2.
            string sql_mList_notCreated = "";
            string sql_evtList_notCreated = "";

            dtOps dtOpers = new dtOps();
            SaveFileDialog sfd = new SaveFileDialog();

            switch (fileFormat)
            {
                // Excel text format
                case 1:
                    sfd.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
                    sfd.DefaultExt = "csv";
                break;
                // Access Database
                case 2:
                    sfd.Filter = "Base de datos de Access (*.mdb)|*.mdb|Todos los archivos (*.*)|*.*";
                    sfd.DefaultExt = "mdb";
                break;
                // PDF
                case 3:
                    sfd.Filter = "PDF (*.pdf)|*.pdf|Todos los archivos (*.*)|*.*";
                    sfd.DefaultExt = "pdf";
                break;
                default:
                    break;
            }

            // The default name takes its extension from DefaultExt, so the switch above must run
            // first.
            sfd.FileName = "historial_de_can_reader." + sfd.DefaultExt;

            sfd.RestoreDirectory = true;
            sfd.AddExtension = true;

            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            string myFilePath = sfd.FileName;

            // From here on the form is in working state, and each return below resets it.
            setWorkingState(true);

            logClear();
            logAdd("Preparando archivos para la operación.\r\n");

            // Si el archivo existe intentamos "tumbarlo"
            if (File.Exists(myFilePath) == true)
            {
                // FileMode.OpenOrCreate does not truncate, so the old file is deleted first and
                // the catalog gets a fresh path. If it cannot be deleted, for example because it
                // is open elsewhere, the run ends here.
                try
                {
                    File.Delete(myFilePath);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Error al sobrescribir el archivo.\r\n" + ex.Message);
                    logAdd("Error al sobrescribir el archivo.\r\n");
                    logAdd("Listo (Cancelado por error).\r\n");
                    setWorkingState(false);
                    return;
                }
            }

            // The database is written through its own connection, so only text and PDF need this
            // stream.
            if (fileFormat != 2)
                fs = new FileStream(myFilePath, FileMode.OpenOrCreate, FileAccess.Write);

            // Control de errores a la hora de crear el archivo
            try
            {
                // Encabezados y configuración inicial
                switch (fileFormat)
                {
                    case 1:
                        // UTF-16 text (Encoding.Unicode) whose first line holds 18 column names;
                        // unlike the PDF, it has no mDescription column.
                        t = new StreamWriter(fs, System.Text.Encoding.Unicode);

                        t.WriteLine("regId" + fieldSpliter + "mId" + fieldSpliter + "eventID" + fieldSpliter + "eventDescription" + fieldSpliter + "vIndex" + fieldSpliter + "vDescription" + fieldSpliter + "vValue" + fieldSpliter + "slope" + fieldSpliter + "address" + fieldSpliter + "gps_GMT" + fieldSpliter + "system_GMT" + fieldSpliter + "latitude" + fieldSpliter + "longitude" + fieldSpliter + "speed" + fieldSpliter + "precision" + fieldSpliter + "altitude" + fieldSpliter + "heading" + fieldSpliter + "age");

                    break;
                    case 2:
                        // > Creamos el archivo
                        logAdd("Creando base de datos.\r\n");
                        CatalogClass cat = new CatalogClass();
                        // ADOX creates the empty file. Its own connection is then closed and
                        // detached, so the file is opened only through the OleDbConnection below.
                        cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + myFilePath + ";" + "Jet OLEDB:Engine Type=5");
                        ADODB.Connection conn = cat.ActiveConnection as ADODB.Connection;
                        if (conn != null)
                        {
                            conn.Close();
                        }
                        cat.ActiveConnection = null;
                        cat = null;

                        // Establecemos la cadena de conexión
                        string AccessConnectionString = "Provider = Microsoft.Jet.OLEDB.4.0;" + "Data Source = " + myFilePath + ";";
                        AdoAccessConnection = new OleDbConnection(AccessConnectionString);
                        AdoAccessCommand = new OleDbCommand();
                        AdoAccessCommand.Connection = AdoAccessConnection;
                        // This connection stays open for the whole export and is closed only by
                        // the creation catch, a cancel branch or the final close.
                        AdoAccessConnection.Open();

                        // Creamos las tablas iniciales
                        AdoAccessCommand.CommandText = "CREATE TABLE `mList` (`mId` CHAR(4) NOT NULL PRIMARY KEY, `mDescription` CHAR(60), `mPlaca` CHAR(20), `mDevice` CHAR(15), `mDevice_version` CHAR(7), `mImei` CHAR(15), `mPhoneNumber` CHAR(15), `mDriverId` CHAR(15), `mActivo` CHAR(1));";
                        AdoAccessCommand.ExecuteNonQuery();

                        logAdd("Se creo la tabla de móviles.\r\n");
                        
                        // regId is the primary key that the duplicate check after a failed insert
                        // relies on. The text columns gps_GMT and system_GMT become gps_datetime
                        // and system_datetime here, CHAR(19) to fit yyyy-MM-dd HH:mm:ss.
                        AdoAccessCommand.CommandText = "CREATE TABLE `CAN_evtList` (`regId` CHAR(20) NOT NULL PRIMARY KEY, `mId` CHAR(4), `eventID` SMALLINT, `eventDescription` CHAR(45), `vIndex` SMALLINT, `vDescription` CHAR(45), `vValue` DOUBLE, `slope` SMALLINT, `address` CHAR(120), `gps_datetime` CHAR(19), `system_datetime` CHAR(19), `latitude` DOUBLE, `longitude` DOUBLE, `speed` SMALLINT, `precision` SMALLINT, `altitude` SMALLINT, `heading` SMALLINT, `age` SMALLINT);";
                        AdoAccessCommand.ExecuteNonQuery();

                        logAdd("Se creo la tabla de eventos.\r\n");

                    break;
                    case 3:
                         // Landscape A4 with 10-point margins. The header is a separate table with
                         // a light gray default background, and each sample later gets its own row
                         // table.
                         document = new iTextSharp.text.Document(PageSize.A4.Rotate());
                         document.SetMargins(10, 10, 10, 10);
                        writer = PdfWriter.GetInstance(document, fs);

                        document.Open();

                        PDF_Table = new PdfPTable(PDF_TableCellRelativeWidths);
                        // A width percentage of 100 spreads the relative widths over the full
                        // width inside the margins.
                        PDF_Table.WidthPercentage = 100;
                        PDF_Table.DefaultCell.BackgroundColor = BaseColor.LightGray;

                        PDF_Table.AddCell(new Phrase(String.Format("regId"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("mId"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("mDescription"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("eventID"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("eventDescription"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("vIndex"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("vDescription"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("vValue"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("slope"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("address"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("gps_GMT"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("system_GMT"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("latitude"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("longitude"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("speed"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("precision"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("altitude"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("heading"), PDF_TableFont));
                        PDF_Table.AddCell(new Phrase(String.Format("age"), PDF_TableFont));

                        // The header table is added to the document immediately, before any data
                        // row.
                        document.Add(PDF_Table);

                    break;
                    default:
                    break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while writing headers or creating tables aborts the run after the
                // stream and connection are released.
                MessageBox.Show("Error al crear el archivo.\r\n" + ex.Message);
                logAdd("Error al crear el archivo.\r\n");
                logAdd("Cancelado");
                if (fs != null)
                    fs.Dispose();
                if (AdoAccessConnection != null)
                    AdoAccessConnection.Close();
                setWorkingState(false);
                return;
            }

            logAdd("Móviles a consultar " + chklistMovilesOrFleets.CheckedItems.Count.ToString() + ".\r\n");

            // Called once before the mobile loop for both keys; a failure in createTable is only
            // shown, and the export continues.
            myDb.clearData("can_events");
            myDb.clearData("can_variables");

            try
            {
                myDb.createTable("can_events");
                myDb.createTable("can_variables");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Movile LIST ITEM
            for (int i = 0; i < chklistMovilesOrFleets.CheckedItems.Count; i++)
            {
                // Pumps pending UI messages so a stop request can set myParent.stop; the check is
                // repeated after the mobile insert and before each sample.
                Application.DoEvents();
                if (myParent.stop == true)
                {
                    logAdd("Cancelado.\r\n");
                    // Each cancel branch closes only the current format's output. For PDF, an
                    // exception from the writer's close is swallowed so the document and stream
                    // are still closed, and both stop flags are reset before returning.
                    switch (fileFormat)
                    {
                        // Excel text format
                        case 1:
                            t.Close();
                            fs.Dispose();
                        break;
                        // Access Database
                        case 2:
                            // Cerramos la base de datos
                            AdoAccessCommand = null;
                            AdoAccessConnection.Close();
                            AdoAccessConnection = null;
                        break;
                        // PDF
                        case 3:
                            try
                            {
                                if (writer != null)
                                    writer.Close();
                            }
                            catch { }

                            if (document != null)
                                document.Close();

                            if (fs != null)
                                fs.Dispose();
                        break;
                        default:
                        break;
                    }
                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }

                // Checked items are cast directly to suMobile, so the list must hold suMobile
                // objects when this runs.
                suMobile itemx = (suMobile)chklistMovilesOrFleets.CheckedItems[i];

                logAdd("Móvil ID: " + itemx.mId + " - Descripción: " + itemx.mDescription + ". ");

                // Counts rows written for this mobile across all its events, for the log line
                // after the event loop.
                int reports_count = 0;

                switch (fileFormat)
                {
                    case 2:
                        try
                        {
                            // Values are spliced into the SQL text after access_escape, except
                            // mDriverId, which goes in as its ToString text. The same command
                            // object is reused for every statement, so each one sets CommandText
                            // afresh.
                            AdoAccessCommand.CommandText = "INSERT INTO `mList` VALUES ('" +
                            myParent.access_escape(itemx.mId) + "', '" +
                            myParent.access_escape(itemx.mDescription) + "', '" +
                            myParent.access_escape(itemx.mPlaca) + "', '" +
                            myParent.access_escape(itemx.mDevice) + "', '" +
                            myParent.access_escape(itemx.mDevice_version) + "', '" +
                            myParent.access_escape(itemx.mImei) + "', '" +
                            myParent.access_escape(itemx.mPhoneNumber) + "', '" +
                            itemx.mDriverId.ToString() + "', '" +
                            myParent.access_escape(itemx.mActivo) + "');";
                            AdoAccessCommand.ExecuteNonQuery();
                        }
                        catch
                        {
                            // A failed insert is saved as a quoted tuple line for the final log,
                            // and the mobile's events are still exported.
                            sql_mList_notCreated = sql_mList_notCreated + "('" +
                            myParent.access_escape(itemx.mId) + "', '" +
                            myParent.access_escape(itemx.mDescription) + "', '" +
                            myParent.access_escape(itemx.mPlaca) + "', '" +
                            myParent.access_escape(itemx.mDevice) + "', '" +
                            myParent.access_escape(itemx.mDevice_version) + "', '" +
                            myParent.access_escape(itemx.mImei) + "', '" +
                            myParent.access_escape(itemx.mPhoneNumber) + "', '" +
                            itemx.mDriverId.ToString() + "', '" +
                            myParent.access_escape(itemx.mActivo) + "')\r\n";
                        }
                    break;
                }

                Application.DoEvents();

                if (myParent.stop == true)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        // Excel text format
                        case 1:
                            t.Close();
                            fs.Dispose();
                            break;
                        // Access Database
                        case 2:
                            // Cerramos la base de datos
                            AdoAccessCommand = null;
                            AdoAccessConnection.Close();
                            AdoAccessConnection = null;
                            break;
                        // PDF
                        case 3:
                            try
                            {
                                if (writer != null)
                                    writer.Close();
                            }
                            catch { }

                            if (document != null)
                                document.Close();

                            if (fs != null)
                                fs.Dispose();
                            break;
                        default:
                            break;
                    }
                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }

                // Event LIST ITEM
                string system_GMT, gps_GMT;
                // With the all-events box checked, the loop runs once and asks the service for
                // every event with an empty id. Otherwise it runs once per checked event name;
                // e.g. three checked names give three service calls for this mobile.
                for (int j = 0; j < (chkboxAllEvents.CheckState == CheckState.Checked ? 1 : chklistEvents.CheckedItems.Count); j++)
                {
                    suCANEventLocation[] sample_cel = null;

                    if (chkboxAllEvents.CheckState == CheckState.Checked)
                    {
                        // The service fills sample_cel through ref. syncCANVariables is called
                        // after each fetch, before getCANVar_Description is used for the rows.
                        myDb.wService.GetCANEventHistory_v2(
                            ref sample_cel,
                            itemx.mId,
                            "",
                            selectedStart,
                            selectedEnd
                        );
                        myDb.syncCANVariables(itemx.mId);
                    }
                    else
                    {
                        string eventName = (string)chklistEvents.CheckedItems[j];
                        // Maps the event name to an id with "0" as the first argument. A negative
                        // result means no fetch happens: sample_cel stays null, and the event is
                        // only logged as not supported.
                        int eventId = myDb.getCANId("0", eventName);
                        if (eventId > -1)
                        {
                            myDb.wService.GetCANEventHistory_v2(
                                ref sample_cel,
                                itemx.mId,
                                eventId.ToString(),
                                selectedStart,
                                selectedEnd
                            );
                            myDb.syncCANVariables(itemx.mId);
                        }
                        else
                        {
                            logAdd(String.Format("\r\n> No compatible con el tipo de evento \"{0}\"\r\n", eventName));
                        }
                    }

                    // Null or empty results write nothing. reports_count is not reset between
                    // events, so it totals over all events of the mobile.
                    if ((sample_cel != null) && (sample_cel.Count() > 0))
                    {
                        for (int k = 0; k < sample_cel.Count(); k++)
                        {
                            Application.DoEvents();
                            if (myParent.stop == true)
                            {
                                logAdd("Cancelado.\r\n");
                                switch (fileFormat)
                                {
                                    // Excel text format
                                    case 1:
                                        t.Close();
                                        fs.Dispose();
                                        break;
                                    // Access Database
                                    case 2:
                                        // Cerramos la base de datos
                                        AdoAccessCommand = null;
                                        AdoAccessConnection.Close();
                                        AdoAccessConnection = null;
                                        break;
                                    // PDF
                                    case 3:
                                        try
                                        {
                                            if (writer != null)
                                                writer.Close();
                                        }
                                        catch { }

                                        if (document != null)
                                            document.Close();

                                        if (fs != null)
                                            fs.Dispose();
                                        break;
                                    default:
                                        break;
                                }
                                setWorkingState(false);
                                myParent.stop = false;
                                myDb.stop = false;
                                return;
                            }

                            // A timestamp is converted to local time only when the time-zone box
                            // is checked and its text is not the all-zero placeholder; e.g. on a
                            // UTC-6 machine a stored 14:30:00 becomes 08:30:00.
                            system_GMT = (tmzAdj != true || sample_cel[k].system_GMT == tmz) ? sample_cel[k].system_GMT : dtOpers.getFromStr(sample_cel[k].system_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                            gps_GMT = (tmzAdj != true || sample_cel[k].gps_GMT == tmz) ? sample_cel[k].gps_GMT : dtOpers.getFromStr(sample_cel[k].gps_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");

                            if (excludeRowsWithNoData == true)
                            {
                                string evtIDTranslation = "";
                                // eventID 1 and 2 get their own labels; every other id, including
                                // 0, gets the periodic-report label.
                                switch (sample_cel[k].eventID)
                                {
                                    case 1:
                                        evtIDTranslation = "Nivel muy alto";
                                    break;
                                    case 2:
                                        evtIDTranslation = "Nivel muy bajo";
                                    break;
                                    default:
                                        evtIDTranslation = "Reporte periódico";
                                    break;
                                }

                                switch (fileFormat)
                                {
                                    // Excel text format
                                    case 1:
                                        // Free-text fields go through csv_filter. Numbers use
                                        // ToString with the current culture, so decimal separators
                                        // in latitude, longitude and vValue follow the machine's
                                        // settings.
                                        t.WriteLine(sample_cel[k].regId.ToString() + fieldSpliter + sample_cel[k].mId + fieldSpliter + sample_cel[k].eventID.ToString() + fieldSpliter + evtIDTranslation + fieldSpliter + sample_cel[k].vIndex.ToString() + fieldSpliter + myParent.csv_filter(myDb.getCANVar_Description(sample_cel[k].mId, sample_cel[k].vIndex)) + fieldSpliter + sample_cel[k].vValue.ToString() + fieldSpliter + sample_cel[k].slope.ToString() + fieldSpliter + myParent.csv_filter(sample_cel[k].address) + fieldSpliter + gps_GMT + fieldSpliter + system_GMT + fieldSpliter + sample_cel[k].latitude.ToString() + fieldSpliter + sample_cel[k].longitude.ToString() + fieldSpliter + sample_cel[k].speed.ToString() + fieldSpliter + sample_cel[k].precision.ToString() + fieldSpliter + sample_cel[k].altitude.ToString() + fieldSpliter + sample_cel[k].heading.ToString() + fieldSpliter + sample_cel[k].age.ToString());
                                    break;
                                    // Access Database
                                    case 2:
                                        try
                                        {
                                            // All values, numbers included, are written as quoted
                                            // text into a table with SMALLINT and DOUBLE columns.
                                            // An insert the database rejects goes to the catch
                                            // below.
                                            AdoAccessCommand.CommandText = "INSERT INTO `CAN_evtList` VALUES (" +
                                                "'" + sample_cel[k].regId.ToString() + "'" + "," +
                                                "'" + myParent.access_escape(sample_cel[k].mId) + "'" + "," +
                                                "'" + sample_cel[k].eventID.ToString() + "'" + "," +
                                                "'" + evtIDTranslation + "'" + "," +
                                                "'" + sample_cel[k].vIndex.ToString() + "'" + "," +
                                                "'" + myParent.access_escape(myDb.getCANVar_Description(sample_cel[k].mId, sample_cel[k].vIndex)) + "'" + "," +
                                                "'" + sample_cel[k].vValue.ToString() + "'" + "," +
                                                "'" + sample_cel[k].slope.ToString() + "'" + "," +
                                                "'" + myParent.access_escape(sample_cel[k].address) + "'" + "," +
                                                "'" + myParent.access_escape(gps_GMT) + "'" + "," +
                                                "'" + myParent.access_escape(system_GMT) + "'" + "," +
                                                "'" + sample_cel[k].latitude.ToString() + "'" + "," +
                                                "'" + sample_cel[k].longitude.ToString() + "'" + "," +
                                                "'" + sample_cel[k].speed.ToString() + "'" + "," +
                                                "'" + sample_cel[k].precision.ToString() + "'" + "," +
                                                "'" + sample_cel[k].altitude.ToString() + "'" + "," +
                                                "'" + sample_cel[k].heading.ToString() + "'" + "," +
                                                "'" + sample_cel[k].age.ToString() + "'" +
                                            ")";
                                            AdoAccessCommand.ExecuteNonQuery();

                                        }
                                        catch
                                        {
                                            // After a failed insert the regId is looked up. If it
                                            // already exists, the sample counts as a duplicate and
                                            // is dropped silently; only a count of 0 records it in
                                            // sql_evtList_notCreated.
                                            AdoAccessCommand.CommandText = "SELECT COUNT(*) FROM `CAN_evtList` WHERE `regId` = '" + sample_cel[k].regId.ToString() + "'";
                                            int result = (int)AdoAccessCommand.ExecuteScalar();
                                            if (result == 0)
                                            {
                                                sql_evtList_notCreated = sql_evtList_notCreated + "(" +
                                                "'" + sample_cel[k].regId.ToString() + "'" + "," +
                                                "'" + myParent.access_escape(sample_cel[k].mId) + "'" + "," +
                                                "'" + sample_cel[k].eventID.ToString() + "'" + "," +
                                                "'" + evtIDTranslation + "'" + "," +
                                                "'" + sample_cel[k].vIndex.ToString() + "'" + "," +
                                                "'" + myDb.getCANVar_Description(sample_cel[k].mId, sample_cel[k].vIndex) + "'" + "," +
                                                "'" + sample_cel[k].vValue.ToString() + "'" + "," +
                                                "'" + sample_cel[k].slope.ToString() + "'" + "," +
                                                "'" + myParent.access_escape(sample_cel[k].address) + "'" + "," +
                                                "'" + myParent.access_escape(gps_GMT) + "'" + "," +
                                                "'" + myParent.access_escape(system_GMT) + "'" + "," +
                                                "'" + sample_cel[k].latitude.ToString() + "'" + "," +
                                                "'" + sample_cel[k].longitude.ToString() + "'" + "," +
                                                "'" + sample_cel[k].speed.ToString() + "'" + "," +
                                                "'" + sample_cel[k].precision.ToString() + "'" + "," +
                                                "'" + sample_cel[k].altitude.ToString() + "'" + "," +
                                                "'" + sample_cel[k].heading.ToString() + "'" + "," +
                                                "'" + sample_cel[k].age.ToString() + "'" +
                                                ")\r\n";
                                            }
                                        }

                                    break;
                                    case 3:
                                        // One single-row table per sample, using the shared widths
                                        // so its columns align with the header; its cells keep the
                                        // default background.
                                        PdfPTable rowTable = new PdfPTable(PDF_TableCellRelativeWidths);
                                        rowTable.WidthPercentage = 100;

                                        rowTable.AddCell(new Phrase(sample_cel[k].regId.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].mId.ToString(), PDF_TableFont));
                                        // A null mobile description or timestamp is replaced by
                                        // empty text in the PDF cells.
                                        rowTable.AddCell(new Phrase(itemx.mDescription ?? "", PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].eventID.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(evtIDTranslation.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].vIndex.ToString(), PDF_TableFont));
                                        // The variable description is looked up for each sample
                                        // and each format branch, keyed by the sample's mobile id
                                        // and vIndex.
                                        rowTable.AddCell(new Phrase(myDb.getCANVar_Description(sample_cel[k].mId, sample_cel[k].vIndex).ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].vValue.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].slope.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].address.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(gps_GMT ?? "", PDF_TableFont));
                                        rowTable.AddCell(new Phrase(system_GMT ?? "", PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].latitude.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].longitude.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].speed.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].precision.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].altitude.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].heading.ToString(), PDF_TableFont));
                                        rowTable.AddCell(new Phrase(sample_cel[k].age.ToString(), PDF_TableFont));

                                        document.Add(rowTable);
                                    break;
                                    default:
                                    break;
                                }

                                // Every sample is counted because excludeRowsWithNoData is always
                                // true here.
                                reports_count++;
                            }
                        }

                        // Releases this event's samples before the next event is fetched.
                        sample_cel = null;
                    }

                }

                // One log line per mobile, with the total over all its events.
                if (reports_count > 0)
                {
                    logAdd("Ok (" + reports_count + " registros).\r\n");
                }
                else
                {
                    logAdd("Ok (sin registros).\r\n");
                }
            }

            // Cerramos el archivo
            switch (fileFormat)
            {
                // Excel text format
                case 1:
                    // The final close mirrors the cancel branches for each format.
                    t.Close();
                    fs.Dispose();
                break;
                // Access Database
                case 2:
                    // Cerramos la base de datos
                    AdoAccessCommand = null;
                    // The connection is closed first; the log window that follows only shows the
                    // collected text.
                    AdoAccessConnection.Close();
                    AdoAccessConnection = null;

                    // Establecemos el informe de errores
                    if (sql_mList_notCreated != "" || sql_evtList_notCreated != "")
                    {
                        // Se generaron errores algún los registros
                        frmLog myLog = new frmLog();
                        // Shown only if at least one mList or CAN_evtList row was rejected; each
                        // table's tuples appear under their own heading.
                        myLog.txtLog.Text = "Por errores no identificados los siguientes registros no pudieron ser guardados:\r\n\r\n";

                        if (sql_mList_notCreated != "")
                        {
                            myLog.txtLog.Text += "En la tabla `mList`:\r\n" + sql_mList_notCreated + "\r\n";
                        }

                        if (sql_evtList_notCreated != "")
                        {
                            myLog.txtLog.Text += "En la tabla `CAN_evtList`:\r\n" + sql_evtList_notCreated + "\r\n";
                        }

                        // Non-modal, so the completion question below appears while the log is
                        // open.
                        myLog.Show();
                    }
                break;
                case 3:
                    try
                    {
                        if (writer != null)
                            writer.Close();
                    }
                    catch { }

                    if (document != null)
                        document.Close();

                    if (fs != null)
                        fs.Dispose();
                break;
                default:
                break;
            }

            logAdd("Listo.\r\n");

            // On Yes, the file is opened with the program the shell associates with its extension;
            // a failure is only reported.
            DialogResult opt = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);
            if (opt == DialogResult.Yes)
            {
                try
                {
                    Process.Start(myFilePath);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("No se pudo abrir el archivo.\r\n Error: [{0}]",ex.Message));
                }
            }

            // Reached on every finish that was not cancelled, after the optional open attempt.
            setWorkingState(false);
        }
        #endregion
    }
}
