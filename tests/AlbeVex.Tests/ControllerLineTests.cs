/*
 * Runs CymeRoControl, CymeRoCmdManager and the main window against a StandInLine pty pair whose
 * device end answers as a controller or is driven by CymeRoSimulation. It checks line status, live
 * data and parameter reads, frame decoding and the schema view's layout. Line tests build a
 * StandInLine, then a controller started on its PC port, then the window through MainWindow from
 * ProgramStartTests; the using blocks dispose them in reverse order. Decoder tests push bytes
 * straight into OnSerialReceive and catch the result through OnCmdRcvEvent. Tests that turn
 * testVersatileSerialisation on turn it off again in a finally block, so later tests see false.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static AlbeVex.Tests.ProgramStartTests;

namespace AlbeVex.Tests
{
    // The program's controller classes on a pty line, with the stand-in (or the project's own
    // CymeRoSimulation) on the other end; settings are set in this process only, never saved.
    public class ControllerLineTests
    {
        /// <summary>
        /// Reaches private and static members as well, which the tests need to read form fields and
        /// call handlers the toolbar would call.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Looks the field up on the runtime type; an unknown name makes GetField return null, so
        /// GetValue then throws NullReferenceException.
        /// </summary>
        static object Field(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// The port name is set to the PC end before Start. The caller owns the returned controller
        /// and disposes it; in these tests it is started before any main window is built on it.
        /// </summary>
        static CymeRoControl Started(StandInLine line)
        {
            var ctrl = new CymeRoControl();
            ctrl.SerialPort.PortName = line.PcPort;
            ctrl.Start();
            return ctrl;
        }

        // Mono's X11 driver keeps the keyboard state that Control.ModifierKeys reads.
        static void HoldCtrl(bool down)
        {
            // Works only under Mono's X11 driver: elsewhere Assembly.GetType returns null and the
            // call throws. The byte at the ControlKey index is set to 0x80 for down and 0 for up.
            object kb = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", Any).GetValue(null);
            ((byte[])Field(kb, "key_state_table"))[(int)Keys.ControlKey] = (byte)(down ? 0x80 : 0);
        }

        /// <summary>
        /// Invokes the protected handler named in what with a single left-button event at (x, y) in
        /// the control's own coordinates, so the form's mouse code runs without a real pointer.
        /// </summary>
        static void Mouse(Control c, string what, int x, int y) =>
            typeof(Control).GetMethod(what, Any).Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });

        [Fact]
        public void SchemaShowsLiveValuesAndKeepsAnElementMovedWithCtrl()
        {
            // A copy of the shipped 400101.wmf under a unique name, so SchemaName points to a file
            // no other run uses.
            string schema = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Guid.NewGuid().ToString("N") + ".wmf");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(FormActualData).Assembly.Location), "Schema", "400101.wmf"), schema);
            using (var line = new StandInLine())
            using (var ctrl = Started(line))
            using (var main = MainWindow(ctrl))
            {
                // Set before the toolbar handler runs, so the form opens this copy.
                Settings["SchemaName"] = schema;
                Call(main, "OnActualData", main, EventArgs.Empty);   // toolbar "Schema"
                var form = (FormActualData)Field(main, "_fActualData");
                var t1 = (Label)Field(form, "lblT1");
                // Both conditions are needed: SpezWaermekap at 4.2 shows that live data came from
                // the line, and the label text shows the form has already drawn the first
                // temperature into it.
                Assert.True(StandInLine.WaitFor(() => ctrl.ActualData.SpezWaermekap == 4.2 && t1.Text == string.Format("T1 {0} [°C]", ctrl.ActualData.Temperaturen[0]), 15));

                var pb = (PictureBox)Field(form, "pbSchema");
                // Ctrl is held through the mouse-down and the first move only. The label follows
                // to (120, 140) in picture-box coordinates, and its Location is that point shifted
                // by pb.Location; a box at (10, 30) gives (130, 170). The move to (300, 300) after
                // the release must leave it there.
                HoldCtrl(true);
                Mouse(t1, "OnMouseDown", 2, 2);
                Mouse(pb, "OnMouseMove", 120, 140);
                HoldCtrl(false);
                Mouse(pb, "OnMouseMove", 300, 300);
                Assert.Equal(new Point(120, 140) + (Size)pb.Location, t1.Location);
                form.Close();

                // The reopened window is a new form, so a matching lblT1 position shows that the
                // move outlived closing the form.
                Call(main, "OnActualData", main, EventArgs.Empty);
                form = (FormActualData)Field(main, "_fActualData");
                Assert.Equal(t1.Location, ((Label)Field(form, "lblT1")).Location);
                form.Close();
                // Cleared before the using blocks dispose the window and then the controller, so
                // the controller no longer holds the window as its SyncControl.
                ctrl.SyncControl = null;
            }
        }

        // The 3-min reset timer's handler is called directly instead of waiting, and the controller's
        // 20 s of silence (maxActionTime) is cut to 2 s.
        [Fact]
        public void LineGoesOnlineWithTheControllerAndOfflineWithAResetWhenItStops()
        {
            using (var line = new StandInLine())
            using (var ctrl = Started(line))
            using (var main = MainWindow(ctrl))
            {
                // ComPort names the PC end, as the settings would after the port dialog, for the
                // reset the test calls below.
                Settings["ComPort"] = line.PcPort;
                var status = (ToolStripStatusLabel)Field(main, "stlblLineStatus");
                // Enabled on this timer shows whether the main window has a reset pending.
                var timer = (System.Timers.Timer)Field(main, "_cymeroCtrlResetTimer");
                Assert.True(StandInLine.WaitFor(() => status.Text == "Online", 10));

                ctrl.GetType().GetField("maxActionTime", Any).SetValue(ctrl, 2);
                // With the far end silent and maxActionTime at 2 s, the status turns Offline well
                // within the 10 s wait, and the window arms its reset timer.
                line.StopStandIn();
                Assert.True(StandInLine.WaitFor(() => status.Text == "Offline", 10));
                Assert.True(timer.Enabled);
                // the controller's own timeout may reset it too, on its thread
                int caller = Thread.CurrentThread.ManagedThreadId;
                bool reset = false;
                // The |= keeps the flag true once the test thread has seen a reset, so a later
                // reset on the controller's thread cannot clear it.
                ctrl.OnReset += (s, e) => reset |= Thread.CurrentThread.ManagedThreadId == caller;
                Call(main, "CymeroCtrlResetTimerElapsed", timer, null);
                Assert.True(reset);

                // The far end answering again must bring Online back, and the window must stop its
                // reset timer.
                line.StartStandIn();
                Assert.True(StandInLine.WaitFor(() => status.Text == "Online", 10));
                Assert.False(timer.Enabled);
                ctrl.SyncControl = null;
            }
        }

        /// <summary>
        /// Counts "PollReceive" in the diagnose file. FileShare.ReadWrite lets the logger keep
        /// writing while the file is read, OpenOrCreate yields 0 instead of throwing when there is
        /// no file yet, and the file is read as UTF-16.
        /// </summary>
        static int PollReceiveLines()
        {
            using (var log = new StreamReader(new FileStream(NorneLor.Diagnose.FileDiagnose.Instance.DiagFile, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite), System.Text.Encoding.Unicode))
                return System.Text.RegularExpressions.Regex.Matches(log.ReadToEnd(), "PollReceive").Count;
        }

        // The pty pair removed, as an unplugged adapter takes its port away: the poll thread reports
        // it once and stops; the pair made again comes back Online through the main window's reset
        // (its 3-min timer's handler called directly), the message boxes of the token offers on the
        // missing port answered.
        [Fact]
        public void LineWhoseDeviceWentAwayCostsNothingAndComesBackOnline()
        {
            using (var line = new StandInLine())
            using (var ctrl = Started(line))
            using (var main = MainWindow(ctrl))
            {
                Settings["ComPort"] = line.PcPort;
                var status = (ToolStripStatusLabel)Field(main, "stlblLineStatus");
                Assert.True(StandInLine.WaitFor(() => status.Text == "Online", 10));
                ctrl.GetType().GetField("maxActionTime", Any).SetValue(ctrl, 2);

                // The log count and CPU time taken here are the baseline for checking the poll
                // thread once the device is gone.
                int before = PollReceiveLines();
                TimeSpan cpu = System.Diagnostics.Process.GetCurrentProcess().TotalProcessorTime;
                line.Disconnect();
                // WaitFor on a condition that is never true simply waits out its 4 s. Less than
                // 1.5 s of CPU and at most 3 new PollReceive lines in that time show that the poll
                // thread stopped instead of looping on the missing port.
                StandInLine.WaitFor(() => false, 4);
                Assert.True((System.Diagnostics.Process.GetCurrentProcess().TotalProcessorTime - cpu).TotalSeconds < 1.5);
                Assert.InRange(PollReceiveLines() - before, 0, 3);
                Assert.Equal("Offline", status.Text);

                // Connect makes the pty pair again, and StartStandIn runs the far end on it.
                line.Connect();
                line.StartStandIn();
                using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // the boxes run on the controller's thread, so the list may change while it is read
                    closer.Tick += (s, e) =>
                    {
                        try
                        {
                            // BeginInvoke posts the OK to each box's own thread, which is the one
                            // that closes it.
                            foreach (Form f in MessageBoxes())
                                f.BeginInvoke((Action)(() => f.DialogResult = DialogResult.OK));
                        }
                        catch (InvalidOperationException) { }
                    };
                    closer.Start();
                    // Called with the reset timer as sender, as the Elapsed event would; up to 20
                    // s is allowed for the reopen and the token offers.
                    Call(main, "CymeroCtrlResetTimerElapsed", Field(main, "_cymeroCtrlResetTimer"), null);
                    Assert.True(StandInLine.WaitFor(() => status.Text == "Online", 20));
                }
                ctrl.SyncControl = null;
            }
        }

        [Fact]
        public void AlternativeDecoderReadsLiveDataAndParametersFromTheController()
        {
            Settings["testVersatileSerialisation"] = true;
            try
            {
                using (var line = new StandInLine())
                using (var ctrl = Started(line))
                {
                    // Cleared first, so the 60 read afterwards can only have come from the
                    // controller through the alternative decoder.
                    ctrl.Parameter[478] = 0;
                    Task read = ctrl.ReadParameter();
                    // Waiting on both the read task and live data makes sure a parameter answer
                    // and a data answer each passed through the alternative decoder.
                    Assert.True(StandInLine.WaitFor(() => read.DoneTime != default(DateTime) && ctrl.ActualData.SpezWaermekap == 4.2, 15));
                    Assert.Equal(60, ctrl.Parameter[478]);
                    Assert.True(ctrl.IsOnline);
                }
            }
            finally
            {
                Settings["testVersatileSerialisation"] = false;
            }
        }

        // The tail of a cut frame (checksum byte, FE FE) is dropped as trash; the frame after it arrives.
        [Fact]
        public void AlternativeDecoderReadsAFrameAfterStrayBytes()
        {
            Settings["testVersatileSerialisation"] = true;
            try
            {
                using (var manager = new CymeRoCmdManager())
                {
                    CymeRoCmd offer = new CymeRoCmd { Destination = 5, Source = 1, Indicator = CmdIndicator.Offer, Cmd = CmdNo.Token };
                    offer.DoComplete();
                    var data = new NorneLor.Common.TypeMemoryStream();
                    // Loose bytes come first in the same stream, then a whole offer frame; the
                    // manager must skip the bytes and still report a CommandToken.
                    data.Write(new byte[] { 0x34, 0xFE, 0xFE }, 0, 3);
                    offer.WriteTo(data);
                    DatagramValid got = null;
                    manager.OnCmdRcvEvent += (s, e) => got = e.Datagram;
                    manager.OnSerialReceive(null, new SerialRcvEventArgs { RcvDataType = RcvDataType.rcvDataStream, RcvStreamData = data });
                    Assert.IsType<CommandToken>(got?.Command);
                }
            }
            finally
            {
                Settings["testVersatileSerialisation"] = false;
            }
        }

        // Power, energy of the day and in all above 32767 read unsigned through both decoders.
        [Fact]
        public void BothDecodersReadCountersAbove32767Unsigned()
        {
            // 97 payload bytes, the same length the simulation test expects in a data answer.
            byte[] payload = new byte[97];
            // Each counter's high byte is 0x90, which gives 36864 as described, and -28672 if read
            // as signed. Unsigned, the values scale to 36864 / 100 = 368.64 for P and Ges and to
            // 36864 / 10 = 3686.4 for Tag.
            payload[50] = payload[52] = payload[54] = 0x90;       // P, Tag, Ges: 36864
            CymeRoCmd answer = new CymeRoCmd { Destination = 5, Source = 1, Indicator = CmdIndicator.Answer, Cmd = CmdNo.DataCymeRo };
            answer.Write(payload, 0, payload.Length);
            answer.DoComplete();
            Settings["testVersatileSerialisation"] = true;
            try
            {
                using (var manager = new CymeRoCmdManager())
                {
                    DatagramValid got = null;
                    manager.OnCmdRcvEvent += (s, e) => got = e.Datagram;
                    // The same bytes go through the alternative decoder as a datagram and through
                    // the CymeRoCmd constructor; both ActualData objects must give the same three
                    // values.
                    manager.OnSerialReceive(null, new SerialRcvEventArgs { RcvDataType = RcvDataType.rcvDataStream, RcvStreamData = new NorneLor.Common.TypeMemoryStream(answer.ToArray()) });
                    ActualData viaDatagram = new ActualData(), viaCmd = new ActualData();
                    viaDatagram.Update(ref got);
                    CymeRoCmd cmd = new CymeRoCmd(answer.ToArray());
                    viaCmd.Update(ref cmd);
                    foreach (ActualData d in new[] { viaDatagram, viaCmd })
                        Assert.Equal(new[] { 368.64, 3686.4, 368.64 }, new[] { d.Leistung, d.LeistungTag, d.LeistungGesamt });
                }
            }
            finally
            {
                Settings["testVersatileSerialisation"] = false;
            }
        }

        // A length field past the maximum, as line noise gives, is dropped; the frame after it arrives.
        [Fact]
        public void FrameAfterAnOversizedLengthArrives()
        {
            // Set explicitly, because Settings is shared with the other tests in the process.
            Settings["testVersatileSerialisation"] = false;
            using (var manager = new CymeRoCmdManager())
            {
                CymeRoCmd offer = new CymeRoCmd { Destination = 5, Source = 1, Indicator = CmdIndicator.Offer, Cmd = CmdNo.Token };
                offer.DoComplete();
                CymeRoCmd got = null;
                manager.OnCmdRcvEvent += (s, e) => got = e.Cmd;
                // The first chunk carries a length beyond the maximum. The manager must drop it
                // and resynchronise, so that the offer in the second chunk is reported.
                foreach (byte[] chunk in new[] { new byte[] { 0xFF, 0xFF, 0xC3, 0x50 }, offer.ToArray() })
                {
                    manager.OnSerialReceive(null, new SerialRcvEventArgs { RcvDataType = RcvDataType.rcvDataStream, RcvStreamData = new NorneLor.Common.TypeMemoryStream(chunk) });
                    // Each chunk gets up to 2 s; after the first one nothing is expected, so that
                    // wait runs out.
                    StandInLine.WaitFor(() => got != null, 2);
                }
                Assert.Equal(CmdIndicator.Offer, got?.Indicator);
            }
        }

        [Fact]
        public void SimulationHandsTheControllerTokenLiveDataAndParameters()
        {
            // Without the StandInLine's own answering, the device end is free for
            // CymeRoSimulation.
            using (var line = new StandInLine(startStandIn: false))
            using (var sim = new CymeRoSimulation())
            {
                sim.SerialPort.PortName = line.DevPort;
                // 90 differs from the 60 the StandInLine answers with, so the read value shows it
                // came from the simulation.
                sim.Parameter[478] = 90;
                sim.Start();
                using (var ctrl = Started(line))
                {
                    var data = new Task(TaskType.ReadData);
                    ctrl.AddTask(data);
                    Task read = ctrl.ReadParameter();
                    Assert.True(StandInLine.WaitFor(() => data.DoneTime != default(DateTime) && read.DoneTime != default(DateTime), 15));
                    // The 97 data bytes of a live data answer plus 4.
                    Assert.Equal(4 + 97, data.Cmd.MsgLen);
                    Assert.Equal(90, ctrl.Parameter[478]);
                }
            }
        }
    }
}
