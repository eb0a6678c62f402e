/*
 * Opens frmStdDoc02 lists through frmMain's private menu handlers and checks the CSV and PDF files
 * they write into the test's work folder, along with the saved offline minutes and cancelling.
 * Open returns the only MDI child after the handler runs. Run registers the save path and a No for
 * the closing question, clicks the format button on the windows' thread, and then drops any answer
 * the run did not use. The cancel tests click btnCancel from a TextChanged handler on txtLog, so
 * the click lands at a chosen point in the log while the run is still going.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AVL_Plus;
using Xunit;

namespace AVLPlus.Tests
{
    /// <summary>The mobile lists of frmStdDoc02 (jobs 17, 18, 19), opened from frmMain's menu handlers.</summary>
    [Collection("service")]
    public class MobileListTests
    {
        /// <summary>
        /// The shared fixture of the "service" collection, supplied by xunit through the
        /// constructor.
        /// </summary>
        readonly StandInService service;

        public MobileListTests(StandInService service)
        {
            this.service = service;
        }

        /// <summary>Opens the window through the frmMain handler, as the menu does.</summary>
        static Form Open(frmMain main, string handler)
        {
            Form doc = null;
            // Single fails if the handler opened no window or more than one.
            Ui.Run(() => { App.Call(main, handler, null, EventArgs.Empty); doc = main.MdiChildren.Single(); });
            return doc;
        }

        /// <summary>Clicks the window's button for a format, answering the file dialog and "¿Desea abrir el archivo generado?" (answers not used are dropped).</summary>
        static void Run(Form doc, string button, string file)
        {
            Ui.WhenSaveFile(file);
            Ui.WhenMessage(DialogResult.No);
            Ui.Run(() => App.Field<Button>(doc, button).PerformClick());
            // Without this, an unused answer would be left over for a later run.
            Ui.Forget();
        }

        [Fact]
        public void Mobiles_information_lists_the_fleets_mobiles_in_CSV_and_PDF()
        {
            string dir = StandInService.NewWorkDir();
            frmMain main = App.Login(service, "operador", "oper123");
            Form doc = Open(main, "ShowSaveMobilesForm");
            Run(doc, "btnRunCSV", Path.Combine(dir, "moviles.csv"));
            Run(doc, "btnRunPDF", Path.Combine(dir, "moviles.pdf"));

            // The file is read as UTF-16 (Encoding.Unicode); its first line names the fields, tab
            // separated, followed by one line per mobile of the fleet.
            Assert.Equal(new[]
            {
                "mId\tmDescription\tmPlaca\tmDevice\tmDevice_version\tmImei\tmPhoneNumber\tmDriverId\tmActivo",
                "M301\tCamión 301 - Centro\tLGA-301\tAVL-100\t1.4\t358740000001222\t3101006666\t521\tY",
                "M302\tCamión 302 - Centro\tLGA-302\tAVL-200\t2.1\t358740000001259\t3101007777\t522\tY",
                "M303\tCamión 303 - Periferia\tLGA-303\tAVL-100\t1.4\t358740000001296\t3101008888\t523\tY",
            }, File.ReadAllLines(Path.Combine(dir, "moviles.csv"), Encoding.Unicode));
            // App.Pdf joins the cells with "|"; removing the bars lets the header and a whole row
            // be matched as one string.
            string pdf = App.Pdf(Path.Combine(dir, "moviles.pdf")).Replace("|", "");
            Assert.StartsWith("mIdmDescriptionmPlacamDevicemDevice_versionmImeimPhoneNumbermDriverIdmActivoM301", pdf);
            Assert.EndsWith("M303Camión 303 - PeriferiaLGA-303AVL-1001.43587400000012963101008888523Y", pdf);
            Ui.Run(() => main.Dispose());
        }

        [Fact]
        public void Offline_list_gives_the_fleets_mobiles_offline_with_driver_and_profile_and_keeps_the_minutes()
        {
            string dir = StandInService.NewWorkDir();
            frmMain main = App.Login(service, "operador", "oper123");
            Form doc = Open(main, "ShowNewOfflineMobileList");
            // Set before both runs; the value is read back from a new cfg at the end, which shows
            // it was saved.
            Ui.Run(() => App.Field<NumericUpDown>(doc, "minOff").Value = 90);
            Run(doc, "btnRunCSV", Path.Combine(dir, "offline.csv"));
            Run(doc, "btnRunPDF", Path.Combine(dir, "offline.pdf"));

            // the stand-in's mobiles last reported on 2026-11-04: all of fleet 21 are off line for 90 minutes now
            string[] csv = File.ReadAllLines(Path.Combine(dir, "offline.csv"), Encoding.Unicode);
            Assert.Equal("mId\tmDescription\tmPlaca\tmDevice\tmDevice_version\tmImei\tmPhoneNumber\tmDriverId\tmDriverName\tmProfile\tmProfileDescr" +
                "\tmActivo\tmContactName\tmContactNit\tmContactAddress\tmContactEmail\tmContactPhoneNumber", csv[0]);
            // The first column of each data line holds the mobile id, and all three mobiles are
            // listed as offline.
            Assert.Equal(new[] { "M301", "M302", "M303" }, csv.Skip(1).Select(l => l.Split('\t')[0]));
            const string m303 = "M303|Camión 303 - Periferia|LGA-303|AVL-100|1.4|358740000001296|3101008888|523|Julián Restrepo|2|" +
                "Transporte público intermunicipal|Y|Logística Andina|900123452-2|Calle 10 # 43-12, Medellín|flota21@example.com|6015550021";
            // Tabs become bars so the row can be compared with one readable constant.
            Assert.Equal(m303, csv[3].Replace('\t', '|'));
            string pdf = App.Pdf(Path.Combine(dir, "offline.pdf")).Replace("|", "");
            Assert.Contains("mContactEmailmContactPhoneNumberM301", pdf);
            Assert.EndsWith("flota21@example.com6015550021", pdf);
            Assert.Contains("Total móviles sin conexión: 3.", App.Field<TextBox>(doc, "txtLog").Text);
            Assert.Equal(90, new cfg().minOffline);
            Ui.Run(() => main.Dispose());
        }

        [Fact]
        public void Cancel_stops_a_running_list_before_its_rows()
        {
            string dir = StandInService.NewWorkDir();
            frmMain main = App.Login(service, "operador", "oper123");
            Form doc = Open(main, "ShowSaveMobilesForm");
            TextBox log = App.Field<TextBox>(doc, "txtLog");
            Button cancel = App.Field<Button>(doc, "btnCancel");
            // The click comes once the log begins with the mobile total while the button is still
            // shown, that is before any row is written, so the CSV holds only its header line.
            log.TextChanged += (s, e) => { if (log.Text.StartsWith("Total móviles") && cancel.Visible) cancel.PerformClick(); };
            Run(doc, "btnRunCSV", Path.Combine(dir, "moviles.csv"));

            Assert.Contains("Cancelado.", log.Text);
            Assert.Single(File.ReadAllLines(Path.Combine(dir, "moviles.csv"), Encoding.Unicode));
            // The stop flag set by the cancel must be cleared again once the run ends.
            Assert.False(main.stop);
            Ui.Run(() => main.Dispose());
        }

        [Fact]
        public void Cancel_during_a_list_split_by_fleet_writes_no_further_fleet()
        {
            string dir = StandInService.NewWorkDir();
            frmMain main = App.Login(service, "gerente", "gerente123", f => f.cmbFleet.SelectedIndex = 0);
            Form doc = Open(main, "ShowSaveMobilesForm");
            CheckedListBox fleets = App.Field<CheckedListBox>(doc, "chklistMovilesOrFleets");
            Ui.Run(() =>
            {
                // Every fleet is checked and the list is split by fleet, one file per fleet.
                for (int i = 0; i < fleets.Items.Count; i++) fleets.SetItemChecked(i, true);
                App.Field<RadioButton>(doc, "rbSplitByFleet").Checked = true;
            });
            TextBox log = App.Field<TextBox>(doc, "txtLog");
            Button cancel = App.Field<Button>(doc, "btnCancel");
            // Cancel is pressed when the log reaches the first fleet; the file check below finds
            // only that fleet's file, named with the fleet after an underscore, and no base
            // moviles.csv.
            log.TextChanged += (s, e) => { if (log.Text.Contains("Móviles en \"Buses urbanos\"") && cancel.Visible) cancel.PerformClick(); };
            Run(doc, "btnRunCSV", Path.Combine(dir, "moviles.csv"));

            Assert.Contains("Cancelado.", log.Text);
            Assert.DoesNotContain("Listo.", log.Text);
            Assert.Equal(new[] { "moviles_Buses urbanos.csv" }, Directory.GetFiles(dir, "moviles*").Select(Path.GetFileName));
            Assert.False(main.stop);
            Ui.Run(() => main.Dispose());
        }

        [Fact]
        public void A_list_split_by_fleet_with_no_fleet_checked_writes_only_its_header()
        {
            string dir = StandInService.NewWorkDir();
            frmMain main = App.Login(service, "gerente", "gerente123", f => f.cmbFleet.SelectedIndex = 0);
            Form doc = Open(main, "ShowSaveMobilesForm");
            // With the list split by fleet and no fleet checked, the base file gets only its
            // header and the run still ends normally.
            Ui.Run(() => App.Field<RadioButton>(doc, "rbSplitByFleet").Checked = true);
            Run(doc, "btnRunCSV", Path.Combine(dir, "moviles.csv"));

            Assert.Single(File.ReadAllLines(Path.Combine(dir, "moviles.csv"), Encoding.Unicode));
            Assert.EndsWith("Listo.\r\n", App.Field<TextBox>(doc, "txtLog").Text);
            // The CSV button is enabled again once the run is over.
            Assert.True(App.Field<Button>(doc, "btnRunCSV").Enabled);
            Ui.Run(() => main.Dispose());
        }
    }
}
