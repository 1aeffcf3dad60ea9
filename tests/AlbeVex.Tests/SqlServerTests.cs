using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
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
		readonly Timer closer = new Timer { Interval = 100 };
		// message boxes shown, each answered with Answer
		readonly List<string> messages = new List<string>();
		DialogResult Answer = DialogResult.OK;

		public SqlServerTests()
		{
			closer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
				{
					messages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
					f.DialogResult = Answer;
				}
			};
			closer.Start();
			main = MainWindow(ctrl);
			// after the main window, whose first start reloads the settings
			Settings["CymeRoConnectionStr"] = Login;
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
			Settings["UseSqlServer"] = false;
			Settings["CymeRoConnectionStr"] = Settings.Properties["CymeRoConnectionStr"].DefaultValue;
			Settings.Save();
		}

		static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

		/// <summary>A method of the program's (internal) CymeRoSqlSrv, on a new instance as its callers make one.</summary>
		static object Sql(string method, params object[] args)
		{
			Type t = typeof(CymeRoControl).Assembly.GetType("AlbeVex.CymeRoSqlSrv");
			return t.GetMethod(method, Any).Invoke(Activator.CreateInstance(t, true), args);
		}

		static bool Ticked(Form f, string box) => ((CheckBox)Field(f, box)).Checked;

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
	}
}
