// Stands in for the Android SDK's Java.Lang.Runtime, Process and ProcessBuilder (a plain device): no command is ever run, so a
// process (logcat among them) prints nothing: its output stream is empty.
using System.Collections.Generic;

namespace Java.Lang
{
    public class Runtime : Object
    {
        private static readonly Runtime Current = new Runtime();

        public static Runtime GetRuntime() => Current;

        // The device runs no shell: the command is dropped and a finished process is returned.
        public Process Exec(string command) => new Process();

        public Process Exec(string[] cmdarray) => new Process();
    }

    public class Process : Object
    {
        public System.IO.Stream InputStream { get; } = new System.IO.MemoryStream();
    }

    public class ProcessBuilder : Object
    {
        private readonly IList<string> _command;

        public ProcessBuilder(IList<string> command)
        {
            _command = command;
        }

        public ProcessBuilder RedirectErrorStream(bool redirectErrorStream) => this;

        public Process Start() => new Process();
    }
}
