/*
 * Saves the device log to a file. It runs logcat as a child process in threadtime format, with
 * stderr merged into stdout, and streams its output into the target file, which File.Create
 * overwrites if it already exists.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Java.Util.Zip;
using Java.IO;
using Android.Graphics;

namespace Milerix.Droid.Helper
{
    public class LogLantatraHelper
    {
        private const string TAG = "LogHelper";
        /// <summary>
        /// Entries use logcat's tag:priority filter form, where S silences that tag.
        /// </summary>
        static List<string> FILTER_SPEC = new List<string>()
        {
            "TextLayoutCache:S",
            "Mono:S",
            "AbsListView:S",
            "ProgressBar:S",
            "android.widget.GridLayout:S",
            "InputDispatcher:S",
            "InputReader:S",
            "SignalStrength:S",
            "AlarmManager:S",
            "DataRouter:S",
            "BatteryService:S",
            "MoreInfoHPW_ViewGroup:S",

        };

        public static void CopyLog(string target)
        {
            Java.Lang.Process process = MakeProcess(false);
            using (System.IO.Stream input = process.InputStream)
            using (System.IO.Stream output = System.IO.File.Create(target))
            {
                input.CopyTo(output);
            }
        }

        static Java.Lang.Process MakeProcess(bool waiting)
        {
            List<string> list = new List<string>();
            list.Add("logcat");
            list.Add("-v");
            list.Add("threadtime");
            // CopyLog passes false, so -d makes logcat dump the current buffer and exit; the
            // stream then ends and CopyTo returns. With true, logcat would keep streaming new
            // lines.
            if (!waiting)
            {
                list.Add("-d");
            }
            ProcessBuilder builder = new ProcessBuilder(list);
            return builder.RedirectErrorStream(true).Start();
        }     

 
    }
}
