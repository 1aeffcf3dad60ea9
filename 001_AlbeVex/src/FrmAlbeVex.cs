/*
 * Main MDI window: it wires the shared controller from PrgAlbeVex to the UI and opens one child
 * window per tool. The constructor disables the feature buttons, hooks controller events, reads
 * the license and starts a one-hour diagnostics zip timer. The Load handler then checks or asks
 * for the serial port, starts the controller and reads parameters. SetOutfit enables features by
 * license rating. Each controller event runs DoSyncWork and then LogData, which appends a row of
 * current values and can commit it to the SQL store. A three-minute one-shot timer resets the
 * controller's state machine while the line stays offline.
 */
namespace AlbeVex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Timers;
    using System.Windows.Forms;
    using AlbeVex.MailEvent;
    using AlbeVex.Properties;
    using NorneLor.Diagnose;

    /// <summary>
    /// Hauptformular der AlbeVex.
    /// </summary>
    public class FrmAlbeVex : Form
    {

        #region ##################### Fields ############################################

        /// <summary>
        /// Collection der Farben, mit denen die Datenkurven eingefärbt werden
        /// </summary>
        private List<Color> _colorCollection;

        /// <summary>
        /// Each child-window field holds at most one open instance. It is null until its button or
        /// menu creates the form, and it goes back to null in the matching FormClosed handler, so
        /// the next click builds a fresh form.
        /// </summary>
        private Form24h _f24h;

        /// <summary>
        /// Set by OnActualData and passed to the settings dialog in DoSettings, so that dialog
        /// receives null when no schema window is open.
        /// </summary>
        private FormActualData _fActualData;
        private FormHK _fHK;
        /// <summary>
        /// Besides holding the window, this field's null state decides in LogData whether the
        /// in-memory log table is trimmed after a commit to the SQL store.
        /// </summary>
        private FormDataLogger _fLogging;

        /// <summary>
        /// Unlike most other child windows, this one is restored from minimized and shown again
        /// instead of activated when it already exists.
        /// </summary>
        private FormMailEvent _fMailEvent;

        private FormTabellen _fTables;

        /// <summary>
        /// Diagnostics window opened from the top-level "Diagnose" menu item, not from the toolbar.
        /// </summary>
        private FormDiag _fdiag;

        /// <summary>
        /// Hauptinstanz der Regler Ansteuerung.
        /// </summary>
        private CymeRoControl _cymeRoCtrl;

        /// <summary>
        /// Instanz, welche alle gelesenen Daten festhält.
        /// </summary>
        private CymeRoValues _cymeRoValues;

        /// <summary>
        /// Timer, welcher einen Reset der CymeRoControl Einheit triggert, falls z.B. Kommunikations Probleme auftauchen
        /// </summary>
        private System.Timers.Timer _cymeroCtrlResetTimer;

        /// <summary>
        /// Timer, welcher alle 60 Minuten versucht die Diagnosedateien zu verkleinern.
        /// </summary>
        private System.Timers.Timer _zipTimer;

        /// <summary>
        /// Designer-created controls; InitializeComponent builds and wires them.
        /// </summary>
        private StatusStrip statusStripMain;
        private ToolStripStatusLabel stlblLineStatus;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripMenuItem mnuSettings;
        private ToolStripPanel tspnlMain;
        private ToolTip toolTipMain;
        private ToolStripMenuItem fensterToolStripMenuItem;
        private ToolStripMenuItem kaskadierenToolStripMenuItem;
        private ToolStripMenuItem anrrangierenToolStripMenuItem;
        private ToolStripMenuItem vertikalToolStripMenuItem;
        private ToolStripMenuItem diagnoseToolStripMenuItem;

        /// <summary>
        /// These menu fields are public, unlike the other designer controls. The Tabellen,
        /// Datenaufzeichnung and 24h menus among them are taken off the main strip by
        /// RemoveTmpMenus, so these items stay reachable only through these fields.
        /// </summary>
        public MenuStrip mnuStrMain;
        public ToolStripMenuItem mnuTables;
        public ToolStripMenuItem mnuTablesParams;
        public ToolStripMenuItem mnuTablesParamLoad;
        public ToolStripMenuItem mnuTablesParamSave;
        public ToolStripMenuItem mnuTables24hData;
        public ToolStripMenuItem mnuTablesDataLogger;
        public ToolStripMenuItem mnuTableClear24hData;
        public ToolStripMenuItem mnuTableClearDataLogger;
        public ToolStripMenuItem mnuDataLogging;
        public ToolStripMenuItem mnu24hData;
        public ToolStripMenuItem mnuDataLoggingLoadFile;
        public ToolStripMenuItem mnuDataLoggingSaveFile;
        public ToolStripMenuItem mnu24hDataLoadFile;
        public ToolStripMenuItem mnu24hDataSaveFile;

        private ToolStrip tsMain;
        private ToolStripButton tsBtnHk;
        private ToolStripButton tsBtnTables;
        private ToolStripButton tsBtn24h;
        private ToolStripButton tsBtnLogging;
        private ToolStripButton tsBtnSchema;
        private ToolStripSeparator toolStripMenuItem2;
        public ToolStripMenuItem mnu24hDataClear;
        private ToolStripSeparator toolStripMenuItem1;
        public ToolStripMenuItem mnuDataLoggingClear;
        public ToolStripMenuItem mnuDataLoggingSaveFileAs;
        public ToolStripMenuItem mnu24hDataSaveFileAs;
        private ToolStripSeparator toolStripMenuItem3;
        public ToolStripMenuItem mnuLockToEdit;
        public ToolStripMenuItem mnuLoadFromSqlSrv;
        public ToolStripMenuItem mnuLogDataSqlSrvLoad;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem mnuMailEventDef;
        private ToolStripMenuItem AboutCymero;
        private ToolStripMenuItem LookForUpdates;
        private ToolStripMenuItem registrierenToolStripMenuItem;
        /// <summary>
        /// Component container that Dispose releases. The tool tip is created with it as owner.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region ##################### Constructor / Destructor ##########################

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmAlbeVex"/> class.
        /// </summary>
        public FrmAlbeVex()
        {
            // Must run first because every control touched below is created here.
            this.InitializeComponent();

            // Wenn ein Update der Einstellungen fällig ist....
            this.UpgradeSettings();

            // All feature entry points start disabled. SetOutfit, called from the Load handler,
            // enables the ones the license rating allows, so an unhandled rating leaves them all
            // off.
            this.mnuSettings.Enabled = false;
            this.tsBtnHk.Enabled = false;
            this.tsBtn24h.Enabled = false;
            this.tsBtnLogging.Enabled = false;
            this.tsBtnTables.Enabled = false;
            this.tsBtnSchema.Enabled = false;

            // Einstellungen Timer
            this._cymeroCtrlResetTimer = new System.Timers.Timer();
            // AutoReset is false, so the timer fires once per Start. CymeroCtrlResetTimerElapsed
            // restarts it itself, which makes it repeat while the line stays offline.
            this._cymeroCtrlResetTimer.AutoReset = false;
            this._cymeroCtrlResetTimer.Enabled = false;
            // 180000 ms = 180 s = 3 minutes between state-machine resets.
            this._cymeroCtrlResetTimer.Interval = 180000; // 3 Minuten
            // System.Timers.Timer raises Elapsed on a thread-pool thread unless a
            // SynchronizingObject is set, and none is set here.
            this._cymeroCtrlResetTimer.Elapsed += this.CymeroCtrlResetTimerElapsed;

            // Runs outside the try block below and catches its own errors.
            this.RemoveTmpMenus();

            try
            {
                // The controller is a shared instance owned by PrgAlbeVex. This form only
                // subscribes to it, and FrmAlbeVex_FormClosing unsubscribes both handlers again.
                this._cymeRoCtrl = PrgAlbeVex.CymeroCtrl;
                this._cymeRoCtrl.OnCymeRoEvent += this.OnCymeRoEvent;
                this._cymeRoCtrl.LineStatusChangeEvent += this.OnLineStatusChange;
                // The controller gets this form as its synchronization control. The closing
                // handler sets it back to null so no later work is routed to a disposed form.
                this._cymeRoCtrl.SyncControl = this;

                // Writes the settings block to the diagnostics log before any communication
                // starts.
                this.ReportSettings();

                // The values holder is linked to the same controller instance the form uses.
                this._cymeRoValues = new CymeRoValues();
                this._cymeRoValues.CymeRoControl = this._cymeRoCtrl;

                // Vorbereiten der Farbauswahl für die eingelesenen Kurven
                this.SetColorCollection();

                // Lizensierung..
                PrgAlbeVex.oeSi = new OeSi();
                // The dongle is read only when one is present. IsValid is checked afterwards in
                // both cases.
                if (PrgAlbeVex.oeSi.DongelExists)
                {
                    PrgAlbeVex.oeSi.ReadDongel();
                }

                // sind wir richtig lizensiert....? wenn nicht ist ein Prof/Ent Zugriff auch ok...
                if (!PrgAlbeVex.oeSi.IsValid)
                {
                    // The rating chosen here, or the one read from the dongle, is what SetOutfit
                    // switches on during Load to decide which features are shown.
                    PrgAlbeVex.oeSi.Rating = LicenseType.Professional;
                }
                else
                {
                    // Marks the install as registered, which skips the registration page that
                    // FrmAlbeVex_Load opens when IsRegistered is false.
                    Settings.Default.IsRegistered = true;
                }

                // Einstellungen Timer
                this._zipTimer = new System.Timers.Timer( (int)TimeSpan.FromHours(1).TotalMilliseconds );
                // The interval comes from the constructor argument: 1 hour = 3,600,000 ms. Enabled
                // is held off until AutoReset and the handler are set, then switched on.
                this._zipTimer.Enabled = false;
                // AutoReset true makes the zip run every hour for the life of the form, until the
                // closing handler disables it.
                this._zipTimer.AutoReset = true;
                this._zipTimer.Elapsed += this.DoZipDiag;
                // Once enabled here, the hourly zip starts counting while the form has not been
                // loaded yet.
                this._zipTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any failure in the setup above is only logged, so the form still opens with
                // whatever fields were assigned before the exception.
                string s = string.Format("Exception in FrmAlbeVex.FrmAlbeVex: {0}", ex.Message);
                FileDiagnose.Instance.ReportError(s);
            }
        }

        #endregion

        #region ##################### Programm ########################################
        // 1   Programm
        // 1.1 Event Handling
        // 1.2 Diverses / Unterstützung


        private void AboutCymero_Click(object sender, EventArgs e)
        {
            // Each UI handler in this class wraps its work the same way, so an exception is
            // written to the diagnostics file and never reaches the message loop.
            try
            {
                // Pumps pending messages, so the menu can close and repaint before the modal
                // dialog opens.
                Application.DoEvents();
                FrmBraradorInfo frmBraradorInfo = new FrmBraradorInfo();
                // Modal: input to the main window is blocked until the info dialog closes.
                frmBraradorInfo.ShowDialog();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.AboutCymero_Click : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Handles the Click event of the SettingsToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DoSettings(object sender, EventArgs e)
        {
            try
            {
                // The settings dialog gets this form as a constructor argument, plus the shared
                // controller and the current schema window, which may be null.
                FormSettings fs = new FormSettings(this);
                fs.CymeRoCtrl = this._cymeRoCtrl;
                fs.ActDataWnd = this._fActualData;
                fs.ShowDialog();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.DoSettings : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Timer Event, welches die Diagnose Dateien verkleinert und verwaltet.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
        private void DoZipDiag(object sender, ElapsedEventArgs e)
        {
            // Called every hour on a timer thread and once more, synchronously, from
            // FrmAlbeVex_FormClosing. Failures are only logged, so a failed zip does not stop the
            // hourly timer.
            try
            {
                ZipDiag zd = new ZipDiag();
                zd.DoZip();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.DoZipDiag : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Handles the FormClosing event of the FrmAlbeVex control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void FrmAlbeVex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The order matters. The zip timer is stopped before the final zip so the two cannot
            // overlap from here, and the controller hooks are removed last so no event reaches
            // this form while it closes.
            try
            {
                // _zipTimer stoppen und Daten zippen
                this._zipTimer.Enabled = false;
                // A final zip runs synchronously on the closing thread. Null is passed for the
                // event args because the handler does not read them.
                this.DoZipDiag(this, null);

                // Undoes the assignment made in FrmAlbeVex_Load.
                FileDiagnose.Instance.SyncControl = null;

                this._cymeRoCtrl.OnCymeRoEvent -= this.OnCymeRoEvent;
                this._cymeRoCtrl.LineStatusChangeEvent -= this.OnLineStatusChange;
                this._cymeRoCtrl.SyncControl = null;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.FrmAlbeVex_FormClosing : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Handles the Load event of the FrmAlbeVex control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FrmAlbeVex_Load(object sender, EventArgs e)
        {
            // The order at load time: diagnostics sync, license-based UI, serial-port choice,
            // controller start, parameter read, closing the splash form, and the registration
            // prompt.
            try
            {
                // Set here rather than in the constructor; the closing handler clears it again.
                FileDiagnose.Instance.SyncControl = this;

                // Enables the menus and buttons for the rating set in the constructor.
                this.SetOutfit();

                {
                    // Vorhandene serielle Ports ermitteln
                    List<string> availablePorts = this._cymeRoCtrl.SerialPort.AvailablePorts;

                    // Stays false when the saved port is not among those found, which triggers the
                    // port dialog below.
                    bool portIsSet = false;

                    // lassen wir den gespeicherten Port gelten wenns Kosher ist
                    foreach (string curPort in availablePorts)
                    {
                        // Compares case-insensitively through ToUpper. For example, a saved "com3"
                        // matches an available "COM3", and the saved string is then used as
                        // PortName unchanged.
                        if (Settings.Default.ComPort.ToUpper() == curPort.ToUpper())
                        {
                            this._cymeRoCtrl.SerialPort.PortName = Settings.Default.ComPort;
                            portIsSet = true;
                            break;
                        }
                    }

                    if (!portIsSet)
                    {
                        // The splash form is closed first so the port dialog is not hidden behind
                        // it.
                        PrgAlbeVex.StartupFrm.Close();
                        SeriellSettingFrm sf = new SeriellSettingFrm();
                        sf.CymeRoCtrl = this._cymeRoCtrl;
                        // Cancel returns from the whole Load handler. The controller is then never
                        // started, parameters are not read, the later splash close and the
                        // registration check are skipped, and the form opens without
                        // communication.
                        if (sf.ShowDialog() == DialogResult.Cancel)
                        {
                            // Meldung raus
                            string errorMsg = "Es wurde keine gültige Schnittstelle ausgewählt.\nFunktionen, welche auf der Kommunikation mit dem Regler basieren werden nicht funktionieren!";
                            MessageBox.Show(errorMsg, "Schnittstellenproblem", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                            return;
                        }

                        // The port dialog may leave the port open, and PortIsOk expects to control
                        // opening and closing itself.
                        this._cymeRoCtrl.SerialPort.Close();
                    }

                    // Port-Check
                    if (this.PortIsOk())
                    {
                        // Start runs only after the probe could open and close the port.
                        this._cymeRoCtrl.Start();
                    }
                    else
                    {
                        // When the probe fails, only this message is shown. Execution still
                        // continues to ReadParameter and the rest of the load steps.
                        string errorMsg = string.Format("Die gewählte Serielle Schnittstelle '{0}' kann nicht geöffnet werden!", this._cymeRoCtrl.SerialPort.PortName);
                        MessageBox.Show(errorMsg);
                    }
                }


                // ReadParameter returns a Task that is not awaited here, so Load continues at once
                // while the read is pending.
                Task t = this._cymeRoCtrl.ReadParameter();

                PrgAlbeVex.StartupFrm.Close();

                // Set to true in the constructor when the license is valid. Otherwise the
                // registration page opens as an MDI child on every start.
                if (Settings.Default.IsRegistered == false)
                {
                    this.albeVexRegistrierenToolStripMenuItem_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                string s = string.Format("Exception in FrmAlbeVex.FrmAlbeVex_Load: {0}", ex.Message);
                FileDiagnose.Instance.ReportError(s);
            }
        }

        /// <summary>
        /// Loggt die aktuellen Werte in die angegebene Datei
        /// </summary>
        private void LogData()
        {
            // Called after every controller event from OnCymeRoEvent. It builds one tblDataLog row
            // from ActualData, adds it to the in-memory table and, when UseSqlServer is set,
            // commits the table to the SQL store.
            try
            {
                // Logging is switched by this setting alone. When it is off, no row is created and
                // nothing is sent to the SQL store.
                if (!Settings.Default.DataLoggingActive)
                {
                    return;
                }

                CymeRoDataSet.tblDataLogRow ndr = this._cymeRoCtrl.CymeRoDataSet.tblDataLog.NewtblDataLogRow();
                // The timestamp is local time.
                ndr["logTimeStamp"] = DateTime.Now;

                // Temperaturen
                for (int i = 0; i < 16; i++)
                {
                    // Columns are named by position: i = 0 writes "T1" from Temperaturen[0], and i
                    // = 15 writes "T16". The loop needs at least 16 entries in Temperaturen, and
                    // the table needs columns T1 to T16.
                    ndr["T"
                        + (i + 1).ToString()] = this._cymeRoCtrl.ActualData.Temperaturen[i];
                }

                // Temeraturen
                ndr["T1Soll"] = this._cymeRoCtrl.ActualData.Tsoll1;
                ndr["T2Soll"] = this._cymeRoCtrl.ActualData.Tsoll2;
                ndr["T3Soll"] = this._cymeRoCtrl.ActualData.Tsoll3;
                ndr["TVL"] = this._cymeRoCtrl.ActualData.Tvl;
                ndr["TRL"] = this._cymeRoCtrl.ActualData.Trl;
                ndr["DT"] = this._cymeRoCtrl.ActualData.DT;

                // Rest
                ndr["Durchfluss"] = this._cymeRoCtrl.ActualData.DFL;
                ndr["Leistung"] = this._cymeRoCtrl.ActualData.Leistung;
                ndr["Tagesleistung"] = this._cymeRoCtrl.ActualData.LeistungTag;
                ndr["Gesamtleistung"] = this._cymeRoCtrl.ActualData.LeistungGesamt;

                // Ausgänge
                for (int i = 0; i < 16; i++)
                {
                    // Same naming scheme for outputs: A1 to A16 from Ausgaenge[0] to
                    // Ausgaenge[15].
                    ndr["A"
                        + (i + 1).ToString()] = this._cymeRoCtrl.ActualData.Ausgaenge[i];
                }

                // in DataTable
                this._cymeRoCtrl.CymeRoDataSet.tblDataLog.Rows.Add(ndr);

                // Persistieren in SqlServer
                if (Settings.Default.UseSqlServer)
                {
                    // A new SQL helper is created for each logged row. The commit receives the
                    // whole tblDataLog table, not just the new row.
                    CymeRoSqlSrv sqlSrv = new CymeRoSqlSrv();
                    sqlSrv.CommitLogData(this._cymeRoCtrl.CymeRoDataSet.tblDataLog);
                    // bei flotten Datenraten wird die Tabelle zu gross, also hier einkürzen....
                    if (this._fLogging == null)
                    {
                        // The table is trimmed only while no data-logger window is open, so a
                        // window that shows the in-memory log keeps its full history.
                        CymeRoSqlSrv.LimitTable(this._cymeRoCtrl.CymeRoDataSet.tblDataLog);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure at any step drops that sample's remaining work but does not stop later
                // events from logging.
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.LogData : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Opens the web window as a maximized MDI child. A new instance is created on every click,
        /// with no single-instance field.
        /// </summary>
        private void LookForUpdates_Click(object sender, EventArgs e)
        {
            try
            {
                FrmBraradorWeb frmw = new FrmBraradorWeb();
                frmw.MdiParent = this;
                frmw.WindowState = FormWindowState.Maximized;
                frmw.Show();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.LookForUpdates_Click : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Handles the Click event of the toolStripMenuItemActualData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnActualData(object sender, EventArgs e)
        {
            try
            {
                // Only the first click, or a click after the window was closed, builds the schema
                // window. Later clicks just activate it.
                if (this._fActualData == null)
                {
                    bool activeDataSchemaIsInvalid = false;

                    try
                    {
                        // An empty or malformed path makes the FileInfo constructor throw. The
                        // catch below treats that the same as a missing file.
                        FileInfo fi = new FileInfo(Settings.Default.SchemaName);

                        if (!fi.Exists)
                        {
                            activeDataSchemaIsInvalid = true;
                        }
                    }
                    catch
                    {
                        activeDataSchemaIsInvalid = true;
                    }

                    if (activeDataSchemaIsInvalid)
                    {
                        MessageBox.Show("Schema konnte nicht gefunden werden!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                        // A missing schema leads straight to the settings dialog, and the method
                        // returns without creating the window. The user must click again after
                        // fixing the path.
                        this.DoSettings(this, null);

                        return;
                    }

                    this._fActualData = new FormActualData();
                    this._fActualData.CymeRoCtrl = this._cymeRoCtrl;
                    this._fActualData.MdiParent = this;
                    // Subscribes the handler that nulls the field, which restores the
                    // single-instance check above.
                    this._fActualData.FormClosed += this.FActualDataFormClosed;
                    this._fActualData.Show();
                }

                this._fActualData.Activate();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.OnActualData : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Handles the LineStatusChange event of the CymeRoCtrl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnLineStatusChange(object sender, EventArgs e)
        {
            try
            {
                // Online stops a running reset timer. Offline always (re)starts it, so the state
                // machine is reset 3 minutes after the line drops and every 3 minutes after that
                // until it comes back.
                if (this._cymeRoCtrl.IsOnline)
                {
                    this.stlblLineStatus.Text = "Online";
                    this.stlblLineStatus.BackColor = System.Drawing.Color.LimeGreen;
                    // Enabled is checked first so the "stopped" info line is logged only when a
                    // reset timer was actually running.
                    if (this._cymeroCtrlResetTimer.Enabled)
                    {
                        FileDiagnose.Instance.ReportInfoForce("(OnLineStatusChange): cymeroCtrlResetTimer wurder angehalten");
                        this._cymeroCtrlResetTimer.Stop();
                    }
                }
                else
                {
                    this.stlblLineStatus.Text = "Offline";
                    this.stlblLineStatus.BackColor = System.Drawing.Color.DarkGreen;
                    FileDiagnose.Instance.ReportWarning("OnLineStatusChange: cymeroCtrlResetTimer wurder gestartet");
                    this._cymeroCtrlResetTimer.Start();
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.OnLineStatusChange : {0}", ex.Message));
            }
        }

        private void OnLockTablesForEdit(object sender, EventArgs e)
        {
            try
            {
                // Flips the check mark and hands the new state to the controller, so menu and
                // controller always agree after a click.
                this.mnuLockToEdit.Checked = !this.mnuLockToEdit.Checked;
                this._cymeRoCtrl.LockTables = this.mnuLockToEdit.Checked;
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.OnLockTablesForEdit : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Handles the CymeRoCtrlEvent event of the OekoPtrCtrl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnCymeRoEvent(object sender, EventArgs e)
        {
            try
            {
                // DoSyncWork runs before LogData, so the row written in LogData reads ActualData
                // after the controller's synchronous work for this event.
                this._cymeRoCtrl.DoSyncWork();

                this.LogData();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.OnCymeRoEvent : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Testet ob der Ökotemp-Port überhaupt verwendet werden kann.
        /// </summary>
        /// <returns>is der Port ok?</returns>
        private bool PortIsOk()
        {
            // Stays false when Open throws, which catches a missing or busy port.
            bool portIsOk = false;

            try
            {
                // Port-Check, ob der COM-Port grundsätzlich zur Verfügung steht 
                this._cymeRoCtrl.SerialPort.Close();
                this._cymeRoCtrl.SerialPort.Open();
                portIsOk = this._cymeRoCtrl.SerialPort.IsOpen;
                // The port is closed again after the probe. The controller's Start opens it for
                // real use.
                this._cymeRoCtrl.SerialPort.Close();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.PortIsOk : {0}", ex.Message));
            }

            return portIsOk;
        }

        private void ProcessMailEvents(object sender, EventArgs e)
        {
            try
            {
                if (this._fMailEvent == null)
                {
                    // Unlike the other child windows, FormClosed is subscribed after Show here.
                    // Either order leaves the field nulled when the window closes.
                    this._fMailEvent = new FormMailEvent();
                    this._fMailEvent.MdiParent = this;
                    this._fMailEvent.Show();
                    this._fMailEvent.FormClosed += this.FMailEventFormClosed;
                }
                else
                {
                    // An existing but minimized window is restored before being shown again.
                    if (this._fMailEvent.WindowState == FormWindowState.Minimized)
                    {
                        this._fMailEvent.WindowState = FormWindowState.Normal;
                    }

                    this._fMailEvent.Show();
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.ProcessMailEvents : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Entfernt alle im Designer angelegten temporären Steuerelemente
        /// </summary>
        private void RemoveTmpMenus()
        {
            try
            {
                // These three menus are created by the designer and added to the strip in
                // InitializeComponent, then taken off here. The items still exist through their
                // public fields.
                this.mnuStrMain.Items.Remove(this.mnuTables);
                this.mnuStrMain.Items.Remove(this.mnu24hData);
                this.mnuStrMain.Items.Remove(this.mnuDataLogging);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.RemoveTmpMenus : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Schreibt die aktuellen Einstellungen in die Logdatei.
        /// </summary>
        private void ReportSettings()
        {
            try
            {
                // Builds one multi-line block with CRLF breaks so the whole settings dump lands as
                // a single log entry.
                string s = "\r\n";
                s += "================== Aktuelle Einstellungen ====================\r\n";
                s += "Serielle Schnittstelle : \r\n";
                s += "------------------------ \r\n";
                s += "Baudrate     = " + Settings.Default.BaudRate.ToString() + "\r\n";
                s += "Port         = " + Settings.Default.ComPort + "\r\n";
                // The stored integer is cast to VerboseLevel so the log shows the enum name
                // instead of the number; an undefined value prints as a plain number.
                s += "VerboseLevel = " + ((VerboseLevel)Settings.Default.VerboseLevel).ToString() + "\r\n";
                s += "\r\n";
                s += "Sonstige Einstellungen : \r\n";
                s += "------------------------ \r\n";
                s += "DataLoggingActive = " + Settings.Default.DataLoggingActive.ToString() + "\r\n";
                s += "UseSqlServer      = " + Settings.Default.UseSqlServer.ToString() + "\r\n";
                s += "VersatileSerialisation  = " + Settings.Default.testVersatileSerialisation.ToString() + "\r\n";
                s += "SerUpdateInterval  = " + Settings.Default.SerUpdateInterval.ToString() + "\r\n";
                s += "================== Aktuelle Einstellungen ENDE ====================\r\n";
                // ReportInfoForce is used here, as for the reset-timer stop message, rather than
                // an ordinary info call.
                FileDiagnose.Instance.ReportInfoForce(s);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.ReportSettings : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Berechnet die zu nutzenden Farben für die Anzeige der Kurven in den ZedGraphen
        /// </summary>
        private void SetColorCollection()
        {
            try
            {
                // Builds a fresh list of 47 colors in a fixed order. The same list instance is
                // passed to the 24h and data-logger windows when they are created.
                this._colorCollection = new List<Color>();

                this._colorCollection.Add(Color.Red);
                this._colorCollection.Add(Color.Blue);
                this._colorCollection.Add(Color.Lime);
                this._colorCollection.Add(Color.FromArgb(255, 128, 0));
                this._colorCollection.Add(Color.Yellow);
                this._colorCollection.Add(Color.Cyan);
                this._colorCollection.Add(Color.Fuchsia);
                this._colorCollection.Add(Color.FromArgb(255, 192, 192));
                this._colorCollection.Add(Color.FromArgb(192, 192, 255));
                this._colorCollection.Add(Color.FromArgb(192, 255, 192));
                this._colorCollection.Add(Color.FromArgb(255, 224, 192));
                this._colorCollection.Add(Color.FromArgb(255, 255, 192));
                this._colorCollection.Add(Color.FromArgb(192, 255, 255));
                this._colorCollection.Add(Color.FromArgb(255, 192, 255));
                this._colorCollection.Add(Color.FromArgb(224, 224, 224));
                this._colorCollection.Add(Color.Maroon);
                this._colorCollection.Add(Color.FromArgb(128, 64, 0));
                this._colorCollection.Add(Color.Olive);
                this._colorCollection.Add(Color.Green);
                this._colorCollection.Add(Color.Teal);
                this._colorCollection.Add(Color.Navy);
                this._colorCollection.Add(Color.Purple);
                this._colorCollection.Add(Color.Gray);
                this._colorCollection.Add(Color.FromArgb(255, 128, 128));
                this._colorCollection.Add(Color.FromArgb(192, 0, 0));
                this._colorCollection.Add(Color.FromArgb(64, 0, 0));
                this._colorCollection.Add(Color.FromArgb(255, 192, 128));
                this._colorCollection.Add(Color.FromArgb(192, 64, 0));
                this._colorCollection.Add(Color.FromArgb(128, 64, 64));
                this._colorCollection.Add(Color.FromArgb(255, 255, 128));
                this._colorCollection.Add(Color.FromArgb(192, 192, 0));
                this._colorCollection.Add(Color.FromArgb(64, 64, 0));
                this._colorCollection.Add(Color.FromArgb(128, 255, 128));
                this._colorCollection.Add(Color.FromArgb(0, 192, 0));
                this._colorCollection.Add(Color.FromArgb(0, 64, 0));
                this._colorCollection.Add(Color.FromArgb(128, 255, 255));
                this._colorCollection.Add(Color.FromArgb(0, 192, 192));
                this._colorCollection.Add(Color.FromArgb(0, 64, 64));
                this._colorCollection.Add(Color.FromArgb(128, 128, 255));
                this._colorCollection.Add(Color.FromArgb(0, 0, 192));
                this._colorCollection.Add(Color.FromArgb(0, 0, 64));
                this._colorCollection.Add(Color.FromArgb(255, 128, 255));
                this._colorCollection.Add(Color.FromArgb(192, 0, 192));
                this._colorCollection.Add(Color.FromArgb(64, 0, 64));
                this._colorCollection.Add(Color.Silver);
                this._colorCollection.Add(Color.FromArgb(64, 64, 64));
                this._colorCollection.Add(Color.Black);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.SetColorCollection : {0}", ex.Message));
            }
        }

        /// <summary>
        /// The window title gets the rating suffix added, and the UI is enabled by rating.
        /// UnLicensed enables nothing. Lite enables only settings, heating circuits and tables.
        /// Professional enables settings and all five toolbar buttons. Enterprise and Master add
        /// the mail-event menu. A rating with no case leaves everything as the constructor set it.
        /// </summary>
        private void SetOutfit()
        {
            try
            {
                // Hidden by default. Only the Enterprise and Master cases make it visible again.
                this.mnuMailEventDef.Visible = false;

                switch (PrgAlbeVex.oeSi.Rating)
                {
                    case LicenseType.UnLicensed:
                        {
                            // Text is appended, so the suffix is added once per call to the
                            // designer title.
                            this.Text += " - Unlizenziert";
                            break;
                        }

                    case LicenseType.Lite:
                        {
                            this.Text += " - Lite";
                            this.tsBtnHk.Enabled = true;
                            this.tsBtnTables.Enabled = true;
                            this.mnuSettings.Enabled = true;
                            break;
                        }

                    case LicenseType.Professional:
                        {
                            this.Text += " - Professional";
                            this.mnuSettings.Enabled = true;
                            this.tsBtnHk.Enabled = true;
                            this.tsBtn24h.Enabled = true;
                            this.tsBtnLogging.Enabled = true;
                            this.tsBtnTables.Enabled = true;
                            this.tsBtnSchema.Enabled = true;
                            break;
                        }

                    case LicenseType.Enterprise:
                        {
                            this.Text += " - Enterprise";
                            this.mnuSettings.Enabled = true;
                            this.tsBtnHk.Enabled = true;
                            this.tsBtn24h.Enabled = true;
                            this.tsBtnLogging.Enabled = true;
                            this.tsBtnTables.Enabled = true;
                            this.tsBtnSchema.Enabled = true;
                            this.mnuMailEventDef.Visible = true;
                            break;
                        }

                    case LicenseType.Master:
                        {
                            this.Text += " - Master";
                            this.mnuSettings.Enabled = true;
                            this.tsBtnHk.Enabled = true;
                            this.tsBtn24h.Enabled = true;
                            this.tsBtnLogging.Enabled = true;
                            this.tsBtnTables.Enabled = true;
                            this.tsBtnSchema.Enabled = true;
                            this.mnuMailEventDef.Visible = true;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.SetOutfit : {0}", ex.Message));
            }
        }

        private void UpgradeSettings()
        {
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                Version version = assembly.GetName().Version;
                string ver = version.ToString();

                if (Settings.Default.ApplicationVersion != version.ToString())
                {
                    // ApplicationSettingsBase.Upgrade pulls in user settings from a previous
                    // application version. This runs before ReportSettings and the port check read
                    // them.
                    Settings.Default.Upgrade();
                    Settings.Default.ApplicationVersion = ver;
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.UpgradeSettings : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Despite the name, this handler tiles the MDI children horizontally. It is wired to the
        /// "Horizontal" menu item.
        /// </summary>
        private void anrrangierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                this.LayoutMdi(MdiLayout.TileHorizontal);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.anrrangierenToolStripMenuItem_Click : {0}", ex.Message));
            }
        }

        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                // This Exit overload raises FormClosing on the open forms, so
                // FrmAlbeVex_FormClosing does its final zip and unsubscribes. Whether closing was
                // cancelled ends up in the passed args, which are not read here.
                Application.Exit(new CancelEventArgs());
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.beendenToolStripMenuItem_Click : {0}", ex.Message));
            }
        }

        /// <summary>
        /// The FormClosed handlers below each reset their single-instance field. That reset is what
        /// lets the matching button or menu item create a new window next time.
        /// </summary>
        private void F24hFormClosed(object sender, FormClosedEventArgs e)
        {
            this._f24h = null;
        }

        private void FActualDataFormClosed(object sender, FormClosedEventArgs e)
        {
            this._fActualData = null;
        }

        private void FHKFormClosed(object sender, FormClosedEventArgs e)
        {
            this._fHK = null;
        }

        private void FLoggingFormClosed(object sender, FormClosedEventArgs e)
        {
            this._fLogging = null;
        }

        private void FMailEventFormClosed(object sender, FormClosedEventArgs e)
        {
            this._fMailEvent = null;
        }

        private void FTablesFormClosed(object sender, FormClosedEventArgs e)
        {
            this._fTables = null;
        }

        private void FdiagFormClosed(object sender, FormClosedEventArgs e)
        {
            this._fdiag = null;
        }

        private void kaskadierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                this.LayoutMdi(MdiLayout.Cascade);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.kaskadierenToolStripMenuItem_Click : {0}", ex.Message));
            }
        }

        private void mnuDiagClick(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();

                // Same single-instance pattern as the toolbar windows: it is created on the first
                // click and only activated afterwards.
                if (this._fdiag == null)
                {
                    this._fdiag = new FormDiag();
                    this._fdiag.MdiParent = this;
                    this._fdiag.FormClosed += this.FdiagFormClosed;
                    this._fdiag.Show();
                }

                this._fdiag.Activate();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.mnuDiagClick : {0}", ex.Message));
            }
        }

        /// <summary>
        /// Runs on a timer thread 3 minutes after the line went offline. It resets the controller's
        /// state machine and restarts itself. Only OnLineStatusChange seeing the line online stops
        /// this cycle.
        /// </summary>
        private void CymeroCtrlResetTimerElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                FileDiagnose.Instance.ReportWarning("cymeroCtrlResetTimer_Elapsed");
                this._cymeRoCtrl.ResetStateMachine();

                // The restart is needed because AutoReset is false. It is skipped when
                // ResetStateMachine throws, because the catch only logs.
                this._cymeroCtrlResetTimer.Start();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.cymeroCtrlResetTimer_Elapsed : {0}", ex.Message));
            }
        }

        private void tsBtn24h_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._f24h == null)
                {
                    // The 24h window receives the shared controller and the color list built in
                    // SetColorCollection.
                    this._f24h = new Form24h(this._cymeRoCtrl, this._colorCollection);
                    this._f24h.MdiParent = this;
                    this._f24h.FormClosed += this.F24hFormClosed;
                    this._f24h.Show();
                }

                this._f24h.Activate();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.tsBtn24h_Click : {0}", ex.Message));
            }
        }

        private void tsBtnHk_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._fHK == null)
                {
                    this._fHK = new FormHK(this._cymeRoCtrl);
                    this._fHK.MdiParent = this;
                    this._fHK.FormClosed += this.FHKFormClosed;
                    this._fHK.Show();
                }

                this._fHK.Activate();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.tsBtnHk_Click : {0}", ex.Message));
            }
        }

        private void tsBtnLogging_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other toolbar handlers, Activate runs only when the window already
                // exists. A newly created one relies on Show.
                if (this._fLogging == null)
                {
                    // While this window exists, LogData stops trimming the in-memory log table
                    // after SQL commits.
                    this._fLogging = new FormDataLogger(this._cymeRoCtrl, this._colorCollection);
                    this._fLogging.MdiParent = this;
                    this._fLogging.FormClosed += this.FLoggingFormClosed;
                    this._fLogging.Show();
                }
                else
                {
                    this._fLogging.Activate();
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.tsBtnLogging_Click : {0}", ex.Message));
            }
        }

        private void tsBtnTables_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._fTables == null)
                {
                    this._fTables = new FormTabellen(this._cymeRoCtrl);
                    this._fTables.MdiParent = this;
                    this._fTables.FormClosed += this.FTablesFormClosed;
                    this._fTables.Show();
                }

                this._fTables.Activate();
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.tsBtnTables_Click : {0}", ex.Message));
            }
        }

        private void vertikalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Application.DoEvents();
                this.LayoutMdi(MdiLayout.TileVertical);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError(string.Format("FrmAlbeVex.vertikalToolStripMenuItem_Click : {0}", ex.Message));
            }
        }

        #endregion

        /// <summary>
        /// Opens the registration page in a maximized MDI child. The handler serves the Info menu
        /// item and the start-up check in FrmAlbeVex_Load. A new window is created on every call,
        /// and this handler has no try/catch like the others.
        /// </summary>
        private void albeVexRegistrierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmBraradorWeb frmw = new FrmBraradorWeb();
            frmw.MdiParent = this;
            frmw.WindowState = FormWindowState.Maximized;
            frmw.webBrowserBraradorUpdates.Navigate("http://registration.example/customerregistration.aspx");
            frmw.Show();
        }

        #region ---------------Designer generated code-----------------
        /// <summary>
        /// Releases the designer component container, which owns the tool tip, and then the form
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs for both disposing and finalizer calls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, status strip and vertical toolbar and wires their click handlers. It
        /// also adds the three menus that RemoveTmpMenus takes off again and sets the form up as a
        /// maximized MDI container that calls FrmAlbeVex_Load and FrmAlbeVex_FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlbeVex));
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.stlblLineStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuStrMain = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fensterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kaskadierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anrrangierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vertikalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnoseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutCymero = new System.Windows.Forms.ToolStripMenuItem();
            this.LookForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.registrierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTables = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTablesParams = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTablesParamLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTablesParamSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTables24hData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTableClear24hData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTablesDataLogger = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTableClearDataLogger = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLockToEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataLogging = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataLoggingLoadFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLogDataSqlSrvLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataLoggingSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataLoggingSaveFileAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDataLoggingClear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu24hData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu24hDataLoadFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadFromSqlSrv = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu24hDataSaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu24hDataSaveFileAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnu24hDataClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMailEventDef = new System.Windows.Forms.ToolStripMenuItem();
            this.tspnlMain = new System.Windows.Forms.ToolStripPanel();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsBtnHk = new System.Windows.Forms.ToolStripButton();
            this.tsBtnTables = new System.Windows.Forms.ToolStripButton();
            this.tsBtn24h = new System.Windows.Forms.ToolStripButton();
            this.tsBtnLogging = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSchema = new System.Windows.Forms.ToolStripButton();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.statusStripMain.SuspendLayout();
            this.mnuStrMain.SuspendLayout();
            this.tspnlMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stlblLineStatus});
            this.statusStripMain.Location = new System.Drawing.Point(0, 683);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(965, 25);
            this.statusStripMain.TabIndex = 1;
            this.statusStripMain.Text = "statusStrip1";
            // 
            // stlblLineStatus
            // 
            this.stlblLineStatus.AutoSize = false;
            this.stlblLineStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.stlblLineStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.stlblLineStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.stlblLineStatus.Name = "stlblLineStatus";
            this.stlblLineStatus.Size = new System.Drawing.Size(60, 20);
            this.stlblLineStatus.Text = "offline";
            // 
            // mnuStrMain
            // 
            this.mnuStrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.fensterToolStripMenuItem,
            this.mnuSettings,
            this.diagnoseToolStripMenuItem,
            this.infoToolStripMenuItem,
            this.mnuTables,
            this.mnuDataLogging,
            this.mnu24hData,
            this.toolStripMenuItem4,
            this.mnuMailEventDef});
            this.mnuStrMain.Location = new System.Drawing.Point(0, 0);
            this.mnuStrMain.Name = "mnuStrMain";
            this.mnuStrMain.Size = new System.Drawing.Size(965, 24);
            this.mnuStrMain.TabIndex = 0;
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.dateiToolStripMenuItem.Text = "Programm";
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.beendenToolStripMenuItem.Text = "Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // fensterToolStripMenuItem
            // 
            this.fensterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kaskadierenToolStripMenuItem,
            this.anrrangierenToolStripMenuItem,
            this.vertikalToolStripMenuItem});
            this.fensterToolStripMenuItem.Name = "fensterToolStripMenuItem";
            this.fensterToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.fensterToolStripMenuItem.Text = "Fenster";
            // 
            // kaskadierenToolStripMenuItem
            // 
            this.kaskadierenToolStripMenuItem.Image = global::AlbeVex.Properties.Resources.Casscade;
            this.kaskadierenToolStripMenuItem.Name = "kaskadierenToolStripMenuItem";
            this.kaskadierenToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.kaskadierenToolStripMenuItem.Text = "Kaskadieren";
            this.kaskadierenToolStripMenuItem.Click += new System.EventHandler(this.kaskadierenToolStripMenuItem_Click);
            // 
            // anrrangierenToolStripMenuItem
            // 
            this.anrrangierenToolStripMenuItem.Image = global::AlbeVex.Properties.Resources.Horizontal;
            this.anrrangierenToolStripMenuItem.Name = "anrrangierenToolStripMenuItem";
            this.anrrangierenToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.anrrangierenToolStripMenuItem.Text = "Horizontal";
            this.anrrangierenToolStripMenuItem.Click += new System.EventHandler(this.anrrangierenToolStripMenuItem_Click);
            // 
            // vertikalToolStripMenuItem
            // 
            this.vertikalToolStripMenuItem.Image = global::AlbeVex.Properties.Resources.Vertikal;
            this.vertikalToolStripMenuItem.Name = "vertikalToolStripMenuItem";
            this.vertikalToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.vertikalToolStripMenuItem.Text = "Vertikal";
            this.vertikalToolStripMenuItem.Click += new System.EventHandler(this.vertikalToolStripMenuItem_Click);
            // 
            // mnuSettings
            // 
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Size = new System.Drawing.Size(82, 20);
            this.mnuSettings.Text = "Einstellungen";
            this.mnuSettings.Click += new System.EventHandler(this.DoSettings);
            // 
            // diagnoseToolStripMenuItem
            // 
            this.diagnoseToolStripMenuItem.Name = "diagnoseToolStripMenuItem";
            this.diagnoseToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.diagnoseToolStripMenuItem.Text = "Diagnose";
            this.diagnoseToolStripMenuItem.Click += new System.EventHandler(this.mnuDiagClick);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AboutCymero,
            this.LookForUpdates,
            this.registrierenToolStripMenuItem});
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.infoToolStripMenuItem.Text = "Info";
            // 
            // AboutCymero
            // 
            this.AboutCymero.Image = ((System.Drawing.Image)(resources.GetObject("AboutCymero.Image")));
            this.AboutCymero.Name = "AboutCymero";
            this.AboutCymero.Size = new System.Drawing.Size(174, 22);
            this.AboutCymero.Text = "Über Ökotemp";
            this.AboutCymero.Click += new System.EventHandler(this.AboutCymero_Click);
            // 
            // LookForUpdates
            // 
            this.LookForUpdates.Image = ((System.Drawing.Image)(resources.GetObject("LookForUpdates.Image")));
            this.LookForUpdates.Name = "LookForUpdates";
            this.LookForUpdates.Size = new System.Drawing.Size(174, 22);
            this.LookForUpdates.Text = "Ökotemp im WWW";
            this.LookForUpdates.Click += new System.EventHandler(this.LookForUpdates_Click);
            // 
            // registrierenToolStripMenuItem
            // 
            this.registrierenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("registrierenToolStripMenuItem.Image")));
            this.registrierenToolStripMenuItem.Name = "registrierenToolStripMenuItem";
            this.registrierenToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.registrierenToolStripMenuItem.Text = "Registrieren";
            this.registrierenToolStripMenuItem.Click += new System.EventHandler(this.albeVexRegistrierenToolStripMenuItem_Click);
            // 
            // mnuTables
            // 
            this.mnuTables.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTablesParams,
            this.mnuTables24hData,
            this.mnuTablesDataLogger,
            this.toolStripMenuItem3,
            this.mnuLockToEdit});
            this.mnuTables.Name = "mnuTables";
            this.mnuTables.Size = new System.Drawing.Size(59, 20);
            this.mnuTables.Text = "Tabellen";
            // 
            // mnuTablesParams
            // 
            this.mnuTablesParams.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTablesParamLoad,
            this.mnuTablesParamSave});
            this.mnuTablesParams.Name = "mnuTablesParams";
            this.mnuTablesParams.Size = new System.Drawing.Size(213, 22);
            this.mnuTablesParams.Text = "Parameter";
            // 
            // mnuTablesParamLoad
            // 
            this.mnuTablesParamLoad.Name = "mnuTablesParamLoad";
            this.mnuTablesParamLoad.Size = new System.Drawing.Size(159, 22);
            this.mnuTablesParamLoad.Text = "Datei laden";
            // 
            // mnuTablesParamSave
            // 
            this.mnuTablesParamSave.Name = "mnuTablesParamSave";
            this.mnuTablesParamSave.Size = new System.Drawing.Size(159, 22);
            this.mnuTablesParamSave.Text = "Datei speichern";
            // 
            // mnuTables24hData
            // 
            this.mnuTables24hData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTableClear24hData});
            this.mnuTables24hData.Name = "mnuTables24hData";
            this.mnuTables24hData.Size = new System.Drawing.Size(213, 22);
            this.mnuTables24hData.Text = "24 Stunden Daten";
            // 
            // mnuTableClear24hData
            // 
            this.mnuTableClear24hData.Name = "mnuTableClear24hData";
            this.mnuTableClear24hData.Size = new System.Drawing.Size(152, 22);
            this.mnuTableClear24hData.Text = "Tabelle leeren";
            // 
            // mnuTablesDataLogger
            // 
            this.mnuTablesDataLogger.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTableClearDataLogger});
            this.mnuTablesDataLogger.Name = "mnuTablesDataLogger";
            this.mnuTablesDataLogger.Size = new System.Drawing.Size(213, 22);
            this.mnuTablesDataLogger.Text = "Datenlogger";
            // 
            // mnuTableClearDataLogger
            // 
            this.mnuTableClearDataLogger.Name = "mnuTableClearDataLogger";
            this.mnuTableClearDataLogger.Size = new System.Drawing.Size(152, 22);
            this.mnuTableClearDataLogger.Text = "Tabelle leeren";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(210, 6);
            // 
            // mnuLockToEdit
            // 
            this.mnuLockToEdit.Name = "mnuLockToEdit";
            this.mnuLockToEdit.Size = new System.Drawing.Size(213, 22);
            this.mnuLockToEdit.Text = "für Texteingabe verriegeln";
            this.mnuLockToEdit.Click += new System.EventHandler(this.OnLockTablesForEdit);
            // 
            // mnuDataLogging
            // 
            this.mnuDataLogging.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDataLoggingLoadFile,
            this.mnuLogDataSqlSrvLoad,
            this.mnuDataLoggingSaveFile,
            this.mnuDataLoggingSaveFileAs,
            this.toolStripMenuItem1,
            this.mnuDataLoggingClear});
            this.mnuDataLogging.Name = "mnuDataLogging";
            this.mnuDataLogging.Size = new System.Drawing.Size(112, 20);
            this.mnuDataLogging.Text = "Datenaufzeichnung";
            // 
            // mnuDataLoggingLoadFile
            // 
            this.mnuDataLoggingLoadFile.Name = "mnuDataLoggingLoadFile";
            this.mnuDataLoggingLoadFile.Size = new System.Drawing.Size(189, 22);
            this.mnuDataLoggingLoadFile.Text = "Datei laden";
            // 
            // mnuLogDataSqlSrvLoad
            // 
            this.mnuLogDataSqlSrvLoad.Name = "mnuLogDataSqlSrvLoad";
            this.mnuLogDataSqlSrvLoad.Size = new System.Drawing.Size(189, 22);
            this.mnuLogDataSqlSrvLoad.Text = "von SQL Server laden";
            // 
            // mnuDataLoggingSaveFile
            // 
            this.mnuDataLoggingSaveFile.Name = "mnuDataLoggingSaveFile";
            this.mnuDataLoggingSaveFile.Size = new System.Drawing.Size(189, 22);
            this.mnuDataLoggingSaveFile.Text = "Speichern";
            // 
            // mnuDataLoggingSaveFileAs
            // 
            this.mnuDataLoggingSaveFileAs.Name = "mnuDataLoggingSaveFileAs";
            this.mnuDataLoggingSaveFileAs.Size = new System.Drawing.Size(189, 22);
            this.mnuDataLoggingSaveFileAs.Text = "Speichern unter";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(186, 6);
            // 
            // mnuDataLoggingClear
            // 
            this.mnuDataLoggingClear.Name = "mnuDataLoggingClear";
            this.mnuDataLoggingClear.Size = new System.Drawing.Size(189, 22);
            this.mnuDataLoggingClear.Text = "Daten löschen";
            // 
            // mnu24hData
            // 
            this.mnu24hData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu24hDataLoadFile,
            this.mnuLoadFromSqlSrv,
            this.mnu24hDataSaveFile,
            this.mnu24hDataSaveFileAs,
            this.toolStripMenuItem2,
            this.mnu24hDataClear});
            this.mnu24hData.Name = "mnu24hData";
            this.mnu24hData.Size = new System.Drawing.Size(106, 20);
            this.mnu24hData.Text = "24 Stunden Daten";
            // 
            // mnu24hDataLoadFile
            // 
            this.mnu24hDataLoadFile.Name = "mnu24hDataLoadFile";
            this.mnu24hDataLoadFile.Size = new System.Drawing.Size(189, 22);
            this.mnu24hDataLoadFile.Text = "Datei laden";
            // 
            // mnuLoadFromSqlSrv
            // 
            this.mnuLoadFromSqlSrv.Name = "mnuLoadFromSqlSrv";
            this.mnuLoadFromSqlSrv.Size = new System.Drawing.Size(189, 22);
            this.mnuLoadFromSqlSrv.Text = "von SQL Server laden";
            // 
            // mnu24hDataSaveFile
            // 
            this.mnu24hDataSaveFile.Name = "mnu24hDataSaveFile";
            this.mnu24hDataSaveFile.Size = new System.Drawing.Size(189, 22);
            this.mnu24hDataSaveFile.Text = "Speichern";
            // 
            // mnu24hDataSaveFileAs
            // 
            this.mnu24hDataSaveFileAs.Name = "mnu24hDataSaveFileAs";
            this.mnu24hDataSaveFileAs.Size = new System.Drawing.Size(189, 22);
            this.mnu24hDataSaveFileAs.Text = "Speichern unter...";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(186, 6);
            // 
            // mnu24hDataClear
            // 
            this.mnu24hDataClear.Name = "mnu24hDataClear";
            this.mnu24hDataClear.Size = new System.Drawing.Size(189, 22);
            this.mnu24hDataClear.Text = "Daten löschen";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(12, 20);
            // 
            // mnuMailEventDef
            // 
            this.mnuMailEventDef.Image = ((System.Drawing.Image)(resources.GetObject("mnuMailEventDef.Image")));
            this.mnuMailEventDef.Name = "mnuMailEventDef";
            this.mnuMailEventDef.Size = new System.Drawing.Size(114, 20);
            this.mnuMailEventDef.Text = "E-Mail Ereignisse";
            this.mnuMailEventDef.Click += new System.EventHandler(this.ProcessMailEvents);
            // 
            // tspnlMain
            // 
            this.tspnlMain.Controls.Add(this.tsMain);
            this.tspnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.tspnlMain.Location = new System.Drawing.Point(0, 24);
            this.tspnlMain.Name = "tspnlMain";
            this.tspnlMain.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tspnlMain.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tspnlMain.Size = new System.Drawing.Size(32, 659);
            // 
            // tsMain
            // 
            this.tsMain.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnHk,
            this.tsBtnTables,
            this.tsBtn24h,
            this.tsBtnLogging,
            this.tsBtnSchema});
            this.tsMain.Location = new System.Drawing.Point(0, 4);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(32, 145);
            this.tsMain.TabIndex = 0;
            // 
            // tsBtnHk
            // 
            this.tsBtnHk.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnHk.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnHk.Image")));
            this.tsBtnHk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnHk.Name = "tsBtnHk";
            this.tsBtnHk.Size = new System.Drawing.Size(30, 20);
            this.tsBtnHk.Text = "HK";
            this.tsBtnHk.ToolTipText = "Heizkreise";
            this.tsBtnHk.Click += new System.EventHandler(this.tsBtnHk_Click);
            // 
            // tsBtnTables
            // 
            this.tsBtnTables.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnTables.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnTables.Image")));
            this.tsBtnTables.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnTables.Name = "tsBtnTables";
            this.tsBtnTables.Size = new System.Drawing.Size(30, 20);
            this.tsBtnTables.Text = "Tabellen";
            this.tsBtnTables.Click += new System.EventHandler(this.tsBtnTables_Click);
            // 
            // tsBtn24h
            // 
            this.tsBtn24h.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtn24h.Image = ((System.Drawing.Image)(resources.GetObject("tsBtn24h.Image")));
            this.tsBtn24h.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn24h.Name = "tsBtn24h";
            this.tsBtn24h.Size = new System.Drawing.Size(30, 20);
            this.tsBtn24h.Text = "24h";
            this.tsBtn24h.ToolTipText = "24h Datensatz";
            this.tsBtn24h.Click += new System.EventHandler(this.tsBtn24h_Click);
            // 
            // tsBtnLogging
            // 
            this.tsBtnLogging.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnLogging.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnLogging.Image")));
            this.tsBtnLogging.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnLogging.Name = "tsBtnLogging";
            this.tsBtnLogging.Size = new System.Drawing.Size(30, 20);
            this.tsBtnLogging.Text = "Loggen";
            this.tsBtnLogging.ToolTipText = "Datenlogger";
            this.tsBtnLogging.Click += new System.EventHandler(this.tsBtnLogging_Click);
            // 
            // tsBtnSchema
            // 
            this.tsBtnSchema.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSchema.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSchema.Image")));
            this.tsBtnSchema.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSchema.Name = "tsBtnSchema";
            this.tsBtnSchema.Size = new System.Drawing.Size(30, 20);
            this.tsBtnSchema.Text = "Schema";
            this.tsBtnSchema.ToolTipText = "Schema";
            this.tsBtnSchema.Click += new System.EventHandler(this.OnActualData);
            // 
            // FrmAlbeVex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(965, 708);
            this.Controls.Add(this.tspnlMain);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.mnuStrMain);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuStrMain;
            this.Name = "FrmAlbeVex";
            this.Text = "ÖkoTemp Studio 2008";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmAlbeVex_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAlbeVex_FormClosing);
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.mnuStrMain.ResumeLayout(false);
            this.mnuStrMain.PerformLayout();
            this.tspnlMain.ResumeLayout(false);
            this.tspnlMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
