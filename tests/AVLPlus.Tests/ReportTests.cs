/*
 * Runs the history reports of frmStdDoc01 by report type against StandInService and checks the
 * CSV, PDF and KML files they write, plus the split, cancel, time-zone and empty cases. Each test
 * logs in through Login, which makes the work folder kept in dir unless the test set it first.
 * Open calls frmMain's private showNewForm with the type number, takes the newest MDI child,
 * checks the listed mobiles or fleets by id and sets the From..To days. Run registers the save
 * path and the answers, invokes the named handler and drops leftover answers, returning the path
 * that Rows, App.Pdf or XDocument then read. Options and checks set on a window stay in place
 * between runs within one test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AVL_Plus;
using Xunit;

namespace AVLPlus.Tests
{
    /// <summary>
    /// The history reports of frmStdDoc01: opened from the real frmMain as its menu does, run with the window's own
    /// buttons against the stand-in service (days 2026-11-02..04 UTC), the save dialog answered with a file name.
    /// </summary>
    [Collection("service")]
    public class ReportTests
    {
        /// <summary>
        /// Reaches both private and public handlers and fields of the windows.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// From is midnight of the first day and To the last second of the third, so a default run
        /// covers three whole days; tests that need other hours set the pickers after Open.
        /// </summary>
        static readonly DateTime From = new DateTime(2026, 11, 2), To = new DateTime(2026, 11, 4, 23, 59, 59);
        readonly StandInService service;
        /// <summary>
        /// xunit makes a new instance for each test, so dir starts null unless the test sets it
        /// before logging in.
        /// </summary>
        string dir;

        public ReportTests(StandInService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Logs in from a new work folder (unless the test made one); fleet: -1 no fleet window (profile U),
        /// 0 "&lt; todas las flotas &gt;", else that fleet.
        /// </summary>
        frmMain Login(string user, string pass, int fleet = -1)
        {
            dir = dir ?? StandInService.NewWorkDir();
            // A negative fleet registers no answer for the fleet window. Otherwise the fleet with
            // that FleetId is chosen; fleet 0 matches none and falls back to the first item, the
            // all-fleets entry.
            return App.Login(service, user, pass, fleet < 0 ? (Action<frmFleetSelect>)null : f =>
                f.cmbFleet.SelectedItem = f.cmbFleet.Items.OfType<suFleet>().FirstOrDefault(x => x.FleetId == fleet) ?? f.cmbFleet.Items[0]);
        }

        /// <summary>Opens a report window as the menu does, checks the given mobiles (mId) or fleets (FleetId), sets the days.</summary>
        frmStdDoc01 Open(frmMain main, int type, params string[] ids)
        {
            frmStdDoc01 form = null;
            Ui.Run(() =>
            {
                // showNewForm takes the report type number, as the menu does; the window it opens
                // is taken as the last MDI child.
                main.GetType().GetMethod("showNewForm", Any).Invoke(main, new object[] { type });
                form = (frmStdDoc01)main.MdiChildren.Last();
                var list = Get<CheckedListBox>(form, "chklistMovilesOrFleets");
                for (int i = 0; i < list.Items.Count; i++)
                {
                    object item = list.Items[i];
                    // Items are compared by mId when they are suMobile and otherwise by FleetId as
                    // text, so multi-fleet tests pass "11" and "12"; every item not named is
                    // unchecked, so passing no ids leaves nothing checked.
                    list.SetItemChecked(i, ids.Contains(item is suMobile ? ((suMobile)item).mId : ((suFleet)item).FleetId.ToString()));
                }
                // The days are set after the list and stay until a test changes them.
                Get<DateTimePicker>(form, "dtpFechaInicio").Value = From;
                Get<DateTimePicker>(form, "dtpFechaFinal").Value = To;
            });
            return form;
        }

        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        static void Set(Form form, string box, bool value)
        {
            Ui.Run(() => Get<CheckBox>(form, box).Checked = value);
        }

        /// <summary>Checks only the named items of the window's event/counter/CAN list.</summary>
        static void CheckOnly(Form form, params string[] names)
        {
            Ui.Run(() =>
            {
                // Items are matched by their ToString text, and every other item is unchecked.
                var list = Get<CheckedListBox>(form, "chklistEvents");
                for (int i = 0; i < list.Items.Count; i++)
                    list.SetItemChecked(i, names.Contains(list.Items[i].ToString()));
            });
        }

        /// <summary>
        /// Clicks a run button of the window (handler name), saves as the given file and answers what follows:
        /// by default the closing "¿Desea abrir el archivo generado?" with No. Answers not used are dropped.
        /// </summary>
        string Run(Form form, string handler, string file, Action answers = null)
        {
            string path = Path.Combine(dir, file);
            Ui.WhenSaveFile(path);
            (answers ?? (() => Ui.WhenMessage(DialogResult.No)))();
            // Handlers are invoked by name with the (null, EventArgs.Empty) arguments of an event
            // handler.
            Ui.Run(() => form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty }));
            // Drops the answers the run did not consume, such as the open-file question when the
            // run did not ask it.
            Ui.Forget();
            return path;
        }

        static string Log(Form form)
        {
            string log = null;
            Ui.Run(() => log = Get<TextBox>(form, "txtLog").Text);
            return log;
        }

        /// <summary>The data lines of a CSV file (the header skipped), each split at its tabs.</summary>
        static string[][] Rows(string path)
        {
            // The first line is the header, so a file that holds only its header gives an empty
            // array.
            return File.ReadAllLines(path).Skip(1).Select(l => l.Split('\t')).ToArray();
        }

        static void OpenFileWindow()
        {
            // Cancel closes the frmOpenFile window that type 1 runs and the passenger summary run
            // show; those tests pass this instead of the default No.
            Ui.When<frmOpenFile>(f => f.DialogResult = DialogResult.Cancel);
        }

        static void KmlAnswers()
        {
            // Yes, then No, in the order in which the KML run asks its two questions.
            Ui.WhenMessage(DialogResult.Yes);
            Ui.WhenMessage(DialogResult.No);
        }

        // Job 7
        [Fact]
        public void Itinerary_history_of_one_fleet_writes_the_configured_columns_the_kept_itineraries_and_their_summary()
        {
            // gerente picks fleet 11 and checks its mobiles M101 and M102.
            var form = Open(Login("gerente", "gerente123", 11), 1, "M101", "M102");
            Ui.When<frmColsConfig>(f =>
            {
                // Two cells of the column grid are changed before OK; the header checks below show
                // the result: the fifth column is titled Despacho and the comments column is gone.
                f.dgColsConfigIt.Rows[4].Cells[2].Value = "Despacho";
                f.dgColsConfigIt.Rows[14].Cells[1].Value = "N";
                f.DialogResult = DialogResult.OK;
            });
            Ui.Run(() => Get<Button>(form, "btnColConfig").PerformClick());
            // The three options stay checked for the run below; with the summary option the run
            // also writes the (resumen) file read at the end.
            Set(form, "chkboxNoClose", true);
            Set(form, "chkboxNoUserCancel", true);
            Set(form, "chkboxStatSummary", true);

            // Type 1 runs show frmOpenFile after writing, and OpenFileWindow answers it.
            string path = Run(form, "btnRunCSV_Click", "it.csv", OpenFileWindow);
            string[] header = File.ReadLines(path).First().Split('\t');
            Assert.Equal(new[] { "mId", "mDescription", "ItId", "It_name", "Despacho", "driver_Id", "driver_name" }, header.Take(7));
            Assert.DoesNotContain("comments", header);
            var rows = Rows(path);
            // Column 4 is the renamed Despacho column; its values repeat over the 24 rows, with
            // six distinct.
            Assert.Equal(new[] { "6001", "6002", "6003", "6004", "6006", "6008" }, rows.Select(r => r[4]).Distinct());
            Assert.Equal(24, rows.Length);
            Assert.Equal(new[] { "M101", "Bus 101 - Ruta Norte", "301", "Norte - ida", "6001", "501", "Carlos Pérez" }, rows[0].Take(7));
            Assert.Equal(new[] { "1", "Calle 100", "R", "3" }, rows[1].Skip(20).Take(4));

            // The summary file takes the main file's name with (resumen) before the extension, and
            // holds three rows.
            var summary = Rows(path.Replace("it.csv", "it(resumen).csv"));
            Assert.Equal("M101\tBus 101 - Ruta Norte\t501\tCarlos Pérez\t301\tNorte - ida\t2\t2", string.Join("\t", summary[0].Take(8)));
            Assert.Equal(3, summary.Length);
        }

        [Fact]
        public void Itinerary_history_writes_every_column_until_the_columns_are_configured_though_its_options_were_saved()
        {
            // dir is set before Login so that the settings saved below and the window both use
            // this folder.
            dir = StandInService.NewWorkDir();
            var saved = new cfg();
            // Saving the type 1 options alone does not configure any columns, so the header still
            // has all 33 columns, ending in p_bloqueos.
            saved.setLocalTimeZone(saved.cat_ItHistory, false);
            saved.setExNoClose(saved.cat_ItHistory, false);

            var form = Open(Login("despacho", "desp123"), 1, "M201");
            string[] header = File.ReadLines(Run(form, "btnRunCSV_Click", "it.csv", OpenFileWindow)).First().Split('\t');
            Assert.Equal(33, header.Length);
            Assert.Equal("p_bloqueos", header[32]);
        }

        // Job 8
        [Fact]
        public void Event_history_writes_CSV_PDF_and_KML_for_all_or_the_checked_events()
        {
            // Report type 2 for two mobiles of the despacho fleet.
            var form = Open(Login("despacho", "desp123"), 2, "M201", "M202");

            // The first run uses the event list as the window opened it and gives 48 records.
            var all = Rows(Run(form, "btnRunCSV_Click", "ev.csv"));
            Assert.Equal(48, all.Length);
            Assert.Equal(new[] { "1049", "M201", "Bus 201 - Oriente", "11", "Encendido", "Carrera 7 # 72-41, Bogotá", "2026-11-02 06:06:04", "2026-11-02 06:06:00" }, all[0].Take(8));
            // Pdf joins the cells with bars, so a row's cells appear between bars in the text.
            Assert.Contains("|1096|M202|Bus 202 - Oriente|3|Apagado|", App.Pdf(Run(form, "runPDF_Click", "ev.pdf")));
            // XDocument.Load throws unless the KML is well-formed XML, and its root must be in the
            // KML 2.2 namespace.
            var doc = XDocument.Load(Run(form, "runKML_Click", "ev.kml", KmlAnswers));
            Assert.Equal("http://www.opengis.net/kml/2.2", doc.Root.Name.NamespaceName);
            string kml = doc.ToString();
            // Splitting at each Placemark tag gives one piece more than there are tags, so this
            // counts 48 placemarks, one per record of the CSV.
            Assert.Equal(48, kml.Split(new[] { "<Placemark>" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("<coordinates>-74.089, 4.659, 2550</coordinates>", kml);

            // With only two types checked, nine rows hold just three pairs of mobile and type, and
            // the log reports that one type is not compatible.
            CheckOnly(form, "Exceso de velocidad", "Apertura de puerta");
            var some = Rows(Run(form, "btnRunCSV_Click", "ev2.csv"));
            Assert.Equal(new[] { "M201 13", "M201 20", "M202 4" }, some.Select(r => r[1] + " " + r[3]).Distinct().OrderBy(x => x));
            Assert.Equal(9, some.Length);
            Assert.Contains("No compatible con el tipo de evento \"Apertura de puerta\"", Log(form));
        }

        [Fact]
        public void Multi_fleet_event_history_skips_a_fleet_whose_mobiles_can_not_be_read()
        {
            // Fleet 0 at login chooses the all-fleets entry; both fleets are checked and written
            // into one file.
            var form = Open(Login("gerente", "gerente123", 0), 2, "11", "12");
            Ui.Run(() => Get<RadioButton>(form, "rbNoSplit").Checked = true);
            // The password of the window's service connection; changing it makes the service
            // refuse the login.
            var service = Get<dbPlus>(form, "myDb").wService;
            var log = Get<TextBox>(form, "txtLog");
            int step = 0;
            // the service refuses the login while the mobiles of the second fleet are asked for, then takes it again
            EventHandler refuse = (s, e) =>
            {
                // The first log text naming M103 changes the password and the next log change
                // restores it, so only the request made between those two log writes is refused.
                if (step == 0 && log.Text.Contains("M103")) { step = 1; service.pass = "otra"; }
                else if (step == 1) { step = 2; service.pass = "gerente123"; }
            };
            // The handler is attached, and later removed, on the windows' thread, where the log
            // changes.
            Ui.Run(() => log.TextChanged += refuse);

            // "¿Desea seguir intentando?" Cancel, the closing question No
            string evPath = Run(form, "btnRunCSV_Click", "ev.csv", () =>
            {
                // Cancel answers the retry question and No answers the closing one.
                Ui.WhenMessage(DialogResult.Cancel);
                Ui.WhenMessage(DialogResult.No);
            });
            Ui.Run(() => log.TextChanged -= refuse);
            string text = Log(form);
            var rows = Rows(evPath);
            Assert.NotEmpty(rows);
            // No record id repeats, every row belongs to fleet 11 in column 3, and the second
            // fleet's name never appears in the log followed by a parenthesis.
            Assert.Equal(rows.Length, rows.Select(r => r[0]).Distinct().Count());
            Assert.All(rows, r => Assert.Equal("11", r[3]));
            Assert.DoesNotContain("Buses intermunicipales (", text);
        }

        // Job 9
        [Fact]
        public void Alert_history_writes_CSV_and_PDF()
        {
            var form = Open(Login("despacho", "desp123"), 3, "M201", "M202");
            // Type 3: the first row is compared field by field, and a row of the second mobile is
            // looked for in the PDF.
            var rows = Rows(Run(form, "btnRunCSV_Click", "al.csv"));
            Assert.Equal(12, rows.Length);
            Assert.Equal("2013\tM201\tBus 201 - Oriente\tV\tExceso de velocidad\t2026-11-02 07:16:00\tY\t2026-11-02 07:28:00\tsupervisor\tRevisado con el conductor", string.Join("\t", rows[0]));
            Assert.Contains("|2024|M202|Bus 202 - Oriente|P|Botón de pánico|2026-11-04 08:29:00|N|", App.Pdf(Run(form, "runPDF_Click", "al.pdf")));
        }

        // Job 10
        [Fact]
        public void Driver_history_writes_CSV_and_PDF()
        {
            var form = Open(Login("despacho", "desp123"), 5, "M201", "M202");
            // Type 5: row 4 is compared whole, and a row of M202 is looked for in the PDF.
            var rows = Rows(Run(form, "btnRunCSV_Click", "dr.csv"));
            Assert.Equal(20, rows.Length);
            Assert.Equal("3025\tM201\tBus 201 - Oriente\t512\tDiego Torres\tY\toperador\t2026-11-03 13:05:00", string.Join("\t", rows[4]));
            Assert.Contains("|3040|M202|Bus 202 - Oriente|512|Diego Torres|N|sistema|2026-11-04 13:00:00", App.Pdf(Run(form, "runPDF_Click", "dr.pdf")));
        }

        // Job 11
        [Fact]
        public void Counter_history_writes_the_checked_counters_and_their_sums_as_CSV_and_PDF()
        {
            var form = Open(Login("despacho", "desp123"), 6, "M201", "M202");
            // With every counter as the window opened, there are 48 rows; narrowing to one counter
            // below leaves six.
            Assert.Equal(48, Rows(Run(form, "btnRunCSV_Click", "co.csv")).Length);

            CheckOnly(form, "Distancia total recorrida");
            var rows = Rows(Run(form, "btnRunCSV_Click", "co1.csv"));
            Assert.Equal(new[] { "4049", "4057", "4065", "4073", "4081", "4089" }, rows.Select(r => r[0]));
            Assert.Equal("4049\tM201\tBus 201 - Oriente\t0\tDistancia total recorrida\t172747\tKm\t2026-11-02 23:50:00\t2026-11-02 23:50:06", string.Join("\t", rows[0]));
            Assert.Contains("|4089|M202|Bus 202 - Oriente|0|Distancia total recorrida|183228|Km|", App.Pdf(Run(form, "runPDF_Click", "co1.pdf")));

            // With the sum option the file holds one line per mobile and counter under its own
            // header, instead of the records.
            Set(form, "chkboxSumCont", true);
            string sums = Run(form, "btnRunCSV_Click", "co2.csv");
            Assert.Equal("mId\tmDescription\tcounterId\tcounterDescription\tValue\tUnit", File.ReadLines(sums).First());
            Assert.Equal(new[] { "M201\tBus 201 - Oriente\t0\tDistancia total recorrida\t518796\tKm", "M202\tBus 202 - Oriente\t0\tDistancia total recorrida\t549129\tKm" },
                Rows(sums).Select(r => string.Join("\t", r)));
        }

        // Job 12
        [Fact]
        public void Passenger_history_writes_CSV_PDF_and_the_totals_file()
        {
            var form = Open(Login("despacho", "desp123"), 8, "M201", "M202");
            // The summary option also writes pa(totales).csv, the main name with (totales) before
            // the extension.
            Set(form, "chkboxStatSummary", true);
            string path = Run(form, "btnRunCSV_Click", "pa.csv", OpenFileWindow);
            var rows = Rows(path);
            Assert.Equal(48, rows.Length);
            Assert.Equal("5049\tM201\tBus 201 - Oriente\tEstación Calle 100\tN\t1\t15\t12\t0\t2026-11-02 06:17:00\t2026-11-02 06:17:05", string.Join("\t", rows[0]));
            // Each mobile has one line per value of the third field and a Total line that adds
            // them: for M201, 147+139=286, 102+116=218 and 9+9=18. The trailing tab leaves an
            // empty last field.
            Assert.Equal(new[] { "M201\tBus 201 - Oriente\t1\t147\t102\t9\t", "M201\tBus 201 - Oriente\t2\t139\t116\t9\t", "M201\tBus 201 - Oriente\tTotal\t286\t218\t18\t",
                "M202\tBus 202 - Oriente\t1\t140\t120\t9\t", "M202\tBus 202 - Oriente\t2\t149\t82\t9\t", "M202\tBus 202 - Oriente\tTotal\t289\t202\t18\t" },
                Rows(path.Replace("pa.csv", "pa(totales).csv")).Select(r => string.Join("\t", r)));

            // The option is turned off again before the PDF run, which is answered with the
            // default No.
            Set(form, "chkboxStatSummary", false);
            Assert.Contains("|5049|M201|Bus 201 - Oriente|Estación Calle 100|N|1|15|12|0|", App.Pdf(Run(form, "runPDF_Click", "pa.pdf")));
        }

        // Job 13
        [Fact]
        public void CAN_reader_history_writes_CSV_PDF_and_KML_for_all_or_the_checked_variables()
        {
            // Type 9 for two mobiles gives 30 records, and the KML below has one placemark for
            // each.
            var form = Open(Login("despacho", "desp123"), 9, "M201", "M202");
            var all = Rows(Run(form, "btnRunCSV_Click", "can.csv"));
            Assert.Equal(30, all.Length);
            Assert.Equal("7034\tM201\tBus 201 - Oriente\t1\tNivel muy alto\t3\tRevoluciones del motor (RPM)\t3650", string.Join("\t", all[3].Take(8)));
            Assert.Contains("|7060|M202|Bus 202 - Oriente|1|Nivel muy alto|2|Temperatura del motor|", App.Pdf(Run(form, "runPDF_Click", "can.pdf")));
            string kml = XDocument.Load(Run(form, "runKML_Click", "can.kml", KmlAnswers)).ToString();
            Assert.Equal(30, kml.Split(new[] { "<Placemark>" }, StringSplitOptions.None).Length - 1);

            // With only the RPM variable checked there are six records, each holding it in column
            // 6.
            CheckOnly(form, "Revoluciones del motor (RPM)");
            var some = Rows(Run(form, "btnRunCSV_Click", "can2.csv"));
            Assert.Equal(new[] { "7033", "7034", "7039", "7040", "7045", "7046" }, some.Select(r => r[0]));
            Assert.All(some, r => Assert.Equal("Revoluciones del motor (RPM)", r[6]));
        }

        // Job 14
        [Fact]
        public void Status_history_writes_CSV_and_PDF()
        {
            var form = Open(Login("despacho", "desp123"), 10, "M201", "M202");
            var rows = Rows(Run(form, "btnRunCSV_Click", "st.csv"));
            Assert.Equal(24, rows.Length);
            Assert.Equal("8025\tM201\tBus 201 - Oriente\toperador\t2026-11-02 05:52:00\t1", string.Join("\t", rows[0]));
            Assert.Contains("|8025|M201|Bus 201 - Oriente|operador|2026-11-02 05:52:00|1", App.Pdf(Run(form, "runPDF_Click", "st.pdf")));
        }

        // Job 15
        [Fact]
        public void Service_history_writes_CSV_and_PDF()
        {
            var form = Open(Login("despacho", "desp123"), 11, "M201", "M202");
            var rows = Rows(Run(form, "btnRunCSV_Click", "sv.csv"));
            Assert.Equal(22, rows.Length);
            // Row 0 is checked at its start and again from field 21 on.
            Assert.Equal(new[] { "9007", "0", "operador", "M201", "Bus 201 - Oriente", "", "7002" }, rows[0].Take(7));
            Assert.Equal(new[] { "511", "Jorge Ramírez", "9523", "2026-11-02 09:12:00", "0", "operador", "Servicio registrado" }, rows[0].Skip(21));
            Assert.Contains("|9007|0|operador|M201|Bus 201 - Oriente|", App.Pdf(Run(form, "runPDF_Click", "sv.pdf")));
        }

        [Fact]
        public void Service_history_writes_a_service_with_no_status_log_to_CSV_and_PDF()
        {
            // M203 has one service and no status log, and that service is still written to both
            // files.
            var form = Open(Login("despacho", "desp123"), 11, "M203");
            var rows = Rows(Run(form, "btnRunCSV_Click", "sv.csv"));
            Assert.Equal(new[] { "9019", "0", "operador", "M203", "Bus 203 - Occidente" }, Assert.Single(rows).Take(5));
            Assert.Contains("|9019|0|operador|M203|Bus 203 - Occidente|", App.Pdf(Run(form, "runPDF_Click", "sv.pdf")));
        }

        // Job 16
        [Fact]
        public void Status_message_history_writes_CSV_and_PDF()
        {
            var form = Open(Login("despacho", "desp123"), 12, "M201", "M202");
            var rows = Rows(Run(form, "btnRunCSV_Click", "qm.csv"));
            Assert.Equal(18, rows.Length);
            Assert.Equal("9919\tM201\tBus 201 - Oriente\t511\tJorge Ramírez\t2026-11-02 07:02:00\t2026-11-02 07:03:00\t0\tInicio de recorrido\t1", string.Join("\t", rows[0]));
            Assert.Contains("|9919|M201|Bus 201 - Oriente|511|Jorge Ramírez|2026-11-02 07:02:00|", App.Pdf(Run(form, "runPDF_Click", "qm.pdf")));

            // The one-fleet routine is called directly with the second listed mobile, the From..To
            // days and a writer owned by the test; using closes the writer before the file is
            // read.
            string path = Path.Combine(dir, "qm2.csv");
            using (var w = new StreamWriter(path))
            {
                var args = new object[] { new[] { (suMobile)Get<CheckedListBox>(form, "chklistMovilesOrFleets").Items[1] }, From, To, w };
                Ui.Run(() => form.GetType().GetMethod("runMyQuickMsgHistoryCSV", Any).Invoke(form, args));
            }
            // Nine lines with no header, all of them the second mobile's records.
            Assert.Equal(9, File.ReadAllLines(path).Length);
            Assert.StartsWith("9928\tM202\tBus 202 - Oriente\t512\tDiego Torres\t", File.ReadLines(path).First());
        }

        [Fact]
        public void Status_message_history_of_one_fleet_writes_its_PDF_with_the_one_fleet_routine_as_its_CSV()
        {
            var form = Open(Login("despacho", "desp123"), 12, "M201", "M202");
            // The PDF starts with its header cells, followed by the first record of M201.
            Assert.StartsWith("regId|mId|mDescription|mDriverId|mDriver|mDateRec|mDateResp|mServiceId|mMessage|mStatus|9919|M201|Bus 201 - Oriente|511|Jorge Ramírez|",
                App.Pdf(Run(form, "runPDF_Click", "qm.pdf")));
        }

        // Job 19
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(12)]
        public void Cancel_stops_a_running_report_with_Cancelado_in_the_log(int type)
        {
            var main = Login("despacho", "desp123");
            var form = Open(main, type, "M201", "M202");
            // The report's one-line log, where the mobile being read appears.
            var line = Get<TextBox>(form, "txtLogTemp");
            EventHandler cancel = null;
            // The handler removes itself on its first match so that the cancel is sent only once,
            // then calls btnCancel_Click as the button would.
            cancel = (s, e) =>
            {
                if (!line.Text.Contains("M201")) return;
                line.TextChanged -= cancel;
                form.GetType().GetMethod("btnCancel_Click", Any).Invoke(form, new object[] { null, EventArgs.Empty });
            };
            Ui.Run(() => line.TextChanged += cancel);

            // Cancel is pressed while M201 is read (the end of a run that would not stop is answered too).
            string path = Run(form, "btnRunCSV_Click", "c.csv", type == 1 ? (Action)OpenFileWindow : null);
            // The run ends with Cancelado., never reaches M202, writes only the header, clears
            // main.stop and enables the CSV button again.
            string log = Log(form);
            Assert.EndsWith("Cancelado.\r\n", log);
            Assert.DoesNotContain("M202", log);
            Assert.Empty(Rows(path));
            Assert.False(main.stop);
            Assert.True(Get<Button>(form, "btnRunCSV").Enabled);
        }

        [Theory]
        [InlineData(1, 15, "2026-11-02 01:08:00", 0)]
        [InlineData(2, 6, "2026-11-02 01:06:04", 1)]
        [InlineData(6, 7, "2026-11-02 18:50:00", 4)]
        [InlineData(12, 5, "2026-11-02 02:02:00", 10)]
        public void Local_time_option_writes_the_times_in_the_local_zone_and_is_kept_in_the_ini(int type, int column, string first, int category)
        {
            // the tests run at UTC-5 (TZ in test.runsettings)
            var form = Open(Login("despacho", "desp123"), type, "M201");
            // At UTC-5 the first record reads 01:08:00 here but 06:08:00 in the UTC test, five
            // hours earlier; column is where each type writes that time.
            Set(form, "chkboxTimeZone", true);
            var rows = Rows(Run(form, "btnRunCSV_Click", "tz.csv", type == 1 ? (Action)OpenFileWindow : null));
            Assert.Equal(first, rows[0][column]);
            // The checked option is saved under the given category index of localTimeZone.
            Assert.True(new cfg().localTimeZone[category]);
        }

        [Theory]
        [InlineData(1, 15, "2026-11-02 06:08:00")]
        [InlineData(2, 6, "2026-11-02 06:06:04")]
        [InlineData(12, 5, "2026-11-02 07:02:00")]
        public void UTC_run_asks_for_the_hours_chosen_though_the_computer_is_not_on_UTC(int type, int column, string first)
        {
            // With the option off, the pickers' hours are taken as UTC: from six to thirteen hours
            // after From, less one second.
            var form = Open(Login("despacho", "desp123"), type, "M201");
            Set(form, "chkboxTimeZone", false);
            Ui.Run(() =>
            {
                Get<DateTimePicker>(form, "dtpFechaInicio").Value = From.AddHours(6);
                Get<DateTimePicker>(form, "dtpFechaFinal").Value = From.AddHours(13).AddSeconds(-1);
            });
            var rows = Rows(Run(form, "btnRunCSV_Click", "utc.csv", type == 1 ? (Action)OpenFileWindow : null));
            Assert.Equal(first, rows[0][column]);
            // Ordinal comparison works because every time has the same fixed-width date and time
            // form; no record is later than the chosen end hour.
            Assert.All(rows, r => Assert.True(string.CompareOrdinal(r[column], "2026-11-02 12:59:59") <= 0, r[column]));
        }

        [Theory]
        [InlineData("rbSplitByDay", "_2026-11-02:18 _2026-11-03:18 _2026-11-04:14")]
        [InlineData("rbSplitByMonth", "_2026-11:50")]
        [InlineData("rbSplitByFleet", "_Buses intermunicipales:18 _Buses urbanos:32")]
        public void Multi_fleet_itinerary_history_splits_its_files_by_day_month_or_fleet(string split, string files)
        {
            // Fleets 11 and 12 are written in one run, split by the chosen radio button.
            var form = Open(Login("gerente", "gerente123", 0), 1, "11", "12");
            Ui.Run(() => Get<RadioButton>(form, split).Checked = true);
            string path = Run(form, "btnRunCSV_Click", "it.csv");

            string[] splitFiles = Directory.GetFiles(dir, "it*.csv").OrderBy(f => f).ToArray();
            // Substring(2) drops "it" from each file name; the row counts add up the same in every
            // split: 18+18+14 by day, 50 by month, 18+32 by fleet.
            Assert.Equal(files, string.Join(" ", splitFiles.Select(f => Path.GetFileNameWithoutExtension(f).Substring(2) + ":" + Rows(f).Length)));
            Assert.Contains(splitFiles.SelectMany(Rows), r => r.Take(7).SequenceEqual(new[] { "M101", "Bus 101 - Ruta Norte", "11", "Buses urbanos", "301", "Norte - ida", "6001" }));
            // A split run writes only the split files, never a file with the chosen name itself.
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void Multi_fleet_history_split_by_month_from_the_middle_of_a_month_keeps_each_record_in_its_month_file()
        {
            var form = Open(Login("gerente", "gerente123", 0), 1, "11", "12");
            Ui.Run(() =>
            {
                Get<RadioButton>(form, "rbSplitByMonth").Checked = true;
                // Starting in the middle of the month before the data gives a file for that month
                // with only its header, beside the 50 rows of the next month.
                Get<DateTimePicker>(form, "dtpFechaInicio").Value = new DateTime(2026, 10, 15);
            });
            Run(form, "btnRunCSV_Click", "it.csv");

            string[] splitFiles = Directory.GetFiles(dir, "it*.csv").OrderBy(f => f).ToArray();
            Assert.Equal("_2026-10:0 _2026-11:50", string.Join(" ", splitFiles.Select(f => Path.GetFileNameWithoutExtension(f).Substring(2) + ":" + Rows(f).Length)));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(12)]
        public void With_no_mobile_checked_a_report_writes_only_its_header(int type)
        {
            // Passing no ids leaves every mobile unchecked.
            var form = Open(Login("despacho", "desp123"), type);
            string path = Run(form, "btnRunCSV_Click", "none.csv", type == 1 ? (Action)OpenFileWindow : null);
            Assert.Single(File.ReadAllLines(path));
            // Only the header is written, and the log still ends with Listo.
            Assert.EndsWith("Listo.\r\n", Log(form));
        }
    }
}
