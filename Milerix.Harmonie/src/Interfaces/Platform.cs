using System;
using System.Threading.Tasks;

namespace Milerix.Harmonie.Interfaces
{
    /// <summary>
    /// Racine des fichiers de la synchro, terminée par un séparateur
    /// </summary>
    public interface IRootPath
    {
        string PlatformRootPath { get; }
        void CreateRoot();
        bool IsPathRooted(string path);
    }

    public interface IRegistry
    {
        string Query(string key, string item, string defaultValue);
        void Set(string regpath, string item, string value);
    }

    public interface IPatchApplier
    {
        Task<bool> DoPatch(string patchPath, bool autoKill);
    }

    public interface IMDMHelper
    {
        Task<bool> CheckEnrollment();
        Task<EnrollResponse> EnrollDevice(string enrollmentUrl);
        Task<Guid> EnrollmentIdentifier();
    }

    public interface ISerialManager
    {
        Task ComputeAndSetSerialAsync();
    }

    public interface IProcessorInfo
    {
    }

    /// <summary>
    /// Mémoire, en ko pour AvailPhys et TotalPhys
    /// </summary>
    public interface IMemoryInfo
    {
        int MemoryLoad { get; }
        string AvailPhys { get; }
        string TotalPhys { get; }
    }

    public interface IPowerInfo
    {
        int ACLineStatus { get; }
        int BatteryFlag { get; }
        int BatteryLifePercent { get; }
        int BackupBatteryLifePercent { get; }
    }

    public interface IPlatformInfo
    {
        string Oeminfo { get; }
        int MajorVersion { get; }
        int MinorVersion { get; }
        int BuildNumber { get; }
        string Platformname { get; }
    }

    public interface INetworkInfo
    {
        /// <summary>
        /// Le type de la connexion active ; celui de la configuration quand il n'y en a pas
        /// </summary>
        string ConnectionType(string connType);
    }
}
