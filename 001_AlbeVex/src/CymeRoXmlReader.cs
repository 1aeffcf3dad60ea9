/*
 * Loads old XML export files into the typed CymeRoDataSet the caller passes in, and can also apply
 * application settings. Each of the four public methods opens the file through an XmlReader and
 * lets an untyped DataSet infer tables from it. It then walks those tables by name and copies
 * matching rows, column by column, into new typed rows. The first method handles every table kind;
 * the other three each handle one. Rows are appended and the target tables are never cleared here,
 * so repeated calls add to what is already there. Any failure is caught, logged through
 * FileDiagnose, shown in a message box and returned as false.
 */
using System;
using System.Windows.Forms;
using System.Linq;

using System.Data;
using System.IO;
using System.Xml;

using AlbeVex.Properties;
using NorneLor.Diagnose;

namespace AlbeVex
{
    internal static class CymeRoXmlReader
    {
        /// <summary>
        ///     Reads the DataSet from old XML files.
        /// </summary>
        public static bool ReadOldCymeroDataXml(ref CymeRoDataSet cymeRoDataSet, string cymeRoDataSetFileName)
        {
            // Everything from opening the file to the last Add sits in one try. A missing file,
            // malformed XML, an absent column or an unconvertible value stops the import at that
            // point. Rows already added to cymeRoDataSet stay there even though false is returned.
            try
            {
                // The untyped DataSet accepts whatever tables and columns the file holds; mapping
                // them onto the typed tables happens in the loop below.
                DataSet dataSetReader = new DataSet();

                // read the XML-File
                using (XmlReader xmlReader = XmlReader.Create(cymeRoDataSetFileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    // ReadXml infers tables from element names. If the file has no inline schema,
                    // every inferred column is a string, so the Convert calls below parse text
                    // using the current culture. For example, under a culture with a comma decimal
                    // separator, "21.5" becomes 215. DTDs are prohibited, so a file containing one
                    // makes ReadXml throw, and with no resolver no external references are
                    // fetched.
                    dataSetReader.ReadXml(xmlReader);
                }

                // Tables are visited in the order ReadXml created them. Each name matches at most
                // one block below, names are compared exactly and case-sensitively, and tables
                // with any other name are skipped.
                foreach (DataTable dataTable in dataSetReader.Tables)
                {
                    // read parameter from dataReader
                    if (dataTable.TableName == "Parameter")
                    {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            // NewtblParameterRow creates a detached row with the typed table's
                            // columns. It only joins the table at Rows.Add, so a conversion that
                            // throws midway leaves no half-filled row in the table.
                            CymeRoDataSet.tblParameterRow parameterRow = cymeRoDataSet.tblParameter.NewtblParameterRow();
                            // A DBNull cell, which is what a row gets when its element is absent,
                            // makes Convert.ToInt32 throw and aborts the import. ToString on such
                            // a cell, as for Name, just yields an empty string.
                            parameterRow.paramNo = Convert.ToInt32(dataRow["ID"]);
                            parameterRow.paramName = dataRow["Name"].ToString();
                            parameterRow.paramValue = Convert.ToDouble(dataRow["Value"]);

                            cymeRoDataSet.tblParameter.Rows.Add(parameterRow);
                        }
                    }

                    // read temperatures from dataReader
                    if (dataTable.TableName == "Temperatures")
                    {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            CymeRoDataSet.tblTemperaturesRow temperatureRow = cymeRoDataSet.tblTemperatures.NewtblTemperaturesRow();
                            // In this table the old file keys channels by a column named "Nr",
                            // where Parameter uses "ID".
                            temperatureRow.channel = Convert.ToInt32(dataRow["Nr"]);
                            temperatureRow.channelName = dataRow["Name"].ToString();
                            temperatureRow.channelValue = Convert.ToDouble(dataRow["Value"]);

                            cymeRoDataSet.tblTemperatures.Rows.Add(temperatureRow);
                        }
                    }

                    // read digital output status from dataReader
                    if (dataTable.TableName == "DigiOut")
                    {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            CymeRoDataSet.tblDigiOutputRow digiOutputRow = cymeRoDataSet.tblDigiOutput.NewtblDigiOutputRow();
                            digiOutputRow.outputNo = Convert.ToInt32(dataRow["Nr"]);
                            digiOutputRow.outputName = dataRow["Name"].ToString();
                            // Convert.ToBoolean on text accepts only "True" or "False", in any
                            // case and ignoring surrounding whitespace. Values like "1" or "0"
                            // throw FormatException and end the import.
                            digiOutputRow.outputValue = Convert.ToBoolean(dataRow["Value"]);

                            cymeRoDataSet.tblDigiOutput.Rows.Add(digiOutputRow);
                        }
                    }

                    // read settings from dataReader
                    if (dataTable.TableName == "Settings")
                    {
                        // set the settings only if there was exactly one set of settings
                        if (dataTable.Rows.Count == 1)
                        {
                            // These assignments change the global Settings.Default. If one
                            // conversion throws, the values assigned before it stay changed in
                            // memory but Save is never reached. Zero rows or several rows leave
                            // the settings untouched.
                            Settings.Default.ComPort = dataTable.Rows[0]["ComPort"].ToString();
                            Settings.Default.BaudRate = Convert.ToInt32(dataTable.Rows[0]["BaudRate"]);
                            Settings.Default.DataLoggingActive = Convert.ToBoolean(dataTable.Rows[0]["DataLoggingActive"]);
                            Settings.Default.DiagPrefix = dataTable.Rows[0]["DiagPrefix"].ToString();
                            Settings.Default.Fontsize = Convert.ToInt32(dataTable.Rows[0]["FontSize"]);
                            Settings.Default.SchemaHeight = Convert.ToInt32(dataTable.Rows[0]["SchemaHeight"]);
                            Settings.Default.SchemaName = dataTable.Rows[0]["SchemaName"].ToString();
                            Settings.Default.SchemaWidth = Convert.ToInt32(dataTable.Rows[0]["SchemaWidth"]);
                            Settings.Default.Selection24h = Convert.ToInt64(dataTable.Rows[0]["Selection24h"]);
                            Settings.Default.SelectionLogger = Convert.ToInt64(dataTable.Rows[0]["SelectionLogger"]);
                            Settings.Default.SerUpdateInterval = Convert.ToInt32(dataTable.Rows[0]["SerUpdateInterval"]);
                            Settings.Default.VerboseLevel = Convert.ToInt32(dataTable.Rows[0]["VerboseLevel"]);

                            // Once saved, the settings persist even if a later table fails and the
                            // method returns false.
                            Settings.Default.Save();
                        }
                    }

                    // read 24h data from dataReader
                    if (dataTable.TableName == "Data24h")
                    {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            CymeRoDataSet.tblData24hRow dataRow24 = cymeRoDataSet.tblData24h.NewtblData24hRow();
                            // TimeStamp text is parsed by Convert.ToDateTime using the current
                            // culture's date format.
                            dataRow24.logTimeStamp = Convert.ToDateTime(dataRow["TimeStamp"]);

                            // set temperature data
                            for (int i = 1; i <= 16; i++)
                            {
                                // Columns are addressed by name through the row indexer. For i = 3
                                // this builds "T3", copying old column T3 into typed column T3, so
                                // both sides must use the names T1 to T16.
                                string tempName = String.Format("T{0}", i);
                                dataRow24[tempName] = Convert.ToDouble(dataRow[tempName]);
                            }

                            // set temperature setpoint
                            for (int i = 1; i <= 3; i++)
                            {
                                // Setpoints exist only for three channels; for example, i = 2
                                // reads and writes "T2Soll".
                                string tempSetpointName = String.Format("T{0}Soll", i);
                                dataRow24[tempSetpointName] = Convert.ToDouble(dataRow[tempSetpointName]);
                            }

                            dataRow24.TVL = Convert.ToDouble(dataRow["TVL"]);
                            dataRow24.TRL = Convert.ToDouble(dataRow["TRL"]);

                            // set lines status
                            for (int i = 1; i <= 16; i++)
                            {
                                // A1 to A16 hold the line states and are parsed with the same
                                // True/False rule as DigiOut.
                                string lineName = String.Format("A{0}", i);
                                dataRow24[lineName] = Convert.ToBoolean(dataRow[lineName]);
                            }

                            dataRow24["Durchfluss"] = Convert.ToDouble(dataRow["Durchfluss"]);

                            cymeRoDataSet.tblData24h.Rows.Add(dataRow24);
                        }
                    }

