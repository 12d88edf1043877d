/*
 * Static logger shared by the app. Init stores the log folder and an optional callback, reads the
 * level and categories through SetConfig, deletes log files older than 30 days and then sets
 * InitDone. Each public logging call first passes the message to the callback. If the call's level
 * is at or above the configured one and the "log" category is on, it then appends a timestamped
 * line to one file, created on first use, with a lock keeping writes one at a time. SafetyWrapper
 * catches any failure of a logging call and, except for Error calls, reports it through Error.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

#nullable enable

namespace LANTATRA.Logger
{
    public static class LogHelper
    {
        const string FilenamePrefix = "log_";
        const string FilenameSuffix = ".txt";
        const string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// Set from the "log" and "screen" entries of the categories; every file write checks _LOG.
        /// </summary>
        private static bool _LOG = false;
        private static bool _SCREEN = false;

        private static Level _currentLevel = Level.Verbose;
        private static readonly object _mutex = new object();
        private static ILogHelperCallBack? _callBack = null;

        private static string? LogDir { get; set; } = null;
        private static string? _logFilePath = null;
        /// <summary>
        /// The name is fixed at the first access after Init: log_, then the date and the time to
        /// the millisecond, then .txt. So one run writes one file. The name stays null while no
        /// folder is set.
        /// </summary>
        private static string? LogFilePath
        {
            get
            {
                if (_logFilePath == null)
                {
                    if (LogDir != null)
                    {
                        var filename = $"{FilenamePrefix}{DateTime.Now:yyyy-MM-dd_HHmmss_fff}{FilenameSuffix}";
                        _logFilePath = Path.Combine(LogDir, filename);
                    }
                }

                return _logFilePath;
            }
        }

        public static bool InitDone { get; private set; } = false;

        public interface ILogHelperCallBack
        {
            void Debug(string tag, string format, params object[] args);
            void Info(string tag, string format, params object[] args);
            void Warn(string tag, string format, params object[] args);
            void Error(string tag, string format, params object[] args);
            void Error(string tag, Exception e, string format, params object[] args);
        }

        /// <summary>
        /// Levels compare as numbers: Verbose 0, Debug 1, Info 2, Warn and its alias Warning 3,
        /// Error 4.
        /// </summary>
        private enum Level { Verbose = 0, Debug, Info, Warn, Warning = Warn, Error }

        #region configuration

        public static void Init(string logDir, string sndDir, string logLevel, string activeCategories, ILogHelperCallBack? callback = null)
        {
            LogDir = logDir;
            _logFilePath = null; // le fichier suit le dossier choisi
            _callBack = callback;
            SetConfig(logLevel, activeCategories);
            // With the "log" category on and a level of Debug or lower, this write creates today's
            // file before the purge runs; the purge keeps it because its date is today.
            Debug("DBG", "Done initializing logger");
            PurgeOld();
            // Set only after the purge, so a purge that throws leaves InitDone false.
            InitDone = true;
        }

        private static void PurgeOld()
        {
            // Names are compared as text. The ten characters after log_ hold a yyyy-MM-dd date,
            // which sorts in date order, so a file dated before today minus 30 days is deleted.
            string dtMin = DateTime.Today.AddDays(-30).ToString(DateFormat);
            Parallel.ForEach(Directory.GetFiles(LogDir), file =>
            {
                string name = Path.GetFileNameWithoutExtension(file);
                // Files without the prefix, or too short to hold a date, are left in place.
                if (!name.StartsWith(FilenamePrefix) || name.Length < FilenamePrefix.Length + DateFormat.Length)
                    return;

                if (string.Compare(name.Substring(FilenamePrefix.Length, DateFormat.Length), dtMin) < 0)
                {
                    File.Delete(file);
                }
            });
        }

        public static void SetConfig(string logLevel, string activeCategories)
        {
            try
            {
                // Case-sensitive: "Info" works, while "info" or an unknown name falls back to
                // Verbose, which lets every level through.
                _currentLevel = (Level)Enum.Parse(typeof(Level), logLevel, false);
            }
            catch (Exception)
            {
                _currentLevel = Level.Verbose;
            }

            // Lower-cased and split on commas and semicolons without trimming, so "Log;Screen"
            // turns both flags on but "log, screen" turns on only log.
            var categories = activeCategories.ToLower().Split(new char[] { ',', ';' });
            _LOG = categories.Contains("log");
            _SCREEN = categories.Contains("screen");
        }
        #endregion

        #region debug methods

        /// <summary>
        /// Any exception from the action, or a null format, is caught here and never reaches the
        /// caller.
        /// </summary>
        private static void SafetyWrapper(string format, Action action, bool notify = true)
        {
            bool succeeded = false;
            Exception? error = null;
            try
            {
                if (format == null)
                {
                    throw new ArgumentNullException(nameof(format));
                }
                action?.Invoke();
                succeeded = true;
            }
            catch (Exception ex)
            {
                error = ex;
            }
            finally
            {
                try
                {
                    // Error calls pass notify false, so a failing Error call is swallowed instead
                    // of calling Error again.
                    if (!succeeded && notify)
                    {
                        if (error != null)
                            Error("ERR", error, "Logging error => " + format);
                        else
                            Error("ERR", "Logging error => " + format);
                    }
                }
                catch
                {
                }
            }
        }

        static public void Debug(string tag, string format, params object[] args)
        {
            SafetyWrapper(format, () =>
            {
                _callBack?.Debug(tag, format, args);
                // Debug is the only level that checks _LOG here; the others rely on the same check
                // inside Append.
                if (_currentLevel <= Level.Debug && _LOG)
                {
                    Append("LOG D", tag, format, args);
                }
            }, true);
        }

        static public void Debug(string msg)
        {
            Debug("DBG", msg);
        }

        static public void Info(string tag, string format, params object[] args)
        {
            SafetyWrapper(format, () =>
            {
                _callBack?.Info(tag, format, args);
                if (_currentLevel <= Level.Info)
                {
                    Append("LOG I", tag, format, args);
                }
            }, true);
        }

        static public void Info(string msg)
        {
            Info("INF", msg);
        }

        static public void Warn(string tag, string format, params object[] args)
        {
            SafetyWrapper(format, () =>
            {
                _callBack?.Warn(tag, format, args);
                if (_currentLevel <= Level.Warning)
                {
                    Append("LOG W", tag, format, args);
                }
            }, true);
        }

        static public void Warn(string msg)
        {
            Warn("WRN", msg);
        }

        static public void Error(string tag, string format, params object[] args)
        {
            SafetyWrapper(format, () =>
            {
                _callBack?.Error(tag, format, args);
                if (_currentLevel <= Level.Error)
                {
                    Append("LOG E", tag, format, args);
                }
            }, false);
        }

        static public void Error(string msg)
        {
            Error("ERR", msg);
        }

        static public void Error(string tag, Exception e)
        {
            Error(tag, e, string.Empty);
        }

        static public void Error(Exception e)
        {
            Error("ERR", e);
        }

        static public void Error(string tag, Exception e, string format, params object[] args)
        {
            SafetyWrapper(format, () =>
            {
                _callBack?.Error(tag, e, format, args);
                if (_currentLevel <= Level.Error)
                {
                    Append("LOG E", tag, e, format, args);
                }
            }, false);
        }
        #endregion

        #region log writing

        static private void WriteAndFlush(string line)
        {
            // Each line opens the file in append mode, creating it if missing, and closes it
            // again, all inside the lock.
            lock (_mutex)
            using (var writer = new StreamWriter(LogFilePath!, true))
                writer.WriteLine(line);
        }

        static private void Append(string prefix, string tag, string format, params object[] args)
        {
            // An empty format gives "time prefix : tag". Otherwise the message is appended and
            // formatted only when there are arguments, e.g. ("LOG I", "NET", "{0} ok", 3) ends in
            // "LOG I : NET : 3 ok".
            string line = string.IsNullOrEmpty(format) ?
                string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} : {2}", DateTime.Now, prefix, tag) :
                string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} : {2} : {3}", DateTime.Now, prefix, tag, args.Length == 0 ? format : string.Format(format, args));

            if (_LOG)
            {
                WriteAndFlush(line);
            }
        }

        /// <summary>
        /// Writes the exception's type, message and stack trace, then calls itself on the inner
        /// exception with the text "InnerException", so each level of the chain gets its own block.
        /// </summary>
        static private void Append(string prefix, string tag, Exception e, string format, params object[] args)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} : {2} : {3} {4} {5}\n{6}",
                DateTime.Now, prefix, tag, args.Length == 0 ? format : string.Format(format, args), e.GetType(), e.Message, e.StackTrace);

            if (_LOG)
            {
                WriteAndFlush(line);
            }

            if (e.InnerException != null)
            {
                Append(prefix, tag, e.InnerException, "InnerException");
            }
        }
        #endregion
    }
}
