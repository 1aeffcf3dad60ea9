/*
 * These tests run NorneLor CommunicationProcess instances over loopback UDP on free ports and
 * check life checks, handshakes with repeats, sender filtering and byte order. Telegrams a process
 * receives are passed from OnTlgRecieveEvent into a BlockingCollection, and the tests wait on it
 * with a timeout. TlgTest is a minimal binary telegram numbered 100, registered on each process
 * and on a TelegramFactory. A process receives only from senders registered on it, as one test
 * shows by registering later.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using NorneLor.Communication;
using NorneLor.Communication.Telegrams;
using Xunit;

namespace AlbeVex.Tests
{
    public class TlgTest : TelegramBinary
    {
        public static int cTlgNo = 100;
        /// <summary>
        /// Both constructors set TlgNo, so a telegram built back from bytes also carries number
        /// 100.
        /// </summary>
        public TlgTest(bool doSwap) : base(doSwap) { TlgNo = (ushort)cTlgNo; }
        public TlgTest(byte[] aBuffer, bool doSwap) : base(aBuffer, doSwap) { TlgNo = (ushort)cTlgNo; }
    }

    public class NorneLorCommunicationTests
    {
        static int FreePort()
        {
            using (var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)u.Client.LocalEndPoint).Port;
        }

        static IPEndPoint Ep(int port) => UdpSocket.MakeIpEndpoint("127.0.0.1", port);

        // as CymeroServer sets its process up: known senders as Udp, telegrams registered, net segment 127.0.0.1
        static CommunicationProcess Start(int port, params int[] senders)
        {
            // The short repeat timeout lets the unanswered-handshake test run through all its
            // repeats within its 6 s wait.
            var p = new CommunicationProcess(port) { DesiredNetSegment = "127.0.0.1", TlgRepeatTimeout = 200 };
            foreach (int s in senders) p.RegisterSender(Ep(s), false, TelegramType.Udp);
            p.RegisterTelegram(TlgTest.cTlgNo.ToString(), typeof(TlgTest));
            p.Start();
            return p;
        }

        static BlockingCollection<Telegram> Received(CommunicationProcess p)
        {
            var q = new BlockingCollection<Telegram>();
            // Only telegrams that arrive after this subscription are collected, so each test
            // subscribes before it sends.
            p.OnTlgRecieveEvent += (s, e) => q.Add(e.Telegram);
            return q;
        }

        [Fact]
        public void LifeCheckIsAnsweredWith999()
        {
            int a = FreePort(), b = FreePort();
            using (var server = Start(a, b))
            using (var client = Start(b))
            {
                var rcv = Received(client);
                client.Send(new TlgLifeCheckReq(new byte[8], false) { Receiver = Ep(a) });
                Assert.True(rcv.TryTake(out Telegram t, 3000));
                Assert.IsType<TlgLifeCheckAnswer>(t);
                // A life-check request is answered with telegram number 999.
                Assert.Equal(999, t.TlgNo);
            }
        }

        [Fact]
        public void HandshakeRequestGetsItsAnswer()
        {
            int a = FreePort(), b = FreePort();
            using (var server = Start(a, b))
            using (var client = Start(b))
            {
                var rcv = Received(server);
                var sent = new ManualResetEvent(false);
                // HskReq 7 asks for a handshake; the server must receive it with the same value,
                // and the client's OnSentEvent must fire within 3 s.
                var tlg = new TlgTest(false) { Receiver = Ep(a), HskReq = 7 };
                tlg.OnSentEvent += (s, e) => sent.Set();
                client.Send(tlg);
                Assert.True(rcv.TryTake(out Telegram t, 3000));
                Assert.Equal(7, t.HskReq);
                Assert.True(sent.WaitOne(3000));
            }
        }

        [Fact]
        public void UnansweredHandshakeIsRepeatedThenReportedAsError()
        {
            using (var client = Start(FreePort()))
            {
                int repeats = 0;
                var failed = new ManualResetEvent(false);
                // The receiver's port was just freed and nothing listens there, so no answer can
                // come.
                var tlg = new TlgTest(false) { Receiver = Ep(FreePort()), HskReq = 1 };
                tlg.OnRepeatEvent += (s, e) => repeats++;
                tlg.OnTransmissionErrorEvent += (s, e) => failed.Set();
                client.Send(tlg);
                Assert.True(failed.WaitOne(6000));
                // OnRepeatEvent fires TlgRepeatCount + 1 times before the error is reported.
                Assert.Equal(client.TlgRepeatCount + 1, repeats);
            }
        }

        [Fact]
        public void UnregisteredSenderIsDropped()
        {
            int a = FreePort(), b = FreePort();
            using (var server = Start(a))
            using (var client = Start(b))
            {
                var rcv = Received(server);
                client.Send(new TlgTest(false) { Receiver = Ep(a) });
                // Nothing arrives in 1 s while the client is not registered on the server.
                Assert.False(rcv.TryTake(out _, 1000));
                // Registering on the running process is enough: the same send now gets through.
                server.RegisterSender(Ep(b), false, TelegramType.Udp);
                client.Send(new TlgTest(false) { Receiver = Ep(a) });
                Assert.True(rcv.TryTake(out _, 3000));
            }
        }

        [Fact]
        public void SwappedTelegramIsBigEndianAndBuildsBack()
        {
            var tlg = new TlgTest(true) { HskReq = 0x0102 };
            tlg.PrepareToSend();
            byte[] bytes = tlg.AsTypeMemoryStream().ToArray();
            // With swapping, TlgNo 100 comes first as big-endian bytes 0, 100, then HskReq 0x0102
            // as 1, 2.
            Assert.Equal(new byte[] { 0, 100, 1, 2 }, bytes.Take(4));
            var factory = new TelegramFactory();
            factory.RegisterTelegram("100", typeof(TlgTest));
            // Built back with swapping on, so both fields read as they were set.
            Telegram t = factory.BuildTelegram(bytes, true, TelegramType.Binary);
            Assert.IsType<TlgTest>(t);
            Assert.Equal(0x0102, t.HskReq);
        }
    }
}
