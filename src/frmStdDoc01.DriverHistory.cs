/*
 * Exports the driver-assignment history of every checked mobile to a CSV, MDB or PDF file. The
 * flow matches the counter export: save dialog, deletion of any old file, creation of the target
 * and its header, then, per mobile, a sync through myDb.syncDriverHistory, a fetch with
 * getDriverHistory and one written row per record. Unlike that export, the MDB inserts here use
 * positional OleDb parameters, and the sync is a single call per mobile. The writer objects are
 * locals shared by the setup, the row writes and the cleanup blocks for stop and completion.
 * myParent.stop is polled between steps and is reset together with myDb.stop on cancel.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Web.Services;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Security.Cryptography;



using ADOX;
using ADODB;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace AVL_Plus
{
    public partial class frmStdDoc01 : Form
    {
        /// <summary>
        /// fileFormat 1 writes tab-separated UTF-16 text, 2 writes an MDB with mList and driversLog
        /// tables, and 3 writes a landscape A4 PDF with eight columns.
        /// </summary>
        private void runDriverHistory(int fileFormat)
        {
            // applyFilter is assigned once and not changed in this method, so every fetched record
            // is written and counted.
            bool applyFilter = true;
            // The same checkbox works in both directions: picker values are sent as UTC, and the
            // returned drl_UTCdatetime stamps are shown in local time.
            bool useLocalTime = chkboxTimeZone.Checked;
            DateTime tminFecha;
            DateTime tmaxFecha;

            if (useLocalTime)
            {  // Compara los registros de los ultimos "X" dias en UTC.
                tminFecha = dtpFechaInicio.Value; 
                tmaxFecha = dtpFechaFinal.Value;
                // Example: 00:00 picked on a machine at UTC+2 is sent as 22:00 UTC of the previous
                // day.
                tminFecha = tminFecha.ToUniversalTime();
                tmaxFecha = tmaxFecha.ToUniversalTime();
            }
            else
            {   // Compara los registros de los ultimos "X" dias en hora local.
                tminFecha = dtpFechaInicio.Value;
                tmaxFecha = dtpFechaFinal.Value;
            }

            // Preparando datos para el PDF
            PdfWriter writer = null;
            Document document = null;
            PdfPTable table = null;
            // Eight relative widths that sum to 7.5. regId takes 0.5/7.5, about 6.7% of the row,
            // and drl_name takes 2/7.5, about 26.7%.
            float[] widths = new float[] { 0.5F, 0.3F, 1.7F, 0.9F, 2F, 0.5F, 0.7F, 0.9F };
            iTextSharp.text.Font font = new iTextSharp.text.Font();
            // A 5-point font used for every header and data cell, smaller than the 8 points of the
            // counter export.
            font.Size = 5;

            // Preparando datos para el log
            string strSep = "\t";
            StreamWriter sw = null;
            FileStream fs = null;
            OleDbConnection accessConexion = null;
            OleDbCommand accessComando = null;
            // Report text of the mList and driversLog rows that could not be inserted, shown after
            // the MDB is closed.
            string strFailedmList = "";
            string strFaileddriversLog = "";
            dtOps myDtOps = new dtOps();

            SaveFileDialog dlg = new SaveFileDialog();
            switch (fileFormat)
            {
                case 1: // CSV file format.
                    dlg.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
                    dlg.DefaultExt = "csv";
                    break;
                case 2: // MDB file format.
                    dlg.Filter = "Base de datos de Access (*.mdb)|*.mdb|Todos los archivos (*.*)|*.*";
                    dlg.DefaultExt = "mdb";
                    break;
                case 3: // PDF file format.
                    dlg.Filter = "PDF (*.pdf)|*.pdf|Todos los archivos (*.*)|*.*";
                    dlg.DefaultExt = "pdf";
                    break;
                default:
                    break;
            }
            // The suggested name ends with the DefaultExt set above, for example
            // "historial_de_conductores.pdf" for format 3.
            dlg.FileName = "historial_de_conductores." + dlg.DefaultExt;
            dlg.RestoreDirectory = true;
            dlg.AddExtension = true;
            // Returning here leaves the form state and any existing file untouched.
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            // Filename to save.
            string fN = dlg.FileName;

            // Se cambia el estado de la forma.
            setWorkingState(true);

            // Limpiando el log.
            logClear();

            logAdd("Preparando archivos para la operación.\r\n");
            // Se sobreescribe el archivo.
            if (File.Exists(fN))
            {
                try
                {
                    // Deleting first means the FileStream or the catalog below starts from no
                    // file. If the delete fails, the run ends with the form restored.
                    File.Delete(fN);
                }
                catch (Exception ee)
                {
                    MessageBox.Show("Error al sobrescribir el archivo.\r\n" + ee.Message);
                    logAdd("Error al sobrescribir el archivo.\r\n");
                    logAdd("Listo (Cancelado por error).\r\n");
                    setWorkingState(false);
                    return;
                }
            }

            // Se crea el archivo (el MDB lo crea el catálogo).
            if (fileFormat != 2)
                fs = new FileStream(fN, FileMode.OpenOrCreate, FileAccess.Write);

            try
            {
                switch (fileFormat)
                {
                    case 1: // Para el CSV, con unicode para que se pueda abrir con Excel (Solo si! con "NOTEPAD.exe").

                        // Each line written through sw is one record, with fields joined by tabs.
                        sw = new StreamWriter(fs, Encoding.Unicode);
                        // The header columns appear in the same order as the fields of each
                        // sw.WriteLine below.
                        sw.WriteLine("regId" + strSep +
                                     "mId" + strSep +
                                     "mDescription" + strSep +
                                     "dr_Id" + strSep +
                                     "drl_name" + strSep +
                                     "drl_assign" + strSep +
                                     "drl_user" + strSep +
                                     "drl_datetime");
                        break;

                    case 2: // Para el MDB necesito crear la tabla.
                        logAdd("Creando base de datos.\r\n");

                        ADOX.CatalogClass cat = new ADOX.CatalogClass();

                        // Create makes the database file and leaves the catalog holding an open
                        // connection to it.
                        cat.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fN + ";Jet OLEDB:Engine Type=5");

                        ADODB.Connection con = cat.ActiveConnection as ADODB.Connection;

                        // Closing and dropping that connection releases the file so that the
                        // OleDbConnection below can open it.
                        if (con != null)
                        {
                            con.Close(); con = null;
                        }
                        cat.ActiveConnection = null;	// Crea el request para cerrar el archivo.
                        cat = null;

                        // Se abre la base de datos.
                        string providerMdb = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source = " + fN + ";";
                        accessConexion = new OleDbConnection(providerMdb);
                        accessComando = new OleDbCommand();
                        accessComando.Connection = accessConexion;
                        // The connection stays open until the final cleanup or a cancel. All
                        // CREATE TABLE and INSERT statements share accessComando.
                        accessConexion.Open();

                        // mId is the primary key, so inserting a mobile that is already in the
                        // file fails and ends up in strFailedmList.
                        accessComando.CommandText = "CREATE TABLE `mList` (`mId` CHAR(4) NOT NULL PRIMARY KEY, " +
                                                                          "`mDescription` CHAR(60), " +
                                                                          "`mPlaca` CHAR(20), " +
                                                                          "`mDevice` CHAR(15), " +
                                                                          "`mDevice_version` CHAR(7), " +
                                                                          "`mImei` CHAR(15), " +
                                                                          "`mPhoneNumber` CHAR(15), " +
                                                                          "`mDriverId` CHAR(15), " +
                                                                          "`mActivo` CHAR(1));";
                        accessComando.ExecuteNonQuery();
                        logAdd("Se creo la tabla de móviles.\r\n");

                        // regId is the primary key of driversLog. A failed insert is checked by
                        // the count query below, and duplicates are left out of the report.
                        accessComando.CommandText = "CREATE TABLE `driversLog` (`regId` CHAR(15) NOT NULL PRIMARY KEY, " +
                                                                                 "`mId` CHAR(4), " +
                                                                                 "`dr_Id` CHAR(15), " +
                                                                                 "`drl_name` CHAR(80), " +
                                                                                 "`drl_assign` CHAR(1), " +
                                                                                 "`drl_user` CHAR(45), " +
                                                                                 "`drl_datetime` CHAR(19))";
                        accessComando.ExecuteNonQuery();
                        logAdd("Se creo la tabla de historial.\r\n");
                        break;

                    case 3: // Para el PDF, se inicializa la tabla que contendra la informacion.
                        // Se crea el Documento "document" con tamaño A4 horizontal.
                        document = new Document(PageSize.A4.Rotate());
                        document.SetMargins(10, 10, 10, 10);
                        // Se pone en cola el documento.
                        writer = PdfWriter.GetInstance(document, fs);
                        
                        // Se abre el documento.
                        document.Open();

                        // Se crea la tabla. 
                        // Se añaden los anchos de las comlumnas y se pone el ancho de la tabla total en 100%.
                        table = new PdfPTable(widths);
                        table.WidthPercentage = 100;

                        // Colocar color de fondo en columna
                        table.DefaultCell.BackgroundColor = BaseColor.LightGray ;

                        // Se añaden los encabezados de la tabla.
                        table.AddCell(new Phrase("regId", font));
                        table.AddCell(new Phrase("mId", font));
                        table.AddCell(new Phrase("mDescription", font));
                        table.AddCell(new Phrase("dr_Id", font));
                        table.AddCell(new Phrase("drl_name", font));
                        table.AddCell(new Phrase("drl_assign", font));
                        table.AddCell(new Phrase("drl_user", font));
                        table.AddCell(new Phrase("drl_datetime", font));
                        // The header table is added on its own. Each data row is later added as a
                        // separate one-row table built from the same widths, so the columns stay
                        // aligned.
                        document.Add(table);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception eee)
            {
                MessageBox.Show("Error al crear el archivo.\r\n" + eee.Message);
                logAdd("Error al crear el archivo.\r\n");
                logAdd("Cancelado");
                // Releases only what was opened before the failure and restores the working state;
                // nothing else runs after this return.
                if (accessConexion != null) accessConexion.Close();
                if (fs != null) fs.Dispose();
                setWorkingState(false);
                return;
            }

            logAdd("Móviles a consultar " + chklistMovilesOrFleets.CheckedItems.Count.ToString() + ".\r\n");

            // Se recorren los moviles seleccionados.
            myDb.clearData("drivers_log");  // Limpiar tabla de moviles.
            // Mobiles are processed in the order they appear among the checked items.
            for (int i1 = 0; i1 < chklistMovilesOrFleets.CheckedItems.Count; i1++)
            {
                // Lets pending UI messages run so the form responds and the stop check below sees
                // any request made meanwhile.
                Application.DoEvents();
                // This is the first of three stop checks, run before each mobile. Each check
                // closes the output the same way and resets myParent.stop and myDb.stop, so the
                // next run does not start cancelled.
                if (myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1: // Para el CSV.
                            // Closing the writer flushes buffered lines, so a cancelled CSV keeps
                            // the records written so far.
                            sw.Close();
                            fs.Dispose();
                            break;

                        case 2: // Para el MDB.
                            accessComando = null;
                            // The MDB is closed but not deleted on cancel, so rows inserted so far
                            // remain in the file.
                            accessConexion.Close();
                            accessConexion = null;
                            break;

                        case 3: // Para el PDF.
                            try
                            {
                                // Any exception from closing the writer is swallowed so that the
                                // document and the stream are still released.
                                if (writer != null) writer.Close();     // Se cierra el documento.
                            }
                            catch
                            {
                            }
                            if (document != null) document.Close();    // Se cierra el documento.
                            if (fs != null) fs.Dispose();              // Se cierra el archivo.
                            break;

                        default:
                            break;
                    }

                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }

                suMobile myMobile = (suMobile)chklistMovilesOrFleets.CheckedItems[i1];
                logAdd("Móvil ID: " + myMobile.mId + " - Descripción: " + myMobile.mDescription + ". ");

                try
                {
                    // Se guarda un registro de los moviles para la referencia en la base de datos.
                    switch (fileFormat)
                    {
                        case 2: // Para el MDB.
                            // OleDb binds ? placeholders by position, so the AddWithValue calls
                            // must follow the column order of mList; the names are only labels.
                            accessComando.CommandText = "INSERT INTO `mList` VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?);";
                            // The command object is reused for every statement, so the previous
                            // parameters are cleared first.
                            accessComando.Parameters.Clear();
                            // Null text fields are stored as empty strings instead of being passed
                            // as null.
                            accessComando.Parameters.AddWithValue("@mId", myMobile.mId ?? "");
                            accessComando.Parameters.AddWithValue("@mDescription", myMobile.mDescription ?? "");
                            accessComando.Parameters.AddWithValue("@mPlaca", myMobile.mPlaca ?? "");
                            accessComando.Parameters.AddWithValue("@mDevice", myMobile.mDevice ?? "");
                            accessComando.Parameters.AddWithValue("@mDevice_version", myMobile.mDevice_version ?? "");
                            accessComando.Parameters.AddWithValue("@mImei", myMobile.mImei ?? "");
                            accessComando.Parameters.AddWithValue("@mPhoneNumber", myMobile.mPhoneNumber ?? "");
                            accessComando.Parameters.AddWithValue("@mDriverId", myMobile.mDriverId.ToString());
                            accessComando.Parameters.AddWithValue("@mActivo", myMobile.mActivo ?? "");
                            accessComando.ExecuteNonQuery();
                            break;
                        default:
                            break;
                    }
                }
                catch
                {
                    // A failed mList insert is recorded as escaped tuple text, and the export
                    // continues with the sync.
                    strFailedmList += "('" + myParent.access_escape(myMobile.mId) + "', " +
                                     "'" + myParent.access_escape(myMobile.mDescription) + "', " +
                                     "'" + myParent.access_escape(myMobile.mPlaca) + "', " +
                                     "'" + myParent.access_escape(myMobile.mDevice) + "', " +
                                     "'" + myParent.access_escape(myMobile.mDevice_version) + "', " +
                                     "'" + myParent.access_escape(myMobile.mImei) + "', " +
                                     "'" + myParent.access_escape(myMobile.mPhoneNumber) + "', " +
                                     "'" + myMobile.mDriverId.ToString() + "', " +
                                     "'" + myParent.access_escape(myMobile.mActivo) + "')\r\n";
                }

                // Se consulta WS para actualizar historial.
                try
                {
                    // A single sync call per mobile covers the whole date range.
                    myDb.syncDriverHistory(myMobile.mId, tminFecha, tmaxFecha);
                }
                catch (Exception eee)
                {
                    // An exception with an empty message is handled as a stop request and picked
                    // up by the check below. Other messages are shown, and the mobile's history is
                    // still fetched.
                    if (eee.Message == "")
                    {
                        myParent.stop = true;
                    }
                    else
                    {
                        MessageBox.Show(eee.Message);
                    }
                }

                Application.DoEvents();
                // This is the second stop check, made after the sync and before the fetch.
                if (myParent.stop)
                {
                    logAdd("Cancelado.\r\n");
                    switch (fileFormat)
                    {
                        case 1: // Para el CSV.
                            sw.Close();
                            fs.Dispose();
                            break;

                        case 2: // Para el MDB.
                            accessComando = null;
                            accessConexion.Close();
                            accessConexion = null;
                            break;

                        case 3: // Para el PDF.
                            try
                            {
                                if (writer != null) writer.Close();     // Se cierra el documento.
                            }
                            catch
                            {
                            }
                            if (document != null) document.Close();    // Se cierra el documento.
                            if (fs != null) fs.Dispose();              // Se cierra el archivo.
                            break;

                        default:
                            break;
                    }

                    setWorkingState(false);
                    myParent.stop = false;
                    myDb.stop = false;
                    return;
                }

                // The fetch uses the same mobile and range as the sync. A null or empty array is
                // logged as having no records.
                suDriverLog[] mDriversLog = myDb.getDriverHistory(myMobile.mId, tminFecha, tmaxFecha);

                if (mDriversLog != null && mDriversLog.Count() > 0)
                {

                    int registros = 0;
                    for (int i2 = 0; i2 < mDriversLog.Count(); i2++)
                    {
                        Application.DoEvents();
                        // This is the third stop check, made before each record is written.
                        if (myParent.stop)
                        {
                            logAdd("Cancelado.\r\n");
                            switch (fileFormat)
                            {
                                case 1: // Para el CSV.
                                    sw.Close();
                                    fs.Dispose();
                                    break;

                                case 2: // Para el MDB.
                                    accessComando = null;
                                    accessConexion.Close();
                                    accessConexion = null;
                                    break;

                                case 3: // Para el PDF.
                                    try
                                    {
                                        if (writer != null) writer.Close();     // Se cierra el documento.
                                    }
                                    catch
                                    {
                                    }
                                    if (document != null) document.Close();    // Se cierra el documento.
                                    if (fs != null) fs.Dispose();              // Se cierra el archivo.
                                    break;

                                default:
                                    break;
                            }

                            setWorkingState(false);
                            myParent.stop = false;
                            myDb.stop = false;
                            return;
                        }

                        string strDatetime = mDriversLog[i2].drl_UTCdatetime;
                        // "0000-00-00 00:00:00" is kept as text. Any other stamp is parsed as UTC
                        // and rewritten in local time in the 19-character "yyyy-MM-dd HH:mm:ss"
                        // format, which fits drl_datetime CHAR(19). Example: 12:00 UTC on a
                        // machine at UTC-5 becomes 07:00.
                        if (useLocalTime && strDatetime != "0000-00-00 00:00:00")
                        {
                            strDatetime = (myDtOps.getFromStr(mDriversLog[i2].drl_UTCdatetime, DateTimeKind.Utc)).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                        }

                        if (applyFilter)
                        {
                            switch (fileFormat)
                            {
                                case 1: // Para el CSV.
                                    // The free-text fields pass through csv_filter. regId, mId,
                                    // dr_Id and the time string are written as they are.
                                    sw.WriteLine(mDriversLog[i2].regId.ToString() + strSep +
                                                 mDriversLog[i2].mId + strSep +
                                                 myParent.csv_filter(myMobile.mDescription) + strSep +
                                                 mDriversLog[i2].dr_Id.ToString() + strSep +
                                                 myParent.csv_filter(mDriversLog[i2].drl_name) + strSep +
                                                 myParent.csv_filter(mDriversLog[i2].drl_assign) + strSep +
                                                 myParent.csv_filter(mDriversLog[i2].drl_user) + strSep +
                                                 strDatetime);
                                    break;

                                case 2: // Para el MDB.
                                    try
                                    {
                                        // Seven positional parameters, added in driversLog column
                                        // order.
                                        accessComando.CommandText = "INSERT INTO `driversLog` VALUES (?, ?, ?, ?, ?, ?, ?)";
                                        accessComando.Parameters.Clear();
                                        accessComando.Parameters.AddWithValue("@regId", mDriversLog[i2].regId.ToString());
                                        accessComando.Parameters.AddWithValue("@mId", mDriversLog[i2].mId ?? "");
                                        accessComando.Parameters.AddWithValue("@dr_Id", mDriversLog[i2].dr_Id.ToString());
                                        accessComando.Parameters.AddWithValue("@drl_name", mDriversLog[i2].drl_name ?? "");
                                        accessComando.Parameters.AddWithValue("@drl_assign", mDriversLog[i2].drl_assign ?? "");
                                        accessComando.Parameters.AddWithValue("@drl_user", mDriversLog[i2].drl_user ?? "");
                                        accessComando.Parameters.AddWithValue("@drl_datetime", strDatetime ?? "");
                                        accessComando.ExecuteNonQuery();
                                    }
                                    catch
                                    {
                                        // The lookup reuses the command with a single regId
                                        // parameter. Its count tells a row that is already present
                                        // apart from other insert failures.
                                        accessComando.CommandText = "SELECT COUNT(*) FROM `driversLog` WHERE `regId` = ?";
                                        accessComando.Parameters.Clear();
                                        accessComando.Parameters.AddWithValue("@regId", mDriversLog[i2].regId.ToString());
                                        int num = (int)accessComando.ExecuteScalar();
                                        if (num == 0)
                                        {  // Si no es un error de duplicado, guardar en log de log-fallos la expresion que no pudo ser procesada.
                                            strFaileddriversLog += "('" + mDriversLog[i2].regId.ToString() + "'," +  
                                                                         "'" + myParent.access_escape(mDriversLog[i2].mId) + "'," +
                                                                         "'" + mDriversLog[i2].dr_Id.ToString() + "'," +
                                                                         "'" + myParent.access_escape(mDriversLog[i2].drl_name) + "'," +
                                                                         "'" + myParent.access_escape(mDriversLog[i2].drl_assign) + "'," +
                                                                         "'" + myParent.access_escape(mDriversLog[i2].drl_user) + "'," +
                                                                         "'" + myParent.access_escape(strDatetime) + "')\r\n";
                                        }
                                    }
                                    break;

                                case 3: // Para el PDF.
                                    // Se agregan los datos a la tabla.
                                    table = new PdfPTable(widths);
                                    table.WidthPercentage = 100;
                                    table.AddCell(new Phrase(mDriversLog[i2].regId.ToString(), font));
                                    table.AddCell(new Phrase(mDriversLog[i2].mId.ToString(), font));
                                    // The description comes from the checked mobile, not from the
                                    // history record.
                                    table.AddCell(new Phrase(myMobile.mDescription.ToString(), font));
                                    table.AddCell(new Phrase(mDriversLog[i2].dr_Id.ToString(), font));
                                    table.AddCell(new Phrase(Convert.ToString(mDriversLog[i2].drl_name), font));
                                    table.AddCell(new Phrase(Convert.ToString(mDriversLog[i2].drl_assign), font));
                                    table.AddCell(new Phrase(Convert.ToString(mDriversLog[i2].drl_user), font));
                                    table.AddCell(new Phrase(strDatetime.ToString(), font));
                                    document.Add(table);
                                    break;

                                default:
                                    break;
                            }

                            // registros counts the written records for the "Ok (n registros)" log
                            // line.
                            registros++;
                        }
                    }

                    logAdd("Ok (" + registros.ToString() + " registros).\r\n");
                    // Drops the array reference before the next mobile is processed.
                    mDriversLog = null;
                }
                else
                {
                    logAdd("Ok (sin registros).\r\n");
                }
            }

            // The final cleanup matches the stop blocks; only the MDB branch also reports failed
            // inserts.
            switch (fileFormat)
            {
                case 1: // Para el CSV.
                    sw.Close();
                    fs.Dispose();
                    break;

                case 2: // Para el MDB.
                    accessComando = null;
                    accessConexion.Close();
                    accessConexion = null;
                    // The report window opens only when at least one insert failed for a reason
                    // other than a duplicate regId.
                    if (strFailedmList != "" || strFaileddriversLog != "")
                    {
                        frmLog myFrmLog = new frmLog();
                        myFrmLog.txtLog.Text = "Por errores no identificados los siguientes registros no pudieron ser guardados:\r\n\r\n";
                        if (strFailedmList != "")
                        {
                            myFrmLog.txtLog.Text += "En la tabla `mList`:\r\n" + strFailedmList + "\r\n";
                        }
                        if (strFaileddriversLog != "")
                        {
                            myFrmLog.txtLog.Text += "En la tabla `driversLog`:\r\n" + strFaileddriversLog + "\r\n";
                        }
                        myFrmLog.Show();
                    }
                    break;

                case 3: // Para el PDF.
                    // A failure while closing the writer is ignored so that the document close and
                    // the stream disposal still run.
                    try
                    {
                        if (writer != null) writer.Close();     // Se cierra el documento.
                    }
                    catch
                    {
                    }
                    if (document != null) document.Close();    // Se cierra el documento.
                    if (fs != null) fs.Dispose();              // Se cierra el archivo.
                    break;

                default:
                    break;
            }

            logAdd("Listo.\r\n");

            DialogResult msgBoxOK = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);
            if (msgBoxOK == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    // Process.Start with a file path opens the file through the program associated
                    // with its extension. Errors only produce a message.
                    Process.Start(fN);
                }
                catch (Exception ee)
                {
                    MessageBox.Show(string.Format("No se pudo abrir el archivo.\r\n Error: [{0}]", ee.Message));
                }
            }

            // Restores the form after the optional open, including when the user answered No.
            setWorkingState(false);
        }
    }
}
