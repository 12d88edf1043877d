/*
 * Declares the platform file contracts. They cover directory listing with an optional search
 * pattern and recursion, per-file metadata with size and CRC built from relative or absolute
 * paths, and stream and file operations that return tasks.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Milerix.Harmonie.Interfaces
{
    interface IDirectory
    {
        Task<string[]> GetFilesAsync(string path);
        Task<string[]> GetFilesAsync(string path, string searchPattern);
        Task<string[]> GetFilesAsync(string path, string searchPattern, bool bRecurs);
        Task<List<IFileInfo>> GetFilesInfoAsync(string path);
        Task<List<IFileInfo>> GetFilesInfoAsync(string path, string searchPattern);
    }
    interface IFileInfo
    {
        string RelativePath { get; set; }
        string AbsolutePath { get; set; }
        string FileName { get; set; }
        long FileSize { get; set; }
        int Crc32 { get; set; }
        Task ComputeCRC();
        bool Exists();
        void FromRelativePath(string aFilePath, string rootPath);
        void FromAbsolutePath(string aFilePath, string rootPath);
    }
    /// <summary>
    /// In the FileStream class, relative names resolve under RootPath.PlatformRootPath.
    /// OpenStreamAsync yields null for a missing file, WriteStreamAsync truncates existing content,
    /// and AppendStreamAsync writes at the end.
    /// </summary>
    interface IFileStream
    {
        Task<System.IO.Stream> OpenStreamAsync(string fileName);
        Task<System.IO.Stream> WriteStreamAsync(string fileName);
        Task<System.IO.Stream> AppendStreamAsync(string fileName);

        Task<bool> MoveFileAsync(string srcFilePath, string destPath);
        Task<bool> CopyFileAsync(string srcFilePath, string destPath);
        Task<bool> DeleteFileAsync(string srcFilePath);
        Task<bool> DeleteDirectoryAsync(string srcDirPath, bool bRecursive);
        Task<bool> CreateDirectoriesAsync(string srcDirPath);
        Task<bool> FileExists(string srcFilePath);
    }
}
