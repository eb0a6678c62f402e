/*
 * Runs one history export end to end from the form's controls. runHistory asks for an output path
 * and builds the fleet list: the checked fleets in multi-fleet mode, or the parent's working fleet
 * otherwise. It then loops over output files, writing one per month, one per day, one per fleet,
 * or a single file. For each file it writes the CSV, PDF or KML header, calls the run…History
 * writer that matches history.historyType and fileFormat for each fleet's mobiles over a clamped
 * date range, then writes any footer and closes the file. Between steps it pumps UI messages and
 * checks myParent.stop; when set, the run closes its open writers, clears both stop flags and
 * returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Web.Services;
using System.Web.Services.Discovery;
using System.Xml.Serialization;

using System.Data.OleDb;


using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Text;
using System.Security.Cryptography;



namespace AVL_Plus
{
    public partial class frmStdDoc01 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Exports the history described by history, using the form's controls for the date range,
        /// the time zone, the fleet or mobile selection, splitting, overwrite and summary options.
        /// Writing is delegated to the run…History methods, which receive the open StreamWriter or
        /// PDF Document by ref. After setWorkingState(true), each return path calls
        /// setWorkingState(false).
        /// </summary>
        private void runHistory(historyBase history)
        {
            // INITIALIZING FILENAME
            SaveFileDialog myDialog = new SaveFileDialog();
            // Chooses the dialog filter and default extension from the export format. Other
            // formats leave Filter and DefaultExt at their defaults.
            switch (history.fileFormat)
            {
                case FILE_FORMATS.csv:
                    // The dialog filter pairs a display label with a pattern, and the entries are
                    // separated by '|'.
                    myDialog.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
                    myDialog.DefaultExt = "csv";
                    break;
                case FILE_FORMATS.pdf:
                    myDialog.Filter = "PDF (*.pdf)|*.pdf|Todos los archivos (*.*)|*.*";
                    myDialog.DefaultExt = "pdf";
                    break;
                case FILE_FORMATS.kml:
                    myDialog.Filter = "KML (*.kml)|*.kml|Todos los archivos (*.*)|*.*";
                    myDialog.DefaultExt = "kml";
                    break;
                default:
                    break;
            }
            string base_name = history.fileBaseName;
            // Suggests "base.ext", for example "report.csv" when DefaultExt is "csv".
            myDialog.FileName = String.Format("{0}.{1}",
                history.fileBaseName,
                myDialog.DefaultExt);
            myDialog.RestoreDirectory = true;
            myDialog.AddExtension = true;

            //showing dialog
            if (myDialog.ShowDialog() != DialogResult.OK) return;
            // Deletes the chosen file before writing. The FileStream is later opened with
            // FileMode.OpenOrCreate, which does not truncate, so a longer leftover file would
            // otherwise keep trailing bytes.
            if (System.IO.File.Exists(myDialog.FileName))
            {
                try
                {
                    System.IO.File.Delete(myDialog.FileName);
                }
                catch (System.Exception err)
                {
                    // A failed delete here aborts before setWorkingState(true), so there is no
                    // working state to undo.
                    MessageBox.Show("Error al sobrescribir el archivo.\r\n" + err.Message);
                    logAdd("Error al sobrescribir el archivo.\r\n");
                    logAdd("Listo (Cancelado por error).\r\n");
                    return;
                }
            }
            // From here on, fileBaseName holds the full chosen path including its extension. Both
            // the per-file name derivation and the passenger CSV writer use it.
            history.fileBaseName = myDialog.FileName;

            // BEGIN PARAMETER CONFIGURATION FOR HISTORY
            setWorkingState(true);
            // Clears the log so each run starts with its own messages.
            logClear();

            //using TimeZone configuration
            bool isLocalTime = this.chkboxTimeZone.Checked;

            //evaluating splitting fleet or mobiles (multiFleet or oneFleet)
            suFleet[] fleets = null;
            // In multi-fleet mode the checklist holds fleets. In one-fleet mode it holds mobiles,
            // which are read later inside the fleet loop.
            if (this.myParent.multiFleetMode)
            {
                // Only the checked fleets are exported, in checklist order. With nothing checked
                // the array is empty.
                fleets = new suFleet[this.chklistMovilesOrFleets.CheckedItems.Count];
                for (int i = 0; i < fleets.Length; i++)
                {
                    fleets[i] = (suFleet)this.chklistMovilesOrFleets.CheckedItems[i];
                }
                logAdd(string.Format("Total flotas: {0}.\r\n", (fleets != null ? fleets.Length.ToString() : "0")));

                // The radio buttons pick how output is split into files. If none of the three is
                // checked, everything goes into one file.
                if (this.rbSplitByMonth.Checked) history.fileSplitting = FILE_SPLITTING.byMonth;
                else if (this.rbSplitByDay.Checked) history.fileSplitting = FILE_SPLITTING.byDay;
                else if (this.rbSplitByFleet.Checked) history.fileSplitting = FILE_SPLITTING.byFleet;
                else history.fileSplitting = FILE_SPLITTING.noSplit;
            }
            else
            { //one fleet mode
                // Builds a single synthetic fleet from the parent's working fleet, so the rest of
                // the loop can treat both modes alike.
                fleets = new suFleet[1];
                try
                {
                    fleets[0] = new suFleet();
                    // Convert.ToInt32 throws on a non-numeric workFleet, and the catch then aborts
                    // the run.
                    fleets[0].FleetId = Convert.ToInt32(myParent.workFleet);
                    fleets[0].f_name = myParent.workFleetName;
                }
                catch
                {
                    // Aborting here also resets both stop flags, so a later run does not start in
                    // a cancelled state.
                    logAdd("Error al obtener información de flota");
                    setWorkingState(false);
                    this.myParent.stop = false;
                    this.myDb.stop = false;
                    return;
                }
                // One-fleet mode always writes a single file, whatever the radio buttons say.
                history.fileSplitting = FILE_SPLITTING.noSplit;
            }

            //filling history data
            history.isLocalDateTime = this.chkboxTimeZone.Checked;

            DateTime initialDate = dtpFechaInicio.Value;
            DateTime finalDate = dtpFechaFinal.Value;
            FileStream historyFileStream = null;
            StreamWriter myStreamWriter = null;

            PdfWriter pdfWriter = null;
            Document pdfDocument = null;
            PdfPTable pdfTable = null;

            bool iteratingDates = true;
            // Truncates the start to midnight. bufferingDate is the cursor that advances month by
            // month or day by day, and it also marks the start of each file's slice.
            DateTime bufferingDate = new DateTime(initialDate.Year, initialDate.Month, initialDate.Day);
            int current_fleetIndex = 0;
            // Holds the name of the file last written, which the completion dialogs use after the
            // loop.
            string current_filename = "";

            // PROCESING MAIN LOOP
            while (iteratingDates)
            {
                //updating for monthly queries
                string fileNameSuffix = "";
                // Builds the per-file suffix: "_yyyy-MM" by month, "_yyyy-MM-dd" by day, or "_"
                // plus the sanitised fleet name by fleet. With no split the suffix is empty.
                if (history.fileSplitting == FILE_SPLITTING.byMonth)
                    fileNameSuffix = string.Format("_{0}-{1:00}", bufferingDate.Year, bufferingDate.Month);
                else if (history.fileSplitting == FILE_SPLITTING.byDay)
                    fileNameSuffix = string.Format("_{0}-{1:00}-{2:00}", bufferingDate.Year, bufferingDate.Month, bufferingDate.Day);
                else if (history.fileSplitting == FILE_SPLITTING.byFleet)
                {
                    if (fleets.Length > 0)
                        fileNameSuffix = string.Format("_{0}", filterToFileName(fleets[current_fleetIndex].f_name));
                }

                // Inserts the suffix before the last four characters, that is, before ".csv". For
                // example, "C:\out\hist.csv" with suffix "_2-03" becomes "C:\out\hist_2-03.csv".
                current_filename = history.fileBaseName.Insert(history.fileBaseName.Length - 4, fileNameSuffix);
                if (System.IO.File.Exists(current_filename))
                {
                    bool overwrite = false;
                    // Replaces files without asking when the rewrite box is checked, or when there
                    // is no split. With no split, the single file was already confirmed and
                    // deleted right after the save dialog.
                    if (this.chkRewrite.Checked || history.fileSplitting == FILE_SPLITTING.noSplit)
                    {
                        overwrite = true;
                    }
                    else
                    {
                        DialogResult result1 = MessageBox.Show(
                        String.Format("El archivo \"{0}\" ya existe. \r\n¿Desea sobrescribirlo?", current_filename),
                        "El archivo ya existe", MessageBoxButtons.YesNo);
                        if (result1 == DialogResult.Yes)
                        {
                            overwrite = true;
                        }
                    }
                    try
                    {
                        if (overwrite)
                            System.IO.File.Delete(current_filename);
                        else
                            this.myParent.stop = true;
                    }
                    catch (System.Exception err)
                    {
                        MessageBox.Show("Error al sobrescribir el archivo.\r\n" + err.Message);
                        logAdd("Error al sobrescribir el archivo.\r\n");
                        logAdd("Listo (Cancelado por error).\r\n");
                        setWorkingState(false);
                        return;
                    }
                    // Lets pending UI messages run, which may set myParent.stop, before the flag
                    // is checked.
                    Application.DoEvents();
                    if (this.myParent.stop)
                    {
                        logAdd("Cancelado.\r\n");
                        //switch off flags for manual stop
                        setWorkingState(false);
                        this.myParent.stop = false;
                        this.myDb.stop = false;
                        return;
                    }
                }

                // we set the file name for this file
                historyFileStream = new FileStream(
                    current_filename,
                    System.IO.FileMode.OpenOrCreate,
                    System.IO.FileAccess.Write);

                float[] widths = null;
                string[] headers = null;

                switch (history.fileFormat)
                {
                    case FILE_FORMATS.csv:
                        // Encoding.Unicode writes UTF-16 little-endian with a byte-order mark.
                        myStreamWriter = new System.IO.StreamWriter(historyFileStream, System.Text.Encoding.Unicode);
                        headers = history.HeaderFields;

                        if (history.historyType == HISTORY_TYPES.counter&& this.chkboxSumCont.Checked)
                        {
                            // When counter sums are requested, the header row drops its first
                            // entry and its last two. The loop copies indices 1 through Length-3.
                            // For example, six headers keep indices 1, 2 and 3.
                            string[] headersDelta = new string[headers.Length - 3];
                            int indexDelta = 0;
                            for(int i=1; i <= headersDelta.Length; i++)
                            {
                                headersDelta[indexDelta] = headers[i];
                                indexDelta++;
                            }
                            headers = headersDelta;
                        }

                        // Writes the header row once per file, before any data rows.
                        myStreamWriter.WriteLine(history.get_csvHeaderLine(headers));
                        break;
                    case FILE_FORMATS.pdf:
                        // The page is A4 in landscape orientation with 10-point margins.
                        pdfDocument = new iTextSharp.text.Document(PageSize.A4.Rotate());
                        pdfDocument.SetMargins(10, 10, 10, 10);
                        // The writer must be bound to the document and the stream before Open.
                        // Otherwise Open has nowhere to write.
                        pdfWriter = iTextSharp.text.pdf.PdfWriter.GetInstance(pdfDocument, historyFileStream);

                        pdfDocument.Open();
                        headers = history.HeaderFields;
                        widths = history.HeaderSizes;

                        if (history.historyType == HISTORY_TYPES.counter && this.chkboxSumCont.Checked)
                        {
                            string[] headersDelta = new string[headers.Length - 3];
                            // Trims the widths exactly as the headers are trimmed, so the table's
                            // column count matches the header count.
                            float[] widthsDelta = new float[widths.Length - 3];
                            int indexDelta = 0;
                            for (int i = 1; i <= headersDelta.Length; i++)
                            {
                                widthsDelta[indexDelta] = widths[i];
                                headersDelta[indexDelta] = headers[i];
                                indexDelta++;
                            }
                            widths = widthsDelta;
                            headers = headersDelta;
                        }

                        pdfTable = new iTextSharp.text.pdf.PdfPTable(widths);
                        pdfTable.WidthPercentage = 100f;
                        pdfTable.DefaultCell.BackgroundColor = iTextSharp.text.BaseColor.LightGray;
                        for (int a = 0; a < headers.Length; a++)
                        {
                            iTextSharp.text.Font fontCampo = new iTextSharp.text.Font();
                            fontCampo.Size = history.fontSize;
                            pdfTable.AddCell(new iTextSharp.text.Phrase(string.Format("{0}", headers[a]), fontCampo));
                        }
                        pdfTable.DefaultCell.BackgroundColor = null;
                        // The header is added as its own table. The data tables are added by the
                        // run…HistoryPDF writers.
                        pdfDocument.Add(pdfTable);
                        break;
                    case FILE_FORMATS.kml:
                        myStreamWriter = new System.IO.StreamWriter(historyFileStream, System.Text.Encoding.UTF8);

                        myStreamWriter.WriteLine(history.kml_header(base_name));
                        break;
                    default:
                        break;
                }
                // Computes this file's end. By month it is the first of the next month minus one
                // second, which is 23:59:59 on the month's last day. By day it is the next
                // midnight minus one second. Otherwise it is the picker's final date.
                DateTime final = finalDate;
                if (history.fileSplitting == FILE_SPLITTING.byMonth)
                    final = new DateTime(bufferingDate.Year, bufferingDate.Month, 1).AddMonths(1).AddSeconds(-1);
                else if (history.fileSplitting == FILE_SPLITTING.byDay)
                    final = bufferingDate.AddDays(1).AddSeconds(-1);
                // Clamps the slice to the requested range. On the first slice, initialDate (which
                // carries a time) wins over the midnight cursor. On later slices, the cursor wins.
                DateTime initial = initialDate > bufferingDate ? initialDate : bufferingDate;
                // Takes the earlier of the slice end and the requested end. This keeps the last
                // month or day from running past finalDate.
                DateTime real_final = finalDate > final ? final : finalDate;
                if (!history.isLocalDateTime)
                {
                    // SpecifyKind only relabels the Kind and does not shift the clock value.
                    initial = DateTime.SpecifyKind(initial, DateTimeKind.Utc);
                    real_final = DateTime.SpecifyKind(real_final, DateTimeKind.Utc);
                }

                // Clears the mobiles left from the previous file, so a failed lookup cannot reuse
                // them.
                history.mobiles = null;

                //in case of one fleet asking by month or day, must do one single cicle
                for (int current_fleet = (history.fileSplitting == FILE_SPLITTING.byFleet ? current_fleetIndex : 0); current_fleet < (history.fileSplitting == FILE_SPLITTING.byFleet ? current_fleetIndex + 1 : fleets.Length); current_fleet++)
                {
                    Application.DoEvents();
                    if (this.myParent.stop)
                    {
                        logAdd("Cancelado.\r\n");
                        // Closes the writers before disposing the stream they write to. The
                        // abandoned file is kept as written so far.
                        if (myStreamWriter != null) myStreamWriter.Close();
                        if (pdfWriter != null) pdfWriter.Close();
                        if (pdfDocument != null) pdfDocument.Close();
                        if (historyFileStream != null) historyFileStream.Dispose();
                        //switch off flags for manual stop
                        setWorkingState(false);
                        this.myParent.stop = false;
                        this.myDb.stop = false;
                        return;
                    }
                    try
                    {
                        if (this.myParent.multiFleetMode)
                        {
                            // In multi-fleet mode, the fleet's mobiles come from the web service,
                            // keyed by the fleet id as a string.
                            history.mobiles = myDb.wService.GetMobiles2(string.Format("{0}", fleets[current_fleet].FleetId));
                        }
                        else
                        {
                            if (this.chklistMovilesOrFleets.CheckedItems.Count > 0) //single fleet mode
                            {
                                suMobile[] mobs = new suMobile[this.chklistMovilesOrFleets.CheckedItems.Count];
                                logAdd("Móviles a consultar " + this.chklistMovilesOrFleets.CheckedItems.Count.ToString() + ".\r\n");

                                for (int i = 0; i < this.chklistMovilesOrFleets.CheckedItems.Count; i++)
                                {
                                    mobs[i] = (suMobile)this.chklistMovilesOrFleets.CheckedItems[i];
                                }
                                history.mobiles = mobs;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception with an empty message is dropped silently; any other
                        // message is shown and logged. Either way the fleet is then skipped.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener los móviles de la flota.\r\n" + ex.Message);
                            logAdd("Error al obtener los móviles de la flota.\r\n");
                        }
                        history.mobiles = null;
                        Application.DoEvents();
                        if (this.myParent.stop)
                        {
                            logAdd("Cancelado.\r\n");
                            if (myStreamWriter != null) myStreamWriter.Close();
                            if (pdfWriter != null) pdfWriter.Close();
                            if (pdfDocument != null) pdfDocument.Close();
                            if (historyFileStream != null) historyFileStream.Dispose();
                            //switch off flags for manual stop
                            setWorkingState(false);
                            this.myParent.stop = false;
                            this.myDb.stop = false;
                            return;
                        }
                    }
                    // A fleet with no mobiles contributes nothing to the file, but the loop still
                    // moves on to the next fleet.
                    if (history.mobiles == null || history.mobiles.Length == 0) continue;

                    logAdd(string.Format("{0} ({1} - {2})\r\n", fleets[current_fleet].f_name, initial, real_final));

                    suMobile[] mobiles = history.mobiles;

                    switch (history.historyType)
                    {
                        case HISTORY_TYPES.itinerary:
                            // Before itinerary export, runs myDb's group, driver and itinerary
                            // sync for the fleet id.
                            myDb.syncGroups(fleets[current_fleet].FleetId.ToString());
                            myDb.syncDrivers(fleets[current_fleet].FleetId.ToString());
                            myDb.syncItineraries(fleets[current_fleet].FleetId.ToString());

                            // The cast assumes that an itinerary historyType comes with an
                            // itineraryHistory instance.
                            itineraryHistory myItHist = (itineraryHistory)history;

                            // Passes the itinerary history by ref and stores it back into history.
                            // A replacement object from the callee is then used for the rest of
                            // the run.
                            runMyItHistoryCSV(ref myItHist, initial, real_final, ref myStreamWriter);
                            //store OVERWORKED object
                            history = myItHist;
                            break;
                        case HISTORY_TYPES.events:
                            if (history.fileFormat == FILE_FORMATS.csv)
                            {
                                runMyEvHistoryCSV(ref mobiles, initial, real_final, ref myStreamWriter);
                            }
                            else if (history.fileFormat == FILE_FORMATS.pdf)
                            {
                                runMyEvHistoryPDF(ref mobiles, initial, real_final, ref pdfDocument,
                                    history.HeaderSizes, history.fontSize);
                            }
                            else if (history.fileFormat == FILE_FORMATS.kml)
                            {
                                // KML output wraps each fleet's placemarks in a Folder. The folder
                                // is named by the filtered fleet name and the fleet id.
                                myStreamWriter.WriteLine(string.Format("<Folder><name>{0} ({1})</name>",
                                    myParent.kml_filter(fleets[current_fleet].f_name),
                                    fleets[current_fleet].FleetId));
                                runMyEvHistoryKML(ref mobiles, initial, real_final, ref myStreamWriter);
                                myStreamWriter.WriteLine("</Folder>");
                            }
                            break;
                        case HISTORY_TYPES.alerts:
                            if (history.fileFormat == FILE_FORMATS.csv)
                            {
                                runMyAlertHistoryCSV(ref mobiles, initial, real_final, ref myStreamWriter);
                            }
                            else if (history.fileFormat == FILE_FORMATS.pdf)
                            {
                                runMyAlertHistoryPDF(ref mobiles, initial, real_final, ref pdfDocument,
                                    history.HeaderSizes, history.fontSize);
                            }
                            break;
                        case HISTORY_TYPES.driver:
                            if (history.fileFormat == FILE_FORMATS.csv)
                            {
                                runMyDriverHistoryCSV(ref mobiles, initial, real_final, ref myStreamWriter);
                            }
                            else if (history.fileFormat == FILE_FORMATS.pdf)
                            {
                                runMyDriverHistoryPDF(ref mobiles, initial, real_final, ref pdfDocument,
                                    history.HeaderSizes, history.fontSize);
                            }
                            break;
                        case HISTORY_TYPES.counter:
                            if (history.fileFormat == FILE_FORMATS.csv)
                            {
                                runMyCounterHistoryCSV(ref mobiles, initial, real_final, ref myStreamWriter);
                            }
                            else if (history.fileFormat == FILE_FORMATS.pdf)
                            {
                                runMyCounterHistoryPDF(ref mobiles, initial, real_final, ref pdfDocument,
                                    widths, history.fontSize);
                            }
                            break;
                        case HISTORY_TYPES.passenger:
                            if (history.fileFormat == FILE_FORMATS.csv)
                            {
                                // The passenger CSV writer also receives the full output path.
                                runMyPassengerHistoryCSV(ref mobiles, initial, real_final, ref myStreamWriter, history.fileBaseName);
                            }
                            else if (history.fileFormat == FILE_FORMATS.pdf)
                            {
                                runMyPassengerHistoryPDF(ref mobiles, initial, real_final, ref pdfDocument,
                                    history.HeaderSizes, history.fontSize);
                            }
                            break;
                        case HISTORY_TYPES.can_reader:
                            if (history.fileFormat == FILE_FORMATS.csv)
                            {
                                runMyCANReaderHistoryCSV(ref mobiles, initial, real_final, ref myStreamWriter);
                            }
                            else if (history.fileFormat == FILE_FORMATS.pdf)
                            {
                                runMyCANReaderHistoryPDF(ref mobiles, initial, real_final, ref pdfDocument,
                                    history.HeaderSizes, history.fontSize);
                            }
                            else if (history.fileFormat == FILE_FORMATS.kml)
                            {
                                myStreamWriter.WriteLine(string.Format("<Folder><name>{0} ({1})</name>",
                                    myParent.kml_filter(fleets[current_fleet].f_name),
                                    fleets[current_fleet].FleetId));
                                runMyCANReaderHistoryKML(ref mobiles, initial, real_final, ref myStreamWriter);
                                myStreamWriter.WriteLine("</Folder>");
                            }
                            break;
                        case HISTORY_TYPES.mobile_status:
                            if (history.fileFormat == FILE_FORMATS.csv)
                            {
                                runMyStatusHistoryCSV(ref mobiles, initial, real_final, ref myStreamWriter);
                            }
                            else if (history.fileFormat == FILE_FORMATS.pdf)
                            {
                                runMyStatusHistoryPDF(ref mobiles, initial, real_final, ref pdfDocument,
                                    history.HeaderSizes, history.fontSize);
                            }
                            break;
                        case HISTORY_TYPES.services:
                            // Driver data is synced for the fleet before the service rows are
                            // written.
                            myDb.syncDrivers(fleets[current_fleet].FleetId.ToString());
                            if (history.fileFormat == FILE_FORMATS.csv)
                            {
                                runMyServiceHistoryCSV(ref mobiles, initial, real_final, ref myStreamWriter);
                            }
                            else if (history.fileFormat == FILE_FORMATS.pdf)
                            {
                                runMyServiceHistoryPDF(ref mobiles, initial, real_final, ref pdfDocument,
                                    history.HeaderSizes, history.fontSize);
                            }
                            break;
                        case HISTORY_TYPES.quick_msg:
                            if (history.fileFormat == FILE_FORMATS.csv)
                            {
                                runMyQuickMsgHistoryCSV(ref mobiles, initial, real_final, ref myStreamWriter);
                            }
                            else if (history.fileFormat == FILE_FORMATS.pdf)
                            {
                                runMyQuickMsgHistoryPDF(ref mobiles, initial, real_final, ref pdfDocument,
                                    history.HeaderSizes, history.fontSize);
                            }
                            break;
                        default:
                            break;
                    }
                    // Stop is checked again after each fleet, so a cancel takes effect at fleet
                    // granularity.
                    Application.DoEvents();
                    if (this.myParent.stop)
                    {
                        logAdd("Cancelado.\r\n");
                        if (myStreamWriter != null) myStreamWriter.Close();
                        if (pdfDocument != null) pdfDocument.Close();
                        if (historyFileStream != null) historyFileStream.Dispose();
						//switch off flags for manual stop
                        setWorkingState(false);
                        this.myParent.stop = false;
                        this.myDb.stop = false;
                        return;
                    }
                }
				// END OF EACH FLEET
                if (history.fileFormat == FILE_FORMATS.kml)
                {
                    // The KML footer is written once per file, after every fleet's folder.
                    myStreamWriter.WriteLine(history.kml_footer());
                }

                //finishing the file and connections
                if (myStreamWriter != null) myStreamWriter.Close();
                if (pdfDocument != null) pdfDocument.Close();
                if (historyFileStream != null) historyFileStream.Dispose();

                // Moves the cursor to the start of the next month or the next day. For other split
                // modes it stays put.
                if (history.fileSplitting == FILE_SPLITTING.byMonth)
                    bufferingDate = new DateTime(bufferingDate.Year, bufferingDate.Month, 1).AddMonths(1);
                else if (history.fileSplitting == FILE_SPLITTING.byDay)
                    bufferingDate = bufferingDate.AddDays(1);

                // Ends the loop after one file with no split, or after the last fleet when
                // splitting by fleet, or once the cursor passes finalDate. The ++ runs only when
                // the split is not noSplit and is byFleet. With three fleets, for example, it
                // stops when the index reaches 3.
                if (history.fileSplitting == FILE_SPLITTING.noSplit || (history.fileSplitting == FILE_SPLITTING.byFleet && (++current_fleetIndex) >= fleets.Length) || bufferingDate > finalDate)
                {
                    iteratingDates = false;
                }
            } // WHILE hay fechas.
            // Logged only when every file has been written without a cancel or a failed delete.
            logAdd("Listo.\r\n");
            if (this.chkboxStatSummary.Checked)
            {
                // The summary file name is the last written file with "(totales)" inserted before
                // its extension.
                string fleetStatFileName = current_filename.Insert(current_filename.Length - 4, "(totales)");
                frmOpenFile f = new frmOpenFile();
                f.lblDialog.Text = "Proceso terminado. \r\n¿Qué desea hacer?";
                f.btnOpenHistoryFile.Text = "Abrir Historial de Pasajeros";
                f.btnOpenSummaryFile.Text = "Abrir Resumen de Totales";
                f.fileName = current_filename;
                f.fileNameStat = fleetStatFileName;
                // Always true here, because this branch only runs when the summary box is checked.
                f.btnOpenSummaryFile.Enabled = this.chkboxStatSummary.Checked;
                f.ShowDialog(this);
                f.Dispose();
            }
            else
            {
                // Offers to open the output only when there is a single file. Split runs end with
                // just the log message.
                if (history.fileSplitting == FILE_SPLITTING.noSplit)
                {
                    DialogResult result2 = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?",
                        "Listo", MessageBoxButtons.YesNo);
                    if (result2 == DialogResult.Yes)
                    {
                        try
                        {
                            // Process.Start on a file path opens it with the application
                            // associated with its extension.
                            System.Diagnostics.Process.Start(current_filename);
                        }
                        catch (System.Exception err)
                        {
                            MessageBox.Show(string.Format("No se pudo abrir el archivo.\r\n Error: [{0}]", err.Message));
                        }
                    }
                }
            }

            //cleaning up & closing
            setWorkingState(false);
        }
    }
}
