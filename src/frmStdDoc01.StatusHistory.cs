/*
 * Exports the status history of the mobiles checked in the form's list to a tab-delimited text
 * file, a new Access database or a landscape PDF table, depending on the format number passed in.
 * After a save dialog, the chosen file is deleted and recreated, and the header row or the tables
 * are written first. Each checked mobile then has its history fetched from the web service in date
 * windows no longer than the service's maxQDays, and each record is written in the chosen format.
 * Between steps, DoEvents lets the UI set the parent's stop flag, and each check of it closes
 * whatever output is open and resets both stop flags. Rows that Access rejects are gathered as
 * text and shown in a log window at the end.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace AVL_Plus
{
    public partial class frmStdDoc01 : Form
    {
        /// <summary>
        /// Turns a value into an OleDb parameter value: null becomes an empty string and anything
        /// else its ToString(), so no parameter is ever null.
        /// </summary>
        private static object accessParam(object value)
        {
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// fileFormat 1 writes tab-separated text, 2 builds an Access .mdb with mList and statusLog
        /// tables, and 3 writes a PDF. The method runs on the UI thread and uses DoEvents to stay
        /// responsive while it waits on the web service.
        /// </summary>
        private void runStatusHistory(int fileFormat)
        {


            DateTime qStart;
            DateTime qEnd;

            // Set true and not changed in this method, so every fetched record passes the check
            // further down and is written.
            bool include_header = true;

            // When checked, the picker values are sent to the service in UTC, and each record's
            // GMT timestamp is turned back into local time before it is written.
            bool convertTimeZone = chkboxTimeZone.Checked;


            if (convertTimeZone)
            {
                qStart = dtpFechaInicio.Value.ToUniversalTime();
                qEnd = dtpFechaFinal.Value.ToUniversalTime();
            }
            else
            {
                qStart = dtpFechaInicio.Value;
                qEnd = dtpFechaFinal.Value;
            }

            PdfWriter writerp = null;
            Document doc = null;
            PdfPTable table = null;

            // Relative widths for the six PDF columns, in the same order as the header cells and
            // record cells added below.
            float[] dWidths = new float[] { 0.5F, 0.3F, 2.3F, 1.1F, 1.3F, 0.5F};
            iTextSharp.text.Font headerFont = new iTextSharp.text.Font();
            headerFont.Size = 8;

            // Fields are separated by tabs, although the dialog offers a .csv extension.
            string fields_delimiter = "\t";
            StreamWriter fw = null;
            FileStream mstream = null;

            OleDbConnection accessConnection = null;
            OleDbCommand accessCommand = null;


            // These two strings collect a text form of every mList or statusLog row that could not
            // be inserted, for the report shown at the end of an Access export.
            string accessQueryMlist = "";
            string accessQueryStatusLog = "";

            dtOps myOps = new dtOps();

            SaveFileDialog sf = new SaveFileDialog();
            switch (fileFormat)
            {
                case 1:
                    sf.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
                    sf.DefaultExt = "csv";
                    break;
                case 2:
                    sf.Filter = "Base de datos de Access (*.mdb)|*.mdb|Todos los archivos (*.*)|*.*";
                    sf.DefaultExt = "mdb";
                    break;
                case 3:
                    sf.Filter = "PDF (*.pdf)|*.pdf|Todos los archivos (*.*)|*.*";
                    sf.DefaultExt = "pdf";
                    break;
            }
            // The default file name takes the extension picked by the switch above, for example
            // historial_de_estados.pdf for format 3.
            sf.FileName = String.Format("historial_de_estados.{0}", sf.DefaultExt);
            sf.RestoreDirectory = true;
            sf.AddExtension = true;

            // Cancelling the dialog returns before the working state is set, so there is nothing
            // to undo.
            if (sf.ShowDialog() != DialogResult.OK)
                return;

            string filename = sf.FileName;

            setWorkingState(true);

            logClear();
            logAdd("Preparando archivos para la operación.\r\n");

            // The old file is removed first. FileMode.OpenOrCreate does not truncate, so a shorter
            // new file would otherwise keep leftover bytes, and the ADOX catalog creation needs a
            // path that does not exist yet.
            if (File.Exists(filename))
            {
                try
                {
                    File.Delete(filename);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error al sobrescribir el archivo.\r\n" + e.Message);
                    logAdd("Error al sobrescribir el archivo.\r\n");
                    logAdd("Listo (Cancelado por error).\r\n");
                    setWorkingState(false);
                    return;
                }
            }

            // The Access format writes through the Jet provider rather than a stream, so only
            // formats 1 and 3 open a FileStream.
            if (fileFormat != 2)
                mstream = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write);


            try
            {
                switch (fileFormat)
                {
                    case 1:
                        // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark.
                        fw = new StreamWriter(mstream, Encoding.Unicode);
                        fw.WriteLine("regId" + fields_delimiter + "mId" + fields_delimiter + "mDescription" + fields_delimiter + "user" + fields_delimiter + "system_datetime" + fields_delimiter + "status");
                        break;

                    case 2:
                        logAdd("Creando base de datos.\r\n");

                        ADOX.Catalog cat = new ADOX.Catalog();
                        // Engine Type 5 selects the Jet 4.0 file format for the new, empty
                        // database.
                        cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + filename + ";" + "Jet OLEDB:Engine Type=5");

                        // The catalog's connection is closed and released so that the
                        // OleDbConnection opened below is the one using the new file.
                        ADODB.Connection cn = cat.ActiveConnection as ADODB.Connection;
                        if (cn != null)
                        {
                            cn.Close();
                        }
                        cat.ActiveConnection = null;
                        cat = null;

                        string connectionString = "Provider = Microsoft.Jet.OLEDB.4.0;" + "Data Source = " + filename + ";";

                        accessConnection = new OleDbConnection(connectionString);
                        accessCommand = new OleDbCommand();
                        accessCommand.Connection = accessConnection;

                        accessConnection.Open();

                        // mId is the primary key, so a mobile inserted twice makes the second
                        // INSERT fail and land in the fallback text.
                        accessCommand.CommandText = "CREATE TABLE `mList` (`mId` CHAR(4) NOT NULL PRIMARY KEY, "
                                                              + "`mDescription` CHAR(60), "
                                                              + "`mPlaca` CHAR(20), "
                                                              + "`mDevice` CHAR(15), "
                                                              + "`mDevice_version` CHAR(7), "
                                                              + "`mImei` CHAR(15), "
                                                              + "`mPhoneNumber` CHAR(15), "
                                                              + "`mDriverId` CHAR(15), "
                                                              + "`mActivo` CHAR(1));";

                        accessCommand.ExecuteNonQuery();

                        logAdd("Se creó la tabla de móviles.\r\n");

                        // regId is the primary key here. The insert fallback below uses this to
                        // tell a duplicate record from another kind of failure.
                        accessCommand.CommandText = "CREATE TABLE `statusLog` ("
                                                + "`regId` CHAR(15) NOT NULL PRIMARY KEY, "
                                                + "`mId` CHAR(4), "
                                                + "`user` CHAR(45), "
                                                + "`system_datetime` CHAR(19), "
                                                + "`status` INTEGER)";

                        accessCommand.ExecuteNonQuery();
                        logAdd("Se creó la tabla de historial.\r\n");


                        break;

                    case 3:
                        // Rotated A4 gives a landscape page with 10-point margins on every side.
                        doc = new Document(PageSize.A4.Rotate());
                        doc.SetMargins(10, 10, 10, 10);
                        writerp = PdfWriter.GetInstance(doc, mstream);

                        doc.Open();

                        table = new PdfPTable(dWidths);
                        table.WidthPercentage = 100;
                        // Only this header table gets the gray background; the one-row tables made
                        // for each record keep the default.
                        table.DefaultCell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;

                        table.AddCell(new Phrase(String.Format("regId"), headerFont));
                        table.AddCell(new Phrase(String.Format("mId"), headerFont));
                        table.AddCell(new Phrase(String.Format("mDescription"), headerFont));
                        table.AddCell(new Phrase(String.Format("user"), headerFont));
                        table.AddCell(new Phrase(String.Format("system_datetime"), headerFont));
                        table.AddCell(new Phrase(String.Format("status"), headerFont));

                        // The header is added as its own table. Each record later becomes a
                        // separate one-row table with the same widths, so the columns still line
                        // up.
                        doc.Add(table);


                        break;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Error al crear el archivo.\r\n" + e.Message);
                logAdd("Error al crear el archivo.\r\n");
                logAdd("Cancelado");
                if (mstream != null)
                    mstream.Dispose();
                if (accessConnection != null)
                    accessConnection.Close();
                setWorkingState(false);
                return;
            }

            // The checked count is read again on each pass of the loop below, so the log and the
            // loop use the same list.
            logAdd("Móviles a consultar " + chklistMovilesOrFleets.CheckedItems.Count.ToString() + ".\r\n");

            for (int i = 0; i < chklistMovilesOrFleets.CheckedItems.Count; i++)
            {
                // Lets the form handle pending clicks, which is how the stop flag can become true
                // during the export.
                System.Windows.Forms.Application.DoEvents();

                // On cancel, the open output for the format is closed, the working state is
                // cleared and both stop flags are reset so the next run starts clean. The same
                // block repeats before the date windows and inside the record loop.
                if (myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1:
                            fw.Close();
                            mstream.Dispose();
                            break;

                        case 2:
                            accessCommand = null;
                            accessConnection.Close();
                            accessConnection = null;
                            break;

                        case 3:
                            try
                            {
                                // Exceptions from closing the writer are ignored so that the
                                // document and stream are still closed after it.
                                if (writerp != null)
                                    writerp.Close();
                            }
                            catch
                            {
                            }

                            if (doc != null)
                                doc.Close();

                            if (mstream != null)
                                mstream.Dispose();
                            break;
                    }
                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }

                // Items in the checklist are expected to be suMobile objects; any other item type
                // throws an InvalidCastException here.
                suMobile mobileID = (suMobile)chklistMovilesOrFleets.CheckedItems[i];

                logAdd("Móvil ID: " + mobileID.mId + " - Descripción: " + mobileID.mDescription + ". ");

                suMobileStatusLog[] thisLog;

                switch (fileFormat)
                {
                    // Only the Access export stores the mobile's own data, in mList; the text and
                    // PDF rows repeat the description on each record instead.
                    case 2:
                        //Salvar los datos del vehículo actual...

                        try
                        {
                            // OleDb binds parameters by position, so the nine values must be added
                            // in the table's column order; the "?" names carry no meaning.
                            accessCommand.CommandText = "INSERT INTO `mList` VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?);";
                            accessCommand.Parameters.Clear();
                            accessCommand.Parameters.AddWithValue("?", accessParam(mobileID.mId));
                            accessCommand.Parameters.AddWithValue("?", accessParam(mobileID.mDescription));
                            accessCommand.Parameters.AddWithValue("?", accessParam(mobileID.mPlaca));
                            accessCommand.Parameters.AddWithValue("?", accessParam(mobileID.mDevice));
                            accessCommand.Parameters.AddWithValue("?", accessParam(mobileID.mDevice_version));
                            accessCommand.Parameters.AddWithValue("?", accessParam(mobileID.mImei));
                            accessCommand.Parameters.AddWithValue("?", accessParam(mobileID.mPhoneNumber));
                            // mDriverId goes through ToString() before accessParam, so it is
                            // stored as text in the CHAR column.
                            accessCommand.Parameters.AddWithValue("?", accessParam(mobileID.mDriverId.ToString()));
                            accessCommand.Parameters.AddWithValue("?", accessParam(mobileID.mActivo));

                            accessCommand.ExecuteNonQuery();
                        }
                        catch
                        {
                            // If the insert fails (for example a duplicate mId), the row is kept
                            // as escaped text for the final report and the export goes on.
                            accessQueryMlist += "("
                                + "'" + myParent.access_escape(mobileID.mId) + "', "
                                + "'" + myParent.access_escape(mobileID.mDescription) + "', "
                                + "'" + myParent.access_escape(mobileID.mPlaca) + "', "
                                + "'" + myParent.access_escape(mobileID.mDevice) + "', "
                                + "'" + myParent.access_escape(mobileID.mDevice_version) + "', "
                                + "'" + myParent.access_escape(mobileID.mImei) + "', "
                                + "'" + myParent.access_escape(mobileID.mPhoneNumber) + "', "
                                + "'" + mobileID.mDriverId.ToString() + "', "
                                + "'" + myParent.access_escape(mobileID.mActivo) + "')"
                                + "\r\n";
                        }
                        break;
                }


                System.Windows.Forms.Application.DoEvents();

                if (myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1:
                            fw.Close();
                            mstream.Dispose();
                            break;

                        case 2:
                            accessCommand = null;
                            accessConnection.Close();
                            accessConnection = null;
                            break;

                        case 3:
                            try
                            {
                                if (writerp != null)
                                    writerp.Close();
                            }
                            catch
                            {
                            }
                            if (doc != null)
                                doc.Close();

                            if (mstream != null)
                                mstream.Dispose();
                            break;
                    }
                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }

                // total_counter counts the records written for this mobile across all of its date
                // windows.
                DateTime qStart_tmp = qStart;
                int total_counter = 0;

                while (qStart_tmp < qEnd)
                {
                    // Each window spans maxQDays calendar days minus one second. For example, with
                    // maxQDays = 7 and a start at midnight on day 0, the window ends at 23:59:59
                    // on day 6, and the next one starts at midnight on day 7.
                    DateTime qEnd_tmp = qStart_tmp.AddDays(myDb.wService.maxQDays - 1).AddSeconds(24 * 60 * 60 - 1);
                    // The last window is cut at the requested end, so the service is never asked
                    // past qEnd.
                    if (qEnd_tmp > qEnd)
                        qEnd_tmp = qEnd;

                    #region el ciclo interno

                    try
                    {
                        // One service call per window; the records come back as an array of
                        // suMobileStatusLog.
                        thisLog = myDb.wService.GetMobileStatusLog(mobileID.mId, qStart_tmp, qEnd_tmp);

                        // A null or empty result writes nothing and goes on to the next window.
                        if (thisLog != null && thisLog.Count() > 0)
                        {
                            
                            // Count() is called on an array, so each loop test counts thisLog
                            // again; its value stays the same throughout.
                            for (int d = 0; d < thisLog.Count();d++)
                            {
                                System.Windows.Forms.Application.DoEvents();

                                if (myParent.stop)
                                {
                                    logAdd("Cancelado.\r\n");
                                    switch (fileFormat)
                                    {
                                        case 1:
                                            fw.Close();
                                            mstream.Dispose();
                                            break;

                                        case 2:
                                            accessCommand = null;
                                            accessConnection.Close();
                                            accessConnection = null;
                                            break;

                                        case 3:
                                            try
                                            {
                                                if (writerp != null)
                                                    writerp.Close();
                                            }
                                            catch
                                            {
                                            }
                                            if (doc != null)
                                                doc.Close();

                                            if (mstream != null)
                                                mstream.Dispose();
                                            break;
                                    }
                                    setWorkingState(false);
                                    myParent.stop = false;
                                    myDb.stop = false;
                                    return;
                                }

                                string datetime_to_file;

                                if (convertTimeZone)
                                {
                                    // The all-zero timestamp cannot be parsed as a date, so it is
                                    // written unchanged instead of being converted.
                                    if (thisLog[d].datetime_GMT != "0000-00-00 00:00:00")
                                    {
                                        // The GMT text is parsed as a UTC DateTime, turned into
                                        // local time and formatted back into the same "yyyy-MM-dd
                                        // HH:mm:ss" layout.
                                        DateTime tmpUTCconverToLocal = myOps.getFromStr(thisLog[d].datetime_GMT, DateTimeKind.Utc);
                                        tmpUTCconverToLocal = tmpUTCconverToLocal.ToLocalTime();
                                        datetime_to_file = tmpUTCconverToLocal.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        datetime_to_file = thisLog[d].datetime_GMT;
                                }
                                else
                                    datetime_to_file = thisLog[d].datetime_GMT;

                                
                                if (include_header)
                                {
                                    switch (fileFormat)
                                    {
                                        case 1:
                                            // One tab-separated line per record. Only the
                                            // description passes through csv_filter; the other
                                            // fields are written as returned.
                                            fw.WriteLine(
                                                thisLog[d].regId.ToString() + fields_delimiter +
                                                thisLog[d].mId + fields_delimiter +
                                                myParent.csv_filter(mobileID.mDescription) + fields_delimiter +
                                                thisLog[d].user + fields_delimiter +
                                                datetime_to_file + fields_delimiter +
                                                thisLog[d].status.ToString());
                                            break;
                                        case 2:
                                            try
                                            {
                                                // Five positional values, in the column order of
                                                // statusLog.
                                                accessCommand.CommandText = @"INSERT INTO `statusLog` VALUES (?,?,?,?,?)";
                                                accessCommand.Parameters.Clear();
                                                accessCommand.Parameters.AddWithValue("?", accessParam(thisLog[d].regId.ToString()));
                                                accessCommand.Parameters.AddWithValue("?", accessParam(thisLog[d].mId));
                                                accessCommand.Parameters.AddWithValue("?", accessParam(thisLog[d].user));
                                                accessCommand.Parameters.AddWithValue("?", accessParam(datetime_to_file));
                                                accessCommand.Parameters.AddWithValue("?", accessParam(thisLog[d].status.ToString()));

                                                accessCommand.ExecuteNonQuery();
                                            }
                                            catch
                                            {
                                                // When the insert fails, the regId is looked up. If
                                                // it already exists, the record is taken as a
                                                // duplicate from overlapping results and skipped
                                                // without a report. If it is absent, the failure is
                                                // kept in accessQueryStatusLog.
                                                accessCommand.CommandText = "SELECT COUNT(*) FROM `statusLog` WHERE `regId` = ?";
                                                accessCommand.Parameters.Clear();
                                                accessCommand.Parameters.AddWithValue("?", accessParam(thisLog[d].regId.ToString()));
                                                // COUNT(*) comes back from Jet as an Int32, which
                                                // makes the direct cast work.
                                                int counter = (int)accessCommand.ExecuteScalar();

                                                if (counter == 0)
                                                {
                                                    accessQueryStatusLog += "('" + thisLog[d].regId.ToString() +
                                                        "','" + myParent.access_escape(thisLog[d].mId) +
                                                        "','" + myParent.access_escape(thisLog[d].user) +
                                                        "','" + myParent.access_escape(datetime_to_file) +
                                                        "','" + thisLog[d].status.ToString() + "')\r\n";
                                                }
                                            }
                                            break;

                                        case 3:
                                            // A fresh one-row table per record, with the header's
                                            // widths and font, appended straight to the document.
                                            table = new PdfPTable(dWidths);
                                            table.WidthPercentage = 100;

                                            table.AddCell(new Phrase(thisLog[d].regId.ToString(), headerFont));
                                            table.AddCell(new Phrase(thisLog[d].mId.ToString(), headerFont));
                                            table.AddCell(new Phrase(mobileID.mDescription ?? "", headerFont));
                                            table.AddCell(new Phrase(thisLog[d].user.ToString(), headerFont));
                                            table.AddCell(new Phrase(datetime_to_file ?? "", headerFont));
                                            
                                            table.AddCell(new Phrase(thisLog[d].status.ToString(), headerFont));
                                            doc.Add(table);


                                            break;
                                    }
                                    // The count rises once for each record handled, including
                                    // Access rows that ended in the failure text or were skipped
                                    // as duplicates.
                                    total_counter++;
                                }
                            }
                            thisLog = null;
                        }
                    }
                    catch (Exception e)
                    {
                        // A failed window is reported only if the exception has a message, and
                        // then the loop still moves on to the next window. The records of that
                        // window are missing from the output.
                        if (e.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + e.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                    }

                    #endregion el ciclo interno

                    // The next window starts exactly maxQDays after this one, one second after the
                    // previous window's end, so windows neither overlap nor leave gaps.
                    qStart_tmp = qStart_tmp.AddDays(myDb.wService.maxQDays);
                }
                
                // A summary line is logged per mobile, whether or not records were found.
                if (total_counter > 0)
                    logAdd("Ok (" + total_counter.ToString() +" registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            }

            // A normal finish closes the output the same way the cancel paths do.
            switch (fileFormat)
            {
                case 1:
                    fw.Close();
                    mstream.Dispose();
                    break;

                case 2:
                    accessCommand = null;

                    accessConnection.Close();
                    accessConnection = null;
                    // Rows that failed in either table are shown in a separate log window so they
                    // can be re-entered by hand; the table that failed is named before each block.
                    if (accessQueryMlist != "" || accessQueryStatusLog != "")
                    {
                        frmLog ulErr = new frmLog();
                        ulErr.txtLog.Text = "Por errores no identificados los siguientes registros no pudieron ser guardados:\r\n\r\n";
                        if (accessQueryMlist != "")
                            ulErr.txtLog.Text += "En la tabla `mList`:\r\n" + accessQueryMlist + "\r\n";
                        if (accessQueryStatusLog != "")
                            ulErr.txtLog.Text += "En la tabla `countersLog`:\r\n" + accessQueryStatusLog + "\r\n";
                        ulErr.Show();
                    }
                    break;

                case 3:
                    // Closing the PdfWriter ends the PDF, and exceptions from it are ignored so
                    // the document and the stream are still released.
                    try
                    {
                        if (writerp != null)
                            writerp.Close();
                    }
                    catch
                    {
                    }
                    if (doc != null)
                        doc.Close();

                    if (mstream != null)
                        mstream.Dispose();
                    break;
            }
            logAdd("Listo.\r\n");
            // Offers to open the finished file. Process.Start hands the path to the program linked
            // to its extension, and failures are shown as a message.
            DialogResult opc = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);
            if (opc == DialogResult.Yes)
            {
                try
                {
                    System.Diagnostics.Process.Start(filename);
                }
                catch (Exception e)
                {
                    MessageBox.Show(String.Format("No se pudo abrir el archivo.\r\n Error: [{0}]", e.Message));
                }


            }


            // The working state is cleared last, after the user has answered the prompt and the
            // file may already be open.
            setWorkingState(false);
        }

    }
}
