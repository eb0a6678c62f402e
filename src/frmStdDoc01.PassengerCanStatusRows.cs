/*
 * Builds vehicle history reports into an output the caller has already opened: passenger counter
 * records to PDF, CAN reader events to CSV, PDF or KML, and the status log to CSV. Each method
 * walks the mobiles in order and splits the requested range into query windows of
 * myDb.wService.maxQDays days. It fetches each window from myDb.wService and turns every returned
 * record into one output row or placemark. All methods share myParent.stop, which is polled after
 * Application.DoEvents between mobiles, windows and records, so a stop request from the UI ends
 * the run. Any exception also sets that flag, so a failure ends the whole report rather than one
 * window. When chkboxTimeZone is checked, the range bounds go to the service in UTC and record
 * timestamps are shown in local time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using IniFile;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.codec;
using System.Drawing.Imaging;
using System.Diagnostics.CodeAnalysis;

namespace AVL_Plus
{
    public partial class frmStdDoc01 : Form
    {
        /// <summary>
        /// Adds one single-row PdfPTable per passenger record to PDFdoc, so rows reach the document
        /// one at a time. A row has 11 cells, or 13 when privUser adds fleet id and fleet name, so
        /// HeaderSizes must hold exactly that many widths for the case in use. fontSize sets the
        /// size of every cell's font.
        /// </summary>
        private void runMyPassengerHistoryPDF(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            // The checkbox is read once, so if the user toggles it mid-run (DoEvents lets the UI
            // run) this report still converts its times consistently.
            bool myTZReport = chkboxTimeZone.Checked;
            dtOps DTops = new dtOps();
            if (myTZReport == true)
            {
                // In local mode the bounds are converted with ToUniversalTime before they are sent
                // to the service; a value already of Utc kind comes back unchanged. Unchecked, the
                // bounds are sent exactly as given.
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            // Each mobile is queried over the full range independently, and gets its own window
            // start and record count.
            for (int i = 0; i < _mobiles.Length; ++i)
            {
                // DoEvents keeps the form responsive and lets a stop click set myParent.stop.
                // Returning here also skips the per-mobile summary line in the log.
                Application.DoEvents();
                if (myParent.stop == true) return;
                DateTime bucleDateTime = _utcDtInit;
                DateTime bucleDateTimeEnd;
                int n_records = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId + " - Descripción: " + _mobiles[i].mDescription + ". ");

                // If _utcDtInit is not before _utcDtEnd, no window runs and the mobile is logged
                // with no records.
                while (bucleDateTime < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop == true) return;


                    // Window end is start + (maxQDays - 1) days + 23:59:59. Example with maxQDays
                    // = 7: a window starting at day 1 00:00:00 ends at day 7 23:59:59, and the
                    // next one starts at day 8 00:00:00. The last window is clamped to _utcDtEnd.
                    bucleDateTimeEnd = (bucleDateTime.AddDays(myDb.wService.maxQDays - 1)).AddSeconds(86399);
                    if (bucleDateTimeEnd > _utcDtEnd) bucleDateTimeEnd = _utcDtEnd;


                    // Any exception from fetching or from writing rows lands in the catch below,
                    // which stops the whole run.
                    try
                    {
                        // The " ." before each fetch and the "." after it form a progress trail in
                        // the log, one pair per window.
                        logAdd(" .");
                        suPassengerLog[] m_history = null;

                        // The boolean result is not used. Only whether m_history comes back
                        // non-null and non-empty decides if rows are written.
                        if (myDb.wService.GetPassengerHistory_v2(ref m_history, _mobiles[i].mId, bucleDateTime, bucleDateTimeEnd))
                        {
                        }


                        logAdd(".");
                        if ((m_history != null) && (m_history.Length > 0))
                        {


                            int j = 0;
                            // The fleet name is looked up once per window that has records, not
                            // once per record. It is only printed when privUser is set.
                            string fleetName = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());
                            for (j = 0; j < m_history.Length; ++j)
                            {
                                Application.DoEvents();
                                if (myParent.stop == true)
                                    return;


                                // In local mode each UTC text is parsed and reformatted as local
                                // "yyyy-MM-dd HH:mm:ss". The zero-date placeholder, and every
                                // value in UTC mode, passes through in the service's own text.
                                string myGPStoLocalStr = (myTZReport == true && m_history[j].gps_UTC != "0000-00-00 00:00:00") ? (DTops.getFromStr(m_history[j].gps_UTC, DateTimeKind.Utc)).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : m_history[j].gps_UTC;
                                string my_systemToLocalStr = (myTZReport == true && m_history[j].system_UTC != "0000-00-00 00:00:00") ? (DTops.getFromStr(m_history[j].system_UTC, DateTimeKind.Utc)).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : m_history[j].system_UTC;

                                // A fresh font and table are built for each record. HeaderSizes
                                // fixes the column count, so the cells added below must fill
                                // exactly one row.
                                iTextSharp.text.Font assetFont = new iTextSharp.text.Font();
                                assetFont.Size = fontSize;
                                PdfPTable tablePDF = new PdfPTable(HeaderSizes);
                                tablePDF.WidthPercentage = 100;

                                tablePDF.AddCell(new Phrase(m_history[j].regId.ToString(), assetFont));
                                tablePDF.AddCell(new Phrase(m_history[j].mId.ToString(), assetFont));
                                tablePDF.AddCell(new Phrase(_mobiles[i].mDescription.ToString(), assetFont));
                                // privUser inserts the fleet id and name right after the
                                // description, which shifts every later column by two. The header
                                // widths must follow the same rule.
                                if (privUser)
                                {
                                    tablePDF.AddCell(new Phrase(_mobiles[i].mIdFleet.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(fleetName, assetFont));
                                }

                                tablePDF.AddCell(new Phrase(m_history[j].p_station.ToString(), assetFont));
                                tablePDF.AddCell(new Phrase(m_history[j].p_total.ToString(), assetFont));
                                tablePDF.AddCell(new Phrase(m_history[j].p_doorId.ToString(), assetFont));
                                tablePDF.AddCell(new Phrase(m_history[j].p_ingresos.ToString(), assetFont));
                                tablePDF.AddCell(new Phrase(m_history[j].p_salidas.ToString(), assetFont));
                                tablePDF.AddCell(new Phrase(m_history[j].p_bloqueos.ToString(), assetFont));

                                tablePDF.AddCell(new Phrase(myGPStoLocalStr.ToString(), assetFont));
                                tablePDF.AddCell(new Phrase(my_systemToLocalStr.ToString(), assetFont));

                                PDFdoc.Add(tablePDF);

                                // n_records totals this mobile's rows across all windows, for the
                                // summary line.
                                ++n_records;


                            }

                            m_history = null;

                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception with an empty message still stops the run, but without a
                        // message box or log entry.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        // The window start still advances after this; the next stop check at the
                        // top of the loop then returns, ending the run for all remaining mobiles.
                        myParent.stop = true;

                    }
                    // Each window starts exactly maxQDays after the previous one, which is one
                    // second after the previous window's unclamped end.
                    bucleDateTime = bucleDateTime.AddDays(myDb.wService.maxQDays);

                }

                // This summary is skipped when a stop check returns early. After an error in the
                // last window it is still logged, and the next mobile's stop check then ends the
                // run.
                if (n_records > 0)
                    logAdd("Ok (" + n_records.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            }



        }

        /// <summary>
        /// Writes one tab-separated line per CAN event record to _StreamWriter. It uses the same
        /// window loop as the passenger report, plus an inner pass per selected event type.
        /// </summary>
        private void runMyCANReaderHistoryCSV(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref StreamWriter _StreamWriter)
        {
            // Only free-text fields (mobile description, fleet name, variable description,
            // address) go through csv_filter. Numbers, times and event labels are written raw.
            string myColSeparator = "\t";
            bool myTZReport = chkboxTimeZone.Checked;
            dtOps DTops = new dtOps();

            if (myTZReport == true)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < _mobiles.Length; ++i)
            {
                Application.DoEvents();
                if (myParent.stop == true) return;
                DateTime bucleDateTime = _utcDtInit;
                DateTime bucleDateTimeEnd;
                int n_records = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId + " - Descripción: " + _mobiles[i].mDescription + ". ");

                while (bucleDateTime < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop == true) return;


                    bucleDateTimeEnd = (bucleDateTime.AddDays(myDb.wService.maxQDays - 1)).AddSeconds(86399);
                    if (bucleDateTimeEnd > _utcDtEnd) bucleDateTimeEnd = _utcDtEnd;

                    try
                    {
                        // With "all events" checked there is one pass per window. Otherwise there
                        // is one pass per checked item in chklistEvents, so three checked items
                        // mean three fetches per window. With the box unchecked and nothing
                        // checked, no fetch runs and nothing is written. The bound is re-read on
                        // every pass.
                        for (int NCanEventsItem = 0; NCanEventsItem < (((chkboxAllEvents.CheckState == System.Windows.Forms.CheckState.Checked) ? 1 : chklistEvents.CheckedItems.Count)); ++NCanEventsItem)
                        {
                            logAdd(" .");
                            // m_history is reset on each pass, so an unsupported item cannot reuse
                            // the previous item's records.
                            suCANEventLocation[] m_history = null;

                            if (chkboxAllEvents.CheckState == System.Windows.Forms.CheckState.Checked)
                            {
                                // In all-events mode an empty type string is sent as the filter.
                                // syncCANVariables runs for this mobile after every fetch, before
                                // getCANVar_Description is used for the rows.
                                myDb.wService.GetCANEventHistory_v2(ref m_history, _mobiles[i].mId, "", bucleDateTime, bucleDateTimeEnd);
                                myDb.syncCANVariables(_mobiles[i].mId);
                            }
                            else
                            {
                                string CANItem = (string)chklistEvents.CheckedItems[NCanEventsItem];
                                // The checked item's text is mapped to a type id through getCANId
                                // with "0" as the first argument. A negative result logs the item
                                // as unsupported and leaves m_history null, so that pass adds no
                                // rows.
                                int canType = myDb.getCANId("0", CANItem);
                                if (canType > -1)
                                {
                                    myDb.wService.GetCANEventHistory_v2(ref m_history, _mobiles[i].mId, canType.ToString(), bucleDateTime, bucleDateTimeEnd);
                                    myDb.syncCANVariables(_mobiles[i].mId);
                                }
                                else
                                {
                                    logAdd(String.Format("\r\n> No compatible con el tipo de evento \"{0}\"\r\n", CANItem));
                                }

                            }

                            logAdd(".");
                            if ((m_history != null) && (m_history.Length > 0))
                            {


                                int j = 0;
                                // Looked up per pass that has records. It is used only in the
                                // privUser columns.
                                string fleetName = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());
                                for (j = 0; j < m_history.Length; ++j)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop == true)
                                        return;

                                    // myGPStoLocalStr holds the converted system_GMT value and
                                    // my_systemToLocalStr the converted gps_GMT value. The column
                                    // order below relies on this pairing.
                                    string myGPStoLocalStr = (myTZReport == true && m_history[j].system_GMT != "0000-00-00 00:00:00") ? (DTops.getFromStr(m_history[j].system_GMT, DateTimeKind.Utc)).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : m_history[j].system_GMT;
                                    string my_systemToLocalStr = (myTZReport == true && m_history[j].gps_GMT != "0000-00-00 00:00:00") ? (DTops.getFromStr(m_history[j].gps_GMT, DateTimeKind.Utc)).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : m_history[j].gps_GMT;

                                    // Set Event Type
                                    string eventType = "";
                                    // Event ids 1 and 2 get fixed labels. Every other id,
                                    // including 0 and negative values, is labelled as a periodic
                                    // report.
                                    switch (m_history[j].eventID)
                                    {
                                        case 1: eventType = "Nivel muy alto"; break;
                                        case 2: eventType = "Nivel muy bajo"; break;
                                        default: eventType = "Reporte periódico"; break;
                                    }

                                    // Add to csv format
                                    string csvAux = "";

                                    // The mobile description comes from the selected mobile, while
                                    // the mId column comes from the record itself.
                                    csvAux = (m_history[j].regId.ToString() + myColSeparator + m_history[j].mId + myColSeparator + myParent.csv_filter(_mobiles[i].mDescription) + myColSeparator);
                                    if (privUser)
                                    {
                                        csvAux += (_mobiles[i].mIdFleet.ToString() + myColSeparator + myParent.csv_filter(fleetName) + myColSeparator);
                                    }

                                    // The remaining columns, in order, are: event id, label,
                                    // vIndex, variable description, value, slope, address, the
                                    // gps_GMT-based time, the system_GMT-based time, latitude,
                                    // longitude, speed, precision, altitude, heading, age. Numbers
                                    // use the current culture's ToString. The last column has no
                                    // trailing separator.
                                    csvAux += (m_history[j].eventID.ToString() + myColSeparator + eventType + myColSeparator + m_history[j].vIndex.ToString() + myColSeparator + myParent.csv_filter(myDb.getCANVar_Description(m_history[j].mId, m_history[j].vIndex)) + myColSeparator + m_history[j].vValue.ToString() + myColSeparator + m_history[j].slope.ToString() + myColSeparator + myParent.csv_filter(m_history[j].address) + myColSeparator + my_systemToLocalStr + myColSeparator + myGPStoLocalStr + myColSeparator + m_history[j].latitude.ToString() + myColSeparator + m_history[j].longitude.ToString() + myColSeparator + m_history[j].speed.ToString() + myColSeparator + m_history[j].precision.ToString() + myColSeparator + m_history[j].altitude.ToString() + myColSeparator + m_history[j].heading.ToString() + myColSeparator + m_history[j].age.ToString());

                                    _StreamWriter.WriteLine(csvAux);

                                    ++n_records;




                                }

                                m_history = null;

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // As in the passenger report, an empty exception message stops the run
                        // silently.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        myParent.stop = true;

                    }
                    // The window advances even after an error; the stop check at the top of the
                    // loop then returns.
                    bucleDateTime = bucleDateTime.AddDays(myDb.wService.maxQDays);
                }
                if (n_records > 0)
                    logAdd("Ok (" + n_records.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            }

        }

        /// <summary>
        /// Same fetch loop as the CAN CSV, but each record becomes a one-row PdfPTable in PDFdoc. A
        /// row has 19 cells, or 21 with privUser, and HeaderSizes must match that count.
        /// </summary>
        private void runMyCANReaderHistoryPDF(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            bool myTZReport = chkboxTimeZone.Checked;
            dtOps DTops = new dtOps();

            if (myTZReport == true)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < _mobiles.Length; ++i)
            {
                Application.DoEvents();
                if (myParent.stop == true) return;
                DateTime bucleDateTime = _utcDtInit;
                DateTime bucleDateTimeEnd;
                int n_records = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId + " - Descripción: " + _mobiles[i].mDescription + ". ");

                while (bucleDateTime < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop == true)
                        return;


                    bucleDateTimeEnd = (bucleDateTime.AddDays(myDb.wService.maxQDays - 1)).AddSeconds(86399);
                    // The last window is cut at _utcDtEnd, so no records past the requested end
                    // are fetched.
                    if (bucleDateTimeEnd > _utcDtEnd)
                        bucleDateTimeEnd = _utcDtEnd;

                    try
                    {
                        // The bound is re-evaluated on each pass: one pass in all-events mode,
                        // otherwise one per checked item.
                        for (int NCanEventsItem = 0; NCanEventsItem < (((chkboxAllEvents.CheckState == System.Windows.Forms.CheckState.Checked) ? 1 : chklistEvents.CheckedItems.Count)); ++NCanEventsItem)
                        {
                            logAdd(" .");
                            suCANEventLocation[] m_history = null;

                            if (chkboxAllEvents.CheckState == System.Windows.Forms.CheckState.Checked)
                            {
                                myDb.wService.GetCANEventHistory_v2(ref m_history, _mobiles[i].mId, "", bucleDateTime, bucleDateTimeEnd);
                                myDb.syncCANVariables(_mobiles[i].mId);
                            }
                            else
                            {
                                string CANItem = (string)chklistEvents.CheckedItems[NCanEventsItem];
                                // A negative id leaves m_history null for this pass, so only the
                                // log line marks the skipped type.
                                int canType = myDb.getCANId("0", CANItem);
                                if (canType > -1)
                                {
                                    myDb.wService.GetCANEventHistory_v2(ref m_history, _mobiles[i].mId, canType.ToString(), bucleDateTime, bucleDateTimeEnd);
                                    myDb.syncCANVariables(_mobiles[i].mId);
                                }
                                else
                                {
                                    logAdd(String.Format("\r\n> No compatible con el tipo de evento \"{0}\"\r\n", CANItem));
                                }

                            }

                            logAdd(".");
                            if ((m_history != null) && (m_history.Length > 0))
                            {


                                int j = 0;
                                string fleetName = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());
                                for (j = 0; j < m_history.Length; ++j)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop == true)
                                        return;

                                    // As in the CSV, the variable names are crossed:
                                    // myGPStoLocalStr comes from system_GMT and
                                    // my_systemToLocalStr from gps_GMT.
                                    string myGPStoLocalStr = (myTZReport == true && m_history[j].system_GMT != "0000-00-00 00:00:00") ? (DTops.getFromStr(m_history[j].system_GMT, DateTimeKind.Utc)).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : m_history[j].system_GMT;
                                    string my_systemToLocalStr = (myTZReport == true && m_history[j].gps_GMT != "0000-00-00 00:00:00") ? (DTops.getFromStr(m_history[j].gps_GMT, DateTimeKind.Utc)).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : m_history[j].gps_GMT;

                                    // Set Event Type
                                    string eventType = "";
                                    switch (m_history[j].eventID)
                                    {
                                        case 1: eventType = "Nivel muy alto"; break;
                                        case 2: eventType = "Nivel muy bajo"; break;
                                        default: eventType = "Reporte periódico"; break;
                                    }

                                    // One font and table per record. The cell count below must
                                    // match HeaderSizes, or the single row is left unfilled.
                                    iTextSharp.text.Font assetFont = new iTextSharp.text.Font();
                                    assetFont.Size = fontSize;
                                    PdfPTable tablePDF = new PdfPTable(HeaderSizes);
                                    tablePDF.WidthPercentage = 100;

                                    tablePDF.AddCell(new Phrase(m_history[j].regId.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(m_history[j].mId.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(_mobiles[i].mDescription.ToString(), assetFont));
                                    if (privUser)
                                    {
                                        tablePDF.AddCell(new Phrase(_mobiles[i].mIdFleet.ToString(), assetFont));
                                        tablePDF.AddCell(new Phrase(fleetName, assetFont));
                                    }

                                    // Columns run in the same order as the CAN CSV: event id and
                                    // label, then variable index, description, value and slope,
                                    // then address, the two times, position and motion fields.
                                    tablePDF.AddCell(new Phrase(m_history[j].eventID.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(eventType.ToString(), assetFont));

                                    tablePDF.AddCell(new Phrase(m_history[j].vIndex.ToString(), assetFont));
                                    // A null address or variable description would throw on
                                    // ToString here. The catch turns that into a stop of the whole
                                    // run.
                                    tablePDF.AddCell(new Phrase(myDb.getCANVar_Description(m_history[j].mId, m_history[j].vIndex).ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(m_history[j].vValue.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(m_history[j].slope.ToString(), assetFont));

                                    tablePDF.AddCell(new Phrase(m_history[j].address.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(my_systemToLocalStr.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(myGPStoLocalStr.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(m_history[j].latitude.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(m_history[j].longitude.ToString(), assetFont));

                                    tablePDF.AddCell(new Phrase(m_history[j].speed.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(m_history[j].precision.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(m_history[j].altitude.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(m_history[j].heading.ToString(), assetFont));
                                    tablePDF.AddCell(new Phrase(m_history[j].age.ToString(), assetFont));

                                    // Each table is added as soon as its row is complete, so
                                    // PDFdoc receives the records in fetch order.
                                    PDFdoc.Add(tablePDF);

                                    ++n_records;




                                }

                                m_history = null;

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A message box and a log entry appear only for a non-empty exception
                        // message. stop is set either way.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        myParent.stop = true;

                    }
                    bucleDateTime = bucleDateTime.AddDays(myDb.wService.maxQDays);

                }
                // The count covers every window and every event pass of this mobile.
                if (n_records > 0)
                    logAdd("Ok (" + n_records.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");

            }


        }
        /// <summary>
        /// Collects this mobile's CAN events into groups keyed by variable description and index.
        /// After all windows, it writes one KML Folder per mobile holding a sub-folder, icon Style
        /// and placemarks for each group. Nothing reaches _StreamWriter until the mobile's last
        /// window is done, so a stop part-way through a mobile writes nothing for it.
        /// </summary>
        private void runMyCANReaderHistoryKML(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref StreamWriter _StreamWriter)
        {
            bool myTZReport = chkboxTimeZone.Checked;
            dtOps DTops = new dtOps();
            if (myTZReport == true)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < _mobiles.Length; ++i)
            {
                Application.DoEvents();
                if (myParent.stop == true) return;
                DateTime bucleDateTime = _utcDtInit;
                DateTime bucleDateTimeEnd;
                int n_records = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId + " - Descripción: " + _mobiles[i].mDescription + ". ");

                // kmlInfoPlacemark maps a group key to its concatenated Placemark XML;
                // kmlInfoPlacemarkVIndex maps the same key to the vIndex that picks its color.
                // Both live across all windows and event passes of the mobile, so one variable's
                // records from different windows end up in one group.
                Dictionary<string, string> kmlInfoPlacemark = new Dictionary<string, string>();
                Dictionary<string, int> kmlInfoPlacemarkVIndex = new Dictionary<string, int>();
                while (bucleDateTime < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop == true) return;


                    bucleDateTimeEnd = (bucleDateTime.AddDays(myDb.wService.maxQDays - 1)).AddSeconds(86399);
                    if (bucleDateTimeEnd > _utcDtEnd) bucleDateTimeEnd = _utcDtEnd;

                    try
                    {
                        // Same pass rule as the other CAN reports: a single unfiltered pass, or
                        // one pass per checked event type.
                        for (int NCanEventsItem = 0; NCanEventsItem < (((chkboxAllEvents.CheckState == System.Windows.Forms.CheckState.Checked) ? 1 : chklistEvents.CheckedItems.Count)); ++NCanEventsItem)
                        {
                            logAdd(" .");
                            suCANEventLocation[] m_history = null;

                            if (chkboxAllEvents.CheckState == System.Windows.Forms.CheckState.Checked)
                            {
                                myDb.wService.GetCANEventHistory_v2(ref m_history, _mobiles[i].mId, "", bucleDateTime, bucleDateTimeEnd);
                                myDb.syncCANVariables(_mobiles[i].mId);
                            }
                            else
                            {
                                string CANItem = (string)chklistEvents.CheckedItems[NCanEventsItem];
                                // Unsupported types only log a message; their pass adds no
                                // placemarks.
                                int canType = myDb.getCANId("0", CANItem);
                                if (canType > -1)
                                {
                                    myDb.wService.GetCANEventHistory_v2(ref m_history, _mobiles[i].mId, canType.ToString(), bucleDateTime, bucleDateTimeEnd);
                                    myDb.syncCANVariables(_mobiles[i].mId);
                                }
                                else
                                {
                                    logAdd(String.Format("\r\n> No compatible con el tipo de evento \"{0}\"\r\n", CANItem));
                                }

                            }

                            logAdd(".");
                            if ((m_history != null) && (m_history.Length > 0))
                            {


                                int j = 0;
                                for (j = 0; j < m_history.Length; ++j)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop == true)
                                        return;

                                    // These strings feed the placemark description.
                                    // myGPStoLocalStr comes from system_GMT and
                                    // my_systemToLocalStr from gps_GMT.
                                    string myGPStoLocalStr = (myTZReport == true && m_history[j].system_GMT != "0000-00-00 00:00:00") ? (DTops.getFromStr(m_history[j].system_GMT, DateTimeKind.Utc)).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : m_history[j].system_GMT;
                                    string my_systemToLocalStr = (myTZReport == true && m_history[j].gps_GMT != "0000-00-00 00:00:00") ? (DTops.getFromStr(m_history[j].gps_GMT, DateTimeKind.Utc)).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : m_history[j].gps_GMT;

                                    // Set Event Type
                                    string eventType = "";
                                    // Labels are the same as the other CAN reports: ids 1 and 2
                                    // are named, everything else is periodic.
                                    switch (m_history[j].eventID)
                                    {
                                        case 1: eventType = "Nivel muy alto"; break;
                                        case 2: eventType = "Nivel muy bajo"; break;
                                        default: eventType = "Reporte periódico"; break;
                                    }

                                    // Add to kml format
                                    string vDescription = myParent.kml_filter(myDb.getCANVar_Description(m_history[j].mId, m_history[j].vIndex));
                                    string vIndex = m_history[j].vIndex.ToString();


                                    string singlePlacemark = "";
                                    // The name always shows the real vIndex. styleUrl uses the
                                    // group key instead, which ends in "( )" when the description
                                    // is " desconocido ", so each placemark points to the Style
                                    // written for its own group folder.
                                    singlePlacemark = string.Format("<Placemark><visibility>0</visibility><name>{0} ({1})</name><styleUrl>#{0} ({2})</styleUrl>"
                                        , vDescription, vIndex, (vDescription == " desconocido ") ? " " : vIndex);
                                    // SystemDateTime receives the system_GMT-based string and
                                    // GPSDateTime the gps_GMT-based one. Numeric fields use the
                                    // current culture's formatting.
                                    singlePlacemark += string.Format("<description>Event description:{0}<br/>RegId:{1}<br/>Value:{2}<br/>Address:{3}<br/>SystemDateTime:{4}       GPSDateTime:{5}<br/>vIndex:{6}<br/>vDescription:{7}<br/>slope:{8}<br/>Altitude:{9}<br/>Speed:{10}<br/>Precision:{11}<br/>Heading:{12}<br/>Age:{13}</description>"
                                        , myParent.kml_filter(eventType), m_history[j].regId, m_history[j].vValue, myParent.kml_filter(m_history[j].address), myParent.kml_filter(myGPStoLocalStr), myParent.kml_filter(my_systemToLocalStr), vIndex, vDescription, m_history[j].slope, m_history[j].altitude, m_history[j].speed, m_history[j].precision, m_history[j].heading, m_history[j].age);
                                    // KML coordinates are longitude, latitude, altitude. Commas in
                                    // latitude and longitude become dots so a decimal-comma
                                    // culture still gives parseable coordinates; altitude gets no
                                    // such replacement.
                                    singlePlacemark += string.Format("<Point><coordinates>{0}, {1}, {2}</coordinates></Point></Placemark>",
                                        myParent.kml_filter(m_history[j].longitude.ToString().Replace(',', '.')), myParent.kml_filter(m_history[j].latitude.ToString().Replace(',', '.')), m_history[j].altitude);


                                    // Rebuilds the same key suffix that styleUrl used, so
                                    // dictionary keys and style ids agree. All unknown variables
                                    // fall into one shared group.
                                    if (vDescription == " desconocido ")
                                    {
                                        vIndex = " ";
                                    }
                                    else
                                    {
                                        vIndex = m_history[j].vIndex.ToString();
                                    }

                                    // For an existing key, the placemark is appended and the
                                    // stored vIndex is overwritten with this record's. For the
                                    // shared unknown group, the color therefore follows the last
                                    // vIndex seen. A new key adds an entry to both dictionaries.
                                    if (kmlInfoPlacemark.ContainsKey(string.Format("{0} ({1})", vDescription, vIndex)))
                                    {
                                        string allItems = "";
                                        kmlInfoPlacemark.TryGetValue(string.Format("{0} ({1})", vDescription, vIndex), out allItems);
                                        kmlInfoPlacemark[string.Format("{0} ({1})", vDescription, vIndex)] = allItems + singlePlacemark;
                                        kmlInfoPlacemarkVIndex[string.Format("{0} ({1})", vDescription, vIndex)] = m_history[j].vIndex;
                                    }
                                    else
                                    {
                                        kmlInfoPlacemark.Add(string.Format("{0} ({1})", vDescription, vIndex), singlePlacemark);
                                        kmlInfoPlacemarkVIndex.Add(string.Format("{0} ({1})", vDescription, vIndex), m_history[j].vIndex);
                                    }



                                    // Counts placemarks, not groups.
                                    ++n_records;
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        myParent.stop = true;

                    }
                    bucleDateTime = bucleDateTime.AddDays(myDb.wService.maxQDays);
                }

                // The mobile folder is opened even when no records came back, so an empty, hidden
                // folder is still written for that mobile.
                string singleMobile = string.Format("<Folder><name>{0}</name><visibility>0</visibility> ", myParent.kml_filter(_mobiles[i].mDescription));

                // Groups are emitted in the dictionary's enumeration order; the code does not sort
                // them.
                foreach (KeyValuePair<string, string> kmlItem in kmlInfoPlacemark)
                {
                    //Generate colors
                    double G = 0;
                    double S = 1;
                    double V = 0.5;

                    int R = 0;
                    int B = 0;
                    int PB = 0;
                    int key_vIndex = 0;
                    string key = kmlItem.Key.ToString();
                    kmlInfoPlacemarkVIndex.TryGetValue(key, out key_vIndex);
                    // Hue comes from integer arithmetic before it is stored in the double: vIndex
                    // 7 gives 2520 / 50 = 50, with the fraction dropped. Fifty indexes cover the
                    // circle, and any vIndex of 50 or more, or below 1, ends up at hue 0.
                    G = key_vIndex * 360 / 50;


                    if (G >= 360 || G <= 0)
                        G = 0;

                    // HSL-to-RGB with saturation S = 1 and lightness V = 0.5. C is chroma, X the
                    // middle component and m the offset; here C = 1 and m = 0. Tracing hue 50: G /
                    // 60 ≈ 0.833, so X = 1 - |0.833 - 1| ≈ 0.833.
                    double C = (1 - Math.Abs(2 * V - 1)) * S;
                    double X = C * (1 - Math.Abs((((G / 60) % 2) - 1)));
                    double m = V - (C / 2);

                    // Six 60-degree sectors assign C+m, X+m or m to R, B and PB. For hue 50 the
                    // first sector gives R = 255, B = (int)(0.833 * 255) = 212 and PB = 0.
                    if (G >= 0 && G < 60)
                    {
                        R = (int)((C + m) * 255);
                        B = (int)((X + m) * 255);
                        PB = (int)(m * 255);
                    }
                    else if (G >= 60 && G < 120)
                    {
                        R = (int)((X + m) * 255);
                        B = (int)((C + m) * 255);
                        PB = (int)(m * 255);
                    }
                    else if (G >= 120 && G < 180)
                    {
                        R = (int)(m * 255);
                        B = (int)((C + m) * 255);
                        PB = (int)((X + m) * 255);
                    }
                    else if (G >= 180 && G < 240)
                    {
                        R = (int)(m * 255);
                        B = (int)((X + m) * 255);
                        PB = (int)((C + m) * 255);
                    }
                    else if (G >= 240 && G < 300)
                    {
                        R = (int)((X + m) * 255);
                        B = (int)(m * 255);
                        PB = (int)((C + m) * 255);
                    }
                    else if (G >= 300 && G < 360)
                    {
                        R = (int)((C + m) * 255);
                        B = (int)(m * 255);
                        PB = (int)((X + m) * 255);
                    }

                    // B is passed as the green argument and PB as the blue. With C + m at most 1,
                    // every channel stays within 0–255.
                    var color = System.Drawing.Color.FromArgb(R, B, PB);

                    // Each group gets its own hidden sub-folder. The Style id equals the group
                    // key, which is what the placemarks' "#key" styleUrl refers to.
                    singleMobile += string.Format("<Folder><name>{0}</name><visibility>0</visibility>", key);
                    singleMobile += string.Format("<Style id=\"{0}\"><IconStyle>", key);
                    // KML colors are aabbggrr hex, so alpha FF is followed by blue, green, red.
                    // The hue 50 example gives FF00D4FF.
                    singleMobile += string.Format("<color>FF{0}{1}{2}</color>", color.B.ToString("X2"), color.G.ToString("X2"), color.R.ToString("X2"));
                    singleMobile += "<colorMode>normal</colorMode></IconStyle></Style>";

                    singleMobile += kmlItem.Value;
                    singleMobile += "</Folder>";
                }


                singleMobile += "</Folder>";

                // The whole mobile folder is written as a single line.
                _StreamWriter.WriteLine(singleMobile);



                if (n_records > 0)
                    logAdd("Ok (" + n_records.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            }
        }


        /// <summary>
        /// Writes the mobile status log as tab-separated lines. Columns are regId, mId, filtered
        /// description, the optional privUser fleet id and name, then user, time and status. The
        /// window loop and error handling are the same as in the other reports.
        /// </summary>
        private void runMyStatusHistoryCSV(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref StreamWriter _StreamWriter)
        {
            string myColSeparator = "\t";
            bool myTZReport = chkboxTimeZone.Checked;
            dtOps DTops = new dtOps();

            if (myTZReport == true)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < _mobiles.Length; ++i)
            {
                Application.DoEvents();
                if (myParent.stop == true) return;
                DateTime bucleDateTime = _utcDtInit;
                DateTime bucleDateTimeEnd;
                int n_records = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId + " - Descripción: " + _mobiles[i].mDescription + ". ");

                while (bucleDateTime < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop == true) return;


                    bucleDateTimeEnd = (bucleDateTime.AddDays(myDb.wService.maxQDays - 1)).AddSeconds(86399);
                    if (bucleDateTimeEnd > _utcDtEnd) bucleDateTimeEnd = _utcDtEnd;


                    try
                    {
                        logAdd(" .");
                        suMobileStatusLog[] m_history = null;

                        // As with the passenger history, the return value is ignored and only the
                        // returned array decides if rows are written.
                        if (myDb.wService.GetMobileStatusLog_v2(ref m_history, _mobiles[i].mId, bucleDateTime, bucleDateTimeEnd))
                        {
                        }


                        logAdd(".");
                        if ((m_history != null) && (m_history.Length > 0))
                        {


                            int j = 0;
                            string fleetName = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());
                            for (j = 0; j < m_history.Length; ++j)
                            {
                                Application.DoEvents();
                                if (myParent.stop == true)
                                    return;

                                // Same conversion as the other reports: in local mode a UTC text
                                // is reformatted as local time, and the zero-date placeholder is
                                // kept as it is.
                                string my_MobileConfigurationLogToLocal = (myTZReport == true && m_history[j].datetime_GMT != "0000-00-00 00:00:00") ? (DTops.getFromStr(m_history[j].datetime_GMT, DateTimeKind.Utc)).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : m_history[j].datetime_GMT;

                                // Add to csv format
                                string csvAux = "";

                                csvAux = (m_history[j].regId.ToString() + myColSeparator + m_history[j].mId + myColSeparator + myParent.csv_filter(_mobiles[i].mDescription) + myColSeparator);
                                if (privUser)
                                {
                                    csvAux += (_mobiles[i].mIdFleet.ToString() + myColSeparator + myParent.csv_filter(fleetName) + myColSeparator);
                                }

                                // The user column is written without csv_filter, unlike the
                                // descriptions and fleet name.
                                csvAux += (m_history[j].user + myColSeparator + my_MobileConfigurationLogToLocal + myColSeparator + m_history[j].status.ToString());

                                _StreamWriter.WriteLine(csvAux);

                                ++n_records;




                            }

                            m_history = null;

                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        // Any failure stops the run for every remaining mobile once the loop
                        // rechecks the flag.
                        myParent.stop = true;

                    }
                    // The next window starts maxQDays after this one's start.
                    bucleDateTime = bucleDateTime.AddDays(myDb.wService.maxQDays);

                }

                if (n_records > 0)
                    logAdd("Ok (" + n_records.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            }



        }
    }
}
