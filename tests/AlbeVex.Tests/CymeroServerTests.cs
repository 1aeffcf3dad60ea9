/*
 * These tests run a CymeroServer against a CymeRoControl, over loopback UDP and once over the WCF
 * endpoint named in the app config, then check the answer telegrams and the controller's
 * parameters and task queue. Server writes the shared settings and puts the controller into the
 * program's static CymeroCtrl field before the server is built with no arguments, so both must be
 * in place first. Exchange binds a client, starts a server that sends back to that client's port,
 * sends one encoded telegram and hands the client and a lazy task getter to the test's check.
 * Queue reads the controller's private task list, and WaitFor polls it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using AlbeVex.WCFService;
using NorneLor.Communication.Telegrams;
using Xunit;
using static AlbeVex.Tests.ProgramStartTests;

namespace AlbeVex.Tests
{
    // The server is created directly, as PrgAlbeVex.InitServer would with an Enterprise licence;
    // settings are set in this process only, all addresses are 127.0.0.1.
    public class CymeroServerTests
    {
        /// <summary>
        /// Built on first use and then reused by most tests, so state set by one test stays on it;
        /// this is why Exchange counts the queue before sending instead of expecting it empty.
        /// </summary>
        static readonly Lazy<CymeRoControl> shared = new Lazy<CymeRoControl>(NewControl);

        /// <summary>
        /// Serves both the shared controller and the test that needs one of its own, started on a
        /// serial line.
        /// </summary>
        static CymeRoControl NewControl()
        {
            // as PrgAlbeVex.MyMain does before the controller starts
            Settings["testVersatileSerialisation"] = false;
            return new CymeRoControl();
        }

        /// <summary>
        /// port is the server's local UDP port and clientPort the remote port it answers to; the
        /// WCF test leaves both at 0 because UDP is off there.
        /// </summary>
        static CymeroServer Server(CymeRoControl ctrl, bool udp, bool wcf, int port = 0, int clientPort = 0)
        {
            ApplicationSettingsBase s = Settings;
            s["IsUDPServer"] = udp;
            s["IsWcfService"] = wcf;
            s["UDPLocalPort"] = port;
            s["UDPRemotePort"] = clientPort;
            s["ValidClients"] = new StringCollection { "127.0.0.1" };
            s["AcceptAnyClient"] = false;
            s["UdpNetSegment"] = "127.0.0.1";
            SetPrg("CymeroCtrl", ctrl);
            return new CymeroServer();
        }

        // Runs a server on ctrl and sends tlg to it from a client at ValidClients:UDPRemotePort; check gets
        // the client and the task that the telegram queued on the controller.
        static void Exchange(CymeRoControl ctrl, Telegram tlg, Action<UdpClient, Func<Task>> check)
        {
            // Taken before sending, so the new task is found at index queued even when earlier
            // tests left tasks on the shared controller.
            int queued = Queue(ctrl).Count;
            int port;
            // Binding to port 0 lets the system pick a free port; the socket is closed right away
            // so the server can bind that port itself.
            using (var free = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)free.Client.LocalEndPoint).Port;
            // The client is bound before the server is made, because its port becomes the server's
            // UDPRemotePort and answers must come back to it.
            using (var client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (Server(ctrl, true, false, port, ((IPEndPoint)client.Client.LocalEndPoint).Port))
            {
                // A Receive that gets nothing within 5 s throws a SocketException, which fails the
                // test instead of hanging it.
                client.Client.ReceiveTimeout = 5000;
                tlg.PrepareToSend();
                byte[] b = tlg.AsTypeMemoryStream().ToArray();
                client.Send(b, b.Length, new IPEndPoint(IPAddress.Loopback, port));
                // The task getter is lazy: it waits until the queue has grown past the count taken
                // before the send, then returns the first task added after it. Checks that only
                // read the answer never call it.
                check(client, () => { Assert.True(WaitFor(() => Queue(ctrl).Count > queued)); return Queue(ctrl)[queued]; });
            }
        }

        /// <summary>
        /// Takes a datagram from any sender; from is overwritten with the sender's endpoint.
        /// </summary>
        static byte[] Receive(UdpClient u)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            return u.Receive(ref from);
        }

        /// <summary>
        /// Returns the controller's own list object, so later reads see tasks added after this
        /// call.
        /// </summary>
        static List<Task> Queue(CymeRoControl ctrl) =>
            (List<Task>)typeof(CymeRoControl).GetField("taskQueue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ctrl);

        /// <summary>
        /// Up to 50 polls 100 ms apart, about 5 s; the last check runs after the final sleep, so a
        /// condition that became true then still counts.
        /// </summary>
        static bool WaitFor(Func<bool> cond)
        {
            for (int i = 0; i < 50 && !cond(); i++)
                Thread.Sleep(100);
            return cond();
        }

        [Fact]
        public void HkRequestIsAnsweredWithCircuitsBoilerAnalogValuesAndOutputs()
        {
            CymeRoControl ctrl = shared.Value;
            ctrl.SetDayOffsetNoTask(0, -3);
            ctrl.SetPartySettingNoTask(1, (int)HeatingCircuitParty.Night);
            // The test expects index 2 to come back as BoilerRequest.WarmWaterOnly in the answer.
            ctrl.Parameter[CymeRoValues.cBoilerIdx] = 2;
            ctrl.ActualData.Temperaturen[0] = 21.5;
            ctrl.ActualData.Temperaturen[2] = -10.0;
            ctrl.ActualData.Ausgaenge[0] = true;
            Exchange(ctrl, new TlgHKReq(false), (client, task) =>
            {
                var tlg = new TlgHkData(Receive(client), false);
                Assert.Equal(3, tlg.HeatingCircuit.Count);
                Assert.Equal(-3, tlg.HeatingCircuit[0].OffsetDay);
                Assert.Equal(HeatingCircuitParty.Night, tlg.HeatingCircuit[1].Party);
                Assert.Equal(BoilerRequest.WarmWaterOnly, tlg.BoilerRequest);
                Assert.Equal(23, tlg.AnalogData.Count);
                Assert.Equal(21.5, tlg.AnalogData[0]);
                // sent as the signed word -100 (FF 9C), which the telegram reads back unsigned
                Assert.Equal(0x10000 - 100, tlg.AnalogData[2] * 10, 6);
                // Only output 0 is set and Outputs reads 1, so output 0 is the lowest bit.
                Assert.Equal(1, tlg.Outputs);
            });
        }

        [Fact]
        public void HkDataIsWrittenIntoParametersAndQueuedForTheController()
        {
            CymeRoControl ctrl = shared.Value;
            // Three circuits are added because the answer telegram in the test above carries
            // three; the controller reads circuit i from HeatingCircuit[i].
            var tlg = new TlgHkData(false) { BoilerRequest = BoilerRequest.Lock };
            for (int i = 0; i < 3; i++)
                tlg.HeatingCircuit.Add(new HeatingCircuit());
            tlg.HeatingCircuit[1].OffsetNight = -4;
            tlg.HeatingCircuit[1].OnOff = HeatingCircuitOnOff.OnAlways;
            tlg.HeatingCircuit[2].Holiday = true;
            Exchange(ctrl, tlg, (client, task) =>
            {
                Assert.Equal(TaskType.WriteParameter, task().Type);
                Assert.Equal(-4, ctrl.GetNightOffset(1));
                Assert.Equal(3, ctrl.GetOnOffSetting(1));
                Assert.True(ctrl.GetVacationSetting(2));
                // BoilerRequest.Lock is expected to be stored in the boiler parameter as 4.
                Assert.Equal(4, ctrl.Parameter[CymeRoValues.cBoilerIdx]);
            });
        }

        [Fact]
        public void ParamDataIsCopiedAndQueuedForTheController()
        {
            CymeRoControl ctrl = shared.Value;
            var tlg = new TlgParam(false);
            tlg.Parameter[5] = 4321;
            tlg.Parameter[300] = 9;
            Exchange(ctrl, tlg, (client, task) =>
            {
                Assert.Equal(TaskType.WriteParameter, task().Type);
                Assert.Equal(4321, ctrl.Parameter[5]);
                Assert.Equal(9, ctrl.Parameter[300]);
            });
        }

        [Fact]
        public void ParamRequestReadsTheControllerAndAnswersWithAllParameters()
        {
            // A controller of its own, started on a serial line, so the answer comes from
            // parameters read over that line and not from values set in memory.
            using (var line = new StandInLine())
            using (CymeRoControl ctrl = NewControl())
            {
                ctrl.SerialPort.PortName = line.PcPort;
                ctrl.Start();
                // Cleared first, so the 60 asserted below can only come from the read.
                ctrl.Parameter[478] = 0;
                Exchange(ctrl, new TlgParamReq(false), (client, queued) =>
                {
                    // Longer than Exchange's 5 s because the answer waits for the parameters to be
                    // read over the line.
                    client.Client.ReceiveTimeout = 15000;
                    byte[] b = Receive(client);
                    // The 16-bit value at byte offset 8, read in host order, must equal
                    // Parameter.ParameterCnt before the telegram is decoded.
                    Assert.Equal(Parameter.ParameterCnt, BitConverter.ToUInt16(b, 8));
                    var tlg = new TlgParam(b, false);
                    // the stand-in's logging interval and boiler mode, read over the line
                    Assert.Equal(60, tlg.Parameter[478]);
                    Assert.Equal(3, tlg.Parameter[138]);
                });
            }
        }

        [Fact]
        public void WcfServiceAnswersAtTheAppConfigEndpoint()
        {
            CymeRoControl ctrl = shared.Value;
            ctrl.ActualData.Temperaturen[1] = 45.5;
            ctrl.ActualData.Ausgaenge[3] = true;
            int queued = Queue(ctrl).Count;
            var services = (ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services");
            // The address is the first base address configured for the CymeroWcfSrv service, so
            // the test follows the config instead of a fixed URL.
            var address = new Uri(services.Services[typeof(CymeroWcfSrv).FullName].Host.BaseAddresses[0].BaseAddress);
            using (Server(ctrl, false, true))
            using (var factory = new ChannelFactory<ICymeroWcfSrv>(new BasicHttpBinding(), new EndpointAddress(address)))
            {
                ICymeroWcfSrv srv = factory.CreateChannel();
                srv.SetHeatingCircuit(new HeatingCircuitData { OffsetDay = 6, OnOff = HeatingCircuitOnOff.Off, Party = HeatingCircuitParty.Day, BoilerRequest = HeatingBoilerRequest.HeatinCirucitAndWarmWater }, 1);
                // Checked right after the call, without WaitFor: SetHeatingCircuit is expected to
                // have queued the task by the time it returns.
                Assert.Equal(TaskType.WriteParameter, Queue(ctrl)[queued].Type);
                HeatingCircuitData hk = srv.GetHeatingCircuit(1);
                Assert.Equal(6, hk.OffsetDay);
                Assert.Equal(HeatingCircuitOnOff.Off, hk.OnOff);
                Assert.Equal(HeatingCircuitParty.Day, hk.Party);
                Assert.Equal(HeatingBoilerRequest.HeatinCirucitAndWarmWater, hk.BoilerRequest);
                HeatingCommonData common = srv.GetHeatingCommonData();
                Assert.Equal(23, common.AnalogData.Count);
                Assert.Equal(45.5, common.AnalogData[1]);
                // Sixteen outputs come back, with output 3 set as above.
                Assert.Equal(16, common.Outputs.Count);
                Assert.True(common.Outputs[3]);
            }
            // Mono's WCF channel factory and listener complete their TransactionScope at close but never
            // dispose it: this thread's ambient transaction is left on a completed scope, on which
            // SqlConnection.Open (SqlServerTests) throws.
            typeof(System.Transactions.Transaction).GetField("ambient", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
