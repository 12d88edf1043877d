/*
 * Declares the configuration contracts: database flavours, enrollment outcomes, log levels, a
 * manager that deploys or loads configurations, and the configuration itself. The configuration
 * holds log settings and projects, and it can save itself and load a project's protocol.
 */
using Org.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Milerix.Harmonie.Interfaces
{
    public enum DbFlavour
    {
        SQLite,
        SQLServer,
        Oracle,
        MySql
    }
    /// <summary>
    /// The two Success_ members come first, so values 0 and 1 are the successes and every higher
    /// value is an error.
    /// </summary>
    public enum EnrollResponse
    {
        Success_AlreadyEnrolled,
        Success_EnrollmentDone,
        Error_CertDemandGeneration,
        Error_CertEnrollmentServer,
        Error_CertInstallation,
        Error_General,
        Error_NotImplemented
    }
    /// <summary>
    /// The levels are ordered by value, from None = 0 to All = 6, so they can be compared
    /// numerically.
    /// </summary>
    public enum DebugLevel
    {
        None,
        Fatal,
        Error,
        Warn,
        Info,
        Debug,
        All
    }
    public interface IConfigurationManager
    {
        Task<IConfiguration> DeployConfiguration();
        Task<IConfiguration> LoadConfiguration();
        Task<IConfiguration> LoadDefaultConfiguration();
    }
    public interface IConfiguration
    {
        string DefaultProject { get; set; }
        DebugLevel DebugLevel { get; set; }
        bool IndexedSave { get; set; }
        ulong LogSizeLimit { get; set; }
        int LogFileCycle { get; set; }
        string LogsFilesPath { get; set; }

        List<Project> Projects { get; set; }
        DbFlavour DbFlavour { get; set; }

        Project GetProjectByName(string projectName);
        Project GetDefaultProject();

        Task<bool> Save();
        Task<Protocol> LoadProtocolAsync(Project prj);
    }

}
