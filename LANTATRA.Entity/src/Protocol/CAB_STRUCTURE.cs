/*
 * Maps one row of the CAB_STRUCTURE table, keyed by CCS_ID and holding company, account, sold
 * product and barcode type identifiers, barcode and field sequence numbers, a field length, type
 * and text, plus update and sync columns. Every property setter writes its backing field only when
 * the value really changes, then calls NotifyPropertyChanged, which sets IsDirty before notifying
 * subscribers. IsDirty is not a column and nothing here resets it, so the caller clears it after
 * saving. No setter checks ranges or nulls.
 */
using System;
using SQLite;
using System.ComponentModel;

namespace LANTATRA.Protocol
{
    /// <summary>
    /// TableAttribute and the Column attributes fix the SQLite names independently of the C#
    /// property names.
    /// </summary>
    [TableAttribute("CAB_STRUCTURE")]
    public class CAB_STRUCTURE : INotifyPropertyChanged
    {
        /// <summary>
        /// Each backing field is read and written only by its property; writing a field directly
        /// would bypass change tracking.
        /// </summary>
        private int _ccs_id;
        private string _ccs_company_id;
        private string _ccs_account_id;
        private string _ccs_sold_product_id;
        private string _ccs_barcode_type;
        private int _ccs_barcode_seq;
        private int _ccs_field_seq;
        private int _ccs_field_length;
        private string _ccs_field_type;
        private string _ccs_field_text;
        private DateTime _ccs_created_date;
        private DateTime _ccs_updated_date;
        private DateTime _date_maj;
        private int _etat_sync;
        private DateTime? _date_sync;
        // Notify Property Changed
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Sets IsDirty even when no one has subscribed, so tracking works for objects that are
        /// never bound to a view.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            IsDirty = true;
            // The local copy guards against the last handler being removed between the null test
            // and the invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        // Properties
        [Ignore]
        public bool IsDirty { get; set; }
        /// <summary>
        /// Plain primary key without AutoIncrement: the value set here is the key, and its default
        /// is 0.
        /// </summary>
        [PrimaryKey]
        [Column("CCS_ID")]
        public int CCS_ID
        {
            get { return _ccs_id; }
            set
            {
                if (_ccs_id != value)
                {
                    _ccs_id = value;
                    NotifyPropertyChanged("CCS_ID");
                }
            }
        }
        [Column("CCS_COMPANY_ID")]
        public string CCS_COMPANY_ID
        {
            get { return _ccs_company_id; }
            set
            {
                if (_ccs_company_id != value)
                {
                    _ccs_company_id = value;
                    NotifyPropertyChanged("CCS_COMPANY_ID");
                }
            }
        }
        [Column("CCS_ACCOUNT_ID")]
        public string CCS_ACCOUNT_ID
        {
            get { return _ccs_account_id; }
            set
            {
                if (_ccs_account_id != value)
                {
                    _ccs_account_id = value;
                    NotifyPropertyChanged("CCS_ACCOUNT_ID");
                }
            }
        }
        [Column("CCS_SOLD_PRODUCT_ID")]
        public string CCS_SOLD_PRODUCT_ID
        {
            get { return _ccs_sold_product_id; }
            set
            {
                if (_ccs_sold_product_id != value)
                {
                    _ccs_sold_product_id = value;
                    NotifyPropertyChanged("CCS_SOLD_PRODUCT_ID");
                }
            }
        }
        [Column("CCS_BARCODE_TYPE")]
        public string CCS_BARCODE_TYPE
        {
            get { return _ccs_barcode_type; }
            set
            {
                if (_ccs_barcode_type != value)
                {
                    _ccs_barcode_type = value;
                    NotifyPropertyChanged("CCS_BARCODE_TYPE");
                }
            }
        }
        /// <summary>
        /// The sequence numbers are plain integers with no check; zero, negative or repeated values
        /// are all accepted as given.
        /// </summary>
        [Column("CCS_BARCODE_SEQ")]
        public int CCS_BARCODE_SEQ
        {
            get { return _ccs_barcode_seq; }
            set 
            {
                if (_ccs_barcode_seq != value)
                {
                    _ccs_barcode_seq = value;
                    NotifyPropertyChanged("CCS_BARCODE_SEQ");
                }
            }
        }
        [Column("CCS_FIELD_SEQ")]
        public int CCS_FIELD_SEQ
        {
            get { return _ccs_field_seq; }
            set
            {
                if (_ccs_field_seq != value)
                {
                    _ccs_field_seq = value;
                    NotifyPropertyChanged("CCS_FIELD_SEQ");
                }
            }
        }
        /// <summary>
        /// Field length is not tied to the length of CCS_FIELD_TEXT; the two can disagree without
        /// any error here.
        /// </summary>
        [Column("CCS_FIELD_LENGTH")]
        public int CCS_FIELD_LENGTH
        {
            get { return _ccs_field_length; }
            set
            {
                if (_ccs_field_length != value)
                {
                    _ccs_field_length = value;
                    NotifyPropertyChanged("CCS_FIELD_LENGTH");
                }
            }
        }
        [Column("CCS_FIELD_TYPE")]
        public string CCS_FIELD_TYPE
        {
            get { return _ccs_field_type; }
            set
            {
                if (_ccs_field_type != value)
                {
                    _ccs_field_type = value;
                    NotifyPropertyChanged("CCS_FIELD_TYPE");
                }
            }
        }
        [Column("CCS_FIELD_TEXT")]
        public string CCS_FIELD_TEXT
        {
            get { return _ccs_field_text; }
            set 
            {
                // Example: changing CCS_FIELD_TEXT from null to an empty string passes this test,
                // so it raises an event and marks the row dirty.
                if (_ccs_field_text != value)
                {
                    _ccs_field_text = value;
                    NotifyPropertyChanged("CCS_FIELD_TEXT");
                }
            }
        }
        [Column("CCS_CREATED_DATE")]
        public DateTime CCS_CREATED_DATE
        {
            get { return _ccs_created_date; }
            set
            {
                // Because DateTime comparison uses ticks only, reassigning the same instant with a
                // different Kind leaves IsDirty as it was.
                if (_ccs_created_date != value)
                {
                    _ccs_created_date = value;
                    NotifyPropertyChanged("CCS_CREATED_DATE");
                }
            }
        }
        [Column("CCS_UPDATED_DATE")]
        public DateTime CCS_UPDATED_DATE
        {
            get { return _ccs_updated_date; }
            set
            {
                if (_ccs_updated_date != value)
                {
                    _ccs_updated_date = value;
                    NotifyPropertyChanged("CCS_UPDATED_DATE");
                }
            }
        }
        /// <summary>
        /// DATE_MAJ is non-nullable, so a new object holds DateTime.MinValue until it is set.
        /// </summary>
        [Column("DATE_MAJ")]
        public DateTime DATE_MAJ
        {
            get { return _date_maj; }
            set
            {
                if (_date_maj != value)
                {
                    _date_maj = value;
                    NotifyPropertyChanged("DATE_MAJ");
                }
            }
        }
        /// <summary>
        /// ETAT_SYNC and DATE_SYNC are ordinary tracked properties, so updating them after a sync
        /// also sets IsDirty.
        /// </summary>
        [Column("ETAT_SYNC")]
        public int ETAT_SYNC
        {
            get { return _etat_sync; }
            set
            {
                if (_etat_sync != value)
                {
                    _etat_sync = value;
                    NotifyPropertyChanged("ETAT_SYNC");
                }
            }
        }
        [Column("DATE_SYNC")]
        public DateTime? DATE_SYNC
        {
            get { return _date_sync; }
            set
            {
                // Null to null is equal and skipped; any transition to or from null is a change.
                if (_date_sync != value)
                {
                    _date_sync = value;
                    NotifyPropertyChanged("DATE_SYNC");
                }
            }
        }
    }
}
