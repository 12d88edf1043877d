/*
 * Maps one row of the LIBHRT table, keyed by IDHRT, with the LIB_ columns, COAPPLI, COMM, the
 * NMCREREC and NMMODREC strings, the DTCREREC and DTMODREC dates and the sync columns. Each setter
 * stores a value and calls NotifyPropertyChanged only when it differs from the current one. That
 * method sets IsDirty, which is not persisted, before raising PropertyChanged. Unlike the other
 * tables here there is no DATE_MAJ column, and the record dates are plain tracked properties that
 * nothing here updates automatically.
 */
using System;
using SQLite;
using System.ComponentModel;

namespace LANTATRA.Protocol
{
    /// <summary>
    /// Column attributes pin each SQLite column name, so property names can change without altering
    /// the schema.
    /// </summary>
    [TableAttribute("LIBHRT")]
    public class LIBHRT : INotifyPropertyChanged
    {
        private int _idhrt;
        private string _lib_code;
        private string _lib_langue;
        private string _lib_traduction;
        private int _lib_taille;
        private string _lib_localisation;

        /// <summary>
        /// These fields, like the LIB_ ones above, start as null or DateTime.MinValue; only the
        /// setters mark the object dirty.
        /// </summary>
        private string _coappli;
        private string _comm;
        private string _nmcrerec;
        private string _nmmodrec;
        private DateTime _dtcrerec;
        private DateTime _dtmodrec;

        private int _etat_sync;
        private DateTime? _date_sync;

        // Notify Property Changed
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter funnels here after storing its value, so IsDirty is true before any handler
        /// runs and stays true until outside code clears it.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            IsDirty = true;
            // Reading the event into a local avoids a race where the last subscriber detaches
            // after the null check.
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
        /// Primary key without AutoIncrement; the caller assigns IDHRT.
        /// </summary>
        [PrimaryKey]
        [Column("IDHRT")]
        public int IDHRT
        {
            get { return _idhrt; }
            set
            {
                if (_idhrt != value)
                {
                    _idhrt = value;
                    NotifyPropertyChanged("IDHRT");
                }
            }
        }
        [Column("LIB_CODE")]
        public string LIB_CODE
        {
            get { return _lib_code; }
            set
            {
                if (_lib_code != value)
                {
                    _lib_code = value;
                    NotifyPropertyChanged("LIB_CODE");
                }
            }
        }
        [Column("LIB_LANGUE")]
        public string LIB_LANGUE
        {
            get { return _lib_langue; }
            set
            {
                if (_lib_langue != value)
                {
                    _lib_langue = value;
                    NotifyPropertyChanged("LIB_LANGUE");
                }
            }
        }
        [Column("LIB_TRADUCTION")]
        public string LIB_TRADUCTION
        {
            get { return _lib_traduction; }
            set
            {
                // Ordinal string comparison: an equal string is no change, but null versus empty
                // is.
                if (_lib_traduction != value)
                {
                    _lib_traduction = value;
                    NotifyPropertyChanged("LIB_TRADUCTION");
                }
            }
        }
        /// <summary>
        /// LIB_TAILLE is an int with no bound check; it is not derived from the length of
        /// LIB_TRADUCTION.
        /// </summary>
        [Column("LIB_TAILLE")]
        public int LIB_TAILLE
        {
            get { return _lib_taille; }
            set
            {
                if (_lib_taille != value)
                {
                    _lib_taille = value;
                    NotifyPropertyChanged("LIB_TAILLE");
                }
            }
        }
        [Column("LIB_LOCALISATION")]
        public string LIB_LOCALISATION
        {
            get { return _lib_localisation; }
            set
            {
                if (_lib_localisation != value)
                {
                    _lib_localisation = value;
                    NotifyPropertyChanged("LIB_LOCALISATION");
                }
            }
        }
        [Column("COAPPLI")]
        public string COAPPLI
        {
            get { return _coappli; }
            set
            {
                if (_coappli != value)
                {
                    _coappli = value;
                    NotifyPropertyChanged("COAPPLI");
                }
            }
        }
        [Column("COMM")]
        public string COMM
        {
            get { return _comm; }
            set
            {
                if (_comm != value)
                {
                    _comm = value;
                    NotifyPropertyChanged("COMM");
                }
            }
        }
        [Column("NMCREREC")]
        public string NMCREREC
        {
            get { return _nmcrerec; }
            set
            {
                if (_nmcrerec != value)
                {
                    _nmcrerec = value;
                    NotifyPropertyChanged("NMCREREC");
                }
            }
        }
        [Column("NMMODREC")]
        public string NMMODREC
        {
            get { return _nmmodrec; }
            set
            {
                if (_nmmodrec != value)
                {
                    _nmmodrec = value;
                    NotifyPropertyChanged("NMMODREC");
                }
            }
        }
        /// <summary>
        /// DTCREREC and DTMODREC are not set automatically; setting DTMODREC is itself a change
        /// that marks the object dirty.
        /// </summary>
        [Column("DTCREREC")]
        public DateTime DTCREREC
        {
            get { return _dtcrerec; }
            set
            {
                if (_dtcrerec != value)
                {
                    _dtcrerec = value;
                    NotifyPropertyChanged("DTCREREC");
                }
            }
        }
        [Column("DTMODREC")]
        public DateTime DTMODREC
        {
            get { return _dtmodrec; }
            set
            {
                // DateTime != checks ticks only, so a value differing only in Kind is ignored.
                if (_dtmodrec != value)
                {
                    _dtmodrec = value;
                    NotifyPropertyChanged("DTMODREC");
                }
            }
        }
        /// <summary>
        /// ETAT_SYNC is an int accepted as given; no particular values are enforced.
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
                // A nullable compare: null to null skips the block, and any other pairing with
                // null counts as a change.
                if (_date_sync != value)
                {
                    _date_sync = value;
                    NotifyPropertyChanged("DATE_SYNC");
                }
            }
        }
    }
}
