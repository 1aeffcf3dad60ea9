using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static AlbeVex.Tests.ProgramStartTests;

namespace AlbeVex.Tests
{
	// The SQL jobs against the SQL Server stand-in (stubs/SqlServerStandIn) that tests/run starts on this
	// machine, with its SQL login in CymeRoConnectionStr. Each test begins as a user would on the SQL tab:
	// "Verfügbarkeit prüfen", then "Datenbank anlegen" (a new CymeRo database of its own).
	public class SqlServerTests : IDisposable
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		internal const string Login = "Data Source=127.0.0.1;Initial Catalog=CymeRo;User ID=albevex;Password=albevex";
		readonly CymeRoControl ctrl = new CymeRoControl();
		readonly FrmAlbeVex main;
		readonly FormSettings settings;
		// a line a test opens, removed after the controller is disposed
		StandInLine line;
		readonly Timer closer = new Timer { Interval = 100 };
		// message boxes shown, each answered with Answer
		readonly List<string> messages = new List<string>();
		DialogResult Answer = DialogResult.OK;

		public SqlServerTests()
		{
			closer.Tick += (s, e) =>
			{
				foreach (Form f in MessageBoxes())
				{
					messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
					f.DialogResult = Answer;
				}
			};
			closer.Start();
			main = MainWindow(ctrl);
			// after the main window, whose first start reloads the settings
			Settings["CymeRoConnectionStr"] = Login;
			// 24h and log rows that other tests left in cymeRoData.xml are not this test's
			ctrl.CymeRoDataSet.tblData24h.Clear();
			ctrl.CymeRoDataSet.tblDataLog.Clear();
			settings = new FormSettings(main) { CymeRoCtrl = ctrl };
			settings.Show();
			Call(settings, "btnCheckAvailability_Click", null, EventArgs.Empty);
			Call(settings, "btnCreateDatabase_Click", null, EventArgs.Empty);
		}

		public void Dispose()
		{
			closer.Dispose();
			settings.Close();
			main.Close();
			ctrl.Dispose();
			line?.Dispose();
			Settings["UseSqlServer"] = false;
			Settings["CymeRoConnectionStr"] = Settings.Properties["CymeRoConnectionStr"].DefaultValue;
			Settings.Save();
		}

		/// <summary>A method of the program's (internal) CymeRoSqlSrv, on a new instance as its callers make one.</summary>
		static object Sql(string method, params object[] args)
		{
			Type t = typeof(CymeRoControl).Assembly.GetType("AlbeVex.CymeRoSqlSrv");
			return t.GetMethod(method, Any).Invoke(Activator.CreateInstance(t, true), args);
		}

		static bool Ticked(Form f, string box) => ((CheckBox)Field(f, box)).Checked;

		static int Count(string table)
		{
			using (var con = new SqlConnection((string)Settings["CymeRoConnectionStr"]))
			{
				con.Open();
				return (int)new SqlCommand("SELECT count(*) FROM " + table, con).ExecuteScalar();
			}
		}

