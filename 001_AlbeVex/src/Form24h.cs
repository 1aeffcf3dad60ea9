/*
 * Shows a controller's 24-hour log of temperatures, outputs and flow in a chart window, backed by
 * the shared tblData24h table of the CymeRoControl data set. Rows arrive from three sources: a
 * Read24hData task, whose records On24hDoneEvent stamps backward from now; an XML file read on a
 * worker thread; or SQL Server. FillChart plots the whole table, while Update24hGraphs adds only
 * rows newer than the chart's MaxTime. Before a fresh fetch clears the table, the data goes to a
 * timestamped XML file or to the database. Load hooks the FrmAlbeVex parent's menu items, and
 * closing unhooks them and saves the curve selection as a bit mask.
 */
namespace AlbeVex {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Sql;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using NorneLor.Diagnose;
    using ZedGraph;
    using Label = System.Windows.Forms.Label;
    

    public class Form24h:Form {
        /// <summary>
        /// Trending Daten Instanz
        /// </summary>
        private CymeRoChart chart;

        /// <summary>
        /// Temperaturen 24Std. Datensatz
        /// </summary>
        private List<PointPairList> temperaturen24h = new List<PointPairList>();

        /// <summary>
        /// Ausgänge 24Std. Datensatz
        /// </summary>
        private List<PointPairList> ausgaenge24h = new List<PointPairList>();

        /// <summary>
        /// Farben für jede Temperatur
        /// </summary>
        private List<Color> colors;

        /// <summary>
        /// Daten in dieser Form
        /// </summary>
        private Data24h data24h;

        /// <summary>
        /// Instanz Öffne Datei Dialog
        /// </summary>
        private OpenFileDialog dlgOpenFile;


        /// <summary>
        /// Instanz für Datei speichern unter
        /// </summary>
        private SaveFileDialog dlgSaveFile;

        /// <summary>
        /// 24Std. Daten Menu
        /// </summary>
        private ToolStripMenuItem frmMenu;

        /// <summary>
        /// Für das Ktivieren des Checkbox Events
        /// </summary>
        private bool doRefresh = true;

        /// <summary>
        /// Timer für den Aufzeichnungsmodus
        /// </summary>
        private System.Windows.Forms.Timer logTimer;

        /// <summary>
        /// Instanz der Datei benutzten Kommunikations- Schnittstelle
        /// </summary>
        private CymeRoControl cymeRoCtrl;

        /// <summary>
        /// Referenz auf Parent
        /// </summary>
        private FrmAlbeVex parentForm;

        /// <summary>
        /// Kopfbereich mit Bedienelementen
        /// </summary>
        private Panel panel1;

        /// <summary>
        /// Anzeige laufender Download
        /// </summary>
        private PictureBox pbDownloadData;

        

        /// <summary>
        /// Aktualisiere 24 Std. Temperaturen
        /// </summary>
        private Button btn24hUpdate;

        /// <summary>
        /// Für die Checkboxen der Temperaturen und Ausgänge
        /// </summary>
        private SplitContainer spcDataLogger;

        /// <summary>
        /// Sichtbarkeit 
        /// </summary>
        private Panel pnlCheckboxes;
        /// <summary>
        /// Context menu of the checkbox panel, with items that switch every curve checkbox on or
        /// off at once.
        /// </summary>
        private ContextMenuStrip cmnuCb;
        private ToolStripMenuItem cmnuAllOn;
        private ToolStripMenuItem cmnuAllOff;
        /// <summary>
        /// Holds the temperature grid, output grid and cursor items, which chart_ContextMenuBuilder
        /// inserts into the chart's own context menu each time it is built.
        /// </summary>
        private ContextMenuStrip cmnuLogChart;
        private ToolStripMenuItem cmnuZoomAufheben;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem cmnTempGrid;
        private ToolStripMenuItem cmnuOutputGrid;
        private ToolStripMenuItem cmnuCursor;
        /// <summary>
        /// When checked, each completed fetch starts logTimer, so the next fetch follows on its
        /// own.
        /// </summary>
        private CheckBox cbLogMode;
        /// <summary>
        /// When checked, a fetch appends to the current rows instead of storing and clearing them
        /// first.
        /// </summary>
        private CheckBox cbAccumulate;
        private Label lbl24hInterval;
        private Label lblRasterDatensatz;
        /// <summary>
        /// While checked, Update24hDataInSqlSrv commits nothing. It is enabled only after a file
        /// load, and unchecking it runs VerifySqlBlocking.
        /// </summary>
        private CheckBox cbSqlSrvBlocked;
        private Label lblRecordCnt;
        /// <summary>
        /// True while LoadXml runs on its worker thread. The wait loop in Data24hLoadFromFile polls
        /// it, and it is cleared only on the UI thread.
        /// </summary>
        private bool loadThreadNotDone = true;
        /// <summary>
        /// Window title captured from the designer in the constructor. A file load appends the file
        /// name to it, and On24hDoneEvent restores it.
        /// </summary>
        private string wndTitle = string.Empty;

        /// <summary>
        /// Designer Komponenten
        /// </summary>
        private IContainer components = null;


        /// <summary>
        /// Erzeugt eine Instanz des 24Std Log Fensters
        /// </summary>
        /// <param name="theCymeRoCtrl">Externe Instanz</param>
        /// <param name="aColorList">Ganzes Array mit Farben</param>
        public Form24h(CymeRoControl theCymeRoCtrl,List<Color> aColorList) {
            // Every failure here is only reported, which leaves the rest of the setup undone while
            // the constructor still returns.
            try {
                this.InitializeComponent();
                this.wndTitle = this.Text;
                this.Activated += new EventHandler(this.OnFrmActivated);
                this.Deactivate += new EventHandler(this.OnFrmDeActivate);

                this.dlgOpenFile = new OpenFileDialog();
                this.dlgSaveFile = new SaveFileDialog();

                this.pbDownloadData.Visible = false;
                this.cbSqlSrvBlocked.Enabled = false;
           
                // The chart is created in code and docked into the right split panel, and the two
                // grid menu items take their initial check state from it.
                this.chart = new CymeRoChart("24 Stunden Daten");
                this.chart.Is24hData = true;
                this.spcDataLogger.Panel2.Controls.Add(this.chart);
                this.chart.Dock = DockStyle.Fill;
                this.chart.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.chart_ContextMenuBuilder);
                this.cmnTempGrid.Checked = this.chart.AnalogGridVisible;
                this.cmnuOutputGrid.Checked = this.chart.DigitalGridVisible;

                this.cymeRoCtrl = theCymeRoCtrl;
                this.colors = aColorList;

                // Each curve owns one bit of the saved Selection24h mask, assigned from bit 0
                // upward in the order temperatures, flow, outputs. For example, a saved value of 5
                // (binary 101) checks the first and third curve and unchecks the second.
                long sel;
                long mask = 1L;
                sel = AlbeVex.Properties.Settings.Default.Selection24h;
                Dictionary<string, TemperatureCurve>.ValueCollection tempValues =this.chart.Temperature.Values;
              
                int x = 3;
                int y = 3;

                foreach (TemperatureCurve d in tempValues) {
                    // The DT curve gets no checkbox but still consumes its bit, so the positions
                    // match Form24h_FormClosing, which counts every temperature curve when it
                    // writes the mask.
                    if (d == this.chart.Temperature["DT"]) {
                        mask<<=1;
                        continue;
                    }
               
                    // Checkboxes are stacked from the top, each 2 pixels below the previous one,
                    // and the same x and y carry on through the flow and output boxes.
                    this.pnlCheckboxes.Controls.Add(d.CurveCheckBox);
                    d.CurveCheckBox.Location = new Point(x, y);
                    y += d.CurveCheckBox.Height + 2;
                    // Checked is set before the handler is attached, so restoring the selection
                    // causes no redraw per box.
                    d.CurveCheckBox.Checked = (sel & mask) > 0;
                    d.CurveCheckBox.CheckedChanged += new EventHandler(this.CurveCheckBox_CheckedChanged);
                    mask <<= 1;
                }

                this.pnlCheckboxes.Controls.Add(this.chart.Flow.CurveCheckBox);
                this.chart.Flow.CurveCheckBox.Location = new Point(x, y);
                y += this.chart.Flow.CurveCheckBox.Height + 2;
                this.chart.Flow.CurveCheckBox.Checked = (sel & mask) > 0;
                this.chart.Flow.CurveCheckBox.CheckedChanged += new EventHandler(this.CurveCheckBox_CheckedChanged);
                mask <<= 1;

                

                foreach (IOCurve o in this.chart.Output.Values) {
                    this.pnlCheckboxes.Controls.Add(o.CurveCheckBox);
                    o.CurveCheckBox.Location = new Point(x, y);
                    y += o.CurveCheckBox.Height + 2;
                    o.CurveCheckBox.Checked = (sel & mask) > 0;
                    o.CurveCheckBox.CheckedChanged += new EventHandler(this.CurveCheckBox_CheckedChanged);
                    mask <<= 1;
                }

                mask<<=1;
                

                // Parameter index 478 is shown as the current interval in seconds, and a zero or
                // negative value is shown as unknown.
                if (this.cymeRoCtrl.Parameter[478] > 0) {
                    this.lbl24hInterval.Text = string.Format("Aktuelles Raster ÖkoTemp Regler : {0} Sek.", this.cymeRoCtrl.Parameter[478]);
                } else {
                    this.lbl24hInterval.Text = "Aktuelles Raster ÖkoTemp Regler : unbekannt!";    
                }
                // Toggling the flow box twice leaves its restored state unchanged but raises
                // CheckedChanged twice. With doRefresh true, each of those calls rescales and
                // redraws the chart.
                this.chart.Flow.CurveCheckBox.Checked = !this.chart.Flow.CurveCheckBox.Checked;
                this.chart.Flow.CurveCheckBox.Checked = !this.chart.Flow.CurveCheckBox.Checked;

                // Any change in the parameter table rewrites the interval label, and a reset of
                // the control triggers a new fetch. Form24h_FormClosing removes both
                // subscriptions.
                this.cymeRoCtrl.CymeRoDataSet.tblParameter.RowChanged += new DataRowChangeEventHandler(this.Parameter_RowChanged);

                this.cymeRoCtrl.OnReset+=new EventHandler(this.cymeRoCtrl_OnReset);

            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.Form24h :" + ex.Message);
            }
        }

