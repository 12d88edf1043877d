/*
 * Resolves and creates the base folder that the file, log and database code combine their relative
 * paths with. The constructor creates the folder immediately.
 */
using System;
using Milerix.Harmonie.Interfaces;

namespace Milerix.Harmonie
{
    class RootPath : IRootPath
    {

        private bool _usePrivate;
        private string _RootPath;
        public RootPath(string root, bool usePrivate)
        {
            _RootPath = root;
            _usePrivate = usePrivate;
            CreateRoot();
        }
        /// <summary>
        /// There are three cases, each ending with a separator. Private mode appends the separator
        /// to the given root. An empty root uses the external storage root. Otherwise the root
        /// names a public directory type under external storage.
        /// </summary>
        public string PlatformRootPath
        {
            get
            {
                if (_usePrivate)
                    return _RootPath + System.IO.Path.DirectorySeparatorChar.ToString();

                if (string.IsNullOrEmpty(_RootPath))
                    return Android.OS.Environment.ExternalStorageDirectory.AbsolutePath + System.IO.Path.DirectorySeparatorChar.ToString();

                return Android.OS.Environment.GetExternalStoragePublicDirectory(_RootPath).AbsolutePath + System.IO.Path.DirectorySeparatorChar.ToString();
            }
        }

        public void CreateRoot()
        {
            // Directory.CreateDirectory does nothing when the folder already exists, so repeated
            // calls change nothing.
            System.IO.Directory.CreateDirectory(PlatformRootPath);
        }

        public bool IsPathRooted(string path)
        {
            return System.IO.Path.IsPathRooted(path);
        }
        public override string ToString()
        {
            return PlatformRootPath;
        }
    }
}
