/*
 * Contract for named log files under a configurable folder: appending lines, reading content,
 * listing by wildcard pattern, measuring size in bytes, deleting, and showing a message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Milerix.Harmonie.Interfaces
{
    /// <summary>
    /// POur éviter toutes erreurs le path Android est /storage/emulated/0/
    /// </summary>

    public interface ILogFileManager
    {
        string LogPath { get;set;}

        void Write(string fileName, string buffer);

        Task ShowMessageAsync(string message);

        string GetLogContent(string fileName);
        List<String> GetLogFiles(string fileNamePattern);
        UInt64 GetFileSize(string fileName);

        void DeleteFile(string fileName);
    }
}
