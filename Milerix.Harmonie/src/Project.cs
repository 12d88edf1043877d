using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Milerix.Harmonie
{
    /// <summary>
    /// Reset : le serveur renvoie les tables complètes à la prochaine synchro ; Stable : il n'envoie que ce qui a changé
    /// </summary>
    public enum StableLastSync
    {
        Reset,
        Stable
    }

    /// <summary>
    /// Un serveur de synchro
    /// </summary>
    public class Connection
    {
        public int ID { get; set; }
        public string ConnName { get; set; }
        public string ServerURL { get; set; }
        public string ConnType { get; set; }
        public bool UnicodeTransfer { get; set; }
    }

    /// <summary>
    /// Un projet de HRTCONFIG.xml : son serveur, sa base, ses dossiers (relatifs à la racine) et l'état de sa synchro
    /// </summary>
    public class Project
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string CurrentProtocol { get; set; }
        /// <summary>Fichier de la base dans le dossier db de la racine</summary>
        public string ConnectionString { get; set; }
        public string DeviceId { get; set; }
        public string UserId { get; set; }
        public string UserPw { get; set; }
        public string UserGp { get; set; }
        public string SerialNumber { get; set; }
        public string EnrollmentServer { get; set; }

        public string GpsFilesPath { get; set; }
        public string SendFilesPath { get; set; }
        public string SendFuncsPath { get; set; }
        public string SendTextsPath { get; set; }
        public string SignaturePath { get; set; }
        public string GZipException { get; set; }

        public AppParam AppParams { get; set; } = new AppParam();

        public DateTime LastSync { get; set; }
        public StableLastSync StableLastSync { get; set; }
        /// <summary>Minutes après lesquelles une synchro part même sans donnée à envoyer</summary>
        public double MaxPeriod { get; set; }
        public int MessageSequence { get; set; }
        public int SyncErrors { get; set; }
        public int SyncErrorsTotal { get; set; }
        public int ConnErrors { get; set; }
        public int ConnErrorsTotal { get; set; }

        public bool HeadCompress { get; set; } = true;
        public bool LegacyServerForMEMO { get; set; }
        public bool EmptyStringIsNull { get; set; }

        public int ConnectionActive { get; set; }
        public List<Connection> Connections { get; set; } = new List<Connection>();

        [XmlIgnore]
        public Connection ActiveConnection => Connections.Find(c => c.ID == ConnectionActive);
    }
}
