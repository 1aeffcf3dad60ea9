/*
 * Moves CymeRo data between the typed CymeRoDataSet and SQL Server. Every adapter and connection
 * takes its connection string from Settings.Default.CymeRoConnectionStr. The commit methods for
 * the 24h and log tables first try a plain adapter Update. If that fails, they query the server
 * for each row's logTimeStamp, remove the rows that already exist, and try once more. Other
 * members create the database and its tables from scripts in settings, load and store the three
 * definition tables, and trim a table's rows by count or by age.
 */
namespace AlbeVex
{
    using AlbeVex.CymeRoDataSetTableAdapters;
    using AlbeVex.Properties;
    using NorneLor.Diagnose;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    internal class CymeRoSqlSrv
    {
        /// <summary>
        /// The exception thrown here is caught at once. When UseSqlServer is off, the constructor
        /// only reports the error and still completes.
        /// </summary>
        public CymeRoSqlSrv()
        {
            try
            {
                if (!Settings.Default.UseSqlServer)
                {
                    throw new ArgumentException("Sql Server soll nicht verwendet werden!");
                }
            }
            catch (Exception ex)
            {
                FileDiagnose.Instance.ReportError("CymeRoSqlSrv.CymeRoSqlSrv : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true if the first Update succeeds. Otherwise the rows whose timestamp is already
        /// stored are removed from t, and Update runs once more.
        /// </summary>
        public bool CommitData24h(CymeRoDataSet.tblData24hDataTable t)
        {
            if (this.updateData24h(t))
            {
                return true;
            }
            // The update is retried only when the duplicate cleanup succeeded; if cleanup fails,
            // false is returned without a second attempt.
            if (this.clearTbl24hFromDuplicates(t))
            {
                if (!this.updateData24h(t))
                {
                    FileDiagnose.Instance.ReportError("CymeRoSqlSrv.CommitData24h wiederholt fehlgeschlagen!");
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// One update of tblData24h; false when it throws.
        /// </summary>
        private bool updateData24h(CymeRoDataSet.tblData24hDataTable t)
        {
            try
            {
                tblData24hTableAdapter adapter = new tblData24hTableAdapter();
                // Each call builds a new adapter and sets its connection string before Update.
                adapter.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
                adapter.Update(t);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same two-step commit as CommitData24h, applied to tblDataLog.
        /// </summary>
        public bool CommitLogData(CymeRoDataSet.tblDataLogDataTable t)
        {
            if (this.updateDataLog(t))
            {
                return true;
            }
            if (this.clearTblLogFromDuplicates(t))
            {
                if (!this.updateDataLog(t))
                {
                    FileDiagnose.Instance.ReportError("CymeRoSqlSrv.CommitData24h wiederholt fehlgeschlagen!");
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// One update of tblDataLog; false when it throws.
        /// </summary>
        private bool updateDataLog(CymeRoDataSet.tblDataLogDataTable t)
        {
            try
            {
                tblDataLogTableAdapter adapter = new tblDataLogTableAdapter();
                adapter.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
                adapter.Update(t);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs one count query per row of t over a single open connection. Matches are collected
        /// first and removed in a second loop, because removing rows from t.Rows while enumerating
        /// it would throw.
        /// </summary>
        private bool clearTbl24hFromDuplicates(CymeRoDataSet.tblData24hDataTable t)
        {
            bool flag = false;
            try
            {
                // Clears every pooled connection, so the Open below makes a new physical
                // connection.
                SqlConnection.ClearAllPools();
                SqlConnection connection = new SqlConnection(Settings.Default.CymeRoConnectionStr);
                try
                {
                    connection.Open();
                    List<CymeRoDataSet.tblData24hRow> list = new List<CymeRoDataSet.tblData24hRow>();
                    foreach (CymeRoDataSet.tblData24hRow row in t.Rows)
                    {
                        string cmdText = "SELECT count(logTimeStamp) FROM tblData24h WHERE logTimeStamp = @timeStamp";
                        SqlCommand command = new SqlCommand(cmdText, connection);
                        command.Parameters.Add("timeStamp", SqlDbType.DateTime);
                        command.Parameters["timeStamp"].Value = row.logTimeStamp;
                        // A row is dropped if its timestamp is stored at least once. For example,
                        // if 1 of 3 rows already exists, t keeps 2 rows.
                        if (((int)command.ExecuteScalar()) > 0)
                        {
                            list.Add(row);
                        }
                    }
                    foreach (CymeRoDataSet.tblData24hRow row in list)
                    {
                        t.RemovetblData24hRow(row);
                    }
                    // Set only after every query and removal has run. If a query throws, t is left
                    // untouched, because removals start only after all counts are known.
                    flag = true;
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (Exception exception)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoSqlSrv.clearTbl24hFromDuplicates :" + exception.Message);
            }
            return flag;
        }

        /// <summary>
        /// Same duplicate check as clearTbl24hFromDuplicates, run against tblDataLog.
        /// </summary>
        private bool clearTblLogFromDuplicates(CymeRoDataSet.tblDataLogDataTable t)
        {
            bool flag = false;
            try
            {
                SqlConnection.ClearAllPools();
                SqlConnection connection = new SqlConnection(Settings.Default.CymeRoConnectionStr);
                try
                {
                    connection.Open();
                    List<CymeRoDataSet.tblDataLogRow> list = new List<CymeRoDataSet.tblDataLogRow>();
                    foreach (CymeRoDataSet.tblDataLogRow row in t.Rows)
                    {
                        string cmdText = "SELECT count(logTimeStamp) FROM tblDataLog WHERE logTimeStamp = @timeStamp";
                        SqlCommand command = new SqlCommand(cmdText, connection);
                        command.Parameters.Add("timeStamp", SqlDbType.DateTime);
                        command.Parameters["timeStamp"].Value = row.logTimeStamp;
                        if (((int)command.ExecuteScalar()) > 0)
                        {
                            list.Add(row);
                        }
                    }
                    foreach (CymeRoDataSet.tblDataLogRow row in list)
                    {
                        t.RemovetblDataLogRow(row);
                    }
                    flag = true;
                }
                finally
                {
                    connection.Close();
                }
            }
            catch (Exception exception)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoSqlSrv.clearTblLogFromDuplicates :" + exception.Message);
            }
            return flag;
        }

        /// <summary>
        /// Fills tblDigiOutput, tblParameter and tblTemperatures in that order. ClearBeforeFill
        /// replaces existing rows instead of appending to them. If one fill throws, the tables
        /// filled before it keep their new rows and the later tables are left as they were.
        /// </summary>
        public bool FillDataSetForStartUp(CymeRoDataSet ds)
        {
            try
            {
                tblDigiOutputTableAdapter adapter = new tblDigiOutputTableAdapter();
                adapter.ClearBeforeFill = true;
                adapter.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
                adapter.Fill(ds.tblDigiOutput);
                tblParameterTableAdapter adapter2 = new tblParameterTableAdapter();
                adapter2.ClearBeforeFill = true;
                adapter2.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
                adapter2.Fill(ds.tblParameter);
                tblTemperaturesTableAdapter adapter3 = new tblTemperaturesTableAdapter();
                adapter3.ClearBeforeFill = true;
                adapter3.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
                adapter3.Fill(ds.tblTemperatures);
                return true;
            }
            catch (Exception exception)
            {
                // Formats the whole exception, stack trace included, and both logs it and shows it
                // in a message box.
                string message = string.Format("Exception in CymeRoSqlSrv.FillDataSetForStartUp: {0} ", exception);
                FileDiagnose.Instance.ReportError(message);
                MessageBox.Show(message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when Open succeeds and the connection reports Open. Any exception
        /// gives false.
        /// </summary>
        public bool VerifyConnectionString()
        {
            SqlConnection connection = new SqlConnection(Settings.Default.CymeRoConnectionStr);
            try
            {
                connection.Open();
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                    return true;
                }
                connection.Close();
                return false;
            }
            catch
            {
                connection.Close();
                return false;
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the tables are created only after CreateDb succeeds.
        /// Pools are cleared before and after, so later connections are opened fresh.
        /// </summary>
        public bool CreateCymeRoDb()
        {
            bool flag = false;
            try
            {
                SqlConnection.ClearAllPools();
                if (this.CreateDb() && this.CreateTables())
                {
                    flag = true;
                }
                SqlConnection.ClearAllPools();
            }
            catch (Exception exception)
            {
                FileDiagnose.Instance.ReportError("CymeRoSqlSrv.CreateCymeRoDb : " + exception.Message);
            }
            return flag;
        }

        /// <summary>
        /// Runs the Settings.Default.CreateTablesStr script against the configured catalog. On
        /// failure it shows a message box and returns false.
        /// </summary>
        private bool CreateTables()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Settings.Default.CymeRoConnectionStr);
            SqlConnection connection = new SqlConnection(builder.ConnectionString);
            SqlCommand command = new SqlCommand(Settings.Default.CreateTablesStr, connection);
            try
            {
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show("Exception in CymeRoSqlSrv.CreateTables: " + exception.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs Settings.Default.CreateDbStr on a connection to master instead of the configured
        /// catalog, because a connection to a catalog that does not yet exist would fail to open.
        /// </summary>
        private bool CreateDb()
        {
            string cmdText = Settings.Default.CreateDbStr;
            SqlConnectionStringBuilder builder2 = new SqlConnectionStringBuilder(Settings.Default.CymeRoConnectionStr);
            builder2.InitialCatalog = "master";
            SqlConnection connection = new SqlConnection(builder2.ConnectionString);
            SqlCommand command = new SqlCommand(cmdText, connection);
            try
            {
                connection.Open();
                command.ExecuteNonQuery();
                connection.Close();
                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Exception in CymeRoSqlSrv.CreateDb: " + exception.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        /// <summary>
        /// Writes the three definition tables back in the same order as FillDataSetForStartUp. The
        /// first exception stops the remaining updates, is logged, and makes the method return
        /// false.
        /// </summary>
        public bool CommitDefTables(CymeRoDataSet ds)
        {
            bool flag = false;
            try
            {
                tblDigiOutputTableAdapter adapter = new tblDigiOutputTableAdapter();
                adapter.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
                adapter.Update(ds.tblDigiOutput);
                tblParameterTableAdapter adapter2 = new tblParameterTableAdapter();
                adapter2.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
                adapter2.Update(ds.tblParameter);
                tblTemperaturesTableAdapter adapter3 = new tblTemperaturesTableAdapter();
                adapter3.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
                adapter3.Update(ds.tblTemperatures);
                flag = true;
            }
            catch (Exception exception)
            {
                FileDiagnose.Instance.ReportError("Exception in CymeRoSqlSrv.CommitDefTables :" + exception.Message);
            }
            return flag;
        }

        /// <summary>
        /// Updates all five tables in turn, with no duplicate cleanup. It catches nothing, so any
        /// exception reaches the caller, and the tables updated before the failure stay committed.
        /// </summary>
        public static void DataSetToDb(CymeRoDataSet ds)
        {
            tblData24hTableAdapter adapter = new tblData24hTableAdapter();
            adapter.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
            adapter.Update(ds.tblData24h);
            tblDataLogTableAdapter adapter2 = new tblDataLogTableAdapter();
            adapter2.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
            adapter2.Update(ds.tblDataLog);
            tblDigiOutputTableAdapter adapter3 = new tblDigiOutputTableAdapter();
            adapter3.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
            adapter3.Update(ds.tblDigiOutput);
            tblParameterTableAdapter adapter4 = new tblParameterTableAdapter();
            adapter4.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
            adapter4.Update(ds.tblParameter);
            tblTemperaturesTableAdapter adapter5 = new tblTemperaturesTableAdapter();
            adapter5.Connection.ConnectionString = Settings.Default.CymeRoConnectionStr;
            adapter5.Update(ds.tblTemperatures);
        }

        /// <summary>
        /// Returns true if any row was removed. Rows.Remove drops a row from the table outright
        /// instead of marking it Deleted, so a later adapter Update sends no DELETE for it.
        /// </summary>
        public static bool LimitTable(DataTable tbl)
        {
            bool flag = false;
            DataRow[] rowArray = null;
            DateTime time = DateTime.Now;
            switch (((SelectMode)Settings.Default.DataDepthSelectMode))
            {
                case SelectMode.smCount:
                    {
                        int dataDepthRecordCount = Settings.Default.DataDepthRecordCount;
                        // Sorts newest first, then removes every row from index
                        // DataDepthRecordCount onward, keeping the newest ones. With a count of
                        // 100 and 150 rows, the 50 oldest go; with 100 rows or fewer, nothing is
                        // removed.
                        rowArray = tbl.Select(null, "logTimeStamp DESC");
                        for (int i = dataDepthRecordCount; i < rowArray.Length; i++)
                        {
                            tbl.Rows.Remove(rowArray[i]);
                            flag = true;
                        }
                        return flag;
                    }
                case SelectMode.smDynHours:
                    {
                        TimeSpan span = new TimeSpan(Settings.Default.DataDepthDynHours, 0, 0);
                        time = DateTime.Now - span;
                        // Removes rows older than now minus DataDepthDynHours. For example, with
                        // 24 hours at 12:00, every row stamped before 12:00 the previous day is
                        // dropped.
                        rowArray = tbl.Select(string.Format("logTimeStamp<'{0}'", time), "logTimeStamp DESC");
                        foreach (DataRow row in rowArray)
                        {
                            tbl.Rows.Remove(row);
                            flag = true;
                        }
                        return flag;
                    }
            }
            return flag;
        }
    }
}
