/*
 * Maps one row of the CAB_CONFIG SQLite table to an object whose every column sits behind a
 * change-tracking property. Each setter compares the new value with its backing field and, only
 * when they differ, stores it and calls NotifyPropertyChanged. That method first sets the IsDirty
 * flag and then raises PropertyChanged. IsDirty is excluded from the table and is never cleared
 * here, so whatever saves or syncs the row must reset it. Setters validate nothing: any string,
 * including null, and any integer or date is accepted.
 */
using System;
using SQLite;
using System.ComponentModel;

namespace LANTATRA.Protocol
{
    /// <summary>
    /// The table name comes from TableAttribute and each property's Column attribute gives its
    /// column name, so renaming a property leaves the stored schema unchanged.
    /// </summary>
    [TableAttribute("CAB_CONFIG")]
    public class CAB_CONFIG : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields keep their default values (0, null, DateTime.MinValue) until a setter
        /// runs; assigning them directly would skip both IsDirty and the event.
        /// </summary>
        private int _cco_id;
        private string _cco_company_id;
        private string _cco_account_id;
        private string _cco_sold_product_id;
        private string _cco_barcode_type;
        private int _cco_nb_barcodes;
        private int _cco_is_concatenated;
        private int _cco_barcode_length;
        private int _cco_concatenated_length;
        private int _cco_check_start;
        private int _cco_check_length;
        private string _cco_check_text;
        private DateTime _cco_created_date;
        private DateTime _cco_updated_date;
        private DateTime _date_maj;
        private int _etat_sync;
        private DateTime? _date_sync;
        // Notify Property Changed
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Shared by every setter and called only after the field is written, so handlers that read
        /// the property see the new value; a setter given an equal value never reaches this method,
        /// leaving IsDirty unchanged.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            IsDirty = true;
            // Copying the delegate to a local means a subscriber removed on another thread between
            // the null check and the call cannot cause a null dereference.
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
        /// No AutoIncrement is given, so the caller supplies the key; changing it on a loaded
        /// object marks it dirty like any other column.
        /// </summary>
        [PrimaryKey]
        [Column("CCO_ID")]
        public int CCO_ID
        {
            get { return _cco_id; }
            set 
            {
                // Example: setting 5 when the field already holds 5 skips the block, so no event
                // fires and IsDirty keeps its previous value.
                if (_cco_id != value)
                {
                    _cco_id = value;
                    NotifyPropertyChanged("CCO_ID");
                }
            }
        }
        [Column("CCO_COMPANY_ID")]
        public string CCO_COMPANY_ID
        {
            get { return _cco_company_id; }
            set
            {
                // String != compares contents ordinally, so a new but equal string is no change,
                // while null and an empty string count as different values.
                if (_cco_company_id != value)
                {
                    _cco_company_id = value;
                    NotifyPropertyChanged("CCO_COMPANY_ID");
                }
            }
        }
        [Column("CCO_ACCOUNT_ID")]
        public string CCO_ACCOUNT_ID
        {
            get { return _cco_account_id; }
            set
            {
                if (_cco_account_id != value)
                {
                    _cco_account_id = value;
                    NotifyPropertyChanged("CCO_ACCOUNT_ID");
                }
            }
        }
        [Column("CCO_SOLD_PRODUCT_ID")]
        public string CCO_SOLD_PRODUCT_ID
        {
            get { return _cco_sold_product_id; }
            set
            {
                if (_cco_sold_product_id != value)
                {
                    _cco_sold_product_id = value;
                    NotifyPropertyChanged("CCO_SOLD_PRODUCT_ID");
                }
            }
        }
        [Column("CCO_BARCODE_TYPE")]
        public string CCO_BARCODE_TYPE
        {
            get { return _cco_barcode_type; }
            set
            {
                if (_cco_barcode_type != value)
                {
                    _cco_barcode_type = value;
                    NotifyPropertyChanged("CCO_BARCODE_TYPE");
                }
            }
        }
        [Column("CCO_NB_BARCODES")]
        public int CCO_NB_BARCODES
        {
            get { return _cco_nb_barcodes; }
            set
            {
                if (_cco_nb_barcodes != value)
                {
                    _cco_nb_barcodes = value;
                    NotifyPropertyChanged("CCO_NB_BARCODES");
                }
            }
        }
        /// <summary>
        /// Stored as a plain int, so any integer is kept as given; nothing here limits it to
        /// particular values.
        /// </summary>
        [Column("CCO_IS_CONCATENATED")]
        public int CCO_IS_CONCATENATED
        {
            get { return _cco_is_concatenated; }
            set
            {
                if (_cco_is_concatenated != value)
                {
                    _cco_is_concatenated = value;
                    NotifyPropertyChanged("CCO_IS_CONCATENATED");
                }
            }
        }
        [Column("CCO_BARCODE_LENGTH")]
        public int CCO_BARCODE_LENGTH
        {
            get { return _cco_barcode_length; }
            set
            {
                if (_cco_barcode_length != value)
                {
                    _cco_barcode_length = value;
                    NotifyPropertyChanged("CCO_BARCODE_LENGTH");
                }
            }
        }
        [Column("CCO_CONCATENATED_LENGTH")]
        public int CCO_CONCATENATED_LENGTH
        {
            get { return _cco_concatenated_length; }
            set
            {
                if (_cco_concatenated_length != value)
                {
                    _cco_concatenated_length = value;
                    NotifyPropertyChanged("CCO_CONCATENATED_LENGTH");
                }
            }
        }
        [Column("CCO_CHECK_START")]
        public int CCO_CHECK_START
        {
            get { return _cco_check_start; }
            set
            {
                if (_cco_check_start != value)
                {
                    _cco_check_start = value;
                    NotifyPropertyChanged("CCO_CHECK_START");
                }
            }
        }
        [Column("CCO_CHECK_LENGTH")]
        public int CCO_CHECK_LENGTH
        {
            get { return _cco_check_length; }
            set
            {
                if (_cco_check_length != value)
                {
                    _cco_check_length = value;
                    NotifyPropertyChanged("CCO_CHECK_LENGTH");
                }
            }
        }
        [Column("CCO_CHECK_TEXT")]
        public string CCO_CHECK_TEXT
        {
            get { return _cco_check_text; }
            set 
            {
                if (_cco_check_text != value)
                {
                    _cco_check_text = value;
                    NotifyPropertyChanged("CCO_CHECK_TEXT");
                }
            }
        }
        [Column("CCO_CREATED_DATE")]
        public DateTime CCO_CREATED_DATE
        {
            get { return _cco_created_date; }
            set
            {
                // DateTime equality compares only ticks and ignores Kind, so the same clock value
                // marked Utc or Local is treated as unchanged and raises no event.
                if (_cco_created_date != value)
                {
                    _cco_created_date = value;
                    NotifyPropertyChanged("CCO_CREATED_DATE");
                }
            }
        }
        [Column("CCO_UPDATED_DATE")]
        public DateTime CCO_UPDATED_DATE
        {
            get { return _cco_updated_date; }
            set
            {
                if (_cco_updated_date != value)
                {
                    _cco_updated_date = value;
                    NotifyPropertyChanged("CCO_UPDATED_DATE");
                }
            }
        }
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
        /// <summary>
        /// Nullable, unlike the other dates, so a row can carry no sync date at all.
        /// </summary>
        [Column("DATE_SYNC")]
        public DateTime? DATE_SYNC
        {
            get { return _date_sync; }
            set
            {
                // Lifted comparison: null to null is equal and raises nothing, while null to any
                // date, or a date to null, counts as a change.
                if (_date_sync != value)
                {
                    _date_sync = value;
                    NotifyPropertyChanged("DATE_SYNC");
                }
            }
        }
    }
}
