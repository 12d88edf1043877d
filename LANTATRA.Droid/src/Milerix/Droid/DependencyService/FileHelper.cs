/*
 * Exposes the app's storage paths from Content and creates folders for files placed under them.
 */
using System;
using System.IO;
using System.IO.Compression;
using Android.Content;
using LANTATRA.Mobile.Droid;
using LANTATRA.Repository;
using Milerix;
using Milerix.Droid.DependencyService;
using Milerix.Interface;

namespace Milerix.Droid.DependencyService
{
    public class FileHelper : IFileHelper
    {
        public string SndPath => Content.SndPath;

        public string AppPath => Content.AppPath;

        public string DbPath => Content.DbPath;

        public string DbFilePath => Content.DbFilePath;
        public string LogPath => Content.LogPath;

        public string DocumentsPath => Content.DocumentsPath;
        public string TmpPicturePath => Content.TmpPicturePath;

        public bool CreateDirectory(string filename)
        {
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(filename));

            // Creates the file's parent folder, then reports whether the file itself already
            // exists, not whether the folder was made.
            return File.Exists(filename);
        }
        /// <summary>
        /// Example: root "/r", filename "f.db" and subdir ("a", null, 3) build "/r/a/3/f.db",
        /// create "/r/a/3" and return "a/3/f.db". Null parts are skipped, and every other part goes
        /// through ToString.
        /// </summary>
        public string CreateDirectories(string root, string filename, params object[] subdir)
        {
            string dir = root;
            if (subdir != null && subdir.Length != 0)
            {
                for (int i = 0; i < subdir.Length; i++)
                {
                    if (subdir[i] != null)
                        dir = Path.Combine(dir, subdir[i].ToString());
                }
            }
            dir = Path.Combine(dir, filename);

            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(dir));
            
            // Strips root plus separator to leave a path relative to root.
            dir = dir.Replace(root + Path.DirectorySeparatorChar, string.Empty);
            return dir;
        }
        public bool IsEnum(Type type)
        {
            return type.IsEnum;
        }
    }
}
