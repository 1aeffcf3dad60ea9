/*
 * Moves finished diagnostic .log files into monthly zip archives in the diagnostics directory and
 * deletes each log once its archive is committed. DoZip lists the logs, skips the current
 * diagnostic file, derives an archive name from the file's month and passes each log to
 * AddToArchive. AddToArchive keeps one archive open in currentArchive. When the target name
 * changes, it commits the pending update, deletes the queued logs through ProcessDeleteList and
 * closes the archive before opening the next one. Logs wait in deleteList until a commit succeeds.
 * Errors are reported through FileDiagnose instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;


namespace NorneLor.Diagnose
{
    public class ZipDiag
    {
        ZipFile currentArchive;
        List<string> deleteList;

        public ZipDiag()
        {
            currentArchive = null;
            deleteList = new List<string>();
        }

        /// <summary>
        /// Deletes each queued log that still exists. The first exception ends the loop and is
        /// reported, so later files in the list stay on disk.
        /// </summary>
        void ProcessDeleteList()
        {
            try
            {
                foreach (string fn in deleteList)
                {
                    FileInfo fi = new FileInfo(fn);
                    if (fi.Exists)
                    {
                        fi.Delete();
                    }
                }

            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("ZipDiag.ProcessDeleteList : " + e.Message);
            }

        }

        void AddToArchive(string archiveName, string diagfile)
        {

            try
            {
                if (currentArchive != null)
                {
                    if (currentArchive.Name != archiveName)
                    {
                        if (currentArchive.IsUpdating)
                        {
                            try
                            {
                                currentArchive.CommitUpdate();
                            }
                            catch
                            {
                                // Logs queued for an archive that was not written must be kept.
                                deleteList.Clear();
                                // The rethrow lands in the outer catch, which reports it. The old
                                // archive stays open and the current log is neither added nor
                                // queued.
                                throw;
                            }
                        }
                        ProcessDeleteList();
                        deleteList.Clear();
                        currentArchive.Close();
                        currentArchive = null;
                    }
                }

                // An existing archive file is opened only when none is open. This lets an open
                // archive with the same name keep collecting entries in its pending update.
                FileInfo fi = new FileInfo(archiveName);

                if (fi.Exists == false)
                {
                    currentArchive = ZipFile.Create(archiveName);
                }
                else
                {
                    if (currentArchive == null)
                    {
                        currentArchive = new ZipFile(archiveName);
                    }

                }

                if (currentArchive.IsUpdating == false)
                {
                    currentArchive.BeginUpdate();
                }

                // The entry is stored under the bare file name. Its stream is read during
                // CommitUpdate, which is why the log is only queued for deletion here and not
                // deleted.
                currentArchive.Add(new StaticDataSource(diagfile), Path.GetFileName(diagfile));

                deleteList.Add(diagfile);
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("ZipDiag.AddToArchive : " + e.Message);
            }
        }



        public void DoZip()
        {
            try
            {
                currentArchive = null;
                string dirPath = FileDiagnose.Instance.DiagDir;
                string DiagFile = FileDiagnose.Instance.DiagFile;
                string FileAppName = FileDiagnose.Instance.DiagFilePrefix;

                string[] files = Directory.GetFiles(dirPath, "*.log");

                foreach (string diagfile in files)
                {
                    if (diagfile == DiagFile)
                        continue;

                    FileInfo fi = new FileInfo(diagfile);
                    // The name is the prefix, then the full month name in the current culture,
                    // then the four-digit year.
                    string ArchiveFile = Path.Combine(dirPath, FileAppName + fi.CreationTime.ToString("MMMMyyyy") + ".zip");

                    // If the creation time is later than the last write time, the archive is
                    // chosen by the month of the last write instead.
                    if (fi.CreationTime > fi.LastWriteTime)
                    {
                        ArchiveFile = Path.Combine(dirPath, FileAppName + fi.LastWriteTime.ToString("MMMMyyyy") + ".zip");
                    }

                    AddToArchive(ArchiveFile, diagfile);
                }

                // The loop leaves the last archive open with its update pending, so it is
                // committed, its logs deleted and it is closed here.
                if (currentArchive != null)
                {
                    if (currentArchive.IsUpdating)
                    {
                        currentArchive.CommitUpdate();
                    }
                    ProcessDeleteList();
                    currentArchive.Close();
                }
            }
            catch (Exception e)
            {
                FileDiagnose.Instance.ReportError("ZipDiag.DoZip : " + e.Message);
            }

        }
    }
}