        /// <summary>
        /// Kontextmenü im Diagramm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="menuStrip"></param>
        /// <param name="mousePt"></param>
        /// <param name="objState"></param>
        private void chart_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState) {
            // ZedGraph raises this event each time it builds its context menu, so the standard
            // items are removed and the form's items inserted on every right click.
            try {
                // Matching items are collected first and removed afterwards, because removing from
                // Items while enumerating it throws.
                List<ToolStripMenuItem> remList = new List<ToolStripMenuItem>();
                
                foreach (ToolStripMenuItem tsmi in menuStrip.Items) {
                    if (tsmi.Name == "set_default") {
                        remList.Add(tsmi);
                    }else if (tsmi.Name == "show_val") {
                        remList.Add(tsmi);
                    } else {
                        continue;
                    }
                }

                foreach (ToolStripMenuItem tsmi in remList) {
                    menuStrip.Items.Remove(tsmi);
                
                }
                // The temperature grid, output grid and cursor items go to the top of the menu in
                // that order, followed by a separator.
                menuStrip.Items.Insert(0,this.cmnTempGrid);
                menuStrip.Items.Insert(1, this.cmnuOutputGrid);
                menuStrip.Items.Insert(2, this.cmnuCursor);
                menuStrip.Items.Insert(3, new ToolStripSeparator());

            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.chart_ContextMenuBuilder :" + ex.Message);
            }
        }

        /// <summary>
        /// ÖkoTemp Regler wurde resetted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cymeRoCtrl_OnReset(object sender, EventArgs e) {
            // OnReset may be raised off the UI thread. In that case Invoke runs the same steps on
            // the UI thread and blocks the caller until they finish.
            if (this.pbDownloadData.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(delegate
                {
                    // Both branches end in btnGet24hData, so a reset stores or clears the current
                    // data as that method does and requests a new 24-hour set.
                    this.pbDownloadData.Visible = false;
                    this.btn24hUpdate.BackColor = SystemColors.Control;
                    this.pbDownloadData.Visible = false;
                    this.btnGet24hData(this, null);
                });
                this.Invoke(mi);
            }
            else
            {


                this.pbDownloadData.Visible = false;
                this.btn24hUpdate.BackColor = SystemColors.Control;
                this.pbDownloadData.Visible = false;
                this.btnGet24hData(this, null);
            }
        }

        /// <summary>
        /// Lösche Tabelle im Dataset
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clear24hData(object sender,EventArgs e) {
            try {
                // Clearing the table raises TableCleared, and Data24h_TableCleared answers it by
                // clearing the chart as well.
                this.cymeRoCtrl.CymeRoDataSet.tblData24h.Clear();
		        this.lblRasterDatensatz.Text = string.Format("Raster Datensatz : ---- ");
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.Clear24hData :" + ex.Message);
            }
        }

        
        /// <summary>
        /// Anzeigenstatus ändern um Graphen mit/ohne Kurve zu erhalten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurveCheckBox_CheckedChanged(object sender,EventArgs e) {
            try {
                // doRefresh is false while the all-on or all-off menu sets many boxes, so those
                // handlers redraw once at the end instead of once per box.
                if (this.doRefresh) {
                    this.chart.AxisChange();
                    this.chart.Refresh();

                }
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.CurveCheckBox_CheckedChanged :" + ex.Message);
            }
        }

        /// <summary>
        /// Lade 24h Daten aus Datei
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Data24hLoadFromFile(object sender,EventArgs e) {
            try {

                // Without SQL Server the user is asked before the open dialog whether to keep the
                // current data, and the answer takes effect only when a file is actually chosen.
                bool saveData = false;
                
                if (!AlbeVex.Properties.Settings.Default.UseSqlServer) {
                    if (MessageBox.Show("Soll der aktuelle Datensatz gespeichert werden?", "Sicherheitsabfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        saveData = true;
                    }
                }
                
                

	            this.dlgOpenFile.InitialDirectory = this.cymeRoCtrl.Path24hData;
                this.dlgOpenFile.FileName = "*.xml";
                
                if (this.dlgOpenFile.ShowDialog() == DialogResult.OK) {

                    // With SQL Server the current set is committed without asking, unless
                    // cbSqlSrvBlocked is still checked from an earlier file load.
                    this.chart.ZoomOutAll(this.chart.GraphPane);

                    if (AlbeVex.Properties.Settings.Default.UseSqlServer) {
                        this.Update24hDataInSqlSrv();
                    } else {
                        if (saveData) this.Data24hSaveToFile(this, null);
                    }

                    // Checking the box after that commit, before the file is loaded, raises
                    // VerifySqlBlocking while it is checked. That handler then does nothing, and
                    // the file data is not written to the database until the user unchecks the box.
                    this.cbSqlSrvBlocked.Checked = true;
                    this.cbSqlSrvBlocked.Enabled = true;
                    
                    // Clearing the table also clears the chart through TableCleared. MaxTime is
                    // reset to a fixed early time so that the filter in Update24hGraphs accepts
                    // every loaded row.
                    this.cymeRoCtrl.CymeRoDataSet.tblData24h.Clear();
                    this.chart.Clear();
                    this.chart.ShowProgress = true;
                    this.chart.MaxTime = new DateTime(2000, 1, 1);
                    
                    // LoadXml reads on a worker thread while this thread shows a FormProgress
                    // whose bar only cycles. It moves one step every 50 ms and wraps at 100, so
                    // one round takes about 5 seconds. The title size uses integer division, so
                    // 2500 bytes show as 2 KByte.
                    Thread t = new Thread(this.LoadXml);
                    FileInfo fi =new FileInfo(dlgOpenFile.FileName);
                    FormProgress fp = new FormProgress();
                    fp.Text += string.Format(" - Lade Datei : {0} ({1})KByte",fi.Name,fi.Length/1024);
                    fp.pbMain.Minimum = 0;
                    fp.pbMain.Maximum = 100;
                    fp.pbMain.Value = 0;
                    fp.pbMain.ForeColor = Color.Blue;
                    fp.Show();
                    t.Start();
                    // Setting the flag after Start is still in time. The worker clears it only
                    // through a message to this thread, and this thread handles messages only when
                    // the loop calls DoEvents.
                    this.loadThreadNotDone = true;
                    while (this.loadThreadNotDone) {
                        fp.pbMain.Value += 1;
                        if (fp.pbMain.Value == 100) {
                            fp.pbMain.Value = 0;
                        }
                        Thread.Sleep(50);
                        Application.DoEvents();   
                    }
                    // Once the wait ends, the file name joins the window title, and On24hDoneEvent
                    // restores the plain title on the next fetch.
                    fp.Close();

                    Application.DoEvents();

                    this.chart.ShowProgress = false;
                    this.Text = string.Format("{0}- [{1}]", this.wndTitle, this.dlgOpenFile.FileName);

                }

                
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.Data24hLoadFromFile :" + ex.Message);
            }
        }

        /// <summary>
        /// Speichere Datensatz (regulätr mit Dateinamen <DatumYYYMMDD_HHMMSS>.xml
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Data24hSaveToFile(object sender,EventArgs e) {
            try {
                // An empty table writes no file.
                if (this.cymeRoCtrl.CymeRoDataSet.tblData24h.Rows.Count == 0) return;

                // The file name is built from the newest record, for example
                // "<Path24hData>/yyyyMMdd_HHmmssData24h.xml" (On24hDoneEvent saves before the chart
                // is filled); a second save with the same newest record overwrites the file.
                string sDatName = Path.Combine(this.cymeRoCtrl.Path24hData, Convert.ToDateTime(this.cymeRoCtrl.CymeRoDataSet.tblData24h.Compute("Max(logTimeStamp)", null)).ToString("yyyyMMdd_HHmmss") + "Data24h.xml");
                this.cymeRoCtrl.CymeRoDataSet.tblData24h.WriteXml(sDatName);
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.Data24hSaveToFile :" + ex.Message);
            }
        }


        /// <summary>
        /// Daten im Graph löschen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Data24h_TableCleared(object sender,DataTableClearEventArgs e) {
            try {
                // Keeps the chart in step with the table whenever tblData24h is cleared, by any
                // caller.
                this.chart.Clear();
            } catch(Exception ex ) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.Data24h_TableCleared :" + ex.Message);
            }
        }

        /// <summary>
        /// Diagrammzoom zurück
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoUnzoom(object sender,EventArgs e) {
            try {
                // The zoom is undone first, then AxisChange recomputes the axis ranges over all
                // points before the redraw.
                this.chart.ZoomOutAll(this.chart.GraphPane);
                this.chart.AxisChange();
                this.chart.Refresh();
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.DoUnzoom :" + ex.Message);
            }
        }

        /// <summary>
        /// Erweiterung des Menu
        /// </summary>
        private void DynamicMenuLoad() {
            try {
                // The form's menu is shown in the parent's main strip, and the parent's 24h menu
                // items are routed to this form's handlers for as long as it is loaded.
                this.parentForm.mnuStrMain.Items.Add(this.frmMenu);
                this.parentForm.mnu24hDataLoadFile.Click+=new EventHandler(this.Data24hLoadFromFile);
                this.parentForm.mnu24hDataSaveFile.Click += new EventHandler(this.Data24hSaveToFile);
                this.parentForm.mnu24hDataSaveFileAs.Click+=new EventHandler(this.Save24hDataFileAs);
                this.parentForm.mnu24hDataClear.Click+=new EventHandler(this.Clear24hData);
                // The SQL load item is hooked only when SQL Server is used, and hidden otherwise.
                if (AlbeVex.Properties.Settings.Default.UseSqlServer) {
                    this.parentForm.mnuLoadFromSqlSrv.Click += new EventHandler(this.mnuLoadFromSqlSrv_Click);
                } else {
                    this.parentForm.mnuLoadFromSqlSrv.Visible = false;
                }
                
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.DynamicMenuLoad :" + ex.Message);
            }
        }

        /// <summary>
        /// Laden aus Server
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuLoadFromSqlSrv_Click(object sender, EventArgs e) {
            // FormSqlSelect gets the table name. A null DataAdapter after OK means there is
            // nothing to load, and the current data stays.
            FormSqlSelect frmSel = new FormSqlSelect(cymeRoCtrl.CymeRoDataSet.tblData24h.TableName);
            if (frmSel.ShowDialog() == DialogResult.OK) {
                if (frmSel.DataAdapter == null) {
                    frmSel.Close();
                    return;
                }
                // The table is replaced by the selected rows and the chart emptied. FillChart then
                // plots the whole new set, because it adds points without checking what is already
                // drawn.
                this.cymeRoCtrl.CymeRoDataSet.tblData24h.Clear();
                frmSel.DataAdapter.Fill(this.cymeRoCtrl.CymeRoDataSet.tblData24h);
                this.chart.Clear();
                frmSel.Close();
                this.FillChart();
            
                
            }
        }

        /// <summary>
        /// Entferne Erweiterungen im Menu
        /// </summary>
        private void DynamicMenuUnload() {
            try {
                // Each -= with a new delegate removes the earlier subscription, because delegates
                // for the same method on the same instance compare equal.
                this.parentForm.mnuStrMain.Items.Remove(this.frmMenu);
                this.parentForm.mnu24hDataLoadFile.Click -= new EventHandler(this.Data24hLoadFromFile);
                this.parentForm.mnu24hDataSaveFile.Click -= new EventHandler(this.Data24hSaveToFile);
                this.parentForm.mnu24hDataSaveFileAs.Click -= new EventHandler(this.Save24hDataFileAs);
                this.parentForm.mnu24hDataClear.Click -= new EventHandler(this.Clear24hData);
                if (AlbeVex.Properties.Settings.Default.UseSqlServer) {
                    this.parentForm.mnuLoadFromSqlSrv.Click -= new EventHandler(this.mnuLoadFromSqlSrv_Click);
                }

            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.DynamicMenuUnload :" + ex.Message);
            }
        }

        /// <summary>
        /// Selbstvernichten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form24h_FormClosing(object sender,FormClosingEventArgs e) {
            try {
                // The data set and control are passed in from outside and reach this form through
                // these handlers, so the handlers are removed before the window goes away.
                this.cymeRoCtrl.CymeRoDataSet.tblData24h.TableCleared -= new DataTableClearEventHandler(this.Data24h_TableCleared);
                this.cymeRoCtrl.CymeRoDataSet.tblParameter.RowChanged -= new DataRowChangeEventHandler(this.Parameter_RowChanged);
                this.cymeRoCtrl.OnReset -= new EventHandler(this.cymeRoCtrl_OnReset);
                // Unchecking log mode runs cbLogMode_CheckedChanged, which stops and disposes the
                // refresh timer.
                this.cbLogMode.Checked = false;
                this.DynamicMenuUnload();
                // The mask is rebuilt in the bit order the constructor reads: every temperature
                // curve including DT, then flow, then outputs. With n temperature curves and only
                // the first temperature and the flow box checked, the value is 1 plus 2 to the
                // power n.
                long d = 0;
                long mask = 1L;
                foreach (TemperatureCurve t in this.chart.Temperature.Values) {
                    if (t.CurveCheckBox.Checked) {
                        d |= mask;
                    }
                    mask <<= 1;
                }
                if (this.chart.Flow.CurveCheckBox.Checked) {
                    d |= mask;
                }
                mask <<= 1;
                foreach (IOCurve o in this.chart.Output.Values) {
                    if (o.CurveCheckBox.Checked) {
                        d |= mask;
                    }
                    mask <<= 1;
                }

                AlbeVex.Properties.Settings.Default.Selection24h = d;
                AlbeVex.Properties.Settings.Default.Save();

                // With SQL Server the remaining data is committed on close, unless cbSqlSrvBlocked
                // is checked.
                if (AlbeVex.Properties.Settings.Default.UseSqlServer) {
                    this.Update24hDataInSqlSrv();
                }
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.Form24h_FormClosing :" + ex.Message);
            }
        }

        /// <summary>
        /// Start
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form24h_Load(object sender,EventArgs e) {
            try {

                // The database rows are loaded before the TableCleared subscription and before
                // FillChart, so the first FillChart draws them in one pass on the still empty
                // chart.
                if (AlbeVex.Properties.Settings.Default.UseSqlServer) {
                    this.Load24hDataFromSqlSrv();
                }
                
                // The form must be an MDI child of FrmAlbeVex. Otherwise parentForm is
                // null, and the exception is only reported.
                this.parentForm = this.MdiParent as FrmAlbeVex;
                this.frmMenu = this.parentForm.mnu24hData;
                this.DynamicMenuLoad();

                this.cymeRoCtrl.CymeRoDataSet.tblData24h.TableCleared += new DataTableClearEventHandler(this.Data24h_TableCleared);

                this.FillChart();

                // A ReadParameter task is queued on the control. SetOutfit runs last, so the
                // license limits apply after the menu is in place.
                Task parTask = new Task(TaskType.ReadParameter);
                this.cymeRoCtrl.AddTask(parTask);

                this.SetOutfit();
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.Form24h_Load :" + ex.Message);
            }
                
        }

        /// <summary>
        /// Lade Datensatz aus Datenbank
        /// </summary>
        private void Load24hDataFromSqlSrv() {
            try {
                string sqlQuery = string.Empty;
                // DataDepthSelectMode picks how much history is read. It reads either the newest
                // DataDepthRecordCount rows, all rows of the last DataDepthDynHours hours, or
                // those between DataDepthWindowStart and DataDepthWindowStop.
                SelectMode sm = (SelectMode)AlbeVex.Properties.Settings.Default.DataDepthSelectMode;
                SqlCommand cmd = null;
                SqlConnection dbCon = new SqlConnection(AlbeVex.Properties.Settings.Default.CymeRoConnectionStr);

                switch (sm) {
                case SelectMode.smCount:
                        // The count is formatted into the query text, while the other two modes
                        // pass their times as command parameters.
                        sqlQuery = string.Format("SELECT TOP {0} * FROM tblData24h ORDER BY logTimeStamp desc", AlbeVex.Properties.Settings.Default.DataDepthRecordCount);
                        cmd = new SqlCommand(sqlQuery, dbCon);
                        
                    
                    break;
                case SelectMode.smDynHours:
                        // For example, 24 hours at 12:00 selects the rows stamped at or after
                        // 12:00 the day before.
                        TimeSpan ts = new TimeSpan(AlbeVex.Properties.Settings.Default.DataDepthDynHours,0,0);
                        DateTime dt = DateTime.Now - ts;
                        sqlQuery = "SELECT * FROM tblData24h  WHERE logTimeStamp>= @timeStamp ORDER BY logTimeStamp desc";
                        cmd = new SqlCommand(sqlQuery, dbCon);
                        cmd.Parameters.Add("timeStamp",SqlDbType.DateTime);
                        cmd.Parameters["timeStamp"].Value = dt;
                        
                    
                    break;
                case SelectMode.smWindow:
                        // BETWEEN includes both window limits.
                        sqlQuery = "SELECT * FROM tblData24h  WHERE logTimeStamp between @timeStampStart and @timeStampStop ORDER BY logTimeStamp desc";
                        cmd = new SqlCommand(sqlQuery, dbCon);
                        cmd.Parameters.Add("timeStampStart", SqlDbType.DateTime);
                        cmd.Parameters.Add("timeStampStop", SqlDbType.DateTime);
                        cmd.Parameters["timeStampStart"].Value = AlbeVex.Properties.Settings.Default.DataDepthWindowStart;
                        cmd.Parameters["timeStampStop"].Value = AlbeVex.Properties.Settings.Default.DataDepthWindowStop;
                        
                        
                    
                    break;
                }

                // The rows come newest first, but FillChart and Update24hGraphs both re-sort by
                // logTimeStamp ascending. For a mode outside the three cases, cmd stays null, so
                // Fill throws, the error is only reported, and the table is left empty.
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                this.cymeRoCtrl.CymeRoDataSet.tblData24h.Clear();
                sda.Fill(this.cymeRoCtrl.CymeRoDataSet.tblData24h);
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Form24h.Load24hDataFromSqlSrv : " + ex.Message);
            }
        }

        /// <summary>
        /// 24hDaten Datei Laden
        /// </summary>
        private void LoadXml() {
            // Runs on the worker thread started by Data24hLoadFromFile. DTD processing is ignored
            // and no XmlResolver is set, so the reader fetches no external resources.
            try {
                XmlReaderSettings xrs = new XmlReaderSettings();
                xrs.DtdProcessing = DtdProcessing.Ignore;
                xrs.XmlResolver = null;
                using (XmlReader xr = XmlReader.Create(this.dlgOpenFile.FileName, xrs)) {
                    this.cymeRoCtrl.CymeRoDataSet.tblData24h.ReadXml(xr);
                }
                // A file that yields no rows in the current format is read again with
                // CymeRoXmlReader.ReadOldCymero24hDataXml into the same data set.
                if (this.cymeRoCtrl.CymeRoDataSet.tblData24h.Rows.Count == 0) {
                    CymeRoDataSet ds = this.cymeRoCtrl.CymeRoDataSet; 
                    CymeRoXmlReader.ReadOldCymero24hDataXml(ref ds, this.dlgOpenFile.FileName);
                }
                
                // Invoke runs LoadXmlDone on the UI thread and waits, and that call clears
                // loadThreadNotDone to end the progress loop. On an exception, BeginInvoke clears
                // the flag instead, so the loop stops without plotting.
                EventHandler e = new EventHandler(this.LoadXmlDone);
                this.Invoke(e, new object[] { this, null });
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.LoadXml :" + ex.Message);
                this.BeginInvoke(new MethodInvoker(delegate { this.loadThreadNotDone = false; }));
            }
        }

        /// <summary>
        /// XML Überlesene die Daten zu Datei
        /// </summary>
        /// <param name="Sender"></param>
        /// <param name="e"></param>
        private void LoadXmlDone(object Sender,EventArgs e) {
            try {
                // False skips the redraw inside Update24hGraphs, because one rescale and refresh
                // follow right here.
                this.Update24hGraphs(false);
                this.chart.AxisChange();
                this.chart.Refresh();
                this.loadThreadNotDone = false;
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.LoadXmlDone :" + ex.Message);
            }
        }

        /// <summary>
        /// Empfange Daten 24h als Antwort auf Anforderung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void On24hDoneEvent(object sender,EventArgs e) {
            // Runs when the Read24hData task queued by btnGet24hData finishes. The sender is that
            // Task, and its answer arrives either as Cmd or as Datagram.
            try {
                this.pbDownloadData.Visible = false;
                this.btn24hUpdate.BackColor = SystemColors.Control;
                if ((sender as Task).Cmd != null) {
                    this.data24h = new Data24h((sender as Task).Cmd);
                } else if ((sender as Task).Datagram != null) {
                    this.data24h = new Data24h((sender as Task).Datagram);
                } else {
                    FileDiagnose.Instance.ReportError("Antwort auf abfrage 24h Daten ist weder Cmd noch Datagramm!");
                }
                // The records carry no time of their own and are stamped backward from now in
                // steps of k seconds. With k = 60 at 12:00:00, record 0 gets 11:59:00 and record 1
                // gets 11:58:00.
                DateTime t;
                t = default(DateTime);
                t = DateTime.Now;
                int k = (int)this.cymeRoCtrl.Parameter[478]; 
                // dtLast is the newest row already in the table. For an empty table it is
                // DateTime.MinValue, so every record is taken.
                object o = this.cymeRoCtrl.CymeRoDataSet.tblData24h.Compute("Max(logTimeStamp)", null);
                DateTime dtLast = DateTime.MinValue;
                if (o is DBNull) {
                    dtLast =  DateTime.MinValue;
                } else {
                    dtLast = Convert.ToDateTime(o);
                }

                

                for (int i = 0; i < this.data24h.DataList.Count; i++) {
                    t = t.Subtract(new TimeSpan(0,0,k));
                    
                    // Records at or before dtLast are skipped, which keeps an accumulating table
                    // free of overlapping rows.
                    if (t <= dtLast) {
                        continue;
                    }
                    
                    // Column layout is 0 for the time, then the TIst values, 3 set values, TVL,
                    // TRL, 16 outputs and flow. Update24hGraphs and FillChart read 16 TIst
                    // columns, so the positions line up when TIst holds 16 values.
                    DataRow tmpDr = this.cymeRoCtrl.CymeRoDataSet.tblData24h.NewRow();
                    int j = 0;
                    tmpDr[j] = t;
                    for (int x = 0; x < this.data24h.DataList[i].TIst.Count; x++) {
                        tmpDr[++j] = this.data24h.DataList[i].TIst[x];
                    }
                    for (int x = 0; x < 3; x++) {
                        tmpDr[++j] = this.data24h.DataList[i].TSoll[x];
                    }
                    tmpDr[++j] = this.data24h.DataList[i].TVL;
                    tmpDr[++j] = this.data24h.DataList[i].TRL;
                    for (int x = 0; x < 16; x++) {
                        tmpDr[++j] = this.data24h.DataList[i].Ausgang[x];
                    }
                    tmpDr[++j] = this.data24h.DataList[i].Durchfluss;
                    this.cymeRoCtrl.CymeRoDataSet.tblData24h.Rows.Add(tmpDr);
                }

                bool sqlSrvTrunc = false;

                
                // LimitTable returns whether it cut the table, and only then is the chart trimmed
                // to the oldest remaining row.
                if (AlbeVex.Properties.Settings.Default.UseSqlServer) {
                    Update24hDataInSqlSrv();
                    sqlSrvTrunc = CymeRoSqlSrv.LimitTable(this.cymeRoCtrl.CymeRoDataSet.tblData24h);
                } else {
                    this.Data24hSaveToFile(this, null);
                }

                this.Cursor = Cursors.Default;


                

                // The timer fires btnGet24hData after as long as the controller needs for as many
                // records as just arrived. For example, 1440 records at k = 60 give 1440 × 60 ×
                // 1000 = 86,400,000 ms, which is 24 hours. With no records or k = 0 the interval
                // is 0, the Timer setter throws, and the rest of this method is skipped.
                if (this.cbLogMode.Checked) {
                    if (this.logTimer == null) {
                        this.logTimer = new System.Windows.Forms.Timer();
                        this.logTimer.Tick += new EventHandler(this.btnGet24hData);
                    }
                    this.logTimer.Interval = this.data24h.DataList.Count * k*1000;
                    this.logTimer.Enabled = true;
                    this.cbLogMode.BackColor = Color.Lime;
                }

                // Both branches plot only rows newer than the chart's MaxTime.
                if (sqlSrvTrunc) {
                    DateTime dt = 
                    Convert.ToDateTime(this.cymeRoCtrl.CymeRoDataSet.tblData24h.Compute("Min(logTimeStamp)", null));
                    this.chart.Trimm(dt, DateTime.Now);
                    this.Update24hGraphs(true);
                } else {
                    this.Update24hGraphs(true);
                }
                // A parameter read is queued after each fetch, and the title drops any file name
                // added by a file load.
                Task parTask = new Task(TaskType.ReadParameter);
                this.cymeRoCtrl.AddTask(parTask);
                this.Text = wndTitle;
            
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.On24hDoneEvent :" + ex.Message);
            }
        }

        /// <summary>
        /// Fenster aktiviert setze in Menüpunkt aktiviere
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFrmActivated(object sender,EventArgs e) {
            try {
                // The form's menu is enabled only while this window is active, since its items act
                // on this form.
                this.frmMenu.Enabled = true;
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.OnFrmActivated :" + ex.Message);
            }
        }

        /// <summary>
        /// Fenster inaktiv setze in Menüpunkt inaktiviere
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFrmDeActivate(object sender,EventArgs e) {
            try {
                this.frmMenu.Enabled = false;
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.OnFrmDeActivate :" + ex.Message);
            }
        }

        /// <summary>
        /// Rasterwert neu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Parameter_RowChanged(object sender,DataRowChangeEventArgs e) {
            try {
                // Any change to any parameter row rewrites the label, without the unknown check
                // that the constructor makes.
                this.lbl24hInterval.Text = string.Format("Aktuelles Raster ÖkoTemp Regler: {0} Sek.", this.cymeRoCtrl.Parameter[478]);
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.Parameter_RowChanged :" + ex.Message);
            }
        }

        /// <summary>
        /// Speicher Datensatz unter einer wählbaren Datei
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Save24hDataFileAs(object sender,EventArgs e) {
            try {
                // The suggested name uses the chart's MaxTime, the newest plotted row, in the same
                // yyyyMMdd_HHmmssData24h.xml pattern as Data24hSaveToFile.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.InitialDirectory = this.cymeRoCtrl.Path24hData;
                sfd.FileName = Path.Combine(this.cymeRoCtrl.Path24hData, this.chart.MaxTime.ToString("yyyyMMdd_HHmmss") + "Data24h.xml");
                if (sfd.ShowDialog() == DialogResult.OK) {
                    this.cymeRoCtrl.CymeRoDataSet.tblData24h.WriteXml(sfd.FileName);
                }
                
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.Save24hDataFileAs :" + ex.Message);
            }
        }

        /// <summary>
        /// Lizenztyp Nutzen restriktieren
        /// </summary>
        private void SetOutfit() {
            try {

                // Master keeps every control as the designer set it. Every other rating first
                // disables or hides the restricted controls. Professional and Enterprise turn them
                // back on, while Lite and unknown ratings keep them off.
                if (PrgAlbeVex.oeSi.Rating == LicenseType.Master) {
                    return;
                }

                frmMenu.Visible = false;
                cbLogMode.Enabled = false;
                cbLogMode.Enabled=false;
                btn24hUpdate.Enabled=false;
                cbSqlSrvBlocked.Visible = false;
                switch (PrgAlbeVex.oeSi.Rating) {
                case LicenseType.Lite:
                    break;
                case LicenseType.Professional:
                    this.cbLogMode.Enabled = true;
                    this.cbLogMode.Enabled = true;
                    this.btn24hUpdate.Enabled = true;
                    this.frmMenu.Visible = true;
                    // The block checkbox is shown only when SQL Server is in use.
                    this.cbSqlSrvBlocked.Visible = AlbeVex.Properties.Settings.Default.UseSqlServer;
                    break;
                case LicenseType.Enterprise:
                    this.cbLogMode.Enabled = true;
                    this.cbLogMode.Enabled = true;
                    this.btn24hUpdate.Enabled = true;
                    this.frmMenu.Visible = true;
                    this.cbSqlSrvBlocked.Visible = AlbeVex.Properties.Settings.Default.UseSqlServer;
                    break;
                case LicenseType.Master:
                    this.cbLogMode.Enabled = true;
                    this.cbLogMode.Enabled = true;
                    this.btn24hUpdate.Enabled = true;
                    this.frmMenu.Visible = true;
                    this.cbSqlSrvBlocked.Visible = AlbeVex.Properties.Settings.Default.UseSqlServer;
                    break;
                default:
                    break;
                }

                
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.SetOutfit :" + ex.Message);
            }
        }

        /// <summary>
        /// Shows the gap between two timestamps in seconds. Callers pass the newest and second
        /// newest row, so 12:00:00 and 11:59:00 give 60. Fewer than two rows in the whole table
        /// leave the label as it is.
        /// </summary>
        private void SetRasterDatensatz(DateTime t1, DateTime t2) {
            try {
                if (this.cymeRoCtrl.CymeRoDataSet.tblData24h.Rows.Count < 2) return;
                int cnt = this.cymeRoCtrl.CymeRoDataSet.tblData24h.Rows.Count;


                TimeSpan ts = t1 - t2;
                this.lblRasterDatensatz.Text = string.Format("Raster Datensatz : {0} Sek.", ts.TotalSeconds);
            } catch (Exception ex) {
                FileDiagnose.Instance.ReportError("Form24h.SetRasterDatensatz : " + ex.Message);
            }
        }

         

        /// <summary>
        /// 24Std. Graphen aktualisieren
        /// </summary>
        /// <param name="withRefresh">Flag, soll Graph refresh kallen?</param>
        private void Update24hGraphs(bool withRefresh) {
            try {
                string s = this.chart.MaxTime.ToString("o");
		        // Only rows newer than the last plotted time are added, which makes repeated calls
		        // incremental. MaxTime advances per row below; its round-trip text keeps the
		        // fractions of a second.
		        string q = string.Format("logTimeStamp > '{0}'", s);
                DataRow[] drr = this.cymeRoCtrl.CymeRoDataSet.tblData24h.Select(q, "logTimeStamp ASC");
                int count = drr.Length;
                // With two or more new rows, the spacing of the last two is shown and the zoom
                // reset so the new range is visible; otherwise the label shows dashes.
                if (count >= 2) {
                    DateTime dt1 = Convert.ToDateTime(drr[count-1][0]);
                    DateTime dt2 = Convert.ToDateTime(drr[count-2][0]);
                    SetRasterDatensatz(dt1, dt2);
                    this.chart.ZoomOutAll(this.chart.GraphPane);
                } else {
                    this.lblRasterDatensatz.Text = string.Format("Raster Datensatz : ---- ");
                }
                
                
                // Update Datensatz Counter
                this.lblRecordCnt.Text = string.Format("Anzahl Datensätze im Diagramm: {0}",this.cymeRoCtrl.CymeRoDataSet.tblData24h.Rows.Count);
                
                // The progress bar counts only the new rows, while the record label above counts
                // the whole table.
                FormProgress fp = new FormProgress();
	            fp.pbMain.Minimum = 0;
	            fp.pbMain.Maximum = drr.Length;
	            fp.pbMain.ForeColor = Color.Lime;
	            fp.Text+=string.Format(" - Eintragen von {0} Datensätzen ins Diagramm",drr.Length);
	            fp.Show();

                // Columns are read by position: 1 to 16 into T1 to T16, 17 to 19 into Ts1 to Ts3,
                // 20 into TVL, 21 into TRL, 22 to 37 as booleans into A1 to A16, and 38 into the
                // flow curve.
                foreach (DataRow r in drr) {
                    int ac = 1;
                    DateTime t = Convert.ToDateTime(r[0]);

                    for (int i = 0; i < 16; i++) {
                        string key = "T" + (i + 1).ToString();
                        this.chart.Temperature[key].Add(Convert.ToDouble(r[ac++]), t);
                    }
                    for (int i = 0; i < 3; i++) {
                        string key = "Ts" + (i + 1).ToString();
                        this.chart.Temperature[key].Add(Convert.ToDouble(r[ac++]), t);
                    }
                    this.chart.Temperature["TVL"].Add(Convert.ToDouble(r[ac++]), t);
                    this.chart.Temperature["TRL"].Add(Convert.ToDouble(r[ac++]), t);

                    for (int i = 0; i < 16; i++) {
                        string key = "A" + (i + 1).ToString();
                        this.chart.Output[key].Add(Convert.ToBoolean(r[ac++]), t);
                    }
                    this.chart.Flow.Add(Convert.ToDouble(r[ac++]),t);

                    // Rows come in ascending order, so MaxTime ends on the newest plotted time,
                    // which the next call filters against.
                    this.chart.MaxTime=Convert.ToDateTime(r[0]);
                    fp.pbMain.Value +=1;
                }
                
                // Callers that redraw afterwards themselves pass false.
                if (withRefresh) {
                    this.chart.AxisChange();
                    this.chart.Refresh();
                }
                fp.Close();
                Application.DoEvents();
                
                
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.Update24hGraphs :" + ex.Message);
            }
        }


        /// <summary>
        /// Button Update 24Std. Daten
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGet24hData(object sender,EventArgs e) {
            
            try {
                // Without accumulation the current data is stored first, in the database or as a
                // file, and then cleared, so each fetch starts a new set. A failed database commit
                // keeps the data.
                bool stored = true;
                if (!this.cbAccumulate.Checked) {
                    if (AlbeVex.Properties.Settings.Default.UseSqlServer) {
                        stored = this.Update24hDataInSqlSrv();
                    } else {
                        this.Data24hSaveToFile(this, null);
                    }
                }
                // Resetting MaxTime to the fixed early time lets the next Update24hGraphs plot
                // every fetched row. With accumulation or a failed commit the old rows stay, and
                // only newer ones are added.
                if (!this.cbAccumulate.Checked && stored) {
                    this.cymeRoCtrl.CymeRoDataSet.tblData24h.Clear();
                    this.chart.Clear();

                    this.chart.MaxTime = new DateTime(2000, 1, 1);
                    this.chart.AxisChange();
                    this.chart.Refresh();
                }
                // The button, the log timer and a controller reset all come here. The result
                // arrives in On24hDoneEvent, which removes the yellow colour and the download
                // picture again.
                Task datTask = new Task(TaskType.Read24hData);
                datTask.OnDoneEvent += new EventHandler(this.On24hDoneEvent);
                this.cymeRoCtrl.AddTask(datTask);

                this.btn24hUpdate.BackColor = Color.Yellow;
                this.pbDownloadData.Visible = true;
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.btnGet24hData :" + ex.Message);
            }
        }

        private void cbLogMode_CheckedChanged(object sender, EventArgs e) {
            try {
                // Unchecking stops and disposes any running timer. Checking only marks the box
                // yellow, because On24hDoneEvent creates and starts the timer after the next fetch
                // and then turns the box lime.
                if (!this.cbLogMode.Checked) {
                    if (this.logTimer != null) {
                        this.logTimer.Enabled = false;
                        this.logTimer.Dispose();
                        this.logTimer = null;
                    }
                    this.cbLogMode.BackColor = SystemColors.Control;
                } else {
                    this.cbLogMode.BackColor = Color.Yellow;
                    MessageBox.Show("Aufzeichnungsmodus wird mit der nächsten Aktualisierung gestartet", "Hinweis",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.cbLogMode_CheckedChanged :" + ex.Message);
            }
        }

        /// <summary>
        /// Kontext sensitives Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnAnalogGrid_Click(object sender,EventArgs e) {
            try {
                // Flips the chart's temperature grid and mirrors the new state in the menu check
                // mark.
                this.chart.AnalogGridVisible = !this.chart.AnalogGridVisible;
                this.cmnTempGrid.Checked = this.chart.AnalogGridVisible;
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.cmnAnalogGrid_Click :" + ex.Message);
            }
        }

        /// <summary>
        /// Kontext sensitives Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnuAllOff_Click(object sender,EventArgs e) {
            try {
                // doRefresh is cleared so each box change skips its redraw, and one rescale and
                // refresh follow after all boxes are set. Only CheckBox controls on the panel are
                // touched.
                this.doRefresh =false;
                foreach (Control chk in this.pnlCheckboxes.Controls) {
                    if (chk is CheckBox) {
                        ((CheckBox)chk).Checked = false;
                    }
                }
                this.doRefresh = true;
                this.chart.AxisChange();
                this.chart.Refresh();
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.cmnuAllOff_Click :" + ex.Message);
            }
        }

        /// <summary>
        /// Kontext sensitives Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnuAllOn_Click(object sender,EventArgs e) {
            try {
                // Same as cmnuAllOff_Click, except that every box is checked.
                this.doRefresh =false;
                foreach (Control chk in this.pnlCheckboxes.Controls) {
                    if (chk is CheckBox) {
                        ((CheckBox)chk).Checked = true;
                    }
                }
                this.doRefresh = true;
                this.chart.AxisChange();
                this.chart.Refresh();
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.cmnuAllOn_Click :" + ex.Message);
            }
        }

        /// <summary>
        /// Kontext sensitives Menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnuDigitalGrid_Click(object sender,EventArgs e) {
            try {
                // Flips the chart's output grid and mirrors the new state in the menu check mark.
                this.chart.DigitalGridVisible = !this.chart.DigitalGridVisible;
                this.cmnuOutputGrid.Checked = this.chart.DigitalGridVisible;
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.cmnuDigitalGrid_Click :" + ex.Message);
            }
        }

        private void cursorToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
                // The menu check is flipped first and then drives the chart cursor.
                this.cmnuCursor.Checked = !this.cmnuCursor.Checked;
                this.chart.ShowCursor = this.cmnuCursor.Checked;
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.cursorToolStripMenuItem_Click :" + ex.Message);
            }
        }


        /// <summary>
        /// Alle Datensätze der Tabelle ins Diagramm eintragen
        /// </summary>
        public void FillChart() {
            // Called by Load, the SQL menu and VerifySqlBlocking. It plots every row without
            // looking at MaxTime, so the chart must be empty first: new on Load, cleared by the
            // SQL menu, and cleared through TableCleared in VerifySqlBlocking.
            try {
                this.chart.ShowProgress = true;
                DataRow[] drs = this.cymeRoCtrl.CymeRoDataSet.tblData24h.Select(null, "logTimeStamp ASC");
                int count = drs.Length;
                if (count >= 2) {
                    DateTime dt1 = Convert.ToDateTime(drs[count-1][0]);
                    DateTime dt2 = Convert.ToDateTime(drs[count-2][0]);
                    SetRasterDatensatz(dt1, dt2);        
                } else {
                    this.lblRasterDatensatz.Text = string.Format("Raster Datensatz : ---- ");
                }
                


                if (drs.Length > 0) {
                    // MinTime is the oldest row, while MaxTime follows each row in the loop and
                    // ends on the newest.
                    this.chart.MinTime = Convert.ToDateTime(drs[0][0]);
                }
                Stopwatch sw = new Stopwatch();
                sw.Start();
                FormProgress pgb = new FormProgress();
                 DateTime t;
		        pgb.pbMain.Minimum = 0;
		        pgb.pbMain.Maximum = drs.Length;
		        pgb.pbMain.Value = 0;
		        pgb.pbMain.ForeColor = Color.Lime;
		        pgb.Text+= string.Format(" - Eintragen von {0} Datensätzen ins Diagramm",drs.Length); 
		        pgb.Show();
                // Same column positions as in Update24hGraphs. DoEvents after each row keeps the
                // progress form painting during long fills.
                foreach (DataRow r in drs) {
                    int c = 1;
                    t = Convert.ToDateTime(r[0]);

                    for (int i = 0; i < 16; i++) {
                        this.chart.Temperature["T" + (i + 1).ToString()].Add(Convert.ToDouble(r[c++]), t);
                    }
                    for (int i = 0; i < 3; i++) {
                        this.chart.Temperature["Ts" + (i + 1).ToString()].Add(Convert.ToDouble(r[c++]), t);
                    }
                    this.chart.Temperature["TVL"].Add(Convert.ToDouble(r[c++]), t);
                    this.chart.Temperature["TRL"].Add(Convert.ToDouble(r[c++]), t);

                    for (int i = 0; i < 16; i++) {
                        this.chart.Output["A" + (i + 1).ToString()].Add(Convert.ToBoolean(r[c++]), t);
                    }
                    this.chart.Flow.Add(Convert.ToDouble(r[c++]), t);
                    
                    this.chart.MaxTime = t;
                    pgb.pbMain.Value += 1;
                    Application.DoEvents();
                    
                }
                
                pgb.Close();
                Application.DoEvents();
                this.chart.AxisChange();
                this.chart.Refresh();
		        // The label counts all rows of the table.
		        int i1 = cymeRoCtrl.CymeRoDataSet.tblData24h.Rows.Count;
	            this.lblRecordCnt.Text = string.Format("Anzahl Datensätze im Diagramm: {0}", i1);
	            Application.DoEvents();
                this.chart.ShowProgress = false;
            } catch(Exception ex) {
                FileDiagnose.Instance.ReportError("Exception in Form24h.FillChart :" + ex.Message);
            }
        }

        /// <summary>
        /// Schreibe Log-Daten in den DB-Server
        /// </summary>
        /// <returns>false when the commit failed</returns>
        private bool Update24hDataInSqlSrv() {
            try {
                // A checked block box or no SQL Server counts as success, so btnGet24hData still
                // clears the table. Only a failed commit or an exception returns false.
                if (this.cbSqlSrvBlocked.Checked)return true;
                if (!AlbeVex.Properties.Settings.Default.UseSqlServer)return true;
                CymeRoSqlSrv oskSql = new CymeRoSqlSrv();
                return oskSql.CommitData24h(this.cymeRoCtrl.CymeRoDataSet.tblData24h);
            } catch (Exception ex) {
                FileDiagnose.Instance.ReportError("Form24h.Update24hDataInSqlSrv : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Daten aus dem DBServer laden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VerifySqlBlocking(object sender, EventArgs e) {
            // Runs on every change of cbSqlSrvBlocked. Checking the box does nothing, and
            // unchecking it after a file load asks whether the file data goes to the database.
            try {
                if (!AlbeVex.Properties.Settings.Default.UseSqlServer) return;
                if (!this.cbSqlSrvBlocked.Checked) {
                    if (MessageBox.Show("Sollen die von der Datei geladenen Daten in die Datenbank übernommen werden?", "Sicherheitsabfrage",
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        // The box is unchecked at this point, so this commit is not blocked.
                        this.Update24hDataInSqlSrv();
                    } else {

                        // Otherwise the file data is dropped and the chart rebuilt from the
                        // database with the current depth settings. The box stays disabled until
                        // the next file load.
                        this.cbSqlSrvBlocked.Enabled = false;
                        this.Clear24hData(this, null);
                        this.Load24hDataFromSqlSrv();
                        this.FillChart();

                    }

                }
            } catch (Exception ex) {
                FileDiagnose.Instance.ReportError("Form24h.VerifySqlBlocking : " + ex.Message); 
            }
        }

        


        

        private void pnlCheckboxes_Resize(object sender, EventArgs e) {
            // Stretches every control on the panel to the panel width.
            foreach (Control c in this.pnlCheckboxes.Controls) {
                c.Width = this.pnlCheckboxes.Width;
            }
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen</param>
        protected override void Dispose(bool disposing) {
            // components holds the two context menus created with it in InitializeComponent.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer Initialisierung
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form24h));
            this.panel1 = new Panel();
            this.lblRecordCnt = new Label();
            this.cbSqlSrvBlocked = new CheckBox();
            this.lblRasterDatensatz = new Label();
            this.lbl24hInterval = new Label();
            this.cbAccumulate = new CheckBox();
            this.cbLogMode = new CheckBox();
            this.pbDownloadData = new PictureBox();
            this.btn24hUpdate = new Button();
            this.spcDataLogger = new SplitContainer();
            this.pnlCheckboxes = new Panel();
            this.cmnuCb = new ContextMenuStrip(this.components);
            this.cmnuAllOn = new ToolStripMenuItem();
            this.cmnuAllOff = new ToolStripMenuItem();
            this.cmnuLogChart = new ContextMenuStrip(this.components);
            this.cmnuZoomAufheben = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.cmnTempGrid = new ToolStripMenuItem();
            this.cmnuOutputGrid = new ToolStripMenuItem();
            this.cmnuCursor = new ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pbDownloadData)).BeginInit();
            this.spcDataLogger.Panel1.SuspendLayout();
            this.spcDataLogger.SuspendLayout();
            this.cmnuCb.SuspendLayout();
            this.cmnuLogChart.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblRecordCnt);
            this.panel1.Controls.Add(this.cbSqlSrvBlocked);
            this.panel1.Controls.Add(this.lblRasterDatensatz);
            this.panel1.Controls.Add(this.lbl24hInterval);
            this.panel1.Controls.Add(this.cbAccumulate);
            this.panel1.Controls.Add(this.cbLogMode);
            this.panel1.Controls.Add(this.pbDownloadData);
            this.panel1.Controls.Add(this.btn24hUpdate);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(816, 63);
            this.panel1.TabIndex = 0;
            // 
            // lblRecordCnt
            // 
            this.lblRecordCnt.AutoSize = true;
            this.lblRecordCnt.Location = new Point(259, 40);
            this.lblRecordCnt.Name = "lblRecordCnt";
            this.lblRecordCnt.Size = new Size(31, 13);
            this.lblRecordCnt.TabIndex = 11;
            this.lblRecordCnt.Text = "9999";
            // 
            // cbSqlSrvBlocked
            // 
            this.cbSqlSrvBlocked.AutoSize = true;
            this.cbSqlSrvBlocked.Location = new Point(93, 39);
            this.cbSqlSrvBlocked.Name = "cbSqlSrvBlocked";
            this.cbSqlSrvBlocked.Size = new Size(124, 17);
            this.cbSqlSrvBlocked.TabIndex = 10;
            this.cbSqlSrvBlocked.Text = "SQL Server blockiert";
            this.cbSqlSrvBlocked.UseVisualStyleBackColor = true;
            this.cbSqlSrvBlocked.CheckedChanged += new EventHandler(this.VerifySqlBlocking);
            // 
            // lblRasterDatensatz
            // 
            this.lblRasterDatensatz.AutoSize = true;
            this.lblRasterDatensatz.Location = new Point(259, 23);
            this.lblRasterDatensatz.Name = "lblRasterDatensatz";
            this.lblRasterDatensatz.Size = new Size(31, 13);
            this.lblRasterDatensatz.TabIndex = 9;
            this.lblRasterDatensatz.Text = "9999";
            // 
            // lbl24hInterval
            // 
            this.lbl24hInterval.AutoSize = true;
            this.lbl24hInterval.Location = new Point(259, 6);
            this.lbl24hInterval.Name = "lbl24hInterval";
            this.lbl24hInterval.Size = new Size(31, 13);
            this.lbl24hInterval.TabIndex = 8;
            this.lbl24hInterval.Text = "9999";
            // 
            // cbAccumulate
            // 
            this.cbAccumulate.AutoSize = true;
            this.cbAccumulate.Location = new Point(93, 22);
            this.cbAccumulate.Name = "cbAccumulate";
            this.cbAccumulate.Size = new Size(90, 17);
            this.cbAccumulate.TabIndex = 7;
            this.cbAccumulate.Text = "Akkumulieren";
            this.cbAccumulate.UseVisualStyleBackColor = true;
            // 
            // cbLogMode
            // 
            this.cbLogMode.AutoSize = true;
            this.cbLogMode.Location = new Point(93, 5);
            this.cbLogMode.Name = "cbLogMode";
            this.cbLogMode.Size = new Size(127, 17);
            this.cbLogMode.TabIndex = 6;
            this.cbLogMode.Text = "Aufzeichnungsmodus";
            this.cbLogMode.UseVisualStyleBackColor = true;
            this.cbLogMode.CheckedChanged += new EventHandler(this.cbLogMode_CheckedChanged);
            // 
            // pbDownloadData
            // 
            this.pbDownloadData.BackColor = SystemColors.Window;
            this.pbDownloadData.BorderStyle = BorderStyle.Fixed3D;
            this.pbDownloadData.Image = ((Image)(resources.GetObject("pbDownloadData.Image")));
            this.pbDownloadData.Location = new Point(542, 4);
            this.pbDownloadData.Name = "pbDownloadData";
            this.pbDownloadData.Size = new Size(267, 40);
            this.pbDownloadData.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbDownloadData.TabIndex = 5;
            this.pbDownloadData.TabStop = false;
            // 
            // btn24hUpdate
            // 
            this.btn24hUpdate.Location = new Point(3, 3);
            this.btn24hUpdate.Name = "btn24hUpdate";
            this.btn24hUpdate.Size = new Size(75, 23);
            this.btn24hUpdate.TabIndex = 4;
            this.btn24hUpdate.Text = "Aktualisieren";
            this.btn24hUpdate.UseVisualStyleBackColor = true;
            this.btn24hUpdate.Click += new EventHandler(this.btnGet24hData);
            // 
            // spcDataLogger
            // 
            this.spcDataLogger.Dock = DockStyle.Fill;
            this.spcDataLogger.FixedPanel = FixedPanel.Panel1;
            this.spcDataLogger.Location = new Point(0, 63);
            this.spcDataLogger.Name = "spcDataLogger";
            this.spcDataLogger.Panel1.Controls.Add(this.pnlCheckboxes);
            this.spcDataLogger.Panel1MinSize = 180;
            this.spcDataLogger.Size = new Size(816, 463);
            this.spcDataLogger.SplitterDistance = 180;
            this.spcDataLogger.TabIndex = 2;
            // 
            // pnlCheckboxes
            // 
            this.pnlCheckboxes.AutoScroll = true;
            this.pnlCheckboxes.BorderStyle = BorderStyle.Fixed3D;
            this.pnlCheckboxes.ContextMenuStrip = this.cmnuCb;
            this.pnlCheckboxes.Dock = DockStyle.Fill;
            this.pnlCheckboxes.Location = new Point(0, 0);
            this.pnlCheckboxes.Name = "pnlCheckboxes";
            this.pnlCheckboxes.Size = new Size(180, 463);
            this.pnlCheckboxes.TabIndex = 0;
            this.pnlCheckboxes.Resize += new EventHandler(this.pnlCheckboxes_Resize);
            // 
            // cmnuCb
            // 
            this.cmnuCb.Items.AddRange(new ToolStripItem[] {
                this.cmnuAllOn,
                this.cmnuAllOff});
            this.cmnuCb.Name = "cmnuCb";
            this.cmnuCb.Size = new Size(180, 48);
            // 
            // cmnuAllOn
            // 
            this.cmnuAllOn.Name = "cmnuAllOn";
            this.cmnuAllOn.Size = new Size(179, 22);
            this.cmnuAllOn.Text = "Alle Checkboxen an";
            this.cmnuAllOn.Click += new EventHandler(this.cmnuAllOn_Click);
            // 
            // cmnuAllOff
            // 
            this.cmnuAllOff.Name = "cmnuAllOff";
            this.cmnuAllOff.Size = new Size(179, 22);
            this.cmnuAllOff.Text = "Alle Checkboxe aus";
            this.cmnuAllOff.Click += new EventHandler(this.cmnuAllOff_Click);
            // 
            // cmnuLogChart
            // 
            this.cmnuLogChart.Items.AddRange(new ToolStripItem[] {
                this.cmnuZoomAufheben,
                this.toolStripMenuItem1,
                this.cmnTempGrid,
                this.cmnuOutputGrid,
                this.cmnuCursor});
            this.cmnuLogChart.Name = "cmnuLogChart";
            this.cmnuLogChart.Size = new Size(201, 98);
            // 
            // cmnuZoomAufheben
            // 
            this.cmnuZoomAufheben.Name = "cmnuZoomAufheben";
            this.cmnuZoomAufheben.Size = new Size(200, 22);
            this.cmnuZoomAufheben.Text = "Zoom aufheben";
            this.cmnuZoomAufheben.Click += new EventHandler(this.DoUnzoom);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(197, 6);
            // 
            // cmnTempGrid
            // 
            this.cmnTempGrid.Name = "cmnTempGrid";
            this.cmnTempGrid.Size = new Size(200, 22);
            this.cmnTempGrid.Text = "Gitter für Temperaturen";
            this.cmnTempGrid.Click += new EventHandler(this.cmnAnalogGrid_Click);
            // 
            // cmnuOutputGrid
            // 
            this.cmnuOutputGrid.Name = "cmnuOutputGrid";
            this.cmnuOutputGrid.Size = new Size(200, 22);
            this.cmnuOutputGrid.Text = "Gitter für Ausgänge";
            this.cmnuOutputGrid.Click += new EventHandler(this.cmnuDigitalGrid_Click);
            // 
            // cmnuCursor
            // 
            this.cmnuCursor.Name = "cmnuCursor";
            this.cmnuCursor.Size = new Size(200, 22);
            this.cmnuCursor.Text = "Cursor";
            this.cmnuCursor.Click += new EventHandler(this.cursorToolStripMenuItem_Click);
            // 
            // Form24h
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(816, 526);
            this.Controls.Add(this.spcDataLogger);
            this.Controls.Add(this.panel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form24h";
            this.Text = "Daten aus dem 24h Datensatz";
            this.Load += new EventHandler(this.Form24h_Load);
            this.FormClosing += new FormClosingEventHandler(this.Form24h_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pbDownloadData)).EndInit();
            this.spcDataLogger.Panel1.ResumeLayout(false);
            this.spcDataLogger.ResumeLayout(false);
            this.cmnuCb.ResumeLayout(false);
            this.cmnuLogChart.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }


}
