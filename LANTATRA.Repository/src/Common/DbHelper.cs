/*
 * Holds the SQLite database path and opens connections to it. Init must run first: it stores the
 * path, asks the IFileHelper from the MvvmCross container to create the directory, and builds the
 * schema from the entity types. ReadWriteConnection and ReadOnlyConnection open a new connection
 * on that path on each call, and the caller disposes it.
 */
using MvvmCross;
using SQLite;
using System;
using System.Linq;
using System.Reflection;

namespace LANTATRA.Repository.Common
{
    internal static class DbHelper
    {

        #region Fields

        static string _dbFile;

        #endregion Fields

        #region Methods

        internal static bool Init(string dbFileName, bool forceCreate)
        {
            _dbFile = dbFileName;
            // The schema is built when CreateDirectory returns false or forceCreate is true; the
            // return value tells whether that happened.
            if (!Mvx.IoCProvider.Resolve<IFileHelper>().CreateDirectory(_dbFile) || forceCreate)
            {
                CreateDatabase();
                return true;
            }

            return false;
        }

        internal static SQLiteConnection ReadWriteConnection()
        {
            // FullMutex serializes use of the connection across threads; the false argument stores
            // DateTime values as text rather than ticks.
            return new SQLiteConnection(_dbFile, SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.ReadWrite, false);
        }

        internal static SQLiteConnection ReadOnlyConnection()
        {
            return new SQLiteConnection(_dbFile, SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.ReadOnly, false);
        }

        static void CreateDatabase()
        {
            using (SQLiteConnection connection = new SQLiteConnection(_dbFile, SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.ReadWrite, false))
            {
                Type[] tabTypes = typeof(LANTATRA.Protocol.PDA_OBCEVENT).GetTypeInfo().Assembly.GetTypes().
                    Where(t => string.Equals(t.Namespace, "LANTATRA.Protocol", StringComparison.Ordinal)).ToArray();
                for (int i = 0; i < tabTypes.Length; i++)
                {
                    // SQL from a CustomCreateTableAttribute takes precedence over the [Table]
                    // mapping; types in the namespace with neither attribute are skipped.
                    CustomCreateTableAttribute sql = tabTypes[i].GetCustomAttribute<CustomCreateTableAttribute>();
                    if (sql != null)
                    {
                        connection.Execute(sql.SQLCreate);
                    }
                    else if (tabTypes[i].GetCustomAttribute(typeof(TableAttribute)) != null)
                    {
                        connection.CreateTable(tabTypes[i]);
                    }

                }
                connection.Close();
            }
        }

        public static void AddIndex(string table, string indexName, params string[] cols)
        {
            using (SQLiteConnection conn = ReadWriteConnection())
            {
                // With no columns there is no index; returning inside the using still disposes the
                // connection.
                if (cols.Length <= 0)
                {
                    return;
                }
                // For example, AddIndex("T", "IX_T", "A", "B") executes CREATE INDEX IF NOT EXISTS
                // IX_T ON T (A,B).
                string req = string.Format("CREATE INDEX IF NOT EXISTS {0} ON {1} ({2})", indexName, table, string.Join(",", cols));
                conn.Execute(req);
            }
        }
        #endregion Methods

    }
}
