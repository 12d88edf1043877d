/*
 * Adds two string columns to a barcode configuration. Equality and ToString come only from the
 * base class, so these columns never affect comparison or the text output.
 */
using System;
using System.Runtime.CompilerServices;
using SQLite;

namespace LANTATRA.Entity
{
    public class EntityCABConfigurationSelectable : EntityCABConfiguration
    {

        [Column("CCS_BARCODE_SEQ")]
        public String CCS_BARCODE_SEQ
        {
            get;
            set;
        }

        [Column("CCS_FIELD_LENGTH")]
        public String CCS_FIELD_LENGTH
        {
            get;
            set;
        }

        public override String ToString()
        {
            return (base.ToString());

        }

    }
}
