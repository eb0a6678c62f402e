/*
 * Exports the quick-message history of the mobiles checked in the form's list, for the range set
 * by the two date pickers, to one of three outputs: a tab-separated text file, a new Access
 * database or a landscape PDF table. runQuickMsgHistory asks for a path, removes any existing file
 * and prepares the chosen output. For each checked mobile it then fetches records from the web
 * service and writes one row per record, turning dates to local time when the time-zone box is
 * checked. The parent form's stop flag is polled between steps; when it is set, the output is
 * closed and both stop flags are reset. setWorkingState(true) and setWorkingState(false) bracket
 * the run, and Access rows that fail to insert are shown afterwards in a log window.
 */
using System;
using System.Drawing;
using System.Data.OleDb;
using System.Text;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Windows.Forms;

using ADOX;

using IniFile;

using iTextSharp.text.pdf;
using iTextSharp.text;

namespace AVL_Plus
{ 
    public partial class frmStdDoc01 : Form
    {
        /// <summary>
        /// fileFormat selects the output: 1 is tab-separated text, 2 is a new Access .mdb and 3 is
        /// PDF. Because Application.DoEvents is called in the loops, the UI stays responsive and a
        /// stop request can be seen while the export runs on the UI thread.
        /// </summary>
        private void runQuickMsgHistory(int fileFormat)
        {
            bool doBackground = true;

            // This one checkbox sets both how the query range is built and whether the returned
            // record dates are turned to local time before they are written.
            bool useMobileTimeZone = chkboxTimeZone.Checked;
            DateTime startO, endO;

            if (useMobileTimeZone)
            {
                // The picker values are read as local time and shifted to UTC. For example, on a
                // machine at UTC-5 a start of 08:00 becomes 13:00 UTC.
                startO = dtpFechaInicio.Value.ToUniversalTime();
                endO = dtpFechaFinal.Value.ToUniversalTime();
            }
            else
            {
                // The wall-clock value is only relabelled as UTC and is not shifted, so 08:00 in
                // the picker is queried as 08:00 UTC.
                startO = DateTime.SpecifyKind(dtpFechaInicio.Value, DateTimeKind.Utc);
                endO = DateTime.SpecifyKind(dtpFechaFinal.Value, DateTimeKind.Utc);
            }
            //---------- PDF Settings -----------//
            PdfWriter writer = null;
            iTextSharp.text.Document document = null;
            PdfPTable table = null;
            // These are relative widths for the ten PDF columns. They sum to 8.7, so each of the
            // two 2.3 columns (description and driver) gets about 26% of the table width. The
            // header row and every data row use this same array, which keeps the columns aligned.
            float[] columnWidths = new float[] { 0.5f, 0.3f, 2.3f, 0.5f, 2.3f, 0.7f, 0.7f, 0.4f, 0.7f, 0.3f };
            iTextSharp.text.Font pFont = new iTextSharp.text.Font();
            pFont.Size = 5;
            // A tab separates the fields even though the suggested extension is .csv, so commas
            // inside descriptions or messages do not split a field.
            string char_sep = "\t";
            StreamWriter stream = null;
            FileStream fstream = null;

            //---------- Access settings ----------//
            OleDbConnection conP = null;
            OleDbCommand cmdP = null;
            // These collect, as readable text, the Access rows whose parameterized insert failed.
            // They are shown to the user only at the end, and only if they are not empty.
            string sqlMovilesP="", sqlEventsP="";
            dtOps dtOp = new dtOps();

            SaveFileDialog sfd = new SaveFileDialog();

            switch (fileFormat)
            {
                case 1://CSV
                    sfd.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
                    sfd.DefaultExt = "csv";
                    break;
                case 2://ACCESS
                    sfd.Filter = "Base de datos de Access (*.mdb)|*.mdb|Todos los archivos (*.*)|*.*";
                    sfd.DefaultExt = "mdb";
                    break;
                case 3://PDF
                    sfd.Filter = "PDF (*.pdf)|*.pdf|Todos los archivos (*.*)|*.*";
                    sfd.DefaultExt = "pdf";
                    break;
            }
            // The suggested name reuses DefaultExt, which was set in the switch above, so it
            // matches the chosen format.
            sfd.FileName = string.Format("historial_de_mensajes.{0}", sfd.DefaultExt);
            sfd.RestoreDirectory = true;
            sfd.AddExtension = true;
            // Cancelling the dialog returns before the working state, the log or any file is
            // touched.
            if (sfd.ShowDialog() != DialogResult.OK) return;

            string fullPath = sfd.FileName;

            setWorkingState(true);
            logClear();
            logAdd("Preparando archivos para la operación.\r\n");

            // Any existing file is deleted first. For Access this is required, because the catalog
            // cannot be created over an existing file. For the other formats it means OpenOrCreate
            // below always starts from an empty file.
            if (System.IO.File.Exists(fullPath))
            {
                try
                {
                    System.IO.File.Delete(fullPath);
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
            // Access gets no FileStream because the Jet provider creates and owns the .mdb file
            // itself.
            if (fileFormat != 2)
                fstream = new FileStream(fullPath, FileMode.OpenOrCreate, FileAccess.Write);

            try
            {
                switch (fileFormat)
                {
                    case 1://CSV
                        // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark.
                        // This keeps accented text intact whatever the system code page is.
                        stream = new StreamWriter(fstream, Encoding.Unicode);
                        stream.WriteLine(
                                "Id" + char_sep +
                                "mId" + char_sep +
                                "mDescription" + char_sep +
                                "mDriverId" + char_sep +
                                "mDriver" + char_sep +
                                "mDateRec" + char_sep +
                                "mDateResp" + char_sep +
                                "mServiceId" + char_sep +
                                "mMessage" + char_sep +
                                "mStatus"
                            );
                        break;
                    case 2://ACCESS
                        logAdd("Creando base de datos.\r\n");

                        // ADOX creates the empty database file. Engine Type=5 selects the Jet 4.0
                        // file format.
                        CatalogClass catalog = new CatalogClass();
                        catalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fullPath + ";Jet OLEDB:Engine Type=5");
                        ADODB.Connection connection = catalog.ActiveConnection as ADODB.Connection;
                        if (connection != null)
                        {
                            // The catalog's own connection is closed and released before a
                            // separate OleDbConnection opens the same file.
                            connection.Close();
                        }
                        catalog.ActiveConnection = null;
                        catalog = null;

                        //Ahora si se abre la conexión normalmente
                        string conString = "Provider = Microsoft.Jet.OLEDB.4.0;" + "Data Source = " + fullPath + ";";
                        conP = new OleDbConnection(conString);
                        cmdP = new OleDbCommand();
                        cmdP.Connection = conP;
                        conP.Open();

                        //Crear las tablas
                        cmdP.CommandText = "CREATE TABLE `mList` (`mId` CHAR(4) NOT NULL PRIMARY KEY, "
                            + "`mDescription` CHAR(60), `mPlaca` CHAR(20), `mDevice` CHAR(15), "
                            + "`mDevice_version` CHAR(7), `mImei` CHAR(15), `mPhoneNumber` CHAR(15), "
                            + "`mDriverId` CHAR(15), `mActivo` CHAR(1));";
                        cmdP.ExecuteNonQuery();
                        logAdd("Se creó la tabla de móviles.\r\n");


                        // Columns are declared in the same order as the positional parameters of
                        // the later insert. Ids are stored as text, and the dates are stored as
                        // the formatted strings that were written, not as date values.
                        cmdP.CommandText =
                            "CREATE TABLE `quickmsglog` "
                            + "("
                            + "`Id` CHAR(15) NOT NULL PRIMARY KEY, "
                            + "`mId` CHAR(4), "
                            + "`mDescription` CHAR(80), "
                            + "`mDriverId` CHAR(45), "
                            + "`mDriverName` CHAR(80), "
                            + "`mDateRec` CHAR(30), "
                            + "`mDateResp` CHAR(30), "
                            + "`mServiceId` CHAR(19), "
                            + "`mMessage` CHAR(255), "
                            + "`status` INTEGER"
                            + ")";
                        cmdP.ExecuteNonQuery();
                        logAdd("Se creó la tabla de historial de mensajes.\r\n");
                        break;
                    case 3://PDF
                        // A4 is rotated to landscape so the ten columns fit across the page. With
                        // 10-point margins on every side, almost the full width is usable.
                        document = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4.Rotate());

                        document.SetMargins(10, 10, 10, 10);

                        // The writer binds the document to the already-open file stream. The
                        // document must be opened after this and before any content is added.
                        writer = PdfWriter.GetInstance(document, fstream);

                        document.Open();

                        table = new PdfPTable(columnWidths);
                        table.WidthPercentage = 100;
                        // The gray background is set on DefaultCell before the header cells are
                        // added, so only this header table is shaded; the data tables created
                        // later are plain.
                        table.DefaultCell.BackgroundColor = BaseColor.LightGray;

                        table.AddCell(new iTextSharp.text.Phrase("regId", pFont));
                        table.AddCell(new iTextSharp.text.Phrase("mId", pFont));
                        table.AddCell(new iTextSharp.text.Phrase("mDescription", pFont));
                        table.AddCell(new iTextSharp.text.Phrase("mDriverId", pFont));
                        table.AddCell(new iTextSharp.text.Phrase("mDriver", pFont));
                        table.AddCell(new iTextSharp.text.Phrase("mDateRec", pFont));
                        table.AddCell(new iTextSharp.text.Phrase("mDateResp", pFont));
                        table.AddCell(new iTextSharp.text.Phrase("mServiceId", pFont));
                        table.AddCell(new iTextSharp.text.Phrase("mMessage", pFont));
                        table.AddCell(new iTextSharp.text.Phrase("mStatus", pFont));

                        document.Add(table);
                        break;
                }
            }
            catch (Exception e)
            {
                // If setup fails, the partly built output is released and the method ends. The
                // remaining steps assume the stream, connection or document created above exists.
                MessageBox.Show("Error al crear el archivo.\r\n" + e.Message);
                logAdd("Error al crear el archivo.\r\n");
                logAdd("Cancelado");
                if (fstream != null) fstream.Dispose();
                if (conP != null) conP.Close();
                setWorkingState(false);
                return;
            }

            // The count is read from the checked items at this moment, and the loop below walks
            // the same collection.
            logAdd("Móviles a consultar " + this.chklistMovilesOrFleets.CheckedItems.Count.ToString() + ".\r\n");

            this.myDb.clearData("quick_msg_log");

            // Each checked item is one mobile, and its records are fetched and written before the
            // next mobile is handled.
            for (int x = 0; x < (int)chklistMovilesOrFleets.CheckedItems.Count; x++)
            {
                // DoEvents lets a pending click on the parent's stop control run, which sets
                // myParent.stop before the check below.
                Application.DoEvents();

                // On stop, each format closes what it opened. Both the parent's and myDb's stop
                // flags are then cleared, so the next export does not end at once.
                if (this.myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1:
                            stream.Close();
                            fstream.Dispose();
                            break;
                        case 2:

                            cmdP = null;
                            conP.Close();
                            conP = null;
                            break;
                        case 3:
                            if (document != null) document.Close();
                            try
                            {
                                if (writer != null) writer.Close();
                            }
                            catch { }
                            if (fstream != null) fstream.Dispose();
                            break;
                    }

                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }

                // The checked list holds suMobile objects. Their fields supply the mList row and
                // the description used in every record row.
                suMobile chkbData = (suMobile)this.chklistMovilesOrFleets.CheckedItems[x];

                logAdd("Móvil ID: " + chkbData.mId + " - Descripción: " + chkbData.mDescription + ". ");

                
                // Only the Access output keeps a table of mobiles; the text and PDF outputs carry
                // just the description in each record row.
                if (fileFormat == 2)//ACCESS
                {
                        try
                        {
                            // OleDb matches ? placeholders by position, not by name, so the
                            // parameters must be added in the column order of mList.
                            cmdP.CommandText = "INSERT INTO `mList` VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?);";
                            cmdP.Parameters.Clear();
                            cmdP.Parameters.AddWithValue("mId", chkbData.mId ?? "");
                            cmdP.Parameters.AddWithValue("mDescription", chkbData.mDescription ?? "");
                            cmdP.Parameters.AddWithValue("mPlaca", chkbData.mPlaca ?? "");
                            cmdP.Parameters.AddWithValue("mDevice", chkbData.mDevice ?? "");
                            cmdP.Parameters.AddWithValue("mDevice_version", chkbData.mDevice_version ?? "");
                            cmdP.Parameters.AddWithValue("mImei", chkbData.mImei ?? "");
                            cmdP.Parameters.AddWithValue("mPhoneNumber", chkbData.mPhoneNumber ?? "");
                            // mDriverId is converted with ToString, while the text fields fall
                            // back to "" when null.
                            cmdP.Parameters.AddWithValue("mDriverId", chkbData.mDriverId.ToString());
                            cmdP.Parameters.AddWithValue("mActivo", chkbData.mActivo ?? "");
                            cmdP.ExecuteNonQuery();
                        }
                        catch
                        {
                            // If the insert throws, the row is rendered as a quoted value tuple
                            // using access_escape and kept for the final report; the export itself
                            // goes on.
                            sqlMovilesP +=
                                "('" + myParent.access_escape(chkbData.mId) + "', "
                                + "'" + myParent.access_escape(chkbData.mDescription) + "', "
                                + "'" + myParent.access_escape(chkbData.mPlaca) + "', "
                                + "'" + myParent.access_escape(chkbData.mDevice) + "', "
                                + "'" + myParent.access_escape(chkbData.mDevice_version) + "', "
                                + "'" + myParent.access_escape(chkbData.mImei) + "', "
                                + "'" + myParent.access_escape(chkbData.mPhoneNumber) + "', "
                                + "'" + chkbData.mDriverId.ToString() + "', "
                                + "'" + myParent.access_escape(chkbData.mActivo) + "')\r\n";
                        }
                }

                Application.DoEvents();

                // The stop flag is checked again after the mList insert, before the web-service
                // call that may take time.
                if (this.myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1:
                            stream.Close();
                            fstream.Dispose();
                            break;
                        case 2:

                            cmdP = null;
                            conP.Close();
                            conP = null;
                            break;
                        case 3:
                            if (document != null) document.Close();
                            try
                            {
                                if (writer != null) writer.Close();
                            }
                            catch { }
                            if (fstream != null) fstream.Dispose();
                            break;
                    }

                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }


