/*
 * Keeps log files in a folder under the platform root, "HarmonieLogs" by default, and writes
 * through the library's FileStream append helper. Writes are serialized by a static lock shared by
 * every instance. Reads, listings, sizes and deletes go straight to System.IO. A missing file
 * reads as empty text, measures zero bytes, and needs no delete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Milerix.Harmonie.Interfaces;

namespace Milerix.Harmonie
{
    class LogFileManager : ILogFileManager
    {
        public LogFileManager()
        {
            // The assignment goes through the setter, which adds the root path, so the constructor
            // and a later empty assignment give the same default folder.
            LogPath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, "HarmonieLogs");
        }

        private string _LogPath;
        public string LogPath
        {
            get { return _LogPath; }
            // Path.Combine returns value unchanged when it is rooted, so an absolute log folder is
            // kept as given and a relative one goes under the root.
            set { _LogPath = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, string.IsNullOrEmpty(value) ? "HarmonieLogs" : value); }
        }
        private static object myMutex = new object();
        public void Write(string fileName, string buffer)
        {
            lock (myMutex)
            {
                string filePath = Path.Combine(LogPath, fileName);
                // This is the library's own FileStream class, not System.IO.FileStream. Its
                // AppendStream keeps the already absolute filePath and creates the log folder when
                // it is missing.
                FileStream oFileTools = new FileStream();
                using (var sw = new StreamWriter(oFileTools.AppendStream(filePath)))
                {
                    sw.WriteLine(buffer);
                    sw.Flush();
                    sw.Close();
                }
            }
        }

        public Task ShowMessageAsync(string message)
        {
            return Task.CompletedTask;
        }

        public string GetLogContent(string fileName)
        {
            string filePath = Path.Combine(LogPath, fileName);
            if (File.Exists(filePath))
                return File.ReadAllText(filePath);
            return string.Empty;
        }
        public List<string> GetLogFiles(string fileNamePattern)
        {
            // fileNamePattern must not be null, since it is split on '*' directly.
            List<string> lstLogFiles = new List<string>();

            // On met en pattern d'extraction des bouts de l'éventuel filtre associé au nom de fichier (le pattern est de la forme *.XXXX.*
            var filePatterns = fileNamePattern.Split('*');
            if (!Directory.Exists(LogPath))
                Directory.CreateDirectory(LogPath);
            string[] installedLogs = Directory.GetFiles(LogPath);
            foreach (string filePath in installedLogs)
            {
                bool bAssigned = true;
                var currentFilePath = filePath;
                // Tous les items du tableau doivent être présents
                for (int iPattern = 0; iPattern < filePatterns.Length; iPattern++)
                {
                    // A missing piece gives IndexOf -1, so pos = length - 1, which is below
                    // length, and the file is rejected; an empty piece matches at 0. For "*.log.*"
                    // the pieces are "", ".log" and "", so "app.log.1" passes and "app.txt" fails.
                    // The pieces must appear in order, and they are matched against the full path.
                    int pos = currentFilePath.IndexOf(filePatterns[iPattern]) + filePatterns[iPattern].Length;
                    if (pos < filePatterns[iPattern].Length)
                    {
                        bAssigned = false;
                        break;
                    }
                    // On passe au pattern suivant, on prend la sous-chaine à partir de où on a trouvé le dernier élément/
                    currentFilePath = currentFilePath.Substring(pos);
                }
                if (bAssigned)
                    lstLogFiles.Add(filePath);
            }
            return (lstLogFiles);
        }

        public ulong GetFileSize(string fileName)
        {
            ulong dwSize = 0;
            string filePath = Path.Combine(LogPath, fileName);
            var info = new FileInfo(filePath);
            if (info.Exists)
            {
                dwSize = (ulong)info.Length;
            }
            return (dwSize);
        }

        public void DeleteFile(string fileName)
        {
            string filePath = Path.Combine(LogPath, fileName);
            if (File.Exists(filePath))
                File.Delete(filePath);
        }
    }
}
