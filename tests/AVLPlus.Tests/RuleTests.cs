/*
 * Tests the rules the jobs rest on: an ini store that can encrypt chosen values, column settings
 * saved per category, the service's login answer, statistics that accumulate, and event history
 * synced from the service. Every test that writes files first calls NewWorkDir, so it starts in an
 * empty current folder and sees no store or ini left over from another test. All tests share one
 * running service through the "service" collection, and the assembly turns off parallel runs, so
 * the changes to the current directory do not clash.
 */
using System;
using System.IO;
using System.Linq;
using AVL_Plus;
using Xunit;

namespace AVLPlus.Tests
{
    /// <summary>The rules the jobs rest on: settings file, column settings, login answer, statistics, history windows.</summary>
    [Collection("service")]
    public class RuleTests
    {
        /// <summary>
        /// The one service per collection; its Url points the program at the running service.
        /// </summary>
        readonly StandInService service;

        public RuleTests(StandInService service)
        {
            this.service = service;
        }

        [Fact]
        public void Ini_file_keeps_values_encrypted_and_a_missing_file_reads_as_empty()
        {
            // The fresh folder means the ini does not exist yet, so the next two checks show that
            // a missing file reads as no keys and gives back the default.
            string path = Path.Combine(StandInService.NewWorkDir(), "prueba.ini");
            var ini = new IniFile.IniFile(path, true);
            Assert.Empty(ini.GetKeys("Connection"));
            Assert.Equal("ninguno", ini.GetKeyCryptValue("Connection", "user", "ninguno"));

            ini.AddKeyCrypt("Connection", "user", "operador ñ");
            ini.AddKey("UNE_fleet", "isUNEfleet", "Y");
            ini.Save();
            // Reading the raw file proves the value saved through AddKeyCrypt is not stored as
            // plain text.
            Assert.DoesNotContain("operador", File.ReadAllText(path));

            var again = new IniFile.IniFile(path, true);
            // Section and key lookups ignore case: "connection"/"USER" finds what was saved as
            // "Connection"/"user".
            Assert.Equal("operador ñ", again.GetKeyCryptValue("connection", "USER", ""));
            Assert.Equal("Y", again.GetKeyValue("UNE_fleet", "isUNEfleet", "N"));
            // A value saved in plain text and read through the crypt getter gives back the
            // default, not the plain value.
            Assert.Equal("ninguno", again.GetKeyCryptValue("UNE_fleet", "isUNEfleet", "ninguno"));
        }

        [Fact]
        public void Column_settings_go_through_the_ini_and_include_by_default_only_while_none_is_saved()
        {
            StandInService.NewWorkDir();
            var first = new cfg();
            // With nothing saved, getColCfg answers the column name itself and "Y".
            Assert.Equal(new[] { "mId", "Y" }, first.getColCfg(first.cat_ItHistory, "mId"));
            Assert.True(first.setColCfg(first.cat_ItHistory, "regId", "Registro", false));
            // The same key under the alert-history category answers false, and it leaves the
            // item-history entry read back below unchanged.
            Assert.False(first.setColCfg(first.cat_AlertHistory, "regId", "Registro", true));

            var next = new cfg();
            // A new cfg reads what the first one saved, so the setting lives in the ini and not in
            // memory.
            Assert.Equal(new[] { "Registro", "N" }, next.getColCfg(next.cat_ItHistory, "regId"));
            Assert.Equal(new[] { "mId", "Y" }, next.getColCfg(next.cat_ItHistory, "mId"));
            // After a save, mId still reads "Y" while p_name, never saved, reads "N".
            Assert.Equal(new[] { "p_name", "N" }, next.getColCfg(next.cat_ItHistory, "p_name"));
        }

        [Fact]
        public void User_profile_answers_a_wrong_password_with_the_services_description()
        {
            var ws = new service_utiles();
            ws.setLogin("operador", "equivocada", service.Url);
            retValues wrong = ws.GetUserProfile();
            Assert.False(wrong.boolValue);
            Assert.Equal("Usuario o contraseña incorrectos", wrong.strValue);
            // After a failed login, matchUserProfile also answers false, even for the right
            // profile.
            Assert.False(ws.matchUserProfile("U").boolValue);

            ws.setLogin("operador", "oper123", service.Url);
            retValues right = ws.GetUserProfile();
            Assert.True(right.boolValue);
            Assert.Equal("U", right.strValue);
            Assert.True(ws.matchUserProfile("U").boolValue);
            Assert.False(ws.matchUserProfile("P").boolValue);

            // Nothing listens on port 1 of loopback, so an unreachable service throws instead of
            // returning false.
            ws.setLogin("operador", "oper123", "http://127.0.0.1:1/");
            Assert.ThrowsAny<Exception>(() => ws.GetUserProfile());
        }

