// Connexion SQLite de la synchro : celle de sqlite-net (paquet sqlite-net-pcl), sous le nom qu'emploie la synchro.
global using SQLiteOpenFlags = SQLite.SQLiteOpenFlags;

namespace SQLite_Harmonie
{
    public class SQLiteConnection : SQLite.SQLiteConnection
    {
        public SQLiteConnection(string databasePath, SQLiteOpenFlags openFlags, bool storeDateTimeAsTicks)
            : base(databasePath, openFlags, storeDateTimeAsTicks)
        {
        }
    }
}
