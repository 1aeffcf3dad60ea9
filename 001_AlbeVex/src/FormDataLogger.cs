using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NorneLor.Diagnose;
using ZedGraph;

namespace AlbeVex
{
    public partial class FormDataLogger : Form
    {
        string wndTitle = string.Empty;

        //Chart des Data-Loggers, enthält alle auszuwertenden Temperaturen/Curves und alle auszuwertenden Ausgänge/Curves
        private CymeRoChart chart;

        //zwei Kopien von Datenpunktelsiten, um in den Daten vom Start weg rückwärts navigieren zu können
        //wobei die Ausgänge mit ihren Änderungszeiten in der Liste ausgaengeLog gehalten werden (bool bei den Ausgängen, double bei den Temperaturen/Messwerten
        private List<PointPairList> ausgaengeLog = new List<PointPairList>();

        //Hilfsvariable, um bei der Änderung von Checkboxen unnötiges Diagramm-Refresh zu verhindern
        private bool doRefresh = true;

        //Farben,...
        private List<Color> colors;

        //Handling für OpenFileDialog
        private OpenFileDialog dlgOpenFile;
        private ToolStripMenuItem frmMenu;
        private CymeRoControl cymeRoCtrl;

        //Hilfsvariablen, um spartanische Verwaltung für das Home-Menu herstellen zu können
        //also eine Realisierung eines Menüs auf einem anderen Formular als das Hauptformular dieser Applikation
        private FrmAlbeVex parentForm;

        //Spalshcontainer für die zwei sichtbaren Hälften des Datelogger-Formulars
        private SplitContainer spcDataLogger;

        //aufnehmendes Panel für die Checkboxen, abschaltbar bzw. ein- und ausrückbar
        private Panel pnlCheckboxes;
        private Panel pnlDataLogMain;

        //Hilfsvariablen, um Diagramm-Refresh zu verhindern, ehes alles initialisiert worden ist
        private bool initialized = false;

        //Hilfsbariablen, um das Ladens aus einer XML-Datei in einem gesonderten Thread laden zu können
        private bool loadThreadNotDone = false;
        private CheckBox cbDataLoggingActive;

        //zwei Kopien von Datenpunktelsiten, um in den Daten vom Start weg rückwärts navigieren zu können
        //die Temperaturwerten sind double.MaxValue, wenn dein Datenpunkt zum Zeitpunkt nicht existiert
        //die Ausgänge mit ihren Änderungszeiten in der Liste, falls bool nicht bekannt, dann gibt es hier keinen Eintrag
        private List<PointPairList> temperaturenLog = new List<PointPairList>();
        private CymeRoDataSet cymeRoDataSet;
        private ContextMenuStrip cmnuLogChart;
        private ToolStripMenuItem cmnAnalogGrid;
        private ToolStripMenuItem cmnuDigitalGrid;
        private ContextMenuStrip cmnuCb;
        private ToolStripMenuItem cmnuAllOn;
        private ToolStripMenuItem cmnuAllOff;
        private ToolStripMenuItem cmnuCursor;
        private CheckBox cbSqlSrvBlocked;

        /// <summary>
        /// Konstruktor des Data-Loggers
        /// </summary>
        /// <param name="theCymeRoCtrl">Steuerung, deren Daten aufgezeichnet werden</param>
        /// <param name="aColorList">Liste der Farben</param>
        public FormDataLogger(CymeRoControl theCymeRoCtrl, List<Color> aColorList)
        {
            try
            {
                InitializeComponent();
                wndTitle = Text;
                dlgOpenFile = new OpenFileDialog();
                Activated += OnFrmActivated;
                Deactivate += OnFrmDeActivate;

                chart = new CymeRoChart("Data-Logger");
                chart.Is24hData = false;
                spcDataLogger.Panel2.Controls.Add(chart);
                chart.Dock = DockStyle.Fill;
                chart.ContextMenuBuilder += chart_ContextMenuBuilder;
                cmnAnalogGrid.Checked = chart.AnalogGridVisible;
                cmnAnalogGrid.Click += cmnTempGrid_Click;
                cmnuDigitalGrid.Checked = chart.DigitalGridVisible;
                cmnuDigitalGrid.Click += cmnuOutputGrid_Click;

                cymeRoCtrl = theCymeRoCtrl;
                colors = aColorList;

                //gespeicherte Auswahl der Kurven als Bitmaske
                long aSelection = Properties.Settings.Default.SelectionLogger;
                // The mask is shifted left once per checkbox, so with a long the scheme holds up
                // to 64 curves.
                long aMask = 0x00000001;
                int posX = 3;
                int posY = 3;

                // Checkboxes are stacked vertically with 2 pixels between them, in the order
                // temperatures, flow, outputs; this order also fixes the bit positions in the
                // saved selection.
                Dictionary<string, TemperatureCurve>.ValueCollection myTemperaturen = chart.Temperature.Values;
                foreach (var curve in myTemperaturen)
                {
                    pnlCheckboxes.Controls.Add(curve.CurveCheckBox);
                    curve.CurveCheckBox.Location = new Point(posX, posY);
                    posY += curve.CurveCheckBox.Height + 2;
                    // The checkboxes are set before the CheckedChanged handler is attached, so
                    // restoring the selection does not trigger a chart refresh for each box.
                    curve.CurveCheckBox.Checked = (aSelection & aMask) > 0;
                    curve.CurveCheckBox.CheckedChanged += CurveCheckBox_CheckedChanged;
                    aMask <<= 1;
                }

                pnlCheckboxes.Controls.Add(chart.Flow.CurveCheckBox);
                chart.Flow.CurveCheckBox.Location = new Point(posX, posY);
                posY += chart.Flow.CurveCheckBox.Height + 2;
                chart.Flow.CurveCheckBox.Checked = (aSelection & aMask) > 0;
                chart.Flow.CurveCheckBox.CheckedChanged += CurveCheckBox_CheckedChanged;
                aMask <<= 1;

                Dictionary<string, IOCurve>.ValueCollection myIos = chart.Output.Values;
                foreach (var curve in myIos)
                {
                    pnlCheckboxes.Controls.Add(curve.CurveCheckBox);
                    curve.CurveCheckBox.Location = new Point(posX, posY);
                    posY += curve.CurveCheckBox.Height + 2;
                    curve.CurveCheckBox.Checked = (aSelection & aMask) > 0;
                    curve.CurveCheckBox.CheckedChanged += CurveCheckBox_CheckedChanged;
                    aMask <<= 1;
                }

                // OnPropertyChanged makes bound values update as soon as the checkbox changes, not
                // only on validation.
                cbDataLoggingActive.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.FormDataLogger :" + aException.Message);
            }
        }

