using System.Net;


namespace LANTATRA.WSCalls.Common
{
    /// <summary>
    /// Contexte d'appel d'un service web
    /// </summary>
    public interface IWSContext
    {
        /// <summary>
        /// Permet de choisir la langue des retours 
        /// </summary>
        /// <param name="languageCode"></param>
        void ChooseLocale(string languageCode);

        int HarmonieDeviceId { get; set; }
        bool Connected { get; set; }
        bool HasLastResponse { get; }
        bool HasSession { get; }
        IihmInteract IhmInteract { get; set; }
        string LastResponseCode { get; }
        string LastResponseMessage { get; }
        bool LastResponseNeedMoreCAB { get; }
        bool LastResponseOk { get; }
        string WSurl { get; set; }

        void SetHarmonieBaseUrl(string harmonisSynDataUrl);
        IWebProxy WSProxy { get; set; }
    }
}
