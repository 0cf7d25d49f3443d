/*
 * Runs a background loop that reads SysLog settings and per-log enable rows, then sends the new
 * bytes of matching .log files from Logger.LogDir to the server. LogFilesWorkerAsync picks which
 * log kinds are enabled and calls SendLogFilesToServerFolderAsync for each one in turn. That
 * method screens each file with ValidateFile, reads only the bytes after the stored offset with
 * ReadNewLogDataAsync, and sends them through SendToServerAsync. Per-file offsets live in
 * logsync.json, which LogSyncState loads at the start of each call and saves after every
 * successful send. StopSysLogAsync cancels the token the loop watches and waits briefly for it to
 * end.
 */
using MELVILIA.Config;
using MELVILIA.Transport;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZvitData;
using ZvitInterface;

namespace ZvitShared.SysLog
{
    public class SysLogClient
    {
        public static async Task LogFilesWorkerAsync(CancellationToken token)
        {
            const string method = "EevreTix.LogFilesWorkerAsync";
            // The same dataset instance is passed back into FillData on every pass, and the
            // returned instance replaces it.
            var ds = new AdmConsoleDS();
            // waitMin is the fallback delay. It is used when settings are absent, when sending is
            // disabled, after an error, and when CHECK_INTERVAL is not positive.
            int waitMin     = 15;
            int intervalMin = 15;
            // Only these kinds can be sent. AppServer and WebApi have prefixes in GetFilePrefixes
            // but are never picked here, even when their row is enabled.
            var availableFilePrefix = new List<LogDisplayNames>
            {
                LogDisplayNames.Client,
                LogDisplayNames.APService,
                LogDisplayNames.Update,
                LogDisplayNames.Backup,
                LogDisplayNames.Planner,
                LogDisplayNames.Mail
            };

            while (!token.IsCancellationRequested) {
                try {

                    // Settings are re-read on every pass, so changes in the tables take effect on
                    // the next cycle without a restart.
                    ds = ObjHelper.AdmConsole.FillData(ds, new[] { "SYSLOG_SETTINGS", "ADMCONSLOGSETTING" });

                    if (ds.SYSLOG_SETTINGS.Rows.Count == 0)
                    {
                        Logger.LogTrace(method, string.Format("Конфігурація SysLog не налаштована.\nПовторна перевірка через {0} хвилин.", waitMin));
                        await Task.Delay(TimeSpan.FromMinutes(waitMin), token);
                        continue;
                    }

                    // Only the first SYSLOG_SETTINGS row is used; any further rows are ignored.
                    var s = ds.SYSLOG_SETTINGS[0];
                    if (s.ENABLE_LOG == 0) {
                        Logger.LogTrace(method, string.Format("Відправка Log-фійлів вимкнена — повторна перевірка через {0} хвилин.", waitMin));
                        await Task.Delay(TimeSpan.FromMinutes(waitMin), token);
                        continue;
                    }

                    // For example, CHECK_INTERVAL 0 gives a 15-minute interval, while 5 gives 5
                    // minutes.
                    intervalMin = s.CHECK_INTERVAL > 0 ? s.CHECK_INTERVAL : waitMin;
                    // A null DATEBEG becomes DateTime.MinValue, so every file passes the
                    // creation-time filter.
                    DateTime dtFrom = !s.IsDATEBEGNull()
                        ? s.DATEBEG
                        : DateTime.MinValue;

                    // If Rows were null, the lifted comparison would be false and no logs would be
                    // sent on this pass.
                    if (ds.ADMCONSLOGSETTING.Rows?.Count > 0) {

                        foreach (AdmConsoleDS.ADMCONSLOGSETTINGRow row in ds.ADMCONSLOGSETTING.Rows) {

                            // A row qualifies only if ENABLE is set and positive and LOGNAME
                            // parses as a LogDisplayNames member in the allowed list.
                            // Enum.TryParse is case-sensitive here and also accepts numeric text
                            // such as "3".
                            if (!row.IsENABLENull() && row.ENABLE > 0 && !row.IsLOGNAMENull() &&
                                Enum.TryParse<LogDisplayNames>(row.LOGNAME, out var displayName) &&
                                availableFilePrefix.Contains(displayName))
                            {
                              // Log kinds are sent one after another, never in parallel.
                              await SendLogFilesToServerFolderAsync(displayName, dtFrom);
                            }
                        }
                    }

                    // Cancelling the token during this delay throws TaskCanceledException, which
                    // ends the loop in the catch below.
                    await Task.Delay(TimeSpan.FromMinutes(intervalMin), token);

                } catch (TaskCanceledException) {

                    break;

                } catch (Exception ex) {

                    Logger.LogException(method, ex);
                    await Task.Delay(TimeSpan.FromMinutes(waitMin), token);
                }
            }
        }

