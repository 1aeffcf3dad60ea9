/*
 * Keeps the program's local data and drives traffic with a device through a CymeRoCmdManager,
 * using a token that is passed between the two sides. The local data is the folder paths, a
 * dataset held in an XML file or filled from SQL Server, the parameter set and the live readings.
 * Incoming items reach CmdReceived, which queues them and signals CmdRcvEvent. The receive thread
 * then runs ProcessCommands to turn one item into a flag, ProcessStateMachine to move tokenState
 * through the handover cycle, and CheckForTimeout to resend or reset when nothing has moved for
 * maxActionTime seconds. While the token is held, DoWork and ProcessTaskQueue run queued Tasks one
 * at a time; callers construct the object, set SyncControl, call Start once, queue work through
 * ReadParameter, WriteParameter or the Set methods, and call Dispose to save and stop.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using NorneLor;
using NorneLor.Diagnose;
using NorneLor.Common;

namespace AlbeVex
{
    /// <summary>
    /// Datenhaltung
    /// Funktion zum starten der Prozesse
    /// 
    /// Somit zentraler Einsprungpunkt nach außen bzw innen
    /// </summary>
    public class CymeRoControl : MarshalByRefObject, IDisposable
    {
        #region members
        /// <summary>
        /// Keys into the paths dictionary; the constructor stores a folder under each key it uses
        /// and then creates every stored folder that is missing.
        /// </summary>
        public const string cDiagnosePath = "DiagPath";
        public const string cCurrentUserPath = "CymeRoCurrentUserPath";
        /// <summary>
        /// Position im Parametersatz des Offset 'Tag' für den Nachtbetrieb
        /// </summary>
        public const int cHKOffsetNightIdx = 96;
        /// <summary>
        /// Position im Parametersatz des Offset 'Tag' für den Tagbetrieb
        /// </summary>
        public const int cHKOffsetDayIdx = 91;
        public const string cAllUserPath = "CymeRoAllUsersPath";
        public const string c24hDataPath = "CymeRo24hDataPath";
        public const string cCommonAppDataPath = "CymeroGemeinsameDaten";
        public const string cAppPath = "CymeRoAppPath";
        public const string cLogDataPath = "CymeRoLogDataPath";
        public const string cSchemaPath = "CymeRoSchemaPath";
        /// <summary>
        /// erste Position im Parametersatz des Einschaltzustand eines Stromkreises bei Partybetrieb
        /// </summary>
        public const int cPartyIdx = 86;
        /// <summary>
        /// erste Position im Parametersatz des Einschaltzustand eines Stromkreises bei Urlaubsbetrieb
        /// </summary>
        public const int cVacationIdx = 101;

        /// <summary>
        /// Key of the Schema folder next to the executable, from which schema files are copied into
        /// the cSchemaPath folder on a first start.
        /// </summary>
        public const string cSchemaSourcePath = "CymeRoSchemaSourcePath";

        /// <summary>
        /// Key of the root data folder, a folder named AlbeVex in the user's Personal folder; the
        /// schema, 24h data, parameter, log and diagnose folders and the dataset files sit under
        /// it.
        /// </summary>
        public const string cOekotemDataDir = "CymeroDatenVerzeichnis";
        /// <summary>
        /// Seconds without progress after which CheckForTimeout acts; it returns while fewer
        /// seconds than this have passed since lastActionTime, so a stall of 20 seconds or more
        /// triggers it.
        /// </summary>
        public const int cMaxActionTime = 20;
        public const string cParamPath = "CymeRoParameterPath";
        /// <summary>
        /// erste Position im Parametersatz des Ein/Ausstatus für die Stromkreise
        /// </summary>
        public const int cOnOffIdx = 81;

        #region private fields
        /// <summary>
        /// Incoming CymeRoCmd items in arrival order; CmdReceived appends and ProcessCommands
        /// removes the head, both inside lock(CmdList).
        /// </summary>
        List<CymeRoCmd> CmdList;
        /// <summary>
        /// Raised when an answer has been taken from the queue, so ProcessCommands takes no further
        /// item and currentCommand or currentDg stays put until DoWork has handed it on and cleared
        /// the flag.
        /// </summary>
        bool CmdListLocked;
        /// <summary>
        /// Signalled by CmdReceived to wake the receive loop before its waitAnyTimeout runs out; as
        /// an AutoResetEvent it resets itself when the waiting thread is released.
        /// </summary>
        AutoResetEvent CmdRcvEvent;

        /// <summary>
        /// Answer flags: ProcessCommands raises one when the matching answer arrives,
        /// ProcessTaskQueue clears it just before sending its request, and DoWork waits for it in
        /// the matching work state.
        /// </summary>
        bool DataAnswer;
        bool DataAnswer24h;

        /// <summary>
        /// Incoming DatagramValid items, with the same role and locking as CmdList, used when the
        /// testVersatileSerialisation setting is on.
        /// </summary>
        List<DatagramValid> DgList;

        /// <summary>
        /// Raised by a token Answer; ProcessStateMachine moves from WaitForTokenHandover to
        /// HaveToken when it sees it.
        /// </summary>
        bool HaveToken;
        /// <summary>
        /// Time the last periodic ReadData task was queued by CheckActions.
        /// </summary>
        DateTime LastIntervalTime;

        /// <summary>
        /// Background receive thread running MsgRcvThreadExecute; created in the constructor,
        /// started by Start, ended by Dispose.
        /// </summary>
        Thread MsgRcvThread;

        /// <summary>
        /// Raised by CheckActions while taskQueue holds work; ProcessStateMachine leaves
        /// NothingToDo when it sees it and clears it once the token is held.
        /// </summary>
        bool NeedToken;
        bool ParamAnswer;
        bool ParamWriteAnswer;

        /// <summary>
        /// Set by ProcessStateMachine when the new state can act without new input; the receive
        /// loop keeps running passes while it is true.
        /// </summary>
        bool RepeatStateMachine;
        /// <summary>
        /// TokenOffered and TokenRequested are raised by ProcessCommands for a token Offer or
        /// CmdReq and cleared by ProcessStateMachine, or by CheckForTimeout, before the state that
        /// waits for them.
        /// </summary>
        bool TokenOffered;
        bool TokenRequested;
        /// <summary>
        /// Seconds between periodic ReadData tasks, taken from the SerUpdateInterval setting.
        /// </summary>
        int actionInterval;
        ActualData actualData;
        /// <summary>
        /// The item last taken from CmdList or DgList; DoWork passes it to the current task once
        /// its answer flag is raised.
        /// </summary>
        CymeRoCmd currentCommand;
        DatagramValid currentDg;

        /// <summary>
        /// Aktuell bearbeiteter Task
        /// </summary>
        Task currentTask;

        /// <summary>
        /// Byte size of one 24h data row, set to 200 in the constructor and exposed as
        /// DataRow24hSize.
        /// </summary>
        int dataRow24hSize;
        bool isOnline;
        /// <summary>
        /// Time of the last progress in the token cycle; each step forward and each resend sets it,
        /// and CheckForTimeout measures the stall from it.
        /// </summary>
        DateTime lastActionTime;
        /// <summary>
        /// While true, DoSyncWork leaves the dataset alone.
        /// </summary>
        bool lockTables = false;
        int maxActionTime;
        CymeRoCmdManager cymeRoCmdManager;
        CymeRoDataSet cymeRoDataSet;
        /// <summary>
        /// Backup copy of the dataset file, written after a good load and read when the main file
        /// fails to load.
        /// </summary>
        string cymeRoDataSetBackupFileName;
        string cymeRoDataSetFileName;
        Parameter parameter;

        /// <summary>
        /// Folder paths by key constant; the Path properties read from it.
        /// </summary>
        Dictionary<string, string> paths;
        /// <summary>
        /// Set by the receive thread when it starts and cleared when its loop ends; Dispose polls
        /// it.
        /// </summary>
        bool rcvThreadRunning;
        /// <summary>
        /// Raised by ProcessTaskQueue when the queue runs empty; in HaveToken it makes
        /// ProcessStateMachine offer the token away, and it is cleared on leaving NothingToDo.
        /// </summary>
        bool releaseToken;
        /// <summary>
        /// True while ResetStateMachine swaps the command manager; the receive loop skips all
        /// processing meanwhile.
        /// </summary>
        bool resetActive = false;
        /// <summary>
        /// When set, events are raised through Control.Invoke on this control's thread instead of
        /// on the receive thread.
        /// </summary>
        Control syncControl;
        /// <summary>
        /// Pending Tasks in arrival order, appended by AddTask and removed from the front by
        /// ProcessTaskQueue, both under lock(taskQueue).
        /// </summary>
        List<Task> taskQueue;
        /// <summary>
        /// Set by Dispose to end the receive loop after its current round.
        /// </summary>
        bool terminated;
        /// <summary>
        /// Position in the token cycle, moved by ProcessStateMachine and put back to NothingToDo by
        /// ResetStateMachine.
        /// </summary>
        TokenState tokenState;

        /// <summary>
        /// Milliseconds the receive loop waits for CmdRcvEvent before a round; Dispose allows 30
        /// times this value before aborting the thread.
        /// </summary>
        int waitAnyTimeout;
        AutoResetEvent[] waitEvents;
        /// <summary>
        /// Step of the current task while the token is held, moved by ProcessTaskQueue and read by
        /// DoWork and CheckForTimeout.
        /// </summary>
        WorkState workState;
        #endregion
        #endregion members

        /// <summary>
        /// Builds all paths and creates missing folders. It then starts file diagnostics, copies
        /// the schema files on first run, and loads the dataset. The receive thread is only created
        /// here; Start runs it. An exception is logged and passed on to the caller.
        /// </summary>
        public CymeRoControl()
        {
            try
            {
                #region init paths
                this.paths = new Dictionary<String, string>();
                // Application.StartupPath is the folder of the executable; the schema source
                // folder is built from it.
                this.paths[cAppPath] = Application.StartupPath;
                this.paths[cCommonAppDataPath] = Application.CommonAppDataPath;
                this.paths[cOekotemDataDir] = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "AlbeVex");
                this.paths[cSchemaPath] = Path.Combine(this.paths[cOekotemDataDir], "Schema");
                this.paths[c24hDataPath] = Path.Combine(this.paths[cOekotemDataDir], "Data24h");
                this.paths[cParamPath] = Path.Combine(this.paths[cOekotemDataDir], "Parameter");
                this.paths[cLogDataPath] = Path.Combine(this.paths[cOekotemDataDir], "LogData");
                this.paths[cDiagnosePath] = Path.Combine(this.paths[cOekotemDataDir], "Diagnose");
                this.paths[cSchemaSourcePath] = Path.Combine(this.paths[cAppPath], "Schema");
                // The checkbox settings file sits in the parameter folder; a missing file is only
                // logged, and BinaryLoadSettings is called either way.
                string checkBoxSettingsFilePath = Path.Combine(this.paths[cParamPath], PrgAlbeVex.checkBoxSettingsFile);
                if (!File.Exists(checkBoxSettingsFilePath))
                    FileDiagnose.Instance.ReportWarning("CymeRoControl.CymeRoControl : CheckboxDic Date nicht gefunden ->" + checkBoxSettingsFilePath);

                PrgAlbeVex.CheckboxDic = (CheckBoxDictionary)SerializableSettings.BinaryLoadSettings(checkBoxSettingsFilePath, typeof(CheckBoxDictionary));
                // SavePath keeps the file name so Dispose can save the dictionary back to the same
                // file.
                PrgAlbeVex.CheckboxDic.SavePath = checkBoxSettingsFilePath;

                #endregion

                #region Diagnose starten
                FileDiagnose.Instance.DiagDir = this.paths[cDiagnosePath];
                FileDiagnose.Instance.DiagFilePrefix = "Diag_";
                // The integer setting is cast straight to VerboseLevel.
                FileDiagnose.Instance.VerboseLevel = (VerboseLevel)Properties.Settings.Default.VerboseLevel;

                FileDiagnose.Instance.Start();

                Thread.Sleep(10);

                // Header schreiben
                System.Text.StringBuilder hdr = new System.Text.StringBuilder("ÖkotempStudio2008 V");
                // The start header holds the assembly version and the date the executable file was
                // last written, so each log run shows which build produced it.
                hdr.Append(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

                hdr.AppendFormat(" vom {0}", fileInfo.LastWriteTime.ToLongDateString());

                FileDiagnose.Instance.ReportInfoForce("==================  Neustart  ==============================");
                FileDiagnose.Instance.ReportInfoForce(hdr.ToString());

                #endregion


                #region evtl noch nicht vorhandene Pfade von paths anlegen
                // Every value in paths is a folder, including the application and common data
                // folders; existing ones are skipped by the Exists check, and DirectoryInfo.Create
                // also creates missing parent folders.
                Dictionary<string, string>.ValueCollection vals = this.paths.Values;

                foreach (string path in vals)
                {
                    DirectoryInfo di = new DirectoryInfo(path);
                    if (!di.Exists)
                    {
                        di.Create();
                    }
                }
                #endregion


                #region Schemapfad umkopieren
                // wird nur gemacht wenn noch keine *.wmf Datei im Schemapfad gefunden wird
                string sTestFile = Path.Combine(this.paths[cSchemaPath], "400101.wmf");

                if (!File.Exists(sTestFile))
                {
                    // The source folder is in paths, so the step above created it if it was
                    // missing; an empty folder makes both copy loops do nothing.
                    string sSourcePath = paths[cSchemaSourcePath];

                    string[] files = Directory.GetFiles(sSourcePath, "*.wmf");
                    foreach (string srcfile in files)
                    {
                        string destfile = Path.GetFileName(srcfile);
                        destfile = Path.Combine(paths[cSchemaPath], destfile);
                        // The third argument lets an existing target file be overwritten.
                        File.Copy(srcfile, destfile, true);
                    }

                    files = Directory.GetFiles(sSourcePath, "*.xml");
                    foreach (string file in files)
                    {
                        string destfile = Path.GetFileName(file);
                        destfile = Path.Combine(paths[cSchemaPath], destfile);
                        File.Copy(file, destfile, true);
                    }
                }

                #endregion

                #region Create and initialize data container
                this.CmdList = new List<CymeRoCmd>();
                this.DgList = new List<DatagramValid>();
                this.taskQueue = new List<Task>();

                // The dataset lives in the root data folder as cymeRoData.xml, with
                // cymeRoData.~xml as its backup.
                this.cymeRoDataSetFileName = Path.Combine(this.paths[cOekotemDataDir], "cymeRoData.xml");
                this.cymeRoDataSetBackupFileName = Path.Combine(this.paths[cOekotemDataDir], "cymeRoData.~xml");
                this.cymeRoDataSet = new CymeRoDataSet();

            
                // Needs the two file names and the empty dataset set just above.
                this.LoadCymeRoDataSet();     // create new data set or read from file

                this.tokenState = TokenState.NothingToDo;
                this.workState = WorkState.NothingToDo;

                this.NeedToken = false;
                this.HaveToken = false;
                this.TokenOffered = false;
                this.releaseToken = false;
                
                this.isOnline = false;

                // Setting the last interval a minute back makes the first CheckActions queue a
                // read at once when actionInterval is under 60 seconds; with 10 seconds, 60 > 10
                // holds on the first pass.
                this.LastIntervalTime = DateTime.Now - new TimeSpan(0, 1, 0);
                this.lastActionTime = DateTime.Now;
                this.actionInterval = Properties.Settings.Default.SerUpdateInterval;
                this.maxActionTime = cMaxActionTime;

                this.actualData = new ActualData();
                this.parameter = new Parameter();
                #endregion

                // The event has to exist before the receive thread runs, since the loop waits on
                // it.
                this.InitEvents();

                // The thread is only created here; Start runs it, and IsBackground keeps it from
                // holding the process open.
                this.MsgRcvThread = new Thread(MsgRcvThreadExecute);
                this.MsgRcvThread.IsBackground = true;
                this.waitAnyTimeout = 100;

                // The manager stays inactive until Start sets Active; its received items reach
                // CmdReceived through this subscription.
                cymeRoCmdManager = new CymeRoCmdManager();
                cymeRoCmdManager.OnCmdRcvEvent += new CymeRoRcvEventHandler(CmdReceived);
                rcvThreadRunning = false;

                // 8 + 176 + 16 gives 200 bytes per 24h row.
                this.dataRow24hSize = 8;        // DateTime ist 8 Bytes gross
                this.dataRow24hSize += 176;
                this.dataRow24hSize += 16;
                this.resetActive = false;
            }
            catch (System.Exception ex)
            {
                // The error is logged and rethrown, so a failed construction gives the caller no
                // object.
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.CymeRoControl :" + ex.Message);
                throw;
            }
        }


        /// <summary>
        /// Runs from the NothingToDo state of ProcessStateMachine. It queues a periodic ReadData
        /// task when more than actionInterval seconds have passed, and raises NeedToken whenever
        /// any task is waiting, including tasks added by callers. With actionInterval 30 and the
        /// last read at 12:00:00, a pass at 12:00:31 queues a read; a pass at 12:00:30 does not,
        /// since 30 &gt; 30 is false.
        /// </summary>
        private void CheckActions()
        {
            try
            {
            #region did the intervall passed?
            if ((DateTime.Now - this.LastIntervalTime).TotalSeconds > actionInterval)
            {
                // -> create a read data request
                Task t = new Task(TaskType.ReadData);
                AddTask(t);
                // The interval restarts when the task is queued, not when its answer arrives.
                LastIntervalTime = DateTime.Now;
            }
            #endregion

            #region if there is something to do -> we need the token
            if (taskQueue.Count > 0)
            {
                // NeedToken is raised only here; ProcessStateMachine clears it once the token is
                // held.
                this.NeedToken = true;
            }
            #endregion
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.CheckActions :" + ex.Message);
            }
        }

        /// <summary>
        /// Does nothing while the manager is inactive or fewer than maxActionTime seconds have
        /// passed since lastActionTime. After a stall it marks the line offline and acts by state.
        /// Cases that resend or offer again restart lastActionTime and return, so the next attempt
        /// comes after another full maxActionTime. Cases that break fall through to the final step.
        /// For example, stuck in WaitForDataAnswer for 20 seconds, it sends RequestData again and
        /// waits another 20.
        /// </summary>
        void CheckForTimeout()
        {
            try
            {
            if (!cymeRoCmdManager.Active)
                return;
            #region any normal timeout
            if ((DateTime.Now - lastActionTime).TotalSeconds < maxActionTime)
                return;
            #endregion

            // Going offline raises LineStatusChangeEvent through the IsOnline setter when the line
            // was online; ProcessCommands sets it back when the next item arrives.
            IsOnline = false;       // fall off

            switch (tokenState)
            {
                // Idle with no token offer for maxActionTime seconds: the other side is taken to
                // hold the token, so this side offers it and runs one state-machine pass in
                // OfferingToken.
                case TokenState.NothingToDo:    // someone seems to have the token, but doesn't release it
                    {
                        FileDiagnose.Instance.ReportWarning("CymeRoControl.CheckForTimeout: scheinbar wird kein Token angeboten. Versuche es freizugeben");

                        // Cleared first so that only a request arriving after this offer moves
                        // OfferingToken on.
                        TokenRequested = false;

                        cymeRoCmdManager.OfferToken();
                        tokenState = TokenState.OfferingToken;

                        lastActionTime = DateTime.Now;

                        ProcessStateMachine();
                        return;
                    }
                // This case and every other case that breaks instead of returning ends in the
                // reset at the bottom of the method.
                case TokenState.WaitForTokenOffer: // we need something to do and wait for any token offer
                    {
                        FileDiagnose.Instance.ReportWarning("CymeRoControl.CheckForTimeout: wir warten auf ein Token Angebot und das kommt wohl nicht");
                        break;
                    }
                case TokenState.WaitForTokenHandover:
                    {
                        FileDiagnose.Instance.ReportWarning("CymeRoControl.CheckForTimeout: Token angefordert, aber es kommt keine Antwort. Fordere es erneut an");
                        cymeRoCmdManager.RequestToken();
                        lastActionTime = DateTime.Now;
                        return;
                    }
                case TokenState.OfferingToken:  // we offered the token, but no one seems to want it
                    {
                        FileDiagnose.Instance.ReportWarning("CymeRoControl.CheckForTimeout: Token angeboten, aber keiner will es haben");
                        cymeRoCmdManager.OfferToken();
                        lastActionTime = DateTime.Now;
                        return;
                    }
                case TokenState.TokenRequested: 
                    {
                        break;
                    }
                case TokenState.HaveToken:
                    {
                        switch (workState)
                        {
                            case WorkState.NothingToDo:
                                {
                                    break;
                                }
                            case WorkState.WaitForDataAnswer:
                                {
                                    FileDiagnose.Instance.ReportWarning("CymeRoControl.CheckForTimeout: Daten angefordert aber bekomme keine Antwort!");
                                    cymeRoCmdManager.RequestData();
                                    lastActionTime = DateTime.Now;
                                    return;
                                }
                            case WorkState.WaitForParamReadAnswer:
                                {
                                    FileDiagnose.Instance.ReportWarning("CymeRoControl.CheckForTimeout: Parameter angefordert aber bekomme keine Antwort!");
                                    cymeRoCmdManager.RequestParameter();
                                    lastActionTime = DateTime.Now;
                                    return;
                                }
                            case WorkState.WaitForParamWriteAsnwer:
                                {
                                    break;
                                }
                            case WorkState.WaitFor24hDataAnswer:
                                {
                                    // While the manager reports that 24h data is still coming in,
                                    // only the timer is restarted and no new request is sent.
                                    if (cymeRoCmdManager.ReceivingDataFlg)
                                    {
                                        lastActionTime = DateTime.Now;
                                        FileDiagnose.Instance.ReportWarning("CheckForTimeout : WaitFor24hDataAnswer Timeout eingetreten, aber es werden Daten empfangen -> keine neue Anforderung...");
                                        return;
                                    }

                                    FileDiagnose.Instance.ReportWarning("CymeRoControl.CheckForTimeout: 24h Datensatz angefordert aber bekomme keine Antwort!");
                                    cymeRoCmdManager.Request24hData();
                                    lastActionTime = DateTime.Now;
                                    return;
                                }
                            default:
                            {
                                    FileDiagnose.Instance.ReportError("CymeRoControl.CheckForTimeout: unbehandelter WorkState");
                                    break;
                            }
                        }
                        break;
                    }
                default:
                    {
                            FileDiagnose.Instance.ReportError("CymeRoControl.CheckForTimeout: unbehandelter TokenState");
                            break;
                    }
            }

            // Reached by every case that breaks: both states are logged, the timer is restarted,
            // and ResetStateMachine rebuilds the token cycle and the command manager.
            string fehler = "CymeRoControl.CheckForTimeout: Ursache fü Timeout noch nicht behandelt! TokenState=" + this.tokenState.ToString();
            fehler += " WorkState="+this.workState.ToString();
            FileDiagnose.Instance.ReportError(fehler);
            lastActionTime = DateTime.Now;
            ResetStateMachine();
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.CheckForTimeout :" + ex.Message);
            }

        }

        /// <summary>
        /// Raises LineStatusChangeEvent; the IsOnline setter calls it on each change. The handler
        /// is copied to a local first so an unsubscribe between the null check and the call can't
        /// leave a null delegate. With syncControl set, Control.Invoke runs the handlers on the
        /// control's thread and blocks the caller until they return; handler exceptions are logged
        /// here.
        /// </summary>
        private void DoLineStatusChange()
        {
            try
            {
                EventHandler ev = this.LineStatusChangeEvent;

                if (ev == null) return;
                if (this.syncControl != null)
                {
                    this.syncControl.Invoke(ev, new object[] { this, new EventArgs() });
                }
                else
                {
                    ev(this, new EventArgs());
                }
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.DoLineStatusChange :" + ex.Message);
            }
        }

        /// <summary>
        /// Runs only from the HaveToken state of ProcessStateMachine. In NothingToDo it starts the
        /// next task. In a wait state it does nothing until the matching answer flag is raised; it
        /// then stores the answer, hands it to currentTask, calls ProcessDoneEvent and starts the
        /// next task at once, so a queue of tasks is worked off under one token hold.
        /// ProcessTaskQueue raises releaseToken when nothing is left.
        /// </summary>
        private void DoWork()
        {
            try
            {
            switch (this.workState)
            {
                case WorkState.NothingToDo: // we can process the next work
                    {
                        ProcessTaskQueue();
                        break;
                    }
                case WorkState.WaitForDataAnswer:
                    {
                        if (DataAnswer)
                        {
                            
                            // Clearing the lock lets ProcessCommands take the next queued item on
                            // its next pass.
                            CmdListLocked = false;
                            if (Properties.Settings.Default.testVersatileSerialisation)
                            {
                                // The live readings are copied into the dataset later by
                                // DoSyncWork, not here.
                                this.actualData.Update(ref currentDg);
                            }
                            else
                            {
                                this.actualData.Update(ref currentCommand);
                            }
                            this.currentTask.Cmd = currentCommand;
                            this.currentTask.ProcessDoneEvent();
                            ProcessTaskQueue();
                        }
                        CmdListLocked = false;
                        break;
                    }
                case WorkState.WaitForParamWriteAsnwer:
                    {
                        // A write answer carries nothing to apply; the task only gets the command
                        // and is marked done.
                        if (ParamWriteAnswer)
                        {
                            CmdListLocked = false;
                            this.currentTask.Cmd = currentCommand;
                            this.currentTask.ProcessDoneEvent();
                            ProcessTaskQueue();
                        }
                        break;
                    }
                case WorkState.WaitForParamReadAnswer:
                    {
                        if (ParamAnswer)
                        {
                            CmdListLocked = false;
                            if (Properties.Settings.Default.testVersatileSerialisation)
                            {
                                // The read answer goes into the parameter set, which DoSyncWork
                                // copies into tblParameter while its Updated flag is set.
                                this.parameter.Update(ref currentDg);
                            }
                            else
                            {
                                this.parameter.Update(ref currentCommand);
                            }
                            this.currentTask.Cmd = currentCommand;
                            this.currentTask.ProcessDoneEvent();
                            ProcessTaskQueue();
                        }
                        break;
                    }
                case WorkState.WaitFor24hDataAnswer:
                    {
                        // 24h data is not stored here; the answer goes to the task, as Datagram or
                        // Cmd depending on the path, for its waiter to handle.
                        if (DataAnswer24h)
                        {
                            CmdListLocked = false;
                            if (Properties.Settings.Default.testVersatileSerialisation)
                            {
                                this.currentTask.Datagram = currentDg;
                            }
                            else
                            {
                                this.currentTask.Cmd = currentCommand;
                            }
                            this.currentTask.ProcessDoneEvent();
                            ProcessTaskQueue();
                        }
                        break;
                    }
                default:
                    {
                        FileDiagnose.Instance.ReportError("CymeRoControl.DoWork: untreated workState " + this.workState.ToString());
                        break;
                    }
            }
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.DoWork :" + ex.Message);
            }
        }

        /// <summary>
        /// Creates CmdRcvEvent unsignalled and puts it as the sole entry of waitEvents.
        /// </summary>
        private void InitEvents()
        {
            try
            {
            this.CmdRcvEvent = new AutoResetEvent(false);

            this.waitEvents = new AutoResetEvent[1];
            this.waitEvents[0] = this.CmdRcvEvent;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.InitEvents :" + ex.Message);
            }
        }

        /// <summary>
        /// Body of the receive thread. Each round waits up to waitAnyTimeout ms for CmdRcvEvent and
        /// carries on either way, so timeouts are checked even with no traffic. When the machine is
        /// idle and the queue is empty, the round only checks for a timeout. Otherwise it runs
        /// passes until the machine is idle again. For example, with one token offer queued while
        /// idle, the first pass sets TokenOffered and the state machine consumes it. With no task
        /// waiting, RepeatStateMachine stays false, so the loop ends because the list is empty.
        /// </summary>
        private void MsgRcvThreadExecute()
        {
          try
          {
            terminated = false;
            this.rcvThreadRunning = true;

            while (!terminated)
            {
                if (this.CmdRcvEvent.WaitOne(waitAnyTimeout, false))
                {
                }
                else
                {
                }
                // During ResetStateMachine nothing is processed; the loop just waits again.
                if (this.resetActive)
                {
                    continue;
                }
                // PLEASE DON'T REMOVE!!!!
                bool doBreak;
                if (Properties.Settings.Default.testVersatileSerialisation)
                {
                    // Idle means the machine is in NothingToDo or has nothing to repeat, and the
                    // queue is empty; a stop request also counts.
                    doBreak = ((this.tokenState == TokenState.NothingToDo || !this.RepeatStateMachine) && (this.DgList.Count == 0)) || this.terminated;
                }
                else
                {
                    doBreak = ((this.tokenState == TokenState.NothingToDo || !this.RepeatStateMachine) && (this.CmdList.Count == 0)) || this.terminated;
                }

                if (doBreak)
                {
                    CheckForTimeout();
                }
                // needed cause of locking of cmd list while processing a task
                while(!doBreak)
                {
                    ProcessCommands();
                    ProcessStateMachine();
                    CheckForTimeout();

                    // PLEASE DON'T REMOVE!!! :(
                    doBreak = ((this.tokenState == TokenState.NothingToDo || !this.RepeatStateMachine) && (this.CmdList.Count == 0)) || this.terminated;
                }
            }
            // Cleared when the loop ends so the wait in Dispose can finish.
            this.rcvThreadRunning = false;
          }
          catch (ThreadAbortException ex)
          {
                // Dispose aborts the thread after its wait runs out; the abort is logged as a
                // warning and rcvThreadRunning is cleared. The methods called in the loop catch
                // and log their own exceptions.
                FileDiagnose.Instance.ReportWarning("CymeRoControl.MsgRcvThreadExecute : " + ex.Message);
                this.rcvThreadRunning = false;
          }
        }

        /// <summary>
        /// Takes at most one item per call from CmdList or DgList, chosen by the setting, and does
        /// nothing while CmdListLocked is raised. A received item marks the line online and is
        /// turned into a flag by its indicator and command. Token Offer, Answer and CmdReq items
        /// set TokenOffered, HaveToken or TokenRequested. Answers to data, 24h data, parameter read
        /// or parameter write set their answer flag and lock the list until DoWork has used the
        /// item. An item that matches none of these is removed and dropped.
        /// </summary>
        private void ProcessCommands()
        {
            try
            {
            #region for CmdList Processing
            if (!Properties.Settings.Default.testVersatileSerialisation)
            {
                if (this.CmdListLocked)
                    return;

                if (this.CmdList.Count > 0)
                {
                    // Raises LineStatusChangeEvent only on the change from offline.
                    this.IsOnline = true;
                    lock (CmdList)
                    {
                        // The head is read and removed in one lock, since CmdReceived appends from
                        // the manager's side.
                        this.currentCommand = this.CmdList[0];
                        this.CmdList.RemoveAt(0);
                    }

                    #region process command
                    // Token items don't lock the list, so several can be worked off in consecutive
                    // passes.
                    if ((this.currentCommand.Indicator == CmdIndicator.Offer) &&
                        (this.currentCommand.Cmd == CmdNo.Token))
                    {
                        this.TokenOffered = true;
                        return;
                    }

                    if ((this.currentCommand.Indicator == CmdIndicator.Answer) &&
                        (this.currentCommand.Cmd == CmdNo.Token))
                    {
                        this.HaveToken = true;
                        return;
                    }
                    if ((this.currentCommand.Indicator == CmdIndicator.CmdReq) &&
                        (this.currentCommand.Cmd == CmdNo.Token))
                    {
                        this.TokenRequested = true;
                        return;
                    }
                    // Locking keeps currentCommand from being replaced by the next item before
                    // DoWork hands it to the task.
                    if ((this.currentCommand.Indicator == CmdIndicator.Answer) &&
                        (this.currentCommand.Cmd == CmdNo.DataCymeRo))
                    {
                        this.DataAnswer = true;
                        CmdListLocked = true;
                        return;
                    }
                    if ((this.currentCommand.Indicator == CmdIndicator.Answer) &&
                        (this.currentCommand.Cmd == CmdNo.DataCymeRo24))
                    {
                        this.DataAnswer24h = true;
                        CmdListLocked = true;
                        return;
                    }
                    if ((this.currentCommand.Indicator == CmdIndicator.Answer) &&
                        (this.currentCommand.Cmd == CmdNo.ParamCymeRoRd))
                    {
                        this.ParamAnswer = true;
                        CmdListLocked = true;
                        return;
                    }
                    if ((this.currentCommand.Indicator == CmdIndicator.Answer) &&
                        (this.currentCommand.Cmd == CmdNo.ParamCymeRoWr))
                    {
                        this.ParamWriteAnswer = true;
                        CmdListLocked = true;
                        return;
                    }
                    #endregion
                }
            }
            #endregion
            #region for VersatileSerialisation Processing
            else
            {
                if (this.CmdListLocked)
                    return;
                if (this.DgList.Count > 0)
                {
                    this.IsOnline = true;
                    // DgList is filled from CmdReceived, so removal is done under the same lock,
                    // as for CmdList above.
                    lock (DgList)
                    {
                        this.currentDg = this.DgList[0];
                        this.DgList.RemoveAt(0);
                    }

                    #region process command
                    // The datagram path tells commands apart by the type of the command object
                    // instead of a command number.
                    if ((currentDg.CmdIndicator == CmdIndicator.Offer) &&
                        (currentDg.Command is CommandToken))
                    {
                        this.TokenOffered = true;
                        return;
                    }

                    if ((currentDg.CmdIndicator == CmdIndicator.Answer) &&
                        (currentDg.Command is CommandToken))
                    {
                        this.HaveToken = true;
                        return;
                    }
                    if ((currentDg.CmdIndicator == CmdIndicator.CmdReq) &&
                        (currentDg.Command is CommandToken))
                    {
                        this.TokenRequested = true;
                        return;
                    }
                    if ((currentDg.CmdIndicator == CmdIndicator.Answer) &&
                        (currentDg.Command is CommandCurrentData))
                    {
                        this.DataAnswer = true;
                        CmdListLocked = true;
                        return;
                    }
                    if ((currentDg.CmdIndicator == CmdIndicator.Answer) &&
                        (currentDg.Command is CommandData24))
                    {
                        this.DataAnswer24h = true;
                        CmdListLocked = true;
                        return;
                    }
                    if ((currentDg.CmdIndicator == CmdIndicator.Answer) &&
                        (currentDg.Command is CommandParameterRd))
                    {
                        this.ParamAnswer = true;
                        CmdListLocked = true;
                        return;
                    }
                    if ((currentDg.CmdIndicator == CmdIndicator.Answer) &&
                        (currentDg.Command is CommandParameterWr))
                    {
                        this.ParamWriteAnswer = true;
                        CmdListLocked = true;
                        return;
                    }
                    #endregion
                }
            }
            #endregion
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.ProcessCommands :" + ex.Message);
            }
        }

        /// <summary>
        /// Runs one step of the token cycle. From NothingToDo it goes to WaitForTokenOffer once
        /// NeedToken is raised, then to WaitForTokenHandover after requesting an offered token. It
        /// reaches HaveToken when the token arrives and OfferingToken once the queue is empty. It
        /// moves to TokenRequested when the other side asks, and back to NothingToDo after release.
        /// Each forward step restarts lastActionTime, and RepeatStateMachine is set where the next
        /// state can move without new input.
        /// </summary>
        private void ProcessStateMachine()
        {

            try
            {
            // Cleared first so a pass that changes nothing lets the receive loop go idle.
            this.RepeatStateMachine = false;
            switch (this.tokenState)
            {
                case TokenState.NothingToDo:
                    {
                        // An offer while idle is not taken; it only shows the line is alive and
                        // restarts the timer.
                        if (this.TokenOffered)
                        {
                            this.TokenOffered = false;
                            lastActionTime = DateTime.Now;
                        }

                        CheckActions();

                        if (this.NeedToken)
                        {
                            // Old flags are cleared so that only an offer, handover or request
                            // arriving after this point moves the cycle on.
                            this.TokenOffered = false;
                            this.HaveToken = false;
                            this.releaseToken = false;
                            this.TokenRequested = false;
                            this.tokenState = TokenState.WaitForTokenOffer;
                            this.RepeatStateMachine = true;
                        }
                        break;
                    }
                case TokenState.WaitForTokenOffer:
                    {
                        if (this.TokenOffered)
                        {
                            // TokenOffered is not cleared here; the handover state waits on
                            // HaveToken instead.
                            this.cymeRoCmdManager.RequestToken();
                            this.tokenState = TokenState.WaitForTokenHandover;
                            lastActionTime = DateTime.Now;
                        }
                        break;
                    }
                case TokenState.WaitForTokenHandover:
                    {
                        if (this.HaveToken)
                        {
                            this.tokenState = TokenState.HaveToken;
                            this.NeedToken = false;
                            lastActionTime = DateTime.Now;
                            this.RepeatStateMachine = true;
                        }
                        break;
                    }
                case TokenState.HaveToken:
                    {
                        // DoWork may finish one task and start the next in the same call;
                        // releaseToken is raised once the queue is empty.
                        DoWork();
                        if (releaseToken)
                        {
                            // Cleared before offering so that only a request to this offer moves
                            // OfferingToken on.
                            TokenRequested = false;
                            cymeRoCmdManager.OfferToken();
                            tokenState = TokenState.OfferingToken;
                            lastActionTime = DateTime.Now;
                            RepeatStateMachine = true;
                        }
                        break;
                    }
                case TokenState.OfferingToken:
                    {
                        if (this.TokenRequested)
                        {
                            this.tokenState = TokenState.TokenRequested;
                            lastActionTime = DateTime.Now;
                            this.RepeatStateMachine = true;
                        }
                        break;
                    }
                case TokenState.TokenRequested:
                    {
                        // Back in NothingToDo, one full round has finished and OnCymeRoEvent is
                        // raised to tell the UI.
                        cymeRoCmdManager.ReleaseToken();
                        // After ReleaseToken the cycle is back at NothingToDo with a fresh timer.
                        this.lastActionTime = DateTime.Now;
                        this.tokenState = TokenState.NothingToDo;

                        if (this.OnCymeRoEvent != null)
                        {
                            if (syncControl != null)
                            {
                                try
                                {
                                    // The event gets null as its EventArgs; an exception from the
                                    // call on the control's thread is caught and dropped without
                                    // logging.
                                    syncControl.Invoke(this.OnCymeRoEvent, new object[] { this, null });
                                }
                                catch (System.Exception ex)
                                {
                                    string fehler = ex.Message;
                                }
                            }
                            else
                            {
                                // Without syncControl the handlers run on the receive thread.
                                OnCymeRoEvent.Invoke(this, null);
                            }
                        }
                        // The next pass runs CheckActions in NothingToDo right away, so tasks
                        // queued meanwhile ask for the token again without waiting for new input.
                        this.RepeatStateMachine = true;
                        break;
                    }
                default:
                    {
                            FileDiagnose.Instance.ReportError("CymeRoControl.ProcessStateMachine: untreated tokenState " + this.tokenState.ToString());
                        break;
                    }
            }
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.ProcessStateMachine :" + ex.Message);
            }
        }

        /// <summary>
        /// Starts the next task: it takes the task from the front, gives it syncControl, clears the
        /// answer flag for its type, sends the matching request and sets the wait state that DoWork
        /// checks. With an empty queue it sets workState to NothingToDo and raises releaseToken,
        /// which makes the HaveToken state offer the token away. A task type the switch doesn't
        /// handle is removed without a request, and workState stays as it was.
        /// </summary>
        private void ProcessTaskQueue()
        {
            try
            { 
            if (this.taskQueue.Count > 0)
            {
                // AddTask adds from other threads, so the task is taken under the same lock.
                lock (taskQueue)
                {
                    this.currentTask = this.taskQueue[0];
                    this.currentTask.SyncControl = this.syncControl;
                    this.taskQueue.RemoveAt(0);
                }

                switch (this.currentTask.Type)
                {
                    case TaskType.ReadParameter:
                        {
                            // The flag is cleared before the request is sent so that only the
                            // answer to this request can set it again.
                            this.ParamAnswer = false;
                            cymeRoCmdManager.RequestParameter();
                            this.workState = WorkState.WaitForParamReadAnswer;
                            break;
                        }
                    case TaskType.WriteParameter:
                        {
                            this.ParamWriteAnswer = false;
                            // The whole current parameter buffer is sent, so every change made to
                            // Parameter since the last write goes out with this one.
                            cymeRoCmdManager.SendParameter(this.parameter.Buffer);
                            this.workState = WorkState.WaitForParamWriteAsnwer;
                            break;
                        }
                    case TaskType.ReadData:
                        {
                            this.DataAnswer = false;
                            cymeRoCmdManager.RequestData();
                            this.workState = WorkState.WaitForDataAnswer;
                            break;
                        }
                    case TaskType.Read24hData:
                        {
                            this.DataAnswer24h = false;
                            cymeRoCmdManager.Request24hData();
                            this.workState = WorkState.WaitFor24hDataAnswer;
                            break;
                        }
                }
            }
            // no more task
            else
            {
                this.workState = WorkState.NothingToDo;
                this.releaseToken = true;
            }
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.ProcessTaskQueue :" + ex.Message);
            }
        }

        /// <summary>
        /// Parameterbyte an index einlesen (mit vorzeichen
        /// </summary>
        /// <param name="idx">byte index zum lesen</param>
        /// <returns>wert (-127 bis 128) oder -99999 wenn fehlerhaft</returns>
        private int ReadSignedParamByte(int idx)
        {
            // Reads Parameter[idx] as an unsigned byte and returns it as a signed value. Values
            // below 127 come back unchanged, values from 127 to 255 have 256 taken off, and values
            // above 255 give -99999. For example, 5 gives 5 and 250 gives -6. An exception is
            // logged and gives 0, not -99999.
            try
            {
            int ret = Parameter[idx];
            if (ret > 255)
                return -99999;
            if (ret < 127)
                return ret;
            return ret - 256;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.ReadSignedParamByte :" + ex.Message);
                return 0;
            }
        }
        /// <summary>
        /// Parametar an Index schreiben
        /// </summary>
        /// <param name="idx">index im Parametersatz</param>
        /// <param name="value">wert mit vorzeichen (-127 .. + 128)</param>
        private void WriteSignedParamByte(int idx, int value)
        {
            // Values outside -127 to 127 are dropped without a log and the byte keeps its old
            // value. Negative values are stored in unsigned byte form, so -6 becomes 250, which
            // ReadSignedParamByte turns back into -6.
            try
            {
            if ((value > 127) || (value < -127))
                return;         // value can't be stored

            if (value < 0)
            {
                value = 256 + value;
            }

            Parameter[idx] = value;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.WriteSignedParamByte :" + ex.Message);
            }
        }

        /// <summary>
        /// Teillfutkion um EventHandler für OnReset zu nutzen
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected void DoResetEvent(EventArgs e)
        {
            // Raises OnReset on the calling thread, without going through syncControl;
            // ResetStateMachine passes null.
            if (this.OnReset != null) this.OnReset(this, e);
        }
        /// <summary>
        /// Gives the full path of the schema test file the constructor checks before copying, or an
        /// empty string when the file is missing or the lookup fails.
        /// </summary>
        protected string GetValidSchemaFileName()
        {
            try
            {
            string fn1 = Path.Combine(this.paths[cSchemaPath], "400101.wmf");
            FileInfo fi = new FileInfo(fn1);

            if (!fi.Exists)
            {
                return String.Empty;
            }
            return fi.FullName;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.GetValidSchemaFileName :" + ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Appends under the queue lock, so it can be called from any thread. The receive thread
        /// sees the task at its next NothingToDo pass through CheckActions, fetches the token and
        /// runs tasks in the order they were added.
        /// </summary>
        public void AddTask(Task aTask)
        {
            try
            {
                lock (taskQueue)
                {
                    this.taskQueue.Add(aTask);
                }
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.AddTask :" + ex.Message);
            }
        }

        /// <summary>
        /// Handler of the manager's OnCmdRcvEvent. An event with no Cmd carries a datagram and goes
        /// to DgList; otherwise the command goes to CmdList. Each append happens under that list's
        /// lock, and CmdRcvEvent then wakes the receive loop.
        /// </summary>
        public void CmdReceived(object Sender, CymeRoRcvEventArgs e)
        {
            try
            {
                if (e.Cmd == null)
                {
                    lock (DgList)
                    {
                        this.DgList.Add(e.Datagram);
                    }
                }
                else
                {
                    lock (CmdList)
                    {
                        this.CmdList.Add(e.Cmd);
                    }
                }
                this.CmdRcvEvent.Set();

            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.CmdReceived :" + ex.Message);
            }
        }


        #region IDisposable Members

        /// <summary>
        /// Saves the dataset and the checkbox settings first. It then waits in 100 ms steps for the
        /// token cycle to reach NothingToDo, giving up after a little over 5 seconds, so the link
        /// is shut down when no exchange is under way. Next it deactivates, unsubscribes and
        /// disposes the manager and ends the receive loop. It waits up to 30 × waitAnyTimeout, 3000
        /// ms with the value 100, before aborting the thread.
        /// </summary>
        public virtual void Dispose()
        {
          try
          {
            int timeout = 0;

            SaveCymeRoDataSet();
            PrgAlbeVex.CheckboxDic.Save(PrgAlbeVex.CheckboxDic.SavePath);

            while (tokenState != TokenState.NothingToDo)
            {
                Thread.Sleep(100);
                timeout += 100;
                if (tokenState != TokenState.NothingToDo)
                {
                    if (timeout > 5000)
                    {
                        FileDiagnose.Instance.ReportError("CymeRoControl.Dispose: TokenState.NothingToDo wird nicht erreicht. Thread wird trotzdem beendet");
                        break;
                    }
                }
            }
            cymeRoCmdManager.Active = false;
            // Removing a newly created delegate works because delegates compare equal by target
            // and method.
            cymeRoCmdManager.OnCmdRcvEvent -= new CymeRoRcvEventHandler(CmdReceived);
            cymeRoCmdManager.Dispose();

            // The loop checks this flag after its next wait or pass.
            terminated = true;

            timeout = 0;
            while (rcvThreadRunning)
            {
                Thread.Sleep(100);
                timeout += 100;
                if (rcvThreadRunning && timeout > 30 * waitAnyTimeout)
                {
                    MsgRcvThread.Abort();
                    FileDiagnose.Instance.ReportError("CymeRoControl.Dispose : TcvThread musste zwangsbeendet werden");
                    break;
                }
            }
            syncControl = null;
          }
          catch (System.Exception ex)
          {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.Dispose :" + ex.Message);
          }
        }

        #endregion


        /// <summary>
        /// Copies live readings into the dataset, for the UI thread. It does nothing while
        /// LockTables is set. It expects 16 temperature rows, 16 output rows and 551 parameter
        /// rows, which LoadCymeRoDataSet makes sure of.
        /// </summary>
        public void DoSyncWork()
        {
            try
            {
            if (this.LockTables)
                return;

            // uodating the dataset
            for (int i = 0; i < 16; i++)
            {
                // Temperaturen and Ausgaenge are indexed 0 to 15, matching the 16 rows in each
                // table.
                this.cymeRoDataSet.tblTemperatures.Rows[i]["channelValue"] = this.actualData.Temperaturen[i];
            }
            for (int i = 0; i < 16; i++)
            {
                this.cymeRoDataSet.tblDigiOutput.Rows[i]["outputValue"] = this.actualData.Ausgaenge[i];
            }

            // Parameters are copied only while Parameter.Updated is set; clearing it afterwards
            // makes later calls skip the 551 rows until it is set again.
            if (this.Parameter.Updated)
            {
                for (int i = 0; i < 551; i++)
                {
                    this.cymeRoDataSet.tblParameter.Rows[i]["paramValue"] =
                        this.Parameter[i];
                }
                this.Parameter.Updated = false;
            }
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.DoSyncWork :" + ex.Message);
            }
        }

        /// <summary>
        /// Tagoffsetwert auslesen
        /// </summary>
        /// <param name="hk">Nummer des Heizkreises (0 oder 1/0 - 1)</param>
        /// <returns>der ausgelesene Wert für den Tag oder -99999 wenn Fehler</returns>
        public int GetDayOffset(int hk)
        {
            // The value sits at cHKOffsetDayIdx plus hk, so hk 1 reads index 92; the byte is
            // returned signed.
            return ReadSignedParamByte(cHKOffsetDayIdx + hk);
        }
        /// <summary>
        /// Nachtoffsetwert auslesen
        /// </summary>
        /// <param name="hk">Nummer des Heizkreises (0 oder 1/0 - 1)</param>
        /// <returns>der ausgelesene Wert für die Nacht oder -99999 wenn Fehler</returns>
        public int GetNightOffset(int hk)
        {
            // Same as GetDayOffset at cHKOffsetNightIdx plus hk, so hk 1 reads index 97.
            return ReadSignedParamByte(cHKOffsetNightIdx + hk);
        }
        /// <summary>
        /// Parameter Ein/Aus auslesen
        /// </summary>
        /// <param name="hk">index des Stromkreises</param>
        /// <returns>0/1 Aus/Ein</returns>
        public int GetOnOffSetting(int hk)
        {
            // Returns the raw parameter value with no sign conversion or range check.
            return Parameter[cOnOffIdx + hk];
        }

        /// <summary>
        /// Status des Partymodus für Stromkreis auslesen
        /// </summary>
        /// <param name="hk">index des Stromkreises</param>
        /// <returns>Status</returns>
        public int GetPartySetting(int hk)
        {
            // Returns the raw value at cPartyIdx plus hk, index 86 for hk 0.
            return Parameter[cPartyIdx + hk];
        }

        /// <summary>
        /// Status des Urlaubsmodus für Stromkreis auslesen
        /// </summary>
        /// <param name="hk">index des Stromkreises</param>
        /// <returns>Status</returns>
        public bool GetVacationSetting(int hk)
        {
            // Any value above zero counts as on.
            return Parameter[cVacationIdx + hk] > 0;
        }


        /// <summary>
        /// Fills cymeRoDataSet. With UseSqlServer set, a successful SQL fill returns at once and
        /// skips everything below; a failed fill falls through to the XML file. The XML file is
        /// read, with the backup file as fallback, and a file that fails to load is deleted and
        /// replaced by an empty dataset. The three fixed tables are then checked for 16 temperature
        /// rows, 16 output rows and 551 parameter rows, and rebuilt with default names and zero
        /// values when a count differs. The result is written back to the XML file.
        /// </summary>
        public void LoadCymeRoDataSet()
        {
            try
            {
                if (Properties.Settings.Default.UseSqlServer)
                {
                    CymeRoSqlSrv sqlServer = new CymeRoSqlSrv();
                    if (sqlServer.FillDataSetForStartUp(this.cymeRoDataSet))
                    {
                        return;
                    }
                }

                FileInfo fi = new FileInfo(this.cymeRoDataSetFileName);
                if (fi.Exists)
                {
                    bool loaded = false;
                    try
                    {
                        this.cymeRoDataSet.ReadXml(this.cymeRoDataSetFileName);
                        loaded = true;
                        // A file that loads without parameter rows is passed to
                        // CymeRoXmlReader.ReadOldCymeroDataXml, which fills the dataset by
                        // reference.
                        if (cymeRoDataSet.tblParameter.Rows.Count == 0)
                        {
                            // no parameters -> raw cymero xml read
                            if (!CymeRoXmlReader.ReadOldCymeroDataXml(ref this.cymeRoDataSet, this.cymeRoDataSetFileName)) 
                            {
                                Application.Exit(); // if it fails then exit -> otherwise it would be overwritten with empty parameters
                            }
                        }
                    }
                    catch
                    {
                        FileDiagnose.Instance.ReportError("Error on loading dataset from " + this.cymeRoDataSetFileName + "! Trying backup file now");
                        // The unreadable main file is deleted, and a fresh dataset replaces the
                        // partly filled one before the backup is tried.
                        fi.Delete();
                        this.cymeRoDataSet = new CymeRoDataSet();

                        fi = new FileInfo(this.cymeRoDataSetBackupFileName);
                        if (fi.Exists)
                        {
                            try
                            {
                                this.cymeRoDataSet.ReadXml(this.cymeRoDataSetBackupFileName);
                                loaded = true;
                            }
                            catch
                            {
                                FileDiagnose.Instance.ReportError("Error on loading dataset from " + 
                                    this.cymeRoDataSetBackupFileName + "! Using new Dataset.");
                                fi.Delete();  
                                this.cymeRoDataSet = new CymeRoDataSet();
                            }
                        }
                    }

                    // After a good load the main file is copied over the backup; a failed copy is
                    // only logged.
                    if (loaded)
                    {
                        // save loaded dataset in backup file
                        try
                        {
                            fi = new FileInfo(this.cymeRoDataSetFileName);
                            fi.CopyTo(this.cymeRoDataSetBackupFileName, true);
                        }
                        catch (System.Exception ex)
                        {
                            string err = string.Format("Exception in CymeRoControl.LoadCymeRoDataSet: {0}", ex.Message);
                            FileDiagnose.Instance.ReportError(err);
                        }
                    }
                }
                // Any count other than 16 clears the table and rebuilds it, so a table with 15
                // rows loses its names and values; channels are numbered from 1, as T1 to T16.
                if (this.cymeRoDataSet.tblTemperatures.Rows.Count != 16)
                {
                    this.cymeRoDataSet.tblTemperatures.Rows.Clear();
                    for (int i = 0; i < 16; i++)
                    {
                        CymeRoDataSet.tblTemperaturesRow row =
                            this.cymeRoDataSet.tblTemperatures.NewtblTemperaturesRow();
                        row.channel = i + 1;
                        row.channelName = "T" + (i + 1).ToString();
                        row.channelValue = 0.0;
                        this.cymeRoDataSet.tblTemperatures.Rows.Add(row);
                    }
                }

                if (this.cymeRoDataSet.tblDigiOutput.Rows.Count != 16)
                {
                    // Outputs are rebuilt the same way, as Ausgang 1 to Ausgang 16, each set to
                    // false.
                    this.cymeRoDataSet.tblDigiOutput.Clear();
                    for (int i = 0; i < 16; i++)
                    {
                        CymeRoDataSet.tblDigiOutputRow row =
                            this.cymeRoDataSet.tblDigiOutput.NewtblDigiOutputRow();
                        row.outputNo = i + 1;
                        row.outputName = "Ausgang " + (i + 1).ToString();
                        row.outputValue = false;
                        this.cymeRoDataSet.tblDigiOutput.Rows.Add(row);
                    }
                    FileDiagnose.Instance.ReportInfoForce("Tabelle für outputs befüllt");
                }
                // Parameters are numbered from 0, as Parameter 0 to Parameter 550, each with value
                // 0; DoSyncWork and WriteParameter index these rows directly.
                if (this.cymeRoDataSet.tblParameter.Rows.Count != 551)
                {
                    this.cymeRoDataSet.tblParameter.Clear();
                    for (int i = 0; i < 551; i++)
                    {
                        CymeRoDataSet.tblParameterRow row =
                            this.cymeRoDataSet.tblParameter.NewtblParameterRow();
                        row.paramNo = i;
                        row.paramName = "Parameter " + i.ToString();
                        row.paramValue = 0;

                        this.cymeRoDataSet.tblParameter.Rows.Add(row);
                    }
                    FileDiagnose.Instance.ReportInfoForce("Tabelle für Parameter befüllt");
                }

                // The file is written even when nothing changed, so after a rebuild the defaults
                // are on disk.
                this.cymeRoDataSet.WriteXml(this.cymeRoDataSetFileName);
                this.cymeRoDataSet.AcceptChanges();     // Verwerfen rolls back to the loaded set
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.LoadCymeRoDataSet :" + ex.Message);
            }
        }


        /// <summary>
        /// Task zum Parameter lesen erstellen
        /// </summary>
        /// <returns>erstellter Task</returns>
        public Task ReadParameter()
        {
            // Queues a parameter read; the returned task is the one DoWork later gives the answer
            // and marks done after Parameter has been updated.
            try
            {
            Task t = new Task(TaskType.ReadParameter);
            this.AddTask(t); ;
            return t;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.ReadParameter :" + ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Rebuilds the link after a stall; CheckForTimeout calls it on the receive thread, and
        /// callers may call it too. resetActive keeps the receive loop idle while the old manager
        /// is disposed, the task and command queues are emptied and both states go back to
        /// NothingToDo. A new manager is then created, wired to CmdReceived, given the configured
        /// port and activated. Queued tasks are dropped, so nothing calls ProcessDoneEvent for
        /// them; OnReset is raised at the end.
        /// </summary>
        public void ResetStateMachine()
        {
            try
            {
            this.resetActive = true;
            // Side of command
            FileDiagnose.Instance.ReportWarning("ResetStateMachine wird ausgeführt...");
            // The pause lasts one waitAnyTimeout, so the receive loop has a wake-up in which to
            // see resetActive before the manager goes away.
            Thread.Sleep(100);

            this.cymeRoCmdManager.Active = false;
            this.cymeRoCmdManager.OnCmdRcvEvent -= new CymeRoRcvEventHandler(CmdReceived);
            this.cymeRoCmdManager.Dispose();

            this.taskQueue.Clear();
            this.CmdList.Clear();
            this.CmdListLocked = false;

            // force everyone to abort
            this.currentCommand = null;
            this.currentTask = null;

            this.workState = WorkState.NothingToDo;
            this.tokenState = TokenState.NothingToDo;

            GC.Collect();

            this.cymeRoCmdManager = new CymeRoCmdManager();
            this.cymeRoCmdManager.OnCmdRcvEvent += new CymeRoRcvEventHandler(CmdReceived);

            // SerialPort reads through cymeRoCmdManager, so this sets the port of the new manager.
            SerialPort.PortName = Properties.Settings.Default.ComPort;
            this.cymeRoCmdManager.Active = true;
            this.resetActive = false;

            DoResetEvent(null);

            FileDiagnose.Instance.ReportInfoForce("ResetStateMachine erfolgreich ausgeführt.");
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.ResetStateMachine :" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the dataset to the XML file. With UseSqlServer set, the tables are first
        /// committed through CymeRoSqlSrv and the 24h and log tables are emptied, which keeps those
        /// rows out of the XML file. It has no catch of its own; Dispose catches what it throws.
        /// </summary>
        public void SaveCymeRoDataSet()
        {
            if (Properties.Settings.Default.UseSqlServer)
            {
                CymeRoSqlSrv sqlServer = new CymeRoSqlSrv();
                sqlServer.CommitDefTables(this.cymeRoDataSet);
                this.cymeRoDataSet.tblData24h.Clear();
                this.cymeRoDataSet.tblDataLog.Clear();
            }
            this.cymeRoDataSet.WriteXml(this.cymeRoDataSetFileName);
        }

        /// <summary>
        /// Tagesoffsetwert einstellen
        /// </summary>
        /// <param name="hk">Nummer des Heizkreises</param>
        /// <param name="value">der einzustellende Wert</param>
        /// <returns>der erzeugte Task oder null wenn es fehlschlägt</returns>
        public Task SetDayOffset(int hk, int value)
        {
            // Stores the value in the local parameter set and queues a WriteParameter task, which
            // sends the whole buffer when it runs. A value outside ±127 leaves the byte unchanged,
            // yet the task is still queued. Null comes back when an exception is caught here.
            try
            {
            WriteSignedParamByte(cHKOffsetDayIdx + hk, value);
            Task t = new Task(TaskType.WriteParameter);
            this.AddTask(t);
            return t;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.SetDayOffset :" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Tagesoffsetwert einstellen ohne daraus einen Task zu machen
        /// </summary>
        /// <param name="hk">Nummer des Heizkreises</param>
        /// <param name="value">der einzustellende Wert</param>
        public void SetDayOffsetNoTask(int hk, int value)
        {
            // Changes only the local parameter set, which reaches the device with the next write
            // task. A later WriteParameter() call first copies all 551 values from tblParameter
            // into the set, which replaces this change unless the table holds it too.
            WriteSignedParamByte(cHKOffsetDayIdx + hk, value);
        }

        /// <summary>
        /// Nachtoffsetwert einstellen
        /// </summary>
        /// <param name="hk">Nummer des Heizkreises</param>
        /// <param name="value">der einzustellende Wert</param>
        /// <returns>der erzeugte Task oder null wenn es fehlschlägt</returns>
        public Task SetNightOffset(int hk, int value)
        {
            try
            {
            // Same as SetDayOffset, at cHKOffsetNightIdx plus hk.
            WriteSignedParamByte(cHKOffsetNightIdx + hk, value);
            Task t = new Task(TaskType.WriteParameter);
            this.AddTask(t);
            return t;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.SetNightOffset :" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Nachtoffsetwert einstellen ohne Task
        /// </summary>
        /// <param name="hk">Nummer des Heizkreises</param>
        /// <param name="value">der einzustellende Wert</param>
        public void SetNightOffsetNoTask(int hk, int value)
        {
            // Same as SetDayOffsetNoTask, at cHKOffsetNightIdx plus hk.
            WriteSignedParamByte(cHKOffsetNightIdx + hk, value);
        }

        /// <summary>
        /// Stromkreisstatus Ein/Aus einstellen
        /// </summary>
        /// <param name="hk">index des Stromkreises</param>
        /// <returns>der erzeugte Task oder null wenn es fehlschlägt</returns>
        public Task SetOnOffSetting(int hk, int value)
        {
            try
            {
            // The value is stored as given, with no range check, and sent with the whole set.
            Parameter[cOnOffIdx + hk] = value;
            Task t = new Task(TaskType.WriteParameter);
            this.AddTask(t);
            return t;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.SetOnOffSetting :" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Stromkreisstatus Ein/Aus einstellen, aber ohne Task zu erzeugen
        /// </summary>
        /// <param name="hk">index des Stromkreises</param>
        public void SetOnOffSettingNoTask(int hk, int value)
        {
            // Local change only, with the same caveat about WriteParameter() as
            // SetDayOffsetNoTask.
            Parameter[cOnOffIdx + hk] = value;
        }

        /// <summary>
        /// Status des Partymodus für Stromkreis einstellen
        /// </summary>
        /// <param name="hk">index des Stromkreises</param>
        /// <param name="value">einzustellender Wert</param>
        /// <returns>Task um auf den Abschluss warten zu können oder null wenn fail</returns>
        public Task SetPartySetting(int hk, int value)
        {
            try
            {
            // The raw value is stored at cPartyIdx plus hk and sent with the whole set.
            Parameter[cPartyIdx + hk] = value;
            Task t = new Task(TaskType.WriteParameter);
            this.AddTask(t);
            return t;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.SetPartySetting :" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Status des Partymodus für Stromkreis einstellen ohne Task zu erzeugen
        /// </summary>
        /// <param name="hk">index des Stromkreises</param>
        /// <param name="value">einzustellender Wert</param>
        public void SetPartySettingNoTask(int hk, int value)
        {
            Parameter[cPartyIdx + hk] = value;
        }

        /// <summary>
        /// Status des Urlaubsmodus für Stromkreis einstellen
        /// </summary>
        /// <param name="hk">index des Stromkreises</param>
        /// <param name="value">einzustellender Wert</param>
        /// <returns>Task um auf den Abschluss warten zu können oder null wenn fail</returns>
        public Task SetVacationSetting(int hk, bool value)
        {
            try
            {
            // true is stored as 1 and false as 0, matching GetVacationSetting, which reads any
            // value above zero as on.
            if (value == true)
            {
                Parameter[cVacationIdx + hk] = 1;
            }
            else
            {
                Parameter[cVacationIdx + hk] = 0;
            }
            Task t = new Task(TaskType.WriteParameter);
            this.AddTask(t);
            return t;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.SetVacationSetting :" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Status des Urlaubsmodus für Stromkreis einstellen, aber keinen Task erstellen
        /// </summary>
        /// <param name="hk">index des Stromkreises</param>
        /// <param name="value">einzustellender Wert</param>
        public void SetVacationSettingNoTask(int hk, bool value)
        {
            try
            {
                // Unlike the other NoTask methods, this one catches and logs exceptions itself.
                if (value == true)
                {
                    Parameter[cVacationIdx + hk] = 1;
                }
                else
                {
                    Parameter[cVacationIdx + hk] = 0;
                }
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.SetVacationSettingNoTask :" + ex.Message);
            }
        }


        /// <summary>
        /// Call once after construction. It starts the receive thread, waits 200 ms and then
        /// activates the manager, so the loop is already running when items can arrive. A second
        /// call makes Thread.Start throw, which is logged.
        /// </summary>
        public void Start()
        {
            try
            {
            this.MsgRcvThread.Start();
            Thread.Sleep(200);
            this.cymeRoCmdManager.Active = true;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.Start :" + ex.Message);
            }
        }

        /// <summary>
        /// Task zum schreiben der Parameter erzeugen
        /// </summary>
        /// <returns>erstellter Task</returns>
        public Task WriteParameter()
        {
            // Copies all 551 paramValue cells of tblParameter into the parameter set and queues a
            // write, so edits made in the dataset reach the device. A cell that Convert.ToInt32
            // cannot convert stops the copy part-way; the error is logged and null is returned
            // with no task queued.
            try
            {
                for (int i = 0; i < 551; i++)
                {
                    parameter[i] =
                        Convert.ToInt32(this.CymeRoDataSet.Tables["tblParameter"].Rows[i]["paramValue"]);
                }
                Task t = new Task(TaskType.WriteParameter);
                this.AddTask(t);
                return t;
            }
            catch (System.Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoControl.WriteParameter :" + ex.Message);
                return null;
            }
        }


        #region properties

        /// <summary>
        /// A new value takes effect at the next CheckActions, measured from the last queued read.
        /// </summary>
        public int ActionInterval
        {
            set
            {
                try
                {
                if (actionInterval != value)
                {
                    actionInterval = value;
                }
                }
                catch (System.Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoControl.set.ActionInterval :" + ex.Message);
                }
            }
            get
            {
                return actionInterval;
            }
        }

        public ActualData ActualData
        {
            get
            {
                return this.actualData;
            }
        }

        public int DataRow24hSize
        {
            get
            {
                return this.dataRow24hSize;
            }
        }

        /// <summary>
        /// Raises LineStatusChangeEvent through DoLineStatusChange only when the value changes;
        /// ProcessCommands sets it true and CheckForTimeout sets it false.
        /// </summary>
        public bool IsOnline
        {
            set
            {
                try
                {
                if (this.isOnline != value)
                {
                    this.isOnline = value;
                    this.DoLineStatusChange();
                }
                }
                catch (System.Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoControl.set.IsOnline :" + ex.Message);
                }
            }
            get
            {
                return this.isOnline;
            }
        }

        /// <summary>
        /// While true, DoSyncWork skips its copy into the dataset.
        /// </summary>
        public bool LockTables
        {
            set
            {
                try
                {
                    if (this.lockTables != value)
                    {
                        this.lockTables = value;
                    }
                }
                catch (System.Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoControl.set.LockTables :" + ex.Message);
                }
            }
            get
            {
                return this.lockTables;
            }
        }

        /// <summary>
        /// Replacing the dataset makes DoSyncWork, WriteParameter and SaveCymeRoDataSet use the new
        /// one, which needs the tables and row counts that LoadCymeRoDataSet sets up.
        /// </summary>
        public CymeRoDataSet CymeRoDataSet
        {
            set
            {
                try
                {
                if (this.cymeRoDataSet != value)
                {
                    cymeRoDataSet = value;
                }
                }
                catch (System.Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoControl.set.CymeRoDataSet :" + ex.Message);
                }
            }
            get
            {
                return this.cymeRoDataSet;
            }
        }

        /// <summary>
        /// The set read by the Get methods and written by the Set methods; WriteParameter writes
        /// through the field and the others through this property, so both reach the same object.
        /// </summary>
        public Parameter Parameter
        {
            set
            {
                try
                {
                if (this.parameter != value)
                {
                    parameter = value;
                }
                }
                catch (System.Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoControl.set.Parameter :" + ex.Message);
                }
            }
            get
            {
                return this.parameter;
            }
        }

        /// <summary>
        /// The Path properties read paths by key; the dictionary indexer throws
        /// KeyNotFoundException for a key that was never stored.
        /// </summary>
        public string Path24hData
        {
            get
            {
                return this.paths[CymeRoControl.c24hDataPath];
            }
        }

        public string PathAllUsers
        {
            get
            {
                return this.paths[CymeRoControl.cAllUserPath];
            }
        }

        public string PathApplication
        {
            get
            {
                return this.paths[CymeRoControl.cAppPath];
            }
        }

        public string PathCommonAppData
        {
            get
            {
                return this.paths[CymeRoControl.cCommonAppDataPath];
            }
        }

        public string PathCurrentUser
        {
            get
            {
                return this.paths[CymeRoControl.cCurrentUserPath];
            }
        }

        public string PathLogData
        {
            get
            {
                return this.paths[CymeRoControl.cLogDataPath];
            }
        }
        public string PathCymeRoData
        {
            get
            {
                return this.paths[CymeRoControl.cOekotemDataDir];
            }
        }


        public string PathParameter
        {
            get
            {
                return this.paths[CymeRoControl.cParamPath];
            }
        }

        public string PathSchema
        {
            get
            {
                return this.paths[CymeRoControl.cSchemaPath];
            }
        }

        /// <summary>
        /// Replacing the dictionary changes what the Path properties return; no folders are created
        /// for it.
        /// </summary>
        public Dictionary<string, string> Paths
        {
            set
            {
                try
                {
                if (this.paths != value)
                {
                    paths = value;
                }
                }
                catch (System.Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoControl.set.Paths :" + ex.Message);
                }
            }
            get
            {
                return this.paths;
            }
        }

        /// <summary>
        /// Passes through to the current manager, so after ResetStateMachine it refers to the new
        /// manager's port.
        /// </summary>
        public SerialPortGarderia SerialPort
        {
            get
            {
                return this.cymeRoCmdManager.SerialPort;
            }
            set
            {
                this.cymeRoCmdManager.SerialPort = value;
            }
        }

        /// <summary>
        /// On change the control is also given to the manager, and ProcessTaskQueue copies it into
        /// each task it starts.
        /// </summary>
        public Control SyncControl
        {
            set
            {
                try
                {
                if (this.syncControl != value)
                {
                    syncControl = value;
                    this.cymeRoCmdManager.SyncControl = this.syncControl;
                }
                }
                catch (System.Exception ex)
                {
                    FileDiagnose.Instance.ReportError("Exception in CymeRoControl.set.SyncControl :" + ex.Message);
                }
            }
            get
            {
                return this.syncControl;
            }
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Event für den Status der Leitung
        /// </summary>
        public event EventHandler LineStatusChangeEvent;

        /// <summary>
        /// Event wenn der Tokenstate NothingToDo erreicht ist
        /// </summary>
        public event EventHandler OnCymeRoEvent;
        
        /// <summary>
        /// Event wenn die Statemachine neu initialisiert wurde
        /// </summary>
        public event EventHandler OnReset;
        #endregion
    }
}
