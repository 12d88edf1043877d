// Stand-in for MvvmCross's File plugin (not served here): files on this machine's file system, at the paths given.
using System.Collections.Generic;
using System.Linq;

namespace MvvmCross.Plugin.File
{
    public interface IMvxFileStore
    {
        void WriteFile(string path, IEnumerable<byte> contents);
    }

    public class MvxFileStore : IMvxFileStore
    {
        public void WriteFile(string path, IEnumerable<byte> contents)
            => System.IO.File.WriteAllBytes(path, contents as byte[] ?? contents.ToArray());
    }
}