        public static void StopSysLogAsync(CancellationTokenSource cts, Task syslogTask)
        {
            const string method = nameof(StopSysLogAsync);

            if (cts == null)
            {
                Logger.LogTrace(method, "cts is null");
                return;
            }

            // Cancellation is signalled first so that a delay inside the worker wakes at once
            // rather than running its full interval.
            cts.Cancel();

            try
            {
                // Waits at most one second. If the task has not finished by then, the method goes
                // on without it.
                syslogTask?.Wait(1000);
            }
            catch (TaskCanceledException)
            {
                // очікуємо цей виняток
            }
            catch (Exception ex)
            {
                Logger.LogError(method, "Помилка при завершенні: " + ex.Message);
            }
            finally
            {
                // The source is disposed here, so the caller must not use cts again. The two null
                // assignments change only these parameters, not the caller's variables.
                cts.Dispose();
                cts = null;
                syslogTask = null;
            }

            Logger.LogTrace(method, "Stoped");
        }

        private static async Task SendLogFilesToServerFolderAsync(LogDisplayNames displayName, DateTime fromDate)
        {
            // Log kinds without a mapping get null, and the method then does nothing.
            var prefixes = LogSyncState.GetFilePrefixes(displayName);
            if (prefixes?.Count > 0)
            {
                var logSyncFileName = Path.Combine(DataFolders.AppData, "CONFIG", "logsync.json");
                // The state is loaded once per call and shared by every file of this log kind.
                var storedStates = LogSyncState.LoadState(logSyncFileName);

                foreach (var prefix in prefixes)
                    foreach (var file in new DirectoryInfo(Logger.LogDir).GetFiles($"{prefix}*.log"))
                    {
                        // Files created before the configured start date are skipped, even if they
                        // are still being written.
                        if (file.CreationTime >= fromDate)
                        {

                            if (!ValidateFile(file.FullName))
                            {
                                Logger.LogTrace(nameof(SendLogFilesToServerFolderAsync), "Файл " + file.Name + " не валідний для відправки — пропущений");
                                continue;
                            }

                            // A file seen for the first time starts from offset 0, so its whole
                            // content is sent.
                            if (!storedStates.Files.TryGetValue(file.FullName, out var state))
                            {
                                state = new LogFileState { LastOffset = 0 };
                                storedStates.Files[file.FullName] = state;
                            }

                            // --- перевірка ротації ---
                            if (file.Length < state.LastOffset)
                            {
                                // A file now shorter than the stored offset is treated as rotated
                                // and re-sent from the start. For example, offset 5000 with a
                                // length of 1200 resets to 0.
                                state.LastOffset = 0;
                            }

                            var (data, length) = await ReadNewLogDataAsync(file.FullName, state.LastOffset);

                            // An entry that has never been sent successfully is dropped from
                            // memory. The removal reaches logsync.json only when a later
                            // successful send saves the state.
                            if ((data?.Length ?? 0) == 0)
                            {
                                // Нових даних немає
                                if (state.LastWriteUtc == null)
                                    storedStates.Files.TryRemove(file.FullName, out _);
                            }
                            else
                            {
                                // The offset is passed in, but SendToServerAsync does not forward
                                // it, so the server receives only the name and the bytes.
                                var ok = await SendToServerAsync(file.Name, state.LastOffset, data);
                                if (ok)
                                {
                                    // The offset advances by the bytes actually sent; for example,
                                    // 1000 plus a 250-byte chunk gives 1250.
                                    state.LastOffset += data.Length;
                                    state.LastLength = length;
                                    // The timestamp is converted to local time and stored as text.
                                    // A non-null value also marks that the file has been sent at
                                    // least once.
                                    state.LastWriteUtc = file.LastWriteTimeUtc.ToLocalTime().ToString("dd.MM.yyyy_HH:mm:ss:fff");
                                    // The whole state is written after each file, so a crash later
                                    // in the loop does not lose offsets already confirmed.
                                    LogSyncState.SaveState(logSyncFileName, storedStates);
                                    Logger.LogTrace(nameof(SendLogFilesToServerFolderAsync), "Файл " + file.Name + " успішно відправлений");
                                }
                                else
                                {
                                    // On failure, a file never sent before is forgotten and
                                    // retried from offset 0 next time. A file sent earlier keeps
                                    // its offset, and the same chunk is retried on the next pass.
                                    if (state.LastWriteUtc == null)
                                        storedStates.Files.TryRemove(file.FullName, out _);
                                }
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Евристична перевірка файлу:
        /// 1) читаємо першу сторінку (4096) у сирому вигляді;
        /// 2) швидка перевірка на наявність 0x00 (бінарник);
        /// 3) декодуємо у кодуван. windows-1251 → визначаємо частку друкованих символів;
        /// якщо ≥80 % → true, інакше false.
        /// </summary>
        private static bool ValidateFile(string filePath)
        {
            const int PageSize = 4096;

            byte[] buffer;
            try
            {
                using (var fs = new FileStream(
                           filePath,
                           FileMode.Open,
                           FileAccess.Read,
                           FileShare.ReadWrite))
                {
                    // Files shorter than a page are read in full. An empty file yields an empty
                    // buffer, which IsValidFile rejects.
                    int toRead = (int)Math.Min(PageSize, fs.Length);
                    buffer = new byte[toRead];
                    fs.Read(buffer, 0, toRead);
                }
            }
            catch
            {
                // якщо файлу не існує або він заблокований — одразу false
                return false;
            }

            return IsValidFile(buffer);
        }

        private static bool IsValidFile(byte[] buffer)
        {
            // An empty or null sample is rejected rather than counted as text.
            if (buffer == null || buffer.Length == 0)
                return false;

            // --- 1) грубий сканер на 0x00 (бінарні файли) ---
            foreach (var b in buffer)
                if (b == 0)
                    return false;

            try
            {
                // --- 2) декодуємо у кодуванні windows-1251 (Cp1251) ---
                var cpText = System.Text.Encoding
                                   .GetEncoding(1251)
                                   .GetChars(buffer);

                int printableCount = 0;

                // Control characters other than tab, CR and LF fall through every branch and count
                // as non-printable.
                foreach (var ch in cpText)
                {
                    // 2.1 Базовий ASCII-друкований діапазон [0x20..0x7E] + табуляція, \r, \n
                    if (ch >= 0x20 && ch <= 0x7E)
                    {
                        printableCount++;
                        continue;
                    }
                    if (ch == '\t' || ch == '\r' || ch == '\n')
                    {
                        printableCount++;
                        continue;
                    }

                    // 2.2 Кирилиця: U+0400..U+04FF (основний блок) + U+0500..U+052F (доповнення)
                    if ((ch >= '\u0400' && ch <= '\u04FF') ||
                        (ch >= '\u0500' && ch <= '\u052F'))
                    {
                        printableCount++;
                        continue;
                    }

                    // 2.3 Будь-яка «літера/цифра/знак пунктуації/символ»
                    if (char.IsLetterOrDigit(ch) ||
                        char.IsPunctuation(ch) ||
                        char.IsSymbol(ch))
                    {
                        printableCount++;
                        continue;
                    }
                }

                // For example, a 4096-byte sample with 3300 printable chars gives about 0.806, so
                // the file passes, while 3200 gives about 0.78 and fails.
                double ratio = cpText.Length == 0 ? 0d : (double)printableCount / cpText.Length;
                // 3) якщо ≥80 % — вважаємо валідним текстом
                return ratio >= 0.80;
            }
            catch
            {
                // будь-яка помилка декодування → вважаємо файл непридатним
                return false;
            }
        }
        /// <summary>
        /// Returns the bytes after lastOffset together with the file's current length. Data is null
        /// when the length equals the offset, and callers must ensure lastOffset does not exceed
        /// the length.
        /// </summary>
        private static async Task<(byte[] Data, long Length)> ReadNewLogDataAsync(string filePath, long lastOffset)
        {
            // FileShare.ReadWrite lets the file be read while the logger still has it open for
            // writing.
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite,
                       bufferSize: 4096, useAsync: true))
            {
                if (fs.Length == lastOffset)
                    return (null, fs.Length); // немає нових даних

                fs.Seek(lastOffset, SeekOrigin.Begin);
                // The buffer covers everything from the offset to the current end, so a long
                // unsent file is read in one chunk.
                var buffer = new byte[fs.Length - lastOffset];
                int read = await fs.ReadAsync(buffer, 0, buffer.Length);
                // A single ReadAsync may return fewer bytes than requested, so the result is
                // trimmed to the count actually read.
                return (buffer.Take(read).ToArray(), fs.Length); // фактичні прочитані дані
            }
        }

        /// <summary>
        /// The result is whatever the server call returns, sent together with the machine name and
        /// the local IP.
        /// </summary>
        private static async Task<bool> SendToServerAsync(string fileName, long offset, byte[] data) =>
            await ObjHelper.GetSysLog.ReceiveLogFilesAsync(fileName, data, Environment.MachineName, IpResolver.GetLocalIp(null));
    }

    public class LogSyncState
    {
        /// <summary>
        /// Keys are full file paths, as produced by FileInfo.FullName in the sender.
        /// </summary>
        public ConcurrentDictionary<string, LogFileState> Files { get; set; } = new ConcurrentDictionary<string, LogFileState>();

        public static LogSyncState LoadState(string file)
        {
            // A missing or zero-length file gives a fresh, empty state instead of a
            // deserialization error.
            if (!File.Exists(file)) return new LogSyncState();

            var fileInfo = new FileInfo(file);
            if (fileInfo.Length == 0) return new LogSyncState();

            var state = JsonConvert.DeserializeObject<LogSyncState>(File.ReadAllText(file));

            bool changed = false;
            // The index is stepped back after each removal so the entry that moves into that slot
            // is not skipped. For example, removing the entry at index 0 sets i to -1, and the
            // loop then checks index 0 again.
            for (int i = 0; i < state.Files.Count; i++)
            {
                var kvp = state.Files.ElementAt(i);
                if (!File.Exists(kvp.Key))
                {
                    if (state.Files.TryRemove(kvp.Key, out _))
                    {
                        i--;
                        changed = true;
                        Logger.LogTrace("LogSyncState.LoadState", "Файл " + kvp.Key + " не знайдено, запис видалено з logsync.json");
                    }
                }
            }

            if (changed)
            {
                // The pruned state is saved and then read back from disk, so the caller gets
                // exactly what is stored.
                SaveState(file, state);
                // перечитуємо вже обновлений вміст, щоб повернути чистий стан
                return JsonConvert.DeserializeObject<LogSyncState>(File.ReadAllText(file));
            }

            return state;
        }

        /// <summary>
        /// The whole file is overwritten with indented JSON each time, and its folder is created
        /// first if needed.
        /// </summary>
        public static void SaveState(string file, LogSyncState state)
        {
            var json = JsonConvert.SerializeObject(state, Formatting.Indented);

            // Якщо у path є директорія, створюємо її
            var dir = Path.GetDirectoryName(file);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);

            File.WriteAllText(file, json);
            Logger.LogTrace("LogSyncState.SaveState", "logsync.json оновлено");
        }

        /// <summary>
        /// Maps a log kind to the file-name prefixes searched in the log folder. Kinds not listed
        /// return null.
        /// </summary>
        public static List<string> GetFilePrefixes(LogDisplayNames displayName)
        {
            switch (displayName)
            {
                case LogDisplayNames.Client:
                    return new List<string> { "Ezvit" };
                case LogDisplayNames.APService:
                    return new List<string> { "APMonitor", "APService", "ZServiceHost" };
                case LogDisplayNames.AppServer:
                    return new List<string> { "MELVILIAAppServer" };
                case LogDisplayNames.Update:
                    return new List<string> { "update" };
                case LogDisplayNames.WebApi:
                    return new List<string> { "MELVILIA.WebAppServer" };
                case LogDisplayNames.Planner:
                    return new List<string> { "Planner" };
                case LogDisplayNames.Mail:
                    return new List<string> { "mail" };
                case LogDisplayNames.Backup:
                    return new List<string> { "BackupManagerLog" };
                default:
                    return null;
            }
        }

    }

    /// <summary>
    /// LastOffset counts the bytes already sent, and LastLength is the file length at the last
    /// successful read. LastWriteUtc stays null until the first successful send.
    /// </summary>
    public class LogFileState
    {
        public long LastOffset { get; set; }
        public long LastLength { get; set; }
        public string LastWriteUtc { get; set; }
    }

    public class LogData
    {
        public string FileName { get; set; }
        public byte[] Data { get; set; }
        public string PcName { get; set; }
        public string PcIP { get; set; }
    }

    /// <summary>
    /// Members are matched by name against LOGNAME in the settings table.
    /// </summary>
    public enum LogDisplayNames
    {
        Client,
        APService,
        AppServer,
        Update,
        WebApi,
        Planner,
        Mail,
        Backup
    }
}
