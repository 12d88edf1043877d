using System;
using System.IO;
using LANTATRA.Example;
using LANTATRA.Repository;
using MvvmCross;
using Xunit;

// The app keeps its state in singletons: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LANTATRA.Tests
{
    static class TestSupport
    {
        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lantatra-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Starts the app on a data folder (by default a fresh one) against the server and logs jdupont in through the disclaimer,
        /// the login, the sync (the first on a fresh folder) and the welcome, as a driver or dock user does.</summary>
        public static Driver LogIn(this Driver d, string serverUrl, string dataDir = null)
        {
            d.Start(dataDir ?? NewDir(), serverUrl);
            d.Run("OkCommand");
            d.Set("Login", "jdupont");
            d.Set("Password", "jd2024");
            d.Run("LoginCommand");
            d.Answer("ok");
            return d;
        }
    }

    /// <summary>Paths under one temporary folder, as the app's FileHelper lays them out.</summary>
    class TempFileHelper : IFileHelper
    {
        public TempFileHelper(string root) { AppPath = root; }
        public string SndPath => Path.Combine(AppPath, "snd");
        public string AppPath { get; }
        public string DbPath => Path.Combine(AppPath, "db");
        public string DbFilePath => Path.Combine(DbPath, "LANTATRA.db");
        public string LogPath => Path.Combine(AppPath, "log");
        public string DocumentsPath => AppPath;
        public string TmpPicturePath => Path.Combine(AppPath, "picture");
        public bool CreateDirectory(string filename)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filename));
            return File.Exists(filename);
        }
        public string CreateDirectories(string root, string filename, params object[] subdir) => throw new NotSupportedException();
        public bool IsEnum(Type type) => type.IsEnum;

        public static TempFileHelper Register()
        {
            var helper = new TempFileHelper(TestSupport.NewDir());
            Mvx.IoCProvider.RegisterSingleton<IFileHelper>(helper);
            return helper;
        }
    }
}
