/*
 * Exports the alert history of every checked mobile for the chosen date range as tab-separated
 * text, an .mdb database or a landscape PDF, picked by fileFormat 1, 2 or 3. runAlertHistory asks
 * for a target path and deletes any existing file there. It then writes the header or creates the
 * tables. For each mobile it syncs and reads alerts through myDb and writes one row per alert.
 * Between steps it pumps UI events and checks myParent.stop; on a stop it closes the current
 * format's output, clears both stop flags and returns. Rows the database rejects are collected as
 * text and shown in a log window at the end.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using IniFile;
using System.IO;
using System.Text;
using System.Data.OleDb;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace AVL_Plus
{
    public partial class frmStdDoc01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps null to an empty string and anything else to its ToString text, so each OleDb
        /// parameter below gets a string value; for example an unset plate becomes an empty field
        /// instead of a null parameter.
        /// </summary>
        private static string dbValue(object value)
        {
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// Runs the whole export on the UI thread. fileFormat 1 writes tab-separated text, 2 an
        /// .mdb file and 3 a PDF; any other value leaves the filter and DefaultExt unset and writes
        /// no rows. setWorkingState(true) is called only after a path is chosen, and each return
        /// after that point first calls setWorkingState(false).
        /// </summary>
        private void runAlertHistory(int fileFormat)
        {
            // Set once and never changed here, so every fetched alert is written and counted in j.
            bool IncludeHeaders = true;
            bool noClose = chkboxNoClose.Checked;
            bool timeZone = chkboxTimeZone.Checked;
            DateTime startDate;
            DateTime endDate;
            // With the time-zone box checked, the picker values are converted to UTC before
            // querying, and returned timestamps are converted back to local time further down;
            // e.g. on a UTC-6 machine a picker value of 08:00 is sent as 14:00.
            if(timeZone)
            {
                startDate = dtpFechaInicio.Value.ToUniversalTime();
                endDate = dtpFechaFinal.Value.ToUniversalTime();
            }
            else
            {
                startDate = dtpFechaInicio.Value;
                endDate = dtpFechaFinal.Value;
            }

            PdfWriter pdfWriter = null;
            Document pdfDoc = null;
            PdfPTable pdfTable = null;
            // Relative widths for the ten PDF columns, summing to 11.2. On the rotated A4 page
            // less 20 points of margins (822 points), the aDescription column gets 3.3/11.2 of it,
            // about 242 points. The header table and every row table share this array, so their
            // columns line up.
            float[] widths = new float[] { 0.5f, 0.3f, 1.7f, 0.4f, 3.3f, 0.9f, 0.5f, 0.9f, 0.7f, 2f };
            iTextSharp.text.Font fontHeader = new iTextSharp.text.Font();
            fontHeader.Size = 5;
            // A tab separator, even though the file is offered with a .csv extension.
            string Sep = "\t";
            StreamWriter sw = null;
            FileStream fs = null;
            OleDbConnection conn = null;
            OleDbCommand cmd = null;
            // These collect one quoted value tuple per row the database refused, for the final
            // log; they are only filled and shown for format 2.
            string errors_mList = "";
            string errors_alertList = "";

            dtOps opDate = new dtOps();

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
            // The default name takes DefaultExt from the switch above, so that switch must run
            // first.
            saveFile.FileName = "historial_de_alertas." + saveFile.DefaultExt;
            saveFile.RestoreDirectory = true;
            saveFile.AddExtension = true;
            if (saveFile.ShowDialog() != DialogResult.OK)
                return;

            System.String fileSelected = saveFile.FileName;

            setWorkingState(true);
            logClear();

            logAdd("Preparando archivos para la operación.\r\n");
            // The old file is removed first because FileMode.OpenOrCreate does not truncate, so a
            // shorter new export would otherwise keep old bytes at its end; the database format
            // also needs a fresh file for the catalog to create. If deletion fails, for example
            // because the file is open elsewhere, the run ends here.
            if (System.IO.File.Exists(fileSelected) == true)
            {
                try
                {
                    System.IO.File.Delete(fileSelected);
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
            // The database format writes through its own connection, so only text and PDF open
            // this stream.
            if (fileFormat != 2)
                fs = new FileStream(fileSelected, FileMode.OpenOrCreate, FileAccess.Write);

            try
            {
                switch (fileFormat)
                {
                    case 1:
                        // Text is written as UTF-16 (Encoding.Unicode), so the file starts with a
                        // byte order mark followed by the line of column names.
                        sw = new StreamWriter(fs, Encoding.Unicode);
                        sw.WriteLine("regId" + Sep + "mId" + Sep + "mDescription" + Sep + "aType" + Sep + "aDescription" + Sep + "aAlert_GMT" + Sep + "aDeleted" + Sep + "aDeleted_GMT" + Sep + "aUserDeleted" + Sep + "aComments");
                        break;
                    case 2:
                        logAdd("Creando base de datos.\r\n");
                        ADOX.CatalogClass catalog = new ADOX.CatalogClass();
                        // ADOX creates the empty database file. The catalog's own connection is
                        // closed and detached right after, so the file is then opened only through
                        // the OleDbConnection below.
                        catalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileSelected + ";Jet OLEDB:Engine Type=5");

                        // Cleanup
                        ADODB.Connection connection_to_close = catalog.ActiveConnection as ADODB.Connection;
                        if (connection_to_close != null)
                        {
                            connection_to_close.Close();
                        }
                        catalog.ActiveConnection = null;
                        catalog = null;

                        string conString = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source = " + fileSelected + ";";
                        conn = new OleDbConnection(conString);
                        cmd = new OleDbCommand();
                        cmd.Connection = conn;
                        // This connection stays open for the whole export and is closed only by
                        // the creation catch, a cancel branch or the final close.
                        conn.Open();
                        
                        // mId is the primary key, so inserting the same mobile twice fails and the
                        // second attempt lands in errors_mList.
                        cmd.CommandText = "CREATE TABLE `mList` (`mId` CHAR(4) NOT NULL PRIMARY KEY, `mDescription` CHAR(60), `mPlaca` CHAR(20), `mDevice` CHAR(15), `mDevice_version` CHAR(7), `mImei` CHAR(15), `mPhoneNumber` CHAR(15), `mDriverId` CHAR(15), `mActivo` CHAR(1));";
                        cmd.ExecuteNonQuery();

                        logAdd("Se creo la tabla de móviles.\r\n");

                        // Timestamp columns are CHAR(19), exactly the length of text in the form
                        // yyyy-MM-dd HH:mm:ss. regId is the primary key that the duplicate check
                        // after a failed insert relies on.
                        cmd.CommandText = "CREATE TABLE `alertList` (`regId` CHAR(15) NOT NULL PRIMARY KEY, `mId` CHAR(4), `aType` CHAR(1), `aDescription` CHAR(255), `aAlert_GMT` CHAR(19), `aDeleted` CHAR(1), `aDeleted_GMT` CHAR(19), `aUserDeleted` CHAR(45), `aComments` CHAR(255))";
                        cmd.ExecuteNonQuery();

                        logAdd("Se creo la tabla de historial.\r\n");
                        break;
                    case 3:
                        // Landscape A4 with 10-point margins. The header row is a table of its
                        // own, added right after the document opens, with a light gray default
                        // cell background.
                        pdfDoc = new Document(PageSize.A4.Rotate());
                        pdfDoc.SetMargins(10, 10, 10, 10);
                        pdfWriter = PdfWriter.GetInstance(pdfDoc, fs);

                        pdfDoc.Open();

                        pdfTable = new PdfPTable(widths);
                        pdfTable.WidthPercentage = 100;
                        pdfTable.DefaultCell.BackgroundColor = BaseColor.LightGray;
                        pdfTable.AddCell(new Phrase("regId", fontHeader));
                        pdfTable.AddCell(new Phrase("mId", fontHeader));
                        pdfTable.AddCell(new Phrase("mDescription", fontHeader));
                        pdfTable.AddCell(new Phrase("aType", fontHeader));
                        pdfTable.AddCell(new Phrase("aDescription", fontHeader));
                        pdfTable.AddCell(new Phrase("aAlert_GMT", fontHeader));
                        pdfTable.AddCell(new Phrase("aDeleted", fontHeader));
                        pdfTable.AddCell(new Phrase("aDeleted_GMT", fontHeader));
                        pdfTable.AddCell(new Phrase("aUserDeleted", fontHeader));
                        pdfTable.AddCell(new Phrase("aComments", fontHeader));

                        pdfDoc.Add(pdfTable);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure while creating the header, tables or PDF aborts the run after the
                // open connection and stream are released.
                MessageBox.Show("Error al crear el archivo.\r\n" + ex.Message);
                logAdd("Error al crear el archivo.\r\n");
                logAdd("Cancelado");
                if (conn != null) conn.Close();
                if (fs != null) fs.Dispose();
                setWorkingState(false);
                return;
            }

            logAdd("Móviles a consultar " + this.chklistMovilesOrFleets.CheckedItems.Count.ToString() + ".\r\n");
            // Called once with the "alertas" key before the per-mobile loop, not once per mobile.
            myDb.clearData("alertas");
            for (int m = 0; m < chklistMovilesOrFleets.CheckedItems.Count; m++)
            {
                // Lets pending UI messages run, such as a stop request, before myParent.stop is
                // read; the same check recurs after the sync and before each alert row.
                Application.DoEvents();
                if (myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    // Each cancel branch closes only the output of the current format. For PDF, an
                    // exception from closing the writer is swallowed so the document and stream
                    // still get closed.
                    switch (fileFormat)
                    {
                        case 1:
                            sw.Close();
                            fs.Dispose();
                            break;
                        case 2:
                            cmd = null;
                            conn.Close();
                            conn = null;
                            break;
                        case 3:
                            try
                            {
                                if (pdfWriter!=null) pdfWriter.Close();
                            }
                            catch { }
                            if (pdfDoc!=null) pdfDoc.Close();
                            if (fs!=null) fs.Dispose();
                            break;
                    }
                    this.setWorkingState(false);
                    // Both stop flags are reset so the next export starts without a pending
                    // cancel.
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }
                // Checked items are cast straight to suMobile, so the list must hold suMobile
                // objects when this runs.
                suMobile mV = (suMobile)chklistMovilesOrFleets.CheckedItems[m];
                logAdd("Móvil ID: " + mV.mId + " - Descripción: " + mV.mDescription + ". ");
                switch (fileFormat)
                {
                    case 2:
                        try
                        {
                            // OleDb binds ? placeholders by position, not by name, so the
                            // AddWithValue calls must stay in the table's column order. Parameters
                            // are cleared because the same command object is reused for every
                            // statement.
                            cmd.CommandText = "INSERT INTO `mList` VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?);";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("mId", dbValue(mV.mId));
                            cmd.Parameters.AddWithValue("mDescription", dbValue(mV.mDescription));
                            cmd.Parameters.AddWithValue("mPlaca", dbValue(mV.mPlaca));
                            cmd.Parameters.AddWithValue("mDevice", dbValue(mV.mDevice));
                            cmd.Parameters.AddWithValue("mDevice_version", dbValue(mV.mDevice_version));
                            cmd.Parameters.AddWithValue("mImei", dbValue(mV.mImei));
                            cmd.Parameters.AddWithValue("mPhoneNumber", dbValue(mV.mPhoneNumber));
                            cmd.Parameters.AddWithValue("mDriverId", mV.mDriverId.ToString());
                            cmd.Parameters.AddWithValue("mActivo", dbValue(mV.mActivo));
                            cmd.ExecuteNonQuery();
                        }
                        catch
                        {
                            // On a failed insert the mobile's values are saved as a quoted tuple
                            // line for the final log, and its alerts are still exported.
                            errors_mList += "('" + myParent.access_escape(mV.mId) + "', '" + myParent.access_escape(mV.mDescription) + "', '" + myParent.access_escape(mV.mPlaca) + "', '" + myParent.access_escape(mV.mDevice) + "', '" + myParent.access_escape(mV.mDevice_version) + "', '" + myParent.access_escape(mV.mImei) + "', '" + myParent.access_escape(mV.mPhoneNumber) + "', '" + mV.mDriverId.ToString() + "', '" + myParent.access_escape(mV.mActivo) + "')\r\n";
                        }
                        break;
                }
                try
                {
                    // Syncs this mobile's alerts for the range before they are read back with
                    // getAlertHistory below.
                    myDb.syncAlertHistory(mV.mId, startDate, endDate);
                }
                catch (Exception ex)
                {
                    // An exception with an empty message is treated as a cancel request: it sets
                    // myParent.stop so the check below ends the run. Any other message is shown,
                    // and the mobile is still read and exported.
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
                if (myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1:
                            sw.Close();
                            fs.Dispose();
                            break;
                        case 2:
                            cmd = null;
                            conn.Close();
                            conn = null;
                            break;
                        case 3:
                            try
                            {
                                if (pdfWriter!=null) pdfWriter.Close();
                            }
                            catch { }
                            if (pdfDoc!=null) pdfDoc.Close();
                            if (fs!=null) fs.Dispose();
                            break;
                    }
                    this.setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }
                // A null or empty result only logs that the mobile had no records.
                suAlert[] _alert = myDb.getAlertHistory(mV.mId, startDate, endDate);
                if (_alert != null && _alert.Count() > 0)
                {
                    // Counts rows written for this mobile, for the log line after the loop.
                    int j = 0;
                    for (int i = 0; i < _alert.Count(); i++)
                    {
                        Application.DoEvents();
                        if (myParent.stop)
                        {
                            logAdd("Cancelado.\r\n");
                            switch (fileFormat)
                            {
                                case 1:
                                    sw.Close();
                                    fs.Dispose();
                                    break;
                                case 2:
                                    cmd = null;
                                    conn.Close();
                                    conn = null;
                                    break;
                                case 3:
                                    try
                                    {
                                        if (pdfWriter!=null) pdfWriter.Close();
                                    }
                                    catch { }
                                    if (pdfDoc!=null) pdfDoc.Close();
                                    if (fs!=null) fs.Dispose();
                                    break;
                            }
                            this.setWorkingState(false);
                            myParent.stop = false;
                            myDb.stop = false;
                            return;
                        }
                        // A timestamp is converted only when the time-zone box is checked and its
                        // text is not the all-zero placeholder, which passes through unchanged;
                        // otherwise the stored text is used as is. E.g. on a UTC-6 machine a
                        // stored 14:30:00 is written as 08:30:00.
                        var aAlert_GMT = ((timeZone == true)&&( _alert[i].aAlert_GMT!="0000-00-00 00:00:00") ? opDate.getFromStr(_alert[i].aAlert_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : _alert[i].aAlert_GMT);
                        var aDeleted_GMT = ((timeZone == true) && ( _alert[i].aDeleted_GMT!="0000-00-00 00:00:00") ? opDate.getFromStr(_alert[i].aDeleted_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : _alert[i].aDeleted_GMT);
                        if (IncludeHeaders)
                        {
                            switch (fileFormat)
                            {
                                case 1:
                                    // The mobile description comes from the checked item, not from
                                    // the alert; the free-text fields go through csv_filter.
                                    sw.WriteLine(_alert[i].regId.ToString() + Sep + _alert[i].mId + Sep + myParent.csv_filter(mV.mDescription) + Sep + _alert[i].aType + Sep + myParent.csv_filter(_alert[i].aDescription) + Sep + aAlert_GMT + Sep + _alert[i].aDeleted + Sep + aDeleted_GMT + Sep + _alert[i].aUserDeleted + Sep + myParent.csv_filter(_alert[i].aComments));
                                    break;
                                case 2:
                                    try
                                    {
                                        // This insert uses the possibly converted strings from
                                        // above. With the time-zone box checked, the database
                                        // therefore holds local times under the _GMT column names.
                                        cmd.CommandText = "INSERT INTO `alertList` VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("regId", _alert[i].regId.ToString());
                                        cmd.Parameters.AddWithValue("mId", dbValue(_alert[i].mId));
                                        cmd.Parameters.AddWithValue("aType", dbValue(_alert[i].aType));
                                        cmd.Parameters.AddWithValue("aDescription", dbValue(_alert[i].aDescription));
                                        cmd.Parameters.AddWithValue("aAlert_GMT", dbValue(aAlert_GMT));
                                        cmd.Parameters.AddWithValue("aDeleted", dbValue(_alert[i].aDeleted));
                                        cmd.Parameters.AddWithValue("aDeleted_GMT", dbValue(aDeleted_GMT));
                                        cmd.Parameters.AddWithValue("aUserDeleted", dbValue(_alert[i].aUserDeleted));
                                        cmd.Parameters.AddWithValue("aComments", dbValue(_alert[i].aComments));
                                        cmd.ExecuteNonQuery();
                                    }
                                    catch 
                                    {
                                        // A failed insert is checked against the primary key. If
                                        // regId already exists, the row counts as a duplicate and
                                        // is dropped silently; only a count of 0 records it in
                                        // errors_alertList. This reuses cmd, so the next insert
                                        // must set its text and parameters again, as it does.
                                        cmd.CommandText = "SELECT COUNT(*) FROM `alertList` WHERE `regId` = ?";
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("regId", _alert[i].regId.ToString());
                                        int count = (int)cmd.ExecuteScalar();
                                        if (count == 0)
                                        {
                                            errors_alertList = errors_alertList + "('" + _alert[i].regId.ToString() + "','" + myParent.access_escape(_alert[i].mId) + "','" + _alert[i].aType + "','" + myParent.access_escape(_alert[i].aDescription) + "','" + myParent.access_escape(aAlert_GMT) + "','" + _alert[i].aDeleted + "','" + myParent.access_escape(aDeleted_GMT) + "','" + myParent.access_escape(_alert[i].aUserDeleted) + "','" + myParent.access_escape(_alert[i].aComments) + "')\r\n";
                                        }
                                    }
                                    break;
                                case 3:
                                    // Each alert is added as its own one-row table with the shared
                                    // widths, so the rows align with the header. These cells have
                                    // no gray background, since that was set only on the header
                                    // table.
                                    var pdfCells = new PdfPTable(widths);
                                    pdfCells.WidthPercentage = 100;
                                    pdfCells.AddCell(new Phrase(_alert[i].regId.ToString(), fontHeader));
                                    pdfCells.AddCell(new Phrase(_alert[i].mId.ToString(), fontHeader));
                                    pdfCells.AddCell(new Phrase(mV.mDescription.ToString(), fontHeader));
                                    pdfCells.AddCell(new Phrase(_alert[i].aType.ToString(), fontHeader));
                                    pdfCells.AddCell(new Phrase(Convert.ToString(_alert[i].aDescription), fontHeader));
                                    pdfCells.AddCell(new Phrase(aAlert_GMT.ToString(), fontHeader));
                                    pdfCells.AddCell(new Phrase(_alert[i].aDeleted.ToString(), fontHeader));
                                    pdfCells.AddCell(new Phrase(aDeleted_GMT.ToString(), fontHeader));
                                    pdfCells.AddCell(new Phrase(_alert[i].aUserDeleted.ToString(), fontHeader));
                                    pdfCells.AddCell(new Phrase(_alert[i].aComments.ToString(), fontHeader));
                                    pdfDoc.Add(pdfCells);
                                    break;
                            }
                            j++;
                        }
                    }
                    // j equals the alert count here because every alert is written; _alert is
                    // released before the next mobile is fetched.
                    logAdd("Ok (" + j.ToString() + " registros).\r\n");
                    _alert = null;
                }
                else
                {
                    logAdd("Ok (sin registros).\r\n");
                }
            }
            // The final close mirrors the cancel branches; for the database, the connection is
            // closed before the rejected-row log is shown.
            switch (fileFormat)
            {
                case 1:
                    sw.Close();
                    fs.Dispose();
                    break;
                case 2:
                    cmd = null;
                    conn.Close();
                    conn = null;
                    // The log window opens only when at least one mList or alertList row was
                    // rejected, and it lists each table's tuples under its own heading.
                    if ((errors_mList!="")||(errors_alertList!=""))
                    {
                        frmLog ViewLog = new frmLog();
                        ViewLog.txtLog.Text = "Por errores no identificados los siguientes registros no pudieron ser guardados:\r\n\r\n";
                        if(errors_mList!="")
                        {
                            ViewLog.txtLog.Text += "En la tabla `mList`:\r\n" + errors_mList + "\r\n";
                        }
                        if(errors_alertList!="")
                        {
                            ViewLog.txtLog.Text += "En la tabla `alertList`:\r\n" + errors_alertList + "\r\n";
                        }
                        // Shown without waiting, so the completion question below appears while
                        // the log stays open.
                        ViewLog.Show();
                    }
                    break;
                case 3:
                    try
                    {
                        if (pdfWriter!=null) pdfWriter.Close();
                    }
                    catch { }
                    if (pdfDoc!=null) pdfDoc.Close();
                    if (fs!=null) fs.Dispose();
                    break;
            }
            logAdd("Listo.\r\n");
            // On Yes, Process.Start opens the file with the program the shell associates with its
            // extension; a failure is only reported.
            DialogResult dr = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                try
                {
                    Process.Start(fileSelected);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("No se pudo abrir el archivo.\r\n Error: [{0}]", ex.Message));
                }
            }

            // Reached on every finish that was not cancelled, after the optional open attempt.
            this.setWorkingState(false);
        }
    }
}
