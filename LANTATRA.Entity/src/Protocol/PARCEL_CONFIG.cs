/*
 * Maps one row of the PARCEL_CONFIG table, keyed by CFG_ID, holding XACCOUNTID, SPRID, PARCEL_CONF
 * and CONF_TYPE strings with update and sync columns. As in the other entities, each setter stores
 * only a real change and then calls NotifyPropertyChanged, which sets the unpersisted IsDirty flag
 * before raising PropertyChanged. Nothing in the class resets IsDirty.
 */
using System;
using SQLite;
using System.ComponentModel;

namespace LANTATRA.Protocol
{
    [TableAttribute("PARCEL_CONFIG")]
    public class PARCEL_CONFIG : INotifyPropertyChanged
    {
        private int _cfg_id;
        private string _xaccountid;
        private string _sprid;
        private string _PARCEL_CONF;
        private string _conf_type;
        private DateTime _date_maj;
        private int _etat_sync;
        private DateTime? _date_sync;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// IsDirty is set first and unconditionally, so it records changes even when no handler is
        /// attached.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            IsDirty = true;

            // The local copy prevents a null call if the delegate is cleared between check and
            // invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        [Ignore]
        public bool IsDirty { get; set; }
        /// <summary>
        /// No AutoIncrement, so CFG_ID is whatever the caller assigns, or 0 on a new object.
        /// </summary>
        [PrimaryKey]
        [Column("CFG_ID")]
        public int CFG_ID
        {
            get { return _cfg_id; }
            set
            {
                if (_cfg_id != value)
                {
                    _cfg_id = value;
                    NotifyPropertyChanged("CFG_ID");
                }
            }
        }
        /// <summary>
        /// The setter does not check MaxLength: a 70-character string is stored in the field
        /// unchanged.
        /// </summary>
        [MaxLength(64)]
        [Column("XACCOUNTID")]
        public string XACCOUNTID
        {
            get { return _xaccountid; }
            set
            {
                if (_xaccountid != value)
                {
                    _xaccountid = value;
                    NotifyPropertyChanged("XACCOUNTID");
                }
            }
        }
        [MaxLength(64)]
        [Column("SPRID")]
        public string SPRID
        {
            get { return _sprid; }
            set
            {
                if (_sprid != value)
                {
                    _sprid = value;
                    NotifyPropertyChanged("SPRID");
                }
            }
        }
        [MaxLength(64)]
        [Column("PARCEL_CONF")]
        public string PARCEL_CONF
        {
            get { return _PARCEL_CONF; }
            set
            {
                // Equal string contents skip the update, but null and empty differ.
                if (_PARCEL_CONF != value)
                {
                    _PARCEL_CONF = value;
                    NotifyPropertyChanged("PARCEL_CONF");
                }
            }
        }
        /// <summary>
        /// CONF_TYPE has a smaller MaxLength of 50, which the setter again does not check.
        /// </summary>
        [MaxLength(50)]
        [Column("CONF_TYPE")]
        public string CONF_TYPE
        {
            get { return _conf_type; }
            set
            {
                if (_conf_type != value)
                {
                    _conf_type = value;
                    NotifyPropertyChanged("CONF_TYPE");
                }
            }
        }
        [Column("DATE_MAJ")]
        public DateTime DATE_MAJ
        {
            get { return _date_maj; }
            set
            {
                // DateTime equality ignores Kind, so the same ticks with a different Kind raise
                // nothing.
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
        [Column("DATE_SYNC")]
        public DateTime? DATE_SYNC
        {
            get { return _date_sync; }
            set
            {
                // Null to null is no change; setting a date, or clearing one to null, is.
                if (_date_sync != value)
                {
                    _date_sync = value;
                    NotifyPropertyChanged("DATE_SYNC");
                }
            }
        }
    }
}
