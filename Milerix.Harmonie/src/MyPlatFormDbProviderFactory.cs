/*
 * Maps a DbFlavour to this platform's data provider. Only SQLite yields an instance, a new
 * SQliteDbProviderAndroid on each call. Every other flavour returns null, so callers must check
 * the result.
 */
using SQLite_Harmonie;
using System.Linq.Expressions;
using Milerix.Harmonie.Interfaces;

namespace Milerix.Harmonie
{
    class MyPlatFormDbProviderFactory : IDataProviderFactory
    {
        public IDataProvider GetDataProvider(DbFlavour dbflavour)
        {
            IDataProvider myDataProvider = null;
            switch (dbflavour)
            {
                case DbFlavour.SQLite:
                    myDataProvider = new SQliteDbProviderAndroid();
                    break;
                case DbFlavour.SQLServer:
                    break;
                case DbFlavour.Oracle:
                    break;
                case DbFlavour.MySql:
                    break;
                default:
                    break;
            }
            return myDataProvider;
        }
    }

}
