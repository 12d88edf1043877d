/*
 * Holds a single shared context for the NTruck web service: the call settings, the last response,
 * the event reasons and the current trip with its platform parties. Every request passes through
 * PreProcess, which stamps the device id, language and timestamp. Every response passes through
 * PostProcess, which stores it as the last response and records the call time. Synchronous calls
 * go through Call, which loops until the response is OK or the user declines to retry. The async
 * dock event skips that loop and hands its result or exception straight back to the caller.
 */
using LANTATRA.Logger;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.DorveTec.ralrovik;
using Milerix.MVC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace LANTATRA.WSCalls.DorveTec
{
    /// <summary>
    /// Contexte du service NTruck : motifs d'évènements, voyage courant et évènements de quai.
    /// Le service n'ouvre pas de session : l'utilisateur est connecté par les contextes Dock et OBC.
    /// </summary>
    public class WSContextNTruck : IWSContext
    {
        // une seule instance pour toute l'application
        private static WSContextNTruck instance;
        private readonly WsDorveTecWebserviceClient _wsClient;
        private IWebProxy _wsproxy;
        private string _language;
        private wsDorveTecResponse _lastResponse;

        private WSContextNTruck()
        {
            _wsClient = new WsDorveTecWebserviceClient();
            // Turns off the Expect: 100-continue handshake process-wide, so request bodies are
            // sent without first waiting for the server's interim reply.
            ServicePointManager.Expect100Continue = false;
        }

        /// <summary>
        /// Instance stays null until this runs; later calls keep the first instance.
        /// </summary>
        public static void CreateInstance()
        {
            if (instance == null)
            {
                instance = new WSContextNTruck();
            }
        }

        public static WSContextNTruck Instance { get { return instance; } }

        public void SetHarmonieBaseUrl(string harmonisSynDataUrl)
        {
            WebServicesMapper.ConfigureWebService(this, new Uri(harmonisSynDataUrl));
        }

        #region IWSContext Members

        public string WSurl
        {
            get { return _wsClient.Endpoint.Address.Uri.ToString(); }
            set
            {
                LogHelper.Info("INF", "Setting WS Url '{0}'", value);
                // Replaces the endpoint address on the shared client, so every call made after
                // this goes to the new URL.
                _wsClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(value);
            }
        }

        public IWebProxy WSProxy
        {
            get { return _wsproxy; }
            set
            {
                LogHelper.Info("INF", "Setting WS Proxy '{0}'", value.ToString());
                _wsproxy = value;
            }
        }

        public IihmInteract IhmInteract { get; set; }

        public bool Connected { get; set; }

        /// <summary>
        /// Starts at -1, and PreProcess sends it as the string "-1" until a real device id is
        /// assigned.
        /// </summary>
        public int HarmonieDeviceId { get; set; } = -1;

        /// <summary>
        /// A session counts as live only when Connected is set and the last recorded call was less
        /// than an hour ago; a call at 10:00 keeps it true until just after 11:00.
        /// </summary>
        public bool HasSession => LastWsCall > DateTime.Now.AddHours(-1) && Connected;

        public bool HasLastResponse => _lastResponse != null;
        public bool LastResponseOk => _lastResponse?.WsOk() == true;
        public string LastResponseMessage => _lastResponse?.WsMessage();
        public string LastResponseCode => _lastResponse?.retCode?.retcode;
        /// <summary>
        /// Always false for this service.
        /// </summary>
        public bool LastResponseNeedMoreCAB => false;

        public void ChooseLocale(string languageCode)
        {
            LogHelper.Info("ChooseLocale " + languageCode);
            _language = languageCode;
        }

        #endregion

        private DateTime LastWsCall { get; set; }

        /// <summary>
        /// Motifs d'évènements (statut / raison) rendus par getEventList
        /// </summary>
        public List<ReasonInfo> MdReasonInfos { get; } = new List<ReasonInfo>();

        /// <summary>
        /// Voyage courant et tiers qui sont des plateformes
        /// </summary>
        public TripInfo CurrentTrip { get; set; }
        /// <summary>
        /// TripInfoPoint.IsPlatform caches its membership check per point on first read, so this
        /// list must be filled before points are displayed.
        /// </summary>
        public List<string> PlatformList { get; } = new List<string>();

        private void PreProcess(wsDorveTecRequest req)
        {
            // Runs again on each retry, so a retried request carries a fresh timestamp.
            req.deviceId = HarmonieDeviceId.ToString();
            req.language = _language;
            req.requestTimestamp = DateTime.Now.DateToWexLogString();
        }

        private void PostProcess(wsDorveTecResponse resp)
        {
            // Stored even when the call failed, so the LastResponse* properties describe the most
            // recent attempt, whether it succeeded or not.
            _lastResponse = resp;
            LastWsCall = DateTime.Now;
            if (resp.WsOk())
                LogHelper.Info("PostProcess", "WsOk()={0} - WsMessage()={1}", true, resp.WsMessage());
            else
                LogHelper.Error("PostProcess", "WsOk()={0} - WsMessage()={1}", false, resp.WsMessage());
        }

        /// <summary>
        /// Appel WS : en cas d'échec l'utilisateur choisit de réessayer ou d'abandonner (WSAbortException)
        /// </summary>
        private U Call<U, T>(Func<T, U> ws, T req, string method) where U : wsDorveTecResponse where T : wsDorveTecRequest
        {
            // Each pass sends the request once; the loop ends only by returning an OK response or
            // by throwing WSAbortException.
            while (true)
            {
                string errMsg, wsError;
                Exception wsEx = null;
                var isNetwork = false;
                try
                {
                    PreProcess(req);
                    LogHelper.Info("WsCall " + method);
                    var resp = ws(req);
                    PostProcess(resp);
                    if (resp.WsOk()) return resp;
                    errMsg = resp.WsMessage();
                    wsError = "WS Failure";
                }
                catch (Exception e) when (e is WebException || e is System.ServiceModel.EndpointNotFoundException)
                {
                    LogHelper.Error("WSCall", e);
                    errMsg = "WSCONNECTERROR";
                    wsError = "Network Failure";
                    wsEx = e;
                    isNetwork = true;
                }
                catch (Exception e)
                {
                    LogHelper.Error("WSCall", e);
                    // Falls back to the exception type name when the message is empty.
                    errMsg = string.IsNullOrEmpty(e.Message) ? e.GetType().Name : e.Message;
                    wsError = "WS Exception";
                    wsEx = e;
                }
                // With no UI attached there is nobody to ask, so the first failure aborts
                // immediately.
                if (IhmInteract == null)
                    throw new WSAbortException(errMsg, wsEx, isNetwork);
                // Any answer other than NO starts another attempt with the same request object.
                if (IhmInteract.QuestionInst(wsError, errMsg) == MESSAGE_RETURN.NO)
                    throw new WSAbortException(string.Format("{0} - {1}", method, errMsg), wsEx, isNetwork);
            }
        }

        /// <summary>
        /// Données de référence : les motifs d'évènements
        /// </summary>
        public void GetMasterData()
        {
            var rep = Call<wsDorveTecGetEventListResponse, wsDorveTecGetEventListRequest>(_wsClient.getEventList,
                new wsDorveTecGetEventListRequest(), nameof(_wsClient.getEventList));
            // The reasons come from a response that Call has already checked as OK.
            MdReasonInfos.ResetFrom(rep.reasons);
        }

        /// <summary>
        /// Evènement de quai sur un voyage (métrage au départ, avec ou sans photo) ; une erreur remonte à l'appelant
        /// </summary>
        public async Task<bool> RegistrerDOCKTripEvent(long? tripFileKey, string tripFileNo, ReasonInfo reason, string comment, string pictureUrl = null)
        {
            // The Specified flag follows the key, so a null tripFileKey is left out of the request
            // rather than sent.
            var req = new wsDorveTecRegisterEventRequest
            {
                tripFileKey = tripFileKey,
                tripFileKeySpecified = tripFileKey.HasValue,
                tripFileNo = tripFileNo,
                reason = reason,
                comment = comment,
                pictureUrl = pictureUrl
            };
            PreProcess(req);
            LogHelper.Info("WsCall " + nameof(_wsClient.registerEvent));
            // Not wrapped in Call, so nobody is asked to retry, and network or service exceptions
            // go straight to the awaiting caller.
            var rep = (await _wsClient.registerEventAsync(req)).@return;
            PostProcess(rep);
            return rep.WsOk();
        }
    }

    public static class WsExtension
    {
        /// <summary>
        /// retCode reste null pour un succès
        /// </summary>
        public static bool WsOk(this wsDorveTecResponse resp)
        {
            var r = resp.retCode;
            // Success when there is no retCode, when its ok flag is set, or when retcode equals
            // "ok" in any case, such as "OK".
            return r == null || r.ok || "ok".Equals(r.retcode, StringComparison.InvariantCultureIgnoreCase);
        }

        public static string WsMessage(this wsDorveTecResponse resp)
        {
            // Null message entries are skipped, and an entry with empty text is shown by its code;
            // entries {text "", code E12} and {text "Bad"} give "msg_code E12", a CRLF, then
            // "Bad".
            var lines = resp.retCode?.messages?.Where(l => l != null)
                .Select(l => !string.IsNullOrEmpty(l.text) ? l.text : "msg_code " + l.code).ToArray();
            // Returns "no_message" when retCode or its messages are missing or all entries are
            // null.
            return lines == null || lines.Length == 0 ? "no_message" : string.Join("\r\n", lines);
        }
    }
}
