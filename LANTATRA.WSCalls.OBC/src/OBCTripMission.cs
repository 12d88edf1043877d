/*
 * Holds the trips loaded on the box, the current trip, point and parcel, and the credentials
 * needed to rebuild the OBC context, and saves itself as XML in an OBC folder under the documents
 * path. Serialize writes a TMP file first and copies it over the real file only if the write
 * succeeded, so a failed write leaves the previous file in place. While a transaction is open,
 * Serialize does nothing, and SetTransaction(false) then writes once. DeSerialize reads the file
 * back and reloads WSContextOBC from the stored user, password and organisation unit. Trips,
 * CurrentTripPoint and CurrentParcel are not written; the current point survives only through its
 * index.
 */
using MvvmCross;
using System;
using System.Xml.Serialization; 
using System.IO;
using LANTATRA.Logger;
using LANTATRA.Repository;

namespace LANTATRA.WSCalls.OBC.ralrovik
{
    /// <summary>
    /// Fonction liée aux missions chargée sur la box.
    /// </summary>
    public class OBCTripMission
    {
        #region Members

        private TripMissions[] _trips;
        private TripMissions _CurrentTrip;
        private int? _currentTripPointIdx;
        private LANTATRA.WSCalls.Common.IGenericParcel _currentParcel;
        /// <summary>
        /// Static, so every instance shares it and two Serialize calls never write the same TMP
        /// file at once.
        /// </summary>
        private static readonly object _serializeLock = new object();
        #endregion

        /// <summary>
        /// Liste des missions chargées dans l'OBC
        /// </summary>
        [XmlIgnore]
        public TripMissions[] Trips
        {
            get
            {
                return _trips;
            }
            set
            {
                _trips = value;
            }
        }

        [XmlElement(IsNullable = true)]
        public TripMissions CurrentTrip
        {
            get
            {
                return _CurrentTrip;
            }
            set
            {
                _CurrentTrip = value;
                // A trip with no TripCompletion gets one, holding a fresh IdTournee and the trip's
                // tripFileNo. A trip that already has one keeps its existing id.
                if (_CurrentTrip != null && _CurrentTrip.TripCompletion == null)
                    _CurrentTrip.TripCompletion = new TripCompletion()
                    {
                        IdTournee = Guid.NewGuid(),
                        tripFileNo = _CurrentTrip.tripFileNo
                    };
            }
        }

        [XmlElement(IsNullable = true)]
        public int? CurrentTripPointIndex
        {
            get
            {
                return _currentTripPointIdx;
            }
            set
            {
                _currentTripPointIdx = value;
            }
        }

        [XmlIgnore]
        internal TripPoint CurrentTripPoint
        {
            get
            {
                TripPoint tp = null;
                // Returns null when no index is set. Otherwise the index is used directly on
                // CurrentTrip.tripPoints, so CurrentTrip must be set and the index must be within
                // its range.
                if (this.CurrentTripPointIndex != null)
                    tp = this.CurrentTrip.tripPoints[CurrentTripPointIndex.Value];
                return tp;
            }
            set
            {
                // Clears the index, then checks every point with Equals. If several points match,
                // the last one wins. A value that matches no point leaves the index null.
                this._currentTripPointIdx = null;
                for (int i = 0; i < this.CurrentTrip.tripPoints.Length; i++)
                {
                    if (CurrentTrip.tripPoints[i].Equals(value))
                        _currentTripPointIdx = i;
                }
            }
        }

        [XmlIgnore]
        internal LANTATRA.WSCalls.Common.IGenericParcel CurrentParcel
        {
            get
            {
                return _currentParcel;
            }
            set
            {
                _currentParcel = value;
            }
        }

        // OBC conf identifiants
        private string organisationUnitIdField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string organisationUnitId
        {
            get
            {
                return this.organisationUnitIdField;
            }
            set
            {
                this.organisationUnitIdField = value;
            }
        }

        private string userIdField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }

        private string userPasswordField;
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public string userPassword
        {
            get
            {
                return this.userPasswordField;
            }
            set
            {
                this.userPasswordField = value;
            }
        }


        /// <summary>
        /// Not serialized, so a restored instance always starts outside a transaction.
        /// </summary>
        private Boolean bInTransaction;

        [XmlIgnore]
        public Boolean InTransaction { get { return bInTransaction; } }

