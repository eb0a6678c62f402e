/*
 * Exports itinerary history for the selected mobiles to tab-separated text files. Records come
 * through myDb and its web service, and each itinerary is flattened into one output line per
 * logged point. runItHistory drives a full interactive run: it asks for a path, writes a header of
 * the enabled columns, then syncs and reads each checked mobile's history. It can also feed
 * per-itinerary figures into the statistics store and afterwards write a second summary file from
 * that store. runMyItHistoryCSV writes the same kind of lines into a writer the caller owns,
 * querying the service in windows of at most maxQDays days. Both methods call Application.DoEvents
 * and check myParent.stop between units of work, so a stop request from the UI ends the run.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

using AVL_Plus.sasService;

namespace AVL_Plus
{
    public partial class frmStdDoc01 : Form
    {
        // ################################################################### //
        // Private functions
        //
        // Método para ejecutar el reporte
        private void runItHistory()
        {
            // The whole run executes on the UI thread. Checkbox states are read once here, so
            // toggling them mid-run has no effect. applyPointsFilter is recomputed for every
            // itinerary row; when it is false, that row is skipped entirely and produces neither
            // output lines nor a statistics record.
            bool applyPointsFilter = true;
            bool runStatSummary = chkboxStatSummary.Checked;
            bool noClose = chkboxNoClose.Checked;
            bool noUserCancel = chkboxNoUserCancel.Checked;
            bool tzDateConv = chkboxTimeZone.Checked;

            // Is necesary local or UTC datetime
            DateTime dt_FechaIni;
            DateTime dt_FechaFin;

            // Convertir a DateTimePicker
            if (tzDateConv)
            {
                // With the time-zone box checked, the picker values are treated as local time and
                // shifted to UTC for the query. For example, 08:00 in a UTC-6 zone becomes 14:00
                // UTC. The same flag later converts returned timestamps back to local time before
                // they are written.
                dt_FechaIni = this.dtpFechaInicio.Value.ToUniversalTime();
                dt_FechaFin = this.dtpFechaFinal.Value.ToUniversalTime();
            }
            else
            {
                // Unchecked, the picked wall-clock time is only relabeled as UTC without shifting,
                // so 08:00 is queried as 08:00 UTC. Returned timestamps are then written exactly
                // as the server gave them.
                dt_FechaIni = DateTime.SpecifyKind(this.dtpFechaInicio.Value, DateTimeKind.Utc);
                dt_FechaFin = DateTime.SpecifyKind(this.dtpFechaFinal.Value, DateTimeKind.Utc);
            }

            // A tab is used as the field separator for both the header and the data lines, even
            // though the dialog offers a .csv name.
            String csvSeparator = "\t";
            // convert_dt parses returned timestamp strings into UTC DateTime values; it is used
            // only when tzDateConv is set and the string is not the all-zero marker.
            dtOps convert_dt = new dtOps();

            // Obtencion previa de la ruta del archivo
            SaveFileDialog sfdOutPath = new SaveFileDialog();

            sfdOutPath.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
            sfdOutPath.RestoreDirectory = true;
            sfdOutPath.FileName = "historial_de_itinerarios.csv";
            sfdOutPath.DefaultExt = "csv";
            sfdOutPath.AddExtension = true;

            // Cancelling the save dialog returns before the log is cleared or the working state
            // changes.
            if (sfdOutPath.ShowDialog() != DialogResult.OK)
                return;

            String _fileName =  sfdOutPath.FileName;
            // Inserts "(resumen)" before the last four characters, which are the extension when
            // the name ends in ".csv". For example, "historial_de_itinerarios.csv" becomes
            // "historial_de_itinerarios(resumen).csv". This name is computed even when no summary
            // is requested, because the closing dialog receives it as well.
            String _fileNameStat =  sfdOutPath.FileName.Insert(_fileName.Length - 4, "(resumen)");

            // Each explicit exit path below calls setWorkingState(false) to undo this, including
            // cancellations and error aborts.
            setWorkingState(true);

            logClear();
            logAdd("Preparando archivos para la operación.\r\n");

            // The old file is deleted first because FileMode.OpenOrCreate does not truncate.
            // Without this, a shorter new export would keep the tail of the previous file. If the
            // delete throws, the run ends before any file is opened.
            if (File.Exists(_fileName))
            {
                try
                {
                    File.Delete(_fileName);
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

            // Encoding.Unicode writes UTF-16 little-endian with a byte order mark. The writer and
            // stream are closed by hand on every exit path below rather than by a using block, so
            // any new exit must close them too.
            FileStream fsOutFile = new FileStream(_fileName, FileMode.OpenOrCreate, FileAccess.Write);
            StreamWriter swOutFile = new StreamWriter(fsOutFile, Encoding.Unicode);

            if (runStatSummary)
            {
                try
                {
                    // Prepares the statistics store that itStatReg fills per itinerary and
                    // itStatGet reads back at the end. If it fails, the freshly created output
                    // file is closed while still empty, and the run ends.
                    myDb.itStatInitData();
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Error al iniciar la estadística.\r\n\r\n" + exc.Message);
                    logAdd("Error al iniciar la estadística.\r\n");

                    // Clear resources
                    swOutFile.Close();
                    fsOutFile.Dispose();

                    logAdd("Listo (Cancelado por error).\r\n");
                    setWorkingState(false);

                    return;
                }
            }

            // Preparando el archivo de resultados

            // Columnas disponibles ///
            myCols = myParent.myCfg.itCols;

            // hdrVals and hdrFlags are indexed by column position. Those positions must match the
            // fixed slots filled into csvLine below (0 mobile id, 1 description, 2 itinerary id
            // and so on), because the flags decide which slots reach each data line.
            String[] hdrVals = new String[myCols.Length];

            bool[] hdrFlags = new bool[myCols.Length];

            String hdrStrLine = "";

            for (int i = 0; i < myCols.Length; i++)
            {
                // getColCfg returns the column label in element 0 and "Y" in element 1 when the
                // column is enabled. Only enabled columns appear in the header.
                String[] myCfg = myParent.myCfg.getColCfg(myParent.myCfg.cat_ItHistory, myCols[i]);
                hdrVals[i] = myCfg[0];
                hdrFlags[i] = false;
                
                if (myCfg[1] == "Y")
                {
                    hdrFlags[i] = (myCfg[1] == "Y");

                    // The separator goes in only once the line already holds text, so the header
                    // has no leading tab.
                    if(hdrStrLine != "") hdrStrLine += String.Format("{0}", csvSeparator);

                    // Labels pass through the same csv_filter as data values, so the header and
                    // the lines are escaped alike.
                    hdrStrLine += String.Format("{0}", myParent.csv_filter(myCfg[0]));
                }
            }

            // The header is written before any data, so a cancelled or failed run still leaves a
            // file with the header and whatever lines were written so far.
            swOutFile.WriteLine(hdrStrLine);

            logAdd("Móviles a consultar " + chklistMovilesOrFleets.CheckedItems.Count.ToString() + ".\r\n");

            // The local it_log and it_log_points tables are emptied before any mobile is synced,
            // so the per-mobile sync calls start from cleared tables.
            myDb.clearData("it_log");
            myDb.clearData("it_log_points");

            // DoEvents lets pending UI messages, such as a stop click, run before myParent.stop is
            // checked. The same pattern repeats before each mobile, after each sync, for each
            // itinerary row and for each point.
            Application.DoEvents();

            // A stop before the first mobile closes the file and clears both stop flags, so the
            // next run does not start already cancelled. The else branch is then skipped, ending
            // the method.
            if (myParent.stop)
            {
                logAdd("Cancelado.\r\n");

                // Clear resources
                swOutFile.Close();
                fsOutFile.Dispose();

                setWorkingState(false);
                myParent.stop = false;
                myDb.stop = false;
            }
            else
            {
                try
                {
                    // Itineraries for the working fleet are synced once before the per-mobile
                    // loop. A failure is only shown, and the export continues.
                    myDb.syncItineraries(myParent.workFleet);
                }
                catch ( Exception exc) {
                    MessageBox.Show(exc.Message);
                }

                for (int i = 0; i < chklistMovilesOrFleets.CheckedItems.Count; i++)
                {
                    Application.DoEvents();

                    // Cancelling inside the loop also calls itStatDelete when statistics are on,
                    // discarding figures registered for earlier mobiles.
                    if (myParent.stop)
                    {
                        logAdd("Cancelado.\r\n");

                        // Clear resources
                        swOutFile.Close();
                        fsOutFile.Dispose();

                        if (runStatSummary) myDb.itStatDelete();

                        setWorkingState(false);
                        myParent.stop = false;
                        myDb.stop = false;

                        return;
                    }

                    suMobile selMobile = (suMobile)chklistMovilesOrFleets.CheckedItems[i];

                    logAdd("Móvil ID: " + selMobile.mId + " - Descripción: " + selMobile.mDescription + ". ");

                    suItLog[] myItHistory;

                    try
                    {
                        // The history sync uses the UTC range chosen above. An exception with an
                        // empty message is treated as a cancellation by setting the stop flag,
                        // which the check just below acts on. Any other message is shown, and the
                        // mobile is still read from whatever local data is present.
                        myDb.syncItHistory(selMobile.mId, "", dt_FechaIni, dt_FechaFin);
                    } catch( Exception exc) {
                        if (exc.Message == "")
                        {
                            myParent.stop = true;
                        }
                        else
                        {
                            MessageBox.Show(exc.Message);
                        }
                    }

                    Application.DoEvents();

                    if (myParent.stop)
                    {
                        logAdd("Cancelado.\r\n");

                        // Clear resources
                        swOutFile.Close();
                        fsOutFile.Dispose();

                        if (runStatSummary) myDb.itStatDelete();

                        setWorkingState(false);
                        myParent.stop = false;
                        myDb.stop = false;

                        return;
                    }

                    // Reads back the history for this mobile and range. A null result is logged as
                    // having no records.
                    myItHistory = myDb.getItHistory(selMobile.mId, "", dt_FechaIni, dt_FechaFin);

                    if (myItHistory != null)
                    {
                        // Filtros
                        int row;
                        // lineCount counts the lines written for this mobile across all its rows.
                        // A kept row without a point log adds exactly one.
                        int lineCount = 0;

                        // Found 
                        for (row = 0; row < myItHistory.Count(); row++)
                        {
                            Application.DoEvents();

                            if (myParent.stop)
                            {
                                logAdd("Cancelado.\r\n");

                                // Clear resources
                                swOutFile.Close();
                                fsOutFile.Dispose();

                                if (runStatSummary) myDb.itStatDelete();

                                setWorkingState(false);
                                myParent.stop = false;
                                myDb.stop = false;

                                return;
                            }

                            // With noClose checked, only rows whose close is "Y" are kept. With
                            // noUserCancel checked, rows whose userCanceled is "Y" are dropped.
                            // For example, a row with close "N" is skipped whenever noClose is on,
                            // whatever its other fields.
                            applyPointsFilter = true;
                            if (noClose && (myItHistory[row].close != "Y"))
                                applyPointsFilter = false;

                            if (noUserCancel && (myItHistory[row].userCanceled == "Y"))
                                applyPointsFilter = false;

                            // Datetime
                            string regtime;

                            // The all-zero marker is passed through unchanged instead of being
                            // parsed and shifted; DateTime has no year zero. Converted values use
                            // the same "yyyy-MM-dd HH:mm:ss" shape, so the column stays uniform.
                            // inittime and endtime below follow the same rule.
                            if (tzDateConv && myItHistory[row].regtime != "0000-00-00 00:00:00")
                            {
                                DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].regtime, DateTimeKind.Utc);
                                dtTemp = dtTemp.ToLocalTime();

                                regtime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                                regtime = myItHistory[row].regtime;

                            string inittime;

                            if (tzDateConv && myItHistory[row].inittime != "0000-00-00 00:00:00")
                            {
                                DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].inittime, DateTimeKind.Utc);
                                dtTemp = dtTemp.ToLocalTime();

                                inittime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                                inittime = myItHistory[row].inittime;

                            string endtime;

                            if (tzDateConv && myItHistory[row].endtime != "0000-00-00 00:00:00")
                            {
                                DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].endtime, DateTimeKind.Utc);
                                dtTemp = dtTemp.ToLocalTime();

                                endtime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            else
                                endtime = myItHistory[row].endtime;

                            if (applyPointsFilter)
                            {
                                // When ItPointsLog is null, PointsCount is 1, so the itinerary
                                // still produces one line. Its point columns 21 to 32 stay null
                                // and are written as empty fields.
                                int PointsCount = myItHistory[row].ItPointsLog != null ? myItHistory[row].ItPointsLog.Count() : 1;

                                int totalSuspViol = 0;
                                int suspErrorSum = 0;

                                int totalRetrasoViol = 0;
                                int retrasoErrorSum = 0;

                                int totalIngresos = 0;
                                int totalSalidas = 0;
                                int totalBloqueos = 0;

                                // stat_success is true only when canceled is "N" and endtime is
                                // not the all-zero marker. The marker check still works after
                                // conversion, because conversion never touches the marker.
                                bool stat_success = false;
                                bool stat_leaveRoute = false;
                                // maxPointIndex is overwritten for every logged point, so it ends
                                // as the p_index of the last entry in ItPointsLog. It stays 0 when
                                // there is no point log.
                                int maxPointIndex = 0;

                                // ### Estadistica diaria generada al consultar
                                if (myItHistory[row].leaveroute == "Y")
                                {
                                    stat_leaveRoute = true;
                                }
                                else
                                {
                                    stat_leaveRoute = false;
                                }

                                if (myItHistory[row].canceled == "N" && endtime != "0000-00-00 00:00:00")
                                {
                                    stat_success = true;
                                }
                                else
                                {
                                    stat_success = false;
                                }
                                
                                totalIngresos = myItHistory[row].totalIngresos;
                                totalSalidas = myItHistory[row].totalSalidas;
                                totalBloqueos = myItHistory[row].totalBloqueos;

                                for (int j = 0; j < PointsCount; j++)
                                {
                                    Application.DoEvents();

                                    if (myParent.stop)
                                    {
                                        logAdd("Cancelado.\r\n");

                                        // Clear resources
                                        swOutFile.Close();
                                        fsOutFile.Dispose();

                                        if (runStatSummary) myDb.itStatDelete();

                                        setWorkingState(false);
                                        myParent.stop = false;
                                        myDb.stop = false;

                                        return;
                                    }

                                    // Genera el registro en el archivo de resultados
                                    String[] csvLine = new String[myCols.Length];

                                    csvLine[0] = String.Format("{0}", selMobile.mId);
                                    csvLine[1] = String.Format("{0}", selMobile.mDescription.TrimEnd());
                                    csvLine[2] = String.Format("{0}", myItHistory[row].ItId);
                                    // Itinerary and driver names are looked up through myDb for
                                    // every line, so a row with many points repeats the same
                                    // lookups.
                                    csvLine[3] = String.Format("{0}", myDb.getIt_name(myItHistory[row].ItId));
                                    csvLine[4] = String.Format("{0}", myItHistory[row].regId);
                                    csvLine[5] = String.Format("{0}", myItHistory[row].driver);
                                    csvLine[6] = String.Format("{0}", myDb.getDriver_name(myItHistory[row].driver));
                                    csvLine[7] = String.Format("{0}", myItHistory[row].auto);
                                    csvLine[8] = String.Format("{0}", myItHistory[row].timeUnit);
                                    csvLine[9] = String.Format("{0}", myItHistory[row].close);
                                    csvLine[10] = String.Format("{0}", myItHistory[row].violations);
                                    csvLine[11] = String.Format("{0}", myItHistory[row].leaveroute);
                                    csvLine[12] = String.Format("{0}", myItHistory[row].canceled);
                                    csvLine[13] = String.Format("{0}", myItHistory[row].userCanceled);
                                    csvLine[14] = String.Format("{0}", myItHistory[row].comments.TrimEnd());
                                    csvLine[15] = String.Format("{0}", regtime);
                                    csvLine[16] = String.Format("{0}", inittime);
                                    csvLine[17] = String.Format("{0}", endtime);
                                    csvLine[18] = String.Format("{0}", myItHistory[row].totalIngresos);
                                    csvLine[19] = String.Format("{0}", myItHistory[row].totalSalidas);
                                    csvLine[20] = String.Format("{0}", myItHistory[row].totalBloqueos);

                                    if (myItHistory[row].ItPointsLog != null)
                                    {
                                        // Datetime
                                        string p_realtime;

                                        // Point timestamps follow the same rule: convert to local
                                        // time only when tzDateConv is set and the value is not
                                        // the all-zero marker.
                                        if (tzDateConv && myItHistory[row].ItPointsLog[j].p_realtime != "0000-00-00 00:00:00")
                                        {
                                            DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].ItPointsLog[j].p_realtime, DateTimeKind.Utc);
                                            dtTemp = dtTemp.ToLocalTime();

                                            p_realtime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                        else
                                            p_realtime = myItHistory[row].ItPointsLog[j].p_realtime;

                                        string p_gpstime;

                                        if (tzDateConv && myItHistory[row].ItPointsLog[j].p_gpstime != "0000-00-00 00:00:00")
                                        {
                                            DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].ItPointsLog[j].p_gpstime, DateTimeKind.Utc);
                                            dtTemp = dtTemp.ToLocalTime();

                                            p_gpstime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                        else
                                            p_gpstime = myItHistory[row].ItPointsLog[j].p_gpstime;

                                        string p_expectedtime;

                                        if (tzDateConv && myItHistory[row].ItPointsLog[j].p_expectedtime != "0000-00-00 00:00:00")
                                        {
                                            DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].ItPointsLog[j].p_expectedtime, DateTimeKind.Utc);
                                            dtTemp = dtTemp.ToLocalTime();

                                            p_expectedtime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                        else
                                            p_expectedtime = myItHistory[row].ItPointsLog[j].p_expectedtime;

                                        csvLine[21] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_index);
                                        csvLine[22] = String.Format("{0}", myDb.getPoint_name(myItHistory[row].ItId, myItHistory[row].ItPointsLog[j].p_index));
                                        csvLine[23] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_violation);
                                        csvLine[24] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_error);
                                        csvLine[25] = String.Format("{0}", p_realtime);
                                        csvLine[26] = String.Format("{0}", p_gpstime);
                                        csvLine[27] = String.Format("{0}", p_expectedtime);
                                        csvLine[28] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_difference);
                                        csvLine[29] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_total);

                                        csvLine[30] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_ingresos);
                                        csvLine[31] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_salidas);
                                        csvLine[32] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_bloqueos);

                                        // Only violation codes "A" and "R" are tallied; each adds
                                        // one to its count and its p_error to its sum, and other
                                        // codes are ignored. For example, points (A,5), (R,3) and
                                        // (A,2) give totalSuspViol 2, suspErrorSum 7,
                                        // totalRetrasoViol 1 and retrasoErrorSum 3.
                                        switch (myItHistory[row].ItPointsLog[j].p_violation)
                                        {
                                            case "A":
                                                totalSuspViol++;
                                                suspErrorSum += myItHistory[row].ItPointsLog[j].p_error;
                                                break;
                                            case "R":
                                                totalRetrasoViol++;
                                                retrasoErrorSum += myItHistory[row].ItPointsLog[j].p_error;
                                                break;
                                        }

                                        maxPointIndex = myItHistory[row].ItPointsLog[j].p_index;
                                    }

                                    // Resultados
                                    String myCsvLine = "";

                                    // Fields are emitted in configured column order and only where
                                    // hdrFlags is set, matching the header. Null slots are written
                                    // as empty fields.
                                    for (int k = 0; k < myCols.Length; k++)
                                    {
                                        if (hdrFlags[k])
                                        {
                                            if (myCsvLine != "")
                                                myCsvLine += String.Format("{0}", csvSeparator);

                                            myCsvLine += String.Format("{0}", (csvLine[k] != null ? myParent.csv_filter(csvLine[k]) : ""));
                                        }
                                                
                                    }

                                    swOutFile.WriteLine(myCsvLine);
                                    lineCount++;
                                }

                                // Summary sv
                                if (runStatSummary)
                                {
                                    // One statistics record is registered per kept itinerary row,
                                    // after all its points have been tallied. If itStatReg returns
                                    // false, the run is aborted, and the output file keeps the
                                    // lines written so far.
                                    if (!myDb.itStatReg(selMobile.mId
                                        , selMobile.mDescription.TrimEnd()
                                        , myItHistory[row].driver.ToString()
                                        , myItHistory[row].ItId.ToString()
                                        , stat_success
                                        , stat_leaveRoute
                                        , maxPointIndex
                                        , totalSuspViol, suspErrorSum
                                        , totalRetrasoViol, retrasoErrorSum
                                        , totalIngresos, totalSalidas, totalBloqueos))
                                    {
                                        MessageBox.Show("Error al registrar la estadística.\r\nConsulte a su proveedor de servicio AVL.");
                                        logAdd("Error al registrar la estadística.\r\n");

                                        // Clear resources
                                        swOutFile.Close();
                                        fsOutFile.Dispose();

                                        logAdd("Listo (Cancelado por error).\r\n");
                                        setWorkingState(false);

                                        return;

                                    }
                                }
                            } // Filtro de Itinerarios
                        }

                        logAdd("Ok (" + lineCount.ToString() + " registros).\r\n");
                        myItHistory = null;
                    }
                    else
                    {
                        logAdd("Ok (sin registros).\r\n");
                    }
                }

                // Clear resources
                swOutFile.Close();
                // The detail file is closed before the summary is built, so it is complete even if
                // writing the summary fails.
                fsOutFile.Dispose();

                if (runStatSummary)
                {
                    // The summary file gets the same delete-then-create treatment as the detail
                    // file, because OpenOrCreate does not truncate.
                    if (File.Exists(_fileNameStat))
                    {
                        try
                        {
                            File.Delete(_fileNameStat);
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show("Error al sobrescribir el archivo de resumen estadístico.\r\n" + exc.Message);
                            logAdd("Error al sobrescribir el archivo de resumen estadístico.\r\n");

                            logAdd("Listo (Cancelado por error).\r\n");
                            setWorkingState(false);

                            return;
                        }
                    }

                    FileStream fsOutFileStat = new FileStream(_fileNameStat, FileMode.OpenOrCreate, FileAccess.Write);
                    StreamWriter swOutFileStat = new StreamWriter(fsOutFileStat, Encoding.Unicode);

                    // Escribiendo encabezado
                    swOutFileStat.WriteLine("mId\tVehículo\tdr_Id\tConductor\tItId\tRuta\tDespachos\tTerminados\tAbandonados\tPorcentaje_de_puntos\tAdelantos\tTiempo_de_adelantos\tRetrasos\tTiempo_de_retrasos\tIngresos\tSalidas\tBloqueos");

                    // Each statistics row is a string array. The output widens it to the header:
                    // the driver name follows field 2, the route name follows field 3, and field 7
                    // is replaced by a percentage.
                    var Statlines = myDb.itStatGet();

                    for (int j = 0; j < Statlines.Length; j++)
                    {
                        String myStat_line = "";
                        // Adherraciones is reset for each row. It is set while handling field 3
                        // and read at field 7, so this depends on that field order. It stays 0 if
                        // the lookup fails.
                        double Adherraciones = 0;

                        for (int k = 0; k < Statlines[j].Length; k++)
                        {

                            if (k == 7)
                            {
                                double pct_percent = 0;
                                try
                                {
                                    // Dividing the int by the double gives a real quotient. For
                                    // example, a route with 11 points and field 4 equal to 3 gives
                                    // Adherraciones (11 − 1) × 3 = 30, and a field 7 of 24 yields
                                    // 80. A non-numeric value throws here and leaves the
                                    // percentage at 0.
                                    if (Adherraciones > 0) pct_percent = Convert.ToInt32(Statlines[j][k]) / Adherraciones *100;
                                }
                                catch
                                {
                                }
                                // The "0.##" format drops trailing zeros: 80 prints as "80", and
                                // 25 of 30 prints as "83.33".
                                myStat_line += String.Format("{0:0.##}\t", pct_percent);
                            }
                            else myStat_line += String.Format("{0}\t", Statlines[j][k]);

                            switch(k)
                            {
                                case 2:
                                    // The driver name is appended right after the driver id,
                                    // matching the dr_Id and Conductor header pair.
                                    myStat_line += String.Format("{0}\t", myDb.getDriver_name(Convert.ToInt32(Statlines[j][k])));
                                    break;
                                case 3:
                                    myStat_line += String.Format("{0}\t", myDb.getIt_name(Convert.ToInt32(Statlines[j][k])));
                                    try
                                    {
                                        // The denominator is the route's point count minus one,
                                        // multiplied by the numeric value in field 4. A failed
                                        // lookup or conversion is logged and leaves 0, which turns
                                        // the percentage into 0.
                                        Adherraciones = (myDb.getItPoints_Count(Convert.ToInt32(Statlines[j][k])) - 1) *Convert.ToInt32(Statlines[j][4]);
                                    }
                                    catch (Exception exc)
                                    {
                                        logAdd("Error al obtener los puntos de la ruta.\r\n" + exc.Message + "\r\n");
                                    }
                                    break;
                                
                            }
                        }

                        // Every field appends its own tab, so each summary line ends with a
                        // trailing tab.
                        swOutFileStat.WriteLine(myStat_line);
                    }

                    // Close
                    swOutFileStat.Close();
                    fsOutFileStat.Dispose();

                    // The collected statistics are deleted once the summary is written, so the
                    // next run starts from an empty store.
                    myDb.itStatDelete();
                }

                logAdd("Listo.\r\n");

                frmOpenFile DiagBox = new frmOpenFile();

                DiagBox.lblDialog.Text = "Proceso terminado. \r\n¿Qué desea hacer?";
                // The open-summary button is enabled only when a summary file was produced in this
                // run.
                DiagBox.btnOpenSummaryFile.Enabled = runStatSummary;
                DiagBox.fileName = _fileName;
                DiagBox.fileNameStat = _fileNameStat;

                // The dialog is modal, so the working state is cleared only after the user closes
                // it.
                DiagBox.ShowDialog(this);
                DiagBox.Dispose();

                setWorkingState(false);
            }
        }

        /// <summary>
        /// Writes history lines for history.mobiles into a writer the caller opened; it writes no
        /// header and never closes the writer. The noClose and noUserCancel filters come from the
        /// same form checkboxes as in runItHistory. On a stop request it returns at once without
        /// logging or clearing myParent.stop, leaving cleanup to the caller.
        /// </summary>
        private void runMyItHistoryCSV(ref itineraryHistory history, DateTime _utcDtInit, DateTime _utcDtEnd, ref StreamWriter _StreamWriter)
        {
            bool applyPointsFilter = true;
            bool runStatSummary = chkboxStatSummary.Checked;
            bool noClose = chkboxNoClose.Checked;
            bool noUserCancel = chkboxNoUserCancel.Checked;
            dtOps convert_dt = new dtOps();

            // When history.isLocalDateTime is set, the incoming range is treated as local and
            // shifted to UTC. The same flag controls whether returned timestamps are converted
            // back to local time.
            if (history.isLocalDateTime)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < history.mobiles.Length; i++)
            {
                Application.DoEvents();

                if (myParent.stop)
                {
                    return;
                }

                // Each mobile restarts from the beginning of the overall range.
                DateTime n_DtInit = _utcDtInit;
                DateTime n_DtEnd;
                // lineCount accumulates over all query windows of this mobile and is logged once
                // the mobile is finished.
                int lineCount = 0;

                logAdd("Móvil ID: " + history.mobiles[i].mId + " - Descripción: " + history.mobiles[i].mDescription + ". ");

                while (n_DtInit < _utcDtEnd)
                {
                    Application.DoEvents();

                    if (myParent.stop)
                    {
                        return;
                    }

                    // Each window ends one second before the same time of day maxQDays days later,
                    // clipped to the overall end. For example, with maxQDays 7, a window starting
                    // at 10:00 on day 1 ends at 09:59:59 on day 8.
                    n_DtEnd = n_DtInit.AddDays(myDb.wService.maxQDays - 1).AddSeconds(86399);
                    if (n_DtEnd > _utcDtEnd) n_DtEnd = _utcDtEnd;

                    try
                    {
                        logAdd(" .");

                        suItLog[] myItHistory = null;

                        // The history array is filled through the ref parameter. The code goes by
                        // whether that array comes back non-empty, not by the method's return
                        // value.
                        if (myDb.wService.GetItHistory_v2(ref myItHistory, history.mobiles[i].mId, "", n_DtInit, n_DtEnd))
                        {
                        }

                        logAdd(".");

                        // Filtros
                        if (myItHistory != null && myItHistory.Length > 0)
                        {
                            int row;

                            // The fleet name is looked up once per window, since every row in it
                            // belongs to the same mobile.
                            string fleet_name = myDb.getFleet_name(history.mobiles[i].mIdFleet.ToString());

                            // Found 
                            for (row = 0; row < myItHistory.Length; row++)
                            {
                                Application.DoEvents();

                                if (myParent.stop)
                                {
                                    return;
                                }

                                applyPointsFilter = true;
                                if (noClose && (myItHistory[row].close != "Y"))
                                    applyPointsFilter = false;

                                if (noUserCancel && (myItHistory[row].userCanceled == "Y"))
                                    applyPointsFilter = false;

                                // Datetime
                                string regtime;

                                if (history.isLocalDateTime && myItHistory[row].regtime != "0000-00-00 00:00:00")
                                {
                                    DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].regtime, DateTimeKind.Utc);
                                    dtTemp = dtTemp.ToLocalTime();

                                    regtime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                    regtime = myItHistory[row].regtime;

                                string inittime;

                                if (history.isLocalDateTime && myItHistory[row].inittime != "0000-00-00 00:00:00")
                                {
                                    DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].inittime, DateTimeKind.Utc);
                                    dtTemp = dtTemp.ToLocalTime();

                                    inittime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                    inittime = myItHistory[row].inittime;

                                string endtime;

                                if (history.isLocalDateTime && myItHistory[row].endtime != "0000-00-00 00:00:00")
                                {
                                    DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].endtime, DateTimeKind.Utc);
                                    dtTemp = dtTemp.ToLocalTime();

                                    endtime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                }
                                else
                                    endtime = myItHistory[row].endtime;

                                if (applyPointsFilter)
                                {
                                    // As in runItHistory, a row without a point log still yields
                                    // one line, with empty point columns.
                                    int PointsCount = myItHistory[row].ItPointsLog != null ? myItHistory[row].ItPointsLog.Count() : 1;

                                    int totalSuspViol = 0;
                                    int suspErrorSum = 0;

                                    int totalRetrasoViol = 0;
                                    int retrasoErrorSum = 0;

                                    int totalIngresos = 0;
                                    int totalSalidas = 0;
                                    int totalBloqueos = 0;

                                    totalIngresos = myItHistory[row].totalIngresos;
                                    totalSalidas = myItHistory[row].totalSalidas;
                                    totalBloqueos = myItHistory[row].totalBloqueos;

                                    for (int j = 0; j < PointsCount; j++)
                                    {
                                        Application.DoEvents();

                                        if (myParent.stop)
                                        {
                                            return;
                                        }

                                        // Genera el registro en el archivo de resultados
                                        String[] csvLine = new String[33];

                                        csvLine[0] = String.Format("{0}", history.mobiles[i].mId);
                                        csvLine[1] = String.Format("{0}", history.mobiles[i].mDescription.TrimEnd());
                                        csvLine[2] = String.Format("{0}", myItHistory[row].ItId);
                                        csvLine[3] = String.Format("{0}", myDb.getIt_name(myItHistory[row].ItId));
                                        csvLine[4] = String.Format("{0}", myItHistory[row].regId);
                                        csvLine[5] = String.Format("{0}", myItHistory[row].driver);
                                        csvLine[6] = String.Format("{0}", myDb.getDriver_name(myItHistory[row].driver));
                                        csvLine[7] = String.Format("{0}", myItHistory[row].auto);
                                        csvLine[8] = String.Format("{0}", myItHistory[row].timeUnit);
                                        csvLine[9] = String.Format("{0}", myItHistory[row].close);
                                        csvLine[10] = String.Format("{0}", myItHistory[row].violations);
                                        csvLine[11] = String.Format("{0}", myItHistory[row].leaveroute);
                                        csvLine[12] = String.Format("{0}", myItHistory[row].canceled);
                                        csvLine[13] = String.Format("{0}", myItHistory[row].userCanceled);
                                        csvLine[14] = String.Format("{0}", myItHistory[row].comments.TrimEnd());
                                        csvLine[15] = String.Format("{0}", regtime);
                                        csvLine[16] = String.Format("{0}", inittime);
                                        csvLine[17] = String.Format("{0}", endtime);
                                        csvLine[18] = String.Format("{0}", myItHistory[row].totalIngresos);
                                        csvLine[19] = String.Format("{0}", myItHistory[row].totalSalidas);
                                        csvLine[20] = String.Format("{0}", myItHistory[row].totalBloqueos);

                                        if (myItHistory[row].ItPointsLog != null)
                                        {
                                            // Datetime
                                            string p_realtime;

                                            if (history.isLocalDateTime && myItHistory[row].ItPointsLog[j].p_realtime != "0000-00-00 00:00:00")
                                            {
                                                DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].ItPointsLog[j].p_realtime, DateTimeKind.Utc);
                                                dtTemp = dtTemp.ToLocalTime();

                                                p_realtime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            else
                                                p_realtime = myItHistory[row].ItPointsLog[j].p_realtime;

                                            string p_gpstime;

                                            if (history.isLocalDateTime && myItHistory[row].ItPointsLog[j].p_gpstime != "0000-00-00 00:00:00")
                                            {
                                                DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].ItPointsLog[j].p_gpstime, DateTimeKind.Utc);
                                                dtTemp = dtTemp.ToLocalTime();

                                                p_gpstime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            else
                                                p_gpstime = myItHistory[row].ItPointsLog[j].p_gpstime;

                                            string p_expectedtime;

                                            if (history.isLocalDateTime && myItHistory[row].ItPointsLog[j].p_expectedtime != "0000-00-00 00:00:00")
                                            {
                                                DateTime dtTemp = convert_dt.getFromStr(myItHistory[row].ItPointsLog[j].p_expectedtime, DateTimeKind.Utc);
                                                dtTemp = dtTemp.ToLocalTime();

                                                p_expectedtime = dtTemp.ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            else
                                                p_expectedtime = myItHistory[row].ItPointsLog[j].p_expectedtime;

                                            csvLine[21] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_index);
                                            csvLine[22] = String.Format("{0}", myDb.getPoint_name(myItHistory[row].ItId, myItHistory[row].ItPointsLog[j].p_index));
                                            csvLine[23] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_violation);
                                            csvLine[24] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_error);
                                            csvLine[25] = String.Format("{0}", p_realtime);
                                            csvLine[26] = String.Format("{0}", p_gpstime);
                                            csvLine[27] = String.Format("{0}", p_expectedtime);
                                            csvLine[28] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_difference);
                                            csvLine[29] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_total);

                                            csvLine[30] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_ingresos);
                                            csvLine[31] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_salidas);
                                            csvLine[32] = String.Format("{0}", myItHistory[row].ItPointsLog[j].p_bloqueos);

                                            switch (myItHistory[row].ItPointsLog[j].p_violation)
                                            {
                                                case "A":
                                                    totalSuspViol++;
                                                    suspErrorSum += myItHistory[row].ItPointsLog[j].p_error;
                                                    break;
                                                case "R":
                                                    totalRetrasoViol++;
                                                    retrasoErrorSum += myItHistory[row].ItPointsLog[j].p_error;
                                                    break;
                                            }
                                        }

                                        // Resultados
                                        String myCsvLine = "";

                                        // All 33 fields are written, with no hdrFlags selection.
                                        // Fleet id and fleet name are spliced in before field 2,
                                        // giving lines of mobile id, description, fleet id, fleet
                                        // name, itinerary id and the rest, 35 fields in all.
                                        for (int k = 0; k < csvLine.Length; k++)
                                        {
                                            if (myCsvLine != "")
                                                myCsvLine += String.Format("{0}", history.csvSeparator);

                                            if (k == 2)
                                            {
                                                // The separator was already appended above because
                                                // the line is not empty at k == 2. This splice
                                                // therefore ends with its own separator before the
                                                // itinerary id.
                                                myCsvLine = myCsvLine + history.mobiles[i].mIdFleet.ToString() + history.csvSeparator + myParent.csv_filter(fleet_name) + history.csvSeparator;
                                            }

                                            myCsvLine += String.Format("{0}", (csvLine[k] != null ? myParent.csv_filter(csvLine[k]) : ""));
                                        }

                                        _StreamWriter.WriteLine(myCsvLine);
                                        lineCount++;
                                    }
                                } // Filtro de Itinerarios
                            }

                            myItHistory = null;
                        }
                    } catch (Exception ex)
                    {
                        // Any failure in a window sets the stop flag, so the export ends at the
                        // next stop check. An exception with an empty message is taken as a
                        // cancellation and shows no message box.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        myParent.stop = true;
                    }

                    // The next window begins exactly where the previous one left off plus one
                    // second. A window ending at 09:59:59 on day 8 is followed by one starting at
                    // 10:00 on day 8, so windows meet without overlap.
                    n_DtInit = n_DtInit.AddDays(myDb.wService.maxQDays);
                }

                // The result is logged per mobile after all its windows, with the same wording
                // runItHistory uses.
                if (lineCount > 0) logAdd("Ok (" + lineCount.ToString() + " registros).\r\n");
                else logAdd("Ok (sin registros).\r\n");
            }
        }
    }
}
