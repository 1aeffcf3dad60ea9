/*
 * Buffered diagnostic logging: callers on any thread report errors, warnings and info, and
 * FileDiagnose filters each message by VerboseLevel, stamps it with the time and a type prefix,
 * appends it to a locked queue and signals an AutoResetEvent. A background thread, created by
 * Start, runs Execute, which wakes on that event and drains the queue through ProcessNewMessages
 * into a daily log file in DiagDir. Each written line is also passed to OnDiagMessage subscribers,
 * through SyncControl.BeginInvoke when a control is set. Reports are dropped until the thread has
 * set running, so Start must come before reporting. Stop sets terminated and waits for the loop to
 * finish. Internal exceptions are caught and shown in a message box only when
 * MessageBoxOnException is set.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Reflection;


namespace NorneLor.Diagnose
{
    //##################################
    public abstract class Diagnose : MarshalByRefObject, IDiagnose, IDisposable
    {
        /// <summary>
        /// Mirrors the Active property. Start and Stop overwrite it, so it can differ from the
        /// value that was just assigned.
        /// </summary>
        private bool   active;
        /// <summary>
        /// When non-null, subscriber calls are posted to this control's thread. ReleaseSyncControl
        /// waits for the diagnose thread to clear it.
        /// </summary>
        private Control syncControl;
        /// <summary>
        /// Folder for the log files. It starts as the folder of the executing assembly.
        /// </summary>
        private string  diagDir;
        private string  diagFilePrefix;
        private VerboseLevel verboseLevel;
        protected Thread diagThread; 
        protected bool   disposed;
        /// <summary>
        /// Set by Stop and checked by the Execute loop after each wait, so the loop ends at most
        /// waitOneTimeout ms later.
        /// </summary>
        protected bool   terminated;
        /// <summary>
        /// Milliseconds Execute waits on the event before re-checking its flags. Stop aborts the
        /// thread after 3 × this value, which is 3000 ms by default.
        /// </summary>
        protected int    waitOneTimeout; 

        private bool messageBoxOnException = false;
        /// <summary>
        /// Request flag set by ReleaseSyncControl and consumed by the diagnose thread in Execute.
        /// </summary>
        protected bool releaseSynchControl = false;
        /// <summary>
        /// Set only by Execute on the diagnose thread. The Report* methods of FileDiagnose return
        /// without queuing while it is false.
        /// </summary>
        protected bool running     = false; // Diagnose-Thread is running
        /// <summary>
        /// Milliseconds the queue helpers wait for the queue lock before they count a failure.
        /// </summary>
        protected int cDefaultLockTimeout = 500;
        private MessageHandler FOnDiagMessage; // Nachrichten-Ereignis

        //-----------------------------------
        // eventhandler
        //-----------------------------------
        public event MessageHandler OnDiagMessage
        {
            // Synchronized locks the instance during add and remove, so concurrent subscriptions
            // cannot lose each other's handlers.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { FOnDiagMessage += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { FOnDiagMessage -= value; }
        }

        //-----------------------------------
        // constructor
        //-----------------------------------
        public Diagnose()
        {   
            syncControl   = null;
            diagDir       = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            diagFilePrefix= "Diag_";
            disposed      = false;
            waitOneTimeout= 1000;

            // With the Error level, FileDiagnose writes only errors. ReportInfo and ReportWarning
            // discard their messages until the level is raised.
            verboseLevel = VerboseLevel.Error; //default
            
            running = false;
        }
        //-----------------------------------
        // local oproutines
        //-----------------------------------
        //The registered methods of FDiagMessage is not Thread save. The Control methods BeginInvoke must called.
        //But the method Report may also called from Main-Thread. If there is not possible to handle the task delayed, a direct call of method Report will occur.
        protected virtual string PrepareDiagMessage (DiagMsgType aDiagMsgType, string aMsg)
        {
            StringBuilder sb;
            string s;
            try
            {
                // The timestamp holds only the time of day, because DiagFile already carries the
                // date. For example, an Error "x" at 14:03:07.250 becomes "14:03:07.250-E:x".
                sb = new StringBuilder(DateTime.Now.ToString("HH:mm:ss.fff"));
                switch (aDiagMsgType)
                {
                    case DiagMsgType.Error:
                        sb.Append("-E:" + aMsg);
                        break;
                    case DiagMsgType.Warning:
                        sb.Append("-W:" + aMsg);
                        break;
                    case DiagMsgType.Info:
                        sb.Append("-I:" + aMsg);
                        break;
                    // Reached only when a value outside the three members is cast to DiagMsgType.
                    // Such a message is still marked as an error.
                    default:
                        sb.Append("-E: unknown Message type! Message=" + aMsg);
                        break;
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // On failure the exception text is returned in place of the message, so the caller
                // still queues a line.
                s = "DiagnoseRqPrepareDiagMessage Exception : " + ex.Message;
                if (MessageBoxOnException)
                {
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return s;
            }
        }
        //-----------------------------------
        protected virtual void Report (string aMsg)
        {
            string s;
            try
            {
                // Once the sync control or this object is disposed, lines are no longer forwarded.
                // ProcessNewMessages has already written them to the file by then.
                if (syncControl != null)
                {
                    if (syncControl.IsDisposed || disposed)
                    {
                        return;
                    }
                }

                //Asynch/Sync invoke methode 'MessageHandler'
                if (FOnDiagMessage != null)
                {
                    //to prevent deadlock use asynch invoke method!
                    if (syncControl != null)
                        syncControl.BeginInvoke(FOnDiagMessage, this, aMsg);//no deadlocks but out of order is possible!
                    else
                        FOnDiagMessage(this, aMsg);
                }
            }
            catch (Exception ex)
            {
                // Without a sync control, handlers run on the diagnose thread. Their exceptions
                // end up here, so one throwing handler does not break the drain loop, but later
                // handlers in the same invocation list are skipped.
                if (MessageBoxOnException)
                {
                    s = "DiagnoseRq.Report Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //------------------------------------
        //Diagnose-Thread method, implemented by the derived classes
        protected abstract void Execute();

        /// <summary>
        /// Repeated calls return early. Only the first call stops the thread.
        /// </summary>
        public virtual void Dispose()
        {
            string s;
            try
            {
                if (disposed)
                {
                    return;
                }
                // Stop runs before disposed is set, because Stop returns immediately once disposed
                // is true.
                Stop();
                disposed = true;
            }
            catch (Exception ex)
            {
                if (MessageBoxOnException)
                {
                    s = "Diagnose.Dispose Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Sets the request flag, then polls every 10 ms until Execute clears SyncControl. After 10
        /// s it clears the control itself and returns false. If the thread is not running, nothing
        /// else clears it, so the call takes the full 10 s. If no control is set, it returns true
        /// at once.
        /// </summary>
        public bool ReleaseSyncControl()
        {
            DateTime tStart = DateTime.Now;
            releaseSynchControl = true;
            bool retVal = true;
            while (SyncControl != null)
            {
                System.Threading.Thread.Sleep(10);
                TimeSpan dT = DateTime.Now - tStart;
                if (dT.TotalSeconds > 10)
                {
                    // give up to finishe waiting
                    retVal = false;
                    SyncControl = null;
                }
            }
            // All subscribers are removed after the release, so later lines are written to the
            // file only.
            FOnDiagMessage = null;
            return retVal;
        }
        //------------------------------------
        //starts the DiagnoseThread of the Diagnose - component 
        public virtual void Start()
        {
            string s;
            try
            {
                // A disposed instance cannot be restarted. Active is reset to false instead.
                if (disposed)
                {
                    active = false;
                    return;
                }
                // An already running thread is reused rather than starting a second one.
                if ((diagThread != null) && (running))
                {
                    active = true;
                    return;
                }

                diagThread = new Thread(new ThreadStart(Execute));
                diagThread.Name = "diagThread";
                // A background thread does not keep the process alive when the application exits.
                diagThread.IsBackground = true;
                // Reset before the thread starts, so a flag left over from an earlier Stop does
                // not end the new loop at once.
                terminated = false;
                diagThread.Start();
                // Gives Execute time to set running, because ReportInfo drops messages while it is
                // false. These two lines are logged only when VerboseLevel lets info messages
                // through.
                Thread.Sleep(100);
                ReportInfo("---------------------------------------------------------");
                ReportInfo("Diagnose Started");                    
                active = true;
            }
            catch (Exception ex)
            {
                if (MessageBoxOnException)
                {
                    s = "Diagnose.Start Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        //------------------------------------
        //stops the DiagnoseThread of the diagnose - component
        public virtual void Stop()
        {
            int time;
            string s;
            try
            {
                if (disposed)
                {
                    return;
                }
                // The stop message is queued before terminated is set, so the final drain in
                // Execute still writes it.
                if (diagThread != null)
                {
                    ReportInfo("Diagnose gestopped");
                    terminated = true;
                    time = 0;
                    // Polls every 100 ms. Once more than 3 × waitOneTimeout has passed, the thread
                    // is aborted, and its abort handler clears running, which ends this loop.
                    while (running)
                    {
                        Thread.Sleep(100);
                        time = time + 100;
                        if ((running) && (time > 3 * waitOneTimeout))
                            diagThread.Abort();
                    }
                }
                // Cleared even when no thread existed, so a later Start always creates a new
                // thread.
                diagThread = null;
                active = false;
            }
            catch (Exception ex)
            {
                if (MessageBoxOnException)
                {
                    s = "Diagnose.Stop Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        public abstract void ReportError(string aMessage);
        public abstract void ReportInfo(string aMessage);
        public abstract void ReportWarning(string aMessage);
        
        //------------------------------------
        //properties
        public bool Active
        {
            get { return active; }
            set
            {
                string s;
                try
                {
                    // Acts only on a change. The field is assigned first, then Start or Stop may
                    // overwrite it; for example, Start on a disposed instance sets it back to
                    // false.
                    if (active != value)
                    {
                        active = value;
                        if (active)
                            Start();
                        else
                            Stop();
                    }
                }  
                catch(Exception ex)
                {
                    if (MessageBoxOnException)
                    {
                        s = "Diagnose.Set.Active Exception : " + ex.Message;
                        MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        public string DiagDir 
        {
            set 
            {
                // An empty value becomes the relative folder "Diagnose", which GetFullPath
                // resolves against the current directory. For example, "Logs" with the current
                // directory C:\Work is checked as C:\Work\Logs.
                diagDir = value == string.Empty ? "Diagnose" : value;
                diagDir = Path.GetFullPath(diagDir);
                bool exists = Directory.Exists(diagDir);
                if (!exists)
                {
                    // Falls back to the original value under the assembly folder and creates that
                    // folder if it is missing. For example, "Logs" becomes <assemblyDir>\Logs, and
                    // an empty value becomes the assembly folder itself. A rooted value is
                    // returned unchanged by Path.Combine.
                    diagDir = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),value);
                    exists = Directory.Exists(diagDir);
                    if (!exists)
                    {
                        Directory.CreateDirectory(diagDir);
                    }
                }
            }
            get 
            {
                //Directory could be set to a non-existent directory, recieve known error, and use the default diagnose directory
                if(diagDir == "")
                    diagDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                return diagDir;
            }
        }

        public string DiagFile
        {
            get
            {
                // Rebuilt on every read, so logging moves to a new file when the date changes. For
                // example, prefix "Diag_" gives "Diag_" + yyyyMMdd + ".log" for the current day
                // inside DiagDir.
                string diagFileDate = DateTime.Now.ToString("yyyyMMdd");
                string fileName = diagFilePrefix + diagFileDate + ".log";
                fileName = Path.Combine(DiagDir, fileName);
                return fileName;
            }
        }
        
        public string DiagFilePrefix { get { return diagFilePrefix; }  set { diagFilePrefix = value; } }
        public bool MessageBoxOnException { get { return messageBoxOnException; } set { messageBoxOnException = value; } }
        public Control SyncControl { get { return syncControl; } set { syncControl = value; } }
        public VerboseLevel VerboseLevel { get { return verboseLevel; } set { verboseLevel = value; } }
    }
    //##################################
    public class FileDiagnose : Diagnose
    {
        public object LockObject = new object();
        /// <summary>
        /// Backs the lazily created Instance. Dispose clears it, so the next Instance access builds
        /// a fresh object.
        /// </summary>
        private static FileDiagnose instance;

        /// <summary>
        /// Opened for each drain in ProcessNewMessages and closed after it, so the file is not held
        /// open between drains.
        /// </summary>
        private StreamWriter FStreamWriter;
        /// <summary>
        /// Auto-reset: each Report* call signals it, and it releases one wait in Execute. Several
        /// signals before a wait collapse into one, which is harmless because each drain empties
        /// the whole queue.
        /// </summary>
        private AutoResetEvent FNewDiagMsgEvent;

        /// <summary>
        /// FIFO of formatted lines. It is filled by any reporting thread, drained by the diagnose
        /// thread, and guarded by Monitor on the list itself.
        /// </summary>
        private System.Collections.ArrayList FMessageQueue;


        /// <summary>
        /// When set, each error is also shown in a modal message box on the reporting thread, which
        /// blocks that thread until the box is closed.
        /// </summary>
        private bool errorMessageEnabled = false;
        private bool warningMessageEnabled = false;

        /// <summary>
        /// Counts boxes shown for errors and warnings together. No more boxes appear once it
        /// reaches maxMessageCount, until ResetMessageCount is called.
        /// </summary>
        private int messageCount = 0;
        private int maxMessageCount = 10;

        /// <summary>
        /// Counts lock timeouts in the queue helpers. Execute compares it with
        /// lastQueueLockErrorCnt to log each new increase once.
        /// </summary>
        private int queueLockErrorCnt = 0;
        private int lastQueueLockErrorCnt = 0;
        //-----------------------------------
        // constructor
        //-----------------------------------
        protected FileDiagnose()
            : base()
        {
            FStreamWriter = null;
            FNewDiagMsgEvent = new AutoResetEvent(false);
            FMessageQueue = new System.Collections.ArrayList();
        }
        //-----------------------------------
        //public methods
        public override void Dispose()
        {
            string s;
            try
            {
                base.Dispose();
                // Clearing the singleton lets Instance create a new, usable object after disposal.
                instance = null;
            }
            catch (Exception ex)
            {
                if (MessageBoxOnException)
                {
                    s = "FileDiagnose.Dispose Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public override void ReportError(string aMessage)
        {
            string sDiagMessage, s;
                
            try
            {
                // Errors reported before the thread runs, or after Stop, are discarded.
                if (!this.running)
                {
                    return;
                }
                // Errors are written at every level except Off.
                switch (this.VerboseLevel)
                {
                    case VerboseLevel.Off:
                        return;
                    default:
                        sDiagMessage = PrepareDiagMessage(DiagMsgType.Error, aMessage);
                        this.QueueAddMsg(sDiagMessage);
                        if ((this.errorMessageEnabled) && (this.messageCount < this.maxMessageCount))
                        {
                            // directly report on screen
                            MessageBox.Show(sDiagMessage, "Scheduler Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.messageCount++;
                        }
                        // The event is signaled only after any message box is closed, so the
                        // diagnose thread writes this error only then, or earlier if another
                        // report signals first.
                        this.FNewDiagMsgEvent.Set();
                        break;
                }
            }
            catch (Exception ex)
            {
                if (MessageBoxOnException)
                {
                    s = "FileDiagnose.ReportError Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            }
        //-----------------------------------
        //The DiagnoseQueue is also accessed by the DiagnoseThread and in the context of the Main-Thread or other threads.      
        //Therefore, access to the queue must be synchronized
        private void QueueAddMsg(string aMsg)
        {
            // Waits up to cDefaultLockTimeout ms. On a timeout the message is lost and only
            // counted.
            if (Monitor.TryEnter(FMessageQueue, cDefaultLockTimeout))
            {
                try
                {
                    FMessageQueue.Add(aMsg);
                }
                finally
                {
                    Monitor.Exit(FMessageQueue);
                }            
            }
            else
            {
                this.queueLockErrorCnt++;
            }
        }
        //-----------------------------------
        public override void ReportInfo(string aMessage)
        {
            string s;
            try
            {
                if (!running)
                {
                    return;
                }
                // Info lines pass only when the level is none of Off, Error or Warning.
                switch (VerboseLevel)
                {
                    case VerboseLevel.Off: 
                        return;
                    case VerboseLevel.Error: 
                        return;
                    case VerboseLevel.Warning:
                        return;
                    default:
                        QueueAddMsg(PrepareDiagMessage(DiagMsgType.Info, aMessage));
                        FNewDiagMsgEvent.Set();
                        break;
                }
            }
            catch (Exception ex)
            {
                if (MessageBoxOnException)
                {
                    s = "FileDiagnose.ReportInfo Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        //-----------------------------------
        public override void ReportWarning(string aMessage)
        {
            string sDiagMessage, s;
                
            try
            {
                if (!running)
                {
                    return;
                }
                // Warnings pass at Warning and at any level other than Off or Error.
                switch (VerboseLevel)
                {
                    case VerboseLevel.Off: 
                        break;
                    case VerboseLevel.Error: 
                        break;
                    default:
                        sDiagMessage = PrepareDiagMessage(DiagMsgType.Warning, aMessage);
                        QueueAddMsg(sDiagMessage);
                        if ((warningMessageEnabled )&& (messageCount < maxMessageCount))
                        {
                            //directly report on screen
                            MessageBox.Show(sDiagMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            messageCount++;
                        }
                        FNewDiagMsgEvent.Set();
                        break;
                }
            }
            catch (Exception ex)
            {
                if (MessageBoxOnException)
                {
                    s = "FileDiagnose.ReportWarning Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void ResetMessageCount()
        {
            // Lets error and warning boxes appear again, up to MaxMessageCount more.
            messageCount = 0;
        }

        /// <summary>
        /// Adds only its own exception message around the base Start logic.
        /// </summary>
        public override void Start()
        {
            string s;
            try
            {
                base.Start();
            }
            catch (Exception ex)
            {
                if (MessageBoxOnException)
                {
                    s = "FileDiagnose.Start Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        public override void Stop()
        {
            string s;
            try
            {
                base.Stop();
            }
            catch (Exception ex)
            {
                if (MessageBoxOnException)
                {
                    s = "FileDiagnose.Stop Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        //-----------------------------------
        //internal methods
        //-----------------------------------
        //Execute() is the Diagnose-Thread method
        protected override void Execute()
        {   
            string msg;
            try
            { 
                // Set here on the diagnose thread itself; the 100 ms sleep in Start waits for
                // this.
                running = true;
                while (!terminated)
                {
                    // A timeout only re-checks the flags. Messages are written only after a
                    // signal, or by the final drain.
                    if (FNewDiagMsgEvent.WaitOne(waitOneTimeout, false) == true)
                    {
                        //Synchronisation event received
                        ProcessNewMessages();
                        // A newly increased lock-failure count is queued as an error line. It is
                        // written on the next signaled drain or the final one.
                        if (queueLockErrorCnt > lastQueueLockErrorCnt)
                        {
                            //write error info on file
                            lastQueueLockErrorCnt = queueLockErrorCnt;
                            msg = string.Format("Error in Diag: QueueErrorCnt = {0}", this.queueLockErrorCnt);
                            msg = PrepareDiagMessage(DiagMsgType.Error, msg);
                            this.QueueAddMsg(msg);
                        }
                    }
                    //Releasing of the synchronisation control at this time means
                    //that the unlock can be executed after sending a message
                    if (releaseSynchControl)
                    {
                        SyncControl = null;
                        releaseSynchControl = false;
                    }
                }
                // running is cleared first, so new reports are dropped. The final drain then
                // flushes everything still queued.
                running = false;
                ProcessNewMessages();
            }
            catch (ThreadAbortException ex)
            {
                // Reached when Stop aborts the thread. The stop line is written, and then running
                // is cleared so the wait loop in Stop can end.
                FMessageQueue.Add(PrepareDiagMessage(DiagMsgType.Info, "Diagnose Stopped! " + ex.Message));
                ProcessNewMessages();
                running = false;
            }
            
        }
        //-----------------------------------
        protected virtual void ProcessNewMessages()
        {
            int QCount;
            DirectoryInfo fol;
            string DiagMessage, s;
            Exception ex;
            try
            {
                // Returns without touching the file when the queue is empty or the lock times out.
                QCount = GetQueueCount();
                if (QCount > 0)
                {
                    //all messages from DiagnoseQueue sent in the opened file with a StreamWriter-Object
                    try
                    {
                        fol = null;
                        // If the DiagFile path cannot be parsed, or its folder does not exist,
                        // DiagDir is reset to the assembly folder before the file is opened.
                        try { fol = new DirectoryInfo(Path.GetDirectoryName(this.DiagFile)); } 
                        catch { this.DiagDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); fol = new DirectoryInfo(Path.GetDirectoryName(this.DiagFile)); }
                        if (!fol.Exists) { DiagDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location); }
                        // Opens in append mode with UTF-16 (Encoding.Unicode). The file is opened
                        // once per batch and closed in finally.
                        FStreamWriter = new StreamWriter(DiagFile, true, Encoding.Unicode);
                        try
                        {
                            // The count is re-read each pass, so messages queued during the drain
                            // go into the same batch.
                            while (GetQueueCount() > 0)
                            {
                                DiagMessage = DeQueueMsg();
                                FStreamWriter.WriteLine(DiagMessage);
                                Report(DiagMessage);
                            }
                        }
                        finally { FStreamWriter.Close(); }
                    }
                    catch (Exception e)//Don't use LastException!!!
                    {   
                        // A failure ends the batch. Messages not yet dequeued stay queued for the
                        // next drain.
                        ex = e;
                        if (MessageBoxOnException)
                        {
                            s = "Path : " + DiagFile + " not found!" + "System.Exception : " + ex.Message;
                            MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception exc)//Don't use LastException!!!
            {
                ex = exc;
                if (MessageBoxOnException)
                {
                    s = "FileDiagnose.ProcessNewMessages Exception : " + ex.Message;
                    MessageBox.Show(s, "SystemException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        //--------------------------------
        private string DeQueueMsg()
        {
            string sMsg = string.Empty;
            
            // Expects a non-empty queue. On a lock timeout it returns a generated "Dequeue Error"
            // line and leaves the real head message in place.
            if (Monitor.TryEnter(FMessageQueue, cDefaultLockTimeout))
            {
                try
                {
                    sMsg = (string)FMessageQueue[0];
                    FMessageQueue.RemoveAt(0);
                }
                finally
                {
                    Monitor.Exit(FMessageQueue);
                }
            }
            else
            {
                this.queueLockErrorCnt++;
                sMsg = PrepareDiagMessage(DiagMsgType.Error, "Dequeue Error");
            }

            return sMsg;
        }//-----------------------------------
        private int GetQueueCount()
        {
            int n = 0;
            // A lock timeout returns 0, which ends the current drain early.
            if (Monitor.TryEnter(FMessageQueue, cDefaultLockTimeout))
            {
                try
                {
                    n = FMessageQueue.Count;
                }
                finally
                {
                    Monitor.Exit(FMessageQueue);
                }
            }
            else
            {
                this.queueLockErrorCnt++;
            }
            return n;
        }
        //-----------------------------------
        // properties of diagnose
        public bool ErrorMessageEnabled { get { return errorMessageEnabled; } set { errorMessageEnabled = value; } }
        /// <summary>
        /// Created on first access. Because the constructor is protected, other code obtains the
        /// object through this property.
        /// </summary>
        public static FileDiagnose Instance { get { if (instance == null) instance = new FileDiagnose(); return instance; } }
        public int MaxMessageCount { get { return maxMessageCount; } set { maxMessageCount = value; } }
        public bool WarningMessageEnabled { get { return warningMessageEnabled; } set { warningMessageEnabled = value; } }



        /// <summary>
        /// Raises the level to Info for one call so the message passes the filter, then restores
        /// the previous level. The message is still dropped if the thread is not running.
        /// </summary>
        public void ReportInfoForce(string settingsInfo)
        {
            VerboseLevel tempVerb = FileDiagnose.Instance.VerboseLevel;
            this.VerboseLevel = NorneLor.Diagnose.VerboseLevel.Info;

            this.ReportInfo(settingsInfo);

            this.VerboseLevel = tempVerb;
        }
        
    }
}