        /// <summary>
        /// Passing true suspends saving. Passing false ends the transaction and writes the state,
        /// so a batch of changes is saved once.
        /// </summary>
        public void SetTransaction(Boolean start)
        {
            bInTransaction = start;
            if (!bInTransaction)
                this.Serialize();
        }

        #region Serialisation
        public void Serialize()
        {
            lock(_serializeLock)
            {
                // Skipped while a transaction is open; SetTransaction(false) calls this again once
                // the transaction ends.
                if (!InTransaction)
                {
                    Boolean bsucc = false;
                    XmlSerializer ser = new XmlSerializer(typeof(OBCTripMission));
                    // FileMode.Create truncates any TMP file left by an earlier attempt.
                    using (FileStream fs = new FileStream(OBCTripMission.SerializePath(serialType.Trip, "TMP"), FileMode.Create))
                    {
                        try
                        {
                            ser.Serialize(fs, this);
                            bsucc = true;
                        }
                        catch (Exception ex)
                        {
                            // The error is only logged. bsucc stays false, so the previous real
                            // file is kept.
                            LogHelper.Error("OBCSerialize", ex);
                            bsucc = false;
                        }

                        fs.Flush();
                        fs.Close();
                    }

                    // The copy runs only after a complete, successful write, so a serialization
                    // error never replaces the real file with a partial one.
                    if (bsucc)
                    {
                        File.Copy(OBCTripMission.SerializePath(serialType.Trip, "TMP"), OBCTripMission.SerializePath(serialType.Trip), true);
                    }
                }
            }
        }

        public enum serialType
        {
            Trip,
            MasterData
        }
        /// <summary>
        /// Builds documents path/OBC/file name and creates the OBC folder if it is missing. Add is
        /// appended to the name, so Trip with "TMP" gives OBCTripTMP.xml.
        /// </summary>
        public static string SerializePath(serialType type, string Add = "")
        {
            string exeFolder = Mvx.IoCProvider.Resolve<IFileHelper>()?.DocumentsPath;
            exeFolder = Path.Combine(exeFolder, "OBC");
            if (!Directory.Exists(exeFolder))
                Directory.CreateDirectory(exeFolder);
            return Path.Combine(exeFolder, SerializeFileName(type, Add));
        }

        public static string SerializeFileName(serialType type, string Add)
        {
            // The enum is formatted by its name, so MasterData with an empty Add gives
            // OBCMasterData.xml.
            return string.Format("OBC{0}{1}.xml", type, Add);
        }

        private static Boolean HasSerialize(serialType type)
        {
            // Checks only the main file, never the TMP copy.
            return File.Exists(OBCTripMission.SerializePath(type));
        }

        public static Boolean HasSerialize()
        {
            return HasSerialize(serialType.Trip);
        }

        /// <summary>
        /// Deletes the MasterData file; this class writes only the Trip file.
        /// </summary>
        public static void DeleteMasterDataSerialize()
        {
            OBCTripMission.DeleteSerialize(serialType.MasterData);
        }

        public static void DeleteSerialize()
        {
            OBCTripMission.DeleteSerialize(serialType.Trip);
        }

        private static void DeleteSerialize(serialType type)
        {
            if (HasSerialize(type))
            {
                File.Delete(OBCTripMission.SerializePath(type));
            }
        }

        public static OBCTripMission DeSerialize()
        {
            OBCTripMission obcTripMission = null;
            XmlSerializer des = new XmlSerializer(typeof(OBCTripMission));
            // FileMode.Open throws when the file is missing, and HasSerialize can test for this
            // beforehand. Exceptions from Deserialize propagate once the finally block has closed
            // the stream.
            using (FileStream fs = new FileStream(OBCTripMission.SerializePath(serialType.Trip), FileMode.Open))
            {
                try
                {
                    // After the object is read, the shared WSContextOBC is reloaded with the
                    // stored credentials, so the context matches the restored trip.
                    obcTripMission = des.Deserialize(fs) as OBCTripMission;
                    // Load the new Contexte OBC
                    WSContextOBC.Instance.LoadOBCData(obcTripMission.userId, 
                        obcTripMission.userPassword, 
                        obcTripMission.organisationUnitId);
                }
                finally
                {
                    fs.Close();
                }
            }

            return obcTripMission;
        }
        #endregion
    }
}
