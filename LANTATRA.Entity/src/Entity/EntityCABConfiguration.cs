/*
 * Describes one barcode configuration read from columns: how many codes make it up, their lengths,
 * and a fixed text at a fixed position that identifies the format. Test checks a scanned code
 * against that text, and CABTYPE turns the stored type string into a category. NextCabLength looks
 * up, by sequence number, the expected length of a further code in LstStruct. Equality compares
 * the columns and the derived category, but not LstStruct.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SQLite;

namespace LANTATRA.Entity
{
    public class EntityCABConfiguration
    {

        /// <summary>
        /// CABTYPE only ever produces COLIS, CONTAINER, VOYAGE and OTHER. The other values are not
        /// produced in this class.
        /// </summary>
        public enum CAB_TYPE
        {
            USER = 0,
            VOYAGE = 1,
            CONTAINER = 2,
            COLIS = 3,
            OTHER = 4,
            NEED_MORE = 5,
            NOT_FOUND = 6,
            NEED_MORE_ERROR = 7,
            LPGV = 8,
            PURCHASE_ORDER = 9
        };

        [Column("CCO_NB_BARCODES")]
        public int CCO_NB_BARCODES
        {
            get;
            set;
        }

        [Column("CCO_IS_CONCATENATED")]
        public int CCO_IS_CONCATENATED
        {
            get;
            set;
        }

        [Column("CCO_BARCODE_LENGTH")]
        public int CCO_BARCODE_LENGTH
        {
            get;
            set;
        }

        [Column("CCO_CONCATENATED_LENGTH")]
        public int CCO_CONCATENATED_LENGTH
        {
            get;
            set;
        }

        [Column("CCO_CHECK_START")]
        public int CCO_CHECK_START
        {
            get;
            set;
        }

        [Column("CCO_CHECK_LENGTH")]
        public int CCO_CHECK_LENGTH
        {
            get;
            set;
        }

        [Column("CCO_CHECK_TEXT")]
        public String CCO_CHECK_TEXT
        {
            get;
            set;
        }

        [Column("CCO_COMPANY_ID")]
        public String CCO_COMPANY_ID
        {
            get;
            set;
        }

        [Column("CCO_ACCOUNT_ID")]
        public String CCO_ACCOUNT_ID
        {
            get;
            set;
        }

        [Column("CCO_SOLD_PRODUCT_ID")]
        public String CCO_SOLD_PRODUCT_ID
        {
            get;
            set;
        }

        [Column("CCO_BARCODE_TYPE")]
        public String CCO_BARCODE_TYPE
        {
            get;
            set;
        }

        /// <summary>
        /// Matching is exact and case-sensitive: "PCL" gives COLIS, both "CNT" and "CTN" give
        /// CONTAINER, and "TRIP" gives VOYAGE. Anything else, including "pcl" or null, gives OTHER.
        /// </summary>
        public CAB_TYPE CABTYPE
        {
            get
            {
                switch(CCO_BARCODE_TYPE)
                {
                    case "PCL":
                        return CAB_TYPE.COLIS;
                    case "CNT":
                    case "CTN":
                        return CAB_TYPE.CONTAINER;
                    case "TRIP":
                        return CAB_TYPE.VOYAGE;
                    default:
                        return CAB_TYPE.OTHER;
                }
            }
        }

        /// <summary>
        /// The list is created with the object and keeps its entries sorted by key. Add throws
        /// ArgumentException on a duplicate key.
        /// </summary>
        public SortedList<int, EntityCABStruct> LstStruct { get; } = new SortedList<int, EntityCABStruct>();

        public override String ToString()
        {
            return $"{CCO_COMPANY_ID} {CCO_ACCOUNT_ID} {CCO_SOLD_PRODUCT_ID} {CABTYPE} NbBarcode = {CCO_NB_BARCODES} len={CCO_BARCODE_LENGTH} ({CCO_CHECK_START},{CCO_CHECK_LENGTH})={CCO_CHECK_TEXT} ";

        }

        /// <summary>
        /// CCO_CHECK_START is 1-based, hence the minus one. For example, with start 3, length 2 and
        /// text "AB", the code "12ab5678" yields "ab", which matches when case is ignored. A code
        /// shorter than the range is clipped, and a start of 0 or less compares the whole code.
        /// </summary>
        public bool Test(String cab)
        {
            return (String.Compare(cab.SubstringNoFail(CCO_CHECK_START - 1, CCO_CHECK_LENGTH), CCO_CHECK_TEXT, ignoreCase: true) == 0);
        }

        /// <summary>
        /// Returns the FIELD_LENGTH of the entry keyed by ncabSeq, or -1 when no entry has that
        /// key. The lookup uses the list key, not the entry's BARCODE_SEQ field.
        /// </summary>
        public int NextCabLength(int ncabSeq)
        {
            EntityCABStruct entityStruct;
            var length = -1;
            if (LstStruct.TryGetValue(ncabSeq, out entityStruct))
            {
                length = entityStruct.FIELD_LENGTH;
            }

            return length;
        }

        public static bool operator !=(EntityCABConfiguration x, EntityCABConfiguration y)
        {
            return !(x == y);
        }

        /// <summary>
        /// The reference check handles both-null and same-instance cases first. The casts to object
        /// keep the null tests from calling this operator again. Because CABTYPE is compared
        /// instead of CCO_BARCODE_TYPE, a "CNT" configuration equals a "CTN" one.
        /// </summary>
        public static bool operator ==(EntityCABConfiguration x, EntityCABConfiguration y)
        {
            if (ReferenceEquals(x, y))
                return true;

            if (((object)x == null) || ((object)y == null))
                return false;
            return x.CCO_NB_BARCODES == y.CCO_NB_BARCODES
                && x.CCO_IS_CONCATENATED == y.CCO_IS_CONCATENATED
                && x.CCO_BARCODE_LENGTH == y.CCO_BARCODE_LENGTH
                && x.CCO_CONCATENATED_LENGTH == y.CCO_CONCATENATED_LENGTH
                && x.CCO_CHECK_START == y.CCO_CHECK_START
                && x.CCO_CHECK_LENGTH == y.CCO_CHECK_LENGTH
                && x.CCO_CHECK_TEXT == y.CCO_CHECK_TEXT
                && x.CCO_COMPANY_ID == y.CCO_COMPANY_ID
                && x.CCO_ACCOUNT_ID == y.CCO_ACCOUNT_ID
                && x.CCO_SOLD_PRODUCT_ID == y.CCO_SOLD_PRODUCT_ID
                && x.CABTYPE == y.CABTYPE;
        }

        /// <summary>
        /// Compares the same fields as the operator. A null argument, or one that is not an
        /// EntityCABConfiguration, gives false, and columns added by derived types are not
        /// compared.
        /// </summary>
        public override bool Equals(Object obj)
        {
            EntityCABConfiguration p = obj as EntityCABConfiguration;
            if (null == p)
            {
                return false;
            }

            return CCO_NB_BARCODES == p.CCO_NB_BARCODES
                && CCO_IS_CONCATENATED == p.CCO_IS_CONCATENATED
                && CCO_BARCODE_LENGTH == p.CCO_BARCODE_LENGTH
                && CCO_CONCATENATED_LENGTH == p.CCO_CONCATENATED_LENGTH
                && CCO_CHECK_START == p.CCO_CHECK_START
                && CCO_CHECK_LENGTH == p.CCO_CHECK_LENGTH
                && CCO_CHECK_TEXT == p.CCO_CHECK_TEXT
                && CCO_COMPANY_ID == p.CCO_COMPANY_ID
                && CCO_ACCOUNT_ID == p.CCO_ACCOUNT_ID
                && CCO_SOLD_PRODUCT_ID == p.CCO_SOLD_PRODUCT_ID
                && CABTYPE == p.CABTYPE;
        }

        public override int GetHashCode() => (CCO_NB_BARCODES, CCO_IS_CONCATENATED, CCO_BARCODE_LENGTH, CCO_CONCATENATED_LENGTH, CCO_CHECK_START,
            CCO_CHECK_LENGTH, CCO_CHECK_TEXT, CCO_COMPANY_ID, CCO_ACCOUNT_ID, CCO_SOLD_PRODUCT_ID, CABTYPE).GetHashCode();
    }

    /// <summary>
    /// One field length per sequence number, as stored in LstStruct.
    /// </summary>
    public class EntityCABStruct
    {
        public int BARCODE_SEQ;
        public int FIELD_LENGTH;
    }
}
