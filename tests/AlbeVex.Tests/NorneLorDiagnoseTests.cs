/*
 * Tests the NorneLor.Diagnose log: FileDiagnose writes entries filtered by verbosity level,
 * ZipDiag moves older logs into a per-month zip, and FormDiag shows, filters, saves and loads the
 * log view. All tests share the FileDiagnose singleton. Each test instance points it at a new temp
 * folder, and Dispose removes that folder again. UI waits pump the message loop through Until.
 * File dialogs are answered by a WinForms timer set up before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using NorneLor.Diagnose;
using Xunit;

namespace AlbeVex.Tests
{
    public class NorneLorDiagnoseTests : IDisposable
    {
        readonly FileDiagnose diag = FileDiagnose.Instance;
        /// <summary>
        /// Each test instance gets its own folder, so logs from different tests never mix.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "nl" + Guid.NewGuid().ToString("N"))).FullName;

        public NorneLorDiagnoseTests() { diag.DiagDir = dir; }

        public void Dispose() { diag.Dispose(); Directory.Delete(dir, true); }

        /// <summary>
        /// This polls up to 300 times with a 10 ms sleep, so it waits about three seconds. DoEvents
        /// lets the form timers and updates run on this thread, and the last check decides the
        /// result.
        /// </summary>
        static bool Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++) { Application.DoEvents(); Thread.Sleep(10); }
            return done();
        }

        /// <summary>
        /// The log is read as UTF-16. A missing file reads as empty, so a Contains check fails
        /// instead of throwing.
        /// </summary>
        string Log() => File.Exists(diag.DiagFile) ? File.ReadAllText(diag.DiagFile, Encoding.Unicode) : "";

        [Fact]
        public void FileDiagnoseWritesOnlyAtOrAboveVerboseLevel()
        {
            // At the Warning level, errors and warnings are written but info is dropped.
            diag.VerboseLevel = VerboseLevel.Warning;
            diag.Start();
            diag.ReportError("e1");
            diag.ReportWarning("w1");
            diag.ReportInfo("i1");
            diag.Stop();
            // Each entry is marked with its level, for example "-E:" before an error text.
            Assert.Contains("-E:e1", Log());
            Assert.Contains("-W:w1", Log());
            Assert.DoesNotContain("i1", Log());
        }

        [Fact]
        public void ZipDiagMovesOldLogsIntoTheMonthsZip()
        {
            string old = Path.Combine(dir, "Diag_20200115.log");
            File.WriteAllText(old, "alt");
            // The file's date puts it in January 2020, not the current day.
            File.SetLastWriteTime(old, new DateTime(2020, 1, 15));
            File.WriteAllText(diag.DiagFile, "heute");
            new ZipDiag().DoZip();
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(diag.DiagFile));
            // The zip is named after the month, e.g. "Diag_January2020.zip" under an English
            // culture.
            using (var zip = new ZipFile(Path.Combine(dir, "Diag_" + new DateTime(2020, 1, 15).ToString("MMMMyyyy") + ".zip")))
                Assert.NotNull(zip.GetEntry("Diag_20200115.log"));
        }

        // answers the next file dialog with the given file name
        static void AnswerFileDialog(string fileName)
        {
            // A WinForms timer ticks on the UI thread while the modal dialog's own loop runs.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The first open form that is not a FormDiag is taken to be the dialog.
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is FormDiag));
                if (dlg == null) return;
                // The timer stops first, so the dialog is answered only once.
                timer.Stop();
                All(dlg).OfType<ComboBox>().First(c => c.Text.Contains("dgs")).Text = fileName;
                ((Button)dlg.AcceptButton).PerformClick();
            };
            timer.Start();
        }

        /// <summary>
        /// Yields every control under p, each parent before its children.
        /// </summary>
        static IEnumerable<Control> All(Control p) => p.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Fact]
        public void FormDiagShowsTheLogLines()
        {
            diag.VerboseLevel = VerboseLevel.Info;
            diag.Start();
            diag.ReportError("aus der Datei");
            // The line may reach the file later, so the test waits before FormDiag reads it.
            Assert.True(Until(() => Log().Contains("aus der Datei")));
            using (var form = new FormDiag())
            {
                form.Show();
                RichTextBox rtb = form.Controls.OfType<RichTextBox>().Single();
                Assert.Contains("-E:aus der Datei", rtb.Text);
                ToolStrip bar = (ToolStrip)form.Controls["toolStrip1"];
                // the form is online from its start: "enable" cannot be pressed (Mono's PerformClick would
                // click it disabled too), so each line is shown once
                ToolStripItem enable = bar.Items["tsbtnDiagEnable"];
                if (enable.Enabled)
                    enable.PerformClick();
                diag.ReportWarning("neu gemeldet");
                Assert.True(Until(() => rtb.Text.Contains("-W:neu gemeldet")));
                // If the first and last index match, the line was shown only once.
                Assert.Equal(rtb.Text.IndexOf("neu gemeldet"), rtb.Text.LastIndexOf("neu gemeldet"));
                ToolStripItem filter = bar.Items["tstxtFilter"];
                // A width of zero would mean the filter box was never laid out.
                Assert.True(filter.Bounds.Width > 0);
                filter.Text = "neu";
                bar.Items["tsbtnDoFilterTxt"].PerformClick();
                Assert.Contains("-W:neu gemeldet", rtb.Text);
                Assert.DoesNotContain("aus der Datei", rtb.Text);
            }
        }

        [Fact]
        public void FormDiagSettingsSaveToDgsAndLoadBack()
        {
            string dgs = Path.Combine(dir, "test.dgs");
            using (var form = new FormDiag())
            {
                form.Show();
                RichTextBox rtb = form.Controls.OfType<RichTextBox>().Single();
                rtb.Text = "alpha beta";
                rtb.Select(0, 5);
                rtb.ContextMenuStrip.Items[1].PerformClick();   // Auswahl einfärben
                rtb.Font = new Font(rtb.Font.FontFamily, 13f);
                // PerformClick blocks until the modal dialog closes, so the answer must be set up
                // first.
                AnswerFileDialog(dgs);
                ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[1].PerformClick();   // speichern unter
            }
            using (var form = new FormDiag())
            {
                form.Show();
                AnswerFileDialog(dgs);
                ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[2].PerformClick();   // laden
                Assert.Equal(13f, form.Controls.OfType<RichTextBox>().Single().Font.Size);
                // The saved colouring is read from a private field; its only key is the text
                // selected from 0 to 5, "alpha".
                var selections = (Dictionary<string, Einstellungen>)typeof(FormDiag).GetField("selections", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(new[] { "alpha" }, selections.Keys);
            }
        }
    }
}