        /// <summary>
        /// Übertragen aller Datensätze des Data-Loggers in das Diagramm
        /// </summary>
        public void FillChart()
        {
            try
            {
                FormProgress myProgressForm = new FormProgress();
                // AcceptChanges runs before Select so the rows read here are the committed state
                // of the table.
                cymeRoCtrl.CymeRoDataSet.tblDataLog.AcceptChanges();
                // Rows are sorted ascending so each curve receives its points in time order and
                // MaxTime ends on the newest record.
                DataRow[] allRows = cymeRoCtrl.CymeRoDataSet.tblDataLog.Select(null, "logTimeStamp ASC");
                myProgressForm.Text += string.Format(" - Übertragen von {0} Datensätzen ins Diagram", allRows.Length);
                myProgressForm.pbMain.Maximum = allRows.Length;
                myProgressForm.pbMain.ForeColor = Color.Lime;
                myProgressForm.Show();
                if (allRows.Length > 0)
                {
                    // MinTime is taken from the first row only when rows exist, since indexing an
                    // empty array would throw.
                    chart.MinTime = Convert.ToDateTime(allRows[0][0]);
                }

                foreach (DataRow aRow in allRows)
                {
                    //logTimeStamp ist die erste Spalte, die Messwerte beginnen bei Index 1
                    int index = 1;
                    DateTime timeStamp = Convert.ToDateTime(aRow[0]);
                    for (int i = 0; i < 16; i++)
                    {
                        chart.Temperature["T" + (i + 1).ToString()].Add(Convert.ToDouble(aRow[index++]), timeStamp);
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        chart.Temperature["Ts" + (i + 1).ToString()].Add(Convert.ToDouble(aRow[index++]), timeStamp);
                    }
                    //TVL_TRL_DT
                    chart.Temperature["TVL"].Add(Convert.ToDouble(aRow[index++]), timeStamp);
                    chart.Temperature["TRL"].Add(Convert.ToDouble(aRow[index++]), timeStamp);
                    chart.Temperature["DT"].Add(Convert.ToDouble(aRow[index++]), timeStamp);
                    //FLOW
                    chart.Flow.Add(Convert.ToDouble(aRow[index++]), timeStamp);
                    //TempMin...Max, brauchen wir im Data-Logger nicht
                    index += 3;
                    //AUSGÄNGE
                    for (int i = 0; i < 16; i++)
                    {
                        chart.Output["A" + (i + 1).ToString()].Add(Convert.ToBoolean(aRow[index++]), timeStamp);
                    }
                    // MaxTime is updated per row, so after the loop it holds the newest timestamp;
                    // UpdateLogGraphs relies on it to add only later rows.
                    chart.MaxTime = timeStamp;
                    myProgressForm.pbMain.Value += 1;
                }
                chart.AxisChange();
                chart.Refresh();
                myProgressForm.Close();
                Application.DoEvents();
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.FillChart :" + aException.Message);
            }
        }

        /// <summary>
        /// Prüfung, ob nach Aufheben der Blockierung die aus der Datei geladenen Daten in die Datenbank übernommen werden sollen
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void VerifySqlBlocking(object sender, EventArgs e)
        {
            try
            {
                if (!Properties.Settings.Default.UseSqlServer) return;
                // Only clearing the block acts: the user either commits the file data to the
                // database, or the file data is discarded and the table is reloaded from the
                // database with the checkbox disabled.
                if (!cbSqlSrvBlocked.Checked)
                {
                    if (MessageBox.Show("Sollen die von der Datei geladenen Daten in die Datenbank übernommen werden?", "Sicherheitsabfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        UpdateLogDataInSqlSrv();
                    }
                    else
                    {
                        cbSqlSrvBlocked.Enabled = false;
                        // DataLoggingClear writes the current table to XML only when SQL Server is
                        // not used; in this branch SQL Server is in use, so it just empties table
                        // and chart.
                        DataLoggingClear(this, null);
                        LoadLogDataFromSqlSrv();
                        FillChart();
                    }
                }
            }
            catch (Exception aExc)
            {
                FileDiagnose.Instance.ReportError("FormDataLogger.VerifySqlBlocking : " + aExc.Message);
            }
        }

        /// <summary>
        /// Anpassen der Breite der Checkboxen an die Breite des Panels
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void pnlCheckboxes_Resize(object sender, EventArgs e)
        {
            foreach (Control child in pnlCheckboxes.Controls)
            {
                // Each checkbox takes the full panel width, so long labels stay readable as the
                // splitter moves.
                child.Width = pnlCheckboxes.Width;
            }
        }

        /// <summary>
        /// CurveCheckBoxCheck-Event-Handling, um die gewünschten Daten darstellen zu können
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void CurveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While a bulk toggle is running, doRefresh is false and the chart is redrawn only
                // once at its end.
                if (doRefresh)
                {
                    chart.AxisChange();
                    chart.Refresh();
                }
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.CurveCheckBox_CheckedChanged :" + aException.Message);
            }
        }

