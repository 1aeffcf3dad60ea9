/*
 * These tests run the whole program through RunProgram and work its main window. One opens each
 * screen from its button or menu and checks the MDI children and three window arrangements; the
 * other picks a schema in the settings window and checks it is applied and saved. Modal windows
 * are recorded in order, and the first two come from start-up, hence Skip(2).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static AlbeVex.Tests.ProgramStartTests;

namespace AlbeVex.Tests
{
    public class ScreensTests
    {
        /// <summary>
        /// Sorted, so the check does not depend on the order in which the windows opened.
        /// </summary>
        static string[] Children(FrmAlbeVex main) => main.MdiChildren.Select(c => c.GetType().Name).OrderBy(n => n).ToArray();

        [Fact]
        public void EachScreenOpensFromItsButtonOrMenu()
        {
            string[] opened = null;
            int[][] layouts = null;
            List<string> modals = RunProgram(main =>
            {
                foreach (string item in new[] { "tsBtnHk", "tsBtnTables", "tsBtn24h", "tsBtnLogging", "mnuSettings",
                    "diagnoseToolStripMenuItem", "AboutCymero", "LookForUpdates", "registrierenToolStripMenuItem" })
                    Click(main, item);
                opened = Children(main);
                // distinct Left and Top values after Kaskadieren, Horizontal, Vertikal
                layouts = new[] { "kaskadierenToolStripMenuItem", "anrrangierenToolStripMenuItem", "vertikalToolStripMenuItem" }
                    .Select(item =>
                    {
                        Click(main, item);
                        // Counts distinct Left and distinct Top values among the children.
                        return new[] { main.MdiChildren.Select(c => c.Left).Distinct().Count(), main.MdiChildren.Select(c => c.Top).Distinct().Count() };
                    }).ToArray();
            });
            Assert.Equal(new[] { "FormSettings", "FrmBraradorInfo" }, modals.Skip(2));
            Assert.Equal(new[] { "Form24h", "FormDataLogger", "FormDiag", "FormHK", "FormTabellen", "FrmBraradorWeb", "FrmBraradorWeb" }, opened);
            // Seven children: cascading gives 7 distinct values on both axes, horizontal gives one
            // Left and 7 Tops, vertical 7 Lefts and one Top.
            Assert.Equal(new[] { new[] { 7, 7 }, new[] { 1, 7 }, new[] { 7, 1 } }, layouts);
        }

        [Fact]
        public void SchemaChosenInSettingsIsAppliedAndKept()
        {
            // An empty schema name makes the first click show a message and then the settings
            // window.
            Settings["SchemaName"] = "";
            Settings["SerUpdateInterval"] = 1;
            string[] opened = null;
            List<string> modals = RunProgram(main =>
            {
                // no schema yet: a message, then Settings, where it is chosen
                Click(main, "tsBtnSchema");
                Click(main, "tsBtnSchema");
                opened = Children(main);
            }, settings =>
            {
                ((TrackBar)Field(settings, "tbUpdateInterval")).Value = 7;
                ((TextBox)Field(settings, "txtSchema")).Text = Wmf;
                // Applying stores the interval and the schema path; after Reload the test reads
                // back the saved values, not the ones held in memory.
                Click(settings, "übernehmenToolStripMenuItem");
            });
            Assert.Equal(new[] { "MessageBoxForm", "FormSettings" }, modals.Skip(2));
            Assert.Equal(new[] { "FormActualData" }, opened);
            Settings.Reload();
            Assert.Equal(7, Settings["SerUpdateInterval"]);
            Assert.Equal(Wmf, Settings["SchemaName"]);
        }
    }
}
