/*
 * Public entry point that passes database setup to DbHelper.Init and returns whether the schema
 * was built.
 */
using LANTATRA.Repository.Common;

namespace LANTATRA.Repository.Assistants
{
    public static class AssistantDataBase
    {
        #region Methods

        public static bool Init(string dbFileName, bool forceCreate = true)
        {
            return DbHelper.Init(dbFileName, forceCreate);
        }

        #endregion Methods
    }
}
