/*
 * Checks that CymeRoControl's data set survives a restart through cymeRoData.xml, and that an
 * unreadable main file falls back on the backup. It also covers the old CymeroData format being
 * read and padded, FormSettings' discard reloading saved parameters, and the DsSchema layout round
 * trip. WithDataFile wraps each controller test: it puts the user's data file and backup aside,
 * writes the content under test, runs the body and restores the files. Each controller is disposed
 * before the next is built, and that disposal writes the file the next instance reads.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace AlbeVex.Tests
{
    public class DataSetTests
    {
        // CymeRoControl keeps its data in MyDocuments/AlbeVex; Mono fixes that folder from HOME at
        // start-up, so the files found there are put aside for the test and restored afterwards.
        static readonly string Dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "AlbeVex");
        /// <summary>
        /// The main data file; its backup is the same name with the .~xml extension.
        /// </summary>
        static readonly string DataFile = Path.Combine(Dir, "cymeRoData.xml");

        /// <summary>
        /// Null content starts the body with no data file at all, and any other content becomes the
        /// main file as written.
        /// </summary>
        static void WithDataFile(string content, Action run)
        {
            string[] files = { DataFile, Path.ChangeExtension(DataFile, ".~xml") };
            // without this marker the controller copies the schema files from the runner's folder
            string marker = Path.Combine(Dir, "Schema", "400101.wmf");
            // Records whether the test created the marker, so only a marker it made is removed
            // again. An empty file is enough, since the marker only has to exist.
            bool ownMarker = !File.Exists(marker);
            Directory.CreateDirectory(Path.GetDirectoryName(marker));
            if (ownMarker)
                File.WriteAllBytes(marker, new byte[0]);
            foreach (string f in files)
                if (File.Exists(f))
                    File.Copy(f, f + ".test", true);
            try
            {
                foreach (string f in files)
                    File.Delete(f);
                if (content != null)
                    File.WriteAllText(DataFile, content);
                run();
            }
            finally
            {
                // Deletes whatever the body left and moves the saved copies back, even when an
                // assertion failed; File.Delete on a missing file does not throw.
                foreach (string f in files)
                {
                    File.Delete(f);
                    if (File.Exists(f + ".test"))
                        File.Move(f + ".test", f);
                }
                if (ownMarker)
                    File.Delete(marker);
            }
        }

        [Fact]
        public void DataOutlivesRestart()
        {
            WithDataFile(null, () =>
            {
                // A fixed stamp lets the read-back row be compared for exact equality.
                DateTime t = new DateTime(2024, 5, 6, 7, 8, 9);
                CymeRoControl first = new CymeRoControl();
                first.CymeRoDataSet.tblParameter.Rows[5]["paramValue"] = 42.0;
                CymeRoDataSet.tblDataLogRow log = first.CymeRoDataSet.tblDataLog.NewtblDataLogRow();
                log.logTimeStamp = t;
                log.TVL = 55.5;
                first.CymeRoDataSet.tblDataLog.Rows.Add(log);
                // Disposing writes the data set, so the second instance below starts from what the
                // first one held.
                first.Dispose();

                CymeRoControl second = new CymeRoControl();
                CymeRoDataSet ds = second.CymeRoDataSet;
                second.Dispose();
                // The default tables are complete next to the saved values: 16 temperatures, 16
                // digital outputs and 551 parameters.
                Assert.Equal(new[] { 16, 16, 551 }, new[] { ds.tblTemperatures.Rows.Count, ds.tblDigiOutput.Rows.Count, ds.tblParameter.Rows.Count });
                Assert.Equal(42.0, ((CymeRoDataSet.tblParameterRow)ds.tblParameter.Rows[5]).paramValue);
                CymeRoDataSet.tblDataLogRow back = (CymeRoDataSet.tblDataLogRow)ds.tblDataLog.Rows[0];
                Assert.Equal(t, back.logTimeStamp);
                Assert.Equal(55.5, back.TVL);

                // a main file that no longer reads: the backup the second start made is taken
                File.WriteAllText(DataFile, "kein XML");
                CymeRoControl third = new CymeRoControl();
                third.Dispose();
                // Read after Dispose: the data set object stays readable once its controller is
                // gone.
                Assert.Equal(42.0, ((CymeRoDataSet.tblParameterRow)third.CymeRoDataSet.tblParameter.Rows[5]).paramValue);
            });
        }

        [Fact]
        public void VerwerfenInSettingsKeepsTheLoadedParameters()
        {
            WithDataFile(null, () =>
            {
                CymeRoControl first = new CymeRoControl();
                first.CymeRoDataSet.tblParameter.Rows[5]["paramValue"] = 42.0;
                first.Dispose();

                CymeRoControl ctrl = new CymeRoControl();
                ctrl.CymeRoDataSet.tblParameter.Rows[5]["paramValue"] = 7.0;
                // The discard item must reload the saved 42 and replace the unsaved 7 set above.
                using (FormSettings settings = new FormSettings(null) { CymeRoCtrl = ctrl })
                    ProgramStartTests.Click(settings, "verwerfenToolStripMenuItem");
                CymeRoDataSet ds = ctrl.CymeRoDataSet;
                ctrl.Dispose();
                Assert.Equal(551, ds.tblParameter.Rows.Count);
                Assert.Equal(42.0, ((CymeRoDataSet.tblParameterRow)ds.tblParameter.Rows[5]).paramValue);
            });
        }

        [Fact]
        public void OldDataFileIsReadAndPadded()
        {
            StringBuilder old = new StringBuilder("<CymeroData>");
            for (int i = 0; i < 551; i++)
                old.AppendFormat("<Parameter><ID>{0}</ID><Name>P{0}</Name><Value>{1}</Value></Parameter>", i, i % 7);
            old.Append("<Temperatures><Nr>1</Nr><Name>Kessel</Name><Value>61.5</Value></Temperatures>");
            old.Append("<DataLog><TimeStamp>2020-01-02T03:04:05</TimeStamp>");
            for (int i = 1; i <= 16; i++)
                old.AppendFormat("<T{0}>{0}</T{0}><A{0}>true</A{0}>", i);
            old.Append("<T1Soll>1</T1Soll><T2Soll>2</T2Soll><T3Soll>3</T3Soll><TVL>50</TVL><TRL>30</TRL><DT>20</DT><Durchfluss>5</Durchfluss>");
            old.Append("<Leistung>6</Leistung><Tagesleistung>7</Tagesleistung><Gesamtleistung>8</Gesamtleistung></DataLog></CymeroData>");
            WithDataFile(old.ToString(), () =>
            {
                CymeRoControl ctrl = new CymeRoControl();
                CymeRoDataSet ds = ctrl.CymeRoDataSet;
                ctrl.Dispose();
                Assert.Equal(5.0, ((CymeRoDataSet.tblParameterRow)ds.tblParameter.Rows[12]).paramValue);
                // a single old temperature row is replaced by the 16 defaults
                Assert.Equal("T16", ((CymeRoDataSet.tblTemperaturesRow)ds.tblTemperatures.Rows[15]).channelName);
                // The old Tagesleistung element ends up in the TagesLeistung column.
                Assert.Equal(7.0, ((CymeRoDataSet.tblDataLogRow)ds.tblDataLog.Rows[0]).TagesLeistung);
            });
        }

        [Fact]
        public void SchemaLayoutLoadsBack()
        {
            // built, moved and saved the way FormActualData does
            DsSchema written = new DsSchema();
            // Both rows start at (10, 20), visible, with the same format text.
            foreach (string name in new[] { "lblT1", "ledA1" })
            {
                DsSchema.SchemaControlRow row = written.SchemaControl.NewSchemaControlRow();
                row.Name = name;
                row.Text = "{0} °C";
                row.X = 10;
                row.Y = 20;
                row.Visible = true;
                written.SchemaControl.Rows.Add(row);
            }
            DsSchema.SchemaSizeRow size = written.SchemaSize.NewSchemaSizeRow();
            size.Width = 800;
            size.Height = 600;
            written.SchemaSize.Rows.Add(size);
            // Select builds its array with the table's own row type, so the cast to
            // SchemaControlRow[] succeeds.
            DsSchema.SchemaControlRow[] hit = written.SchemaControl.Select("Name = 'ledA1'") as DsSchema.SchemaControlRow[];
            hit[0].X = 300;
            hit[0].Visible = false;
            written.AcceptChanges();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            written.WriteXml(file);

            DsSchema read = new DsSchema();
            read.ReadXml(file);
            File.Delete(file);
            DsSchema.SchemaControlRow moved = read.SchemaControl.Single(r => r.Name == "ledA1");
            // Only ledA1 was changed: X became 300 and Visible false, while Y and Text keep the
            // values written.
            Assert.Equal(new object[] { 300, 20, false, "{0} °C" }, new object[] { moved.X, moved.Y, moved.Visible, moved.Text });
            DsSchema.SchemaSizeRow sizeBack = (DsSchema.SchemaSizeRow)read.SchemaSize.Rows[0];
            Assert.Equal(800, sizeBack.Width);
            // no form size saved: the typed access throws and FormActualData keeps its size
            Assert.Throws<StrongTypingException>(() => sizeBack.FormWidth);
        }
    }
}