                    // read log data from dataReader
                    if (dataTable.TableName == "DataLog")
                    {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            CymeRoDataSet.tblDataLogRow dataLogRow = cymeRoDataSet.tblDataLog.NewtblDataLogRow();
                            // DataLog carries the same T, TSoll, TVL, TRL and A columns as
                            // Data24h, plus DT, Leistung and the daily and total columns.
                            dataLogRow.logTimeStamp = Convert.ToDateTime(dataRow["TimeStamp"]);

                            // set temperature data
                            for (int i = 1; i <= 16; i++)
                            {
                                string tempName = String.Format("T{0}", i);
                                dataLogRow[tempName] = Convert.ToDouble(dataRow[tempName]);
                            }

                            // set temperature setpoint
                            for (int i = 1; i <= 3; i++)
                            {
                                string tempSetpointName = String.Format("T{0}Soll", i);
                                dataLogRow[tempSetpointName] = Convert.ToDouble(dataRow[tempSetpointName]);
                            }

                            dataLogRow.TVL = Convert.ToDouble(dataRow["TVL"]);
                            dataLogRow.TRL = Convert.ToDouble(dataRow["TRL"]);
                            dataLogRow.DT = Convert.ToDouble(dataRow["DT"]);
                            dataLogRow.Durchfluss = Convert.ToDouble(dataRow["Durchfluss"]);
                            dataLogRow.Leistung = Convert.ToDouble(dataRow["Leistung"]);
                            // The source column is looked up as "Tagesleistung".
                            // DataColumnCollection falls back to a case-insensitive match when no
                            // column with the exact casing exists.
                            dataLogRow.TagesLeistung = Convert.ToDouble(dataRow["Tagesleistung"]);
                            dataLogRow.Gesamtleistung = Convert.ToDouble(dataRow["Gesamtleistung"]);

                            // set lines status
                            for (int i = 1; i <= 16; i++)
                            {
                                string lineName = String.Format("A{0}", i);
                                dataLogRow[lineName] = Convert.ToBoolean(dataRow[lineName]);
                            }

                            cymeRoDataSet.tblDataLog.Rows.Add(dataLogRow);
                        }
                    }
                }

                // True means nothing threw, not that anything was copied: a file with none of
                // these tables returns true and adds no rows.
                return true;
            }
            catch(Exception exception)
            {
                // Only exception.Message goes into the log and the dialog. MessageBox.Show blocks
                // this thread until the user dismisses it, so the caller receives false only after
                // that.
                string errorString = String.Format("Exception in CymeRoXmlReader.ReadOldCymeroDataXml: {0}", exception.Message);
                FileDiagnose.Instance.ReportError(errorString);
                MessageBox.Show(errorString, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        ///     Reads the DataSet from old XML files, 24h data only.
        /// </summary>
        public static bool ReadOldCymero24hDataXml(ref CymeRoDataSet cymeRoDataSet, string cymeRoDataSetFileName)
        {
            try
            {
                DataSet dataSetReader = new DataSet();

                // read the XML-File
                using (XmlReader xmlReader = XmlReader.Create(cymeRoDataSetFileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    dataSetReader.ReadXml(xmlReader);
                }

                // Same staging and Data24h mapping as ReadOldCymeroDataXml. Every other table,
                // including Settings, is ignored, so application settings stay as they are.
                foreach (DataTable dataTable in dataSetReader.Tables)
                {
                    // read 24h data from dataReader
                    if (dataTable.TableName == "Data24h")
                    {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            CymeRoDataSet.tblData24hRow dataRow24 = cymeRoDataSet.tblData24h.NewtblData24hRow();
                            dataRow24.logTimeStamp = Convert.ToDateTime(dataRow["TimeStamp"]);

                            // set temperature data
                            for (int i = 1; i <= 16; i++)
                            {
                                string tempName = String.Format("T{0}", i);
                                dataRow24[tempName] = Convert.ToDouble(dataRow[tempName]);
                            }

                            // set temperature setpoint
                            for (int i = 1; i <= 3; i++)
                            {
                                string tempSetpointName = String.Format("T{0}Soll", i);
                                dataRow24[tempSetpointName] = Convert.ToDouble(dataRow[tempSetpointName]);
                            }

                            dataRow24.TVL = Convert.ToDouble(dataRow["TVL"]);
                            dataRow24.TRL = Convert.ToDouble(dataRow["TRL"]);

                            // set lines status
                            for (int i = 1; i <= 16; i++)
                            {
                                string lineName = String.Format("A{0}", i);
                                dataRow24[lineName] = Convert.ToBoolean(dataRow[lineName]);
                            }

                            dataRow24["Durchfluss"] = Convert.ToDouble(dataRow["Durchfluss"]);

                            cymeRoDataSet.tblData24h.Rows.Add(dataRow24);
                        }
                    }
                }

                // A file without a Data24h table still returns true with nothing added.
                return true;
            }
            catch (Exception exception)
            {
                // The method name in the message tells which of the four imports failed.
                string errorString = String.Format("Exception in CymeRoXmlReader.ReadOldCymero24hDataXml: {0}", exception.Message);
                FileDiagnose.Instance.ReportError(errorString);
                MessageBox.Show(errorString, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        ///     Reads the DataSet from old XML files, DataLog data only.
        /// </summary>
        public static bool ReadOldCymeroDataLogXml(ref CymeRoDataSet cymeRoDataSet, string cymeRoDataSetFileName)
        {
            try
            {
                DataSet dataSetReader = new DataSet();

                // read the XML-File
                using (XmlReader xmlReader = XmlReader.Create(cymeRoDataSetFileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    dataSetReader.ReadXml(xmlReader);
                }

                // Only DataLog rows are copied; parameters, 24h data and settings in the same file
                // are skipped.
                foreach (DataTable dataTable in dataSetReader.Tables)
                {
                    // read log data from dataReader
                    if (dataTable.TableName == "DataLog")
                    {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            CymeRoDataSet.tblDataLogRow dataLogRow = cymeRoDataSet.tblDataLog.NewtblDataLogRow();
                            dataLogRow.logTimeStamp = Convert.ToDateTime(dataRow["TimeStamp"]);

                            // set temperature data
                            for (int i = 1; i <= 16; i++)
                            {
                                string tempName = String.Format("T{0}", i);
                                dataLogRow[tempName] = Convert.ToDouble(dataRow[tempName]);
                            }

                            // set temperature setpoint
                            for (int i = 1; i <= 3; i++)
                            {
                                string tempSetpointName = String.Format("T{0}Soll", i);
                                dataLogRow[tempSetpointName] = Convert.ToDouble(dataRow[tempSetpointName]);
                            }

                            dataLogRow.TVL = Convert.ToDouble(dataRow["TVL"]);
                            dataLogRow.TRL = Convert.ToDouble(dataRow["TRL"]);
                            dataLogRow.DT = Convert.ToDouble(dataRow["DT"]);
                            dataLogRow.Durchfluss = Convert.ToDouble(dataRow["Durchfluss"]);
                            dataLogRow.Leistung = Convert.ToDouble(dataRow["Leistung"]);
                            dataLogRow.TagesLeistung = Convert.ToDouble(dataRow["Tagesleistung"]);
                            dataLogRow.Gesamtleistung = Convert.ToDouble(dataRow["Gesamtleistung"]);

                            // set lines status
                            for (int i = 1; i <= 16; i++)
                            {
                                string lineName = String.Format("A{0}", i);
                                dataLogRow[lineName] = Convert.ToBoolean(dataRow[lineName]);
                            }

                            cymeRoDataSet.tblDataLog.Rows.Add(dataLogRow);
                        }
                    }
                }

                return true;
            }
            catch (Exception exception)
            {
                string errorString = String.Format("Exception in CymeRoXmlReader.ReadOldCymeroDataLogXml: {0}", exception.Message);
                FileDiagnose.Instance.ReportError(errorString);
                MessageBox.Show(errorString, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        ///     Reads the DataSet from old XML files, parameter data only.
        /// </summary>
        public static bool ReadOldCymeroDataParamXml(ref CymeRoDataSet cymeRoDataSet, string cymeRoDataSetFileName)
        {
            try
            {
                DataSet dataSetReader = new DataSet();

                // read the XML-File
                using (XmlReader xmlReader = XmlReader.Create(cymeRoDataSetFileName, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    dataSetReader.ReadXml(xmlReader);
                }

                // Only Parameter rows are copied, from the same ID, Name and Value columns the
                // full import reads.
                foreach (DataTable dataTable in dataSetReader.Tables)
                {
                    // read parameter from dataReader
                    if (dataTable.TableName == "Parameter")
                    {
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            CymeRoDataSet.tblParameterRow parameterRow = cymeRoDataSet.tblParameter.NewtblParameterRow();
                            parameterRow.paramNo = Convert.ToInt32(dataRow["ID"]);
                            parameterRow.paramName = dataRow["Name"].ToString();
                            parameterRow.paramValue = Convert.ToDouble(dataRow["Value"]);

                            cymeRoDataSet.tblParameter.Rows.Add(parameterRow);
                        }
                    }
                }

                return true;
            }
            catch (Exception exception)
            {
                string errorString = String.Format("Exception in CymeRoXmlReader.ReadOldCymeroDataParamXml: {0}", exception.Message);
                FileDiagnose.Instance.ReportError(errorString);
                MessageBox.Show(errorString, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
