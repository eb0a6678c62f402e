/*
 * Exports per-mobile history (status changes, quick messages and services) as tab-separated text
 * lines or as PDF table rows, and holds the form's helpers for busy state, progress logging,
 * cancelling and column configuration. Each export method walks the selected mobiles, splits the
 * requested UTC range into windows of at most myDb.wService.maxQDays days, fetches each window
 * from the web service and writes one output row per record. The caller must pass an already open
 * writer or PDF document, and the rows must match the header widths it chose. All loops share
 * myParent.stop, which the Cancel button or any fetch error sets, and each loop checks it after
 * Application.DoEvents. Progress goes through logAdd: a mobile's line is opened, gets dots per
 * window, and is closed with a record count.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using AVL_Plus.sasService;
using System.Web;

using Microsoft.Win32;
using System.Security.Principal;

namespace AVL_Plus
{
    public partial class frmStdDoc01 : Form
    {
        /// <summary>
        /// Appends one single-row PDF table per status-log record of each mobile to PDFdoc.
        /// HeaderSizes gives the column widths and must hold 8 entries when privUser is set and 6
        /// otherwise, matching the cells added below. Returns early, without the mobile's closing
        /// log line, as soon as myParent.stop is set.
        /// </summary>
        private void runMyStatusHistoryPDF(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref iTextSharp.text.Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            // When checked, the incoming range and every printed timestamp are handled as local
            // time; otherwise the range is taken as UTC and record times are printed exactly as
            // received.
            bool useLocalTime = chkboxTimeZone.Checked;
            dtOps myDtOps = new dtOps();

            if (useLocalTime)
            {
                // The service is queried in UTC, so a local range is converted here once, before
                // any window is computed.
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < _mobiles.Length; i++)
            {
                // Keeps the form responsive, so a Cancel click can set myParent.stop before the
                // next mobile starts.
                Application.DoEvents();
                
                if (myParent.stop)
                    return;

                DateTime currDateInit, currDateEnd;
                int rCount = 0;

                // No line break is written here: the window loop appends dots to this pending log
                // line, and the count message below ends it.
                logAdd("Móvil ID: " + _mobiles[i].mId +
                    " - Descripción: " + _mobiles[i].mDescription + ". ");

                currDateInit = _utcDtInit;
                // Splits the range into consecutive windows, so one request never covers more than
                // maxQDays days.
                while (currDateInit < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop)
                        return;

                    // The window ends one second before maxQDays full days have passed. With
                    // maxQDays = 7 and a start at 00:00:00, the end is 6 days plus 86399 s later,
                    // at 23:59:59 of the seventh day.
                    currDateEnd = currDateInit.AddDays(myDb.wService.maxQDays - 1);
                    currDateEnd = currDateEnd.AddSeconds(86399);

                    // The last window is clipped so that nothing after the requested end is
                    // fetched.
                    if (currDateEnd > _utcDtEnd)
                        currDateEnd = _utcDtEnd;

                    try
                    {
                        logAdd(" .");
                        suMobileStatusLog[] mHist = null;

                        // The call's boolean result is not used; rows come only from what mHist
                        // holds after the call.
                        if (myDb.wService.GetMobileStatusLog_v2(ref mHist, _mobiles[i].mId, currDateInit, currDateEnd))
                        {
                        }

                        logAdd(".");

                        // A null or empty array means this window had no records, and only the
                        // dots are logged.
                        if (mHist != null)
                        {
                            if (mHist.Length > 0)
                            {
                                int fRecs = 0;
                                // Looked up once per window, and only when there are records,
                                // because every row of the window uses the same fleet.
                                String fleet_name = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());

                                for (int j = 0; j < mHist.Length; j++)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop)
                                        return;

                                    String regDateTime;
                                    // The all-zero text is a placeholder that cannot be parsed as
                                    // a date, so it is printed unchanged even in local-time mode.
                                    if (useLocalTime && mHist[j].datetime_GMT != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].datetime_GMT, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        regDateTime = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        regDateTime = mHist[j].datetime_GMT;

                                    iTextSharp.text.Font htmlFont = new iTextSharp.text.Font();
                                    htmlFont.Size = fontSize;

                                    // Each record becomes its own table that spans the full page
                                    // width; the cell count must equal HeaderSizes.Length, or the
                                    // row is not complete.
                                    PdfPTable PdfTable = new PdfPTable(HeaderSizes);
                                    PdfTable.WidthPercentage = 100;
                                    PdfTable.AddCell(new Phrase(mHist[j].regId.ToString(), htmlFont));
                                    PdfTable.AddCell(new Phrase(mHist[j].mId.ToString(), htmlFont));
                                    PdfTable.AddCell(new Phrase(_mobiles[i].mDescription.ToString(), htmlFont));
                                    // Fleet id and fleet name columns appear only for privileged
                                    // users, which is why the header width array differs in
                                    // length.
                                    if (privUser)
                                    {
                                        PdfTable.AddCell(new Phrase(_mobiles[i].mIdFleet.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(fleet_name, htmlFont));
                                    }
                                    PdfTable.AddCell(new Phrase(mHist[j].user.ToString(), htmlFont));
                                    PdfTable.AddCell(new Phrase(regDateTime.ToString(), htmlFont));
                                    PdfTable.AddCell(new Phrase(mHist[j].status.ToString(), htmlFont));

                                    PDFdoc.Add(PdfTable);
                                    fRecs++;
                                    rCount++;
                                }

                                mHist = null;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception with an empty message shows no dialog, but the export still
                        // stops.
                        if (ex.Message != "")
                        {
                            MessageBox.Show("Error al obtener el historial.\r\n" + ex.Message);
                            logAdd("Error al obtener el historial.\r\n");
                        }
                        // Setting the shared flag makes the next checkpoint return, so all
                        // remaining windows and mobiles are skipped.
                        myParent.stop = true;
                    }

                    // The next window starts exactly maxQDays after the current start, one second
                    // after the end of the current window.
                    currDateInit = currDateInit.AddDays(myDb.wService.maxQDays);
                }

                // rCount is reset for each mobile, so this reports only this mobile's rows.
                if (rCount > 0)
                    logAdd("Ok (" + rCount.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            }
        }
        /// <summary>
        /// Writes one tab-separated line per quick message of each mobile to _StreamWriter, using
        /// the same windowing, time-zone and stop handling as the PDF exports. Each line carries
        /// the message id, mobile, description, driver id and name, both dates, service id, text
        /// and status.
        /// </summary>
        private void runMyQuickMsgHistoryCSV(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref System.IO.StreamWriter _StreamWriter)
        {
            // The fields are separated by tabs, not commas, despite the method name.
            string line_sep = "\t";

            bool useLocalTime = chkboxTimeZone.Checked;
            dtOps myDtOps = new dtOps();

            if (useLocalTime)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            // Mobiles are processed in array order, and each one's rows end before the next
            // mobile's rows start.
            for (int i = 0; i < _mobiles.Length; i++)
            {
                Application.DoEvents();

                if (myParent.stop)
                    return;

                DateTime currDateInit, currDateEnd;
                int rCount = 0;

                currDateInit = _utcDtInit;
                logAdd("Móvil ID: " + _mobiles[i].mId +
                    " - Descripción: " + _mobiles[i].mDescription + ". ");
               
                while (currDateInit < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop)
                        return;

                    currDateEnd = currDateInit.AddDays(myDb.wService.maxQDays - 1);
                    currDateEnd = currDateEnd.AddSeconds(86399);

                    if (currDateEnd > _utcDtEnd)
                        currDateEnd = _utcDtEnd;

                    try
                    {
                        logAdd(" .");
                        suQuickMessageLog[] mHist = null;
                        // The fleet's driver list is fetched again for every window, before the
                        // message history itself, so a failure here also ends the export through
                        // the catch below.
                        List<suDriver> drivers = new List<suDriver>();
                        drivers.AddRange(myDb.wService.GetDriversList(_mobiles[i].mIdFleet.ToString()));

                        if (myDb.wService.GetQuickMessageLogHistory_v2(ref mHist, _mobiles[i].mId, currDateInit, currDateEnd))
                        {
                        }

                        logAdd(".");

                        if (mHist != null)
                        {
                            if (mHist.Length > 0)
                            {
                                // fRecs is counted but not read; rCount carries the total reported
                                // for the mobile.
                                for (int j = 0, fRecs = 0; j < mHist.Length; j++)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop)
                                        return;

                                    long drv_id_to_find = mHist[j].mDriverId;
                                    string drv_name = "";
                                    // The driver name is resolved from the fleet list by dr_Id; an
                                    // unknown id or a blank name leaves the column empty.
                                    suDriver rec = drivers.Find(fDrv => fDrv.dr_Id == drv_id_to_find);
                                    if (rec != null && !string.IsNullOrEmpty(rec.dr_name))
                                    {
                                        drv_name = rec.dr_name;
                                    }

                                    String regDateInit;
                                    // mDateRec and mDateResp are converted separately, because
                                    // either one can hold the all-zero placeholder while the other
                                    // holds a real time.
                                    if (useLocalTime && mHist[j].mDateRec != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].mDateRec, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        regDateInit = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        regDateInit = mHist[j].mDateRec;

                                    String regDateEnd;
                                    if (useLocalTime && mHist[j].mDateResp != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].mDateResp, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        regDateEnd = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        regDateEnd = mHist[j].mDateResp;

                                    // Ten fields in a fixed order, written without csv_filter, so
                                    // the text fields go out exactly as the service returned them.
                                    _StreamWriter.WriteLine(
                                            mHist[j].Id.ToString() + line_sep +
                                            mHist[j].mId + line_sep +
                                            _mobiles[i].mDescription + line_sep +
                                            mHist[j].mDriverId.ToString() + line_sep +
                                            drv_name + line_sep +
                                            regDateInit + line_sep +
                                            regDateEnd + line_sep +
                                            mHist[j].mServiceId.ToString() + line_sep +
                                            mHist[j].mMessage + line_sep +
                                            mHist[j].mStatus.ToString());

                                    fRecs++;
                                    rCount++;
                                }

                                mHist = null;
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

                    // Windows advance by whole maxQDays steps from the original start, so the
                    // window boundaries do not drift.
                    currDateInit = currDateInit.AddDays(myDb.wService.maxQDays);
                }

                if (rCount > 0)
                    logAdd("Ok (" + rCount.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            }
        }
        /// <summary>
        /// PDF version of the quick-message export: one ten-cell table per message, with the same
        /// columns in the same order as the tab-separated version. HeaderSizes must therefore hold
        /// exactly 10 widths, because no column depends on privUser here.
        /// </summary>
        private void runMyQuickMsgHistoryPDF(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref iTextSharp.text.Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            bool useLocalTime = chkboxTimeZone.Checked;
            dtOps myDtOps = new dtOps();

            if (useLocalTime)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < _mobiles.Length; i++)
            {
                Application.DoEvents();

                if (myParent.stop)
                    return;

                DateTime currDateInit, currDateEnd;
                int rCount = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId +
                    " - Descripción: " + _mobiles[i].mDescription + ". ");
                
                currDateInit = _utcDtInit;
                while (currDateInit < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop)
                        return;

                    currDateEnd = currDateInit.AddDays(myDb.wService.maxQDays - 1);
                    currDateEnd = currDateEnd.AddSeconds(86399);

                    if (currDateEnd > _utcDtEnd)
                        currDateEnd = _utcDtEnd;

                    try
                    {
                        logAdd(" .");
                        suQuickMessageLog[] mHist = null;
                        // The driver list is rebuilt for each window and mobile, and is used only
                        // for the name column.
                        List<suDriver> drivers = new List<suDriver>();
                        drivers.AddRange(myDb.wService.GetDriversList(_mobiles[i].mIdFleet.ToString()));

                        if (myDb.wService.GetQuickMessageLogHistory_v2(ref mHist, _mobiles[i].mId, currDateInit, currDateEnd))
                        {
                        }

                        logAdd(".");

                        if (mHist != null)
                        {
                            if (mHist.Length > 0)
                            {
                                for (int j = 0, fRecs = 0; j < mHist.Length; j++)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop)
                                        return;

                                    long drv_id_to_find = mHist[j].mDriverId;
                                    string drv_name = "";
                                    suDriver rec = drivers.Find(fDrv => fDrv.dr_Id == drv_id_to_find);
                                    if (rec != null && !string.IsNullOrEmpty(rec.dr_name))
                                    {
                                        drv_name = rec.dr_name;
                                    }

                                    String regDateInit;
                                    if (useLocalTime && mHist[j].mDateRec != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].mDateRec, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        regDateInit = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        regDateInit = mHist[j].mDateRec;

                                    String regDateEnd;
                                    if (useLocalTime && mHist[j].mDateResp != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].mDateResp, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        regDateEnd = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        regDateEnd = mHist[j].mDateResp;

                                    iTextSharp.text.Font htmlFont = new iTextSharp.text.Font();
                                    htmlFont.Size = fontSize;

                                    // A fresh table per message keeps each record in its own row;
                                    // all ten cells are always added, so the row is complete
                                    // without calling CompleteRow.
                                    PdfPTable PdfTable = new PdfPTable(HeaderSizes);
                                    PdfTable.WidthPercentage = 100;
                                    PdfTable.AddCell(new Phrase(mHist[j].Id.ToString(), htmlFont));
                                    PdfTable.AddCell(new Phrase(mHist[j].mId.ToString(), htmlFont));
                                    PdfTable.AddCell(new Phrase(_mobiles[i].mDescription.ToString(), htmlFont));
                                    PdfTable.AddCell(new Phrase(mHist[j].mDriverId.ToString(), htmlFont));
                                    PdfTable.AddCell(new Phrase(drv_name, htmlFont));
                                    PdfTable.AddCell(new Phrase(regDateInit, htmlFont));
                                    PdfTable.AddCell(new Phrase(regDateEnd, htmlFont));
                                    PdfTable.AddCell(new Phrase(mHist[j].mServiceId.ToString(), htmlFont));
                                    PdfTable.AddCell(new Phrase(mHist[j].mMessage.ToString(), htmlFont));
                                    PdfTable.AddCell(new Phrase(mHist[j].mStatus.ToString(), htmlFont));

                                    // Rows are added to the document immediately, so the rows of a
                                    // run stopped midway stay in the output.
                                    PDFdoc.Add(PdfTable);
                                    fRecs++;
                                    rCount++;
                                }

                                mHist = null;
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

                    currDateInit = currDateInit.AddDays(myDb.wService.maxQDays);
                }

                if (rCount > 0)
                    logAdd("Ok (" + rCount.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            }
        }
        /// <summary>
        /// Writes tab-separated lines for the services of each mobile. A service with status-log
        /// entries produces one line per entry, with the service columns repeated on each; a
        /// service without entries produces a single line. Text fields pass through
        /// myParent.csv_filter before being written.
        /// </summary>
        private void runMyServiceHistoryCSV(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref System.IO.StreamWriter _StreamWriter)
        {
            string line_sep = "\t";

            bool useLocalTime = chkboxTimeZone.Checked;
            dtOps myDtOps = new dtOps();

            if (useLocalTime)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }

            for (int i = 0; i < _mobiles.Length; i++)
            {
                Application.DoEvents();

                if (myParent.stop)
                    return;

                DateTime currDateInit, currDateEnd;
                int rCount = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId +
                    " - Descripción: " + _mobiles[i].mDescription + ". ");

                currDateInit = _utcDtInit;
                while (currDateInit < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop)
                        return;

                    currDateEnd = currDateInit.AddDays(myDb.wService.maxQDays - 1);
                    currDateEnd = currDateEnd.AddSeconds(86399);

                    if (currDateEnd > _utcDtEnd)
                        currDateEnd = _utcDtEnd;

                    try
                    {
                        logAdd(" .");

                        suServicesLog[] mHist = null;

                        if (myDb.wService.GetServiceHistory_v2(ref mHist, _mobiles[i].mId, currDateInit, currDateEnd))
                        {
                        }

                        logAdd(".");

                        if (mHist != null)
                        {
                            if (mHist.Length > 0)
                            {
                                int fRecs = 0;
                                // The fleet name is only needed for the privileged columns, but it
                                // is fetched once per window that has records.
                                String fleet_name = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());
                    
                                for (int j = 0; j < mHist.Length; j++)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop)
                                        return;

                                    String regDateTime;
                                    // Registration, accept and close times are each converted on
                                    // their own, since any of them may be the all-zero
                                    // placeholder.
                                    if (useLocalTime && mHist[j].reg_datetime != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].reg_datetime, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        regDateTime = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        regDateTime = mHist[j].reg_datetime;

                                    String acceptDateTime;
                                    if (useLocalTime && mHist[j].accept_datetime != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].accept_datetime, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        acceptDateTime = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        acceptDateTime = mHist[j].accept_datetime;

                                    String closeDateTime;
                                    if (useLocalTime && mHist[j].close_datetime != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].close_datetime, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        closeDateTime = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        closeDateTime = mHist[j].close_datetime;

                                    // At least one pass is made, so a service with no status log
                                    // still yields one line. For example, a statusLog of 3 entries
                                    // gives 3 lines, and a null or empty one gives 1.
                                    int numStatLogs = (mHist[j].statusLog != null && mHist[j].statusLog.Length > 0) ? mHist[j].statusLog.Count() : 1;

                                    // The stop flag is checked for each output line, so a service
                                    // with a long status log can also be cancelled.
                                    for (int k = 0; k < numStatLogs; k++){
                                        Application.DoEvents();
                                        if (myParent.stop)
                                            return;
                                        
                                        String csvRecord = "";
                                        // csvRecord is still empty when the compound assignment
                                        // inside the filter call runs, so that argument equals the
                                        // user text, and the outer assignment then replaces
                                        // csvRecord entirely.
                                        csvRecord = mHist[j].Id.ToString() + line_sep +
                                            mHist[j].reassignedId.ToString() + line_sep +
                                            myParent.csv_filter(csvRecord += mHist[j].user) + line_sep +
                                            mHist[j].mId + line_sep +
                                            myParent.csv_filter(_mobiles[i].mDescription) + line_sep;
                                        
                                        // Two more columns for privileged users, as in the PDF
                                        // layout, so the column positions of the later fields
                                        // shift by two.
                                        if (privUser)
                                        {
                                            csvRecord += _mobiles[i].mIdFleet.ToString() + line_sep +
                                                myParent.csv_filter(fleet_name) + line_sep;
                                        }

                                        // Every field up to the driver name ends with a separator,
                                        // so a line without status-log data ends in a tab.
                                        csvRecord += mHist[j].destMobile + line_sep +
                                            mHist[j].destClientId.ToString() + line_sep +
                                            mHist[j].destX_1.ToString() + line_sep +
                                            mHist[j].destY_1.ToString() + line_sep +
                                            myParent.csv_filter(mHist[j].destInfo_1) + line_sep +
                                            mHist[j].destX_2.ToString() + line_sep +
                                            mHist[j].destY_2.ToString() + line_sep +
                                            myParent.csv_filter(mHist[j].destInfo_2) + line_sep +
                                            myParent.csv_filter(mHist[j].contactNit) + line_sep +
                                            myParent.csv_filter(mHist[j].contactName) + line_sep +
                                            myParent.csv_filter(mHist[j].contactPhone) + line_sep +
                                            myParent.csv_filter(mHist[j].contactAddress) + line_sep +
                                            regDateTime + line_sep +
                                            acceptDateTime + line_sep +
                                            closeDateTime + line_sep +
                                            mHist[j].status.ToString() + line_sep +
                                            mHist[j].driver.ToString() + line_sep +
                                            myParent.csv_filter(myDb.getDriver_name(mHist[j].driver)) + line_sep;

                                        // The same test as numStatLogs, so k is only used as an
                                        // index when the array really has entries.
                                        if (mHist[j].statusLog != null && mHist[j].statusLog.Length > 0)
                                        {
                                            String logRegDateTime2;
                                            if (useLocalTime && mHist[j].statusLog[k].datetime_GMT != "0000-00-00 00:00:00")
                                            {
                                                DateTime d = myDtOps.getFromStr(mHist[j].statusLog[k].datetime_GMT, DateTimeKind.Utc);
                                                d = d.ToLocalTime();
                                                logRegDateTime2 = d.ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            else
                                                logRegDateTime2 = mHist[j].statusLog[k].datetime_GMT;

                                            // The five status-log fields close the line and have
                                            // no trailing separator.
                                            csvRecord += mHist[j].statusLog[k].regId.ToString() + line_sep +
                                                logRegDateTime2 + line_sep +
                                                mHist[j].statusLog[k].status.ToString() + line_sep +
                                                myParent.csv_filter(mHist[j].statusLog[k].user) + line_sep +
                                                myParent.csv_filter(mHist[j].statusLog[k].comments);
                                        }
                                        _StreamWriter.WriteLine(csvRecord);
                                        fRecs++;
                                        // rCount counts written lines, not services, so the log
                                        // total grows with the status-log entries.
                                        rCount++;
                                    }
                                }

                                mHist = null;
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

                    // The window advances even after a caught error; the stop check at the top of
                    // the loop then ends the method.
                    currDateInit = currDateInit.AddDays(myDb.wService.maxQDays);
                }

                if (rCount > 0)
                    logAdd("Ok (" + rCount.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            }
        }
        /// <summary>
        /// PDF version of the service export: one table per status-log entry, or one per service
        /// that has none. Without status-log data the row has 23 cells (25 for privUser); with it,
        /// 5 more. HeaderSizes must hold the full width, including the status-log columns.
        /// </summary>
        private void runMyServiceHistoryPDF(ref suMobile[] _mobiles, DateTime _utcDtInit, DateTime _utcDtEnd, ref iTextSharp.text.Document PDFdoc, float[] HeaderSizes, float fontSize)
        {
            bool useLocalTime = chkboxTimeZone.Checked;
            dtOps myDtOps = new dtOps();

            if (useLocalTime)
            {
                _utcDtInit = _utcDtInit.ToUniversalTime();
                _utcDtEnd = _utcDtEnd.ToUniversalTime();
            }
            
            for (int i = 0; i < _mobiles.Length; i++)
            {
                Application.DoEvents();

                if (myParent.stop)
                    return;

                DateTime currDateInit, currDateEnd;
                int rCount = 0;

                logAdd("Móvil ID: " + _mobiles[i].mId +
                    " - Descripción: " + _mobiles[i].mDescription + ". ");

                currDateInit = _utcDtInit;
                while (currDateInit < _utcDtEnd)
                {
                    Application.DoEvents();
                    if (myParent.stop)
                        return;

                    currDateEnd = currDateInit.AddDays(myDb.wService.maxQDays - 1);
                    currDateEnd = currDateEnd.AddSeconds(86399);

                    if (currDateEnd > _utcDtEnd)
                        currDateEnd = _utcDtEnd;

                    try
                    {
                        logAdd(" .");

                        suServicesLog[] mHist = null;

                        if (myDb.wService.GetServiceHistory_v2(ref mHist, _mobiles[i].mId, currDateInit, currDateEnd))
                        {
                        }

                        logAdd(".");

                        if (mHist != null)
                        {
                            if (mHist.Length > 0)
                            {
                                int fRecs = 0;
                                String fleet_name = myDb.getFleet_name(_mobiles[i].mIdFleet.ToString());
                    
                                for (int j = 0; j < mHist.Length; j++)
                                {
                                    Application.DoEvents();
                                    if (myParent.stop)
                                        return;

                                    String regDateTime;
                                    if (useLocalTime && mHist[j].reg_datetime != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].reg_datetime, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        regDateTime = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        regDateTime = mHist[j].reg_datetime;

                                    String acceptDateTime;
                                    if (useLocalTime && mHist[j].accept_datetime != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].accept_datetime, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        acceptDateTime = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        acceptDateTime = mHist[j].accept_datetime;

                                    String closeDateTime;
                                    if (useLocalTime && mHist[j].close_datetime != "0000-00-00 00:00:00")
                                    {
                                        DateTime d = myDtOps.getFromStr(mHist[j].close_datetime, DateTimeKind.Utc);
                                        d = d.ToLocalTime();
                                        closeDateTime = d.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                        closeDateTime = mHist[j].close_datetime;

                                    // Same rule as the tab-separated version: one row per
                                    // status-log entry, and at least one row per service.
                                    int numStatLogs = (mHist[j].statusLog != null && mHist[j].statusLog.Length > 0) ? mHist[j].statusLog.Count() : 1;

                                    for (int k = 0; k < numStatLogs; k++)
                                    {
                                        Application.DoEvents();
                                        if (myParent.stop) 
                                            return;

                                        iTextSharp.text.Font htmlFont = new iTextSharp.text.Font();
                                        htmlFont.Size = fontSize;

                                        // The base cells come first; the status-log cells are
                                        // added only when they exist.
                                        PdfPTable PdfTable = new PdfPTable(HeaderSizes);
                                        PdfTable.WidthPercentage = 100;
                                        PdfTable.AddCell(new Phrase(mHist[j].Id.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].reassignedId.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].user.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].mId.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(_mobiles[i].mDescription.ToString(), htmlFont));
                                        if (privUser)
                                        {
                                            PdfTable.AddCell(new Phrase(_mobiles[i].mIdFleet.ToString(), htmlFont));
                                            PdfTable.AddCell(new Phrase(fleet_name, htmlFont));
                                        }
                                        PdfTable.AddCell(new Phrase(mHist[j].destMobile.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].destClientId.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].destX_1.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].destY_1.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].destInfo_1.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].destX_2.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].destY_2.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].destInfo_2.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].contactNit.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].contactName.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].contactPhone.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].contactAddress.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(regDateTime.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(acceptDateTime.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(closeDateTime.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].status.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(mHist[j].driver.ToString(), htmlFont));
                                        PdfTable.AddCell(new Phrase(myDb.getDriver_name(mHist[j].driver), htmlFont));

                                        // When this branch is skipped, the row is short by the
                                        // five status-log cells.
                                        if (mHist[j].statusLog != null && mHist[j].statusLog.Length > 0)
                                        {
                                            String logRegDateTime2;
                                            if (useLocalTime && mHist[j].statusLog[k].datetime_GMT != "0000-00-00 00:00:00")
                                            {
                                                DateTime d = myDtOps.getFromStr(mHist[j].statusLog[k].datetime_GMT, DateTimeKind.Utc);
                                                d = d.ToLocalTime();
                                                logRegDateTime2 = d.ToString("yyyy-MM-dd HH:mm:ss");
                                            }
                                            else
                                                logRegDateTime2 = mHist[j].statusLog[k].datetime_GMT;

                                            PdfTable.AddCell(new Phrase(mHist[j].statusLog[k].regId.ToString(), htmlFont));
                                            PdfTable.AddCell(new Phrase(logRegDateTime2, htmlFont));
                                            PdfTable.AddCell(new Phrase(mHist[j].statusLog[k].status.ToString(), htmlFont));
                                            PdfTable.AddCell(new Phrase(mHist[j].statusLog[k].user.ToString(), htmlFont));
                                            PdfTable.AddCell(new Phrase(mHist[j].statusLog[k].comments.ToString(), htmlFont));
                                        }
                                        // Fills the missing cells of a short row with default
                                        // cells, so a service without a status log is still
                                        // rendered instead of being dropped as an incomplete row.
                                        PdfTable.CompleteRow();
                                        // The table is added right away; rows written before a
                                        // stop stay in the document.
                                        PDFdoc.Add(PdfTable);
                                        fRecs++;
                                        rCount++;
                                    }
                                }

                                mHist = null;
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

                    currDateInit = currDateInit.AddDays(myDb.wService.maxQDays);
                }

                if (rCount > 0)
                    logAdd("Ok (" + rCount.ToString() + " registros).\r\n");
                else
                    logAdd("Ok (sin registros).\r\n");
            }
        }

        /// <summary>
        /// Switches the form between busy (true) and idle (false). When busy, only Cancel is
        /// offered, and every input plus the parent's menu and toolbar are disabled, so no second
        /// export or setting change can start while an export runs.
        /// </summary>
        private void setWorkingState(bool enabled)
        {
            btnCancel.Visible = enabled;
            btnRunKML.Enabled = !enabled;
            btnRunCSV.Enabled = !enabled;
            btnRunPDF.Enabled = !enabled;
            btnRunAccess.Enabled = !enabled;
            // The file-split options are shown only when idle and only in multi-fleet mode.
            gboxFileSplit.Visible = !enabled && myParent.multiFleetMode;
            dtpFechaInicio.Enabled = !enabled;
            dtpFechaFinal.Enabled = !enabled;
            chkboxTodos.Enabled = !enabled;
            chkboxNoClose.Enabled = !enabled;
            chkboxNoUserCancel.Enabled = !enabled;
            chkboxTimeZone.Enabled = !enabled;
            chklistMovilesOrFleets.Enabled = !enabled;
            // The group list stays disabled when it has no items, even when idle.
            cmbGroup.Enabled = !enabled && cmbGroup.Items.Count > 0;
            myParent.menuStrip.Enabled = !enabled;
            myParent.toolStrip.Enabled = !enabled;
            btnColConfig.Enabled = !enabled;
            chkboxStatSummary.Enabled = !enabled;
            chkboxAllEvents.Enabled = !enabled;
            chklistEvents.Enabled = !enabled;
            chkboxSumCont.Enabled = !enabled;

            // Forces a repaint now, because the export that follows runs on the UI thread and
            // would otherwise delay the visual change.
            this.Refresh();
        }

        // Write to Log
        private void logAdd(String txt)
        {
            // consoleStr collects finished lines for txtLog, and processStr carries the unfinished
            // line, which starts from what txtLogTemp already holds.
            string consoleStr = "";
            string processStr = txtLogTemp.Text;
            // Text without line breaks only extends the pending line. For example, " ." after
            // "Móvil ID: 5. " gives "Móvil ID: 5.  ." and nothing moves to txtLog yet.
            for (int i = 0; i < txt.Length; i++)
            {
                string c = txt.Substring(i, 1);
                // A CR or LF ends the pending line, and the line is copied to txtLog with a CRLF.
                if (c == "\r" || c == "\n")
                {
                    consoleStr += processStr + "\r\n";
                    processStr = "";
                    // A directly following second CR or LF is consumed too, so "\r\n" counts as
                    // one break. Two LFs in a row also collapse into a single break.
                    if (i + 1 < txt.Length)
                    {
                        c = txt.Substring(i + 1, 1);
                        if (c == "\r" || c == "\n")
                        {
                            i++;
                        }
                    }
                }
                else
                {
                    processStr += c;
                }
            }

            // txtLog is only touched when at least one line was completed, and it is then scrolled
            // to the end so the newest line stays visible.
            if (!string.IsNullOrEmpty(consoleStr))
            {
                txtLog.Text += consoleStr;
                txtLog.SelectionStart = txtLog.Text.Length;
                txtLog.ScrollToCaret();
                txtLog.Refresh();
            }

            // Whatever follows the last break stays in txtLogTemp as the pending line, for the
            // next call to extend.
            txtLogTemp.Text = processStr;
            txtLogTemp.Refresh();

            // Each log call also pumps the message queue, which is where a Cancel click gets
            // handled during an export.
            Application.DoEvents();
        }
        /// <summary>
        /// Clears both the finished log and the pending line, so the next logAdd starts from empty.
        /// </summary>
        private void logClear()
        {
            txtLog.Text = "";
            txtLogTemp.Text = "";
        }
        /// <summary>
        /// Sets the stop flags: the export loops here return at their next check, and myDb.stop is
        /// set for code in myDb.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            myParent.stop = true;
            myDb.stop = true;
        }
        private void btnColConfig_Click(object sender, EventArgs e)
        {
            // Only form type 1 has a column dialog; type 2 and any other value do nothing.
            switch (frmType)
            {
                case 1:
                    // Show ColumnsConfig
                    frmColsConfig colCfgForm = new frmColsConfig();
                    colCfgForm.dgColsConfigIt.Rows.Clear();
                    // The first 19 entries of itCols fill the first grid and the remaining ones
                    // fill the second grid, so itCols needs at least 19 entries.
                    for (int i = 0; i < 19; i++)
                    {
                        string[] colCfg = myParent.myCfg.getColCfg(myParent.myCfg.cat_ItHistory, myParent.myCfg.itCols[i]);
                        // Row layout: column name, colCfg[1] (compared with "Y" when saved) and
                        // colCfg[0] (written back as the third value).
                        colCfgForm.dgColsConfigIt.Rows.Add(new object[] { myParent.myCfg.itCols[i], colCfg[1], colCfg[0] });
                    }

                    colCfgForm.dgColsConfigPoints.Rows.Clear();
                    for (int i = 19; i < myParent.myCfg.itCols.Length; i++)
                    {
                        string[] colCfg = myParent.myCfg.getColCfg(myParent.myCfg.cat_ItHistory, myParent.myCfg.itCols[i]);
                        colCfgForm.dgColsConfigPoints.Rows.Add(new object[] { myParent.myCfg.itCols[i], colCfg[1], colCfg[0] });
                    }

                    // Settings are saved only when the dialog closes with OK; on any other result
                    // the configuration is left unchanged.
                    if (colCfgForm.ShowDialog(this) == DialogResult.OK)
                    {
                        for (int i = 0; i < colCfgForm.dgColsConfigIt.RowCount; i++)
                        {
                            // Reads the grid back by cell index: cell 0 is the name, cell 2 the
                            // value stored with it, and cell 1 becomes true only when it equals
                            // "Y". String.Format turns a null cell into an empty string.
                            myParent.myCfg.setColCfg(myParent.myCfg.cat_ItHistory, String.Format("{0}", colCfgForm.dgColsConfigIt.Rows[i].Cells[0].Value), String.Format("{0}", colCfgForm.dgColsConfigIt.Rows[i].Cells[2].Value), String.Format("{0}", colCfgForm.dgColsConfigIt.Rows[i].Cells[1].Value) == "Y");
                        }
                        for (int i = 0; i < colCfgForm.dgColsConfigPoints.RowCount; i++)
                        {
                            myParent.myCfg.setColCfg(myParent.myCfg.cat_ItHistory, String.Format("{0}", colCfgForm.dgColsConfigPoints.Rows[i].Cells[0].Value), String.Format("{0}", colCfgForm.dgColsConfigPoints.Rows[i].Cells[2].Value), String.Format("{0}", colCfgForm.dgColsConfigPoints.Rows[i].Cells[1].Value) == "Y");
                        }
                    }
                    // The dialog is disposed whether or not the changes were saved.
                    colCfgForm.Dispose();
                    break;

                // Form type 2 has no column settings to edit.
                case 2:
                    // Do Nothing
                    break;
            }
        }
    }
}
