/*
 * Builds the outgoing synchronisation message by writing tab-separated records to a
 * caller-supplied StreamWriter, between one header line and one footer line. PrepareSyncData picks
 * one of three shapes: a device-registration message when no device id is known, a functions-only
 * message, or a full message. The full message carries system info, parameters, embedded files,
 * GPS tracks, upload listings and changed table rows. GPS files are renamed to a sending extension
 * once written, and RevertGPS2Sent later deletes or restores them from the exchange result; a
 * static semaphore keeps those two steps from overlapping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Milerix.Harmonie
{
    class SyncDataPreparer
    {
        /// <summary>
        /// Static, so it is shared by every instance: a GPS preparation and a GPS revert never work
        /// on the GPS folder at the same time. With a single slot it acts as a plain async lock.
        /// </summary>
        static SemaphoreSlim semaphoreSlimGps = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Extensions for the two GPS file formats and their in-flight counterparts. A file goes
        /// from the plain to the sending extension once written into a message, and back again if
        /// the exchange does not succeed.
        /// </summary>
        static readonly string gpsFileExtention = ".gps";
        static readonly string gpsFileSendingExtention = ".gpssending";
        static readonly string gps2FileExtention = ".gps2";
        static readonly string gps2FileSendingExtention = ".gps2sending";


        /// <summary>
        /// Keeps the writer that every record goes to; header and footer throw
        /// ArgumentNullException when it is null.
        /// </summary>
        public SyncDataPreparer(StreamWriter foutp)
        {
            Foutp = foutp;
        }

        private StreamWriter Foutp { get; set; }

        /// <summary>
        /// Opens the database, writes one complete message to Foutp when one is due, closes the
        /// database and returns whether anything was written. An empty device id or "-1" marks an
        /// unregistered device: without any isSyncNeeded check, only a newDevc header, all system
        /// info (mask 15) and the footer are sent. Otherwise nothing at all is written when
        /// isSyncNeeded returns false.
        /// </summary>
        public async Task<bool> PrepareSyncData()
        {
            var stopWatch = System.Diagnostics.Stopwatch.StartNew();
            LogManager.Logger.InfoFormat("PrepareSyncData");

            bool bRes = false;
            SyncHelper.Instance.DataProvider.OpenDB();

            if (string.IsNullOrEmpty(SyncHelper.Instance.Project.DeviceId) ||
                string.Compare(SyncHelper.Instance.Project.DeviceId, "-1", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                PrepareSyncHeader("newDevc");
                GetSystemInformation(SYSINFOALL + "\t\n");
                PrepareSyncFooter();
                bRes = true;
            }
            else
            {
                if (await isSyncNeeded())
                {
                    // Exact equality: the short message goes out only when Functions is the sole
                    // flag. Functions combined with Forced, for instance, falls through to the
                    // full message.
                    if (SyncHelper.Instance.nSyncAllow == SyncAllow.Functions)
                    {
                        PrepareSyncHeader("fcnData");
                        await EmbedFunctionCalls();
                        PrepareSyncFooter();
                        bRes = true;
                    }
                    else
                    {
                        PrepareSyncHeader("synData");
                        // Mask 1024 selects only the INFO, MYIP and STAT records in
                        // GetSystemInformation, none of the PROC, MEMO, POWR or PLAT blocks.
                        GetSystemInformation("1024\t\n");  // toujours
                        PrepareApplParams();
                        PrepareSyncParams();
                        await EmbedFunctionCalls();
                        await EmbedSignatureFiles();
                        await EmbedTextFiles();
                        // GPS files read here are renamed to their sending extensions and stay
                        // that way until RevertGPS2Sent is called with the exchange result.
                        await PrepareGPS2Sent();
                        await PrepareFiles2Sent();
                        PrepareSyncTables();
                        PrepareSyncFooter();
                        bRes = true;
                    }
                }
            }

            SyncHelper.Instance.DataProvider.CloseDB();
            LogManager.Logger.InfoFormat("PrepareSyncData Done in {0}", stopWatch.Elapsed);
            return bRes;
        }

        /// <summary>
        /// Writes the local changes of every table whose direction includes TP_CL2SREV. Each of the
        /// three optional queries (insert, update, delete) turns every result row into one line:
        /// the IN, UP or DL tag, the table index, then each column in ToHRTString form followed by
        /// a tab. A two-column inserted row thus becomes
        /// "IN\t&lt;Tidx&gt;\t&lt;c1&gt;\t&lt;c2&gt;\t\n".
        /// </summary>
        private void PrepareSyncTables()
        {
            var tables = SyncHelper.Instance.Protocol.Tables.FindAll((t) => t.Sdir.HasFlag(Protocol.Table.TableDir.TP_CL2SREV));
            foreach (Protocol.Table table in tables)
            {
                // Raised before any query runs, so listeners hear about every selected table even
                // when all three query strings are empty.
                SyncHelper.Instance.Events.OnTableOperations(TableOperation.PrepareTable, table.Tidx, table.Name);
                List<SimpleResultObj> ret = null;

                if (!string.IsNullOrEmpty(table.Requests.SelectInsert))
                {
                    ret = SyncHelper.Instance.DataProvider.ExecuteSelect(table.Requests.SelectInsert, table.ColumnMapping);
                    foreach (var row in ret)
                    {
                        Foutp.Write("IN\t{0}\t", table.Tidx);
                        foreach (var col in row.ColumnList)
                        {
                            Foutp.Write(col.ToHRTString() + "\t");
                        }
                        Foutp.Write("\n");
                    }
                    LogManager.Logger.DebugFormat("{0} IN={1}", table.Name, ret.Count);
                }
                if (!string.IsNullOrEmpty(table.Requests.SelectUpdate))
                {
                    ret = SyncHelper.Instance.DataProvider.ExecuteSelect(table.Requests.SelectUpdate, table.ColumnMapping);
                    foreach (var row in ret)
                    {
                        Foutp.Write("UP\t{0}\t", table.Tidx);
                        foreach (var col in row.ColumnList)
                        {
                            Foutp.Write(col.ToHRTString() + "\t");
                        }
                        Foutp.Write("\n");
                    }
                    LogManager.Logger.DebugFormat("{0} UP={1}", table.Name, ret.Count);
                }
                if (!string.IsNullOrEmpty(table.Requests.SelectDelete))
                {
                    ret = SyncHelper.Instance.DataProvider.ExecuteSelect(table.Requests.SelectDelete, table.ColumnMapping);
                    foreach (var row in ret)
                    {
                        Foutp.Write("DL\t{0}\t", table.Tidx);
                        foreach (var col in row.ColumnList)
                        {
                            Foutp.Write(col.ToHRTString() + "\t");
                        }
                        Foutp.Write("\n");
                    }
                    LogManager.Logger.DebugFormat("{0} DL={1}", table.Name, ret.Count);
                }
            }
        }

        /// <summary>
        /// Holds the semaphore across both passes so RevertGPS2Sent cannot rename or delete files
        /// while they are being read or moved here. Old-format .gps files are written before .gps2
        /// files.
        /// </summary>
        private async Task PrepareGPS2Sent()
        {
            await semaphoreSlimGps.WaitAsync();
            try
            {
                await PrepareGPS2SentOldFile();
                await PrepareGPS2SentNewFile();
            }
            finally
            {
                semaphoreSlimGps.Release();
            }
        }
        /// <summary>
        /// Converts each semicolon-separated line of every .gps file into one GPSD record. Lines
        /// with fewer than eight fields are skipped. A ninth field, when present, fills the
        /// provider column; otherwise that column is empty. Every 'T' in the date field becomes a
        /// space, which turns a date-time separator into a blank.
        /// </summary>
        private async Task PrepareGPS2SentOldFile()
        {
            if (string.IsNullOrEmpty(SyncHelper.Instance.Project.GpsFilesPath))
            {
                return;
            }
            var dir = new DirectoryLister();
            // Counts written GPSD records, not files. It starts at 1 and grows by one per accepted
            // line, running on across all files.
            int nFile = 1;
            var files = await dir.GetFilesAsync(SyncHelper.Instance.Project.GpsFilesPath, "*" + gpsFileExtention);
            foreach (var file in files)
            {
                var filePath = Path.Combine(SyncHelper.Instance.Project.GpsFilesPath, file);
                // lecture fichier et generation ligne
                using (var reader = new StreamReader(await SyncHelper.Instance.FileStream.OpenStreamAsync(filePath)))
                {
                    // Peek returns -1 at the end of the stream, which ends the loop.
                    while (reader.Peek() > 0)
                    {
                        var line = reader.ReadLine();
                        var data = line.Split(';');
                        if (data.Length >= 8)
                        {
                            Foutp.Write("GPSD\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t\n",
                                    nFile++,
                                    data[0].Replace('T', ' '), // date
                                    data[1], // Lat
                                    data[2], // Longitude
                                    data[3], // TimeS
                                    data[4], // Accur (CellId)
                                    data[5], // SAT
                                    data[6], // Speed
                                    data[7], // Nav
                                    data.Length > 8 ? data[8] : string.Empty  // Provider
                                );
                        }
                    }
                    reader.Close();
                }
                // The rename comes only after the whole file is written, and marks it as in flight
                // so the next preparation does not pick it up again. Replace acts on the whole
                // path string.
                await SyncHelper.Instance.FileStream.MoveFileAsync(filePath, filePath.Replace(gpsFileExtention, gpsFileSendingExtention));
            }
        }

        /// <summary>
        /// Called after the exchange to settle the GPS files left in sending state. It waits on the
        /// same semaphore as PrepareGPS2Sent.
        /// </summary>
        public async Task RevertGPS2Sent(ErrorCodes currentErrorCode)
        {
            await semaphoreSlimGps.WaitAsync();
            try
            {
                await RevertGPS2SentInternal(currentErrorCode);
            }
            finally
            {
                semaphoreSlimGps.Release();
            }
        }
        /// <summary>
        /// Does nothing without a GPS folder; otherwise it settles the old-format files first, then
        /// the .gps2 files.
        /// </summary>
        private async Task RevertGPS2SentInternal(ErrorCodes currentErrorCode)
        {
            if (string.IsNullOrEmpty(SyncHelper.Instance.Project.GpsFilesPath))
            {
                return;
            }
            await RevertGPS2SentInternal(currentErrorCode, gpsFileExtention, gpsFileSendingExtention);
            await RevertGPS2SentInternal(currentErrorCode, gps2FileExtention, gps2FileSendingExtention);
        }

        /// <summary>
        /// For every file with the sending extension: on SendReceiveOk the file is deleted, as
        /// delivered. On any other code it is renamed back to the normal extension, so the next
        /// PrepareGPS2Sent lists it again.
        /// </summary>
        private async Task RevertGPS2SentInternal(ErrorCodes currentErrorCode, string normalExt, string sendingExt)
        {
            var dir = new DirectoryLister();
            var files = await dir.GetFilesAsync(SyncHelper.Instance.Project.GpsFilesPath, "*" + sendingExt);
            foreach (var file in files)
            {
                var filePath = Path.Combine(SyncHelper.Instance.Project.GpsFilesPath, file);
                if (ErrorCodes.SendReceiveOk == currentErrorCode)
                {
                    await SyncHelper.Instance.FileStream.DeleteFileAsync(filePath);
                }
                else
                {
                    await SyncHelper.Instance.FileStream.MoveFileAsync(filePath, filePath.Replace(sendingExt, normalExt));
                }
            }
        }

        /// <summary>
        /// Writes each .gps2 file as one GPSF record holding its first line, followed by one GPSL
        /// record per remaining line, with the text passed through unchanged. An empty file
        /// produces no record but is still renamed to .gps2sending.
        /// </summary>
        private async Task PrepareGPS2SentNewFile()
        {
            if (string.IsNullOrEmpty(SyncHelper.Instance.Project.GpsFilesPath))
            {
                return;
            }

            var dir = new DirectoryLister();
            var files = await dir.GetFilesAsync(SyncHelper.Instance.Project.GpsFilesPath, "*" + gps2FileExtention);
            foreach (var file in files)
            {
                var filePath = Path.Combine(SyncHelper.Instance.Project.GpsFilesPath, file);
                // lecture fichier et generation ligne
                using (var reader = new StreamReader(await SyncHelper.Instance.FileStream.OpenStreamAsync(filePath)))
                {
                    if (reader.Peek() > 0)
                    {
                        var line = reader.ReadLine();
                        Foutp.Write("GPSF\t{0}\n", line);
                        while (reader.Peek() > 0)
                        {
                            var latlongLine = reader.ReadLine();
                            Foutp.Write("GPSL\t{0}\n", latlongLine);
                        }
                    }
                    reader.Close();
                }
                await SyncHelper.Instance.FileStream.MoveFileAsync(filePath, filePath.Replace(gps2FileExtention, gps2FileSendingExtention));
            }
        }

        /// <summary>
        /// Creates SendFilesPath if needed, then lists every file under it as an FUPL record: a
        /// running number from 1, the protected relative path, the size and the CRC32. File
        /// contents are not written here and the files are not moved. Any exception is logged and
        /// swallowed, so the message goes on with whatever FUPL lines were already written.
        /// </summary>
        private async Task PrepareFiles2Sent()
        {
            try
            {
                var dir = new DirectoryLister();
                int nFile = 1;

                await SyncHelper.Instance.FileStream.CreateDirectoriesAsync(SyncHelper.Instance.Project.SendFilesPath);
                var fileInfos = await dir.GetFilesInfoAsync(SyncHelper.Instance.Project.SendFilesPath);
                LogManager.Logger.DebugFormat(" GetFilesInfoAsync return {0} elems", fileInfos.Count);
                foreach (var fileinfo in fileInfos)
                {
                    LogManager.Logger.DebugFormat(" fileinfo : {0} elems", fileinfo);
                    string quotedFile = Extension.Protect(fileinfo.RelativePath);
                    Foutp.Write("FUPL\t{0}\t{1}\t{2}\t{3}\t\n", nFile++, quotedFile, fileinfo.FileSize, fileinfo.Crc32);
                }
            }
            catch (Exception e)
            { LogManager.Logger.Error(e, "PrepareFiles2Sent"); }
        }

        /// <summary>
        /// Returns false and writes nothing when no function folder is configured. Otherwise it
        /// creates the folder if needed and embeds each .txt file in it as a FUNC record with
        /// server id 0. PrepareSyncData ignores the return value.
        /// </summary>
        private async Task<bool> EmbedFunctionCalls()
        {
            if (string.IsNullOrEmpty(SyncHelper.Instance.Project.SendFuncsPath))
            {
                return false;
            }
            DirectoryLister dir = new DirectoryLister();

            await SyncHelper.Instance.FileStream.CreateDirectoriesAsync(SyncHelper.Instance.Project.SendFuncsPath);
            var fileInfos = await dir.GetFilesInfoAsync(SyncHelper.Instance.Project.SendFuncsPath, "*.txt");
            foreach (var fileinfo in fileInfos)
            {
                await EmbedFunctionCall(Foutp, fileinfo, 0);
            }
            return true;
        }

        /// <summary>
        /// Writes one FUNC line, each field followed by a tab: server id, current local time,
        /// protected file content, protected file name, and the character count of the content. A
        /// file that no longer exists is skipped silently and raises no event. This method neither
        /// deletes nor moves the file; it only raises the Call event.
        /// </summary>
        private static async Task EmbedFunctionCall(StreamWriter sw, Interfaces.IFileInfo fileinfo, int idSrv)
        {
            string filePath = Path.Combine(SyncHelper.Instance.Project.SendFuncsPath, fileinfo.FileName);
            if (await SyncHelper.Instance.FileStream.FileExists(filePath))
            {
                sw.Write("FUNC\t{0}\t", idSrv);
                sw.Write("{0}\t", DateTime.Now.ToHRTString());
                using (StreamReader reader = new StreamReader(await SyncHelper.Instance.FileStream.OpenStreamAsync(filePath)))
                {
                    string code = reader.ReadToEnd();
                    sw.Write("{0}\t", Extension.Protect(code));
                    sw.Write("{0}\t", Extension.Protect(Path.GetFileName(filePath)));
                    // Length of the raw text, not of the protected form written two fields
                    // earlier.
                    sw.Write("{0}\t", code.Length);

                    sw.Write("\n");
                    reader.Close();
                }
                SyncHelper.Instance.Events.OnFunctionOperation(FunctionOperation.Call, filePath);
            }
        }

        /// <summary>
        /// Same pattern as EmbedFunctionCalls but for SendTextsPath, except that the folder is not
        /// created. Each listed name is combined with the folder before EmbedTextFile is called.
        /// </summary>
        private async Task<bool> EmbedTextFiles()
        {
            if (string.IsNullOrEmpty(SyncHelper.Instance.Project.SendTextsPath))
            {
                return false;
            }
            var dir = new DirectoryLister();
            var files = await dir.GetFilesAsync(SyncHelper.Instance.Project.SendTextsPath, "*.txt");
            foreach (var file in files)
            {
                var fileinfo = Path.Combine(SyncHelper.Instance.Project.SendTextsPath, file);
                await EmbedTextFile(Foutp, fileinfo, 0);
            }

            return true;
        }

        /// <summary>
        /// Writes one SFTX line: server id, protected file name, length, protected content. Unlike
        /// FUNC, the length comes before the content. For a missing file the length is -1, the
        /// content field is 0 and the Embed event carries 1 instead of 0. This keeps a missing file
        /// distinct from an empty one, which has length 0.
        /// </summary>
        public static async Task EmbedTextFile(StreamWriter sw, string fileinfo, int idSrv)
        {
            if (await SyncHelper.Instance.FileStream.FileExists(fileinfo))
            {
                sw.Write("SFTX\t{0}\t", idSrv);
                sw.Write("{0}\t", Extension.Protect(Path.GetFileName(fileinfo)));

                using (StreamReader reader = new StreamReader(await SyncHelper.Instance.FileStream.OpenStreamAsync(fileinfo)))
                {
                    string code = reader.ReadToEnd();
                    sw.Write("{0}\t", code.Length);
                    sw.Write("{0}\t", Extension.Protect(code));
                    sw.Write("\n");
                    reader.Close();
                }
                SyncHelper.Instance.Events.OnFileOperation(FileOperation.Embed, 0, fileinfo);
            }
            else
            {
                sw.Write("SFTX\t{0}\t", idSrv);
                sw.Write("{0}\t", Extension.Protect(Path.GetFileName(fileinfo)));

                sw.Write("{0}\t", -1);
                sw.Write("{0}\t", 0);

                sw.Write("\n");
                SyncHelper.Instance.Events.OnFileOperation(FileOperation.Embed, 1, fileinfo);
            }
        }

        /// <summary>
        /// Emits one SG line per .sig file: the protected file name, then the raw file content,
        /// unprotected, ended by a newline. The event gets the listed name, not the combined path.
        /// </summary>
        private async Task<bool> EmbedSignatureFiles()
        {
            if (string.IsNullOrEmpty(SyncHelper.Instance.Project.SignaturePath))
            {
                return false;
            }

            DirectoryLister dir = new DirectoryLister();

            var files = await dir.GetFilesAsync(SyncHelper.Instance.Project.SignaturePath, "*.sig");
            foreach (var fileinfo in files)
            {
                Foutp.Write("SG\t");
                Foutp.Write("{0}\t", Extension.Protect(Path.GetFileName(fileinfo)));

                var filePath = Path.Combine(SyncHelper.Instance.Project.SignaturePath, fileinfo);
                using (StreamReader reader = new StreamReader(await SyncHelper.Instance.FileStream.OpenStreamAsync(filePath)))
                {
                    string code = reader.ReadToEnd();
                    Foutp.Write("{0}\n", code);
                    reader.Close();
                }
                SyncHelper.Instance.Events.OnFileOperation(FileOperation.Signature, 0, fileinfo);
            }
            return true;
        }

        /// <summary>
        /// Only announces the SyncParams step; it writes nothing to Foutp itself.
        /// </summary>
        private void PrepareSyncParams()
        {
            SyncHelper.Instance.Events.OnSyncOperations(SyncOperation.SyncParams);
        }

        /// <summary>
        /// Raises the AppParams event first, then writes one AP key/value line per entry of
        /// Project.AppParams, in its enumeration order.
        /// </summary>
        private void PrepareApplParams()
        {
            SyncHelper.Instance.Events.OnSyncOperations(SyncOperation.AppParams);
            foreach (var item in SyncHelper.Instance.Project.AppParams)
            {
                Foutp.Write("AP\t{0}\t{1}\t\n", item.Key, item.Value);
            }
        }

        /// <summary>
        /// Bit flags for GetSystemInformation; SYSINFOALL is 1|2|4|8 = 15. The value 1024 tested in
        /// that method has no named constant.
        /// </summary>
        static int SYSINFODEVICE = 1;
        static int SYSINFOMEMORY = 2;
        static int SYSINFOPOWER = 4;
        static int SYSINFOPLATFORM = 8;
        static int SYSINFOALL = 15;
        /// <summary>
        /// Trims p, parses it as an integer mask and writes one record per selected block whose
        /// text is non-empty. For example, "15\t\n" gives 15, selecting PROC, MEMO, POWR and PLAT
        /// but not INFO, while "1024\t\n" selects only INFO, MYIP and STAT. A non-numeric p makes
        /// Convert.ToInt32 throw. Device info is refreshed first, so every block reads the
        /// refreshed values.
        /// </summary>
        internal void GetSystemInformation(string p)
        {
            var stopWatch = System.Diagnostics.Stopwatch.StartNew();
            LogManager.Logger.InfoFormat("GetSystemInformation {0}", p);
            SyncHelper.Instance.DeviceInfo.RefreshInfo();
            int mode = Convert.ToInt32(p.Trim());
            string data = string.Empty;
            if ((mode & SYSINFODEVICE) != 0)
            {
                data = SyncHelper.Instance.DeviceInfo.ProcessorInfo.ToString();
                if (!string.IsNullOrEmpty(data))
                {
                    Foutp.Write("PROC\t{0}\n", data);
                }
            }
            LogManager.Logger.InfoFormat("GetSystemInformation {0}", data);
            if ((mode & SYSINFOMEMORY) != 0)
            {
                data = SyncHelper.Instance.DeviceInfo.MemoryInfo.ToString();
                // MEMO is withheld when LegacyServerForMEMO is set, even if its bit is in the
                // mask.
                if (!SyncHelper.Instance.Project.LegacyServerForMEMO && !string.IsNullOrEmpty(data))
                {
                    Foutp.Write("MEMO\t{0}\n", data);
                }
            }
            LogManager.Logger.InfoFormat("GetSystemInformation {0}", data);
            if ((mode & SYSINFOPOWER) != 0)
            {
                data = SyncHelper.Instance.DeviceInfo.PowerInfo.ToString();
                if (!string.IsNullOrEmpty(data))
                {
                    Foutp.Write("POWR\t{0}\n", data);
                }
            }
            LogManager.Logger.InfoFormat("GetSystemInformation {0}", data);
            if ((mode & SYSINFOPLATFORM) != 0)
            {
                data = SyncHelper.Instance.DeviceInfo.PlatformInfo.ToString();
                if (!string.IsNullOrEmpty(data))
                {
                    Foutp.Write("PLAT\t{0}\n", data);
                }
            }
            LogManager.Logger.InfoFormat("GetSystemInformation {0}", data);
            // INFO joins fields from the platform, memory and power info; the last three form a
            // dotted version such as 5.2.1234.
            if ((mode & 1024) != 0)
            {
                Foutp.Write("INFO\t{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}.{7}.{8}\n",
                    SyncHelper.Instance.DeviceInfo.PlatformInfo.Oeminfo,
                    SyncHelper.Instance.DeviceInfo.MemoryInfo.MemoryLoad,
                    SyncHelper.Instance.DeviceInfo.PowerInfo.ACLineStatus,
                    SyncHelper.Instance.DeviceInfo.PowerInfo.BatteryFlag,
                    SyncHelper.Instance.DeviceInfo.PowerInfo.BatteryLifePercent,
                    SyncHelper.Instance.DeviceInfo.PowerInfo.BackupBatteryLifePercent,
                    SyncHelper.Instance.DeviceInfo.PlatformInfo.MajorVersion,
                    SyncHelper.Instance.DeviceInfo.PlatformInfo.MinorVersion,
                    SyncHelper.Instance.DeviceInfo.PlatformInfo.BuildNumber
                );
                data = SyncHelper.Instance.DeviceInfo.NetworkInfo.ToString();
                if (!string.IsNullOrEmpty(data))
                {
                    Foutp.Write("MYIP\t{0}\n", data);
                }
                // MessageSequence here is still the value written in the header, since only the
                // footer increments it.
                Foutp.Write(GetStat());
            }
            stopWatch.Stop();
            LogManager.Logger.InfoFormat("GetSystemInformation {0}", stopWatch.Elapsed);
        }

        /// <summary>
        /// Formats the counters as labelled pairs: TS for the message sequence, TSE and TCE for the
        /// total sync and connection errors, DSE and DCE for the non-total sync and connection
        /// error counts.
        /// </summary>
        private string GetStat()
        {
            return string.Format("STAT\tTS\t{0}\tTSE\t{1}\tTCE\t{2}\tDSE\t{3}\tDCE\t{4}\n",
                SyncHelper.Instance.Project.MessageSequence,
                SyncHelper.Instance.Project.SyncErrorsTotal,
                SyncHelper.Instance.Project.ConnErrorsTotal,
                SyncHelper.Instance.Project.SyncErrors,
                SyncHelper.Instance.Project.ConnErrors);
        }

        /// <summary>
        /// Checks the reasons to sync in order and stops at the first match: a Forced or Functions
        /// flag, more than MaxPeriod minutes since LastSync, pending table rows, any file in
        /// SendFilesPath, any .txt in SendTextsPath. For example, a LastSync 90 minutes ago with
        /// MaxPeriod 60 gives 5400 / 60 = 90 &gt; 60, so it returns true without touching the
        /// database. GPS, signature and function files alone never trigger a sync here.
        /// </summary>
        private async Task<bool> isSyncNeeded()
        {
            if (SyncHelper.Instance.nSyncAllow.HasFlag(SyncAllow.Forced))
            {
                return true;
            }

            if (SyncHelper.Instance.nSyncAllow.HasFlag(SyncAllow.Functions))
            {
                return true;
            }

            TimeSpan dateDiff = DateTime.Now - SyncHelper.Instance.Project.LastSync;
            if (dateDiff.TotalSeconds / 60 > SyncHelper.Instance.Project.MaxPeriod)
            {
                return true;
            }

            // When the protocol declares no tables, Ntab > 0 skips the per-table queries.
            if (SyncHelper.Instance.Protocol.Ntab > 0 && DoesDataBaseNeedSync())
            {
                return true;
            }

            if (!string.IsNullOrEmpty(SyncHelper.Instance.Project.SendFilesPath))
            {
                var dir = new DirectoryLister();
                var paths = await dir.GetFilesAsync(SyncHelper.Instance.Project.SendFilesPath);
                if (paths.Length != 0)
                {
                    return true;
                }
            }

            if (!string.IsNullOrEmpty(SyncHelper.Instance.Project.SendTextsPath))
            {
                var dir = new DirectoryLister();
                var paths = await dir.GetFilesAsync(SyncHelper.Instance.Project.SendTextsPath, "*.txt");
                if (paths.Length != 0)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Returns true at the first TP_CL2SREV table holding a row whose etat_sync has all
        /// SYNCTOPUSH bits set. The table name goes straight into the SQL text.
        /// </summary>
        private bool DoesDataBaseNeedSync()
        {
            var tables = SyncHelper.Instance.Protocol.Tables.FindAll((t) => t.Sdir.HasFlag(Protocol.Table.TableDir.TP_CL2SREV));
            foreach (Protocol.Table table in tables)
            {
                var ret = SyncHelper.Instance.DataProvider.ExecuteSelect(
                    string.Format("SELECT etat_sync FROM {0} WHERE (etat_sync & {1}) = {1}", 
                    table.Name,
                    Convert.ToInt32(EtatSync.SYNCTOPUSH)));
                
                if (0 != ret.Count) return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the single header line; only the HeadCompress form is supported, any other case
        /// throws NotSupportedException. Layout: dC=4, then pipe-separated type, "call", connection
        /// type, project version, protocol version, library version, user, password, group,
        /// subtype, file to get and serial number. A registration block follows, then stable last
        /// sync, message sequence and project name, closed by &amp;dS= and a newline. The Header
        /// event fires before the null check on Foutp.
        /// </summary>
        internal bool PrepareSyncHeader(string wszHeadType, string wszFile2Get = "", string wszHeadSubType = "")
        {
            SyncHelper.Instance.Events.OnSyncOperations(SyncOperation.Header, wszHeadType);

            if (null == Foutp)
            {
                throw new ArgumentNullException("Foutp");
            }

            string vl_Protocol;
            string vl_User;
            string vl_Password;
            string vl_UserGp;

            vl_Protocol = SyncHelper.Instance.Protocol.Version;
            vl_User = SyncHelper.Instance.Project.UserId;
            vl_Password = SyncHelper.Instance.Project.UserPw;
            vl_UserGp = SyncHelper.Instance.Project.UserGp;

            if (SyncHelper.Instance.Project.HeadCompress)
            {
                Foutp.Write("dC=4|{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}|{10}|{11}|",
                                       wszHeadType,
                                       "call",
                                       SyncHelper.Instance.DeviceInfo.NetworkInfo.ConnectionType(SyncHelper.Instance.Project.ActiveConnection.ConnType),
                                       SyncHelper.Instance.Project.Version,
                                       vl_Protocol,
                                       HarmonieVersion.Version,
                                       vl_User,
                                       vl_Password,
                                       vl_UserGp,
                                       wszHeadSubType,
                                       wszFile2Get,
                                       GetSerialNumber());
                // A registered device sends flag 0 with its device id and last sync time. A
                // newDevc header sends flag 1 and two empty fields, so the field count stays the
                // same.
                if (string.Compare(wszHeadType, "newDevc", StringComparison.InvariantCultureIgnoreCase) != 0)
                {
                    Foutp.Write("{0}|{1}|{2}|", 
                                    0,
                                    SyncHelper.Instance.Project.DeviceId,
                                    SyncHelper.Instance.Project.LastSync.ToHRTString());
                }
                else
                {
                    Foutp.Write("{0}|||", 1);
                }
                Foutp.Write("{0}|{1}|{2}&dS=\n",
                                SyncHelper.Instance.Project.StableLastSync,
                                SyncHelper.Instance.Project.MessageSequence,
                                SyncHelper.Instance.Project.Name);
                return true;
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Joins the device unique id and the project serial number with '*'. For example, "A1" and
        /// "77" give "A1*77", an empty id with "77" gives "77", and two empty values give an empty
        /// string.
        /// </summary>
        private string GetSerialNumber()
        {
            string str = string.Empty;

            if (!string.IsNullOrEmpty(SyncHelper.Instance.DeviceInfo.DeviceUniqueID))
            {
                str = SyncHelper.Instance.DeviceInfo.DeviceUniqueID;
                if (!string.IsNullOrEmpty(SyncHelper.Instance.Project.SerialNumber))
                {
                    str = string.Format("{0}*{1}", str, SyncHelper.Instance.Project.SerialNumber);
                }
            }
            else if (!string.IsNullOrEmpty(SyncHelper.Instance.Project.SerialNumber))
            {
                str = SyncHelper.Instance.Project.SerialNumber;
            }

            return str;
        }


        /// <summary>
        /// Closes the message with &amp;dE=1, then increments MessageSequence, so the next header
        /// carries the next number. Like the header, it throws when Foutp is null or HeadCompress
        /// is off, and then the sequence is not incremented.
        /// </summary>
        internal bool PrepareSyncFooter()
        {
            if (null == Foutp)
            {
                throw new ArgumentNullException();
            }

            if (SyncHelper.Instance.Project.HeadCompress)
            {
                Foutp.Write("&dE=1\n");
            }
            else
            {
                throw new NotSupportedException();
            }

            SyncHelper.Instance.Project.MessageSequence++;
            return true;
        }
    }
}
