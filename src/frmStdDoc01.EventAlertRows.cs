/*
 * Exports the history of events and alerts for each vehicle as tab-separated text lines, one-row
 * PDF tables, or KML placemarks grouped into folders. The data comes from the web service in
 * bounded date windows. Each of the five methods walks the supplied mobiles in order and splits
 * the requested range into windows that last a service-defined number of days. It queries the
 * service for each window and turns every returned record into one output item. All five share the
 * parent form's stop flag: it is polled between mobiles, windows and records, and any exception in
 * a window sets it, so the run ends at the next check. The time-zone checkbox controls both how
 * the input range is converted and whether record timestamps are rewritten in local time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using iTextSharp;


using System.Drawing;

namespace AVL_Plus
{
    public partial class frmStdDoc01 : Form
    {
        /// <summary>
        /// Writes one tab-separated line per event record to the caller's writer, mobile by mobile
        /// and window by window. The caller owns the writer and any header line. The run stops
        /// early when the shared stop flag is set, and then the per-mobile summary is not logged
        /// for the mobile being processed.
        /// </summary>
        void runMyEvHistoryCSV(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref StreamWriter _StreamWriter)
        {
            // Read once so that a checkbox change during the run cannot mix local and UTC
            // timestamps within one export.
            bool fixTimeZone = chkboxTimeZone.Checked;
            dtOps ops = new dtOps();

            // With the checkbox on, the incoming bounds are treated as local and converted to UTC
            // before they are used as query limits. With it off, they are passed to the service
            // unchanged.
            if (fixTimeZone)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }
            // solo para comparacion de rangos

            for (int count = 0; count < _mobiles.Length; count++)
            {
                // Pumps pending UI messages so that the form stays responsive and a stop request
                // can set myParent.stop before the next mobile starts.
                Application.DoEvents();
                if (myParent.stop)
                {
                    return;
                }

                // Every mobile is queried over the full range again, starting from the same
                // initial bound.
                DateTime pdtIni = _utcDtInit;
                DateTime pdtEnd;
                // Counts the rows written for this mobile only; it feeds the summary logged after
                // its windows are done.
                int totalCount = 0;


                logAdd("Móvil ID: " + _mobiles[count].mId + " - Descripción: " + _mobiles[count].mDescription + ". ");
                // Splits the range into consecutive windows of at most maxEvQDays days. If the
                // start is not before the end, no query is made and the mobile logs no records.
                while (pdtIni < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop)
                    {
                        return;
                    }

                    // The window runs from pdtIni to the last second of its final day. With
                    // maxEvQDays = 7 and a start at midnight of day 1, it ends at 23:59:59 of day
                    // 7. The next window then starts at midnight of day 8, so the windows neither
                    // overlap nor leave gaps.
                    pdtEnd = pdtIni.AddDays(myDb.wService.maxEvQDays - 1).
                        AddSeconds(86399);        // 23 Hr 59 Min 59 seg.
                    // Clamps the last window so that no query goes past the requested end.
                    if (pdtEnd > _utcDtEnd)
                        pdtEnd = _utcDtEnd;

                    // Any failure inside a window, including the fleet lookup, is caught below and
                    // turns into a stop of the whole run rather than an unhandled exception.
                    try
                    {
                        int count2 = 0;

                        // find fleet
                        string fleetName = myDb.getFleet_name(_mobiles[count].mIdFleet.ToString());

                        // Runs once with an empty event filter when "all events" is checked.
                        // Otherwise it runs once per checked item in the event list, so three
                        // checked events mean three service calls per window.
                        for (int evCount = 0; evCount < (chkboxAllEvents.CheckState == CheckState.Checked ? 1 : chklistEvents.CheckedItems.Count); evCount++)
                        {
                            /* A wait message while the report is downloaded. */
                            logAdd(" .");

                            // Stays null when the event cannot be mapped for this device, and the
                            // row loop below is then skipped for this pass.
                            suEventLocation[] sue = null;

                            if (chkboxAllEvents.CheckState == CheckState.Checked)
                                sue = myDb.wService.GetEventHistory_v2(_mobiles[count].mId, "", pdtIni, pdtEnd);
                            else
                            {
                                // The list holds display names, so each checked name is looked up
                                // in the device's own event table before it is sent to the
                                // service.
                                String curEvent = (String)chklistEvents.CheckedItems[evCount];
                                int curDeviceId = myDb.getDeviceEventId(_mobiles[count].mDevice, curEvent);  /// in chklistEvents only stays golden events, need to convert here to internal json event id
                                // A negative id means this device has no matching event. The event
                                // is reported in the log and skipped, and the other checked events
                                // are still queried.
                                if (curDeviceId > -1)
                                {
                                    sue = myDb.wService.GetEventHistory_v2(_mobiles[count].mId, curDeviceId.ToString(), pdtIni, pdtEnd);
                                }
                                else
                                {
                                    logAdd(String.Format("\r\n> No compatible con el tipo de evento \"{0}\"\r\n", curEvent));
                                }
                            }
                            logAdd(".");

                            // Null and empty results are both treated as no data for this event
                            // and window.
                            if ((sue != null) && (sue.Count() > 0))
                            {
                                for (int counter = 0; counter < sue.Count(); counter++)
                                {
                                    // Checked per record as well, so a stop request also
                                    // interrupts long result sets.
                                    Application.DoEvents();
                                    if (myParent.stop)
                                    {
                                        return;
                                    }

                                    // Timestamps come as UTC strings. With the checkbox on, they
                                    // are parsed, shifted to local time and reformatted. The
                                    // all-zero placeholder date is left untouched because it does
                                    // not stand for a real instant. With the checkbox off, the
                                    // string is written exactly as received.
                                    string localDateString = fixTimeZone && sue[counter].system_GMT != "0000-00-00 00:00:00" ? ops.getFromStr(sue[counter].system_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : sue[counter].system_GMT;
                                    string localDateGPSString = fixTimeZone && sue[counter].gps_GMT != "0000-00-00 00:00:00" ? ops.getFromStr(sue[counter].gps_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : sue[counter].gps_GMT;

                                    // Fields are tab-separated. Free-text fields pass through
                                    // csv_filter so that their content cannot break the line
                                    // layout.
                                    string DELIMITER = "\t";
                                    string lineArray = "";
                                    lineArray = sue[counter].regId.ToString() +
                                                       DELIMITER + sue[counter].mId +
                                                       DELIMITER + myParent.csv_filter(_mobiles[count].mDescription) +
                                                       DELIMITER;
                                    // Privileged users get two extra columns, fleet id and fleet
                                    // name, after the mobile description. Without them a row has
                                    // 19 fields, and with them 21, so any header must follow the
                                    // same rule.
                                    if (privUser)
                                    {
                                        lineArray += _mobiles[count].mIdFleet.ToString() +
                                                           DELIMITER + myParent.csv_filter(fleetName) +
                                                           DELIMITER;
                                    }

                                    // The remaining fields keep a fixed order: event, description,
                                    // address, both dates, position, motion data, limit flags and
                                    // driver. Numbers are written with the current culture's
                                    // ToString formatting.
                                    lineArray += sue[counter].eventID.ToString() +
                                                       DELIMITER + myParent.csv_filter(sue[counter].eventDescription) +
                                                       DELIMITER + myParent.csv_filter(sue[counter].address) +
                                                       DELIMITER + localDateString +
                                                       DELIMITER + localDateGPSString +
                                                       DELIMITER + sue[counter].latitude.ToString() +
                                                       DELIMITER + sue[counter].longitude.ToString() +
                                                       DELIMITER + sue[counter].altitude.ToString() +
                                                       DELIMITER + sue[counter].speed.ToString() +
                                                       DELIMITER + sue[counter].precision.ToString() +
                                                       DELIMITER + sue[counter].heading.ToString() +
                                                       DELIMITER + sue[counter].age.ToString() +
                                                       DELIMITER + sue[counter].limit_exceeded.ToString() +
                                                       DELIMITER + sue[counter].driver_id.ToString() +
                                                       DELIMITER + myParent.csv_filter(sue[counter].driver_name) +
                                                       DELIMITER + sue[counter].road_over_speed.ToString();

                                    // Each record is written as soon as it is built, so rows
                                    // already written stay in the output even if a later window
                                    // fails.
                                    _StreamWriter.WriteLine(lineArray);
                                    count2++;
                                    totalCount++;
                                } // for
                                sue = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception with an empty message still stops the run but shows no
                        // dialog and writes no log line.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        // Setting the shared flag makes the while check for this window return
                        // right after the window advances, so the later mobiles are not processed
                        // either.
                        myParent.stop = true;
                    }
                    
                    // Advances by whole days, matching the window length, so the next window
                    // starts one second after this one ended.
                    pdtIni = pdtIni.AddDays(myDb.wService.maxEvQDays);
                } // while

                // Only reached when every window of this mobile finished without a stop.
                if (totalCount > 0)
                    logAdd("Ok (" + totalCount.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            } // for mobile
        }

        /// <summary>
        /// Builds the same output as the CSV export, but adds one single-row PdfPTable per record
        /// to the caller's open document. The caller is expected to supply column widths that match
        /// the cell count: 19 columns, or 21 for privileged users.
        /// </summary>
        void runMyEvHistoryPDF(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref iTextSharp.text.Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            // Same time-zone handling as the CSV export: the bounds are converted to UTC only when
            // the checkbox is on.
            bool fixTimeZone = chkboxTimeZone.Checked;
            dtOps ops = new dtOps();

            if (fixTimeZone)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }
            // solo para comparacion de rangos

            for (int count = 0; count < _mobiles.Length; count++)
            {
                Application.DoEvents();
                if (myParent.stop)
                {
                    return;
                }

                // Each mobile starts from the same initial bound and is queried over the full
                // range again.
                DateTime pdtIni = _utcDtInit;
                DateTime pdtEnd;
                int totalCount = 0;

                logAdd("Móvil ID: " + _mobiles[count].mId + " - Descripción: " + _mobiles[count].mDescription + ". ");
                while (pdtIni < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop)
                    {
                        return;
                    }

                    // Window end is the last second of day maxEvQDays counted from pdtIni; for
                    // example, 7 days starting at midnight of day 1 end at 23:59:59 of day 7.
                    pdtEnd = pdtIni.AddDays(myDb.wService.maxEvQDays - 1).
                        AddSeconds(86399);        // 23 Hr 59 Min 59 seg.
                    if (pdtEnd > _utcDtEnd)
                        pdtEnd = _utcDtEnd;

                    try
                    {
                        int count2 = 0;

                        // find fleet
                        string fleetName = myDb.getFleet_name(_mobiles[count].mIdFleet.ToString());

                        // One pass with an empty filter for all events, or one pass per checked
                        // event name.
                        for (int evCount = 0; evCount < (chkboxAllEvents.CheckState == CheckState.Checked ? 1 : chklistEvents.CheckedItems.Count); evCount++)
                        {
                            /* A wait message while the report is downloaded. */
                            logAdd(" .");

                            suEventLocation[] sue = null;
                            
                            if (chkboxAllEvents.CheckState == CheckState.Checked)
                                sue = myDb.wService.GetEventHistory_v2(_mobiles[count].mId, "", pdtIni, pdtEnd);
                            else
                            {
                                String curEvent = (String)chklistEvents.CheckedItems[evCount];
                                // Maps the display name to the device's own event id; a negative
                                // result means the device cannot report this event.
                                int curDeviceId = myDb.getDeviceEventId(_mobiles[count].mDevice, curEvent);  /// in chklistEvents only stays golden events, need to convert here to internal json event id
                                if (curDeviceId > -1)
                                {
                                    sue = myDb.wService.GetEventHistory_v2(_mobiles[count].mId, curDeviceId.ToString(), pdtIni, pdtEnd);
                                }
                                else
                                {
                                    logAdd(String.Format("\r\n> No compatible con el tipo de evento \"{0}\"\r\n", curEvent));
                                }
                            }
                            logAdd(".");

                            if ((sue != null) && (sue.Count() > 0))
                            {
                                for (int counter = 0; counter < sue.Count(); counter++)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop)
                                    {
                                        return;
                                    }

                                    // Only real UTC timestamps are converted to local time; the
                                    // all-zero placeholder and everything with the checkbox off
                                    // pass through unchanged.
                                    string localDateString = fixTimeZone && sue[counter].system_GMT != "0000-00-00 00:00:00" ? ops.getFromStr(sue[counter].system_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : sue[counter].system_GMT;
                                    string localDateGPSString = fixTimeZone && sue[counter].gps_GMT != "0000-00-00 00:00:00" ? ops.getFromStr(sue[counter].gps_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : sue[counter].gps_GMT;

                                    // A new font and table are created for every record, so each
                                    // record becomes its own full-width table and the document is
                                    // built row by row.
                                    var pdfFont = new iTextSharp.text.Font();
                                    pdfFont.Size = fontSize;
                                    // The number of widths in HeaderSizes fixes the column count.
                                    // The cells added below must fill exactly one row for the
                                    // record to appear as a complete line.
                                    var table = new iTextSharp.text.pdf.PdfPTable(HeaderSizes);
                                    table.WidthPercentage = 100;
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].regId.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].mId.ToString(), pdfFont));
                                    // Unlike the CSV output, text fields are placed in the cells
                                    // without filtering, since PDF cells carry no delimiter to
                                    // protect.
                                    table.AddCell(new iTextSharp.text.Phrase(_mobiles[count].mDescription.ToString(), pdfFont));
                                    // Adds fleet id and name as the fourth and fifth cells for
                                    // privileged users, in the same position as the CSV columns.
                                    if (privUser)
                                    {
                                        table.AddCell(new iTextSharp.text.Phrase(_mobiles[count].mIdFleet.ToString(), pdfFont));
                                        table.AddCell(new iTextSharp.text.Phrase(fleetName, pdfFont));
                                    }
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].eventID.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].eventDescription.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].address.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(localDateString.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(localDateGPSString.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].latitude.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].longitude.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].altitude.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].speed.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].precision.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].heading.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].age.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].limit_exceeded.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].driver_id.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].driver_name, pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(sue[counter].road_over_speed.ToString(), pdfFont));

                                    // Each one-row table is added to the document at once, so rows
                                    // are never held back for the whole mobile.
                                    PDFdoc.Add(table);
                                    count2++;
                                    totalCount++;
                                } // for
                                sue = null;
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
                        // Setting the shared flag after a failure stops this mobile at the next
                        // loop check and skips all remaining mobiles.
                        myParent.stop = true;
                    }
                    
                    // The next window starts right after the previous one's last second.
                    pdtIni = pdtIni.AddDays(myDb.wService.maxEvQDays);
                } // while

                if (totalCount > 0)
                    logAdd("Ok (" + totalCount.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            } // for mobile
        }

        /// <summary>
        /// Builds one KML Folder per mobile that contains one sub-folder per event description,
        /// each with its own icon style and the placemarks of that description. Placemarks are
        /// collected in memory across all windows and written in one line after the mobile's last
        /// window. If the run stops before that, nothing at all is written for the mobile in
        /// progress.
        /// </summary>
        void runMyEvHistoryKML(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref System.IO.StreamWriter _StreamWriter)
        {
            // fix timezone

            bool fixTimeZone = chkboxTimeZone.Checked;
            dtOps ops = new dtOps();

            if (fixTimeZone)
            {
                // With the checkbox on, the local bounds are converted to UTC before the windows
                // are built.
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }
            // solo para comparacion de rangos


            for (int count = 0; count < _mobiles.Length; count++)
            {
                Application.DoEvents();
                if (myParent.stop)
                {
                    return;
                }

                DateTime pdtIni = _utcDtInit;
                DateTime pdtEnd;
                int totalCount = 0;

                logAdd("Móvil ID: " + _mobiles[count].mId + " - Descripción: " + _mobiles[count].mDescription + ". ");

                // Maps each event description to the concatenated Placemark markup for it,
                // collected over all windows and event filters of this mobile. Records with the
                // same description therefore end up in one folder even when they came from
                // different queries.
                Dictionary<string, string> mkmlEventCategories = new Dictionary<string, string>();
                // Holds the event id used to colour each description's folder. A later record with
                // the same description overwrites it, so the last id seen wins.
                Dictionary<string, int> mkmlEventColors = new Dictionary<string, int>();

                                 // Markup for the whole mobile, built only after every window has
                                 // been collected.
                                 string kml_mobile;

                                 // Same windowing as the other exports: consecutive spans of
                                 // maxEvQDays days, clamped to the requested end.
                                 while (pdtIni < _utcDtEnd)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop)
                                    {
                                        return;
                                    }

                                    // The window ends at 23:59:59 of its last day, so consecutive
                                    // windows meet exactly.
                                    pdtEnd = pdtIni.AddDays(myDb.wService.maxEvQDays - 1).
                                        AddSeconds(86399);        // 23 Hr 59 Min 59 seg.
                                    if (pdtEnd > _utcDtEnd)
                                        pdtEnd = _utcDtEnd;

                                    try
                                    {
                                        int count2 = 0;

                                        // One pass for all events, or one pass per checked event
                                        // name mapped to the device's id.
                                        for (int evCount = 0; evCount < (chkboxAllEvents.CheckState == CheckState.Checked ? 1 : chklistEvents.CheckedItems.Count); evCount++)
                                        {
                                            /* A wait message while the report is downloaded. */
                                            logAdd(" .");

                                            suEventLocation[] sue = null;

                                            if (chkboxAllEvents.CheckState == CheckState.Checked)
                                                sue = myDb.wService.GetEventHistory_v2(_mobiles[count].mId, "", pdtIni, pdtEnd);
                                            else
                                            {
                                                String curEvent = (String)chklistEvents.CheckedItems[evCount];
                                                int curDeviceId = myDb.getDeviceEventId(_mobiles[count].mDevice, curEvent);  /// in chklistEvents only stays golden events, need to convert here to internal json event id
                                                if (curDeviceId > -1)
                                                {
                                                    sue = myDb.wService.GetEventHistory_v2(_mobiles[count].mId, curDeviceId.ToString(), pdtIni, pdtEnd);
                                                }
                                                else
                                                {
                                                    logAdd(String.Format("\r\n> No compatible con el tipo de evento \"{0}\"\r\n", curEvent));
                                                }
                                            }
                                            logAdd(".");

                                            if ((sue != null) && (sue.Count() > 0))
                                            {
                                                for (int counter = 0; counter < sue.Count(); counter++)
                                                {
                                                    Application.DoEvents();
                                                    if (myParent.stop)
                                                    {
                                                        return;
                                                    }

                                                    // Real UTC timestamps are shown in local time only
                                                    // when the checkbox is on; the placeholder date is
                                                    // kept as received.
                                                    string localDateString = fixTimeZone && sue[counter].system_GMT != "0000-00-00 00:00:00" ? ops.getFromStr(sue[counter].system_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : sue[counter].system_GMT;
                                                    string localDateGPSString = fixTimeZone && sue[counter].gps_GMT != "0000-00-00 00:00:00" ? ops.getFromStr(sue[counter].gps_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : sue[counter].gps_GMT;

                                                    // The format string below uses the filtered
                                                    // description both as the visible name and as the
                                                    // styleUrl target. That only works because the style
                                                    // id written later is built from the same filtered
                                                    // key. Coordinates follow the KML order of
                                                    // longitude, latitude, altitude, and decimal commas
                                                    // are replaced by dots. Otherwise a comma-decimal
                                                    // culture would add extra values to the coordinate
                                                    // tuple.
                                                    string lineArray = "";

                                                    /** KML 2.2 **/
                                                    lineArray += String.Format(
                                                                        "<Placemark>" +
                                                                        "<visibility>0</visibility>" +
                                                                        "<name>{0} ({1})</name>" +
                                                                        "<styleUrl>#{0}</styleUrl>" +
                                                                        "<description>RegId:{2}<br/>Address:{3}<br/>SystemDateTime:{4}       GPSDateTime:{5}<br/>Altitude:{6}<br/>Speed:{7}<br/>Precision:{8}<br/>Heading:{9}<br/>Age:{10}<br/>Limit_Exceeded:{11}<br/>Road_Over_Speed:{17}<br/>Driver:{15}<br/>DriverId:{16}</description>" +
                                                                        "<Point><coordinates>{12}, {13}, {14}</coordinates></Point>" +
                                                                        "</Placemark>",
                                                                        myParent.kml_filter(sue[counter].eventDescription),
                                                                        sue[counter].eventID,
                                                                        sue[counter].regId,
                                                                        myParent.kml_filter(sue[counter].address),
                                                                        myParent.kml_filter(localDateString),
                                                                        myParent.kml_filter(localDateGPSString),
                                                                        sue[counter].altitude,
                                                                        sue[counter].speed,
                                                                        sue[counter].precision,
                                                                        sue[counter].heading,
                                                                        sue[counter].age,
                                                                        sue[counter].limit_exceeded,
                                                                        myParent.kml_filter(sue[counter].longitude.ToString().Replace(',', '.')),
                                                                        myParent.kml_filter(sue[counter].latitude.ToString().Replace(',', '.')),
                                                                        sue[counter].altitude,
                                                                        myParent.kml_filter(sue[counter].driver_name),
                                                                        sue[counter].driver_id,
                                                                        sue[counter].road_over_speed
                                                                        );

                                                    // store values in a hash before write in order to push into containers (evento)
                                                    if (mkmlEventCategories.ContainsKey((String)sue[counter].eventDescription))
                                                    {
                                                        // Appends this placemark to the markup already
                                                        // stored for the description. The TryGetValue call
                                                        // cannot miss here because ContainsKey was just
                                                        // checked.
                                                        String value = "";
                                                        mkmlEventCategories.TryGetValue((String)sue[counter].eventDescription, out value);
                                                        mkmlEventCategories[(String)sue[counter].eventDescription] = value + lineArray;
                                                        // Overwrites the colour source with the current
                                                        // record's event id, so the colour of a folder
                                                        // follows the last record processed for it.
                                                        mkmlEventColors[(String)sue[counter].eventDescription] = sue[counter].eventID;
                                                    }
                                                    else
                                                    {
                                                        // First record of a description creates both
                                                        // dictionary entries together, which keeps the two
                                                        // dictionaries holding the same keys.
                                                        mkmlEventCategories.Add((String)sue[counter].eventDescription, lineArray);
                                                        mkmlEventColors.Add((String)sue[counter].eventDescription, sue[counter].eventID);
                                                    }

                                                    count2++;
                                                    totalCount++;
                                                } // for
                                                // Placemarks are only accumulated here; writing
                                                // happens after the while loop.
                                                sue = null;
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

                                    // Advances to the next window; once a failure has set the stop
                                    // flag, the while check returns and the mobile's folder is
                                    // never written.
                                    pdtIni = pdtIni.AddDays(myDb.wService.maxEvQDays);
                                } // while

                                // store values in a hash before write in order to push into containers (mobile)

                                kml_mobile = string.Format("<Folder><name>{0}</name><visibility>0</visibility> ", myParent.kml_filter(_mobiles[count].mDescription));

                                // The mobile folder is built even when no placemarks were
                                // collected, so a mobile without records still appears as an empty
                                // folder.
                                foreach (KeyValuePair<String, String> pair in mkmlEventCategories)
                                {
                                    // Sdouble = 0.5 acts as lightness and Ldouble = 1 as
                                    // saturation in the formulas below, which gives fully
                                    // saturated colours at medium lightness.
                                    double Hdouble = 0, Ldouble = 1, Sdouble = 0.5;
                                    int R = 0, G = 0, B = 0;

                                    int colorCode = 0;
                                    String key = pair.Key.ToString();
                                    // Every key here also exists in mkmlEventColors, because both
                                    // dictionaries are filled together.
                                    mkmlEventColors.TryGetValue(key, out colorCode);

                                    // retrieve color code from EventID.
                                    Hdouble = colorCode * 360 / 51;
                                    // The hue is computed in integer arithmetic before it becomes
                                    // a double: event id 10 gives 3600 / 51 = 70. Ids of 51 or
                                    // more, and ids of 0 or less, all give hue 0, which is red.
                                    // This applies to id 0 as well, since 0 <= 0 takes the reset
                                    // branch.
                                    if (Hdouble >= 360 || Hdouble <= 0)
                                        Hdouble = 0;

                                    // migration from HSL, HSV and RGB :: http://www.easyrgb.com/index.php?X=MATH&H=18
                                    // and ported from php :: http://www.easyrgb.com/index.php?X=MATH&H=20#text20

                                    double C, mH, X, mR;

                                    // With lightness 0.5 and saturation 1, C = (1 - |2 * 0.5 - 1|)
                                    // * 1 = 1. Every colour therefore has one channel at full
                                    // value.
                                    C = (1 - Math.Abs(2 * Sdouble - 1)) * Ldouble;
                                    // mH is the hue as a sextant number from 0 up to 6. Hue 70
                                    // gives 1.1667, which is the second sextant.
                                    mH = (Hdouble / 60.0);
                                    // X is the middle channel's strength, which rises and falls
                                    // within each sextant. For hue 70 it is 1 - |1.1667 - 1| =
                                    // 0.8333.
                                    X = C * (1 - Math.Abs((double)(mH % 2 - 1)));
                                    // mR works out to 0.5 - 1 / 2 = 0, so the weakest channel of
                                    // every colour is 0.
                                    mR = Sdouble - (C / 2.0);

                                    // Each branch places C, X and 0 on the channels according to
                                    // the sextant. For hue 70 the 60 to 120 branch gives R =
                                    // (int)(0.8333 * 255) = 212, G = 255 and B = 0. Hue 0, from
                                    // the reset above, takes the first branch and gives R = 255, G
                                    // = 0, B = 0.
                                    if (Hdouble >= 0 && Hdouble < 60)
                                    {
                                        R = (int)((C + mR) * 255);
                                        G = (int)((X + mR) * 255);
                                        B = (int)((mR) * 255);
                                    }
                                    else if (Hdouble >= 60 && Hdouble < 120)
                                    {
                                        R = (int)((X + mR) * 255);
                                        G = (int)((C + mR) * 255);
                                        B = (int)((mR) * 255);
                                    }
                                    else if (Hdouble >= 120 && Hdouble < 180)
                                    {
                                        R = (int)((mR) * 255);
                                        G = (int)((C + mR) * 255);
                                        B = (int)((X + mR) * 255);
                                    }
                                    else if (Hdouble >= 180 && Hdouble < 240)
                                    {
                                        R = (int)((mR) * 255);
                                        G = (int)((X + mR) * 255);
                                        B = (int)((C + mR) * 255);
                                    }
                                    else if (Hdouble >= 240 && Hdouble < 300)
                                    {
                                        R = (int)((X + mR) * 255);
                                        G = (int)((mR) * 255);
                                        B = (int)((C + mR) * 255);
                                    }
                                    else if (Hdouble >= 300 && Hdouble < 360)
                                    {
                                        R = (int)((C + mR) * 255);
                                        G = (int)((mR) * 255);
                                        B = (int)((X + mR) * 255);
                                    }

                                    // Color.FromArgb is used only to hold the three channel values
                                    // for hex formatting below.
                                    var newColor = Color.FromArgb(R, G, B);

                                    // Opens one sub-folder per event description, hidden by
                                    // default like the mobile folder, so the viewer starts with
                                    // nothing shown.
                                    kml_mobile += String.Format("<Folder><name>{0}</name><visibility>0</visibility>", myParent.kml_filter(pair.Key));
                                    // The style id is the filtered description, which is exactly
                                    // what each placemark's styleUrl references after the leading
                                    // hash.
                                    kml_mobile += String.Format(@"<Style id=""{0}""><IconStyle>", myParent.kml_filter(pair.Key));
                                    // KML colours are ordered alpha, blue, green, red. The example
                                    // colour R = 212, G = 255, B = 0 is therefore written as
                                    // FF00FFD4, with full opacity first.
                                    kml_mobile += String.Format(@"<color>FF{0}{1}{2}</color>", newColor.B.ToString("X2"), newColor.G.ToString("X2"), newColor.R.ToString("X2"));
                                    kml_mobile += String.Format(@"<colorMode>normal</colorMode></IconStyle></Style>");

                                    // Appends all placemarks collected for this description after
                                    // its style, inside the same sub-folder.
                                    kml_mobile += pair.Value;
                                    kml_mobile += "</Folder>";
                                }

                                // Closes the mobile folder opened before the loop over
                                // descriptions.
                                kml_mobile += "</Folder>";

                                // The whole mobile is written as one line; the enclosing document
                                // elements are left to the caller.
                                _StreamWriter.WriteLine(kml_mobile);

                 // Reached only when this mobile finished every window without a stop, after its
                 // folder has been written.
                 if (totalCount > 0)
                     logAdd("Ok (" + totalCount.ToString() + " registros).\r\n");
                 else
                     logAdd("Ok (sin registros).\r\n");

                 } // for mobile

        }

        /// <summary>
        /// Writes one tab-separated line per alert record for each mobile. It uses the same
        /// windowing, stop handling and time-zone rules as the event exports, but makes a single
        /// service call per window and has no event filter.
        /// </summary>
        void runMyAlertHistoryCSV(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref StreamWriter _StreamWriter)
        {

            bool fixTimeZone = chkboxTimeZone.Checked;
            dtOps ops = new dtOps();

            if (fixTimeZone)
            {
                // The bounds are converted to UTC only when the checkbox is on, as in the event
                // exports.
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }
            // solo para comparacion de rangos

            for (int count = 0; count < _mobiles.Length; count++)
            {
                Application.DoEvents();
                if (myParent.stop)
                {
                    return;
                }

                // Each mobile is queried over the full range again, starting from the initial
                // bound.
                DateTime pdtIni = _utcDtInit;
                DateTime pdtEnd;
                int totalCount = 0;

                logAdd("Móvil ID: " + _mobiles[count].mId + " - Descripción: " + _mobiles[count].mDescription + ". ");

                while (pdtIni < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop)
                    {
                        return;
                    }

                    // Alert windows use maxQDays rather than the event limit maxEvQDays, so the
                    // two kinds of report can split the same range differently. The end is again
                    // the last second of the window's final day.
                    pdtEnd = pdtIni.AddDays(myDb.wService.maxQDays - 1).
                        AddSeconds(86399);        // 23 Hr 59 Min 59 seg.
                    // The last window is shortened so that it stops at the requested end.
                    if (pdtEnd > _utcDtEnd)
                        pdtEnd = _utcDtEnd;

                    try
                    {
                        logAdd(" .");
                        // One call per window returns all alerts of this mobile in that span.
                        suAlert[] sue = myDb.wService.GetAlertHistory_v2(_mobiles[count].mId, pdtIni, pdtEnd);
                        logAdd(".");

                        // The fleet name is looked up only when the window returned alerts, so
                        // windows without records make no lookup.
                        if ((sue != null) && (sue.Length > 0))
                        {
                            int count2 = 0;

                            // find fleet
                            string fleetName = myDb.getFleet_name(_mobiles[count].mIdFleet.ToString());

                            for (int counter = 0; counter < sue.Count(); counter++)
                            {
                                // Checked per record so that a stop request can cut off a long
                                // alert list.
                                Application.DoEvents();
                                if (myParent.stop)
                                {
                                    return;
                                }

                                // Both the alert time and the deletion time are converted only
                                // when the checkbox is on and the value is not the all-zero
                                // placeholder. A placeholder deletion time is written exactly as
                                // received.
                                string localDateAlertString = fixTimeZone && sue[counter].aAlert_GMT != "0000-00-00 00:00:00" ? ops.getFromStr(sue[counter].aAlert_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : sue[counter].aAlert_GMT;
                                string localDateDeletedString = fixTimeZone && sue[counter].aDeleted_GMT != "0000-00-00 00:00:00" ? ops.getFromStr(sue[counter].aDeleted_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : sue[counter].aDeleted_GMT;
                                
                                // Tab-separated like the event export, with csv_filter applied to
                                // the free-text fields only.
                                string DELIMITER = "\t";
                                string lineArray = "";
                                lineArray = sue[counter].regId.ToString() +
                                                   DELIMITER + sue[counter].mId +
                                                   DELIMITER + myParent.csv_filter(_mobiles[count].mDescription) +
                                                   DELIMITER;
                                // Privileged users get fleet id and fleet name after the
                                // description. A row has 10 fields without them and 12 with them.
                                if (privUser)
                                {
                                    lineArray += _mobiles[count].mIdFleet.ToString() +
                                                       DELIMITER + myParent.csv_filter(fleetName) +
                                                       DELIMITER;
                                }
                                // Alert type, description, alert time, deleted marker, deletion
                                // time, deleting user and comments follow in this fixed order;
                                // only description and comments are filtered.
                                lineArray += sue[counter].aType +
                                                  DELIMITER + myParent.csv_filter(sue[counter].aDescription) +
                                                  DELIMITER + localDateAlertString +
                                                  DELIMITER + sue[counter].aDeleted +
                                                  DELIMITER + localDateDeletedString +
                                                  DELIMITER + sue[counter].aUserDeleted +
                                                  DELIMITER + myParent.csv_filter(sue[counter].aComments);

                                // Rows are written immediately, so output from earlier windows
                                // remains if a later window fails.
                                _StreamWriter.WriteLine(lineArray);
                                count2++;
                                totalCount++;
                            } // for

                            sue = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An empty exception message stops the run silently, without a dialog or a
                        // log entry.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        // The shared flag makes the while check return, ending this mobile and all
                        // later ones.
                        myParent.stop = true;
                    }
                    
                    // Steps by maxQDays so that the next window starts one second after this one's
                    // end.
                    pdtIni = pdtIni.AddDays(myDb.wService.maxQDays);
                } // while

                // The summary appears only for mobiles that finished all their windows.
                if (totalCount > 0)
                    logAdd("Ok (" + totalCount.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            } // for mobile
        }

        /// <summary>
        /// Adds one single-row PdfPTable per alert to the caller's document. It uses the same
        /// windows, time-zone rules and stop handling as the alert CSV export. HeaderSizes must
        /// describe 10 columns, or 12 for privileged users.
        /// </summary>
        void runMyAlertHistoryPDF(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref iTextSharp.text.Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            bool fixTimeZone = chkboxTimeZone.Checked;
            dtOps ops = new dtOps();

            if (fixTimeZone)
            {
                // Bounds become UTC only with the checkbox on.
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }
            // solo para comparacion de rangos

            for (int count = 0; count < _mobiles.Length; count++)
            {
                Application.DoEvents();
                if (myParent.stop)
                {
                    return;
                }

                // Each mobile starts from the initial bound over the full range.
                DateTime pdtIni = _utcDtInit;
                DateTime pdtEnd;
                int totalCount = 0;

                logAdd("Móvil ID: " + _mobiles[count].mId + " - Descripción: " + _mobiles[count].mDescription + ". ");

                while (pdtIni < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop)
                    {
                        return;
                    }

                    // The window size comes from maxQDays, the same limit the alert CSV export
                    // uses.
                    pdtEnd = pdtIni.AddDays(myDb.wService.maxQDays - 1).
                        AddSeconds(86399);        // 23 Hr 59 Min 59 seg.
                    if (pdtEnd > _utcDtEnd)
                        pdtEnd = _utcDtEnd;

                    try
                    {
                        logAdd(" .");
                        // Fetches all alerts of the mobile for this window in one call.
                        suAlert[] sue = myDb.wService.GetAlertHistory_v2(_mobiles[count].mId, pdtIni, pdtEnd);
                        logAdd(".");

                        // The fleet lookup below runs only when there are alerts to print.
                        if ((sue != null) && (sue.Length > 0))
                        {
                            int count2 = 0;

                            // find fleet
                            string fleetName = myDb.getFleet_name(_mobiles[count].mIdFleet.ToString());

                            for (int counter = 0; counter < sue.Count(); counter++)
                            {
                                Application.DoEvents();
                                if (myParent.stop)
                                {
                                    return;
                                }

                                // Only real UTC timestamps are shown in local time; the
                                // placeholder date passes through unchanged.
                                string localDateAlertString = fixTimeZone && sue[counter].aAlert_GMT != "0000-00-00 00:00:00" ? ops.getFromStr(sue[counter].aAlert_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : sue[counter].aAlert_GMT;
                                string localDateDeletedString = fixTimeZone && sue[counter].aDeleted_GMT != "0000-00-00 00:00:00" ? ops.getFromStr(sue[counter].aDeleted_GMT, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") : sue[counter].aDeleted_GMT;
                              
                                // A new font and table for each alert make every record its own
                                // full-width, one-row table.
                                var pdfFont = new iTextSharp.text.Font();
                                pdfFont.Size = fontSize;
                                // The cell count below must match the widths in HeaderSizes, so
                                // that each alert fills exactly one row.
                                var table = new iTextSharp.text.pdf.PdfPTable(HeaderSizes);
                                table.WidthPercentage = 100;
                                table.AddCell(new iTextSharp.text.Phrase(sue[counter].regId.ToString(), pdfFont));
                                table.AddCell(new iTextSharp.text.Phrase(sue[counter].mId.ToString(), pdfFont));
                                table.AddCell(new iTextSharp.text.Phrase(_mobiles[count].mDescription.ToString(), pdfFont));
                                // Fleet id and name go in the fourth and fifth cells for
                                // privileged users, matching the alert CSV column order.
                                if (privUser)
                                {
                                    table.AddCell(new iTextSharp.text.Phrase(_mobiles[count].mIdFleet.ToString(), pdfFont));
                                    table.AddCell(new iTextSharp.text.Phrase(fleetName, pdfFont));
                                }
                                table.AddCell(new iTextSharp.text.Phrase(sue[counter].aType.ToString(), pdfFont));
                                table.AddCell(new iTextSharp.text.Phrase(sue[counter].aDescription.ToString(), pdfFont));
                                table.AddCell(new iTextSharp.text.Phrase(localDateAlertString.ToString(), pdfFont));
                                table.AddCell(new iTextSharp.text.Phrase(sue[counter].aDeleted.ToString(), pdfFont));
                                table.AddCell(new iTextSharp.text.Phrase(localDateDeletedString.ToString(), pdfFont));
                                table.AddCell(new iTextSharp.text.Phrase(sue[counter].aUserDeleted.ToString(), pdfFont));
                                table.AddCell(new iTextSharp.text.Phrase(sue[counter].aComments.ToString(), pdfFont));

                                // Added at once, so tables already in the document stay there if a
                                // later window fails.
                                PDFdoc.Add(table);
                                count2++;
                                totalCount++;

                            } // for

                            sue = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An empty exception message suppresses the dialog and log line but still
                        // stops the run.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        myParent.stop = true;
                    }
                    
                    // Advances by maxQDays so that windows stay contiguous and do not overlap.
                    pdtIni = pdtIni.AddDays(myDb.wService.maxQDays);
                } // while

                // Logged only for mobiles that finished every window without a stop.
                if (totalCount > 0)
                    logAdd("Ok (" + totalCount.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            } // for mobile
        }
    }
}
