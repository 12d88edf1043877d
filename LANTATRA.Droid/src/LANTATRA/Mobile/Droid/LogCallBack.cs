/*
 * Sends each logger message to System.Diagnostics.Trace as one line, "level/tag: message" with D,
 * I, W or E as the level, followed by the exception text on the next lines when an exception is
 * given.
 */
using System;
using System.Diagnostics;
using LANTATRA.Logger;

namespace LANTATRA.Mobile.Droid
{
    /// <summary>
    /// Recopie les traces du LogHelper dans le journal système (niveau/tag: message).
    /// </summary>
    public class LogCallBack : LogHelper.ILogHelperCallBack
    {
        public void Debug(string tag, string format, params object[] args) => Write("D", tag, format, args);

        public void Info(string tag, string format, params object[] args) => Write("I", tag, format, args);

        public void Warn(string tag, string format, params object[] args) => Write("W", tag, format, args);

        public void Error(string tag, string format, params object[] args) => Write("E", tag, format, args);

        public void Error(string tag, Exception e, string format, params object[] args) => Write("E", tag, format, args, e);

        private static void Write(string level, string tag, string format, object[] args, Exception e = null)
        {
            // With no arguments the format is written as it is, so a plain message that holds
            // braces never goes through string.Format and cannot throw there.
            string message = args == null || args.Length == 0 ? format : string.Format(format, args);
            Trace.WriteLine(e == null ? $"{level}/{tag}: {message}" : $"{level}/{tag}: {message}\n{e}");
        }
    }
}
