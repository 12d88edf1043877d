/*
 * SQLite data provider whose database file lives at root/db/ followed by the connection string.
 * ConnectToDB records the file name and the date-storage choice, then probes the database with a
 * query. OpenDBInternal builds the sqlite-net connection only when DbConn is null, so later calls
 * reuse the existing one.
 */
using System;
using System.IO;
using SQLite;
using SQLite_Harmonie;

namespace Milerix.Harmonie
{
    class SQliteDbProviderAndroid : SQliteDbProviderAbstract
    {
        private string _connectionString;
        private bool _storeDateTimeAsTicks;
        #region IDataProvider Members

        public override bool ConnectToDB(string connectionString, bool storeDateTimeAsTicks)
        {

            bool bOk = true;
            CloseDB();
            _connectionString = connectionString;
            _storeDateTimeAsTicks = storeDateTimeAsTicks;
            string fullBaseName = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, "db", _connectionString);
            // The result is true only if the file exists and the probe query below does not throw.
            // The probe can only turn the result to false.
            bOk = File.Exists(fullBaseName);
            try
            {
                ExecuteScalar("SELECT 28071979");
                CloseDB();
            }
            catch (Exception)
            {
                bOk = false;
            }
            return bOk;
        }

        public override bool OpenDB()
        {
            // Only logs and reports success; no connection is created here.
            LogManager.Logger.Info("OpenDB");

            return (true);
        }

        protected override bool OpenDBInternal()
        {
            bool bOk = true;
            if (this.DbConn == null)
            {
                LogManager.Logger.Info("OpenDBInternal");
                CloseDB();
                try
                {
                    string fullBaseName = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, "db", _connectionString);
                    // Without the Create flag, SQLite does not create a missing file, and
                    // FullMutex serializes use of the connection across threads. A failure is
                    // logged as fatal and rethrown, so the caller gets the exception.
                    this.DbConn = new SQLiteConnection(fullBaseName,
                                SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.FullMutex, _storeDateTimeAsTicks);
                }
                catch (Exception e)
                {
                    bOk = false;
                    LogManager.Logger.Fatal(e);
                    throw;
                }
            }
            return bOk;
        }


        #endregion
    }
}