        [Fact]
        public void Statistics_add_up_per_mobile_driver_and_itinerary_and_passenger_totals_add_up_repeated_windows()
        {
            StandInService.NewWorkDir();
            var db = new dbPlus("estadisticas.tmp");
            db.itStatInitData();
            // Rows sharing the first four values add up field by field. For itinerary 521 this
            // gives 4+2=6, 30+0=30, 50+20=70 and 8+4=12. The row also counts 2 registrations and
            // one of each flag.
            Assert.True(db.itStatReg("M301", "Camión 301", "521", "306", true, false, 4, 1, 30, 2, 50, 10, 8, 1));
            Assert.True(db.itStatReg("M301", "Camión 301", "521", "306", false, true, 2, 0, 0, 1, 20, 5, 4, 0));
            // A different third value starts its own row with a count of 1.
            Assert.True(db.itStatReg("M301", "Camión 301", "522", "306", true, false, 4, 0, 0, 0, 0, 3, 3, 0));
            Assert.Equal(new[]
            {
                new[] { "M301", "Camión 301", "521", "306", "2", "1", "1", "6", "1", "30", "3", "70", "15", "12", "1" },
                new[] { "M301", "Camión 301", "522", "306", "1", "1", "0", "4", "0", "0", "0", "0", "3", "3", "0" },
            }, db.itStatGet());
            db.itStatDelete();
            Assert.Empty(db.itStatGet());

            db.passengerStatInitData();
            for (int window = 0; window < 2; window++)
            {
                // Each window is registered twice, so every field doubles: 5→10, 4→8, and Total
                // 15→30.
                Assert.True(db.passengerStatReg("M101", "Bus 101", "2", 5, 4, 0));
                Assert.True(db.passengerStatReg("M101", "Bus 101", "1", 10, 8, 1));
                Assert.True(db.passengerStatReg("M101", "Bus 101", "Total", 15, 12, 1));
            }
            Assert.Equal(new[]
            {
                new[] { "M101", "Bus 101", "2", "10", "8", "0" },
                new[] { "M101", "Bus 101", "1", "20", "16", "2" },
                new[] { "M101", "Bus 101", "Total", "30", "24", "2" },
            }, db.passengerStatGet());
            // Calling the init again clears the totals.
            db.passengerStatInitData();
            Assert.Empty(db.passengerStatGet());
        }

        [Fact]
        public void History_sync_covers_the_range_in_the_services_windows_and_unknown_or_empty_give_nothing()
        {
            StandInService.NewWorkDir();
            var db = new dbPlus("historial.tmp");
            db.setLogin("despacho", "desp123", service.Url);
            DateTime from = new DateTime(2026, 11, 1), to = new DateTime(2026, 11, 7, 23, 59, 59);
            db.syncEventHistory("M201", "", from, to);
            db.syncEventHistory("M203", "", from, to);

            suEventLocation[] events = db.getEventHistory("M201", "", from, to);
            // The 24 events fall on only three days of the week asked for.
            Assert.Equal(24, events.Length);
            Assert.Equal(new[] { "2026-11-02", "2026-11-03", "2026-11-04" }, events.Select(e => e.gps_GMT.Substring(0, 10)).Distinct());
            // A mobile with no history gives null, not an empty array.
            Assert.Null(db.getEventHistory("M203", "", from, to));

            db.syncDevicesEvents();
            Assert.Equal(13, db.getDeviceEventId("AVL-200", "Exceso de velocidad"));
            // An unknown event name or an unknown device both give -1.
            Assert.Equal(-1, db.getDeviceEventId("AVL-200", "Evento que no existe"));
            Assert.Equal(-1, db.getDeviceEventId("AVL-999", "Exceso de velocidad"));
            // Passing event id 13 narrows M201's history to 3 events.
            Assert.Equal(3, db.getEventHistory("M201", "13", from, to).Length);
        }
    }
}
