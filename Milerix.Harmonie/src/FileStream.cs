/*
 * Wraps file-system operations and resolves relative names against
 * SyncHelper.Instance.RootPath.PlatformRootPath. The stream methods open, truncate or append
 * files, and they create missing parent folders first. The Async stream methods return tasks that
 * are already complete, while move, copy, delete and folder creation run on the thread pool. Move
 * and copy return false only for an empty destination, delete and create return true, and IO
 * exceptions propagate.
 */
using System.IO;
using System.Threading.Tasks;
using Milerix.Harmonie.Interfaces;

namespace Milerix.Harmonie
{
    class FileStream : IFileStream
    {

        /// <summary>
        /// Returns null rather than throwing when the file is missing, so OpenStreamAsync can yield
        /// a null stream.
        /// </summary>
        private Stream OpenStream(string fileName)
        {
            // Path.Combine returns fileName unchanged when it is already rooted, so absolute
            // paths, such as those LogFileManager passes, pass through as given.
            string path = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, fileName);
            if (File.Exists(path))
                return File.OpenRead(path);

            return null;
        }
        public Stream WriteStream(string fileName)
        {

            string path = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, fileName);
            CreateDirectories(path);
            Stream oStream = File.OpenWrite(path);
            // File.OpenWrite does not truncate. Without SetLength(0), shorter new content would
            // leave the old file's tail behind.
            oStream.SetLength(0);
            return oStream;
        }
        public Stream AppendStream(string fileName)
        {
            string path = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, fileName);
            CreateDirectories(path);
            Stream oStream = File.OpenWrite(path);
            // Seeking to the end makes each write append; File.OpenWrite creates the file when it
            // is absent.
            oStream.Seek(0, SeekOrigin.End);
            return oStream;
        }

        public Task<bool> MoveFileAsync(string srcFilePath, string destPath)
        {
            return Task.Run(() => MoveFile(srcFilePath, destPath));
        }
        public Task<bool> CopyFileAsync(string srcFilePath, string destPath)
        {
            return Task.Run(() => CopyFile(srcFilePath, destPath));
        }
        public Task<bool> DeleteFileAsync(string srcFilePath)
        {
            return Task.Run(() => DeleteFile(srcFilePath));
        }
        public Task<bool> DeleteDirectoryAsync(string srcDirPath, bool bRecursive)
        {
            return Task.Run(() => DeleteDirectory(srcDirPath, bRecursive));
        }
        public Task<bool> CreateDirectoriesAsync(string srcDirPath)
        {
            // CreateDirectories only creates the parent of its argument, so a separator is
            // appended to make the folder itself be created. For example, "logs/2" becomes
            // "logs/2/", whose directory name is root/logs/2.
            return Task.Run(() => CreateDirectories(srcDirPath + Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Expects a file path and creates only its directory part. Directory.CreateDirectory also
        /// builds every missing ancestor.
        /// </summary>
        private bool CreateDirectories(string srcDirPath)
        {
            srcDirPath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, srcDirPath);
            srcDirPath = Path.GetDirectoryName(srcDirPath);

            if (!Directory.Exists(srcDirPath))
                Directory.CreateDirectory(srcDirPath);
            return true;
        }
        
        private bool MoveFile(string srcFilePath, string destPath)
        {
            if (string.IsNullOrEmpty(destPath))
                return false;

            if (!Path.IsPathRooted(srcFilePath))
                srcFilePath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, srcFilePath);
            if (!Path.IsPathRooted(destPath))
                destPath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, destPath);

            string dest = destPath;
            // A destination without an extension is treated as a folder and gets the source file
            // name. For example, moving "in/a.dat" to "out" gives root/out/a.dat. A folder name
            // that contains a dot is treated as a file path.
            if (!Path.HasExtension(dest))
                dest = Path.Combine(destPath, Path.GetFileName(srcFilePath));
            CreateDirectories(dest);
            // A missing source is not an error: nothing moves, and the method still returns true.
            if (File.Exists(srcFilePath))
            {
                // File.Move throws when the target exists, so any file already there is deleted
                // first. The result is overwrite behaviour.
                if (File.Exists(dest))
                    File.Delete(dest);
                File.Move(srcFilePath, dest);
            }
            return (true);
        }

        private bool DeleteFile(string srcFilePath)
        {
            if (!Path.IsPathRooted(srcFilePath))
                srcFilePath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, srcFilePath);

            if (File.Exists(srcFilePath))
                File.Delete(srcFilePath);
            return true;
        }

        private bool CopyFile(string srcFilePath, string destPath)
        {
            if (string.IsNullOrEmpty(destPath))
                return false;
            if (!Path.IsPathRooted(srcFilePath))
                srcFilePath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, srcFilePath);
            if (!Path.IsPathRooted(destPath))
                destPath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, destPath);

            string dest = destPath;
            if (!Path.HasExtension(dest))
                dest = Path.Combine(destPath, Path.GetFileName(srcFilePath));

            CreateDirectories(dest);
            if (File.Exists(srcFilePath))
            {
                // File.Copy without an overwrite flag throws on an existing target, so the old
                // file is removed first.
                if (File.Exists(dest))
                    File.Delete(dest);
                File.Copy(srcFilePath, dest);
            }
            return (true);

        }
        public bool DeleteDirectory(string srcDirPath, bool bRecursive)
        {
            if (!Path.IsPathRooted(srcDirPath))
                srcDirPath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, srcDirPath);
            if (Directory.Exists(srcDirPath))
                Directory.Delete(srcDirPath, bRecursive);
            return true;
        }

        public Task<Stream> OpenStreamAsync(string fileName)
        {
            // Task.FromResult means the open runs synchronously on the calling thread.
            return Task.FromResult(OpenStream(fileName));
        }

        public Task<Stream> WriteStreamAsync(string fileName)
        {
            return Task.FromResult(WriteStream(fileName));
        }

        public Task<Stream> AppendStreamAsync(string fileName)
        {
            return Task.FromResult(AppendStream(fileName));
        }

        public Task<bool> FileExists(string srcFilePath)
        {
            // There is no rooted check here, but Path.Combine leaves a rooted srcFilePath
            // unchanged anyway.
            srcFilePath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, srcFilePath);
            return Task.FromResult(File.Exists(srcFilePath));
        }
    }
}
