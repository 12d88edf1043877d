/*
 * Saves and loads the application settings as XML through a shared file-stream helper, either to
 * one fixed file or to numbered copies whose number follows the base name. Save and
 * LoadConfigurationFile both take one static semaphore before calling the internal method that
 * does the work, so a save and a load made through these two entry points never overlap. A loaded
 * file whose name ends in a number switches on numbered saving. Projects are looked up by name,
 * and a project's protocol is read and prepared for the configured database flavour, with a
 * default protocol used whenever it can't be read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Data.Common;


using Milerix.Harmonie.Interfaces;


namespace Milerix.Harmonie
{
    public class Configuration : IConfiguration
	{
        const string xmlPath = "HRTCONFIG.xml";
        /// <summary>
        /// How many numbered copies survive each indexed save; older copies are deleted.
        /// </summary>
        const int nbConfSauv = 4;
        /// <summary>
        /// One static semaphore with a count of 1, shared by every instance and by the static
        /// loader, so it allows only one save or load at a time in the process.
        /// </summary>
        static SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1, 1);
        public Configuration()
        {
            Projects = new List<Project>();
            DefaultProject = string.Empty;
            DebugLevel = DebugLevel.All;
            DbFlavour = DbFlavour.SQLite;
            IndexedSave = false;
            LogSizeLimit = 30;
            LogFileCycle = 7;
        }

        /// <summary>
        /// Strips the base name from the file name and parses what is left, so "HRTCONFIG.xml3"
        /// gives 3. Null, the base file itself and a non-numeric suffix all give 0, because
        /// TryParse leaves 0 when parsing fails.
        /// </summary>
        static int GetIndex(string f)
        {
            int res = 0;
            if (!string.IsNullOrEmpty(f))
            {
                int.TryParse(Path.GetFileName(f).Replace(xmlPath, ""), out res);
            }
            return res;
        }

		public string DefaultProject { get; set; }
        public DebugLevel DebugLevel { get; set; }
        public bool IndexedSave { get; set; }
        public ulong LogSizeLimit { get; set; }
        public int LogFileCycle { get; set; }
        public string LogsFilesPath { get; set; }
		public DbFlavour DbFlavour { get; set; }

		public List<Project> Projects { get; set; }
		
		/// <summary>
		/// List.Find returns the first project with this name, or null when none matches.
		/// </summary>
		public Project GetProjectByName(string projectName)
		{
			return Projects.Find(p => p.Name == projectName);
			
		}
		public Project GetDefaultProject()
		{
			return GetProjectByName(DefaultProject);
			
		}

        /// <summary>
        /// Waits for the shared semaphore and releases it in finally, so an exception while writing
        /// doesn't leave later saves and loads blocked.
        /// </summary>
        public async Task<bool> Save()
		{
            await semaphoreSlim.WaitAsync();
            try
            {
                return await SaveInternal();
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }

        private async Task<bool> SaveInternal()
        {
            if (IndexedSave)
                return await SaveIndexed();
            return await SaveSimple();

        }
        private async Task<bool> SaveIndexed()
        {
            bool res = false;
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(Configuration));

            // The wildcard also matches the base file, which GetIndex ranks as 0.
            string[] files = await (new DirectoryLister()).GetFilesAsync(string.Empty, xmlPath + "*");
            var dernierFichier = (from f in files
                                  orderby GetIndex(f) descending
                                  select f).FirstOrDefault();

            // When no file exists, dernierFichier is null and GetIndex gives 0, so the first copy
            // written is 1. With copies 1 to 4 present, this writes 5.
            var position = GetIndex(dernierFichier);
            position++;
            LogManager.Logger.DebugFormat("Sauvegarde de la config index {0} précédent {1} nb fichiers {2}", position, dernierFichier, files.Length);
            using (var st = await SyncHelper.Instance.FileStream.WriteStreamAsync(xmlPath + position.ToString()))
            {

                xs.Serialize(st, this);
                res = true;
                st.Flush();
                st.Close();
            }

            // The folder is listed again so the copy just written is counted. Sorted by index from
            // highest down, the first four are kept and the rest deleted. After writing 5, copies
            // 5, 4, 3 and 2 stay, and 1 and any base file are removed.
            string[] endFiles = await (new DirectoryLister()).GetFilesAsync(string.Empty, xmlPath + "*");
            var file2Delete = from f in endFiles
                              orderby GetIndex(f) descending
                              select f;
            foreach (var a in file2Delete.Skip(nbConfSauv))
            {
                await SyncHelper.Instance.FileStream.DeleteFileAsync(a);
            }
            // The result is true whenever this line is reached; an I/O failure surfaces as an
            // exception instead.
            res = true;
            return res;
        }
        private async Task<bool> SaveSimple()
        {
            bool res = false;
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(Configuration));

            using (var st = await SyncHelper.Instance.FileStream.WriteStreamAsync(xmlPath))
            {
                xs.Serialize(st, this);
                res = true;
                st.Flush();
                st.Close();
            }
            res = true;
            return res;
        }

        public static async Task<IConfiguration> LoadConfigurationFile(string file)
        {
            await semaphoreSlim.WaitAsync();
            try
            {
                return await LoadConfigurationFileInternal(file);
            }
            finally
            {
                semaphoreSlim.Release();
            }
        }
        /// <summary>
        /// Takes no semaphore itself; LoadConfigurationFile wraps it with the lock.
        /// </summary>
        public static async Task<IConfiguration> LoadConfigurationFileInternal(string file)
        {
            IConfiguration conf = null;
            using (var str = await SyncHelper.Instance.FileStream.OpenStreamAsync(file))
            {

                conf = LoadConfigurationStream(str);
                if (conf != null)
                    conf.IndexedSave = (GetIndex(file) != 0);
                str?.Close();
            }
            return conf;
        }

        /// <summary>
        /// Any deserialization error is logged when a logger exists, and the result is null. A null
        /// result is also returned when the stream holds a different type, because of the "as"
        /// cast.
        /// </summary>
        public static IConfiguration LoadConfigurationStream(System.IO.Stream xmlStream)
        {
            IConfiguration res = null;
            try
            {
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(Milerix.Harmonie.Configuration));
                res = xs.Deserialize(xmlStream) as Milerix.Harmonie.Configuration;
            }
            catch (Exception ex)
            {
                if (LogManager.Logger != null)
                    LogManager.Logger.Error("Erreur de chargement du fichier de config", ex);
                res = null;
            }
            return res;
        }

        #region load protocol

        /// <summary>
        /// Falls back to Protocol.GetProtocol0 for the project in three cases: no protocol is
        /// named, the named file is missing, or reading and preparing it throws.
        /// </summary>
        public async Task<Protocol> LoadProtocolAsync(Project prj)
		{
			Protocol res = null;
            LogManager.Logger.InfoFormat("Loading Protocol : {0}", prj.CurrentProtocol);
            if (string.IsNullOrEmpty(prj.CurrentProtocol))
            {
                LogManager.Logger.InfoFormat("No Protocol definition, falling back to 0.0.0");
                res = Protocol.GetProtocol0(prj.Name);
            }
            else
            {
                var exist = await SyncHelper.Instance.FileStream.FileExists(prj.CurrentProtocol);
                if (!exist)
                {
                    LogManager.Logger.WarnFormat("Protocol file {0} doesn't exists, falling back to 0.0.0 ", prj.CurrentProtocol);
                    res = Protocol.GetProtocol0(prj.Name);
                }
                else
                {
                    try
                    {
                        using (var xmlStream = await SyncHelper.Instance.FileStream.OpenStreamAsync(prj.CurrentProtocol))
                        {
                            var xs = new System.Xml.Serialization.XmlSerializer(typeof(Milerix.Harmonie.Protocol));
                            res = xs.Deserialize(xmlStream) as Milerix.Harmonie.Protocol;
                            xmlStream.Close();
                        }
                        // These calls are inside the try, so an error while building or
                        // transforming requests also leads to the default protocol.
                        res.BuildRequests(DbFlavour);
                        res.TransformRequest(this.DbFlavour);
                    }
                    catch (Exception ex)
                    {
                        LogManager.Logger.ErrorFormat("Protocol load error, falling back to 0.0.0 Exception  : {0}", ex);
                        res = Protocol.GetProtocol0(prj.Name);
                    }
                }
            }
			return res;
		}
		#endregion load protocol

	}

    public class HarmonieException : Exception
    {
        /// <summary>
        /// The exception message combines the error code and the text, and both are also kept in
        /// separate properties.
        /// </summary>
        public HarmonieException(ErrorCodes err, string harmonieMessage)

            : base(string.Format("HarmonieException {0} {1}", err, harmonieMessage))
        {
            CurrentError = err;
            HarmonieMessage = harmonieMessage;
        }
        public HarmonieException(ErrorCodes err)
            : this(err, string.Empty)
        {
        }

        public ErrorCodes CurrentError { get; private set; }
        public string HarmonieMessage { get; private set; }

    }
}
