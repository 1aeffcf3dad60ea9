/*
 * Runs a UDP telegram link on three background threads that share three telegram lists, each
 * guarded by Monitor.TryEnter and woken by its own AutoResetEvent. Send queues outgoing telegrams,
 * and the send thread transmits them. Telegrams that request a handshake are parked on the repeat
 * list, where the repeat thread resends them after a timeout. The socket callback OnTlgRcv builds
 * incoming telegrams, queues life-check and handshake replies, and passes the rest to the receive
 * thread. That thread either matches handshake answers or raises OnTlgRecieveEvent. A port must be
 * set before Start, and Stop ends every thread by clearing the shared active flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using NorneLor.Communication.Telegrams;
using NorneLor.Diagnose;

namespace NorneLor.Communication
{
    public class CommunicationProcess : IDisposable
	{
		/// <summary>
		/// The worker threads wait at most this many milliseconds (500) for their event, so they
		/// notice active turning false within about that time. Stop gives up after three times this
		/// value.
		/// </summary>
		private const Int32 cWaitTimeout = 500;

		#region private variables
		/// <summary>
		/// Each list below is accessed only under Monitor on the list object itself, paired with an
		/// AutoResetEvent that wakes its worker thread and a state the thread sets to Terminated
		/// when it exits.
		/// </summary>
		private List<Telegram> ReceiveQueue;
		private AutoResetEvent ReceiveQueueEvent;
		private QueueThreadState ReceiveThreadState;
		private List<Telegram> RepeatQueue;
		private AutoResetEvent RepeatQueueEvent;
		private QueueThreadState RepeatThreadState;                                                                                                                                                                                                                                                                                            
        private List<Telegram> SendQueue;
        private AutoResetEvent SendQueueEvent;
        private QueueThreadState SendThreadState;

        /// <summary>
        /// Polled by all three worker loops. Setting it false is the only way they are asked to
        /// finish.
        /// </summary>
        private Boolean active;
        private Boolean disposed;
		private String name;
		private Int32 port;
        private Thread receiveThread;
        private Thread repeatThread;
        private Thread sendThread;
        private TelegramFactory telegramFactory;
        private Int32 threadWaitTimeout;
        private UdpSocket udpSocket;
        #endregion

		#region accessor functions
		public Boolean Active
		{
			get { return active; }
		}

		public String DesiredNetSegment { get; set; }

		public Boolean LogTlgToFile
		{
			get { return logTlgToFile; }
			set
			{
				if (value == true)
				{
					// Logs go to a "Telegrams" folder next to the executing assembly, and the
					// folder is created on first enable. Turning logging off keeps the path.
					tlgLogPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), tlgLogDir);

					if (!Directory.Exists(tlgLogPath))
					{
						Directory.CreateDirectory(tlgLogPath);
					}
				}
				logTlgToFile = value;
			}
		}

		public String Name
		{
			get { return name; }
			set { if (name != value) name = value; }
		}

		public Int32 Port
		{
			get { return port; }
			// Changes are refused with an error report while the process is active, because the
			// socket is bound to the port at Start.
			set { if (active) FileDiagnose.Instance.ReportError("GbCommunicationProcess.Port.set : Port number can not be changed while communictaion process is active!"); else port = value; }
		}

		public Boolean ReportTraffic
		{
			get { return reportTraffic; }
			set { if (reportTraffic != value) reportTraffic = value; }
		}

        /// <summary>
        /// When true, Send registers every unknown receiver as a known sender in the factory. Init
        /// sets this to true.
        /// </summary>
        public Boolean ReceiversAreKnownSenders { get; set; }

        public TelegramFactory TelegramFactory
		{
			get { return telegramFactory; }
			set { telegramFactory = value; }
		}

		public String TlgLogPath
		{
			get {return tlgLogPath; }
		}

		public Int32 TlgRepeatCount
		{
			get { return tlgRepeatCount; }
			set { tlgRepeatCount = value; }
		}

		public Int32 TlgRepeatTimeout
		{
			get { return tlgRepeatTimeout; }
			set { tlgRepeatTimeout = value; }
		}

		public System.Net.IPEndPoint LocalIPE
		{
			// Returns null before Start and after the socket has been disposed by Stop or a worker
			// thread.
			get
			{
				System.Net.IPEndPoint lipe = null;
				if (udpSocket != null)
				{
					lipe = udpSocket.LocalIpEndPoint;
				}
				return lipe;
			}
		}
		#endregion

		#region TlgEventHandler OnTlgRecieveEvent
		private TlgEventHandler tlgRecieveEventHandler;

		public event TlgEventHandler OnTlgRecieveEvent
		{
			// Synchronized makes add and remove lock on this instance, so subscribers can change
			// while the receive thread raises the event.
			[MethodImpl(MethodImplOptions.Synchronized)] add{ tlgRecieveEventHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)] remove{ tlgRecieveEventHandler -= value; }
		}
		#endregion

        #region private functions
        #region constructors
        /// <summary>
        /// Init runs first, so the given port replaces Init's default of -1. Exceptions from Init
        /// are not caught here, unlike in the parameterless constructor.
        /// </summary>
        public CommunicationProcess(Int32 udpPort)
		{
			this.Init();
			this.port = udpPort;
		}

        public CommunicationProcess()
		{
			try
			{
				this.Init();
			}
			catch (Exception e)
			{
				FileDiagnose.Instance.ReportError("CommunicationProcessCommunicationProcess : " + e.Message);
			}
		}

		/// <summary>
		/// The finalizer passes false, so it never calls Stop. It only marks the instance as
		/// disposed.
		/// </summary>
		~CommunicationProcess()
		{
			Dispose(false);
		}
		#endregion

        /// <summary>
        /// With disposing true, an active process is stopped, which ends the worker threads and
        /// releases the socket. A second call does nothing once disposed is set.
        /// </summary>
        private void Dispose(Boolean disposing)
		{
			try
			{
				if(!this.disposed)
				{
					if (disposing)
					{
						// dispose all dependant ressources ...
						if (this.active)
						{
							this.Stop();
						}
					}
					// ... and all "local" ressources

					this.disposed = true;
				}
			}
			catch (Exception e)
			{
                FileDiagnose.Instance.ReportError("CommunicationProcess.Dispose : " + e.Message);
			}
		}

		/// <summary>
		/// Resets every flag, list, event and thread state, and creates a fresh TelegramFactory.
		/// Port -1 makes Start throw until a real port is assigned. Field initializers run before
		/// the constructor, so this sets reportTraffic to false.
		/// </summary>
		private void Init()
		{
			this.active = false;
			this.disposed = false;
			this.name = String.Empty;

			this.SendQueue = new List<Telegram>();
			this.SendQueueEvent = new AutoResetEvent(false);
			this.SendThreadState = QueueThreadState.Unknown;

			this.ReceiveQueue = new List<Telegram>();
			this.ReceiveQueueEvent = new AutoResetEvent(false);
			this.ReceiveThreadState = QueueThreadState.Unknown;

			this.RepeatQueue = new List<Telegram>();
            this.RepeatQueueEvent = new AutoResetEvent(false);
			this.RepeatThreadState = QueueThreadState.Unknown;

            this.telegramFactory = new TelegramFactory();
            this.port = -1;
            this.threadWaitTimeout = CommunicationProcess.cWaitTimeout;
            this.reportTraffic = false;
            this.ReceiversAreKnownSenders = true;
        }

        /// <summary>
        /// Called on the receive thread for handshake answers. It looks for the repeat-list entry
        /// with the same TlgNo, whose HskReq equals the answer's HskAnswer and whose Receiver
        /// equals the answer's Sender. On a match, it removes the entry and raises that telegram's
        /// sent event.
        /// </summary>
        protected void ProcessHskAnswer(Telegram aTlg)
        {
            try
            {

                // If the repeat list cannot be locked within lockTimeOut, the answer is dropped.
                // The telegram then stays queued and is later resent or reported as a transmission
                // error.
                Boolean lockTaken = Monitor.TryEnter(this.RepeatQueue, this.lockTimeOut);
                if (!lockTaken)
                {
                    FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessHskAnswer : Monitor.TryEnter(RepeatQueue) failed!");
                    return;
                }
                try
                {
                    foreach (Telegram lTlg in this.RepeatQueue)
                    {
                        if (lTlg.TlgNo == aTlg.TlgNo)
                        {
                            if (lTlg.HskReq == aTlg.HskAnswer)
                            {
                                if (lTlg.Receiver.Equals(aTlg.Sender))
                                {
                                    // Removing inside the foreach is followed at once by return,
                                    // so the enumerator is never advanced over the changed list.
                                    this.RepeatQueue.Remove(lTlg);
                                    TlgEventArgs te = new TlgEventArgs(lTlg, null);
                                    lTlg.DoSentEvent(te);
                                    return;
                                }
                            }
                        }
                    }
                    String errTxtRepeatQueue = String.Format("CommunicationProcess.ProcessHskAnswer : Received handshake Req {0}/Answ {1} answer for Tlg {2} not in RepeatQueue!", aTlg.HskReq, aTlg.HskAnswer, aTlg.TlgNo);
                    FileDiagnose.Instance.ReportWarning(errTxtRepeatQueue);
                }
                finally
                {
                    Monitor.Exit(this.RepeatQueue);
                }
            }
            catch (Exception Ex)
            {
                FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessHskAnswer : " + Ex.Message);
            }
        }
        #endregion

        #region public functions
        /// <summary>
        /// Standard dispose pattern: stop the threads, then skip finalization.
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region OnTlgRcv
		/// <summary>
		/// Runs on the UdpSocket's receive callback. A null result from BuildTelegram drops the
		/// datagram without logging.
		/// </summary>
		public void OnTlgRcv(Object Sender, UdpRcvEventArgs e)
		{
			try
			{
                Telegram aTlg = this.telegramFactory.BuildTelegram(e.Buffer, e.IpEndPoint);
                // A telegram carrying both a handshake answer and a request is treated as an
                // answer only: HskReq is cleared, so no reply is queued for it.
                if (aTlg != null && aTlg.HskAnswer != 0 && aTlg.HskReq != 0)
                {
                    aTlg.HskReq = 0;
                }
                if (aTlg == null) 
                    return;
                TelegramToFile(e.Buffer);
                WriteTrafficInfo("OnTlgRcv", aTlg);
				// Telegram number 499 gets a TlgLifeCheckAnswer at the head of the send list so it
				// goes out before anything waiting. The 499 itself is not passed to the receive
				// thread.
				if (aTlg.TlgNo == 499)
				{
					TlgLifeCheckAnswer lifeCheckAnswer = new TlgLifeCheckAnswer(aTlg);
                    Boolean lockTaken = Monitor.TryEnter(this.SendQueue, this.lockTimeOut);
					if (lockTaken)
					{
                        try 
						{
                            this.SendQueue.Insert(0, lifeCheckAnswer);
						}
						finally 
						{
							Monitor.Exit(this.SendQueue);
						}
					}
					else 
					{
						FileDiagnose.Instance.ReportError("OnTlgRcv (aTlg.TlgNo == 499) TryEnter failed now without sync!");
                        // If the lock times out, the reply is still inserted, but without the
                        // lock.
                        this.SendQueue.Insert(0, lifeCheckAnswer);
					}
					SendQueueEvent.Set();
					return;
				}
				// A handshake request is acknowledged by queuing an AnswerTelegram. The request
				// then also continues to the receive list like any other telegram.
				if (aTlg.HskReq > 0)
				{
					AnswerTelegram hskAnswerTelegram = new AnswerTelegram(aTlg);
                    Boolean lockTaken = Monitor.TryEnter(this.SendQueue, this.lockTimeOut);
					if (lockTaken)
					{
                        try 
						{
							this.SendQueue.Add(hskAnswerTelegram);
							SendQueueEvent.Set();
						}
						finally 
						{
							Monitor.Exit(this.SendQueue);
						}
					}
					else 
					{
						FileDiagnose.Instance.ReportError("OnTlgRcv (aTlg.HskReq > 0) TryEnter failed!");
					}
					// No return here, because the HSK-Answer is not sent but received acts like a telegram receive.
				}
                Boolean lockTaken1 = Monitor.TryEnter(this.ReceiveQueue, this.lockTimeOut);
                if (lockTaken1)
				{
                    try 
					{
						ReceiveQueue.Add(aTlg);
					}
					finally 
					{
						Monitor.Exit(this.ReceiveQueue);
					}
				}
				else 
				{
					FileDiagnose.Instance.ReportError("OnTlgRcv (aTlg.TlgNo == 499) TryEnter failed now without sync!");
					// As with the life check, a lock timeout still adds the telegram, without the
					// lock.
					this.ReceiveQueue.Add(aTlg);
				}
                ReceiveQueueEvent.Set();
			}
			catch (Exception Ex)
			{
				FileDiagnose.Instance.ReportError("CommunicationProcess.OnTlgRcv : " + Ex.Message);
			}
		}
        #endregion
        #endregion

        #region TelegramToFile
        /// <summary>
        /// Writes a raw received datagram to the log folder when logging is on. The name is
        /// "rcvTlg" plus a yyyyMMdd_HHmmssfff timestamp and extension ".0". If that name exists,
        /// the extension becomes ".1", ".2" and so on until the name is unused.
        /// </summary>
        private void TelegramToFile(Byte[] p)
        {
            if (LogTlgToFile == false)
                return;
            Int32 n = 0;
            String name = String.Format("rcvTlg{0}.{1}", DateTime.Now.ToString("yyyyMMdd_HHmmssfff"),n);
            String fileName = Path.Combine(this.tlgLogPath, name);
            while (File.Exists(fileName))
            {
                n++;
                fileName = Path.ChangeExtension(fileName, n.ToString());
            }
            using (FileStream stream = File.Create(fileName))
            {
                stream.Write(p, 0, p.Length);
            }
        }
        /// <summary>
        /// Same naming scheme as the received variant with the prefix "SndTlg". It writes the bytes
        /// from AsTypeMemoryStream, the same stream that is passed to the socket.
        /// </summary>
        private void TelegramToFile(Telegram tlg)
        {
            if (LogTlgToFile == false) 
                return;
            Int32 n = 0;
            String name = String.Format("SndTlg{0}.{1}", DateTime.Now.ToString("yyyyMMdd_HHmmssfff"), n);
            String fileName = Path.Combine(this.tlgLogPath, name);
            while (File.Exists(fileName))
            {
                n++;
                fileName = Path.ChangeExtension(fileName, n.ToString());
            }
            Byte[] p = tlg.AsTypeMemoryStream().ToArray();
            using (FileStream stream = File.Create(fileName))
            {
                stream.Write(p, 0, p.Length);
            }
        }
        #endregion

        #region ProcessReceiveQueue
        /// <summary>
        /// Thread body for the receive thread. It loops until active is false, draining the receive
        /// list on each signal and waking every threadWaitTimeout to recheck active.
        /// </summary>
        public void ProcessReceiveQueue()
		{
			Telegram aTlg = null;
			this.ReceiveThreadState = QueueThreadState.Running;
			try
			{
				while (this.active)
				{
					// The socket reports a missing receive callback through an event. The reset
					// itself is done here on the receive thread.
					if (needRecieveCallback == true)
					{
						needRecieveCallback = false;
                        udpSocket.ResetSocket();
					}

					if (this.ReceiveQueueEvent.WaitOne(this.threadWaitTimeout, false))
					{
						// Drains the whole list on one signal, since an AutoResetEvent set several
						// times before the wait still wakes the thread only once.
						while (this.active && (ReceiveQueue.Count > 0))
						{
							Boolean lockTaken = Monitor.TryEnter(this.ReceiveQueue, this.lockTimeOut);
							if (lockTaken)
							{
								try
								{
									aTlg = ReceiveQueue[0];
									ReceiveQueue.Remove(aTlg);
								}
								finally
								{
									Monitor.Exit(this.ReceiveQueue);
								}
							}
							else
							{
								FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessReceiveQueue : TryEnter failed!");
								// A lock timeout retries the same loop as long as items remain and
								// the process is active.
								continue;
							}

							try
							{
								// Handshake answers complete a pending entry on the repeat list.
								// All other telegrams go to OnTlgRecieveEvent subscribers on this
								// thread. A throwing handler is reported and does not stop the
								// loop.
								if (aTlg.IsHskAnswer)
								{
									this.ProcessHskAnswer(aTlg);
								}
								else
								{
									if (tlgRecieveEventHandler != null)
									{
										TlgEventArgs te = new TlgEventArgs(aTlg, null);
										tlgRecieveEventHandler(this, te);
									}
								}
							}
							catch (Exception rcvEx)
							{
								FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessReceiveQueue : " + rcvEx.Message);
							}
						}
					}
					else
					{
					}
				}
				// releaseSocket is set only when Stop was called from one of the worker threads.
				// In that case, the first worker leaving its loop disposes the socket.
				if(this.releaseSocket)
				{
					if (this.udpSocket != null)
					{
						udpSocket.Dispose();
						// explicitely dispose the UdpSocket-object before the process terminates. Otherwise (without garbage collection involved) any re-start of an equal
						// CommunicationProcess on the same port (i.e. after closing and re-opening an appropriate form) would result in a socket exception (port alraedy in use)
						this.udpSocket = null;
					}
				}
			}
			catch (Exception Ex)
			{
				FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessReceiveQueue : " + Ex.Message);
			}
			finally
			{
				ReceiveThreadState = QueueThreadState.Terminated;
			}
		}

        /// <summary>
        /// Maximum wait, in milliseconds, for every Monitor.TryEnter on the three lists.
        /// </summary>
        private Int32 lockTimeOut = 200;
        #endregion

        #region ProcessRepeatQueue
        /// <summary>
        /// Thread body for the repeat thread. It scans the whole repeat list at least every
        /// threadWaitTimeout, whether or not the event fired.
        /// </summary>
        public void ProcessRepeatQueue()
		{
			this.RepeatThreadState = QueueThreadState.Running;
			TimeSpan timeInQueue = new TimeSpan(0,0,0);
			try
			{
				while (this.active)
				{
					if (this.RepeatQueueEvent.WaitOne(this.threadWaitTimeout, false))
					{
					}
					else
					{
					}
					Boolean lockTaken = Monitor.TryEnter(this.RepeatQueue, this.lockTimeOut);
					if (lockTaken)
					{
						try
						{
							if (this.RepeatQueue.Count > 0)
							{
								Int32 i = 0;
								while (i < this.RepeatQueue.Count)
								{
									Telegram aTlg = this.RepeatQueue[i];
									// Age is measured from the telegram's SendTime. Only entries
									// older than tlgRepeatTimeout (3000 ms by default) are acted
									// on.
									timeInQueue = DateTime.Now - aTlg.SendTime;

									if (timeInQueue.TotalMilliseconds > this.tlgRepeatTimeout)
									{
										TlgEventArgs te = new TlgEventArgs(aTlg, null);
										// With tlgRepeatCount 2, an expired entry whose SendCount
										// is 3 raises a transmission error and is removed. One at
										// 2 has its count raised to 3 and is sent again.
										if (aTlg.SendCount > this.tlgRepeatCount)
										{
											// Leaves the scan once Stop has cleared active, so no
											// error event is raised during shutdown.
											if (!this.active) break;
											aTlg.DoTransmissionErrorEvent(te);
											this.RepeatQueue.Remove(aTlg);
										}
										else
										{
											// A failed resend is only reported. The entry stays
											// queued and is tried again on a later scan.
											try
											{
												aTlg.SendCount += 1;
												aTlg.PrepareToSend();
												udpSocket.Send(aTlg.AsTypeMemoryStream(), aTlg.Receiver);
												TelegramToFile(aTlg);
												WriteTrafficInfo("Repeated Sent", aTlg);
												aTlg.DoRepeatEvent(te);
											}
											catch (Exception rptEx)
											{
												FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessRepeatQueue : " + rptEx.Message);
											}
										}
									}
									++i;
								}
							}
						}
						finally
						{
							Monitor.Exit(this.RepeatQueue);
						}
					}
					else
					{
						FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessRepeatQueue : MonitorTryEnter failed");
					}
				}
				if (this.releaseSocket)
				{
					if(this.udpSocket != null)
					{
						udpSocket.Dispose();
						// explicitely dispose the UdpSocket-object before the process terminates. Otherwise (without garbage collection involved) any re-start of an equal
						// CommunicationProcess on the same port (i.e. after closing and re-opening an appropriate form) would result in a socket exception (port alraedy in use)
						this.udpSocket = null;
					}
				}
			}
			#region Catch ThreadAbortException
			catch (Exception Ex)
			{
				// ThreadAbortException appears when Stop times out and aborts this thread. It is
				// logged by name.
				if (Ex is System.Threading.ThreadAbortException)
				{
					FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessRepeatQueue : ThreadAbortException");
				}
				else
				{
					FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessRepeatQueue : " + Ex.Message);
				}
			}
			#endregion
			finally
			{
				this.RepeatThreadState = QueueThreadState.Terminated;
			}
		}
        #endregion

        #region ProcessSendQueue
        /// <summary>
        /// Thread body for the send thread. It takes telegrams from the head of the send list and
        /// transmits each one to its Receiver.
        /// </summary>
        public void ProcessSendQueue()
		{
			Telegram aTlg = null;
			this.SendThreadState = QueueThreadState.Running;
			try
			{
				while (this.active)
				{
					if (this.SendQueueEvent.WaitOne(this.threadWaitTimeout, false))
					{
						while (this.SendQueue.Count > 0)
						{
                            Boolean lockTaken = Monitor.TryEnter(this.SendQueue, this.lockTimeOut);
							if (lockTaken)
							{
								try
								{
									aTlg = SendQueue[0];
									SendQueue.Remove(aTlg);
								}
								finally
								{
                                    Monitor.Exit(this.SendQueue);
								}
							}
							else
							{
								FileDiagnose.Instance.ReportError("CommunicationProcess_{0}.ProcessSendQueue 1: MonitorTryEnter failed");
								continue;
							}
							// A telegram without a Receiver is reported and discarded.
							if (aTlg.Receiver == null)
							{
								FileDiagnose.Instance.ReportError(String.Format("CommunicationProcess_{0}.ProcessSendQueue: There is no sender assigned to Tlg {1}", name, aTlg.TlgNo));
								continue;
							}
							aTlg.PrepareToSend();
							// Handshake telegrams go onto the repeat list before the socket send,
							// so the entry already exists if the answer arrives quickly. If that
							// lock times out, the telegram is still sent but is neither tracked
							// nor repeated.
							if (aTlg.HskReq > 0)
							{
                                lockTaken = Monitor.TryEnter(this.RepeatQueue, this.lockTimeOut);
								if (lockTaken)
								{
									try
									{
										this.RepeatQueue.Add(aTlg);
										RepeatQueueEvent.Set();
									}
									finally
									{
                                        Monitor.Exit(this.RepeatQueue);
									}
								}
								else
								{
									FileDiagnose.Instance.ReportError("CommunicationProcess_{0}.ProcessSendQueue 2: MonitorTryEnter failed");
								}
							}
							try
							{
								udpSocket.Send(aTlg.AsTypeMemoryStream(), aTlg.Receiver);
								TelegramToFile(aTlg);
								WriteTrafficInfo("Sent", aTlg);
								// Only telegrams without a handshake request raise the sent event
								// here. Handshake telegrams raise it when their answer is matched
								// in ProcessHskAnswer.
								if (aTlg.HskReq == 0)
								{
									TlgEventArgs te = new TlgEventArgs(aTlg, null);
									aTlg.DoSentEvent(te);
								}
							}
							catch (Exception sndEx)
							{
								FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessSendQueue() : " + sndEx.Message);
							}
						}
					}
					else
					{
					}
				}
				if (this.releaseSocket)
				{
					if (this.udpSocket != null)
					{
						udpSocket.Dispose();
						// explicitely dispose the UdpSocket-object before the process terminates. Otherwise (without garbage collection involved) any re-start of an equal
						// CommunicationProcess on the same port (i.e. after closing and re-opening an appropriate form) would result in a socket exception (port alraedy in use)
						this.udpSocket = null;
					}
				}
			}
			catch (Exception e)
			{
				FileDiagnose.Instance.ReportError("CommunicationProcess.ProcessSendQueue() : " + e.Message);
			}
			finally
			{
				this.SendThreadState = QueueThreadState.Terminated;
			}
		}
		#endregion

		#region public register methods
        /// <summary>
        /// Returns null when the factory throws.
        /// </summary>
        public CommunicationPartner RegisterSender(System.Net.IPEndPoint aSender, Boolean doSwap, TelegramType aTlgType)
		{
			try
			{
                return this.telegramFactory.RegisterSender(aSender, doSwap, aTlgType);
			}
			catch (Exception Ex)
			{
				FileDiagnose.Instance.ReportError("CommunicationProcess.RegisterSender : " + Ex.Message);
				return null;
			}
		}

		public void RegisterTelegram(String tlgNo, Type tlg)
		{
			try
			{
                this.telegramFactory.RegisterTelegram(tlgNo, tlg);
			}
			catch (Exception Ex)
			{
				FileDiagnose.Instance.ReportError("CommunicationProcess.RegisterTelegram : " + Ex.Message);
			}
		}

		/// <summary>
		/// Unlike the other register methods, this one lets exceptions from the factory reach the
		/// caller.
		/// </summary>
		public void RegisterTelegramsFromDll(String tlgDll)
		{
			this.telegramFactory.RegisterTelegramsFromDll(tlgDll);
		}
		#endregion

		#region public Send
		/// <summary>
		/// When ReceiversAreKnownSenders is true, an unregistered receiver is registered with the
		/// telegram's IsSwapped and TlgType. The telegram is then appended to the send list. If the
		/// lock times out, the telegram is reported and not sent.
		/// </summary>
		public void Send(Telegram aTlg)
		{
			try
			{
                if (this.ReceiversAreKnownSenders == true)
				{
                    CommunicationPartner sender = null;
                    if (this.telegramFactory.KnownSender.TryGetValue(aTlg.Receiver, out sender) == false)
					{
                        this.telegramFactory.RegisterSender(aTlg.Receiver, aTlg.IsSwapped, aTlg.TlgType);
					}
				}
                Boolean lockTaken = Monitor.TryEnter(this.SendQueue, this.lockTimeOut);
				if (lockTaken)
				{
					try
					{
						this.SendQueue.Add(aTlg);
						SendQueueEvent.Set();
					}
					finally
					{
						Monitor.Exit(SendQueue);
					}
				}
				else
				{
					FileDiagnose.Instance.ReportError("CommunicationProcess.Send : Monitor.TryEnter failed");
				}
			}
			catch (Exception ex)
			{
				FileDiagnose.Instance.ReportError("CommunicationProcess.Send : " + ex.Message);
			}
		}
		#endregion

        #region Start
        /// <summary>
        /// A port of zero or less throws a SystemException before the try block, so the caller sees
        /// it. Errors inside the try are only reported and leave active false.
        /// </summary>
        public void Start()
		{
			String reportMsg;
			if (this.port <= 0)
			{
				throw new SystemException("CommunicationProcess.Start: no UdpPort assigned!");
			}
			try
			{
				if (this.name == String.Empty)
				{
					this.name = String.Format("CommunicationProcess on Port {0}", this.port);
				}
				this.sendThread = new Thread(new ThreadStart(this.ProcessSendQueue));
				// Background threads do not keep the application alive if Stop is never called.
				this.sendThread.IsBackground = true;
				sendThread.Name = name + " SendThread";
				this.receiveThread = new Thread(new ThreadStart(this.ProcessReceiveQueue));
				this.receiveThread.IsBackground = true;
				receiveThread.Name = name + " ReceiveThread";
				this.repeatThread = new Thread(new ThreadStart(this.ProcessRepeatQueue));
				this.repeatThread.IsBackground = true;
				repeatThread.Name = name + " RpeatThread";
				sendThread.Priority = ThreadPriority.Highest;
				receiveThread.Priority = ThreadPriority.Highest;
				// active must be true before any thread starts, since each loop exits as soon as
				// it reads false.
				active = true;
				// The receive thread starts before the socket exists, so it is already waiting
				// when the first datagram raises OnTlgRcv.
				receiveThread.Start();

                this.udpSocket = new UdpSocket(this.port, DesiredNetSegment);
                this.udpSocket.OnRcvEvent += new UdpRcvEventHandler(this.OnTlgRcv);
                this.udpSocket.OnNoReceiveCallbak += new EventHandler(udpSocket_OnNoReceiveCallbak);
                sendThread.Start();
				repeatThread.Start();
				FileDiagnose.Instance.ReportInfo(String.Format("CommunicationProcess {0} started.", name));
			}
			catch (Exception ex)
			{
				active = false;
				reportMsg = "CommunicationProcess.Start : Error on starting threads! Exeption.Message = " + ex.Message;
				FileDiagnose.Instance.ReportError(reportMsg);
			}
		}

		/// <summary>
		/// Raised by the socket and handled on the receive thread's next pass, which calls
		/// ResetSocket.
		/// </summary>
		private void udpSocket_OnNoReceiveCallbak(object sender, EventArgs e)
		{
			needRecieveCallback = true;
		}
		#endregion

		#region Stop
		/// <summary>
		/// Clears active and polls until each thread's state reads Terminated. Each counted state
		/// is reset to Unknown so a later Start begins clean.
		/// </summary>
		public void Stop()
		{
			try
			{
				Int32 stopCount = 0;
                Boolean preserveUdpSocket = false;
				// is the thread asking to self-terminate? then it must be informed of the later fatal TimeOuts ... but on second thought: this is an asumption
				// justified by the use of Stop() in the Dispose()-function only -> Thread.Abort will force immediate termination ...
				if (Thread.CurrentThread == this.sendThread)
					preserveUdpSocket = true;
				else if (Thread.CurrentThread == this.repeatThread)
					preserveUdpSocket = true;
				else if (Thread.CurrentThread == this.receiveThread)
					preserveUdpSocket = true;
				if (preserveUdpSocket == true)
				{
					FileDiagnose.Instance.ReportError(String.Format("CommunicationProcess.Stop : caller is local thread -> {0}", Thread.CurrentThread.Name));
				}

				// A worker thread calling Stop cannot reach its own finally while it is inside
				// Stop, so only the other two threads are counted.
				Int32 stopRequired = preserveUdpSocket ? 2 : 3;
				TimeSpan totalTimeInFunciton = new TimeSpan(0, 0, 0);
				DateTime refTime = DateTime.Now;
				this.active = false;
				// DoEvents keeps the message loop of a calling UI thread running while it polls.
				Application.DoEvents();
				while (stopCount < stopRequired)
				{
					if (SendThreadState == QueueThreadState.Terminated)
					{
						SendThreadState = QueueThreadState.Unknown;
						stopCount++;
					}
					if (ReceiveThreadState == QueueThreadState.Terminated)
					{
						ReceiveThreadState = QueueThreadState.Unknown;
						stopCount++;
					}
                    if (RepeatThreadState == QueueThreadState.Terminated)
                    {
                        RepeatThreadState = QueueThreadState.Unknown;
                        stopCount++;
                    }

					totalTimeInFunciton = DateTime.Now - refTime;
					// With the default 500 ms, threads still Running after 1500 ms are aborted.
					// Stop then returns at once without disposing the socket.
					if (totalTimeInFunciton.TotalMilliseconds > 3 * threadWaitTimeout)
					{
						FileDiagnose.Instance.ReportError("CommunicationProcess.Stop Timeout: Could not stop all threads! Still running threads will now be aborted.");
						if (SendThreadState == QueueThreadState.Running)
						{
							sendThread.Abort();
							SendThreadState = QueueThreadState.Unknown;
							FileDiagnose.Instance.ReportError("Send thread aborted");
						}
						if (ReceiveThreadState == QueueThreadState.Running)
						{
							receiveThread.Abort();
							ReceiveThreadState = QueueThreadState.Unknown;
							FileDiagnose.Instance.ReportError("Receive thread aborted");
						}
						if (RepeatThreadState == QueueThreadState.Running)
						{
							repeatThread.Abort();
							RepeatThreadState = QueueThreadState.Unknown;
							FileDiagnose.Instance.ReportError("Repeat thread aborted");
						}
						return;
					}
					if (stopCount < 3)
					{
						Application.DoEvents();
					}
				}
				// When Stop runs on a worker thread, disposal is left to whichever worker leaves
				// its loop with releaseSocket set. Otherwise the socket is disposed here so the
				// port is free for a new instance.
				if (preserveUdpSocket)
				{
					this.releaseSocket = true;
				}
				else
				{
					if (this.udpSocket != null)
					{
						udpSocket.Dispose();
						// explicitely dispose the UdpSocket-object before the process terminates. Otherwise (without garbage collection involved) any re-start of an equal
						// CommunicationProcess on the same port (i.e. after closing and re-opening an appropriate form) would result in a socket exception (port alraedy in use)
						this.udpSocket = null;
					}
				}
				FileDiagnose.Instance.ReportInfo(String.Format("CommunicationProcess {0} stopped.", name));
			}
			catch (Exception e)
			{
				FileDiagnose.Instance.ReportError("CommunicationProcess.Stop : " + e.Message);
			}
		}
        private Boolean releaseSocket = false;
#endregion

        /// <summary>
        /// Writes nothing unless ReportTraffic is on. The line includes the name of the thread that
        /// logged it, so send, repeat and receive traffic can be told apart.
        /// </summary>
        private void WriteTrafficInfo(String aStr, Telegram aTlg)
        {
            if (this.ReportTraffic == false)
                return;
            if (aTlg == null)
            {
                FileDiagnose.Instance.ReportInfo(aStr);
            }
            else
            {
                String str = String.Format("{0} ({6}) : TlgNo:{1}; HskReq:{2}; HskAnsw:{3}; SourceNo:{4}; DestNo:{5}", aStr, aTlg.TlgNo, aTlg.HskReq, aTlg.HskAnswer, aTlg.SourceNo, aTlg.DestNo, Thread.CurrentThread.Name);
                FileDiagnose.Instance.ReportInfo(str);
            }
        }

		/// <summary>
		/// Number of resends allowed before an expired handshake telegram raises a transmission
		/// error. ProcessRepeatQueue compares it against SendCount.
		/// </summary>
		private Int32 tlgRepeatCount = 2;

		/// <summary>
		/// Milliseconds a handshake telegram may wait unanswered before it is resent.
		/// </summary>
		private Int32 tlgRepeatTimeout = 3000;

		private Boolean logTlgToFile = false;
        /// <summary>
        /// Set from the socket's event thread and read and cleared by the receive thread.
        /// </summary>
        private Boolean needRecieveCallback = false;

        /// <summary>
        /// The true initializer is overwritten by Init, so traffic reporting starts off.
        /// </summary>
        private Boolean reportTraffic = true;

		private String tlgLogDir = "Telegrams";

		private String tlgLogPath = String.Empty;
    }
}
