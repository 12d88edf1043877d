/*
 * Inserts a PDA_OBCEVENT row through a new read-write connection and returns true when the insert
 * reports at least one affected row.
 */
using SQLite;
using System.Linq.Expressions;
using LANTATRA.Protocol;
using LANTATRA.Repository.Common;
using LANTATRA.Logger;

namespace LANTATRA.Repository.Assistants
{
    public class AssistantOBCEvent : BaseAssistant
    {
        public bool AddEvent(PDA_OBCEVENT anEvent)
        {
            int ret = 0;
            using (SQLiteConnection conn = DbHelper.ReadWriteConnection())
            {
                ret = conn.Insert(anEvent);
                conn.Close();
            }
            return ret > 0;
        }
    }
}
