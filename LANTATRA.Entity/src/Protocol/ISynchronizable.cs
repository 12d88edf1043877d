/*
 * Contract for records that carry a sync state together with DATE_MAJ and DATE_SYNC timestamps.
 */
using System;


namespace LANTATRA.Protocol
{
    public interface ISynchronizable
    {
        int ETAT_SYNC { get; set;}
        DateTime DATE_MAJ { get; set;}
        DateTime DATE_SYNC { get; set;}
    }
}
