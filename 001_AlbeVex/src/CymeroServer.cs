/*
 * Bridges network clients to the controller held in PrgAlbeVex.CymeroCtrl. When the UDP setting is
 * on, incoming telegrams are registered, dispatched by their runtime type to one handler each, and
 * either answered or turned into controller tasks; when the WCF setting is on, a service host is
 * opened as well. Requests for heating data are answered at once from the controller's current
 * values. Parameter reads and writes go through tasks queued on the controller, and a parameter
 * reply is sent only when its read task reports done. Every method except ProcessTlgParamReq logs
 * its exceptions instead of passing them on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.ServiceModel;

using NorneLor.Common;
using NorneLor.Diagnose;
using NorneLor.Communication;
using NorneLor.Communication.Telegrams;

namespace AlbeVex
{
    public class CymeroServer : IDisposable
    {
        /// <summary>
        /// Created only when IsUDPServer is set; it stays null otherwise, which Dispose checks.
        /// </summary>
        private CommunicationProcess communicationProcess;
        private CymeRoControl cymeroControl;
        /// <summary>
        /// Created and opened only when IsWcfService is set; Dispose closes it and clears the
        /// field.
        /// </summary>
        private ServiceHost oektempWcfSrv;
        // Handler f. empfangene Telegramme.
        private Dictionary<Type, TelegramHandler> tlgHanderDic;
        /// <summary>
        /// Set on the first Dispose call so that later calls do nothing.
        /// </summary>
        private bool disposed = false;

        public CymeroServer()
        {
            // The shared controller is taken before InitCommunication, because the telegram
            // handlers read and write it.
            cymeroControl = PrgAlbeVex.CymeroCtrl;
            InitCommunication();
        }

         #region private Methodes
        private void InitCommunication()
        {
            // Any exception during setup is logged and swallowed, so the constructor always
            // completes, possibly with only part of the communication started.
            try
            {
                if (Properties.Settings.Default.IsUDPServer)
                {
                    communicationProcess = new CommunicationProcess(Properties.Settings.Default.UDPLocalPort);
                    // Copies the AcceptAnyClient setting to the factory; the senders registered
                    // below come from ValidClients.
                    communicationProcess.TelegramFactory.AcceptAnySender = Properties.Settings.Default.AcceptAnyClient;
                    foreach (var remoteIp in Properties.Settings.Default.ValidClients)
                    {
                        // Each configured client address is paired with the single UDPRemotePort
                        // setting, so all clients share one remote port.
                        IPEndPoint ipep = UdpSocket.MakeIpEndpoint(remoteIp, Properties.Settings.Default.UDPRemotePort);
                        communicationProcess.RegisterSender(ipep, false, TelegramType.Udp);
                    }
                    communicationProcess.ReportTraffic = true;
                    communicationProcess.DesiredNetSegment = Properties.Settings.Default.UdpNetSegment;
                    // Handlers are set up before the receive event is wired and before Start,
                    // since the event handler looks up tlgHanderDic and would throw on a null
                    // dictionary if a telegram arrived first.
                    InitTlgHandling();
                    communicationProcess.OnTlgRecieveEvent += new TlgEventHandler(CommunicationProcess_OnTlgRecieveEvent);

                    communicationProcess.Start();
                    FileDiagnose.Instance.ReportInfo("Kommunicationsprozess gestartet");
                }

                if (Properties.Settings.Default.IsWcfService)
                {
                    oektempWcfSrv = new ServiceHost(typeof(AlbeVex.WCFService.CymeroWcfSrv));
                    FileDiagnose.Instance.ReportInfo("this.oektempWcfSrv instanziiert");

                    // If opening the host throws, the catch below logs it and the UDP part, if
                    // already started, keeps running.
                    oektempWcfSrv.Open();
                    FileDiagnose.Instance.ReportInfo("this.oektempWcfSrv geöffnet");

                    // Logs each base address three times: its local path, its full original string
                    // and its user-info part.
                    for (int i = 0; i < oektempWcfSrv.BaseAddresses.Count; i++)
                    {
                        FileDiagnose.Instance.ReportInfo(String.Format("this.oektempWcfSrv BaseAddr.[{0}] = {1})", i, oektempWcfSrv.BaseAddresses[i].LocalPath));
                        FileDiagnose.Instance.ReportInfo(String.Format("this.oektempWcfSrv BaseAddr.[{0}] = {1})", i, oektempWcfSrv.BaseAddresses[i].OriginalString));
                        FileDiagnose.Instance.ReportInfo(String.Format("this.oektempWcfSrv BaseAddr.[{0}] = {1})", i, oektempWcfSrv.BaseAddresses[i].UserInfo));
                    }                    
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeroServer.InitCommunication :" + ex.Message);
            }
        }

        private void InitTlgHandling()
        {
            try
            {
                // Binds each telegram number, converted to a string, to its telegram class; the
                // same four classes get handlers below.
                communicationProcess.RegisterTelegram(TlgHKReq.cTlgNo.ToString(), typeof(TlgHKReq));
                communicationProcess.RegisterTelegram(TlgHkData.cTlgNo.ToString(), typeof(TlgHkData));
                communicationProcess.RegisterTelegram(TlgParamReq.cTlgNo.ToString(), typeof(TlgParamReq));
                communicationProcess.RegisterTelegram(TlgParam.cTlgNo.ToString(), typeof(TlgParam));

                // Dictionary mit den Handlern.
                tlgHanderDic = new Dictionary<Type, TelegramHandler>();
                // Keys are exact runtime types, matching the GetType lookup in
                // CommunicationProcess_OnTlgRecieveEvent, so a subclass of one of these types
                // would find no handler.
                tlgHanderDic[typeof(TlgHKReq)] = new TelegramHandler(ProcessTlgHKReq);
                tlgHanderDic[typeof(TlgHkData)] = new TelegramHandler(ProcessTlgHkData);
                tlgHanderDic[typeof(TlgParamReq)] = new TelegramHandler(ProcessTlgParamReq);
                tlgHanderDic[typeof(TlgParam)] = new TelegramHandler(ProcessTlgParam);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeroServer.InitTlgHandling :" + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Antwortet auf HK-Request
        /// </summary>
        /// <param name="telegram"></param>
        private void ProcessTlgHKReq(Telegram telegram)
        {
            try
            {
                // The reply carries the current heating data and is addressed to the sender of the
                // request.
                TlgHkData tlgHkData = new TlgHkData(false);
                tlgHkData.Receiver = telegram.Sender;

                // Cymerowerte nach weiterleiten.
                CymeRoValues cymeroData = new CymeRoValues();
                // The values object is bound to the shared controller before anything is read from
                // it.
                cymeroData.CymeRoControl = cymeroControl;
                // HK Daten einlesen (1..3 = anzahl HK)
                for (int hkNo = 1; hkNo < 4; hkNo++)
                {
                    // One entry per heating circuit, numbered 1 to 3, so the reply always carries
                    // three circuits.
                    HeatingCircuit heatingCircuit = new HeatingCircuit();
                    heatingCircuit.SetFromCymeroValues(cymeroData, hkNo);
                    tlgHkData.HeatingCircuit.Add(heatingCircuit);
                }
                // Kessel Befehl einlesen.
                if (cymeroData.BoilerHK)
                    tlgHkData.BoilerRequest = BoilerRequest.HeatingOnly;
                else if (cymeroData.BoilerLock)
                    tlgHkData.BoilerRequest = BoilerRequest.Lock;
                else if (cymeroData.BoilerOff)
                    tlgHkData.BoilerRequest = BoilerRequest.Off;
                else if (cymeroData.BoilerWW)
                    tlgHkData.BoilerRequest = BoilerRequest.WarmWaterOnly;
                else if (cymeroData.BoilerWWHK)
                    tlgHkData.BoilerRequest = BoilerRequest.HeatingAndWarmWater;
                else
                {
                    // The flags are checked in a fixed order (heating, lock, off, warm water,
                    // both), so if several are set the first one wins; this branch runs only when
                    // none is set and leaves BoilerRequest as the telegram constructor set it.
                    FileDiagnose.Instance.ReportError("Keine Einstellung für Kesselanforderung");
                }

                // Analog Werte.
                for (int idxNo = 0; idxNo < 16; ++idxNo)
                {
                    // The 16 temperatures come first, then the seven values added below, giving 23
                    // analog values: positions 0 to 15 are temperatures and 16 to 22 follow the
                    // order of the Add calls.
                    tlgHkData.AnalogData.Add(cymeroControl.ActualData.Temperaturen[idxNo]);
                }
                tlgHkData.AnalogData.Add(cymeroControl.ActualData.Tsoll1);
                tlgHkData.AnalogData.Add(cymeroControl.ActualData.Tsoll2);
                tlgHkData.AnalogData.Add(cymeroControl.ActualData.Tsoll3);
                tlgHkData.AnalogData.Add(cymeroControl.ActualData.Tvl);
                tlgHkData.AnalogData.Add(cymeroControl.ActualData.Trl);
                tlgHkData.AnalogData.Add(cymeroControl.ActualData.DT);
                tlgHkData.AnalogData.Add(cymeroControl.ActualData.DFL);

                // Ausgänge.
                System.Collections.BitArray ausgaenge = cymeroControl.ActualData.Ausgaenge;
                // Only the first two bytes of the array from ToByteArr form the 16-bit output
                // word, combined in the machine's byte order; for example bytes 0x05 and 0x01 give
                // 0x0105, which is 261 on a little-endian machine.
                tlgHkData.Outputs = BitConverter.ToUInt16(ausgaenge.ToByteArr(), 0);

                communicationProcess.Send(tlgHkData);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeroServer.ProcessTlgHKReq :" + ex.Message);
            }
        }

        private void ProcessTlgHkData(Telegram telegram)
        {
            try
            {
                // The cast would give null for another type, but the dispatcher calls this handler
                // only for TlgHkData.
                TlgHkData tlg = telegram as TlgHkData;
                // Cymerowerte nach weiterleiten.
                CymeRoValues cymeroData = new CymeRoValues();
                cymeroData.CymeRoControl = cymeroControl;
                // HK Daten einlesen (1..3 = anzahl HK)
                for (int hkNo = 0; hkNo < 3; hkNo++)
                {
                    // Telegram circuits are indexed 0 to 2 but written as circuit numbers 1 to 3,
                    // the numbering used when building the reply in ProcessTlgHKReq.
                    HeatingCircuit heatingCircuit = tlg.HeatingCircuit[hkNo];
                    heatingCircuit.WriteToCymeroValues(cymeroData, hkNo + 1);      
                }
                // Kessel Befehl einlesen.
                cymeroData.BoilerHK = tlg.BoilerRequest == BoilerRequest.HeatingOnly;
                // For each of the five request values exactly one flag ends up true; any other
                // value clears all five.
                cymeroData.BoilerLock = tlg.BoilerRequest == BoilerRequest.Lock;
                cymeroData.BoilerOff = tlg.BoilerRequest == BoilerRequest.Off;
                cymeroData.BoilerWW = tlg.BoilerRequest == BoilerRequest.WarmWaterOnly;
                cymeroData.BoilerWWHK = tlg.BoilerRequest == BoilerRequest.HeatingAndWarmWater;

                // Task, damit die Werte an den Ökotemp gesendet werden.
                Task task = new Task(TaskType.WriteParameter);
                // The changes are only written into the values object here and take effect through
                // the queued task, whenever the controller runs it.
                cymeroControl.AddTask(task);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeroServer.ProcessTlgHkData :" + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Speichert die empfangenen Parameter.
        /// </summary>
        private void ProcessTlgParam(Telegram telegram)
        {
            try
            {
                TlgParam tlg = telegram as TlgParam;
                // Parameter speichern.
                for (int idxNo = 0; idxNo < Parameter.ParameterCnt; idxNo++)
                {
                    // Copies exactly Parameter.ParameterCnt entries; if the telegram holds fewer,
                    // the exception is logged, earlier entries stay overwritten and no write task
                    // is queued.
                    this.cymeroControl.Parameter[idxNo] = tlg.Parameter[idxNo];
                }

                // Task, damit die Parameter an den Ökotemp gesendet werden.
                Task task = new Task(TaskType.WriteParameter);
                cymeroControl.AddTask(task);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeroServer.ProcessTlgParam :" + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Startet eine Task zum Lesen der Parameter.
        /// </summary>
        private void ProcessTlgParamReq(Telegram telegram)
        {
            // Task, damit die Parameter vom Ökotemp gelesen werden.
            Task task = new Task(TaskType.ReadParameter);
            // The reply is deferred: TaskReadParameterDone sends it once the read finishes, and
            // the request is kept on ReferencObj so its sender can be found there.
            task.OnDoneEvent += TaskReadParameterDone;
            task.ReferencObj = telegram;
            cymeroControl.AddTask(task);
        }

        private void CommunicationProcess_OnTlgRecieveEvent(object sender, TlgEventArgs e)
        {
            try
            {
                // Every received telegram is logged before dispatch, including those without a
                // handler.
                FileDiagnose.Instance.ReportInfo(String.Format("Received {0}", e.Telegram));

                TelegramHandler handler = null;
                Type tlgType = e.Telegram.GetType();
                // A type with no entry raises an ArgumentException that the catch below logs, so
                // unknown telegrams are dropped without a reply.
                if (tlgHanderDic.TryGetValue(tlgType, out handler))
                {
                    handler(e.Telegram);
                }
                else
                {
                    throw new ArgumentException(String.Format("für {0} existiert kein TelegramHandler", e.Telegram));
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeroServer.communicationProcess_OnTlgRecieveEvent :" + ex.Message);
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            try
            {
                // The flag is set before anything is released, so a second call, even after an
                // exception here, does nothing.
                if (!this.disposed)
                {
                    this.disposed = true;
                    // Either field may be null when its setting was off or its setup failed.
                    if (communicationProcess != null)
                        communicationProcess.Dispose();
                    if (oektempWcfSrv != null)
                    {
                        this.oektempWcfSrv.Close();
                        this.oektempWcfSrv = null;
                    }
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeroServer.Dispose :" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Runs when a ReadParameter task queued by ProcessTlgParamReq reports done and replies to
        /// that request's sender with the controller's parameters as they are at this moment.
        /// </summary>
        private void TaskReadParameterDone(object sender, EventArgs e)
        {
            try
            {
                Task task = sender as Task;
                TlgParam tlgParam = new TlgParam(false);
                // ReferencObj holds the request telegram stored in ProcessTlgParamReq; if it is
                // missing, the null access throws and the catch logs it, so no reply is sent.
                tlgParam.Receiver = (task.ReferencObj as Telegram).Sender;
                tlgParam.Parameter = this.cymeroControl.Parameter;

                communicationProcess.Send(tlgParam);
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeroServer.TaskReadParameterDone :" + ex.Message);
                FileDiagnose.Instance.ReportError("StackTrace :" + ex.StackTrace);
            }
        }
        #endregion
    }
}
