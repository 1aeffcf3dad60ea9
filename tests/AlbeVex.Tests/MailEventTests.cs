/*
 * The mail-event tests drive FormMailEvent through its toolbar and grids and check what ends up in
 * the controller's CymeRoDataSet, and send one mail through MailEvent to a small SMTP responder on
 * loopback. Each form test makes a fresh controller and puts it into the program's CymeroCtrl
 * field before the form is created. The mail test listens on a thread of its own, and
 * ReceiveOneMail returns the whole session text once the client quits or closes.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AlbeVex.MailEvent;
using Xunit;
using static AlbeVex.Tests.ProgramStartTests;

namespace AlbeVex.Tests
{
    // E-mail events are an Enterprise job: the form and MailEvent are created directly, the licence stays as it is.
    public class MailEventTests
    {
        [Fact]
        public void AccountEnteredInFormMailEventIsHeldByTheDataSet()
        {
            var ctrl = new CymeRoControl();
            SetPrg("CymeroCtrl", ctrl);
            var accounts = ctrl.CymeRoDataSet.Tables["tblMailAccount"];
            int before = accounts.Rows.Count;
            using (var form = new FormMailEvent())
            {
                form.Show();
                ((ToolStrip)form.Controls.Find("tsMail", true)[0]).Items["tsBtnNew"].PerformClick();
                var grid = (DataGridView)form.Controls.Find("dgvMailAccount", true)[0];
                // The row just added is the grid's last one.
                DataGridViewCellCollection cells = grid.Rows[grid.Rows.Count - 1].Cells;
                cells["accountIdDataGridViewTextBoxColumn"].Value = 4711;
                cells["accountHostDataGridViewTextBoxColumn"].Value = "127.0.0.1";
                cells["accountUserDataGridViewTextBoxColumn"].Value = "u";
                cells["accountPwDataGridViewTextBoxColumn"].Value = "geheim";
                cells["accountSenderDataGridViewTextBoxColumn"].Value = "regler@localhost";
                cells["accountReceiverDataGridViewTextBoxColumn"].Value = "service@localhost";
                // The row is filled only through grid cells, so the assertions below rely on
                // closing the form to carry it into the table.
                form.Close();
            }
            Assert.Equal(before + 1, accounts.Rows.Count);
            Assert.Equal("127.0.0.1", accounts.Rows[before]["accountHost"]);
            // The password column holds bytes: the typed text comes back as its UTF-8 encoding,
            // not as a string.
            Assert.Equal("geheim", Encoding.UTF8.GetString((byte[])accounts.Rows[before]["accountPw"]));
        }

        [Fact]
        public void RejectedAccountRowLeavesACompleteEventRowSaved()
        {
            var ctrl = new CymeRoControl();
            var events = ctrl.CymeRoDataSet.tblMailEvent;
            int before = events.Rows.Count;
            SetPrg("CymeroCtrl", ctrl);
            using (var form = new FormMailEvent())
            {
                form.Show();
                ToolStripItem add = ((ToolStrip)form.Controls.Find("tsMail", true)[0]).Items["tsBtnNew"];
                // The account row is left with no host at all, the row the test name calls
                // rejected.
                add.PerformClick();   // an account without a host
                ((TabControl)form.Controls.Find("tabMail", true)[0]).SelectedIndex = 1;
                add.PerformClick();
                var grid = (DataGridView)form.Controls.Find("dgvMailEvent", true)[0];
                DataGridViewCellCollection cells = grid.Rows[grid.Rows.Count - 1].Cells;
                cells["eventIdDataGridViewTextBoxColumn"].Value = 4711;
                cells["eventNameDataGridViewTextBoxColumn"].Value = "Kessel zu heiss";
                cells["eventDirectionDataGridViewTextBoxColumn"].Value = 1;
                form.Close();
            }
            // Exactly one event row is added and keeps its name, even though the account row above
            // was left incomplete.
            Assert.Equal(before + 1, events.Rows.Count);
            Assert.Equal("Kessel zu heiss", events.Rows[before]["eventName"]);
        }

        // The account has no port: SmtpClient's default 25 (the test runs as root, as the serial stand-in does).
        [Fact]
        public void SendMailDeliversToTheAccountsHost()
        {
            var listener = new TcpListener(IPAddress.Loopback, 25);
            listener.Start();
            string received = null;
            // The responder runs on its own thread so it can answer while SendMail runs on the
            // test thread.
            var smtp = new Thread(() => received = ReceiveOneMail(listener));
            smtp.Start();
            var ev = new MailEvent.MailEvent();
            ev.MailAccount = new MailAccount { Host = "127.0.0.1", User = "u", Password = "p", Sender = "regler@localhost", Receiver = "service@localhost" };
            ev.EventSource = new TemperatureEventSource { Name = "T1", Value = 85.5 };
            ev.SendMail();
            // Join returns false if no complete SMTP session ended within 10 s.
            Assert.True(smtp.Join(10000));
            listener.Stop();
            Assert.Contains("RCPT TO:<service@localhost>", received);
            Assert.Contains("From: regler@localhost", received);
            Assert.Contains("T1", received);
            // Uses the current culture's number format, the same one the mail body is expected to
            // contain.
            Assert.Contains((85.5).ToString(), received);
        }

        /// <summary>
        /// Answers 220 on connect, 354 to DATA, 221 to QUIT (which ends the loop) and 250 to every
        /// other command. During DATA it only collects lines until a lone "." and then answers 250.
        /// </summary>
        static string ReceiveOneMail(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                var reader = new StreamReader(client.GetStream());
                // SMTP lines end in CRLF, and AutoFlush sends each reply at once, before the next
                // ReadLine waits for the client.
                var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                var all = new StringBuilder();
                writer.WriteLine("220 localhost");
                bool inData = false;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Every line, the mail's header and body included, is recorded before the
                    // state is checked.
                    all.AppendLine(line);
                    if (inData)
                    {
                        if (line == ".") { inData = false; writer.WriteLine("250 ok"); }
                    }
                    else if (line.StartsWith("DATA")) { inData = true; writer.WriteLine("354 go on"); }
                    else if (line.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 ok");
                }
                // Also reached when the client closes without QUIT, since ReadLine then returns
                // null.
                return all.ToString();
            }
        }
    }
}
