using System;


namespace LANTATRA.WSCalls.Common
{
    /// <summary>
    /// Generic implementation to do things on web services
    /// </summary>
    public static class WebServicesMapper
    {
        public static void ConfigureWebService(IWSContext webService, Uri baseUrl)
        {
            // Read previous url
            var currentUrl = new Uri(webService.WSurl);

            // Modify the base url to choose the destination platform
            var platform = baseUrl.ToString().ToLower().IndexOf("r7") >= 0
                               ? "R7"
                                : string.Empty;
            platform = baseUrl.ToString().ToLower().IndexOf("f7") >= 0 ? "F7" : platform;
            platform = baseUrl.ToString().ToLower().IndexOf("d7") >= 0 ? "D7" : platform;
            platform = baseUrl.ToString().ToLower().IndexOf("p7") >= 0 ? "P7" : platform;
            platform = baseUrl.ToString().ToLower().IndexOf("s7") >= 0 ? "S7" : platform;
            platform = baseUrl.ToString().ToLower().IndexOf("t8") >= 0 ? "T8" : platform;


            // Modify the original web service url with the new paths
            var webServicePath = string.Format("PDAWBS{0}/WSProxy{1}{2}{3}{4}",
                                           platform,
                                           currentUrl.ToString().ToLower().IndexOf("obc") != -1
                                               ? "OBC"
                                               : string.Empty,
                                           currentUrl.ToString().ToLower().IndexOf("dorvetec") != -1
                                               ? "DorveTec"
                                               : string.Empty,
                                           currentUrl.ToString().ToLower().IndexOf("catndel") != -1
                                               ? "CATnDel"
                                               : string.Empty,
                                           currentUrl.ToString().ToLower().IndexOf("edi") != -1
                                               ? "Edi"
                                               : string.Empty);

            // Create the new web service url
            var destinationUrl = new Uri(new Uri(baseUrl.GetLeftPart(UriPartial.Authority)), webServicePath);
            // Set new url to the original web service
            webService.WSurl = destinationUrl.ToString();
        }

        private static void ConfigureWebServiceProxy(IWSContext webService)
        {
        }
    }
}
