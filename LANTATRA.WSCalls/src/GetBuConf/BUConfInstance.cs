using LANTATRA.Logger;
using LANTATRA.WSCalls.GetBuConf.Wrapping;
using System;
using System.Collections.Generic;

namespace LANTATRA.WSCalls.GetBuConf
{
    /// <summary>
    /// Service de configuration des terminaux : profils par BU et heure du serveur.
    /// Il est servi par le serveur de synchronisation, sous ServicePath.
    /// </summary>
    public class BUConfInstance
    {
        public const string ServicePath = "PDAWBS/GetBUConfig";

        private static BUConfInstance instance;
        private readonly GetBUConfigSoapClient _wsClient = new GetBUConfigSoapClient();

        public static BUConfInstance Instance { get { return instance ?? (instance = new BUConfInstance()); } }

        /// <summary>
        /// Même hôte que le serveur de synchronisation, comme pour les autres services (WebServicesMapper)
        /// </summary>
        public void SetHarmonieBaseUrl(string harmonisSynDataUrl)
        {
            var baseUrl = new Uri(harmonisSynDataUrl);
            var url = new Uri(new Uri(baseUrl.GetLeftPart(UriPartial.Authority)), ServicePath);
            LogHelper.Info("INF", "Setting WS Url '{0}'", url);
            _wsClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(url);
        }

        public DateTime WhatTimeIsIt()
        {
            return _wsClient.WhatTimeIsIt();
        }

        public List<BuConfig> GetConfigs()
        {
            return _wsClient.GetBuConfigs() ?? new List<BuConfig>();
        }
    }
}