        /// <summary>
        /// Löschen des Data-Logger Chart
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">Zugehörige Argumente für den Event - Handler</param>
        private void DataLog_TableCleared(object sender, DataTableClearEventArgs e)
        {
            try
            {
                // Clearing the data table also clears the chart, keeping both in step.
                chart.Clear();
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.DataLog_TableCleared :" + aException.Message);
            }
        }

        /// <summary>
        /// Ausführung der Konsequenzen, wenn der ContextClearDataLog Menüpunkt gewählt wird (Datensätze werden als Xml-Datei gespeichert und aus dem Datenlogger werden die Logging-Datensätze gelöscht)
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void DataLoggingClear(object sender, EventArgs e)
        {
            try
            {
                // Without SQL Server the records are saved to an XML file before clearing, so they
                // are not lost; with SQL Server they are cleared without a file copy.
                if (!Properties.Settings.Default.UseSqlServer)
                {
                    OnLogDataSaveToFile(this, null);
                }
                //DataLog löschen
                cymeRoCtrl.CymeRoDataSet.tblDataLog.Clear();
                chart.Clear();
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.DataLoggingClear :" + aException.Message);
            }
        }

        /// <summary>
        /// Ausführung der Konsequenzen, wenn der ContextDataLoggingSaveFileAs Menüpunkt gewählt wird (Datensätze werden als Xml-Datei gespeichert)
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void DataLoggingSaveFileAs(object sender, EventArgs e)
        {
            try
            {
                //DataLog als XML-File wegschreiben
                SaveFileDialog aDlg = new SaveFileDialog();
                aDlg.InitialDirectory = cymeRoCtrl.PathLogData;
                // The suggested name follows the same timestamp pattern as OnLogDataSaveToFile, so
                // both save paths produce comparable names.
                aDlg.FileName = Path.Combine(cymeRoCtrl.PathLogData, chart.MaxTime.ToString("yyyyMMdd_HHmmss") + "LogData.xml");
                if (aDlg.ShowDialog() == DialogResult.OK)
                {
                    cymeRoCtrl.CymeRoDataSet.tblDataLog.WriteXml(aDlg.FileName);
                }
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.DataLoggingSaveFileAs :" +
                                                   aException.Message);
            }
        }

        /// <summary>
        /// Neue laufzeitliche Zusammenstellung der Menüs entsprechend der Lizenzen
        /// </summary>
        private void SetOutfit()
        {
            FrmAlbeVex myParentForm = MdiParent as FrmAlbeVex;
            try
            {
                // Master licences keep the full designer layout and return early; all other levels
                // start from a restricted state that the switch then opens up.
                if (PrgAlbeVex.oeSi.Rating == LicenseType.Master)
                {
                    return;
                }
                //hier Liste der Ratings - und an das Outfit anpassen
                frmMenu.Visible = false;
                cbDataLoggingActive.Enabled = false;
                cbSqlSrvBlocked.Visible = false;
                switch (PrgAlbeVex.oeSi.Rating)
                {
                    case LicenseType.Lite:
                        //nur Arbeit mit Cymero, keine eigene Datenaufzeichnung,  keine Bilder aufzeichnen
                        break;
                    case LicenseType.Professional:
                        //nur Arbeit mit Cymero, eigene Datenaufzeichnung im Lokal-Round-Robin,
                        //keine Bilder aufzeichnen
                        cbDataLoggingActive.Enabled = true;
                        //DataLogging
                        cbSqlSrvBlocked.Visible = Properties.Settings.Default.UseSqlServer;
                        frmMenu.Visible = true;
                        break;
                    case LicenseType.Enterprise:
                        //nur Arbeit mit Cymero, eigene Datenaufzeichnung im Lokal-Round-Robin,
                        //eigene Datenaufzeichnung im DB-Round-Robin
                        //keine Bilder aufzeichnen
                        frmMenu.Visible = true;
                        cbSqlSrvBlocked.Visible = Properties.Settings.Default.UseSqlServer;
                        cbDataLoggingActive.Enabled = true;
                        break;
                    case LicenseType.Master:
                        //Datenaufzeichnung im Lokal-Round-Robin, Datenaufzeichnung im DB-Round-Robin, Bilder aufzeichnen
                        frmMenu.Visible = true;
                        cbSqlSrvBlocked.Visible = Properties.Settings.Default.UseSqlServer;
                        cbDataLoggingActive.Enabled = true;
                        break;
                }
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.SetOutfit :" + aException.Message);
            }
        }


        /// <summary>
        /// Laden des Menüs des Data-Loggers (um Mneü und sein Laufzeitverhalten beeinflussen/verwalten zu können)
        /// </summary>
        private void DynamicMenuLoad()
        {
            try
            {
                // The data-logger menu lives on the main form and is shared, so handlers are
                // attached here on load and detached again in DynamicMenuUnload.
                parentForm.mnuStrMain.Items.Add(frmMenu);
                parentForm.mnuDataLoggingLoadFile.Click += OnLogDataLoadFromFile;
                parentForm.mnuDataLoggingSaveFile.Click += OnLogDataSaveToFile;
                parentForm.mnuDataLoggingSaveFileAs.Click += DataLoggingSaveFileAs;
                parentForm.mnuDataLoggingClear.Click += DataLoggingClear;
                // The SQL load item is wired only when SQL Server use is configured; otherwise it
                // is hidden.
                if (Properties.Settings.Default.UseSqlServer)
                {
                    parentForm.mnuLogDataSqlSrvLoad.Click += mnuLoadFromSqlSrv_Click;
                }
                else
                {
                    parentForm.mnuLogDataSqlSrvLoad.Visible=false;
                }
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.DynamicMenuLoad :" + aException.Message);
            }
        }

        private void mnuLoadFromSqlSrv_Click(object sender, EventArgs e)
        {
            try
            {
                //Evtl. müssen wir hier den SQL Server ansprechen (wenn er denn da ist)
                cymeRoCtrl.OnCymeRoEvent -= OnCymeRoEvent;
                try
                {
                    FormSqlSelect aFormFromSqlSelect = new FormSqlSelect(cymeRoCtrl.CymeRoDataSet.tblDataLog.TableName);
                    if (aFormFromSqlSelect.ShowDialog()==DialogResult.OK)
                    {
                        // A dialog that returns OK without a data adapter leaves the current table
                        // and chart untouched.
                        if (aFormFromSqlSelect.DataAdapter==null)
                        {
                            aFormFromSqlSelect.Close();
                            return;
                        }
                        cymeRoCtrl.CymeRoDataSet.tblDataLog.Clear();
                        aFormFromSqlSelect.DataAdapter.Fill(cymeRoCtrl.CymeRoDataSet.tblDataLog);
                        chart.Clear();
                        aFormFromSqlSelect.Close();
                        FillChart();
                    }
                }
                finally
                {
                    //Anmeldung des Events wieder herstellen
                    cymeRoCtrl.OnCymeRoEvent += OnCymeRoEvent;
                }
            }
            catch (Exception aExc)
            {
                FileDiagnose.Instance.ReportError("FormDataLogger.mnuLoadFromSqlSrv_Click : " + aExc.Message);
            }
        }

        /// <summary>
        /// Entfernen des Menüs des Data-Loggers
        /// </summary>
        private void DynamicMenuUnload()
        {
            try
            {
                parentForm.mnuStrMain.Items.Remove(frmMenu);
                parentForm.mnuDataLoggingLoadFile.Click -= OnLogDataLoadFromFile;
                parentForm.mnuDataLoggingSaveFile.Click -= OnLogDataSaveToFile;
                parentForm.mnuDataLoggingSaveFileAs.Click -= DataLoggingSaveFileAs;
                parentForm.mnuDataLoggingClear.Click -= DataLoggingClear;
                if (Properties.Settings.Default.UseSqlServer)
                {
                    parentForm.mnuLogDataSqlSrvLoad.Click -= mnuLoadFromSqlSrv_Click;
                }
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.DynamicMenuUnload :" + aException.Message);
            }
        }

        /// <summary>
        /// Ausführung der Konsequenzen, wenn der Datenlogger geschlossen wird (wegen unbedingter Einhaltung der vorgesehenen Round-Robin-Mechanismus)
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">Zugehörige Argumente für den Event - Handler</param>
        private void FormDataLogger_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The menu and its click handlers are removed from the shared main menu before
                // anything else, so they no longer call into this closing form.
                DynamicMenuUnload();
                // Builds the same bit mask that the constructor reads, in the same order:
                // temperatures, then flow, then outputs, one bit each.
                long aVal = 0;
                long aMask = 0x00000001;
                Dictionary<string, TemperatureCurve>.ValueCollection myTemperaturen =
                    chart.Temperature.Values;
                foreach (var curve in myTemperaturen)
                {
                    if (curve.CurveCheckBox.Checked)
                    {
                        aVal |= aMask;
                    }
                    aMask <<= 1;
                }
                if (chart.Flow.CurveCheckBox.Checked)
                {
                    aVal |= aMask;
                }
                // The flow curve always occupies one bit, whether checked or not, so the output
                // bits keep their positions.
                aMask <<= 1;
                Dictionary<string, IOCurve>.ValueCollection myIos = chart.Output.Values;
                foreach (var curve in myIos)
                {
                    if (curve.CurveCheckBox.Checked)
                    {
                        aVal |= aMask;
                    }
                    aMask <<= 1;
                }
                Properties.Settings.Default.SelectionLogger = aVal;
                Properties.Settings.Default.Save();

                // Both event subscriptions are dropped so the controller and data table no longer
                // call into this form after it closes.
                cymeRoCtrl.OnCymeRoEvent -= OnCymeRoEvent;
                cymeRoCtrl.CymeRoDataSet.tblDataLog.TableCleared -= DataLog_TableCleared;
                if (Properties.Settings.Default.UseSqlServer)
                {
                    // With SQL Server in use the remaining records are committed on close, subject
                    // to the block checkbox.
                    UpdateLogDataInSqlSrv();
                }
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.FormDataLogger_FormClosing :" + aException.Message);
            }
        }

        /// <summary>
        /// Ausführung der Konsequenzen, wenn der Data-Logger geladen wird
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void FormDataLogger_Load(object sender, EventArgs e)
        {
            try
            {
                if (Properties.Settings.Default.UseSqlServer)
                {
                    // Database records are loaded before FillChart runs further down, so the chart
                    // starts with the selected data depth.
                    LoadLogDataFromSqlSrv();
                }
                // MdiParent is expected to be a FrmAlbeVex; any other parent yields null
                // and the next line throws into the catch.
                parentForm = MdiParent as FrmAlbeVex;
                frmMenu = parentForm.mnuDataLogging;
                DynamicMenuLoad();
                cymeRoCtrl.OnCymeRoEvent += OnCymeRoEvent;
                cbDataLoggingActive.Checked = Properties.Settings.Default.DataLoggingActive;
                cymeRoCtrl.CymeRoDataSet.tblDataLog.TableCleared += DataLog_TableCleared;
                // initialized is set before FillChart and after the logging checkbox is restored,
                // so setting that checkbox on load does not clear the data log.
                initialized = true;
                FillChart();
                // SetOutfit runs last, after the menu is attached, because it changes the
                // visibility of that same menu.
                SetOutfit();
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.FormDataLogger_Load :" + aException.Message);
            }
        }

        /// <summary>
        /// Laden der aufgezeichneten Daten des Datenloggers aufgrund der Anwendervorgaben im Settings Menü
        /// </summary>
        private void LoadLogDataFromSqlSrv()
        {
            try
            {
                //siehe auch FormSqlSelect - Logik - kommen ggf. überlebenswichtig Änderungen dazu, dann bitte alles anpassen
                string myCommandString = string.Empty;
                // The stored integer is cast to SelectMode; a value matching no case leaves
                // myCommand null, and the data adapter construction or Fill then fails into the
                // catch below.
                SelectMode mySelMode = (SelectMode)Properties.Settings.Default.DataDepthSelectMode;
                SqlCommand myCommand = null;
                SqlConnection myConn =
                    new SqlConnection(Properties.Settings.Default.CymeRoConnectionStr);
                switch (mySelMode)
                {
                    case SelectMode.smCount:
                        // The record count is formatted into the SQL text because TOP takes it
                        // directly; it comes from the settings, not from user input in this form.
                        myCommandString =
                            string.Format("SELECT TOP {0} * FROM tblDataLog ORDER BY logTimeStamp desc",
                                          Properties.Settings.Default.DataDepthRecordCount);
                        myCommand = new SqlCommand(myCommandString, myConn);
                        break;
                    case SelectMode.smDynHours:
                        // Dynamic mode loads all records from the configured number of hours back
                        // up to now, measured in local time.
                        TimeSpan rangeDynHrs = new TimeSpan(Properties.Settings.Default.DataDepthDynHours, 0, 0);
                        DateTime startDt = DateTime.Now - rangeDynHrs;
                        myCommandString =
                            "SELECT * FROM tblDataLog  WHERE logTimeStamp>= @timeStamp ORDER BY logTimeStamp desc";
                        myCommand = new SqlCommand(myCommandString, myConn);
                        myCommand.Parameters.Add("timeStamp", SqlDbType.DateTime);
                        myCommand.Parameters["timeStamp"].Value = startDt;
                        break;
                    case SelectMode.smWindow:
                        myCommandString =
                            "SELECT * FROM tblDataLog  WHERE logTimeStamp between @timeStampStart and @timeStampStop ORDER BY logTimeStamp desc";
                        myCommand = new SqlCommand(myCommandString, myConn);
                        myCommand.Parameters.Add("timeStampStart", SqlDbType.DateTime);
                        myCommand.Parameters.Add("timeStampStop", SqlDbType.DateTime);
                        myCommand.Parameters["timeStampStart"].Value = Properties.Settings.Default.DataDepthWindowStart;
                        myCommand.Parameters["timeStampStop"].Value = Properties.Settings.Default.DataDepthWindowStop;
                        break;
                }
                SqlDataAdapter myDataAdapter = new SqlDataAdapter(myCommand);
                // The table is cleared immediately before Fill, so on a failed query the table may
                // already be empty.
                cymeRoCtrl.CymeRoDataSet.tblDataLog.Clear();
                myDataAdapter.Fill(cymeRoCtrl.CymeRoDataSet.tblDataLog);
            }
            catch (Exception aExc)
            {
                FileDiagnose.Instance.ReportError("FormDataLogger.LoadLogDataFromSqlSrv : " + aExc.Message);
            }
        }

        /// <summary>
        /// Laden der XML-Datenlogatei
        /// </summary>
        private void LoadXml()
        {
            try
            {
                cymeRoCtrl.CymeRoDataSet.tblDataLog.ReadXml(dlgOpenFile.FileName);
                // An empty table after ReadXml is taken to mean the file uses the older layout, so
                // the same data set is read again with the older reader.
                if (cymeRoCtrl.CymeRoDataSet.tblDataLog.Rows.Count == 0)
                {
                    CymeRoDataSet myNewCymeRoDataSet = cymeRoCtrl.CymeRoDataSet;
                    CymeRoXmlReader.ReadOldCymeroDataLogXml(ref myNewCymeRoDataSet, dlgOpenFile.FileName);
                }
                // Passing false skips AxisChange and Refresh here because this runs on the worker
                // thread; LoadXmlDone performs them on the UI thread.
                UpdateLogGraphs(false);
                // LoadXml runs on a worker thread, so the completion handler is marshalled back to
                // the UI thread through Invoke; the flag it clears is what ends the wait loop in
                // OnLogDataLoadFromFile.
                Invoke(new EventHandler(LoadXmlDone), this, EventArgs.Empty);
            }
            catch (Exception aException)
            {
                string aString = string.Format(@"Exception in FormDataLogger.LoadXml :{0}", aException.Message);
                FileDiagnose.Instance.ReportError(aString);
                BeginInvoke(new MethodInvoker(delegate { loadThreadNotDone = false; }));
            }
        }

        private void LoadXmlDone(object Sender, EventArgs e)
        {
            try
            {
                // The flag is cleared first so the wait loop in OnLogDataLoadFromFile ends after
                // the pending messages are processed.
                loadThreadNotDone = false;
                Application.DoEvents();
                chart.AxisChange();
                chart.Refresh();
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.LoadXmlDone :" + aException.Message);
            }
        }

        /// <summary>
        /// Ausführung der Konsequenzen, wenn dieses Formular aktiv wird
        /// in diesem Falle, die Menüs, die diesem Formular zugeordnet sind, sichtbar machen
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void OnFrmActivated(object sender, EventArgs e)
        {
            try
            {
                // The form's menu is enabled only while this form is active, so its commands
                // target this form.
                frmMenu.Enabled = true;
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.OnFrmActivated :" + aException.Message);
            }
        }

        /// <summary>
        /// Ausführung der Konsequenzen, wenn dieses Formular deaktiviert wird
        /// in diesem Falle, die Menüs, die diesem Formular zugeordnet sind, unsichtbar machen
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void OnFrmDeActivate(object sender, EventArgs e)
        {
            try
            {
                frmMenu.Enabled = false;
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.OnFrmDeActivate :" + aException.Message);
            }
        }

        /// <summary>
        /// Ausführung der Konsequenzen, wenn der Menüpunkt Ladebefehl des Data-Loggers gewählt wird
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void OnLogDataLoadFromFile(object sender, EventArgs e)
        {
            try
            {
                bool doSave = false;
                if (!Properties.Settings.Default.UseSqlServer)
                {
                    if (MessageBox.Show("Soll der aktuelle Datensatz gespeichert werden?", "Sicherheitsabfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        doSave = true;
                    }
                }
                dlgOpenFile.InitialDirectory = cymeRoCtrl.PathLogData;
                dlgOpenFile.FileName = string.Format(@"*.xml");
                if (dlgOpenFile.ShowDialog() == DialogResult.OK)
                {
                    chart.ZoomOutAll(chart.GraphPane);
                    // With SQL Server the current records are committed before the table is
                    // cleared; without it, they are written to an XML file only if the user chose
                    // to save.
                    if (Properties.Settings.Default.UseSqlServer)
                    {
                        UpdateLogDataInSqlSrv();
                    }
                    else
                    {
                        if (doSave)
                            OnLogDataSaveToFile(this, null);
                    }
                    // Loading a file sets the SQL block after that commit, so data from the file is
                    // not written to the database until the user clears the block in
                    // VerifySqlBlocking.
                    cbSqlSrvBlocked.Checked = true;
                    cbSqlSrvBlocked.Enabled = true;
                    //DataLog löschen
                    cymeRoCtrl.CymeRoDataSet.tblDataLog.Clear();
                    chart.Clear();
                    chart.ShowProgress = true;
                    // MaxTime is reset to an early fixed date so that UpdateLogGraphs, which only
                    // takes rows newer than MaxTime, picks up every row of the loaded file.
                    chart.MaxTime = new DateTime(2000, 1, 1);

                    Thread aInstance = new Thread(LoadXml);
                    FileInfo aFileInfo = new FileInfo(dlgOpenFile.FileName);
                    FormProgress myProgressForm = new FormProgress();
                    myProgressForm.Text += String.Format(" - Lade Datei : {0} ({1})KByte", aFileInfo.Name, aFileInfo.Length / 1024);
                    myProgressForm.pbMain.Minimum = 0;
                    myProgressForm.pbMain.Maximum = 100;
                    myProgressForm.pbMain.Value = 0;
                    myProgressForm.pbMain.ForeColor = Color.Blue;
                    myProgressForm.Show();
                    aInstance.Start();
                    loadThreadNotDone = true;
                    // The UI thread spins here, sleeping 50 ms and pumping messages each pass,
                    // until LoadXmlDone clears loadThreadNotDone on the UI thread; the bar wraps
                    // from 100 back to 0, so it shows activity, not real progress. At 50 ms per
                    // step one full sweep takes about 5 seconds.
                    while (loadThreadNotDone)
                    {
                        myProgressForm.pbMain.Value += 1;
                        if (myProgressForm.pbMain.Value == 100)
                        {
                            myProgressForm.pbMain.Value = 0;
                        }
                        Thread.Sleep(50);
                        Application.DoEvents();
                    }
                    myProgressForm.Close();
                    Application.DoEvents();
                    chart.ShowProgress = false;

                    // The window title shows the loaded file name after the base title kept from
                    // construction.
                    Text = string.Format("{0}- [{1}]", wndTitle, dlgOpenFile.FileName);
                }
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.OnLogDataLoadFromFile :" + aException.Message);
            }
        }

        private void UpdateLogDataInSqlSrv()
        {
            try
            {
                // Nothing is committed while the block checkbox is set or SQL Server use is
                // switched off; both checks run before any database object is created.
                if (cbSqlSrvBlocked.Checked) return;
                if (!Properties.Settings.Default.UseSqlServer) return;
                //hier erfolgt der tatsächliche update der Datenbank (so es nicht blockiert ist)
                //und das allgemeine Sicherungsmerkmal ausgewertet wird
                CymeRoSqlSrv myCymeRoSqlSrv = new CymeRoSqlSrv();
                myCymeRoSqlSrv.CommitLogData(cymeRoCtrl.CymeRoDataSet.tblDataLog);
            }
            catch (Exception aExc)
            {
                FileDiagnose.Instance.ReportError("FormDataLogger.UpdateLogDataInSqlSrv : " + aExc.Message);
            }
        }


        /// <summary>
        /// Ausführung der Konsequenzen, wenn der Menüpunkt Schreibbefehle des Data-Loggers gewählt wird
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void OnLogDataSaveToFile(object sender, EventArgs e)
        {
            try
            {
                // An empty table writes no file.
                if (cymeRoCtrl.CymeRoDataSet.tblDataLog.Rows.Count==0) return;
                // The file name is built from the chart's newest timestamp, for example
                // 20240131_235900LogData.xml under PathLogData; two saves with the same MaxTime
                // write to the same file.
                string fileName = Path.Combine(cymeRoCtrl.PathLogData, chart.MaxTime.ToString("yyyyMMdd_HHmmss") + "LogData.xml");
                cymeRoCtrl.CymeRoDataSet.tblDataLog.WriteXml(fileName);
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.OnLogDataSaveToFile :" + aException.Message);
            }
        }

        /// <summary>
        /// Ausführung der Konsequenzen, wenn ein neuer Datensatz der DataTable zugeordnet wird,
        /// er wird in das Chart eingetragen (bzw. beim Vorhandensein der Option dieser Datensatz
        /// (eine oder mehrere Datenätze) in die oderterste und defintiv unterste Datei = unendlich Datei gesicehrt
        /// Priorität ist, dass das Dialoggeschäft durch die Erfassung und Sicherung von Datensätzen
        /// möglichst nicht behindert wird
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void OnCymeRoEvent(object sender, EventArgs e)
        {
            try
            {
                bool dataSaved = false;
                if (Properties.Settings.Default.UseSqlServer)
                {
                    // LimitTable's result decides whether the chart must be trimmed; when it
                    // reports true, the oldest remaining timestamp in the table becomes the
                    // chart's new lower bound.
                    dataSaved = CymeRoSqlSrv.LimitTable(cymeRoCtrl.CymeRoDataSet.tblDataLog);
                }
                if (dataSaved)
                {
                    // Compute over an empty table returns DBNull, which Convert.ToDateTime cannot
                    // convert; the exception is then caught and reported below.
                    DateTime minTime = Convert.ToDateTime(cymeRoCtrl.CymeRoDataSet.tblDataLog.Compute("Min(logTimeStamp)", null));
                    chart.Trimm(minTime, DateTime.Now);
                    UpdateLogGraphs(true);
                }
                else
                {
                    UpdateLogGraphs(true);
                }
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.OnCymeRoEvent :" + aException.Message);
            }
        }

        /// <summary>
        /// Update der aufgezeichneten Datern in den verschiedenen Graphen (zur besseren Trennung visuell)
        /// </summary>
        private void UpdateLogGraphs(bool withRefresh)
        {
            try
            {
                // Only rows strictly newer than the chart's MaxTime are added, so repeated calls
                // append each record once; MaxTime advances with every added row, and rows at or
                // before it are never re-plotted.
                DateTime upperLimit = chart.MaxTime;
                // The timestamp is turned into text for the DataTable filter expression, in the
                // round-trip format, which keeps the fractions of a second.
                string strDateFilter = string.Format("logTimeStamp > '{0}'", upperLimit.ToString("o"));
                DataRow[] upDates = cymeRoCtrl.CymeRoDataSet.tblDataLog.Select(strDateFilter, "logTimeStamp ASC");

                foreach (DataRow aRow in upDates)
                {
                    //logTimeStamp ist die erste Spalte, die Messwerte beginnen bei Index 1
                    int index = 1;
                    for (int i = 0; i < 16; i++)
                    {
                        string key = "T" + (i + 1).ToString();
                        chart.Temperature[key].Add(Convert.ToDouble(aRow[index++]), Convert.ToDateTime(aRow[0]));
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        string key = "Ts" + (i + 1).ToString();
                        chart.Temperature[key].Add(Convert.ToDouble(aRow[index++]), Convert.ToDateTime(aRow[0]));
                    }
                    //TVL_TRL_DT
                    chart.Temperature["TVL"].Add(Convert.ToDouble(aRow[index++]), Convert.ToDateTime(aRow[0]));
                    chart.Temperature["TRL"].Add(Convert.ToDouble(aRow[index++]), Convert.ToDateTime(aRow[0]));
                    chart.Temperature["DT"].Add(Convert.ToDouble(aRow[index++]), Convert.ToDateTime(aRow[0]));
                    //FLOW
                    chart.Flow.Add(Convert.ToDouble(aRow[index++]), Convert.ToDateTime(aRow[0]));
                    //TempMin...Max, brauchen wir im Data-Logger nicht
                    index++;
                    index++;
                    index++;
                    //AUSGÄNGE
                    for (int i = 0; i < 16; i++)
                    {
                        string key = "A" + (i + 1).ToString();
                        chart.Output[key].Add(Convert.ToBoolean(aRow[index++]), Convert.ToDateTime(aRow[0]));
                    }
                    chart.MaxTime = Convert.ToDateTime(aRow[0]);
                }
                if (withRefresh)
                {
                    chart.AxisChange();
                    chart.Refresh();
                }
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.UpdateLogGraphs :" + aException.Message);
            }
        }

        /// <summary>
        /// Ausführung der Konsequenzen, falls die Checkbox des Data-Loggers durch den Anwender betätigt wird, so wird dann
        /// jeder Datensatz aus der Liste des Data-Loggers in eine unendliche Datei weggeschrieben
        /// </summary>
        /// <param name="sender">Object der die Nachricht verschickt hat</param>
        /// <param name="e">leeres Argument</param>
        private void cbDataLoggingActive_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes made during loading are ignored; only a user toggle after initialization
                // clears data and persists the setting.
                if (!initialized) return;
                // Switching logging on clears the old records first, so a new recording does not
                // mix with earlier data.
                if (cbDataLoggingActive.Checked)
                {
                    //DIL-Datalogger wird aktiviert --> alten Datensätze in der Liste löschen
                    DataLoggingClear(this, null);
                }
                Properties.Settings.Default.DataLoggingActive = cbDataLoggingActive.Checked;
                Properties.Settings.Default.Save();
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.cbDataLoggingActive_CheckedChanged :" + aException.Message);
            }
        }

        private void chart_ContextMenuBuilder(ZedGraphControl sender,
                                              ContextMenuStrip menuStrip,
                                              Point mousePt,
                                              ZedGraphControl.ContextMenuObjectState objState)
        {
            try
            {
                List<ToolStripMenuItem> itemsToRemove = new List<ToolStripMenuItem>();
                // The default items named set_default and show_val are collected first and removed
                // afterwards, because removing inside the foreach would modify the collection
                // being enumerated.
                foreach (ToolStripMenuItem item in menuStrip.Items)
                {
                    if (item.Name == "set_default")
                    {
                        itemsToRemove.Add(item);
                    }
                    if (item.Name == "show_val")
                    {
                        itemsToRemove.Add(item);
                    }
                }
                foreach (var item in itemsToRemove)
                {
                    menuStrip.Items.Remove(item);
                }
                // The form's own grid and cursor items go to the top of the chart's menu, followed
                // by a separator.
                menuStrip.Items.Insert(0, cmnAnalogGrid);
                menuStrip.Items.Insert(1, cmnuDigitalGrid);
                menuStrip.Items.Insert(2, cmnuCursor);
                menuStrip.Items.Insert(3, new ToolStripSeparator());
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.chart_ContextMenuBuilder :" + aException.Message);
            }
        }

        private void cmnTempGrid_Click(object sender, EventArgs e)
        {
            try
            {
                chart.AnalogGridVisible = !chart.AnalogGridVisible;
                cmnAnalogGrid.Checked = chart.AnalogGridVisible;
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.cmnTempGrid_Click :" + aException.Message);
            }
        }

        private void cmnuAllOff_Click(object sender, EventArgs e)
        {
            try
            {
                // doRefresh suppresses the per-checkbox refresh in CurveCheckBox_CheckedChanged; a
                // single AxisChange and Refresh follow after all boxes are set.
                doRefresh = false;
                foreach (Control child in pnlCheckboxes.Controls)
                {
                    if (child is CheckBox)
                    {
                        ((CheckBox)child).Checked = false;
                    }
                }
                doRefresh = true;
                chart.AxisChange();
                chart.Refresh();
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.cmnuAllOff_Click :" + aException.Message);
            }
        }

        private void cmnuAllOn_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as cmnuAllOff_Click: refresh is suppressed while checking every
                // box, then done once.
                doRefresh = false;
                foreach (Control child in pnlCheckboxes.Controls)
                {
                    if (child is CheckBox)
                    {
                        ((CheckBox)child).Checked = true;
                    }
                }
                doRefresh = true;
                chart.AxisChange();
                chart.Refresh();
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError("Exception in FormDataLogger.cmnuAllOn_Click :" + aException.Message);
            }
        }

        private void cmnuOutputGrid_Click(object sender, EventArgs e)
        {
            try
            {
                chart.DigitalGridVisible = !chart.DigitalGridVisible;
                cmnuDigitalGrid.Checked = chart.DigitalGridVisible;
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError(
                    "Exception in FormDataLogger.cmnuOutputGrid_Click :" + aException.Message);
            }
        }

        private void cursorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                cmnuCursor.Checked = !cmnuCursor.Checked;
                chart.ShowCursor = cmnuCursor.Checked;
            }
            catch (Exception aException)
            {
                FileDiagnose.Instance.ReportError(
                    "Exception in FormDataLogger.cursorToolStripMenuItem_Click :" + aException.Message);
            }
        }
    }
}
