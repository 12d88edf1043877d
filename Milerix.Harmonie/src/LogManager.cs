using System;
using Milerix.Harmonie.Interfaces;

namespace Milerix.Harmonie
{
    /// <summary>
    /// Journal de la synchro : une ligne par message dans HarmonieLogs/Harmonie_aaaaMMjj.log (LogFileManager),
    /// filtrée par le DebugLevel de la configuration. Logger est null tant que SyncHelper n'est pas créé.
    /// </summary>
    public static class LogManager
    {
        public static Logger Logger { get; internal set; }
    }

    public class Logger
    {
        private readonly ILogFileManager _file;

        internal Logger(ILogFileManager file)
        {
            _file = file;
        }

        private void Write(DebugLevel level, string text)
        {
            if (level > (SyncHelper.Instance?.Conf?.DebugLevel ?? DebugLevel.All))
                return;
            try
            {
                _file.Write($"Harmonie_{DateTime.Now:yyyyMMdd}.log", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level,-5} {text}");
            }
            catch (Exception)
            {
                // le journal ne doit pas arrêter la synchro
            }
        }

        public void DebugFormat(string format, params object[] args) => Write(DebugLevel.Debug, string.Format(format, args));
        public void Info(string message) => Write(DebugLevel.Info, message);
        public void InfoFormat(string format, params object[] args) => Write(DebugLevel.Info, string.Format(format, args));
        public void Warn(string message) => Write(DebugLevel.Warn, message);
        public void WarnFormat(string format, params object[] args) => Write(DebugLevel.Warn, string.Format(format, args));
        public void Error(object message) => Write(DebugLevel.Error, message?.ToString());
        public void Error(object message, Exception e) => Write(DebugLevel.Error, $"{message} {e}");
        public void Error(Exception e, string message) => Write(DebugLevel.Error, $"{message} {e}");
        public void ErrorFormat(string format, params object[] args) => Write(DebugLevel.Error, string.Format(format, args));
        public void Fatal(Exception e) => Write(DebugLevel.Fatal, e.ToString());

        /// <summary>Chaque ligne est écrite aussitôt : rien à vider</summary>
        public void Flush() { }
    }
}
