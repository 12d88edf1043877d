/*
 * Posts a device's GPS positions and trip events to a tracking HTTP backend, with one POST per
 * call that carries every value in the query string and has no body. The factory or the protected
 * constructor builds a single HttpClient that holds the API key and device id as default headers,
 * and both send methods reuse it until Dispose. Each send method builds its URI from the client's
 * base address, a route and the URL-encoded trip name, appends values formatted by the
 * culture-invariant Write helpers, and reports success only when the server answers 201 Created.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Threading.Tasks;
using System.Globalization;

namespace LANTATRA.DorveTec.Tracking
{
    public class TrackingProvider : IDisposable
    {
        /// <summary>
        /// Created only by the protected constructor and left null by the parameterless one, in
        /// which case the send methods throw inside their try blocks and return false.
        /// </summary>
        protected HttpClient _client;
        private int _dvc_id;

        /// <summary>
        /// Wraps the protected constructor; serverHost must be an absolute URI or the Uri
        /// constructor throws.
        /// </summary>
        public static TrackingProvider GetTrackingProvider(string serverHost, string apiKey, int dvc_id)
        {
            return new TrackingProvider(serverHost, apiKey, dvc_id);
        }

        public TrackingProvider()
        {

        }

        protected TrackingProvider(string serverHost, string apiKey, int dvc_id)
        {
            _client = new HttpClient() { BaseAddress = new Uri(serverHost) };
            // Every request needs these two headers, so they are set once here instead of on each
            // call.
            _client.DefaultRequestHeaders.Add("appKey", apiKey);
            _client.DefaultRequestHeaders.Add("dvcid", dvc_id.ToString());
            _dvc_id = dvc_id;
        }

        /// <summary>
        /// Virtual so a subclass can send SendPosition to another route; SendEvent uses its own
        /// fixed route and does not read this.
        /// </summary>
        public virtual string TrackingAddress
        {
            get
            {
                return "/V1/Position/Tracking/";
            }
        }

        /// <summary>
        /// Send a position to the tracking backend.
        /// </summary>
        /// <param name="idTournee">name of the trip</param>
        /// <param name="lon">longitude</param>
        /// <param name="lat">latitude</param>
        /// <param name="speed">position speed</param>
        /// <param name="gmtPosDate">actual position date</param>
        public async Task<bool> SendPosition(string idTournee, double lon, double lat, float speed, DateTime gmtPosDate)
        {
            HttpResponseMessage response;
            try
            {
                // The trip name is URL-encoded so that spaces or slashes in it stay inside one
                // path segment.
                string uri = string.Format("{0}{1}{2}", _client.BaseAddress, TrackingAddress, HttpUtility.UrlEncode(idTournee));
                uri += "?lon=" + WriteDouble(lon) + "&lat=" + WriteDouble(lat) + "&positionGmtDate=" + WriteDate(gmtPosDate);
                uri += "&speed=" + WriteDouble(speed);
                uri += "&dvcTzInfo=" + TimeZoneInfo.Local.Id;

                response = await _client.PostAsync(uri, null);
            }
            catch (Exception)
            {
                return false;
            }

            // Only 201 counts as success, so other 2xx codes such as 200 also return false.
            if (response.StatusCode == HttpStatusCode.Created)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Follows the same flow as SendPosition, adding URL-encoded reason, status, point name,
        /// comment and picture parameters but no speed.
        /// </summary>
        public async Task<bool> SendEvent(string idTournee, double lon, double lat, DateTime gmtPosDate, string reasonId, string reasonName, string statusId, string statusName, string pointName, string comment, string picture)
        {
            HttpResponseMessage response;
            try
            {
                string uri = string.Format("{0}/V1/Position/EventTracking/{1}", _client.BaseAddress, HttpUtility.UrlEncode(idTournee));
                uri += "?lon=" + WriteDouble(lon) + "&lat=" + WriteDouble(lat) + "&positionGmtDate=" + WriteDate(gmtPosDate);
                uri += "&reasonId=" + HttpUtility.UrlEncode(reasonId);
                uri += "&reasonName=" + HttpUtility.UrlEncode(reasonName);
                uri += "&statusId=" + HttpUtility.UrlEncode(statusId);
                uri += "&statusName=" + HttpUtility.UrlEncode(statusName);
                uri += "&pointName=" + HttpUtility.UrlEncode(pointName);
                uri += "&comment=" + HttpUtility.UrlEncode(comment);
                uri += "&picture=" + HttpUtility.UrlEncode(picture);
                uri += "&dvcTzInfo=" + TimeZoneInfo.Local.Id;

                response = await _client.PostAsync(uri, null);
            }
            catch (Exception)
            {
                return false;
            }

            if (response.StatusCode == HttpStatusCode.Created)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public string WriteDate(DateTime dateTime)
        {
            // The round-trip "o" format keeps fractional seconds and any Z or offset suffix, whose
            // ':' and '+' characters are then percent-encoded.
            return HttpUtility.UrlEncode(dateTime.ToString("o", CultureInfo.InvariantCulture));
        }

        public string WriteDouble(double value)
        {
            // The invariant culture always writes a dot decimal separator, so 4.5 is sent as 4.5
            // and never as 4,5 on a device with a French locale.
            return HttpUtility.UrlEncode(value.ToString(CultureInfo.InvariantCulture));
        }

        public string WriteDouble(float value)
        {
            // The float overload handles speed and prints at float precision, so 12.5f is sent as
            // 12.5.
            return HttpUtility.UrlEncode(value.ToString(CultureInfo.InvariantCulture));
        }

        public string WriteLong(long value)
        {
            return HttpUtility.UrlEncode(value.ToString(CultureInfo.InvariantCulture));
        }


        public void Dispose()
        {
            // Null-conditional because the parameterless constructor creates no client to dispose.
            _client?.Dispose();
        }
    }
}
