/*
 * Flag bits for a row's sync state. Each SYNC_TO value combines SYNCTOPUSH (0x02) with an action
 * bit, for example SYNC_TODELETE = 0x10 | 0x02 = 0x12.
 */
using System;

namespace Milerix.Harmonie
{
    //-------------------------------------------
    //       Protocoles...
    //-------------------------------------------

    [Flags]
    internal enum EtatSync
    {
        SYNCPULLED = 0x01,
        SYNCTOPUSH = 0x02,
        SYNCPUSHED = 0x04,
        SYNCACCEPT = 0x08,
        SYNCDELETE = 0x10,
        SYNCREJECT = 0x20,

        SYNCMODIFY = 0x40,
        SYNCINSERT = 0x80,


        SYNC_TODELETE = 0x12,
        SYNC_TOUPDATE = 0x42,
        SYNC_TOINSERT = 0x82
    }
}
