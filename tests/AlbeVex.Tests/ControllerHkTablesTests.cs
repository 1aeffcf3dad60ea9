using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static AlbeVex.Tests.ProgramStartTests;

namespace AlbeVex.Tests
{
	// The HK and Tables jobs as the program runs them: FrmAlbeVex opens the forms (tsBtnHk_Click,
	// tsBtnTables_Click) on a CymeRoControl whose port is the PC end of a StandInLine.
	public class ControllerHkTablesTests
	{
		static readonly BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);

		static void Click(object o, string handler) => o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { o, EventArgs.Empty });

		// A controller on the line, as PrgAlbeVex.Init and FrmAlbeVex_Load set it up.
		static CymeRoControl NewControl(StandInLine line)
		{
			Settings["testVersatileSerialisation"] = false;
			CymeRoControl ctrl = new CymeRoControl();
			ctrl.SerialPort.PortName = line.PcPort;
			return ctrl;
		}

		sealed class Prg : IDisposable
		{
			public readonly StandInLine Line = new StandInLine();
			public readonly CymeRoControl Ctrl;
			public readonly FrmAlbeVex Frm;

			public Prg()
			{
				Ctrl = NewControl(Line);
				SetPrg("settings", new AlbeVexSettings());
				Frm = MainWindow(Ctrl);
				Ctrl.Start();
				Assert.True(StandInLine.WaitFor(() => Ctrl.IsOnline, 10));
			}

			public void Dispose()
			{
				Frm.Dispose();
				Ctrl.Dispose();
				Line.Dispose();
			}
		}

		// Accepts the next file dialog (Mono's own) with the given file name, or with the name it proposes.
		static void AcceptFileDialog(string fileName)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (dlg == null) return;
				timer.Stop();
				List<Control> all = new List<Control>();
				Action<Control> walk = null;
				walk = c => { foreach (Control k in c.Controls) { all.Add(k); walk(k); } };
				walk(dlg);
				if (fileName != null)
					all.OfType<ComboBox>().First(c => c.Text.EndsWith(".xml")).Text = fileName;   // the file name box
				all.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			};
			timer.Start();
		}

		// Opens Tables on the parameter page.
		static FormTabellen OpenTables(Prg p)
		{
			Click(p.Frm, "tsBtnTables_Click");
			FormTabellen tab = Get<FormTabellen>(p.Frm, "_fTables");
			Get<TabControl>(tab, "tbctrlTables").SelectedTab = Get<TabPage>(tab, "tbpgParameter");
			return tab;
		}

		// Sets a parameter in the grid as the user does.
		static void Edit(FormTabellen tab, int ix, string text) =>
			Get<DataGridView>(tab, "dgvParameter").Rows[ix].Cells["valueStrDataGridViewTextBoxColumn"].Value = text;

		[Fact]
		public void TablesReadEditWriteSaveLoad()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;   // short date 12/31/2025, as under Mono's C locale
			try
			{
				using (Prg p = new Prg())
				{
					FormTabellen tab = OpenTables(p);
					List<ParamVisu> list = Get<List<ParamVisu>>(tab, "paramVisuList");
					Button read = Get<Button>(tab, "btnLoadParameterFromCtrl");
					read.PerformClick();
					// Every read queued so far is done (a later one would overwrite the edit before the write is sent).
					Assert.True(StandInLine.WaitFor(() => list[81].Value == 3 && read.BackColor == SystemColors.Control, 15));

					Edit(tab, 200, "42");
					Button write = Get<Button>(tab, "btnWriteParameterToCtrl");
					write.PerformClick();
					Assert.True(StandInLine.WaitFor(() => write.BackColor == SystemColors.Control, 15));

					// Read back over a local change: the controller holds 42.
					Edit(tab, 200, "7");
					read.PerformClick();
					Assert.True(StandInLine.WaitFor(() => list[200].Value == 42, 15));

					AcceptFileDialog(null);
					Get<Button>(tab, "btnSaveParams").PerformClick();
					string saved = Directory.GetFiles(p.Ctrl.PathParameter, "Param*.xml").Single();
					Assert.True(File.Exists(Path.ChangeExtension(saved, ".xsd")));

					Edit(tab, 200, "7");
					AcceptFileDialog(saved);
					p.Frm.mnuTablesParamLoad.PerformClick();
					Assert.Equal(551, list.Count);
					Assert.Equal(42, list[200].Value);
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void TablesLoadOldFormatFile()
		{
			using (Prg p = new Prg())
			{
				List<ParamVisu> list = Get<List<ParamVisu>>(OpenTables(p), "paramVisuList");
				string file = Path.Combine(p.Ctrl.PathParameter, "old.xml");
				File.WriteAllText(file, "<CymeroData>" + string.Concat(Enumerable.Range(0, 551).Select(i =>
					string.Format("<Parameter><ID>{0}</ID><Name>P{0}</Name><Value>{1}</Value></Parameter>", i, i % 200))) + "</CymeroData>");
				AcceptFileDialog(file);
				p.Frm.mnuTablesParamLoad.PerformClick();
				Assert.Equal(551, list.Count);
				Assert.Equal(150, list[350].Value);
				Assert.Equal("P350", list[350].Name);
			}
		}

		[Fact]
		public void HkChangeIsWrittenAndReadBack()
		{
			using (Prg p = new Prg())
			{
				Click(p.Frm, "tsBtnHk_Click");
				FormHK hk = Get<FormHK>(p.Frm, "_fHK");
				Button set = Get<Button>(hk, "btnUpdateHKs");
				Assert.True(StandInLine.WaitFor(() => set.BackColor == Color.LightGreen, 15));
				Assert.Equal(3, p.Ctrl.Parameter[81]);          // the stand-in's circuits are "always on"

				TrackBar day1 = Get<TrackBar>(hk, "trbOffsetDay1");
				day1.Value = -4;
				day1.DataBindings["Value"].WriteValue();        // as leaving the control does
				Assert.Equal(Color.Yellow, set.BackColor);
				DateTime greenAt = default(DateTime);
				set.BackColorChanged += (s, e) => { if (set.BackColor == Color.LightGreen) greenAt = DateTime.Now; };
				set.PerformClick();
				// the click queues the write, then the read back; green shows what that read brought
				List<Task> queue = Get<List<Task>>(p.Ctrl, "taskQueue");
				Task readBack;
				lock (queue)
					readBack = queue.Last(t => t.Type == TaskType.ReadParameter);
				Assert.True(StandInLine.WaitFor(() => set.BackColor == Color.LightGreen && readBack.DoneTime != default(DateTime), 15));
				Assert.True(greenAt >= readBack.DoneTime);

				// Opened again, HK reads the circuits from the controller, not the value held here.
				hk.Close();
				p.Ctrl.Parameter[91] = 0;
				Click(p.Frm, "tsBtnHk_Click");
				hk = Get<FormHK>(p.Frm, "_fHK");
				set = Get<Button>(hk, "btnUpdateHKs");
				Assert.True(StandInLine.WaitFor(() => set.BackColor == Color.LightGreen, 15));
				Assert.Equal(-4, Get<TrackBar>(hk, "trbOffsetDay1").Value);
			}
		}

		// A frame that is not the answer (here another token offer) arrives while a second parameter read waits:
		// the read must still complete on its own answer.
		[Fact]
		public void SecondParameterReadCompletesOnItsAnswer()
		{
			using (StandInLine line = new StandInLine())
			using (CymeRoControl ctrl = NewControl(line))
			{
				ctrl.ActionInterval = 3600;
				Task first = new Task(TaskType.ReadParameter), second = new Task(TaskType.ReadParameter);
				CymeRoCmd offer = new CymeRoCmd { Destination = 5, Source = 1, Indicator = CmdIndicator.Offer, Cmd = CmdNo.Token };
				offer.DoComplete();
				// Done runs on the receive thread (no SyncControl) before the next task's request goes out.
				first.OnDoneEvent += (s, e) => { ctrl.AddTask(second); ctrl.CmdReceived(line, new CymeRoRcvEventArgs(offer)); };
				ctrl.AddTask(first);
				ctrl.Start();
				Assert.True(StandInLine.WaitFor(() => second.Cmd != null, 15));
				Assert.Equal(CmdNo.ParamCymeRoRd, second.Cmd.Cmd);
			}
		}
	}
}
