/*
 * Maps one driver trip event to a row of the PDA_OBCEVENT table through SQLite-net, and exposes
 * each column as a property backed by a private field. A setter first compares the new value with
 * the stored one. Only when they differ does it store the value and call NotifyPropertyChanged,
 * which marks the record dirty and raises PropertyChanged for bound views. IsDirty therefore shows
 * whether any column has changed since it was last cleared, and it is kept out of the table. The
 * record holds trip and parcel keys, reason and status codes, cash amounts, position and sync
 * columns, but it enforces no relation between them.
 */
using System;
using SQLite;
using System.ComponentModel;



namespace LANTATRA.Protocol
{

    [Table("PDA_OBCEVENT")]
    public class PDA_OBCEVENT : INotifyPropertyChanged
    {
        #region fields
        /// <summary>
        /// Until a setter runs, each backing field holds its type default: Guid.Empty for the two
        /// Guid fields, 0 for the int and Int64 fields, DateTime.MinValue for EVENT_UTCDATE, and
        /// null for strings and nullable values.
        /// </summary>
        private Guid _id_event;
        private Guid _id_tournee;
        private string _tripfileno;
        private string _usr_login;
        private string _usr_pass;
        private string _organisationunitid;
        private int _event_type;
        private Int64 _trip_key;
        private Int64? _event_key;
        private string _event_reasonid;
        private string _event_statusid;
        private string _event_comment;
        private string _barcode_id;
        private Int64? _parcel_key;
        private Int64? _damage_key;
        private Int64? _tpa_key;
        private Int64? _point_key;
        private Int64? _operation_key;
        private double? _cashedinamount_freight;
        private string _cashedinmode_freight;
        private double? _cashedinamount_goods;
        private string _cashedinmode_goods;
        private DateTime _event_utcdate;
        private int _event_order;
        private int _ws_called;
        private DateTime? _ws_called_date;
        private int _dvc_id;
        private Double? _event_latitude;
        private Double? _event_longitude;
        private int _etat_sync;
        private DateTime? _date_sync;