                    suQuickMessageLog[] eventsL = null;

                    // The service fills eventsL through the ref argument for this mobile's mId and
                    // the UTC range built at the start.
                    myDb.wService.GetQuickMessageLogHistory_v2(ref eventsL, chkbData.mId, startO, endO);

                        // A null result and an empty array are both logged as no records.
                        if (eventsL != null && eventsL.Count() > 0)
                        {
                            int z_filas = 0;

                            for (int y = 0; y < eventsL.Count(); y++)
                            {
                                Application.DoEvents();

                                // The stop flag is checked before each record, so a large history
                                // can be interrupted partway through.
                                if (this.myParent.stop)
                                {
                                    logAdd("Cancelado.\r\n");
                                    switch (fileFormat)
                                    {
                                        case 1:
                                            stream.Close();
                                            fstream.Dispose();
                                            break;
                                        case 2:

                                            cmdP = null;
                                            conP.Close();
                                            conP = null;
                                            break;
                                        case 3:
                                            if (document != null) document.Close();
                                            try
                                            {
                                                if (writer != null) writer.Close();
                                            }
                                            catch { }
                                            if (fstream != null) fstream.Dispose();
                                            break;
                                    }

                                    setWorkingState(false);
                                    myParent.stop = false;
                                    myDb.stop = false;
                                    return;
                                }



                                if (doBackground)
                                {
                                    string driverName = "";
                                    // If the driver lookup fails, the record is still written with
                                    // an empty driver name instead of ending the export.
                                    try
                                    {
                                        driverName = myDb.getDriver_name(eventsL[y].mDriverId);
                                    }
                                    catch
                                    {
                                        driverName = "";
                                    }
                                    string recDateStr;
                                    // When the time-zone box is checked, the record date is parsed
                                    // as UTC and turned to local time. For example, 2000-01-01
                                    // 13:00:00 on a UTC-5 machine becomes 2000-01-01 08:00:00. The
                                    // zero-date string is passed through unchanged, and so is
                                    // every date when the box is unchecked.
                                    if (useMobileTimeZone && eventsL[y].mDateRec != "0000-00-00 00:00:00")
                                    {
                                        recDateStr = dtOp.getFromStr(eventsL[y].mDateRec, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        recDateStr = eventsL[y].mDateRec;

                                    // The response date follows the same rule as the received date
                                    // just above.
                                    string respDateStr;
                                    if (useMobileTimeZone && eventsL[y].mDateResp != "0000-00-00 00:00:00")
                                    {
                                        respDateStr = dtOp.getFromStr(eventsL[y].mDateResp, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        respDateStr = eventsL[y].mDateResp;


                                    switch (fileFormat)
                                    {
                                        case 1://CSV
                                            // Ten fields are written in the same order as the
                                            // header line, and the description comes from the
                                            // checked mobile, not from the record.
                                            stream.WriteLine(
                                                eventsL[y].Id.ToString() + char_sep +
                                                eventsL[y].mId + char_sep +
                                                chkbData.mDescription + char_sep +
                                                eventsL[y].mDriverId.ToString() + char_sep +
                                                driverName + char_sep +
                                                recDateStr + char_sep +
                                                respDateStr + char_sep +
                                                eventsL[y].mServiceId.ToString() + char_sep +
                                                eventsL[y].mMessage + char_sep +
                                                eventsL[y].mStatus.ToString()
                                            );
                                            break;
                                        case 2://ACCESS
                                            try
                                            {
                                                // This uses positional parameters in quickmsglog
                                                // column order. The converted date strings are
                                                // stored here, and driverName is written as looked
                                                // up above.
                                                cmdP.CommandText = "INSERT INTO `quickmsglog` VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                                                cmdP.Parameters.Clear();
                                                cmdP.Parameters.AddWithValue("Id", eventsL[y].Id.ToString());
                                                cmdP.Parameters.AddWithValue("mId", eventsL[y].mId ?? "");
                                                cmdP.Parameters.AddWithValue("mDescription", chkbData.mDescription ?? "");
                                                cmdP.Parameters.AddWithValue("mDriverId", eventsL[y].mDriverId.ToString());
                                                cmdP.Parameters.AddWithValue("mDriverName", driverName ?? "");
                                                cmdP.Parameters.AddWithValue("mDateRec", recDateStr ?? "");
                                                cmdP.Parameters.AddWithValue("mDateResp", respDateStr ?? "");
                                                cmdP.Parameters.AddWithValue("mServiceId", eventsL[y].mServiceId.ToString());
                                                cmdP.Parameters.AddWithValue("mMessage", eventsL[y].mMessage ?? "");
                                                cmdP.Parameters.AddWithValue("status", eventsL[y].mStatus.ToString());
                                                cmdP.ExecuteNonQuery();
                                            }
                                            catch
                                            {
                                                //Acumular sql para "bloque"
                                                cmdP.CommandText = "SELECT COUNT(*) FROM `quickmsglog` WHERE `Id` = ?";
                                                cmdP.Parameters.Clear();
                                                cmdP.Parameters.AddWithValue("Id", eventsL[y].Id.ToString());
                                                // After a failed insert, a count of rows with this
                                                // Id shows whether the record is already in the
                                                // table. Only records not found there are added to
                                                // the report. This text uses the service's raw date
                                                // strings, not the converted ones.
                                                int regCnt = (int)cmdP.ExecuteScalar();
                                                if (regCnt == 0)
                                                {
                                                    sqlEventsP +=
                                                    "("
                                                    + "'" + eventsL[y].Id.ToString() + "',"
                                                    + "'" + myParent.access_escape(eventsL[y].mId) + "',"
                                                    + "'" + myParent.access_escape(chkbData.mDescription) + "',"
                                                    + "'" + eventsL[y].mDriverId.ToString() + "',"
                                                    + "'" + myParent.access_escape(driverName) + "',"
                                                    + "'" + myParent.access_escape(eventsL[y].mDateRec) + "',"
                                                    + "'" + myParent.access_escape(eventsL[y].mDateResp) + "',"
                                                    + "'" + eventsL[y].mServiceId.ToString() + "',"
                                                    + "'" + myParent.access_escape(eventsL[y].mMessage) + "',"
                                                    + "'" + eventsL[y].mStatus.ToString() + "')\r\n";
                                                }
                                            }
                                            break;
                                        case 3://PDF
                                            // Every record is added as its own one-row table built
                                            // from the shared widths, so it lines up under the
                                            // header table.
                                            table = new PdfPTable(columnWidths);
                                            table.WidthPercentage = 100;

                                            table.AddCell(new iTextSharp.text.Phrase(eventsL[y].Id.ToString(), pFont));
                                            table.AddCell(new iTextSharp.text.Phrase(eventsL[y].mId.ToString(), pFont));
                                            table.AddCell(new iTextSharp.text.Phrase(chkbData.mDescription ?? "", pFont));
                                            table.AddCell(new iTextSharp.text.Phrase(eventsL[y].mDriverId.ToString(), pFont));
                                            table.AddCell(new iTextSharp.text.Phrase(driverName.ToString(), pFont));
                                            table.AddCell(new iTextSharp.text.Phrase(recDateStr ?? "", pFont));
                                            table.AddCell(new iTextSharp.text.Phrase(respDateStr ?? "", pFont));
                                            table.AddCell(new iTextSharp.text.Phrase(eventsL[y].mServiceId.ToString(), pFont));
                                            table.AddCell(new iTextSharp.text.Phrase(eventsL[y].mMessage ?? "", pFont));
                                            table.AddCell(new iTextSharp.text.Phrase(eventsL[y].mStatus.ToString(), pFont));

                                            document.Add(table);
                                            break;
                                    }
                                    // z_filas counts the records handled for this mobile only and
                                    // feeds the per-mobile log line.
                                    z_filas++;
                                }
                            }
                            logAdd("Ok (" + z_filas.ToString() + " registros).\r\n");

                            eventsL = null;
                        }
                        else
                        {
                            logAdd("Ok (sin registros).\r\n");
                        }



            }
            // After a normal finish, the output for the chosen format is closed the same way as on
            // stop. For Access, the collected failures are also reported.
            switch (fileFormat)
            {
                case 1://CSV
                    stream.Close();
                    fstream.Dispose();
                    break;
                case 2://ACCESS
                    cmdP = null;
                    conP.Close();
                    conP = null;

                    // The log window opens only if at least one mList or quickmsglog insert
                    // failed. Each group appears under the name of its table.
                    if (sqlMovilesP != "" || sqlEventsP != "")
                    {

                        frmLog fLog_2 = new frmLog();

                        fLog_2.txtLog.Text = "Por errores no identificados los siguientes registros no pudieron ser guardados:\r\n\r\n";

                        if (sqlMovilesP != "")
                        {
                            fLog_2.txtLog.Text += "En la tabla `mList`:\r\n" + sqlMovilesP + "\r\n";
                        }
                        if (sqlEventsP != "")
                        {
                            fLog_2.txtLog.Text += "En la tabla `quickmsglog`:\r\n" + sqlEventsP + "\r\n";
                        }
                        fLog_2.Show();
                    }

                    break;
                case 3://PDF
                    // The document is closed before the writer so that the pending content and the
                    // PDF trailer are written to the stream. Errors from closing the writer are
                    // ignored, and then the stream is released.
                    if (document != null) document.Close();
                    try
                    {
                        if (writer != null) writer.Close();
                    }
                    catch { }
                    if (fstream != null) fstream.Dispose();
                    break;
            }

            logAdd("Listo.\r\n");

            // The user may open the result, and the working state is cleared afterwards whatever
            // the answer.
            DialogResult dlgR = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);

            if (dlgR == DialogResult.Yes)
            {
                try
                {
                    // Process.Start with a file path opens it in the application the system
                    // associates with its extension. If that fails, only a message is shown.
                    System.Diagnostics.Process.Start(fullPath);
                
                } catch (Exception e) {

                    MessageBox.Show(string.Format("No se pudo abrir el archivo.\r\n Error: [{0}]", e.Message));
                }
            }

            setWorkingState(false);
        }

        /// <summary>
        /// Handles the panel's Paint event without drawing anything beyond the panel's default
        /// painting.
        /// </summary>
        private void splitcMain_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