		/// <summary>A tblData24h or tblDataLog row stamped at the given time (values 0, outputs off).</summary>
		static void AddRow(DataTable table, DateTime t) =>
			table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => c.Ordinal == 0 ? t : c.DataType == typeof(bool) ? (object)false : 0.0).ToArray());

		/// <summary>Rows stamped at the given times, committed to tblData24h and tblDataLog as the program commits them.</summary>
		static void Store(params DateTime[] stamps)
		{
			var ds = new CymeRoDataSet();
			foreach (DataTable table in new DataTable[] { ds.tblData24h, ds.tblDataLog })
				foreach (DateTime t in stamps)
					AddRow(table, t);
			Assert.True((bool)Sql("CommitData24h", ds.tblData24h));
			Assert.True((bool)Sql("CommitLogData", ds.tblDataLog));
		}

		[Fact]
		public void CheckAvailabilityAndCreateDatabaseWriteTheTablesAndSwitchSqlOn()
		{
			Assert.Empty(messages);
			Assert.True(Ticked(settings, "cbSqlSrvAvailable"));
			Assert.True(Ticked(settings, "cbDatabaseAvailable"));
			Assert.True((bool)Settings["UseSqlServer"]);
			var back = new CymeRoDataSet();
			Assert.True((bool)Sql("FillDataSetForStartUp", back));
			Assert.Equal(551, back.tblParameter.Rows.Count);
			Assert.Equal(16, back.tblDigiOutput.Rows.Count);
			Assert.Equal(ctrl.CymeRoDataSet.tblTemperatures.Select(r => r.channelName), back.tblTemperatures.Select(r => r.channelName));
		}
	

		// With SQL on, the 24h update, the data logger and closing Tabellen commit to the database as they go.
		[Fact]
		public void UpdateLoggerAndTablesCommitToTheDatabase()
		{
			line = new StandInLine();
			ctrl.SerialPort.PortName = line.PcPort;
			ctrl.Start();
			Form f = Open(main, "tsBtn24h_Click", "_f24h");
			Assert.True(StandInLine.WaitFor(() => ctrl.Parameter[478] == 60, 20));
			((Button)Field(f, "btn24hUpdate")).PerformClick();
			Assert.True(StandInLine.WaitFor(() => ctrl.CymeRoDataSet.tblData24h.Rows.Count > 0, 20));
			Assert.Equal(ctrl.CymeRoDataSet.tblData24h.Rows.Count, Count("tblData24h"));

			Settings["DataLoggingActive"] = true;
			Assert.True(StandInLine.WaitFor(() => Count("tblDataLog") >= 3, 20));
			Settings["DataLoggingActive"] = false;

			// T6 (5 degrees above the outside temperature) as the last token round left it, which Close committed
			Open(main, "tsBtnTables_Click", "_fTables").Close();
			double t6 = ctrl.CymeRoDataSet.tblTemperatures.ElementAt(5).channelValue;
			var back = new CymeRoDataSet();
			Sql("FillDataSetForStartUp", back);
			Assert.NotEqual(0.0, t6);
			Assert.Equal(t6, back.tblTemperatures.ElementAt(5).channelValue);
			Assert.Empty(messages);
		}

		// Loading a file into the logger or 24h commits the rows the database lacks first, then blocks the file's rows.
		[Fact]
		public void LoadingAFileCommitsTheCurrentRowsFirst()
		{
			foreach (var form in new[] { ("tsBtnLogging_Click", "_fLogging", "tblDataLog", main.mnuDataLoggingLoadFile), ("tsBtn24h_Click", "_f24h", "tblData24h", main.mnu24hDataLoadFile) })
			{
				Form f = Open(main, form.Item1, form.Item2);
				AddRow(ctrl.CymeRoDataSet.Tables[form.Item3], DateTime.Now);
				var file = new CymeRoDataSet();
				AddRow(file.Tables[form.Item3], DateTime.Now.AddDays(-1));
				string name = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
				file.Tables[form.Item3].WriteXml(name);
				using (ControllerChartsTests.Answer(f, name))
					form.Item4.PerformClick();
				File.Delete(name);
				Assert.Equal(1, Count(form.Item3));
				Assert.True(Ticked(f, "cbSqlSrvBlocked"));
			}
		}

		// A commit with a timestamp that is stored already strips it and stores the rest.
		[Fact]
		public void CommitPastAStoredTimestampStoresTheRest()
		{
			DateTime t = DateTime.Now;
			Store(t);
			Store(t, t.AddMinutes(1));
			Assert.Equal(2, Count("tblData24h"));
			Assert.Equal(2, Count("tblDataLog"));
		}

		// Programm / Beenden commits the definition tables; the next start fills the data set from SQL.
		[Fact]
		public void NextStartFillsTheDataSetFromSql()
		{
			ctrl.CymeRoDataSet.tblParameter.ElementAt(5).paramValue = 77;
			ctrl.SaveCymeRoDataSet();
			File.Delete(Path.Combine(ctrl.PathCymeRoData, "cymeRoData.xml"));
			using (var next = new CymeRoControl())
			{
				Assert.Equal(551, next.CymeRoDataSet.tblParameter.Rows.Count);
				Assert.Equal(77, next.CymeRoDataSet.tblParameter.ElementAt(5).paramValue);
			}
		}

		/// <summary>"von SQL Server laden": the time stamps of the tblDataLog records FormSqlSelect selects, as it opens, with the choice made.</summary>
		static string[] Selected(Action<FormSqlSelect> choose)
		{
			using (var select = new FormSqlSelect("tblDataLog"))
			{
				select.Show();
				choose(select);
				((Button)Field(select, "btnOk")).PerformClick();
				var t = new CymeRoDataSet().tblDataLog;
				select.DataAdapter.Fill(t);
				return t.Select(r => r.logTimeStamp.ToString("s")).ToArray();
			}
		}

		// 24h and logger load the stored records as the data depth says: the newest n, since a time, between two times;
		// "von SQL Server laden" (FormSqlSelect) the newest n, and with a window from today to tomorrow all of today.
		[Fact]
		public void StoredRecordsAreLoadedByDataDepth()
		{
			DateTime now = DateTime.Now, window = new DateTime(2007, 2, 24, 12, 0, 0);
			Store(window, now.AddHours(-30), now.AddHours(-1));
			Settings["DataDepthRecordCount"] = 2;
			Settings["DataDepthDynHours"] = 24;
			Settings["DataDepthWindowStart"] = window.Date;
			Settings["DataDepthWindowStop"] = window.Date.AddDays(1);
			var expected = new Dictionary<SelectMode, DateTime[]>
			{
				{ SelectMode.smCount, new[] { now.AddHours(-1), now.AddHours(-30) } },
				{ SelectMode.smDynHours, new[] { now.AddHours(-1) } },
				{ SelectMode.smWindow, new[] { window } },
			};
			Form f24h = Open(main, "tsBtn24h_Click", "_f24h"), fLog = Open(main, "tsBtnLogging_Click", "_fLogging");
			try
			{
				foreach (var mode in expected)
				{
					Settings["DataDepthSelectMode"] = (int)mode.Key;
					Call(f24h, "Load24hDataFromSqlSrv");
					Call(fLog, "LoadLogDataFromSqlSrv");
					Assert.Equal(mode.Value.Select(t => t.ToString("s")), ctrl.CymeRoDataSet.tblData24h.Select(r => r.logTimeStamp.ToString("s")));
					Assert.Equal(mode.Value.Select(t => t.ToString("s")), ctrl.CymeRoDataSet.tblDataLog.Select(r => r.logTimeStamp.ToString("s")));
				}
				Assert.Equal(new[] { now.AddHours(-1).ToString("s") }, Selected(select =>
				{
					((RadioButton)Field(select, "rbMaxDataRecords")).Checked = true;
					((NumericUpDown)Field(select, "nudDataRecordCount")).Value = 1;
				}));

				// the window's end moved one day on, as its picker changes only the date
				DateTime early = DateTime.Today.AddSeconds(1);
				Store(early);
				Assert.Equal(new[] { now.AddHours(-1), early }.Where(t => t.Date == DateTime.Today).Select(t => t.ToString("s")), Selected(select =>
				{
					((RadioButton)Field(select, "rbWindow")).Checked = true;
					var end = (DateTimePicker)Field(select, "dtpWindowEnd");
					end.Value = end.Value.AddDays(1);
				}));
			}
			finally
			{
				Settings["DataDepthSelectMode"] = (int)SelectMode.smCount;
				Settings["DataDepthRecordCount"] = 50000;
			}
		}

		// Backup to a file (one the server cannot write shows red); Reset deletes the 24h and log data and creates the database again; Restore brings them back.
		[Fact]
		public void BackupResetRestore()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bak");
			Store(DateTime.Now, DateTime.Now.AddMinutes(-1));
			int records24h = Count("tblData24h"), recordsLog = Count("tblDataLog");
			((TextBox)Field(settings, "txtBackupFileName")).Text = file;
			Call(settings, "btnDbBackup_Click", null, EventArgs.Empty);
			Assert.True(File.Exists(file));
			((TextBox)Field(settings, "txtBackupFileName")).Text = Path.Combine(file + ".missing", "CymeRo.bak");
			Call(settings, "btnDbBackup_Click", null, EventArgs.Empty);
			Assert.Equal(Color.Red, ((Button)Field(settings, "btnDbBackup")).BackColor);
			Call(settings, "btnDbReset_Click", null, EventArgs.Empty);
			Assert.Equal(0, Count("tblData24h"));
			Assert.Equal(0, Count("tblDataLog"));
			Assert.Equal(551, Count("tblParameter"));
			settings.GetType().GetField("backupFile", Any).SetValue(settings, file);
			Call(settings, "RestoreSqlSrvExpress");
			Assert.Equal(records24h, Count("tblData24h"));
			Assert.Equal(recordsLog, Count("tblDataLog"));
			Assert.Equal(new[] { "Es werden alle 24h-Daten und Datenloggerdaten gelöscht!" }, messages);
			File.Delete(file);
		}
	}
}
