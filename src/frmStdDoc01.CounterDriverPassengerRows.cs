/*
 * Builds the counter, driver and passenger history reports for a list of mobiles, either as
 * tab-separated text lines or as iTextSharp table rows in a PDF. Each method walks the mobiles in
 * order and splits the requested period into windows no longer than `myDb.wService.maxQDays` days.
 * It fetches each window from the web service and writes one row per returned record. The methods
 * share state with the form: they read its checkboxes and `privUser`, poll and set `myParent.stop`
 * between steps, and report progress through `logAdd`. The counter methods can add up values per
 * counter instead of listing them. The passenger CSV method can also store per-door totals through
 * `myDb` and write them to a second file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace AVL_Plus
{
    public partial class frmStdDoc01 : Form
    {
        /// <summary>
        /// Writes counter history for every mobile to `_StreamWriter`, looping over mobiles, then
        /// date windows, then the counters checked in `chklistEvents`, with one service call per
        /// counter and window. When `chkboxSumCont` is checked, no detail lines are written. Values
        /// are added up per counter id across all windows, and one total line per counter is
        /// written after the mobile's last window. The writer is only written to, never opened or
        /// closed here, so the caller owns its lifetime and header.
        /// </summary>
        private void runMyCounterHistoryCSV(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref StreamWriter _StreamWriter)
        {
            // Every field is joined with a tab, so each line has as many tab-separated columns as
            // fields listed below.
            string _FS = "\t";

            // Read once at the start, so changing the checkbox during a run does not affect this
            // run.
            bool hourReportUsingTimeZone = chkboxTimeZone.Checked;

            dtOps dtop = new dtOps();

            // With the time-zone option on, the incoming bounds are converted with
            // `ToUniversalTime`: a value of Kind Local or Unspecified is shifted by the machine's
            // offset, and one already of Kind Utc is left unchanged. With the option off, the
            // bounds are passed to the service exactly as given.
            if (hourReportUsingTimeZone)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            // `Application.DoEvents` pumps the message loop so the form stays responsive.
            // `myParent.stop` is checked right after each pump. A return here, or at any of the
            // later stop checks, leaves the whole method and skips every remaining mobile.
            for (int i = 0; i < _mobiles.Length; i++)
            {
                Application.DoEvents();
                if (myParent.stop) { return; }
                DateTime dtReqIni = _utcDtInit;
                DateTime dtReqEnd;
                // Counts records returned for this mobile in both modes, including records that
                // were only summed. The final log line therefore reports records read, not lines
                // written.
                int totRecords = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId + " - Descripción: " + _mobiles[i].mDescription + ". ");

                // se obtiene el nombre de la flota del móvil
                string mobilefleet = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());

                // Se inicializa un diccionario del listado a sumarizar en el CSV
                Dictionary<int, long> data_summarize = new Dictionary<int, long>();
                // Both maps are keyed by counter id and filled only the first time an id is met.
                // They keep the unit and description of the checked counter whose request first
                // returned that id, for the total lines written after the window loop.
                Dictionary<int, string> hashUnits = new Dictionary<int, string>();
                Dictionary<int, string> hashDescrip = new Dictionary<int, string>();

                // Each pass handles one window starting at `dtReqIni`. The loop ends once a window
                // start reaches or passes `_utcDtEnd`, so equal bounds produce no request and no
                // records.
                while (dtReqIni < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop) { return; }

                    // The window end is the start plus `maxQDays - 1` days plus 86399 seconds. For
                    // example, with `maxQDays` = 3 and a start at 00:00:00 on day 0, the end is
                    // 23:59:59 on day 2. The next start (see the advance below) is 00:00:00 on day
                    // 3, so consecutive windows do not overlap.
                    DateTime dtAux = dtReqIni.AddDays(myDb.wService.maxQDays - 1);
                    dtReqEnd = dtAux.AddSeconds(86399);
                    // The last window is cut to the requested end. With the example above and an
                    // end at 12:00 on day 4, the second window runs from day 3 00:00:00 to day 4
                    // 12:00.
                    if (dtReqEnd > _utcDtEnd) dtReqEnd = _utcDtEnd;
                    try
                    {

                        // One request per checked counter per window; each item in `CheckedItems`
                        // is cast to `counter`, whose id, unit and description label the results.
                        foreach (counter item in chklistEvents.CheckedItems)
                        {
                            Application.DoEvents();
                            if (myParent.stop) { return; }

                            // Errors from a single counter request are handled here so the other
                            // counters in the same window can still be fetched.
                            try
                            {
                                logAdd(" .");
                                // The counter id is sent as text. A null or empty result writes
                                // nothing and adds nothing to `totRecords`.
                                suCounterLog[] logs_resp = myDb.wService.GetCounterHistory_v2(_mobiles[i].mId, item.id.ToString(), dtReqIni, dtReqEnd);
                                logAdd(".");
                                if (logs_resp != null)
                                {
                                    if (logs_resp.Length > 0)
                                    {
                                        int count = 0;
                                        for (int index = 0; index < logs_resp.Length; index++)
                                        {
                                            Application.DoEvents();
                                            if (myParent.stop) { return; }

                                            // The checkbox is read on every record, not once per
                                            // run like the time-zone flag.
                                            if (chkboxSumCont.Checked)
                                            {
                                                // A repeated counter id adds its value to the
                                                // running total. For example, values 10, 20 and 7
                                                // for counter 5 across any windows give 37 on its
                                                // total line.
                                                if (data_summarize.ContainsKey(logs_resp[index].counterId))
                                                {
                                                    long value = 0;
                                                    if (data_summarize.TryGetValue(logs_resp[index].counterId, out value))
                                                    {
                                                        data_summarize[logs_resp[index].counterId] = value + logs_resp[index].value;
                                                    }
                                                }
                                                else
                                                {
                                                    // The three maps are always added to together, so an
                                                    // id present in one is present in all. The `Add`
                                                    // calls therefore cannot meet a duplicate key here.
                                                    hashUnits.Add(logs_resp[index].counterId, item.unit);
                                                    hashDescrip.Add(logs_resp[index].counterId, item.description);
                                                    data_summarize.Add(logs_resp[index].counterId, logs_resp[index].value);
                                                }
                                            }
                                            else
                                            {

                                                string gps_UTC = logs_resp[index].gps_UTC;
                                                string system_UTC = logs_resp[index].system_UTC;

                                                // Record timestamps arrive as text. With the
                                                // time-zone option on, each is parsed as UTC by
                                                // `dtop.getFromStr`, converted to the machine's
                                                // local time and formatted back as `yyyy-MM-dd
                                                // HH:mm:ss`. `dtAux` is reused as scratch here,
                                                // which does not disturb the window because
                                                // `dtReqEnd` was already computed from it.
                                                if (hourReportUsingTimeZone)
                                                {
                                                    // A timestamp equal to the literal all-zero date
                                                    // string is passed through unchanged, without
                                                    // parsing.
                                                    if (logs_resp[index].gps_UTC != "0000-00-00 00:00:00")
                                                    {
                                                        dtAux = dtop.getFromStr(logs_resp[index].gps_UTC, DateTimeKind.Utc);
                                                        dtAux = dtAux.ToLocalTime();
                                                        gps_UTC = dtAux.ToString("yyyy-MM-dd HH:mm:ss");
                                                    }

                                                    if (logs_resp[index].system_UTC != "0000-00-00 00:00:00")
                                                    {
                                                        dtAux = dtop.getFromStr(logs_resp[index].system_UTC, DateTimeKind.Utc);
                                                        dtAux = dtAux.ToLocalTime();
                                                        system_UTC = dtAux.ToString("yyyy-MM-dd HH:mm:ss");
                                                    }
                                                }

                                                // The record's description and unit are replaced
                                                // with those of the checked counter before writing,
                                                // so the output shows the form's labels, not what
                                                // the service returned.
                                                logs_resp[index].description = item.description;
                                                logs_resp[index].unit = item.unit;

                                                // Column order is: record id, mobile id, mobile
                                                // description, then, for privileged users, fleet id
                                                // and fleet name, then counter id, description,
                                                // value, unit, GPS time and system time. That gives
                                                // 9 or 11 fields. Text fields go through
                                                // `myParent.csv_filter`, while ids, the value and
                                                // the timestamps are written as they are.
                                                string csv_row = "";
                                                csv_row = logs_resp[index].regId.ToString()
                                                + _FS + logs_resp[index].mId + _FS
                                                + myParent.csv_filter(_mobiles[i].mDescription) + _FS;
                                                // `privUser` adds the two fleet columns. Any header
                                                // written by the caller must use the same flag to
                                                // keep the columns aligned.
                                                if (privUser)
                                                {
                                                    csv_row += _mobiles[i].mIdFleet.ToString() + _FS
                                                    + myParent.csv_filter(mobilefleet) + _FS;
                                                }
                                                csv_row += logs_resp[index].counterId.ToString() + _FS
                                                                + myParent.csv_filter(logs_resp[index].description) + _FS
                                                                + logs_resp[index].value.ToString() + _FS
                                                                + myParent.csv_filter(logs_resp[index].unit) + _FS
                                                                + gps_UTC + _FS
                                                                + system_UTC;
                                                _StreamWriter.WriteLine(csv_row);

                                            }
                                            // `count` is kept per response, while `totRecords` is
                                            // kept per mobile and used in the final log line.
                                            count++;
                                            totRecords++;

                                        }

                                        logs_resp = null;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure whose message is empty sets the stop flag and breaks
                                // out of the counter loop without a dialog. Any other failure
                                // shows its message and moves on to the next counter.
                                if (ex.Message == "")
                                {
                                    myParent.stop = true;
                                    break;
                                }
                                MessageBox.Show(ex.Message);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // A failure outside the per-counter handler always sets the stop flag, and
                        // shows a dialog and a log line only when it has a message. The window
                        // start still advances, and the stop check at the top of the next pass
                        // returns from the method.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        myParent.stop = true;
                    }
                    // The next window starts exactly `maxQDays` days after this one began, one
                    // second after the previous end in the unclamped case.
                    dtReqIni = dtReqIni.AddDays(myDb.wService.maxQDays);
                }
                // Total lines are written only after every window of this mobile is done. They are
                // skipped if a stop returned earlier, because that return leaves the method before
                // reaching here.
                if (chkboxSumCont.Checked)
                {
                    foreach (KeyValuePair<int, long> entry in data_summarize)
                    {
                        string csv_row = "";
                        // Total lines have no record id and no timestamps: mobile id, description,
                        // optional fleet columns, counter id, description, summed value and unit,
                        // giving 6 or 8 fields.
                        csv_row = _mobiles[i].mId + _FS
                            + myParent.csv_filter(_mobiles[i].mDescription) + _FS;
                        if (privUser)
                        {
                            csv_row += _mobiles[i].mIdFleet.ToString() + _FS
                            + myParent.csv_filter(mobilefleet) + _FS;
                        }
                        csv_row += entry.Key.ToString() + _FS;
                        string valor = "";
                        // `valor` is the description stored for this counter id when it was first
                        // met. The lookup cannot miss, because both maps were filled together.
                        hashDescrip.TryGetValue(entry.Key, out valor);
                        csv_row += myParent.csv_filter(valor) + _FS
                                        + entry.Value.ToString() + _FS;
                        valor = "";
                        hashUnits.TryGetValue(entry.Key, out valor);
                        csv_row += myParent.csv_filter(valor);
                        _StreamWriter.WriteLine(csv_row);
                    }
                }
                // One summary log line per mobile completes the line started with the mobile's id
                // and description.
                if (totRecords > 0)
                {
                    logAdd("Ok (" + totRecords.ToString() + " registros).\r\n");
                }
                else
                    logAdd("Ok (sin registros).\r\n");
            }
        }
        /// <summary>
        /// Same flow as the counter CSV method, but each record is added to `PDFdoc` as its own
        /// one-row `PdfPTable` whose column widths come from `HeaderSizes`. Rows built from the
        /// same widths therefore line up on the page. `fontSize` sets the size of every cell's
        /// font. Text is not passed through `csv_filter` here.
        /// </summary>
        private void runMyCounterHistoryPDF(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            bool hourReportUsingTimeZone = chkboxTimeZone.Checked;
            dtOps dtop = new dtOps();

            if (hourReportUsingTimeZone)
            {
                // Same conversion of the bounds as in the CSV version, applied only when the
                // time-zone option is on.
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < _mobiles.Length; i++)
            {
                Application.DoEvents();
                if (myParent.stop) { return; }
                DateTime dtReqIni = _utcDtInit;
                DateTime dtReqEnd;

                // se obtiene el nombre de la flota del móvil
                string mobilefleet = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());

                // Counts records read for this mobile, whether they were drawn as rows or only
                // summed.
                int totRecords = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId + " - Descripción: " + _mobiles[i].mDescription + ". ");

                // Se inicializa un diccionario del listado a sumarizar en el PDF
                Dictionary<int, long> data_summarize = new Dictionary<int, long>();
                Dictionary<int, string> hashUnits = new Dictionary<int, string>();
                Dictionary<int, string> hashDescrip = new Dictionary<int, string>();

                // Windows are split exactly as in the CSV version: each covers `maxQDays` days
                // minus one second, clamped to `_utcDtEnd`.
                while (dtReqIni < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop) { return; }

                    DateTime dtAux = dtReqIni.AddDays(myDb.wService.maxQDays - 1);
                    dtReqEnd = dtAux.AddSeconds(86399);
                    if (dtReqEnd > _utcDtEnd) dtReqEnd = _utcDtEnd;
                    try
                    {
                        foreach (counter item in chklistEvents.CheckedItems)
                        {
                            Application.DoEvents();
                            if (myParent.stop) { return; }

                            try
                            {
                                logAdd(" .");
                                // One service call per checked counter per window. Null or empty
                                // results add no table rows.
                                suCounterLog[] logs_resp = myDb.wService.GetCounterHistory_v2(_mobiles[i].mId, item.id.ToString(), dtReqIni, dtReqEnd);
                                logAdd(".");
                                if (logs_resp != null)
                                {
                                    if (logs_resp.Length > 0)
                                    {
                                        int count = 0;
                                        for (int index = 0; index < logs_resp.Length; index++)
                                        {
                                            Application.DoEvents();
                                            if (myParent.stop) { return; }

                                            // In summing mode no table is added per record. Values
                                            // accumulate per counter id, and the first checked
                                            // counter that returned an id supplies its label and
                                            // unit.
                                            if (chkboxSumCont.Checked)
                                            {
                                                if (data_summarize.ContainsKey(logs_resp[index].counterId))
                                                {
                                                    long value = 0;
                                                    if (data_summarize.TryGetValue(logs_resp[index].counterId, out value))
                                                    {
                                                        data_summarize[logs_resp[index].counterId] = value + logs_resp[index].value;
                                                    }
                                                }
                                                else
                                                {
                                                    hashUnits.Add(logs_resp[index].counterId, item.unit);
                                                    hashDescrip.Add(logs_resp[index].counterId, item.description);
                                                    data_summarize.Add(logs_resp[index].counterId, logs_resp[index].value);
                                                }
                                            }
                                            else
                                            {

                                                string gps_UTC = logs_resp[index].gps_UTC;
                                                string system_UTC = logs_resp[index].system_UTC;

                                                // Converts the stored UTC text to local time only
                                                // when the option is on. The all-zero date string is
                                                // kept unchanged.
                                                if (hourReportUsingTimeZone)
                                                {
                                                    if (logs_resp[index].gps_UTC != "0000-00-00 00:00:00")
                                                    {
                                                        dtAux = dtop.getFromStr(logs_resp[index].gps_UTC, DateTimeKind.Utc);
                                                        dtAux = dtAux.ToLocalTime();
                                                        gps_UTC = dtAux.ToString("yyyy-MM-dd HH:mm:ss");
                                                    }

                                                    if (logs_resp[index].system_UTC != "0000-00-00 00:00:00")
                                                    {
                                                        dtAux = dtop.getFromStr(logs_resp[index].system_UTC, DateTimeKind.Utc);
                                                        dtAux = dtAux.ToLocalTime();
                                                        system_UTC = dtAux.ToString("yyyy-MM-dd HH:mm:ss");
                                                    }
                                                }

                                                logs_resp[index].description = item.description;
                                                logs_resp[index].unit = item.unit;

                                                // A new font is built for every record, at the size
                                                // given by `fontSize`.
                                                Font fuenteitextsharp = new Font();
                                                fuenteitextsharp.Size = fontSize;

                                                // The table gets as many columns as `HeaderSizes`
                                                // has entries and is stretched to the full page
                                                // width. Each record fills 9 cells, or 11 when
                                                // `privUser` adds the fleet columns, so
                                                // `HeaderSizes` must match that count to complete
                                                // the row.
                                                PdfPTable table = new PdfPTable(HeaderSizes);
                                                table.WidthPercentage = 100;

                                                table.AddCell(new Phrase(logs_resp[index].regId.ToString(), fuenteitextsharp));
                                                table.AddCell(new Phrase(logs_resp[index].mId.ToString(),fuenteitextsharp));
                                                table.AddCell(new Phrase(_mobiles[i].mDescription.ToString(),fuenteitextsharp));
                                                if (privUser)
                                                {
                                                    table.AddCell(new Phrase(_mobiles[i].mIdFleet.ToString(), fuenteitextsharp));
                                                    table.AddCell(new Phrase(mobilefleet, fuenteitextsharp));

                                                }
                                                table.AddCell(new Phrase(logs_resp[index].counterId.ToString(), fuenteitextsharp));
                                                // `ToString` is called on the description and unit,
                                                // so these must be non-null. They were just copied
                                                // from the checked counter item.
                                                table.AddCell(new Phrase(logs_resp[index].description.ToString(),fuenteitextsharp));
                                                table.AddCell(new Phrase(logs_resp[index].value.ToString(), fuenteitextsharp));
                                                table.AddCell(new Phrase(logs_resp[index].unit.ToString(), fuenteitextsharp));
                                                table.AddCell(new Phrase(gps_UTC.ToString(), fuenteitextsharp));
                                                table.AddCell(new Phrase(system_UTC.ToString(), fuenteitextsharp));
                                                // Each one-row table is added to the document
                                                // straight away, so rows appear in request order:
                                                // mobile, then window, then counter, then record.
                                                PDFdoc.Add(table);

                                            }
                                            count++;
                                            totRecords++;

                                        }

                                        logs_resp = null;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An empty message stops the run without a dialog. Other messages
                                // are shown, and the next counter is tried.
                                if (ex.Message == "")
                                {
                                    myParent.stop = true;
                                    break;
                                }
                                MessageBox.Show(ex.Message);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any failure here sets the stop flag. The next pass of the window loop
                        // returns before any total rows for this mobile are drawn.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        myParent.stop = true;
                    }
                    dtReqIni = dtReqIni.AddDays(myDb.wService.maxQDays);
                }
                if (chkboxSumCont.Checked)
                {
                    // One font at `fontSize` is shared by all total rows of this mobile.
                    Font fuentesitext = new Font();
                    fuentesitext.Size = fontSize;
                    foreach (KeyValuePair<int, long> entry in data_summarize)
                    {

                        // Total rows carry 6 cells, or 8 when `privUser` adds the fleet columns:
                        // mobile id, description, optional fleet id and name, counter id,
                        // description, summed value and unit.
                        PdfPTable table = new PdfPTable(HeaderSizes);
                        table.WidthPercentage = 100;
                        table.AddCell(new Phrase(_mobiles[i].mId, fuentesitext));
                        table.AddCell(new Phrase(_mobiles[i].mDescription.ToString(), fuentesitext));
                        if (privUser)
                        {
                            table.AddCell(new Phrase(_mobiles[i].mIdFleet.ToString(), fuentesitext));
                            table.AddCell(new Phrase(mobilefleet, fuentesitext));
                        }
                        table.AddCell(new Phrase(entry.Key.ToString(), fuentesitext));
                        string valor = "";
                        hashDescrip.TryGetValue(entry.Key, out valor);
                        table.AddCell(new Phrase(valor, fuentesitext));
                        table.AddCell(new Phrase(entry.Value.ToString(), fuentesitext));
                        valor = "";
                        hashUnits.TryGetValue(entry.Key, out valor);
                        table.AddCell(new Phrase(valor, fuentesitext));

                        PDFdoc.Add(table);

                    }
                }
                // Logs how many records were read for the mobile, or that there were none.
                if (totRecords > 0)
                {
                    logAdd("Ok (" + totRecords.ToString() + " registros).\r\n");
                }
                else
                    logAdd("Ok (sin registros).\r\n");
            }
        }
        /// <summary>
        /// Writes driver history for each mobile to `_StreamWriter`, with one request per date
        /// window and mobile and one tab-separated line per returned record. It has no counter
        /// selection and no summing mode. The output depends only on the array the service fills
        /// in.
        /// </summary>
        private void runMyDriverHistoryCSV(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref StreamWriter _StreamWriter)
        {
            string _FS = "\t";

            // Read once. It decides both the conversion of the bounds and the conversion of each
            // record's time.
            bool hourReportUsingTimeZone = chkboxTimeZone.Checked;

            dtOps dtop = new dtOps();

            if (hourReportUsingTimeZone)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            // The mobile loop pumps messages and checks `myParent.stop` before each mobile, each
            // window and each record.
            for (int i = 0; i < _mobiles.Length; i++)
            {
                Application.DoEvents();
                if (myParent.stop) { return; }

                DateTime dtReqIni = _utcDtInit;
                DateTime dtReqEnd;

                int totRecords = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId + " - Descripción: " + _mobiles[i].mDescription + ". ");

                while (dtReqIni < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop) { return; }

                    // The window end is the start plus `maxQDays - 1` days plus 86399 seconds,
                    // clamped to `_utcDtEnd`. With `maxQDays` = 1 it is the last second of the
                    // start day.
                    dtReqEnd = dtReqIni.AddDays(myDb.wService.maxQDays - 1);
                    dtReqEnd = dtReqEnd.AddSeconds(86399);
                    if (dtReqEnd > _utcDtEnd) dtReqEnd = _utcDtEnd;
                    try
                    {

                        logAdd(" .");
                        suDriverLog[] logs_resp = null;
                        // `logs_resp` is passed by reference and filled by the call. The call's
                        // boolean result leads to an empty block, so what happens next depends
                        // only on whether `logs_resp` is non-null and non-empty.
                        if (myDb.wService.GetDriverHistory_v2(ref logs_resp, _mobiles[i].mId, dtReqIni, dtReqEnd))
                        {
                        }
                        logAdd(".");
                        if (logs_resp != null)
                        {
                            // The fleet name is looked up only for windows that returned records,
                            // and again for each such window.
                            if (logs_resp.Length > 0)
                            {
                                // se obtiene el nombre de la flota del móvil
                                string mobilefleet = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());

                                int count = 0;
                                for (int index = 0; index < logs_resp.Length; index++)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop) { return; }

                                    // The record time is passed through as text unless the
                                    // time-zone option is on.
                                    string drl_UTCdatetime = logs_resp[index].drl_UTCdatetime;
                                    if (hourReportUsingTimeZone)
                                    {
                                        if (logs_resp[index].drl_UTCdatetime != "0000-00-00 00:00:00")
                                        {
                                            // `dtReqEnd` is reused as scratch for the record time.
                                            // This does not affect the request, which was already
                                            // made, and the next window recomputes `dtReqEnd` from
                                            // `dtReqIni`.
                                            dtReqEnd = dtop.getFromStr(logs_resp[index].drl_UTCdatetime, DateTimeKind.Utc);
                                            dtReqEnd = dtReqEnd.ToLocalTime();
                                            drl_UTCdatetime = dtReqEnd.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                    }

                                    string csv_row = "";
                                    // Column order is: record id, mobile id, mobile description,
                                    // optional fleet id and name for privileged users, driver id,
                                    // name, assignment field, user field and record time. That
                                    // gives 8 or 10 fields, with text fields passed through
                                    // `csv_filter`.
                                    csv_row = logs_resp[index].regId.ToString() + _FS + logs_resp[index].mId + _FS
                                        + myParent.csv_filter(_mobiles[i].mDescription) + _FS;
                                    if (privUser)
                                    {
                                        csv_row += _mobiles[i].mIdFleet.ToString() + _FS
                                        + myParent.csv_filter(mobilefleet) + _FS;
                                    }
                                    csv_row += logs_resp[index].dr_Id.ToString() + _FS
                                                    + myParent.csv_filter(logs_resp[index].drl_name) + _FS
                                                    + myParent.csv_filter(logs_resp[index].drl_assign) + _FS
                                                    + myParent.csv_filter(logs_resp[index].drl_user) + _FS
                                                    + drl_UTCdatetime;
                                    _StreamWriter.WriteLine(csv_row);
                                    count++;
                                    totRecords++;

                                }
                                logs_resp = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in fetching or writing a window shows a dialog when there is
                        // a message and sets the stop flag. The method returns at the next window
                        // check, and the mobile's final log line is not written.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        myParent.stop = true;
                    }
                    // Advances by a full `maxQDays` days from this window's start, matching the
                    // window length computed above.
                    dtReqIni = dtReqIni.AddDays(myDb.wService.maxQDays);
                }
                if (totRecords > 0)
                {
                    logAdd("Ok (" + totRecords.ToString() + " registros).\r\n");
                }
                else
                    logAdd("Ok (sin registros).\r\n");
            }
        }
        /// <summary>
        /// Draws driver history into `PDFdoc`, with one single-row `PdfPTable` per record, using
        /// the same windowing, stop checks and time conversion as the driver CSV method. Cells use
        /// a font at `fontSize`, and column widths come from `HeaderSizes`.
        /// </summary>
        private void runMyDriverHistoryPDF(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            bool hourReportUsingTimeZone = chkboxTimeZone.Checked;
            dtOps dtop = new dtOps();

            if (hourReportUsingTimeZone)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < _mobiles.Length; i++)
            {
                Application.DoEvents();
                if (myParent.stop) { return; }

                DateTime dtReqIni = _utcDtInit;
                DateTime dtReqEnd;

                int totRecords = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId + " - Descripción: " + _mobiles[i].mDescription + ". ");

                while (dtReqIni < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop) { return; }

                    dtReqEnd = dtReqIni.AddDays(myDb.wService.maxQDays - 1);
                    dtReqEnd = dtReqEnd.AddSeconds(86399);
                    if (dtReqEnd > _utcDtEnd) dtReqEnd = _utcDtEnd;
                    try
                    {

                        logAdd(" .");
                        suDriverLog[] logs_resp = null;
                        // Only the filled `logs_resp` matters. A null or empty array adds no rows
                        // to the document for this window.
                        if (myDb.wService.GetDriverHistory_v2(ref logs_resp, _mobiles[i].mId, dtReqIni, dtReqEnd))
                        {
                        }
                        logAdd(".");
                        if (logs_resp != null)
                        {
                            if (logs_resp.Length > 0)
                            {
                                // se obtiene el nombre de la flota del móvil
                                string mobilefleet = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());

                                int count = 0;
                                for (int index = 0; index < logs_resp.Length; index++)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop) { return; }

                                    string drl_UTCdatetime = logs_resp[index].drl_UTCdatetime;
                                    if (hourReportUsingTimeZone)
                                    {
                                        if (logs_resp[index].drl_UTCdatetime != "0000-00-00 00:00:00")
                                        {
                                            // Reuses `dtReqEnd` to hold the converted record time.
                                            // The next window recalculates it.
                                            dtReqEnd = dtop.getFromStr(logs_resp[index].drl_UTCdatetime, DateTimeKind.Utc);
                                            dtReqEnd = dtReqEnd.ToLocalTime();
                                            drl_UTCdatetime = dtReqEnd.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                    }
                                    Font fuenteitextsharp = new Font();
                                    fuenteitextsharp.Size = fontSize;
                                    // Each record makes 8 cells, or 10 with the fleet cells, and
                                    // `HeaderSizes` must have that many entries for the row to be
                                    // complete.
                                    PdfPTable table = new PdfPTable(HeaderSizes);
                                    table.WidthPercentage = 100;

                                    table.AddCell(new Phrase(logs_resp[index].regId.ToString(), fuenteitextsharp));
                                    table.AddCell(new Phrase(logs_resp[index].mId.ToString(), fuenteitextsharp));
                                    table.AddCell(new Phrase(_mobiles[i].mDescription.ToString(), fuenteitextsharp));
                                    if (privUser)
                                    {
                                        table.AddCell(new Phrase(_mobiles[i].mIdFleet.ToString(), fuenteitextsharp));
                                        table.AddCell(new Phrase(mobilefleet, fuenteitextsharp));

                                    }
                                    table.AddCell(new Phrase(logs_resp[index].dr_Id.ToString(), fuenteitextsharp));
                                    // `ToString` is called on the name, assignment and user
                                    // fields, so each must be non-null in the returned record.
                                    table.AddCell(new Phrase(logs_resp[index].drl_name.ToString(), fuenteitextsharp));
                                    table.AddCell(new Phrase(logs_resp[index].drl_assign.ToString(), fuenteitextsharp));
                                    table.AddCell(new Phrase(logs_resp[index].drl_user.ToString(), fuenteitextsharp));
                                    table.AddCell(new Phrase(drl_UTCdatetime.ToString(), fuenteitextsharp));
                                    // The table goes into the document immediately, so rows follow
                                    // mobile, then window, then record order.
                                    PDFdoc.Add(table);

                                    count++;
                                    totRecords++;
                                }
                                logs_resp = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure with a message is shown and logged. Any failure sets the stop
                        // flag, and the method returns at the next window check.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        myParent.stop = true;
                    }
                    dtReqIni = dtReqIni.AddDays(myDb.wService.maxQDays);
                }
                if (totRecords > 0)
                {
                    logAdd("Ok (" + totRecords.ToString() + " registros).\r\n");
                }
                else
                    logAdd("Ok (sin registros).\r\n");
            }
        }
        /// <summary>
        /// Writes passenger history for each mobile to `_StreamWriter`, with one tab-separated line
        /// per record. When `chkboxStatSummary` is checked and `myParent.multiFleetMode` is off, it
        /// also collects per-door totals through `myDb`. In that case it writes them after all
        /// mobiles to a second file named from `File_name`. Both that condition and multi-fleet
        /// mode decide the output: multi-fleet mode adds the fleet columns and disables the totals.
        /// </summary>
        private void runMyPassengerHistoryCSV(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref StreamWriter _StreamWriter, string File_name)
        {
            string _FS = "\t";
            
            bool hourReportUsingTimeZone = chkboxTimeZone.Checked;
            // Read once. Combined with `!myParent.multiFleetMode`, it gates every totals step
            // below, so the same condition is tested at each point.
            bool statSummary = chkboxStatSummary.Checked;

            dtOps dtop = new dtOps();

            // y se inicia el archivo de los totales
            if (!myParent.multiFleetMode && statSummary)
            {
                // A failure in this first init is fatal. It shows a dialog, logs the cancel, calls
                // `setWorkingState(false)` and returns before any mobile is processed.
                try
                {
                    myDb.passengerStatInitData();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error al iniciar archivo de totales.\r\n\r\n" + ex.Message);
                    logAdd("Error al iniciar la estadística.\r\n");
                    logAdd("Listo (Cancelado por error).\r\n");
                    setWorkingState(false);
                    return;
                }
            }

            // `clearData` runs once here and again for each mobile below, always with the same
            // table name.
            myDb.clearData("passenger_log");
            // se inicia la tabla en la bodega
            if (!myParent.multiFleetMode && statSummary)
            {
                try
                {
                    // A failure in this second init call does not end the method. An empty message
                    // sets the stop flag, which the first mobile-loop check turns into a return.
                    // Any other message is only shown.
                    myDb.passengerStatInitData();
                }
                catch (Exception ex)
                {
                    if (ex.Message == "")
                    {
                        myParent.stop = true;
                    }
                    else
                        MessageBox.Show(ex.Message);
                }
            }

            if (hourReportUsingTimeZone)
            {
                // Converts the bounds when the time-zone option is on. The converted values are
                // also what `syncPassengerHistory` receives below.
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < _mobiles.Length; i++)
            {
                Application.DoEvents();
                if (myParent.stop) { return; }

                DateTime dtReqIni = _utcDtInit;
                DateTime dtReqEnd;

                int totRecords = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId + " - Descripción: " + _mobiles[i].mDescription + ". ");
                // Runs before each mobile's sync and windows, with the same table name as before
                // the loop.
                myDb.clearData("passenger_log");
                // se inicia el ciclo para registrar los datos
                if (!myParent.multiFleetMode && statSummary)
                {
                    try
                    {
                        // Called once per mobile with the whole requested range, not per window,
                        // and only when totals are enabled. A failure with an empty message sets
                        // the stop flag, which ends the method at the next window check.
                        myDb.syncPassengerHistory(_mobiles[i].mId, _utcDtInit, _utcDtEnd);
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message == "")
                        {
                            myParent.stop = true;
                        }
                        else
                            MessageBox.Show(ex.Message);
                    }
                }

                while (dtReqIni < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop) { return; }

                    dtReqEnd = dtReqIni.AddDays(myDb.wService.maxQDays - 1);
                    dtReqEnd = dtReqEnd.AddSeconds(86399);
                    if (dtReqEnd > _utcDtEnd) dtReqEnd = _utcDtEnd;
                    try
                    {

                        logAdd(" .");
                        suPassengerLog[] logs_resp = null;
                        // A new totals map is made for every window. Each window therefore
                        // registers its own per-door rows and its own Total row below, instead of
                        // one set per mobile.
                        Dictionary<string, Dictionary<string, int>> totales = new Dictionary<string, Dictionary<string, int>>();
                        // Like the driver call, this fills `logs_resp` by reference, and its
                        // boolean result only leads to an empty block.
                        if (myDb.wService.GetPassengerHistory_v2(ref logs_resp, _mobiles[i].mId, dtReqIni, dtReqEnd))
                        {   
                        }
                        logAdd(".");
                        if (logs_resp != null)
                        {
                            if (logs_resp.Length > 0)
                            {
                                // se obtiene el nombre de la flota del móvil
                                string mobilefleet = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());

                                // se itinera por los registros obtenidos.
                                for (int index = 0; index < logs_resp.Length; index++)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop) { return; }

                                    string gps_UTC = logs_resp[index].gps_UTC;
                                    string system_UTC = logs_resp[index].system_UTC;

                                    // With the option on, non-zero GPS and system times are parsed
                                    // as UTC and rewritten in local time. `dtReqEnd` is borrowed
                                    // as scratch because the request for this window has already
                                    // been sent.
                                    if (hourReportUsingTimeZone)
                                    {
                                        if (logs_resp[index].gps_UTC != "0000-00-00 00:00:00")
                                        {
                                            dtReqEnd = dtop.getFromStr(logs_resp[index].gps_UTC, DateTimeKind.Utc);
                                            dtReqEnd = dtReqEnd.ToLocalTime();
                                            gps_UTC = dtReqEnd.ToString("yyyy-MM-dd HH:mm:ss");
                                        }

                                        if (logs_resp[index].system_UTC != "0000-00-00 00:00:00")
                                        {
                                            dtReqEnd = dtop.getFromStr(logs_resp[index].system_UTC, DateTimeKind.Utc);
                                            dtReqEnd = dtReqEnd.ToLocalTime();
                                            system_UTC = dtReqEnd.ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                    }

                                    string csv_row = "";
                                    csv_row = logs_resp[index].regId.ToString() + _FS + logs_resp[index].mId + _FS
                                        + myParent.csv_filter(_mobiles[i].mDescription) + _FS;
                                    // Fleet columns depend on `myParent.multiFleetMode` here, not
                                    // on `privUser` as in the counter and driver reports.
                                    if (myParent.multiFleetMode)
                                    {
                                        csv_row += _mobiles[i].mIdFleet.ToString() + _FS
                                        + myParent.csv_filter(mobilefleet) + _FS;
                                    }
                                    // After the mobile columns come station, the total flag, door
                                    // id, entries, exits, blocks, GPS time and system time. Only
                                    // the station text goes through `csv_filter`.
                                    csv_row += myParent.csv_filter(logs_resp[index].p_station) + _FS
                                                    + logs_resp[index].p_total + _FS
                                                    + logs_resp[index].p_doorId.ToString() + _FS
                                                    + logs_resp[index].p_ingresos.ToString() + _FS
                                                    + logs_resp[index].p_salidas.ToString() + _FS
                                                    + logs_resp[index].p_bloqueos.ToString() + _FS
                                                    + gps_UTC + _FS
                                                    + system_UTC;
                                    _StreamWriter.WriteLine(csv_row);
                                    // Counts every written line, including rows that do not feed
                                    // the totals.
                                    totRecords++;
                                    if (!myParent.multiFleetMode && statSummary)
                                    {
                                        // Only rows whose total flag is exactly "Y" are added to
                                        // the door totals. All rows are still written to the main
                                        // file above.
                                        if (logs_resp[index].p_total == "Y")
                                        {
                                            // The door id, as text, is the key. A record whose id
                                            // text is empty is written to the file but not
                                            // totalled.
                                            if (!string.IsNullOrEmpty(logs_resp[index].p_doorId.ToString()))
                                            {
                                                // Se genera el detalle a guardar en la db fuera del ciclo de las filas
                                                if (totales.ContainsKey(logs_resp[index].p_doorId.ToString()))
                                                {
                                                    // Repeated doors accumulate. For example, door "1"
                                                    // with rows of (3 entries, 1 exit, 0 blocks) and (2,
                                                    // 2, 1) ends at (5, 3, 1).
                                                    totales[logs_resp[index].p_doorId.ToString()]["ingresos"] += logs_resp[index].p_ingresos;
                                                    totales[logs_resp[index].p_doorId.ToString()]["salidas"] += logs_resp[index].p_salidas;
                                                    totales[logs_resp[index].p_doorId.ToString()]["bloqueos"] += logs_resp[index].p_bloqueos;
                                                }
                                                else
                                                {
                                                    // The first row for a door creates its three named
                                                    // counters from that row's values.
                                                    Dictionary<string, int> myDetail = new Dictionary<string, int>();
                                                    myDetail.Add("ingresos", logs_resp[index].p_ingresos);
                                                    myDetail.Add("salidas", logs_resp[index].p_salidas);
                                                    myDetail.Add("bloqueos", logs_resp[index].p_bloqueos);
                                                    totales.Add(logs_resp[index].p_doorId.ToString(), myDetail);
                                                }
                                            }
                                        }
                                    }
                                }
                                // After a window's records are read, each door's totals are
                                // registered with the mobile's id and trimmed description. The
                                // door sums are then added into one extra row keyed "Total". For
                                // example, door "1" at (5, 3, 1) and door "2" at (4, 0, 0)
                                // register a Total of (9, 3, 1).
                                if (!myParent.multiFleetMode && statSummary)
                                {
                                    int ingSum = 0;
                                    int salSum = 0;
                                    int bloSum = 0;
                                    foreach (var pair in totales)
                                    {
                                        int ingresos, salidas, bloqueos;
                                        ingresos = pair.Value["ingresos"];
                                        salidas = pair.Value["salidas"];
                                        bloqueos = pair.Value["bloqueos"];
                                        // Se registran los totales de la puerta en la base de datos.
                                        if (!myDb.passengerStatReg(_mobiles[i].mId, _mobiles[i].mDescription.TrimEnd(), pair.Key, ingresos, salidas, bloqueos))
                                        {
                                            // A failed registration ends the whole method after
                                            // resetting the working state. No totals file is
                                            // written and later mobiles are skipped.
                                            MessageBox.Show("Error al registrar los totales.\r\nConsulte a su proveedor de servicio AVL.");
                                            logAdd("Error al registrar la estadística.\r\n");
                                            logAdd("Listo (Cancelado por error).\r\n");
                                            setWorkingState(false);
                                            return;
                                        }
                                        ingSum += ingresos;
                                        salSum += salidas;
                                        bloSum += bloqueos;
                                    }
                                    // The Total row is registered even when no door qualified, and
                                    // then carries zeros.
                                    if (!myDb.passengerStatReg(_mobiles[i].mId, _mobiles[i].mDescription.TrimEnd(), "Total", ingSum, salSum, bloSum))
                                    {
                                        MessageBox.Show("Error al registrar los totales.\r\nConsulte a su proveedor de servicio AVL.");
                                        logAdd("Error al registrar la estadística.\r\n");
                                        logAdd("Listo (Cancelado por error).\r\n");
                                        setWorkingState(false);
                                        return;
                                    }
                                }
                                logs_resp = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure with a message is shown and logged. Any failure sets the stop
                        // flag, so the method returns at the next window check without reaching
                        // the totals file.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        myParent.stop = true;
                    }
                    dtReqIni = dtReqIni.AddDays(myDb.wService.maxQDays);
                }
                
                // Logs the number of passenger lines written for this mobile.
                if (totRecords > 0)
                {
                    logAdd("Ok (" + totRecords.ToString() + " registros).\r\n");
                }
                else
                    logAdd("Ok (sin registros).\r\n");
            }

            if (!myParent.multiFleetMode && statSummary)
            {
                /* termino el input a DB */
                /* iniciar la generacion del archivo de totales y CSV */
                string _totales_filename = File_name.Insert(File_name.Length - 4, "(totales)");
                // The totals file name is `File_name` with "(totales)" inserted before its last
                // four characters, so "report.csv" becomes "report(totales).csv". `File_name` must
                // have at least four characters for the insert to work. An existing file is
                // deleted first because `OpenOrCreate` would otherwise keep any old bytes beyond
                // the new content's length.
                if (File.Exists(_totales_filename))
                {
                    try
                    {
                        File.Delete(_totales_filename);
                    }
                    catch (Exception ex)
                    {
                        // A failed delete cancels the totals step: the dialog and log lines are
                        // shown, the working state is reset, and the method returns without
                        // creating the file.
                        MessageBox.Show("Error al sobrescribir el archivo de totales.\r\n" + ex.Message);
                        logAdd("Error al sobrescribir el archivo de totales.\r\n");
                        logAdd("Listo (Cancelado por error).\r\n");
                        setWorkingState(false);
                        return;
                    }

                }
                // The deletion above ensures this opens a new, empty file. The stream is
                // write-only.
                FileStream _FileStream = new FileStream(_totales_filename, FileMode.OpenOrCreate, FileAccess.Write);
                // `Encoding.Unicode` writes UTF-16 little-endian text with a byte-order mark,
                // unlike whatever encoding the caller chose for `_StreamWriter`.
                StreamWriter _totalStreamWriter = new StreamWriter(_FileStream, Encoding.Unicode);

                // Buscando en base de datos los totales a registrados.
                // y se genera el CSV a descargar.
                _totalStreamWriter.WriteLine("mId" + _FS
                                + "mDescription" + _FS
                                + "p_doorId" + _FS
                                + "p_ingresos" + _FS
                                + "p_salidas" + _FS
                                + "p_bloqueos");
                // Every row returned by `passengerStatGet` is written as one line, with each field
                // followed by a tab. Lines therefore end with a trailing separator after the last
                // field, which the header line does not have.
                string[][] summarize = myDb.passengerStatGet();
                for (int index = 0; index < summarize.Length; index++)
                {
                    string auxCSV = "";
                    for (int index2 = 0; index2 < summarize[index].Length; index2++)
                    {
                        auxCSV += string.Format("{0}{1}", summarize[index][index2], _FS);
                    }
                    _totalStreamWriter.WriteLine(auxCSV);
                }

                // Closing the writer flushes buffered text to the stream before the stream is
                // disposed.
                _totalStreamWriter.Close();
                _FileStream.Dispose();
                // Called only after the totals file is written and closed, as the last step of the
                // totals path.
                myDb.itStatDelete();
            }

        }
    }

}
