using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static AlbeVex.Tests.ProgramStartTests;

namespace AlbeVex.Tests
{
	// 24h data, data logger and curve labels, through the main window against the controller stand-in.
	// The main window is shown as the program shows it, without FrmAlbeVex_Load (its port dialog), so
	// the test opens the line and starts the controller as FrmAlbeVex_Load would.
	public class ControllerChartsTests : IDisposable
	{
		readonly StandInLine line = new StandInLine();
		CymeRoControl ctrl = new CymeRoControl();
		readonly FrmAlbeVex main;

		public ControllerChartsTests()
		{
			main = MainWindow(ctrl);
			ctrl.SerialPort.PortName = line.PcPort;
			ctrl.Start();
		}

		public void Dispose()
		{
			main.Close();
			ctrl.Dispose();
			line.Dispose();
		}

		static object Get(object obj, string field, Type t = null) => (t ?? obj.GetType()).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);

		/// <summary>
		/// Answers the dialogs a form's load menu opens: message boxes with No, the file dialog with the file.
		/// After 20 s it ends the form's wait for its load thread, so a load that never finishes fails the test.
		/// </summary>
		internal static Timer Answer(Form form, string file)
		{
			var dlg = (FileDialog)Get(form, "dlgOpenFile");
			var timer = new Timer { Interval = 250 };
			int ticks = 0;
			timer.Tick += (s, e) =>
			{
				if (++ticks == 80)
					form.GetType().GetField("loadThreadNotDone", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, false);
				foreach (Form f in MessageBoxes())
					f.DialogResult = DialogResult.No;
				var open = (Button)Get(dlg, "openSaveButton", typeof(FileDialog));
				if (open.FindForm()?.Visible == true)
				{
					((ComboBox)Get(dlg, "fileNameComboBox", typeof(FileDialog))).Text = file;
					open.PerformClick();
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Checks the saved file is there, clears the form's data through its menu and loads the file back;
		/// a file that is no XML ends the load too, before Answer would end it.
		/// </summary>
		static void ClearAndLoadBack(Form f, System.Data.DataTable t, string file, ToolStripMenuItem clear, ToolStripMenuItem load)
		{
			Assert.True(File.Exists(file));
			int rows = t.Rows.Count;
			var points = ((CymeRoChart)Get(f, "chart")).Temperature["TVL"].Ppl;
			clear.PerformClick();
			Assert.Empty(points);
			using (Answer(f, file))
				load.PerformClick();
			Assert.Equal(rows, t.Rows.Count);
			Assert.NotEmpty(points);
			string broken = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(broken, "kein XML");
			var watch = System.Diagnostics.Stopwatch.StartNew();
			using (Answer(f, broken))
				load.PerformClick();
			Assert.InRange(watch.Elapsed.TotalSeconds, 0, 15);
			File.Delete(broken);
		}

		// 24h: "Aktualisieren" fetches the stand-in's records, stamped back from now by Parameter[478]; the fetch is
		// saved under Data24h, and "24 Stunden Daten / Datei laden" brings it back.
		[Fact]
		public void Update24hFetchesBackDatedRecordsSavesThemUnderData24hAndLoadsThemBack()
		{
			Form f = Open(main, "tsBtn24h_Click", "_f24h");
			Assert.True(StandInLine.WaitFor(() => ctrl.Parameter[478] == 60, 20));
			((Button)Get(f, "btn24hUpdate")).PerformClick();
			var t = ctrl.CymeRoDataSet.tblData24h;
			Assert.True(StandInLine.WaitFor(() => t.Rows.Count > 0, 20));
			int rows = t.Rows.Count;
			DateTime newest = (DateTime)t.Compute("Max(logTimeStamp)", null);
			Assert.InRange((DateTime.Now - newest).TotalSeconds, 60, 70);
			Assert.Equal(newest.AddSeconds(-60 * (rows - 1)), (DateTime)t.Compute("Min(logTimeStamp)", null));
			var points = ((CymeRoChart)Get(f, "chart")).Temperature["TVL"].Ppl;
			Assert.NotEmpty(points);
			// bringing the graphs up to date again plots no record a second time
			int plotted = points.Count;
			f.GetType().GetMethod("Update24hGraphs", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { true });
			Assert.Equal(plotted, points.Count);
			// The fetch is saved at once, named after its newest record.
			ClearAndLoadBack(f, t, Path.Combine(ctrl.Path24hData, newest.ToString("yyyyMMdd_HHmmss") + "Data24h.xml"), main.mnu24hDataClear, main.mnu24hDataLoadFile);
		}

		// Logger: with "Daten aufzeichnen" ticked the main window adds a tblDataLog row each token round, which the
		// chart plots; "Datenaufzeichnung" saves it under LogData and loads it back.
		[Fact]
		public void LoggerAddsARowPerTokenRoundSavesThemUnderLogDataAndLoadsThemBack()
		{
			Form f = Open(main, "tsBtnLogging_Click", "_fLogging");
			var active = (CheckBox)Get(f, "cbDataLoggingActive");
			var t = ctrl.CymeRoDataSet.tblDataLog;
			int rounds = 0;
			ctrl.OnCymeRoEvent += (s, e) => rounds++;
			active.Checked = true;
			Assert.True(StandInLine.WaitFor(() => rounds >= 3, 20));
			active.Checked = false;
			Assert.Equal(rounds, t.Rows.Count);
			// each row plotted once, though its stamp carries fractions of a second
			Assert.Equal(rounds, ((CymeRoChart)Get(f, "chart")).Temperature["TVL"].Ppl.Count);
			DateTime newest = ((CymeRoChart)Get(f, "chart")).MaxTime;
			Assert.Equal(t.Compute("Max(logTimeStamp)", null), newest);
			main.mnuDataLoggingSaveFile.PerformClick();
			ClearAndLoadBack(f, t, Path.Combine(ctrl.PathLogData, newest.ToString("yyyyMMdd_HHmmss") + "LogData.xml"), main.mnuDataLoggingClear, main.mnuDataLoggingLoadFile);
		}

		// Closing the logger removes its "von SQL Server laden" handler again, so a reopened logger runs it once.
		[Fact]
		public void ReopenedLoggerLoadsFromSqlServerOncePerClick()
		{
			Settings["UseSqlServer"] = true;
			try
			{
				Open(main, "tsBtnLogging_Click", "_fLogging").Close();
				Open(main, "tsBtnLogging_Click", "_fLogging");
				int dialogs = 0;
				using (var timer = new Timer { Interval = 200 })
				{
					timer.Tick += (s, e) => { foreach (Form d in Application.OpenForms.OfType<FormSqlSelect>().ToArray()) { dialogs++; d.Close(); } };
					timer.Start();
					main.mnuLogDataSqlSrvLoad.PerformClick();
				}
				Assert.Equal(1, dialogs);
			}
			finally
			{
				Settings["UseSqlServer"] = false;
			}
		}

		// A right-click on a curve checkbox edits its CheckBoxCfg in FrmCbSettingsDlg; CymeRoControl keeps it in CheckBox.cfg.
		[Fact]
		public void CurveLabelChangedByRightClickIsKeptInCheckBoxCfgAcrossARestart()
		{
			CheckBox cb = ((CymeRoChart)Get(Open(main, "tsBtn24h_Click", "_f24h"), "chart")).Temperature["T1"].CurveCheckBox;
			using (var timer = new Timer { Interval = 200 })
			{
				timer.Tick += (s, e) =>
				{
					FrmCbSettingsDlg dlg = Application.OpenForms.OfType<FrmCbSettingsDlg>().FirstOrDefault();
					if (dlg == null) return;
					object cfg = dlg.pgCheckBox.SelectedObject;
					TypeDescriptor.GetProperties(cfg)["Text"].SetValue(cfg, "Aussen");
					TypeDescriptor.GetProperties(cfg)["BackColor"].SetValue(cfg, Color.Red);
					dlg.Close();
				};
				timer.Start();
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cb, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
			}
			Assert.Equal("Aussen", cb.Text);
			main.Close();
			ctrl.Dispose();
			ctrl = new CymeRoControl();
			try
			{
				cb = new CymeRoChart("Data-Logger").Temperature["T1"].CurveCheckBox;
				Assert.Equal("Aussen", cb.Text);
				Assert.Equal(Color.Red.ToArgb(), cb.BackColor.ToArgb());
			}
			finally
			{
				((CheckBoxDictionary)Field(Prg, "CheckboxDic")).Dictionary.Remove("T1");
			}
		}
	}
}
