/*
 * Exports the passenger counter history of the mobiles checked in the form's list to a
 * tab-separated text file, an Access database or a landscape PDF table, picked by fileFormat 1, 2
 * or 3. After a save dialog, the output is prepared for the chosen format, then each mobile's
 * history is synced for the picked date range, read back from myDb and written row by row. When
 * the summary checkbox is set, counts are also summed per door and registered through myDb's
 * passengerStat calls; for the text format they are then written to a second "(totales)" file.
 * Cancellation works through the shared stop flags on myParent and myDb, polled between DoEvents
 * calls, and every exit path closes the format's writers and resets the working state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.Data.OleDb;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using ADODB;
using ADOX;

namespace AVL_Plus
{
    public partial class frmStdDoc01 : Form
    {
        /// <summary>
        /// fileFormat selects the output: 1 is tab-separated text saved as .csv, 2 is an Access
        /// .mdb, 3 is a PDF. Any other value leaves the dialog with no filter and no output object,
        /// so the later format switches do nothing for it.
        /// </summary>
        void runPassengerHistory(int fileFormat)
        {
            bool isStat = true;
            // When set, per-door totals are collected and registered through myDb and, for the
            // text format, written to a separate totals file.
            bool sumControl = chkboxStatSummary.Checked;
            bool isLocalTime = chkboxTimeZone.Checked;
            DateTime dateInitial;
            DateTime dateFinal;
            // The pickers are read as local times and turned into UTC when the local-time option
            // is checked; otherwise their values are passed on unchanged and taken to be UTC
            // already. The same flag later turns stored UTC timestamps back into local time for
            // output.
            if (isLocalTime)
            {
                dateInitial = dtpFechaInicio.Value.ToUniversalTime();
                dateFinal = dtpFechaFinal.Value.ToUniversalTime();
            }
            else
            {
                dateInitial = dtpFechaInicio.Value;
                dateFinal = dtpFechaFinal.Value;
            }
            PdfWriter writer = null;
            Document document = null;
            PdfPTable table = null;
            // Relative column widths for the PDF table. There are eleven of them, one per header
            // cell added below, and every data row must add exactly eleven cells or iTextSharp
            // will not complete the row.
            float[] widths = new float[] { 0.5f, 0.3f, 2.3f, 2.9f, 0.5f, 0.5f, 0.5f, 0.5f, 0.5f, 0.9f, 0.9f };
            iTextSharp.text.Font fontPDF = new iTextSharp.text.Font();
            fontPDF.Size = 5;
            // A tab is used as the field separator even though the file is offered with a .csv
            // extension.
            string sep = "\t";
            StreamWriter buffer = null;
            FileStream stream = null;
            OleDbConnection myConn = null;
            OleDbCommand myCmd = null;
            // These two strings collect, as SQL value tuples, the Access rows whose INSERT failed.
            // They are shown to the user in a log window at the end of an Access export.
            string sqlInsert_redundants_mList = "";
            string sqlInsert_redundants_passengersLog = "";
            dtOps dTime = new dtOps();
            SaveFileDialog saveFile = new SaveFileDialog();
            // The filter and default extension depend on the format. The default extension is also
            // used to build the suggested file name below.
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
            saveFile.FileName = "historial_de_pasajeros." + saveFile.DefaultExt;
            saveFile.RestoreDirectory = true; //Restore current directory or not 
            saveFile.AddExtension = true;
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                string fileRoute_doc = saveFile.FileName;
                // The totals file name is made by inserting "(totales)" four characters from the
                // end. For "historial_de_pasajeros.csv" this gives
                // "historial_de_pasajeros(totales).csv", so the insert lands just before a dot and
                // three-letter extension.
                string fileRoute_itStat = fileRoute_doc.Insert(fileRoute_doc.Length - 4, "(totales)");
                // Working state is switched on only after the user confirms the dialog. Every
                // early return from here on switches it back off.
                setWorkingState(true);
                logClear();
                logAdd("Preparando archivos para la operación.\r\n");
                // An existing file is deleted first. The Access catalog create call below needs
                // the path to be free, and for the other formats this stops OpenOrCreate from
                // leaving old bytes past the new end of the file.
                if (File.Exists(fileRoute_doc))
                {
                    try
                    {
                        File.Delete(fileRoute_doc);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show("Error al reescribir el archivo.\r\n" + err.Message);
                        logAdd("Error al sobrescribir el archivo.\r\n");
                        logAdd("Listo (Cancelado por error).\r\n");
                        setWorkingState(false);
                        return;
                    }
                }
                // The Access format gets no FileStream because the Jet provider creates and owns
                // the .mdb file itself.
                if (fileFormat != 2)
                    stream = new FileStream(fileRoute_doc, FileMode.OpenOrCreate, FileAccess.Write);
                try
                {
                    switch (fileFormat)
                    {
                        case 1:
                            // Encoding.Unicode writes UTF-16 little-endian text with a byte order
                            // mark.
                            buffer = new StreamWriter(stream, Encoding.Unicode);
                            if (sumControl)
                            {
                                // The totals storage in myDb is initialised here in the text
                                // branch. A failure aborts the export before any data row is
                                // written.
                                try
                                {
                                    myDb.passengerStatInitData();
                                }
                                catch (Exception err)
                                {
                                    MessageBox.Show("Error al iniciar archivo de totales.\r\n\r\n" + err.Message);
                                    logAdd("Error al iniciar la estadística.\r\n");
                                    logAdd("Listo (Cancelado por error).\r\n");
                                    stream.Dispose();
                                    setWorkingState(false);
                                    return;
                                }
                            }
                            // Header row. The field order must match the data rows written later.
                            buffer.WriteLine(
                                "regId" + sep +
                                "mId" + sep +
                                "mDescription" + sep +
                                "p_station" + sep +
                                "p_total" + sep +
                                "p_doorId" + sep +
                                "p_ingresos" + sep +
                                "p_salidas" + sep +
                                "p_bloqueos" + sep +
                                "gps_datetime" + sep +
                                "system_datetime");
                            break;
                        case 2:
                            logAdd("Creando base de datos.\r\n");
                            ADOX.CatalogClass catalog = new ADOX.CatalogClass();
                            // ADOX creates an empty database file. Engine Type 5 selects the Jet
                            // 4.0 format.
                            catalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileRoute_doc + ";Jet OLEDB:Engine Type=5");
                            ADODB.Connection con = catalog.ActiveConnection as ADODB.Connection;
                            // The catalog's own connection is closed and released so the file can
                            // be opened again through OleDbConnection below.
                            if (con != null) con.Close();
                            catalog.ActiveConnection = null;
                            catalog = null;

                            String myConnectionString;
                            myConnectionString = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source = " + fileRoute_doc + ";";
                            myConn = new OleDbConnection(myConnectionString);
                            myCmd = new OleDbCommand();
                            myCmd.Connection = myConn;
                            myConn.Open();
                            // mId is the primary key, so inserting the same mobile twice fails.
                            // That failure is caught in the loop and recorded in
                            // sqlInsert_redundants_mList.
                            myCmd.CommandText = "CREATE TABLE `mList` (`mId` CHAR(4) NOT NULL PRIMARY KEY, `mDescription` CHAR(60), `mPlaca` CHAR(20), `mDevice` CHAR(15), `mDevice_version` CHAR(7), `mImei` CHAR(15), `mPhoneNumber` CHAR(15), `mDriverId` CHAR(15), `mActivo` CHAR(1));";
                            myCmd.ExecuteNonQuery();
                            logAdd("Se creo la tabla de móviles.\r\n");
                            // regId is the primary key. The two timestamp columns are CHAR(19),
                            // which is exactly the length of "yyyy-MM-dd HH:mm:ss", and the three
                            // counts are stored as INTEGER.
                            myCmd.CommandText = "CREATE TABLE `passengersLog` (`regId` CHAR(20) NOT NULL PRIMARY KEY, `mId` CHAR(4), `p_station` CHAR(80), `p_total` CHAR(1), `p_doorId` CHAR(2), `p_ingresos` INTEGER, `p_salidas` INTEGER, `p_bloqueos` INTEGER, `gps_datetime` CHAR(19), `system_datetime` CHAR(19))";
                            myCmd.ExecuteNonQuery();
                            logAdd("Se creo la tabla de historial.\r\n");
                            break;
                        case 3:
                            // A rotated A4 page gives a landscape layout with 10-point margins.
                            document = new Document(PageSize.A4.Rotate());
                            document.SetMargins(10, 10, 10, 10);
                            // The writer must be bound to the document before Open is called, or
                            // nothing is written to the stream.
                            writer = PdfWriter.GetInstance(document, stream);
                            document.Open();
                            // The header is added as its own one-row table with a light gray
                            // default cell background. Data rows are later added as separate
                            // tables that do not set this background.
                            table = new PdfPTable(widths);
                            table.WidthPercentage = 100;
                            table.DefaultCell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                            table.AddCell(new Phrase("regId", fontPDF));
                            table.AddCell(new Phrase("mId", fontPDF));
                            table.AddCell(new Phrase("mDescription", fontPDF));
                            table.AddCell(new Phrase("p_station", fontPDF));
                            table.AddCell(new Phrase("p_total", fontPDF));
                            table.AddCell(new Phrase("p_doorId", fontPDF));
                            table.AddCell(new Phrase("p_ingresos", fontPDF));
                            table.AddCell(new Phrase("p_salidas", fontPDF));
                            table.AddCell(new Phrase("p_bloqueos", fontPDF));
                            table.AddCell(new Phrase("gps_datetime", fontPDF));
                            table.AddCell(new Phrase("system_datetime", fontPDF));
                            document.Add(table);
                            break;
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error al crear el archivo.\r\n" + err.Message);
                    logAdd("Error al crear el archivo.\r\n");
                    logAdd("Cancelado");
                    if (stream != null) stream.Dispose();
                    if (myConn != null) myConn.Close();
                    setWorkingState(false);
                    return;
                }
                logAdd("Móviles a consultar " + chklistMovilesOrFleets.CheckedItems.Count.ToString() + ".\r\n");
                // The local passenger_log data is cleared once before the loop. Each mobile's
                // records are then synced in and read back by mobile ID.
                myDb.clearData("passenger_log");
                for (int ndr = 0; ndr < chklistMovilesOrFleets.CheckedItems.Count; ndr++)
                {
                    // DoEvents lets the UI handle clicks so the stop flag can be raised. The flag
                    // is checked in three places: before each mobile, right after its sync, and
                    // before each record.
                    Application.DoEvents();
                    if (myParent.stop == true)
                    {
                        logAdd("Cancelado.\r\n");
                        switch (fileFormat)
                        {
                            case 1:
                                buffer.Close();
                                stream.Dispose();
                                break;
                            case 2:
                                myCmd = null;
                                myConn.Close();
                                myConn = null;
                                break;
                            case 3:
                                try { if (writer != null) writer.Close(); }
                                catch { }
                                if (document != null) document.Close();
                                if (stream != null) stream.Dispose();
                                break;
                        }
                        setWorkingState(false);
                        // Both stop flags are reset so the next export does not stop at once.
                        myParent.stop = false;
                        myDb.stop = false;
                        return;
                    }
                    suMobile mobile = (suMobile)chklistMovilesOrFleets.CheckedItems[ndr];
                    logAdd("Móvil ID: " + mobile.mId + " - Descripción: " + mobile.mDescription + ". ");
                    switch (fileFormat)
                    {
                        // In the Access format each mobile is also added to mList before its
                        // history. An insert that fails, for example a repeated mId, does not stop
                        // the export.
                        case 2:
                            try
                            {
                                myCmd.CommandText = "INSERT INTO `mList` VALUES ('" +
                                    myParent.access_escape(mobile.mId) + "', '" +
                                    myParent.access_escape(mobile.mDescription) + "', '" +
                                    myParent.access_escape(mobile.mPlaca) + "', '" +
                                    myParent.access_escape(mobile.mDevice) + "', '" +
                                    myParent.access_escape(mobile.mDevice_version) + "', '" +
                                    myParent.access_escape(mobile.mImei) + "', '" +
                                    myParent.access_escape(mobile.mPhoneNumber) + "', '" +
                                    mobile.mDriverId.ToString() + "', '" +
                                    myParent.access_escape(mobile.mActivo) + "');";
                                myCmd.ExecuteNonQuery();
                            }
                            catch
                            {
                                // The failed mobile is kept as a value tuple followed by CRLF so
                                // it can be listed to the user afterwards.
                                sqlInsert_redundants_mList += "('" +
                                    myParent.access_escape(mobile.mId) + "', '" +
                                    myParent.access_escape(mobile.mDescription) + "', '" +
                                    myParent.access_escape(mobile.mPlaca) + "', '" +
                                    myParent.access_escape(mobile.mDevice) + "', '" +
                                    myParent.access_escape(mobile.mDevice_version) + "', '" +
                                    myParent.access_escape(mobile.mImei) + "', '" +
                                    myParent.access_escape(mobile.mPhoneNumber) + "', '" +
                                    mobile.mDriverId.ToString() + "', '" +
                                    myParent.access_escape(mobile.mActivo) + "')\r\n";
                            }
                            break;
                    }
                    try
                    {
                        // The sync uses the UTC range computed above. An exception with an empty
                        // message is treated as a cancellation and only raises the stop flag,
                        // which the check just below then acts on. Any other message is shown and
                        // the export goes on to read whatever the store holds for this mobile.
                        myDb.syncPassengerHistory(mobile.mId, dateInitial, dateFinal);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message == "")
                        {
                            myParent.stop = true;
                        }
                        else
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                    Application.DoEvents();
                    if (myParent.stop == true)
                    {
                        logAdd("Cancelado.\r\n");
                        switch (fileFormat)
                        {
                            case 1:
                                buffer.Close();
                                stream.Dispose();
                                break;
                            case 2:
                                myCmd = null;
                                myConn.Close();
                                myConn = null;
                                break;
                            case 3:
                                try { if (writer != null) writer.Close(); }
                                catch { }
                                if (document != null) document.Close();
                                if (stream != null) stream.Dispose();
                                break;
                        }
                        // Unlike the cancel before the sync, this path also deletes any totals
                        // already registered when the summary is enabled.
                        if (sumControl) myDb.passengerStatDelete();
                        setWorkingState(false);
                        myParent.stop = false;
                        myDb.stop = false;
                        return;
                    }
                    // A null or empty result is reported as having no records, and nothing is
                    // written for this mobile.
                    suPassengerLog[] passengerLog = myDb.getPassengerHistory(mobile.mId, dateInitial, dateFinal);
                    if (passengerLog != null && passengerLog.Count() > 0)
                    {
                        // controlWriter counts every record handled for this mobile, whether or
                        // not its Access insert worked. It feeds only the log line.
                        int controlWriter = 0;
                        // Holds the summary sums for this mobile. The outer key is the door ID as
                        // text, and each inner dictionary keeps running sums under "ingresos",
                        // "salidas" and "bloqueos".
                        Dictionary<string, Dictionary<string, int>> doorSummary = new Dictionary<string, Dictionary<string, int>>();
                        for (int ndx = 0; ndx < passengerLog.Count(); ndx++)
                        {
                            Application.DoEvents();
                            if (myParent.stop == true)
                            {
                                logAdd("Cancelado.\r\n");
                                switch (fileFormat)
                                {
                                    case 1:
                                        buffer.Close();
                                        stream.Dispose();
                                        break;
                                    case 2:
                                        myCmd = null;
                                        myConn.Close();
                                        myConn = null;
                                        break;
                                    case 3:
                                        try { if (writer != null) writer.Close(); }
                                        catch { }
                                        if (document != null) document.Close();
                                        if (stream != null) stream.Dispose();
                                        break;
                                }
                                if (sumControl) myDb.passengerStatDelete();
                                setWorkingState(false);
                                myParent.stop = false;
                                myDb.stop = false;
                                return;
                            }
                            string gps_UTC;
                            string system_UTC;
                            // The all-zero timestamp marks a missing time and is passed through as
                            // it is, since it cannot be parsed. Other values are parsed as UTC and
                            // shown in local time; for example 15:00:00 UTC becomes 10:00:00 in a
                            // UTC−5 zone.
                            if (isLocalTime && (passengerLog[ndx].gps_UTC != "0000-00-00 00:00:00"))
                            {
                                DateTime dt = dTime.getFromStr(passengerLog[ndx].gps_UTC, DateTimeKind.Utc);
                                dt = dt.ToLocalTime();
                                gps_UTC = dt.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                gps_UTC = passengerLog[ndx].gps_UTC;
                            }
                            if (isLocalTime && (passengerLog[ndx].system_UTC != "0000-00-00 00:00:00"))
                            {
                                DateTime dt = dTime.getFromStr(passengerLog[ndx].system_UTC, DateTimeKind.Utc);
                                dt = dt.ToLocalTime();
                                system_UTC = dt.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                            {
                                system_UTC = passengerLog[ndx].system_UTC;
                            }
                            if (isStat)
                            {
                                switch (fileFormat)
                                {
                                    case 1:
                                        // Text fields go through csv_filter and counts through
                                        // ToString. The field order follows the header written at
                                        // setup.
                                        buffer.WriteLine(
                                            passengerLog[ndx].regId.ToString() + sep +
                                            passengerLog[ndx].mId + sep +
                                            myParent.csv_filter(mobile.mDescription) + sep +
                                            myParent.csv_filter(passengerLog[ndx].p_station) + sep +
                                            passengerLog[ndx].p_total + sep +
                                            passengerLog[ndx].p_doorId.ToString() + sep +
                                            passengerLog[ndx].p_ingresos.ToString() + sep +
                                            passengerLog[ndx].p_salidas.ToString() + sep +
                                            passengerLog[ndx].p_bloqueos.ToString() + sep +
                                            gps_UTC + sep +
                                            system_UTC);
                                        break;
                                    case 2:
                                        try
                                        {
                                            // Every value is put in quotes, including the three
                                            // counts going into INTEGER columns, and strings are
                                            // passed through access_escape.
                                            myCmd.CommandText = "INSERT INTO `passengersLog` VALUES (" +
                                                "'" + passengerLog[ndx].regId.ToString() + "'," +
                                                "'" + myParent.access_escape(passengerLog[ndx].mId) + "'," +
                                                "'" + myParent.access_escape(passengerLog[ndx].p_station) + "'," +
                                                "'" + myParent.access_escape(passengerLog[ndx].p_total) + "'," +
                                                "'" + myParent.access_escape(passengerLog[ndx].p_doorId.ToString()) + "'," +
                                                "'" + passengerLog[ndx].p_ingresos.ToString() + "'," +
                                                "'" + passengerLog[ndx].p_salidas.ToString() + "'," +
                                                "'" + passengerLog[ndx].p_bloqueos.ToString() + "'," +
                                                "'" + myParent.access_escape(gps_UTC) + "'," +
                                                "'" + myParent.access_escape(system_UTC) + "')";
                                            myCmd.ExecuteNonQuery();
                                        }
                                        catch
                                        {
                                            // When an insert fails, the table is checked for the
                                            // regId. If it is already there, the row is a repeat
                                            // and is dropped without a message. A count of zero
                                            // means the failure had some other cause, and the row
                                            // is added to the list shown at the end.
                                            myCmd.CommandText = "SELECT COUNT(*) FROM `passengersLog` WHERE `regId` = '" + passengerLog[ndx].regId.ToString() + "'";
                                            int myCount = (int)myCmd.ExecuteScalar();
                                            if (myCount == 0)
                                            {
                                                sqlInsert_redundants_passengersLog += "(" +
                                                    "'" + passengerLog[ndx].regId.ToString() + "'," +
                                                    "'" + myParent.access_escape(passengerLog[ndx].mId) + "'," +
                                                    "'" + myParent.access_escape(passengerLog[ndx].p_station) + "'," +
                                                    "'" + myParent.access_escape(passengerLog[ndx].p_total) + "'," +
                                                    "'" + myParent.access_escape(passengerLog[ndx].p_doorId.ToString()) + "'," +
                                                    "'" + passengerLog[ndx].p_ingresos.ToString() + "'," +
                                                    "'" + passengerLog[ndx].p_salidas.ToString() + "'," +
                                                    "'" + passengerLog[ndx].p_bloqueos.ToString() + "'," +
                                                    "'" + myParent.access_escape(gps_UTC) + "'," +
                                                    "'" + myParent.access_escape(system_UTC) + "')\r\n";
                                            }
                                        }
                                        break;
                                    case 3:
                                        // Each record becomes its own one-row, eleven-column table
                                        // that uses the same relative widths, so its columns line
                                        // up under the header table. Null descriptions and
                                        // timestamps are replaced with empty strings.
                                        table = new PdfPTable(widths);
                                        table.WidthPercentage = 100;
                                        table.AddCell(new Phrase(passengerLog[ndx].regId.ToString(), fontPDF));
                                        table.AddCell(new Phrase(passengerLog[ndx].mId.ToString(), fontPDF));
                                        table.AddCell(new Phrase(mobile.mDescription ?? "", fontPDF));
                                        table.AddCell(new Phrase(passengerLog[ndx].p_station.ToString(), fontPDF));
                                        table.AddCell(new Phrase(passengerLog[ndx].p_total.ToString(), fontPDF));
                                        table.AddCell(new Phrase(passengerLog[ndx].p_doorId.ToString(), fontPDF));
                                        table.AddCell(new Phrase(passengerLog[ndx].p_ingresos.ToString(), fontPDF));
                                        table.AddCell(new Phrase(passengerLog[ndx].p_salidas.ToString(), fontPDF));
                                        table.AddCell(new Phrase(passengerLog[ndx].p_bloqueos.ToString(), fontPDF));
                                        table.AddCell(new Phrase(gps_UTC ?? "", fontPDF));
                                        table.AddCell(new Phrase(system_UTC ?? "", fontPDF));
                                        document.Add(table);
                                        break;
                                }
                                controlWriter++;
                                if (sumControl)
                                {
                                    // Only rows whose p_total is "Y" and whose door ID turns into
                                    // non-empty text count toward the summary. Other rows are
                                    // exported but not summed.
                                    if ((passengerLog[ndx].p_total == "Y") && (!String.IsNullOrEmpty(passengerLog[ndx].p_doorId.ToString())))
                                    {
                                        // Repeated door IDs add to the existing sums. For example,
                                        // two "Y" rows for door "1" with ingresos 3 and 2 leave
                                        // ingresos at 5 for that door.
                                        if (doorSummary.ContainsKey(passengerLog[ndx].p_doorId.ToString()))
                                        {
                                            doorSummary[passengerLog[ndx].p_doorId.ToString()]["ingresos"] = doorSummary[passengerLog[ndx].p_doorId.ToString()]["ingresos"] + passengerLog[ndx].p_ingresos;
                                            doorSummary[passengerLog[ndx].p_doorId.ToString()]["salidas"] = doorSummary[passengerLog[ndx].p_doorId.ToString()]["salidas"] + passengerLog[ndx].p_salidas;
                                            doorSummary[passengerLog[ndx].p_doorId.ToString()]["bloqueos"] = doorSummary[passengerLog[ndx].p_doorId.ToString()]["bloqueos"] + passengerLog[ndx].p_bloqueos;
                                        }
                                        else
                                        {
                                            Dictionary<string, int> new_door = new Dictionary<string, int>();
                                            new_door.Add("ingresos", passengerLog[ndx].p_ingresos);
                                            new_door.Add("salidas", passengerLog[ndx].p_salidas);
                                            new_door.Add("bloqueos", passengerLog[ndx].p_bloqueos);
                                            doorSummary.Add(passengerLog[ndx].p_doorId.ToString(), new_door);
                                        }
                                    }
                                }
                            }
                        }
                        if (sumControl)
                        {
                            // Each door's sums are registered, then one more row named "Total"
                            // holds the sum over all doors. Doors "1" and "2" with ingresos 5 and
                            // 4 give a Total of 9. The Total row is registered even when no door
                            // qualified, with all three counts at zero.
                            int globalIngresos = 0;
                            int globalSalidas = 0;
                            int globalBloqueos = 0;
                            foreach (KeyValuePair<string, Dictionary<string, int>> item in doorSummary)
                            {
                                int door_ingresos = item.Value["ingresos"];
                                int door_salidas = item.Value["salidas"];
                                int door_bloqueos = item.Value["bloqueos"];
                                // A false return from passengerStatReg stops the whole export. The
                                // stream or connection is closed before returning.
                                if (!myDb.passengerStatReg(
                                    mobile.mId,
                                    mobile.mDescription.TrimEnd(),
                                    item.Key,
                                    door_ingresos,
                                    door_salidas,
                                    door_bloqueos))
                                {
                                    MessageBox.Show("Error al registrar los totales.\r\nConsulte a su proveedor de servicio AVL.");
                                    logAdd("Error al registrar la estadística.\r\n");
                                    logAdd("Listo (Cancelado por error).\r\n");
                                    if (stream != null) stream.Dispose();
                                    if (myConn != null) myConn.Close();
                                    setWorkingState(false);
                                    return;
                                }
                                globalIngresos = globalIngresos + door_ingresos;
                                globalSalidas = globalSalidas + door_salidas;
                                globalBloqueos = globalBloqueos + door_bloqueos;
                            }
                            if (!myDb.passengerStatReg(
                                mobile.mId,
                                mobile.mDescription.TrimEnd(),
                                "Total",
                                globalIngresos,
                                globalSalidas,
                                globalBloqueos))
                            {
                                MessageBox.Show("Error al registrar los totales.\r\nConsulte a su proveedor de servicio AVL.");
                                logAdd("Error al registrar la estadística.\r\n");
                                logAdd("Listo (Cancelado por error).\r\n");
                                if (stream != null) stream.Dispose();
                                if (myConn != null) myConn.Close();
                                setWorkingState(false);
                                return;
                            }
                        }
                        logAdd("Ok (" + controlWriter.ToString() + " registros).\r\n");
                        passengerLog = null;
                    }
                    else
                    {
                        logAdd("Ok (sin registros).\r\n");
                    }
                }
                // Final step for each format. The main output is closed first so it is complete
                // before any totals file is written or the user is offered to open it.
                switch (fileFormat)
                {
                    case 1:
                        buffer.Close();
                        stream.Dispose();
                        // The totals file is written only in the text format. It is filled from
                        // passengerStatGet, and the stored totals are deleted after writing so the
                        // next run starts empty.
                        if (sumControl)
                        {
                            if (File.Exists(fileRoute_itStat))
                            {
                                try
                                {
                                    File.Delete(fileRoute_itStat);
                                }
                                catch (Exception err)
                                {
                                    MessageBox.Show("Error al sobrescribir el archivo de totales.\r\n" + err.Message);
                                    logAdd("Error al sobrescribir el archivo de totales.\r\n");
                                    logAdd("Listo (Cancelado por error).\r\n");
                                    setWorkingState(false);
                                    return;
                                }
                            }
                            // The totals file uses the same UTF-16 encoding and tab separator as
                            // the main file.
                            FileStream stream_itStat = new FileStream(fileRoute_itStat, FileMode.OpenOrCreate, FileAccess.Write);
                            StreamWriter buffer_itStat = new StreamWriter(stream_itStat, Encoding.Unicode);

                            buffer_itStat.WriteLine(
                                "mId" + sep +
                                "mDescription" + sep +
                                "p_doorId" + sep +
                                "p_ingresos" + sep +
                                "p_salidas" + sep +
                                "p_bloqueos");

                            string[][] resApiStat = myDb.passengerStatGet();
                            for (int ndx = 0; ndx < resApiStat.Length; ndx++)
                            {
                                string registro = "";
                                // Each field is followed by a tab, including the last one, so
                                // every line ends with a separator.
                                for (int subegIndx = 0; subegIndx < resApiStat[ndx].Length; subegIndx++)
                                {
                                    registro = registro + string.Format("{0}{1}", resApiStat[ndx][subegIndx], sep);
                                }
                                buffer_itStat.WriteLine(registro);
                            }
                            buffer_itStat.Close();
                            stream_itStat.Dispose();
                            myDb.passengerStatDelete();
                        }
                        break;
                    case 2:
                        myCmd = null;
                        myConn.Close();
                        myConn = null;
                        // If any Access inserts failed, their value tuples are listed per table in
                        // a log window. The window is shown without blocking, so this method
                        // finishes at once.
                        if (sqlInsert_redundants_mList != "" || sqlInsert_redundants_passengersLog != "")
                        {
                            frmLog frmParent = new frmLog();
                            frmParent.txtLog.Text = "Por errores no identificados los siguientes registros no pudieron ser guardados:\r\n\r\n";
                            if (sqlInsert_redundants_mList != "")
                            {
                                frmParent.txtLog.Text = frmParent.txtLog.Text + "En la tabla `mList`:\r\n" + sqlInsert_redundants_mList + "\r\n";
                            }
                            if (sqlInsert_redundants_passengersLog != "")
                            {
                                frmParent.txtLog.Text = frmParent.txtLog.Text + "En la tabla `passengersLog`:\r\n" + sqlInsert_redundants_passengersLog + "\r\n";
                            }
                            frmParent.Show();
                        }
                        break;
                    case 3:
                        // Closing the writer ends the PDF. An exception from it is ignored so the
                        // document and stream are still closed.
                        try { if (writer != null) writer.Close(); }
                        catch { }
                        if (document != null) document.Close();
                        if (stream != null) stream.Dispose();
                        break;
                }
                logAdd("Listo.\r\n");
                if (sumControl)
                {
                    frmOpenFile frmParent = new frmOpenFile();
                    frmParent.lblDialog.Text = "Proceso terminado. \r\n¿Qué desea hacer?";
                    frmParent.btnOpenHistoryFile.Text = "Abrir Historial de Pasajeros";
                    frmParent.btnOpenSummaryFile.Text = "Abrir Resumen de Totales";

                    frmParent.fileName = fileRoute_doc;
                    frmParent.fileNameStat = fileRoute_itStat;
                    // The totals button is enabled only for the text format, because only that
                    // branch writes the totals file.
                    frmParent.btnOpenSummaryFile.Enabled = sumControl && fileFormat == 1;
                    frmParent.ShowDialog(this);
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        try
                        {
                            // Process.Start with a file path opens it in whatever program is
                            // registered for its extension. A failure is reported and not
                            // rethrown.
                            Process.Start(fileRoute_doc);
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(String.Format("No se pudo abrir el archivo.\r\n Error: [{0}]",
                                                          err.Message));
                        }
                    }
                }
            }
            // This also runs when the save dialog is cancelled, where the working state was never
            // switched on.
            setWorkingState(false);
        }
    }
}
