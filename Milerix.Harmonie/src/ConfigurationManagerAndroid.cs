using System;
using System.Threading.Tasks;
using Android.App;
using Milerix.Harmonie.Interfaces;

namespace Milerix.Harmonie
{
    /// <summary>
    /// La configuration par défaut est le HRTCONFIG.xml livré dans les Assets de l'application ; le protocole de chaque
    /// projet (CurrentProtocol, aussi dans les Assets) est copié à la racine s'il n'y est pas.
    /// </summary>
    internal class ConfigurationManagerAndroid : AbstractConfigurationManager
    {
        public override async Task<IConfiguration> LoadDefaultConfiguration()
        {
            IConfiguration conf;
            try
            {
                using (var asset = Application.Context.Assets.Open(xmlPath))
                    conf = Configuration.LoadConfigurationStream(asset);
            }
            catch (Exception e)
            {
                LogManager.Logger.Error(e, "HRTCONFIG.xml par défaut introuvable");
                return null;
            }
            foreach (var project in conf?.Projects ?? new System.Collections.Generic.List<Project>())
            {
                if (string.IsNullOrEmpty(project.CurrentProtocol) || await SyncHelper.Instance.FileStream.FileExists(project.CurrentProtocol))
                    continue;
                try
                {
                    using (var asset = Application.Context.Assets.Open(project.CurrentProtocol))
                    using (var file = await SyncHelper.Instance.FileStream.WriteStreamAsync(project.CurrentProtocol))
                        await asset.CopyToAsync(file);
                }
                catch (Exception e)
                {
                    LogManager.Logger.Error(e, "Protocole par défaut introuvable : " + project.CurrentProtocol);
                }
            }
            return conf;
        }
    }
}
