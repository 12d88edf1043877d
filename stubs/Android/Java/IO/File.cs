// Stands in for the Android SDK's Java.IO.File and FileDescriptor (a plain device): a path on the host's disk.
using System;
using System.IO;

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        private readonly string _path;

        public File(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Path.GetFullPath also resolves "." and ".." segments, unlike Java's getAbsolutePath,
        /// which only puts the working directory in front of a relative path and keeps them.
        /// </summary>
        public string AbsolutePath => Path.GetFullPath(_path);

        public bool SetReadable(bool readable, bool ownerOnly) => SetMode(UnixFileMode.UserRead, UnixFileMode.GroupRead | UnixFileMode.OtherRead, readable, ownerOnly);

        public bool SetWritable(bool writable, bool ownerOnly) => SetMode(UnixFileMode.UserWrite, UnixFileMode.GroupWrite | UnixFileMode.OtherWrite, writable, ownerOnly);

        public bool SetExecutable(bool executable, bool ownerOnly) => SetMode(UnixFileMode.UserExecute, UnixFileMode.GroupExecute | UnixFileMode.OtherExecute, executable, ownerOnly);

        private bool SetMode(UnixFileMode owner, UnixFileMode others, bool on, bool ownerOnly)
        {
            if (OperatingSystem.IsWindows() || !(System.IO.File.Exists(_path) || Directory.Exists(_path)))
                return false;
            try
            {
                var bits = ownerOnly ? owner : owner | others;
                var mode = System.IO.File.GetUnixFileMode(_path);
                System.IO.File.SetUnixFileMode(_path, on ? mode | bits : mode & ~bits);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public override string ToString() => _path;
    }

    // An open file: here, its path.
    public sealed class FileDescriptor : Java.Lang.Object
    {
        internal FileDescriptor(string path)
        {
            Path = path;
        }

        internal string Path { get; }
    }
}
