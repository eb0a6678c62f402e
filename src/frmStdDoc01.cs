/*
 * Builds and drives a history-report form whose behaviour depends on an integer report type read
 * from the form's Tag, and on whether the MDI parent is in multi-fleet mode. On load it opens its
 * own dbPlus connection with the parent's database name and login, fills the checklist with fleets
 * or mobiles, sets today's date range, and shows, hides or moves options and export buttons for
 * that report type. The "all" checkbox and the checklist keep each other in step through paired
 * guard flags. Each export button builds the history object for the current type, sets its output
 * format and passes it to runHistory, or calls runItHistory or runQuickMsgHistory in the
 * single-fleet cases.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace AVL_Plus {
    public partial class frmStdDoc01 : Form {
        dbPlus myDb;
        /// <summary>
        /// Report type taken from Tag in Load; every switch in this form branches on it, and
        /// unlisted values leave the defaults from Load in place.
        /// </summary>
        int frmType;
        string[] myCols;
        frmMain myParent;
        /// <summary>
        /// Set while chkboxTodos is checking or unchecking every item, so the per-item ItemCheck
        /// events do not recompute chkboxTodos part-way through the loop.
        /// </summary>
        bool chklistMovilesUpdating = false;
        bool chklistEventsUpdating = false;
        /// <summary>
        /// Set while chklistMoviles_ItemCheck writes chkboxTodos.CheckState, so the resulting
        /// CheckedChanged does not loop back and overwrite every item.
        /// </summary>
        bool chkboxTodosUpdating = false;
        bool chkboxAllEventsUpdating = false;
        bool privUser = false;

        public frmStdDoc01() {
            InitializeComponent();
        }

        private void frmStdDoc01_Load(object sender, EventArgs e) {
            // The form must be opened as an MDI child of frmMain and its Tag must hold a boxed
            // int, or these casts throw before anything else loads.
            myParent = (frmMain)MdiParent;
            myDb = new dbPlus(myParent.mainDb.dbName);
            frmType = (int)Tag;
            Text = myParent.getFormTitle(frmType);
            myDb.setLogin(myParent.mainDb.wsUser, myParent.mainDb.wsPass, myParent.mainDb.wsUrl);
            // privUser is only ever switched on here, following multi-fleet mode.
            if (myParent.multiFleetMode) {
                privUser = true;
            }

            suMobile[] myMobiles = null;
            suGroup[] myGroups = null;
            suFleet[] myFleets = null;
            string[] evList;
            #region obtencion datos
            // A failed query only shows a message; the array stays null and the emptiness check
            // below disables the checklist.
            try {
                if (myParent.multiFleetMode) {
                    myFleets = myDb.getFleets();
                } else {
                    myMobiles = myDb.getMobiles();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            try {
                // Groups exist only in single-fleet mode; multi-fleet mode hides the group combo
                // further down.
                if (!myParent.multiFleetMode) myGroups = myDb.getGroups();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            #endregion

            dtpFechaInicio.Value = DateTime.Today;
            // 24 * 3600 - 1 = 86399 seconds, so the range defaults to today 00:00:00 through
            // 23:59:59.
            dtpFechaFinal.Value = DateTime.Today.AddSeconds(((24 * 3600) - 1));

            #region muestro moviles o flotas
            // Requires a non-null, non-empty array for the active mode; otherwise the list is
            // cleared and both it and chkboxTodos are disabled so nothing can be selected.
            if (
                ((myParent.multiFleetMode) && (myFleets != null) && myFleets.Count() > 0) ||
                ((!myParent.multiFleetMode) && (myMobiles != null) && (myMobiles.Count() > 0))
                ) {
                chklistMovilesOrFleets.Items.Clear();
                if (myParent.multiFleetMode) {
                    chklistMovilesOrFleets.Items.AddRange(myFleets);
                } else {
                    chklistMovilesOrFleets.Items.AddRange(myMobiles);
                }
                chklistMovilesOrFleets.Enabled = true;
                chkboxTodos.Enabled = true;
            } else {
                chklistMovilesOrFleets.Items.Clear();
                chklistMovilesOrFleets.Enabled = false;
                chkboxTodos.Enabled = false;
            }
            #endregion

            #region muestro grupos o removo
            if (myParent.multiFleetMode) {
                cmbGroup.Visible = false;
            } else {
                if (myGroups != null && myGroups.Count() > 0) {
                    // Index 0 is a plain placeholder string and every later item is a suGroup,
                    // which cmbGroup_SelectedIndexChanged relies on when it casts only indices
                    // above 0.
                    cmbGroup.Items.Clear();
                    cmbGroup.Items.Add("< todos los móviles >");
                    // Setting the index raises SelectedIndexChanged before the groups are added,
                    // so the handler takes its index-0 path, reloads the full mobile list and
                    // resets chkboxTodos.
                    cmbGroup.SelectedIndex = 0;
                    cmbGroup.Items.AddRange(myGroups);
                    cmbGroup.Enabled = true;
                } else {
                    cmbGroup.Items.Clear();
                    cmbGroup.Enabled = false;
                }
            }
            #endregion

            // TimeSpan.ToString gives hh:mm:ss with a leading minus only for negative offsets;
            // cutting the last three characters drops the seconds, so -3 h gives "GMT-03:00" and
            // +1 h gives "GMT01:00".
            string tz = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).ToString();
            chkboxTimeZone.Text = "Hora local (GMT" + tz.Substring(0, tz.Length - 3) + ")";

            chkboxTodos.Text = myParent.multiFleetMode ? "Todas las flotas" : "Todos los móviles";
            label3.Text = myParent.multiFleetMode ? "Selección de flotas" : "Selección de móviles";
            // File splitting is only offered in multi-fleet mode.
            gboxFileSplit.Visible = myParent.multiFleetMode;
            gboxFileSplit.Left = btnRunAccess.Left;
            label4.Visible = !myParent.multiFleetMode;
            // In multi-fleet mode the group combo and its label are hidden, so the list grows 45
            // pixels upward into that space (top 74 becomes 29) while its bottom stays put.
            chklistMovilesOrFleets.Height += myParent.multiFleetMode ? 45 : 0;
            chklistMovilesOrFleets.Top -= myParent.multiFleetMode ? 45 : 0;
            // Open and user-cancelled itinerary filters apply only to type 1.
            chkboxNoClose.Visible = (frmType == 1);
            chkboxNoUserCancel.Visible = (frmType == 1);
            chkboxStatSummary.Visible = ((frmType == 1 || frmType == 8) && !myParent.multiFleetMode);
            // Access export stays hidden; the cases below only reposition it.
            btnRunAccess.Visible = false;
            btnColConfig.Visible = (frmType == 1 && !myParent.multiFleetMode);
            // The cancel button takes the CSV button's position.
            btnCancel.Left = btnRunCSV.Left;

            // The event checkbox and list are stacked under the time-zone checkbox with a
            // quarter-height gap, because the other option checkboxes above them are hidden for
            // types 2, 6 and 9.
            chkboxAllEvents.Top = chkboxTimeZone.Bottom + chkboxTimeZone.Height / 4;
            chkboxAllEvents.Visible = (frmType == 2 || frmType == 6 || frmType == 9);
            chklistEvents.Top = chkboxAllEvents.Bottom + chkboxAllEvents.Height / 4;
            chklistEvents.Visible = (frmType == 2 || frmType == 6 || frmType == 9);
            chkboxSumCont.Visible = false;
            #region controles según frmType
            // Each case loads the time-zone preference for its own category from the parent's
            // configuration, hides buttons that have no action for that type, and moves the split
            // group box into the first freed slot.
            switch (frmType) {
                case 1: //recorridos
                    chkboxTimeZone.Checked = myParent.myCfg.localTimeZone[myParent.myCfg.cat_ItHistory];
                    chkboxNoClose.Checked = myParent.myCfg.exNoClose[myParent.myCfg.cat_ItHistory];
                    chkboxNoUserCancel.Checked = myParent.myCfg.exUserCancel[myParent.myCfg.cat_ItHistory];
                    // Type 1 hides both PDF and KML, so the split box moves to the PDF slot (x
                    // 116) instead of the KML slot (x 210) used by the other cases.
                    btnRunPDF.Visible = false;
                    btnRunKML.Visible = false;
                    gboxFileSplit.Left = btnRunPDF.Left;
                    if (!myParent.multiFleetMode) {
                        chkboxStatSummary.Checked = myParent.myCfg.statSummary[myParent.myCfg.cat_ItHistory];
                    }
                    break;
                case 2: //eventos
                    chkboxTimeZone.Checked = myParent.myCfg.localTimeZone[myParent.myCfg.cat_EvHistory];
                    try {
                        // A sync failure is only reported; the event list is still read from the
                        // database below.
                        myDb.syncDevicesEvents();
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                    evList = myDb.getFleetEventsList(myParent.multiFleetMode);
                    chklistEvents.Items.Clear();
                    if (evList != null) {
                        chklistEvents.Items.AddRange(evList);
                    }
                    // Checked only after the items are added, so the CheckedChanged handler sees
                    // the loaded list.
                    chkboxAllEvents.Checked = true;
                    break;
                case 3: //alertas
                    chkboxTimeZone.Checked = myParent.myCfg.localTimeZone[myParent.myCfg.cat_AlertHistory];
                    btnRunKML.Visible = false;
                    gboxFileSplit.Left = btnRunKML.Left;
                    if (!myParent.multiFleetMode) {
                        btnRunAccess.Left = btnRunKML.Left;
                    }
                    break;
                case 5: //driver
                    chkboxTimeZone.Checked = myParent.myCfg.localTimeZone[myParent.myCfg.cat_DriverHistory];
                    gboxFileSplit.Left = btnRunKML.Left;
                    btnRunKML.Visible = false;
                    if (!myParent.multiFleetMode) {
                        btnRunAccess.Left = btnRunKML.Left;
                    }
                    break;
                case 6: //counters
                    chkboxTimeZone.Checked = myParent.myCfg.localTimeZone[myParent.myCfg.cat_CounterHistory];
                    chklistEvents.Items.Clear();
                    chklistEvents.Items.AddRange(myParent.myCfg.counters);
                    chkboxAllEvents.Checked = true;
                    chkboxSumCont.Visible = true;
                    // Counters add the totals checkbox, so the controls are restacked: totals,
                    // then the "all" checkbox, then the list, each a quarter-height below the
                    // previous one.
                    chkboxSumCont.Top = chkboxTimeZone.Bottom + chkboxTimeZone.Height / 4;
                    chkboxAllEvents.Top = chkboxSumCont.Bottom + chkboxSumCont.Height / 4;
                    chklistEvents.Top = chkboxAllEvents.Bottom + chkboxAllEvents.Height / 4;
                    btnRunKML.Visible = false;
                    gboxFileSplit.Left = btnRunKML.Left;
                    chkboxAllEvents.Text = "Todos los contadores";
                    if (!myParent.multiFleetMode) {
                        btnRunAccess.Left = btnRunKML.Left;
                    }
                    break;
                case 8: //passenger
                    chkboxTimeZone.Checked = myParent.myCfg.localTimeZone[myParent.myCfg.cat_PassengerHistory];
                    btnRunKML.Visible = false;
                    gboxFileSplit.Left = btnRunKML.Left;
                    if (!myParent.multiFleetMode) {
                        btnRunAccess.Left = btnRunKML.Left;
                        chkboxStatSummary.Checked = myParent.myCfg.statSummary[myParent.myCfg.cat_PassengerHistory];
                        // chkboxNoClose is hidden for type 8, so the summary checkbox takes over
                        // its vertical position.
                        chkboxStatSummary.Top = chkboxNoClose.Top;
                        chkboxStatSummary.Text = "Generar resumen de totales";
                    }
                    break;
                case 9: //can
                    chkboxTimeZone.Checked = myParent.myCfg.localTimeZone[myParent.myCfg.cat_CANReaderHistory];
                    try {
                        myDb.syncCANEvents();
                    } catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                    evList = myDb.getFleetCANEventsList();
                    chklistEvents.Items.Clear();
                    if (evList != null) {
                        chklistEvents.Items.AddRange(evList);
                    }
                    chkboxAllEvents.Checked = true;
                    break;
                case 10: //est
                    btnRunKML.Visible = false;
                    gboxFileSplit.Left = btnRunKML.Left;
                    chkboxTimeZone.Checked = myParent.myCfg.localTimeZone[myParent.myCfg.cat_StatusHistory];
                    if (!myParent.multiFleetMode) {
                        btnRunAccess.Left = btnRunKML.Left;
                    }
                    break;
                case 11: //service
                    btnRunKML.Visible = false;
                    gboxFileSplit.Left = btnRunKML.Left;
                    chkboxTimeZone.Checked = myParent.myCfg.localTimeZone[myParent.myCfg.cat_ServiceHistory];
                    if (!myParent.multiFleetMode) {
                        btnRunAccess.Left = btnRunKML.Left;
                    }
                    break;
                case 12: //qmsg
                    btnRunKML.Visible = false;
                    gboxFileSplit.Left = btnRunKML.Left;
                    chkboxTimeZone.Checked = myParent.myCfg.localTimeZone[myParent.myCfg.cat_StatusMsgHistory];
                    if (!myParent.multiFleetMode) {
                        btnRunAccess.Left = btnRunKML.Left;
                    }
                    break;
            }
            #endregion
        }

        /// <summary>
        /// Indeterminate, set only from chklistMoviles_ItemCheck for a partial selection, leaves
        /// the items unchanged; only full Checked or Unchecked is pushed to every item.
        /// </summary>
        private void chkboxTodos_CheckedChanged(object sender, EventArgs e) {
            if (!chkboxTodosUpdating) {
                chklistMovilesUpdating = true;
                if (chkboxTodos.CheckState == CheckState.Checked) {
                    for (int i = 0; i < chklistMovilesOrFleets.Items.Count; i++) {
                        chklistMovilesOrFleets.SetItemChecked(i, true);
                    }
                } else if (chkboxTodos.CheckState == CheckState.Unchecked) {
                    for (int i = 0; i < chklistMovilesOrFleets.Items.Count; i++) {
                        chklistMovilesOrFleets.SetItemChecked(i, false);
                    }
                }
                chklistMovilesUpdating = false;
            }
        }

        /// <summary>
        /// ItemCheck fires before the item changes, so CheckedItems.Count does not yet include it
        /// and is adjusted by one: with 5 items and 4 checked, checking the fifth gives 4 + 1 = 5,
        /// which equals Items.Count and sets Checked.
        /// </summary>
        private void chklistMoviles_ItemCheck(object sender, ItemCheckEventArgs e) {
            if (!chklistMovilesUpdating) {
                chkboxTodosUpdating = true;
                int cantChequeados = 0;
                if (e.NewValue == CheckState.Checked) {
                    cantChequeados = chklistMovilesOrFleets.CheckedItems.Count + 1;
                } else if (e.NewValue == CheckState.Unchecked) {
                    cantChequeados = chklistMovilesOrFleets.CheckedItems.Count - 1;
                }
                if (cantChequeados == chklistMovilesOrFleets.Items.Count) {
                    chkboxTodos.CheckState = CheckState.Checked;
                } else if (cantChequeados == 0) {
                    chkboxTodos.CheckState = CheckState.Unchecked;
                } else {
                    // Any count strictly between zero and the full count shows a partial
                    // selection.
                    chkboxTodos.CheckState = CheckState.Indeterminate;
                }
                chkboxTodosUpdating = false;
            }
        }

        /// <summary>
        /// Index 0 is the placeholder string, so only indices above 0 are cast to suGroup and
        /// filtered by its gId; index 0 loads every mobile.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e) {
            suMobile[] mobis = null;
            if (cmbGroup.SelectedIndex > 0) {
                suGroup selGroup = (suGroup)cmbGroup.Items[cmbGroup.SelectedIndex];
                try {
                    mobis = myDb.getMobiles(selGroup.gId);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            } else {
                try {
                    mobis = myDb.getMobiles();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }

            #region muestro moviles
            // An empty or failed result clears the list and disables it together with chkboxTodos,
            // as in Load.
            if ((mobis != null) && (mobis.Count() > 0)) {
                chklistMovilesOrFleets.Items.Clear();
                chklistMovilesOrFleets.Items.AddRange(mobis);
                chklistMovilesOrFleets.Enabled = true;
                chkboxTodos.Enabled = true;
            } else {
                chklistMovilesOrFleets.Items.Clear();
                chklistMovilesOrFleets.Enabled = false;
                chkboxTodos.Enabled = false;
            }
            #endregion
            // Reset because the list has just been replaced with unchecked items; this may raise
            // chkboxTodos' handler, which then unchecks the new items.
            chkboxTodos.CheckState = CheckState.Unchecked;
        }

        private void splitContainer1_MouseUp(object sender, MouseEventArgs e) {

        }

        /// <summary>
        /// Every branch sets the CSV format before handing the history object to runHistory; types
        /// 1 and 12 in single-fleet mode go to their dedicated methods instead.
        /// </summary>
        private void btnRunCSV_Click(object sender, EventArgs e) {
            switch (frmType) {
                case 1:
                    if (myParent.multiFleetMode) {
                        // Itinerary and quick-message histories are built with no argument, unlike
                        // the other types, which take the multi-fleet flag.
                        itineraryHistory iH = new itineraryHistory();
                        iH.fileFormat = FILE_FORMATS.csv;
                        runHistory(iH);
                    } else
                        runItHistory();
                    break;
                case 2:
                    eventHistory eH = new eventHistory(myParent.multiFleetMode);
                    eH.fileFormat = FILE_FORMATS.csv;
                    runHistory(eH);
                    break;
                case 3:
                    alertHistory aH = new alertHistory(myParent.multiFleetMode);
                    aH.fileFormat = FILE_FORMATS.csv;
                    runHistory(aH);
                    break;
                case 5:
                    driverHistory dH = new driverHistory(myParent.multiFleetMode);
                    dH.fileFormat = FILE_FORMATS.csv;
                    runHistory(dH);
                    break;
                case 6:
                    counterHistory cH = new counterHistory(myParent.multiFleetMode);
                    cH.fileFormat = FILE_FORMATS.csv;
                    runHistory(cH);
                    break;
                case 8:
                    passengerHistory pH = new passengerHistory(myParent.multiFleetMode);
                    pH.fileFormat = FILE_FORMATS.csv;
                    runHistory(pH);
                    break;
                case 9:
                    can_readerHistory rH = new can_readerHistory(myParent.multiFleetMode);
                    rH.fileFormat = FILE_FORMATS.csv;
                    runHistory(rH);
                    break;
                case 10:
                    mobile_statusHistory mH = new mobile_statusHistory(myParent.multiFleetMode);
                    mH.fileFormat = FILE_FORMATS.csv;
                    runHistory(mH);
                    break;
                case 11:
                    serviceHistory svH = new serviceHistory(myParent.multiFleetMode);
                    svH.fileFormat = FILE_FORMATS.csv;
                    runHistory(svH);
                    break;
                case 12:
                    if (myParent.multiFleetMode) {
                        quick_msgHistory qmH = new quick_msgHistory();
                        qmH.fileFormat = FILE_FORMATS.csv;
                        runHistory(qmH);
                    } else
                        runQuickMsgHistory(1);
                    break;
            }
        }

        private void runKML_Click(object sender, EventArgs e) {
            // The user is warned first; anything other than Yes ends the click without output.
            DialogResult r = MessageBox.Show("Archivos con gran cantidad de registros pueden causar demoras al momento de visualizar. ¿Desea continuar?", "Precaución", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // Load hides btnRunKML for every other handled type, so only event (2) and CAN reader
            // (9) histories reach a KML export here.
            if (r == DialogResult.Yes) switch (frmType) {
                    case 2:
                        eventHistory eH = new eventHistory(myParent.multiFleetMode);
                        eH.fileFormat = FILE_FORMATS.kml;
                        runHistory(eH);
                        break;
                    case 9:
                        can_readerHistory rH = new can_readerHistory(myParent.multiFleetMode);
                        rH.fileFormat = FILE_FORMATS.kml;
                        runHistory(rH);
                        break;
                }
        }

        /// <summary>
        /// Mirrors btnRunCSV_Click with the PDF format, but Load hides btnRunPDF for type 1, so
        /// that branch runs only if the button is shown again.
        /// </summary>
        private void runPDF_Click(object sender, EventArgs e) {
            switch (frmType) {
                case 1:
                    if (myParent.multiFleetMode)
                        runHistory(new itineraryHistory());
                    else
                        runItHistory();
                    break;
                case 2:
                    eventHistory eH = new eventHistory(myParent.multiFleetMode);
                    eH.fileFormat = FILE_FORMATS.pdf;
                    runHistory(eH);
                    break;
                case 3:
                    alertHistory aH = new alertHistory(myParent.multiFleetMode);
                    aH.fileFormat = FILE_FORMATS.pdf;
                    runHistory(aH);
                    break;
                case 5:
                    driverHistory dH = new driverHistory(myParent.multiFleetMode);
                    dH.fileFormat = FILE_FORMATS.pdf;
                    runHistory(dH);
                    break;
                case 6:
                    counterHistory cH = new counterHistory(myParent.multiFleetMode);
                    cH.fileFormat = FILE_FORMATS.pdf;
                    runHistory(cH);
                    break;
                case 8:
                    passengerHistory pH = new passengerHistory(myParent.multiFleetMode);
                    pH.fileFormat = FILE_FORMATS.pdf;
                    runHistory(pH);
                    break;
                case 9:
                    can_readerHistory rH = new can_readerHistory(myParent.multiFleetMode);
                    rH.fileFormat = FILE_FORMATS.pdf;
                    runHistory(rH);
                    break;
                case 10:
                    mobile_statusHistory mH = new mobile_statusHistory(myParent.multiFleetMode);
                    mH.fileFormat = FILE_FORMATS.pdf;
                    runHistory(mH);
                    break;
                case 11:
                    serviceHistory svH = new serviceHistory(myParent.multiFleetMode);
                    svH.fileFormat = FILE_FORMATS.pdf;
                    runHistory(svH);
                    break;
                case 12:
                    if (myParent.multiFleetMode) {
                        quick_msgHistory qmH = new quick_msgHistory();
                        qmH.fileFormat = FILE_FORMATS.pdf;
                        runHistory(qmH);
                    } else
                        runQuickMsgHistory(3);
                    break;
            }
        }

    }
}
