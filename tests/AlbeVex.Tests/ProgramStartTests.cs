using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace AlbeVex.Tests
{
    public class ProgramStartTests
    {
        static readonly Assembly Asm = typeof(CymeRoControl).Assembly;
        internal static readonly Type Prg = Asm.GetType("AlbeVex.PrgAlbeVex");
        internal static readonly ApplicationSettingsBase Settings =
            (ApplicationSettingsBase)Asm.GetType("AlbeVex.Properties.Settings").GetProperty("Default").GetValue(null);
        internal static readonly string Dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "AlbeVex");
        internal static readonly string Wmf = Path.Combine(Dir, "Schema", "400101.wmf");

        internal static object Field(object owner, string name)
        {
            const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            return owner is Type t ? t.GetField(name, all).GetValue(null) : owner.GetType().GetField(name, all).GetValue(owner);
        }

        internal static void Click(object owner, string item) => ((ToolStripItem)Field(owner, item)).PerformClick();

        /// <summary>The message boxes open now, on whichever thread.</summary>
        internal static Form[] MessageBoxes() => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray();

        internal static object Call(object owner, string name, params object[] args) =>
            owner.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

        /// <summary>Clicks a toolbar button of the main window (its handler) and returns the child form it opens.</summary>
        internal static Form Open(FrmAlbeVex main, string click, string field)
        {
            Call(main, click, null, EventArgs.Empty);
            return (Form)Field(main, field);
        }

        internal static void SetPrg(string field, object value) =>
            Prg.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);

        /// <summary>
        /// The main window as PrgAlbeVex.Init makes it on the given controller, shown without
        /// FrmAlbeVex_Load (its port dialog offers /dev/ttyS* only; the test starts the line). The
        /// alternative decoder is then switched off, as MyMain does after Init.
        /// </summary>
        internal static FrmAlbeVex MainWindow(CymeRoControl ctrl)
        {
            SetPrg("CymeroCtrl", ctrl);
            var form = new FrmAlbeVex();
            Settings["testVersatileSerialisation"] = false;
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "FrmAlbeVex_Load");
            form.Show();
            return form;
        }

        /// <summary>
        /// Runs the program's own MyMain (Init, main window, CleanUp). Each modal window goes to
        /// onModal, or is closed (the port picker thus cancelled: no port is opened). Once the main
        /// window is up, body runs, then the program is ended through Programm / Beenden.
        /// Returns the type names of the modal windows seen.
        /// </summary>
        internal static List<string> RunProgram(Action<FrmAlbeVex> body, Action<Form> onModal = null)
        {
            Settings["ComPort"] = "";
            Settings.Save();
            // the install copy of the schema needs <exe>/Schema, which the test runner lacks
            if (!File.Exists(Wmf))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Wmf));
                File.Copy(Path.Combine(Path.GetDirectoryName(Asm.Location), "Schema", "400101.wmf"), Wmf);
            }
            List<Form> seen = new List<Form>();
            bool started = false;
            int quiet = 0;
            Exception failure = null;
            // Mono fires no timer again while its Tick runs, so the body (which may open modal
            // windows) and the closer run on timers of their own. The body waits for three quiet
            // ticks, so the main window's Load (port picker, then a message) has ended.
            Timer closer = new Timer { Interval = 100 }, runner = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !seen.Contains(f));
                if (modal == null)
                    return;
                seen.Add(modal);
                quiet = 0;
                if (onModal != null && modal is FormSettings)
                    onModal(modal);
                else
                    modal.Close();
            };
            runner.Tick += (s, e) =>
            {
                FrmAlbeVex main = (FrmAlbeVex)Field(Prg, "frmMain");
                if (main == null || !main.Visible || Application.OpenForms.Cast<Form>().Any(f => f.Modal))
                    quiet = 0;
                if (started || ++quiet < 3)
                    return;
                started = true;
                try
                {
                    body(main);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                Click(main, "beendenToolStripMenuItem");
            };
            closer.Start();
            runner.Start();
            try
            {
                Prg.GetMethod("MyMain", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                closer.Dispose();
                runner.Dispose();
            }
            Assert.True(started, "main window never came up");
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return seen.Select(f => f.GetType().Name).ToList();
        }

        // A data folder that cannot be made (here a file stands where Diagnose goes): the controller is not made,
        // and the start ends without a main window instead of running on it or waiting with no window.
        [Fact]
        public void StartWhoseControllerFailsEndsWithoutAWindow()
        {
            string diagnose = Path.Combine(Dir, "Diagnose"), aside = diagnose + ".aside";
            if (Directory.Exists(diagnose))
                Directory.Move(diagnose, aside);
            Directory.CreateDirectory(Dir);
            File.WriteAllText(diagnose, "");
            SetPrg("frmMain", null);
            // a start that comes up, or waits with no window, is ended after 20 s
            Timer watchdog = new Timer { Interval = 20000 };
            watchdog.Tick += (s, e) =>
            {
                watchdog.Interval = 500;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    f.Close();
                Application.ExitThread();
            };
            watchdog.Start();
            var watch = System.Diagnostics.Stopwatch.StartNew();
            try
            {
                Prg.GetMethod("MyMain", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                watchdog.Dispose();
                File.Delete(diagnose);
                if (Directory.Exists(aside))
                    Directory.Move(aside, diagnose);
            }
            Assert.InRange(watch.Elapsed.TotalSeconds, 0, 15);
            Assert.Null(Field(Prg, "frmMain"));
        }

        [Fact]
        public void StartsProfessionalAndSavesOnExit()
        {
            string configBin = Path.Combine(Dir, "config.bin");
            string dataFile = Path.Combine(Dir, "cymeRoData.xml");
            string rating = null, title = null;
            bool[] enabled = null;
            bool mailMenu = true, testDecoder = true;
            // a first start of this version: FrmAlbeVex upgrades (reloads) the settings
            Settings["ApplicationVersion"] = "---";
            Settings["testVersatileSerialisation"] = true;
            // settings only read (other tests may have set some in this process)
            string[] names = { "CreateTablesStr", "CreateDbStr", "CymeRoConnectionStr", "UdpNetSegment", "ValidClients" };
            Func<string, string> text = n => Settings[n] is StringCollection c ? string.Join(",", c.Cast<string>()) : (string)Settings[n];
            string[] held = names.Select(text).ToArray();
            List<string> modals = RunProgram(main =>
            {
                testDecoder = (bool)Settings["testVersatileSerialisation"];
                Assert.Same(Field(Prg, "CymeroCtrl"), Field(main, "_cymeRoCtrl"));
                rating = ((OeSi)Field(Prg, "oeSi")).Rating.ToString();
                title = main.Text;
                enabled = new[] { "tsBtnHk", "tsBtnTables", "tsBtn24h", "tsBtnLogging", "tsBtnSchema", "mnuSettings" }
                    .Select(n => ((ToolStripItem)Field(main, n)).Enabled).ToArray();
                mailMenu = ((ToolStripItem)Field(main, "mnuMailEventDef")).Available;
                // both come back from memory on exit
                File.Delete(configBin);
                File.Delete(dataFile);
            });
            // no valid port stored: the picker asks, is cancelled, and a message says so
            Assert.Equal(new[] { "SeriellSettingFrm", "MessageBoxForm" }, modals);
            Assert.Equal("Professional", rating);
            Assert.EndsWith(" - Professional", title);
            Assert.All(enabled, Assert.True);
            Assert.False(mailMenu);
            Assert.False(testDecoder);
            Assert.True(File.Exists(configBin));
            // the upgraded version mark is only in memory until CleanUp saves the settings
            Settings.Reload();
            Assert.Equal(Asm.GetName().Version.ToString(), Settings["ApplicationVersion"]);
            // they come back as they were, not empty (Mono saved those still at their default empty)
            Assert.Equal(held, names.Select(text));
            Assert.DoesNotContain("", held);
            CymeRoDataSet back = new CymeRoDataSet();
            back.ReadXml(dataFile);
            Assert.Equal(551, back.tblParameter.Rows.Count);
        }
    }
}
