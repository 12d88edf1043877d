/*
 * Finds and loads the application configuration. Candidate HRTCONFIG.xml files are ranked by the
 * number after the name and tried from highest to lowest. Any file that fails to load is deleted
 * before the next one is tried. When none loads, the subclass's LoadDefaultConfiguration supplies
 * the result. DeployConfiguration saves that default and then runs the same file search, so it
 * returns whatever LoadConfiguration picks afterwards.
 */
using System.Linq;
using System.Threading.Tasks;
using Milerix.Harmonie.Interfaces;

namespace Milerix.Harmonie
{
	internal abstract class AbstractConfigurationManager : IConfigurationManager
	{
        protected const string xmlPath = "HRTCONFIG.xml";

        public abstract Task<IConfiguration> LoadDefaultConfiguration();

		public virtual async Task<IConfiguration> DeployConfiguration()
		{
            var cfg= await LoadDefaultConfiguration();
			if (cfg == null)
				throw new HarmonieException(ErrorCodes.ProjectConfigurationError, "Le fichier HRTCONFIG.xml par défaut n'a pas été trouvé");
			
			await cfg.Save();

			return await LoadConfiguration();
		}

		public virtual async Task<IConfiguration> LoadConfiguration()
		{
			IConfiguration cfg   = null;
			string filter        = $"{xmlPath}*";
            var dl = new DirectoryLister();
			string[] filesConfig = await dl.GetFilesAsync(string.Empty, filter);
			// Highest suffix first: HRTCONFIG.xml3 is tried before HRTCONFIG.xml1. The unsuffixed
			// file, or any suffix that is not a number, ranks as 0.
			filesConfig          = filesConfig.OrderByDescending(f=> GetIndex(f)).ToArray();

			foreach (var file in filesConfig)
			{
				cfg = await Configuration.LoadConfigurationFile(file);
				if (LogManager.Logger != null)
					LogManager.Logger.DebugFormat("Chargement du fichier de config {0}",file);
				if (cfg != null)
					break;

				// A null load counts as a failure, and deleting the file means later searches go
				// straight to the next older file.
				await SyncHelper.Instance.FileStream.DeleteFileAsync(file);
				if (LogManager.Logger != null)
					LogManager.Logger.Error("Erreur de chargement du fichier de config, chargement d'une version précédente - " + file);
			}

			// Tentative de chargement d'un fichier prédéfini
			if (cfg == null)
			{
				cfg = await LoadDefaultConfiguration();
				if (LogManager.Logger != null)
					LogManager.Logger.DebugFormat("Chargement du fichier de config par défaut - nbConfigs {0}",filesConfig.Length);
			}

			return cfg;
		}

        static int GetIndex(string f)
        {
            var i = 0;
            if(!string.IsNullOrEmpty(f))
                int.TryParse(System.IO.Path.GetFileName(f).Replace(xmlPath, ""), out i);

            return i;
        }
	}
}
