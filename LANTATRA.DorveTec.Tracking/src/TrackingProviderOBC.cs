/*
 * Starts a trip for an onboard device on a position-tracking server and gives the path used for
 * position reports. Instances come only from the static factory, since the constructor is
 * protected, which hands the server, key and device id to the base provider. StartTrip puts the
 * trip, supplier, vehicle, platform and line values into a URI on the client's base address, posts
 * it and turns the reply into a boolean.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;

namespace LANTATRA.DorveTec.Tracking
{
    /// <summary>
    /// Tracking provider of the onboard computer (OBC): starts a trip and reports positions to the OBC tracking path.
    /// </summary>
    public class TrackingProviderOBC : TrackingProvider
    {
        /// <summary>
        /// Creates a provider for the given tracking server, API key and device id.
        /// </summary>
        /// <param name="serverHost"></param>
        /// <param name="apiKey"></param>
        /// <param name="dvc_id"></param>
        protected TrackingProviderOBC(String serverHost, String apiKey, int dvc_id) : base(serverHost, apiKey, dvc_id) { }
        /// <summary>
        /// Gives a provider for the given tracking server, API key and device id.
        /// </summary>
        /// <param name="serverHost"></param>
        /// <param name="apiKey"></param>
        /// <param name="dvc_id"></param>
        /// <returns></returns>
        public static TrackingProviderOBC GetTrackingProvider(String serverHost, String apiKey, int dvc_id) { return new TrackingProviderOBC(serverHost, apiKey, dvc_id); }

        /// <summary>
        /// Path to which positions are reported.
        /// </summary>
        public override String TrackingAddress { get { return "/V1/Position/TrackingOBC/"; } }

        /// <summary>
        /// Starts a trip on the tracking server; true when the server answers 201 Created.
        /// </summary>
        /// <param name="tripFileNo"></param>
        /// <param name="tripFileKey"></param>
        /// <param name="supplierId"></param>
        /// <param name="tripProgramId"></param>
        /// <param name="plateNo"></param>
        /// <param name="tripArrPlatformId"></param>
        /// <param name="tripDepPlatformId"></param>
        /// <param name="tripLineId"></param>
        /// <returns></returns>
        public async Task<bool> StartTrip(string tripFileNo, long tripFileKey, string supplierId, string tripProgramId, string plateNo, string tripArrPlatformId, string tripDepPlatformId, string tripLineId)
        {
            HttpResponseMessage response;
            // Any failure while building or sending the request returns false instead of throwing
            // to the caller.
            try
            {
                // Encoding keeps a trip number such as "A/1" in one path segment ("A%2F1") instead
                // of splitting the route.
                String uri = String.Format("{0}/V1/Position/StartOBC/{1}", _client.BaseAddress, HttpUtility.UrlEncode(tripFileNo));
                // Only the first parameter starts with "?"; each later one is added with "&" and
                // URL-encoded, so values holding spaces or "&" cannot break the query.
                uri += "?tripFileKey=" + WriteLong(tripFileKey);
                uri += "&supplierId=" + HttpUtility.UrlEncode(supplierId);
                uri += "&tripProgramId=" + HttpUtility.UrlEncode(tripProgramId);
                uri += "&plateNo=" + HttpUtility.UrlEncode(plateNo);
                uri += "&tripArrPlatformId=" + HttpUtility.UrlEncode(tripArrPlatformId);
                uri += "&tripDepPlatformId=" + HttpUtility.UrlEncode(tripDepPlatformId);
                uri += "&tripLineId=" + HttpUtility.UrlEncode(tripLineId);
                // All trip data is in the URI, so no request body is sent.
                response = await _client.PostAsync(uri, null);
            }
            catch (Exception) { return false; }
            // Only 201 Created counts as accepted; 200 OK or any error status also gives false.
            return response.StatusCode == System.Net.HttpStatusCode.Created;
        }
    }
}