        #endregion
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// IsDirty is set before the event is raised, so a handler already sees the record as
        /// dirty. The handler is copied into a local first, so a subscriber that removes itself on
        /// another thread between the null check and the call cannot cause a
        /// NullReferenceException.
        /// </summary>
        private void NotifyPropertyChanged(String propertyName)
        {
            this.IsDirty = true;
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (null != handler)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Ignore keeps SQLite-net from creating or mapping a column for this flag. Any setter that
        /// changes a value sets it to true, whatever code calls that setter. Nothing in this class
        /// sets it back to false.
        /// </summary>
        [Ignore]
        public bool IsDirty 
        {
            get; 
            set; 
        }

        #region properties
        /// <summary>
        /// Primary key, so each event row is identified by this Guid. A new record holds Guid.Empty
        /// until an id is assigned, and assigning Guid.Empty to a fresh record raises no
        /// notification because the value does not change.
        /// </summary>
        [PrimaryKey]
        [Column("ID_EVENT")]
        public Guid ID_EVENT 
        {
            get{ return this._id_event; }
            set 
            {
                if (this._id_event != value)
                {
                    this._id_event = value;
                    this.NotifyPropertyChanged("ID_EVENT");
                }
            }

        }

        /// <summary>
        /// ID_TOURNEE is a non-nullable Guid, unlike the nullable keys further down, so an unset
        /// value reads as Guid.Empty rather than null.
        /// </summary>
        [Column("ID_TOURNEE")]
        public Guid ID_TOURNEE 
        {
            get{ return this._id_tournee; }
            set 
            {
                if (this._id_tournee != value)
                {
                    this._id_tournee = value;
                    this.NotifyPropertyChanged("ID_TOURNEE");
                }
            }

        }

        /// <summary>
        /// This string and the ones below are compared by value, ordinally. Assigning an equal
        /// string from another instance neither notifies nor marks the record dirty, while null and
        /// an empty string count as different values.
        /// </summary>
        [Column("TRIPFILENO")]
        public string TRIPFILENO 
        {
            get{ return this._tripfileno; }
            set 
            {
                if (this._tripfileno != value)
                {
                    this._tripfileno = value;
                    this.NotifyPropertyChanged("TRIPFILENO");
                }
            }

        }

        [Column("USR_LOGIN")]
        public string USR_LOGIN 
        {
            get{ return this._usr_login; }
            set 
            {
                if (this._usr_login != value)
                {
                    this._usr_login = value;
                    this.NotifyPropertyChanged("USR_LOGIN");
                }
            }

        }

        [Column("USR_PASS")]
        public string USR_PASS 
        {
            get{ return this._usr_pass; }
            set 
            {
                if (this._usr_pass != value)
                {
                    this._usr_pass = value;
                    this.NotifyPropertyChanged("USR_PASS");
                }
            }

        }

        [Column("ORGANISATIONUNITID")]
        public string ORGANISATIONUNITID 
        {
            get{ return this._organisationunitid; }
            set 
            {
                if (this._organisationunitid != value)
                {
                    this._organisationunitid = value;
                    this.NotifyPropertyChanged("ORGANISATIONUNITID");
                }
            }

        }

        /// <summary>
        /// EVENT_TYPE is a plain int with no range check here. Any value is stored, including 0
        /// from a record where it was never set.
        /// </summary>
        [Column("EVENT_TYPE")]
        public int EVENT_TYPE 
        {
            get{ return this._event_type; }
            set 
            {
                if (this._event_type != value)
                {
                    this._event_type = value;
                    this.NotifyPropertyChanged("EVENT_TYPE");
                }
            }

        }

        /// <summary>
        /// TRIP_KEY is non-nullable, so every event carries a trip key (0 if never set). EVENT_KEY
        /// and the PARCEL, DAMAGE, TPA, POINT and OPERATION keys may be null.
        /// </summary>
        [Column("TRIP_KEY")]
        public Int64 TRIP_KEY 
        {
            get{ return this._trip_key; }
            set 
            {
                if (this._trip_key != value)
                {
                    this._trip_key = value;
                    this.NotifyPropertyChanged("TRIP_KEY");
                }
            }

        }

        /// <summary>
        /// Nullable comparison is lifted: assigning null over null raises nothing, while going from
        /// null to 5 or from 5 to null is a change and notifies.
        /// </summary>
        [Column("EVENT_KEY")]
        public Int64? EVENT_KEY 
        {
            get{ return this._event_key; }
            set
            {
                if (this._event_key != value)
                {
                    this._event_key = value;
                    this.NotifyPropertyChanged("EVENT_KEY");
                }
            }
        }

        /// <summary>
        /// Reason and status are stored as separate string codes, and setting one never touches the
        /// other.
        /// </summary>
        [Column("EVENT_REASONID")]
        public string EVENT_REASONID 
        {
            get{ return this._event_reasonid; }
            set 
            {
                if (this._event_reasonid != value)
                {
                    this._event_reasonid = value;
                    this.NotifyPropertyChanged("EVENT_REASONID");
                }
            }
        }

        [Column("EVENT_STATUSID")]
        public string EVENT_STATUSID 
        {
            get{ return this._event_statusid; }
            set 
            {
                if (this._event_statusid != value)
                {
                    this._event_statusid = value;
                    this.NotifyPropertyChanged("EVENT_STATUSID");
                }
            }
        }

        [Column("EVENT_COMMENT")]
        public string EVENT_COMMENT 
        {
            get{ return this._event_comment; }
            set 
            {
                if (this._event_comment != value)
                {
                    this._event_comment = value;
                    this.NotifyPropertyChanged("EVENT_COMMENT");
                }
            }
        }

        /// <summary>
        /// The barcode text is stored as given. This class does not check it against any barcode
        /// configuration.
        /// </summary>
        [Column("BARCODE_ID")]
        public string BARCODE_ID 
        {
            get{ return this._barcode_id; }
            set 
            {
                if (this._barcode_id != value)
                {
                    this._barcode_id = value;
                    this.NotifyPropertyChanged("BARCODE_ID");
                }
            }
        }

        [Column("PARCEL_KEY")]
        public Int64? PARCEL_KEY 
        {
            get{ return this._parcel_key; }
            set
            {
                if (this._parcel_key != value)
                {
                    this._parcel_key = value;
                    this.NotifyPropertyChanged("PARCEL_KEY");
                }
            }
        }

        [Column("DAMAGE_KEY")]
        public Int64? DAMAGE_KEY 
        {
            get{ return this._damage_key; }
            set
            {
                if (this._damage_key != value)
                {
                    this._damage_key = value;
                    this.NotifyPropertyChanged("DAMAGE_KEY");
                }
            }
        }

        [Column("TPA_KEY")]
        public Int64? TPA_KEY 
        {
            get{ return this._tpa_key; }
            set
            {
                if (this._tpa_key != value)
                {
                    this._tpa_key = value;
                    this.NotifyPropertyChanged("TPA_KEY");
                }
            }
        }

        [Column("POINT_KEY")]
        public Int64? POINT_KEY 
        {
            get{ return this._point_key; }
            set
            {
                if (this._point_key != value)
                {
                    this._point_key = value;
                    this.NotifyPropertyChanged("POINT_KEY");
                }
            }
        }

        [Column("OPERATION_KEY")]
        public Int64? OPERATION_KEY 
        {
            get{ return this._operation_key; }
            set
            {
                if (this._operation_key != value)
                {
                    this._operation_key = value;
                    this.NotifyPropertyChanged("OPERATION_KEY");
                }
            }
        }

        /// <summary>
        /// Freight and goods each pair an amount with a mode string, and the two halves are set
        /// separately, so an amount can be stored with a null mode or the reverse. Assigning 0 over
        /// null counts as a change.
        /// </summary>
        [Column("CASHEDINAMOUNT_FREIGHT")]
        public double? CASHEDINAMOUNT_FREIGHT 
        {
            get{ return this._cashedinamount_freight; }
            set
            {
                if (this._cashedinamount_freight != value)
                {
                    this._cashedinamount_freight = value;
                    this.NotifyPropertyChanged("CASHEDINAMOUNT_FREIGHT");
                }
            }
        }

        [Column("CASHEDINMODE_FREIGHT")]
        public string CASHEDINMODE_FREIGHT 
        {
            get{ return this._cashedinmode_freight; }
            set 
            {
                if (this._cashedinmode_freight != value)
                {
                    this._cashedinmode_freight = value;
                    this.NotifyPropertyChanged("CASHEDINMODE_FREIGHT");
                }
            }
        }

        [Column("CASHEDINAMOUNT_GOODS")]
        public double? CASHEDINAMOUNT_GOODS 
        {
            get{ return this._cashedinamount_goods; }
            set
            {
                if (this._cashedinamount_goods != value)
                {
                    this._cashedinamount_goods = value;
                    this.NotifyPropertyChanged("CASHEDINAMOUNT_GOODS");
                }
            }
        }

        [Column("CASHEDINMODE_GOODS")]
        public string CASHEDINMODE_GOODS 
        {
            get{ return this._cashedinmode_goods; }
            set 
            {
                if (this._cashedinmode_goods != value)
                {
                    this._cashedinmode_goods = value;
                    this.NotifyPropertyChanged("CASHEDINMODE_GOODS");
                }
            }
        }

        /// <summary>
        /// The date is stored with no time-zone conversion. DateTime equality compares ticks and
        /// ignores Kind, so assigning the same tick value labelled Local over a stored Utc value
        /// raises nothing and keeps the old Kind.
        /// </summary>
        [Column("EVENT_UTCDATE")]
        public DateTime EVENT_UTCDATE 
        {
            get{ return this._event_utcdate; }
            set 
            {
                if (this._event_utcdate != value)
                {
                    this._event_utcdate = value;
                    this.NotifyPropertyChanged("EVENT_UTCDATE");
                }
            }
        }

        /// <summary>
        /// EVENT_ORDER is a plain int with no uniqueness or sequence check here, and it is 0 until
        /// set.
        /// </summary>
        [Column("EVENT_ORDER")]
        public int EVENT_ORDER 
        {
            get{ return this._event_order; }
            set 
            {
                if (this._event_order != value)
                {
                    this._event_order = value;
                    this.NotifyPropertyChanged("EVENT_ORDER");
                }
            }
        }

        /// <summary>
        /// WS_CALLED and WS_CALLED_DATE are set independently. No setter updates one when the other
        /// changes, so keeping the pair consistent is up to the caller.
        /// </summary>
        [Column("WS_CALLED")]
        public int WS_CALLED 
        {
            get{ return this._ws_called; }
            set 
            {
                if (this._ws_called != value)
                {
                    this._ws_called = value;
                    this.NotifyPropertyChanged("WS_CALLED");
                }
            }
        }

        [Column("WS_CALLED_DATE")]
        public DateTime? WS_CALLED_DATE 
        {
            get{ return this._ws_called_date; }
            set
            {
                if (this._ws_called_date != value)
                {
                    this._ws_called_date = value;
                    this.NotifyPropertyChanged("WS_CALLED_DATE");
                }
            }
        }

        [Column("DVC_ID")]
        public int DVC_ID 
        {
            get{ return this._dvc_id; }
            set 
            {
                if (this._dvc_id != value)
                {
                    this._dvc_id = value;
                    this.NotifyPropertyChanged("DVC_ID");
                }
            }
        }

        /// <summary>
        /// Latitude and longitude are nullable, so an event can be saved without a position. They
        /// are set one at a time, so a row can hold only one of them. NaN never equals itself, so
        /// assigning NaN always counts as a change, even when NaN is already stored.
        /// </summary>
        [Column("EVENT_LATITUDE")]
        public Double? EVENT_LATITUDE 
        {
            get{ return this._event_latitude; }
            set
            {
                if (this._event_latitude != value)
                {
                    this._event_latitude = value;
                    this.NotifyPropertyChanged("EVENT_LATITUDE");
                }
            }
        }

        [Column("EVENT_LONGITUDE")]
        public Double? EVENT_LONGITUDE 
        {
            get{ return this._event_longitude; }
            set
            {
                if (this._event_longitude != value)
                {
                    this._event_longitude = value;
                    this.NotifyPropertyChanged("EVENT_LONGITUDE");
                }
            }
        }

        /// <summary>
        /// ETAT_SYNC and DATE_SYNC are independent columns: changing ETAT_SYNC does not stamp
        /// DATE_SYNC, and DATE_SYNC stays null until it is assigned.
        /// </summary>
        [Column("ETAT_SYNC")]
        public int ETAT_SYNC 
        {
            get{ return this._etat_sync; }
            set 
            {
                if (this._etat_sync != value)
                {
                    this._etat_sync = value;
                    this.NotifyPropertyChanged("ETAT_SYNC");
                }
            }
        }

        [Column("DATE_SYNC")]
        public DateTime? DATE_SYNC 
        {
            get{ return this._date_sync; }
            set
            {
                if (this._date_sync != value)
                {
                    this._date_sync = value;
                    this.NotifyPropertyChanged("DATE_SYNC");
                }
            }
        }

        #endregion
    }
}
