/*
 * Maps one application parameter, a code with its string value plus COAPPLI, DATE_MAJ and sync
 * columns, to a row of the REF_PARAMETERS table through SQLite-net. Setters follow the same
 * pattern as the event record. A different value is stored, IsDirty becomes true and
 * PropertyChanged fires, while an equal value changes nothing.
 */
using System;
using SQLite;
using System.ComponentModel;



namespace LANTATRA.Protocol
{

    [Table("REF_PARAMETERS")]
    public class REF_PARAMETERS : INotifyPropertyChanged
    {
        #region fields
        private string _par_code;
        private string _coappli;
        private string _par_valeur;
        private DateTime _date_maj;
        private int _etat_sync;
        private DateTime? _date_sync;

        #endregion
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// IsDirty is set before the event fires. The handler is read into a local so that it
        /// cannot become null between the check and the call.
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

        [Ignore]
        public bool IsDirty 
        {
            get; 
            set; 
        }

        #region properties
        /// <summary>
        /// PAR_CODE is the primary key, so the table holds one row per code. The setter compares
        /// codes ordinally and case-sensitively.
        /// </summary>
        [PrimaryKey]
        [Column("PAR_CODE")]
        public string PAR_CODE 
        {
            get{ return this._par_code; }
            set 
            {
                if (this._par_code != value)
                {
                    this._par_code = value;
                    this.NotifyPropertyChanged("PAR_CODE");
                }
            }

        }

        [Column("COAPPLI")]
        public string COAPPLI 
        {
            get{ return this._coappli; }
            set 
            {
                if (this._coappli != value)
                {
                    this._coappli = value;
                    this.NotifyPropertyChanged("COAPPLI");
                }
            }

        }

        /// <summary>
        /// The value is held as a string, with no parsing or validation in this class.
        /// </summary>
        [Column("PAR_VALEUR")]
        public string PAR_VALEUR 
        {
            get{ return this._par_valeur; }
            set 
            {
                if (this._par_valeur != value)
                {
                    this._par_valeur = value;
                    this.NotifyPropertyChanged("PAR_VALEUR");
                }
            }

        }

        /// <summary>
        /// DATE_MAJ is non-nullable and reads DateTime.MinValue until set, whereas DATE_SYNC is
        /// nullable. Neither date is stamped automatically when other columns change.
        /// </summary>
        [Column("DATE_MAJ")]
        public DateTime DATE_MAJ 
        {
            get{ return this._date_maj; }
            set 
            {
                if (this._date_maj != value)
                {
                    this._date_maj = value;
                    this.NotifyPropertyChanged("DATE_MAJ");
                }
            }

        }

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
