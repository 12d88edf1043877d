/*
 * Keeps one shared web-service context for dock EDI calls. CreateInstance builds the single
 * instance and Instance returns it, so every caller shares the same login data, session id and
 * last response. GetSession logs in and stores the credentials and session id. Each later call
 * goes through Call: PreProcess fills the request, the client delegate runs, and PostProcess
 * records the response. On failure the user is asked through IhmInteract whether to retry, or a
 * WSAbortException is thrown. RegisterSome builds a one-order manifest from its arguments and
 * returns an operation key picked from the response.
 */
using LANTATRA.Logger;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.DockEdi.ralrovik;
using Milerix.MVC;
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;

namespace LANTATRA.WSCalls.DockEdi
{
    public class WSContextEdi : IWSContext
    {
        /// <summary>
        /// Shape of a client operation, from session request to response, so Call can wrap any of
        /// them with the same preparation, recording and retry loop.
        /// </summary>
        delegate U WsCall<U, T>(T request) where U : WsComWSResponse where T : WsComWSSessionRequest;

        // récupération de l'instance de wscalls depuis databuffet pour les appels 582
        // BEWARE : this will effectively provide the same instance every time otherwise a whole lot less things would work because it holds the login information.
        private static WSContextEdi instance;
        /// <summary>
        /// One object reused by every request: PreProcess overwrites user, password and device id
        /// on each call, while the language set by ChooseLocale stays until changed.
        /// </summary>
        private readonly WsLoginData _loginData = new WsLoginData();
        /// <summary>
        /// Empty request shared by the single-argument Call overload; PreProcess rewrites its
        /// session fields before each use.
        /// </summary>
        private readonly WsComWSSessionRequest minimalReq = new WsComWSSessionRequest();
        private IWebProxy _wsproxy;
        private readonly WsComEdiWebServiceClient _wsClient;
        /// <summary>
        /// Set by a successful GetSession, then replaced from every response in PostProcess, so the
        /// next request carries the latest id the service returned.
        /// </summary>
        private string _sessionId;
        private WsComWSResponse _lastResponse;

        /// <summary>
        /// Private so that instances come only from CreateInstance.
        /// </summary>
        private WSContextEdi()
        {
            _wsClient = new WsComEdiWebServiceClient();

            // required to fix a protocol error in exchange with web services,
            // probably coming from mismanagement of a proxy by Compact Framework
            // (based on http://support.microsoft.com/kb/915599)
            ServicePointManager.Expect100Continue = false;

            // Sets LastWsCall to DateTime.MinValue, which PostProcess treats as "no open session".
            HasSession = false;
        }

        public static void CreateInstance()
        {
            // Only the first call creates the instance; later calls keep the existing one with its
            // login state.
            if (instance == null)
            {
                instance = new WSContextEdi();
            }
        }

        /// <summary>
        /// Null until CreateInstance has run.
        /// </summary>
        public static WSContextEdi Instance { get { return instance; } }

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
                _wsClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(value);
            }
        }

        public IWebProxy WSProxy
        {
            get { return _wsproxy; }
            set
            {
                // A null value throws here, at the log call, before the field is assigned.
                LogHelper.Info("INF", "Setting WS Proxy '{0}'", value.ToString());
                _wsproxy = value;
            }
        }

        public IihmInteract IhmInteract { get; set; }

        public bool Connected { get; set; }

        /// <summary>
        /// Stays -1 until set; PreProcess sends it as text in the device id of every request.
        /// </summary>
        public int HarmonieDeviceId { get; set; } = -1;


        #endregion

        public bool HasSession
        {
            // True only if the last call was within the past hour and Connected is true. Example:
            // last call at 10:00 gives true at 10:59 and false at 11:01.
            get { return LastWsCall > DateTime.Now.AddHours(-1) && Connected; }
            // True stamps the current time; false stores DateTime.MinValue, the marker that
            // PostProcess reads.
            private set { LastWsCall = value ? DateTime.Now : DateTime.MinValue; }
        }

        /// <summary>
        /// Date of last WS call
        /// </summary>
        private DateTime LastWsCall { get; set; }
        /// <summary>
        /// Code utilisateur lors de la validation de session.
        /// </summary>
        public string CurrentUserId { get; private set; }
        public string CurrentUserPassword { get; private set; }
        public string CurrentUserName { get; private set; }
        public string CurrentSite { get; set; }

        private void PreProcess(WsComWSSessionRequest req)
        {
            _loginData.userId = CurrentUserId;
            _loginData.userPassword = CurrentUserPassword;
            // A null CurrentSite leaves the organisation unit from an earlier assignment in place
            // instead of clearing it.
            if (CurrentSite != null)
            {
                _loginData.organisationUnitId = CurrentSite;
            }
            req.loginData = _loginData;
            req.sessionId = _sessionId;
            // Runs on every attempt, so a retried request gets a fresh timestamp.
            req.requestTimestamp = WSExtensionCommon.DateToWexLogString(DateTime.Now);
            req.loginData.deviceId = HarmonieDeviceId.ToString();
        }

        /// <summary>
        /// Retire la 'dernière' réponse du web service asynchrone
        /// </summary>
        public void ResetLastResponse()
        {
            _lastResponse = null;
        }
        public bool HasLastResponse => _lastResponse != null;
        /// <summary>
        /// False both when no response is kept and when the kept response is not OK.
        /// </summary>
        public bool LastResponseOk => _lastResponse?.WsOk() == true;
        public string LastResponseMessage => _lastResponse?.WsMessage();
        public string LastResponseCode => _lastResponse?.retCode?.retcode;
        public bool LastResponseNeedMoreCAB => false;
        public bool LastResponseAlreadyScanned => false;

        public void ChooseLocale(string languageCode)
        {
            LogHelper.Info("ChooseLocale " + languageCode);
            _loginData.language = languageCode;
        }

        /// <summary>
        /// Tear down pour la futur liaison asynchrone
        /// </summary>
        /// <param name="resp"></param>
        private void PostProcess(WsComWSResponse resp)
        {
            // The session id is taken from every response, failed ones included.
            _sessionId = resp.sessionId;
            _lastResponse = resp;
            // seule une session ouverte est prolongée : un login refusé n'en ouvre pas
            if (LastWsCall != DateTime.MinValue)
                LastWsCall = DateTime.Now;

            if (resp.WsOk())
            {
                LogHelper.Info("PostProcess", "WsOk()={0} - WsCode()={1} - WsMessage()={2}",
                    resp.WsOk(), resp.WsCode(), resp.WsMessage());
            }
            else
            {
                LogHelper.Error("PostProcess", "WsOk()={0} - WsCode()={1} - WsMessage()={2}",
                    resp.WsOk(), resp.WsCode(), resp.WsMessage());
            }
        }


        /// <summary>
        /// Template de gestion d'appel WS
        /// </summary>
        private U Call<U, T>(WsCall<U, T> r, T req, bool successOnly, string method)
            where U : WsComWSResponse where T : WsComWSSessionRequest
        {
            var wsError = string.Empty;
            // Each pass either returns a response, retries after the user's answer, or throws;
            // nothing else leaves the loop.
            while (true)
            {
                string errMsg;
                Exception wsEx = null;
                var isNetwork = false;
                try
                {
                    PreProcess(req);
                    LogHelper.Info("WsCall " + method);
                    var resp = r(req);
                    PostProcess(resp);
                    // en cas d'échec si successOnly alors une l'exception est levée. A catcher le cas échéant
                    if (resp.WsOk() == true || !successOnly) return resp;
                    errMsg = resp.WsMessage();
                    wsError = "WS Failure";
                    if (string.IsNullOrEmpty(errMsg)) errMsg = "Web service response KO with no message";
                }
                catch (WebException e)
                {
                    // toutes les erreurs de communication (HTTP/calculateur qui ne répond pas, etc)
                    LogHelper.Error("WSCall", e);
                    errMsg = string.IsNullOrEmpty(e.Message) ? e.GetType().Name : e.Message;
                    // A message containing this marker is reported as WSCONNECTERROR, the same
                    // code an endpoint-not-found failure yields.
                    if (errMsg.IndexOf("NETCFv35.Messages") != -1)
                        errMsg = "WSCONNECTERROR";
                    wsError = "Network Failure";
                    wsEx = e;
                    isNetwork = true;
                }
                catch (System.ServiceModel.EndpointNotFoundException ep)
                {
                    LogHelper.Error("WSCall", ep);
                    errMsg = "WSCONNECTERROR";
                    wsError = "Network Failure";
                    wsEx = ep;
                    isNetwork = true;
                }
                catch (Exception e)
                {
                    // Any other exception, including one raised in PreProcess or PostProcess, is
                    // reported as a WS Exception and not flagged as network.
                    LogHelper.Error("WSCall", e);
                    errMsg = string.IsNullOrEmpty(e.Message) ? e.GetType().Name : e.Message;
                    wsError = "WS Exception";
                    wsEx = e;
                }
                // With a handler, the user sees the error: answering NO throws without the inner
                // exception, any other answer resends the same request. Without a handler the
                // first failure throws, carrying the exception and the network flag.
                if (IhmInteract != null)
                {
                    // Attention,  ce comportement est commun a toutes les interfaces en datawave 
                    if (IhmInteract.QuestionInst(wsError, errMsg) == MESSAGE_RETURN.NO)
                        throw new WSAbortException(string.Format("{0} - {1}", method, errMsg), false);
                    else
                        continue;
                }
                else
                    throw new WSAbortException(errMsg, wsEx, isNetwork);
            }
        }


        /// <summary>
        /// Wraps a client operation that takes the base request type and sends it the shared
        /// minimal request.
        /// </summary>
        private U Call<U>(WsCall<U, WsComWSSessionRequest> r, bool successOnly, string method) where U : WsComWSResponse => this.Call(req => r(req), minimalReq, successOnly, method);


        /// <summary>
        /// register incoming manifest for a loading on a dock supposed planned
        /// </summary>
        /// <param name="hutype"></param>
        /// <param name="xaccountid"></param>
        /// <param name="qtt"></param>
        /// <param name="depart"></param>
        /// <param name="arrive"></param>
        /// <param name="loading"></param>
        /// <param name="empty"></param>
        /// <param name="full"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
        public long? RegisterSome(string hutype, string xaccountid, int qtt, string depart, string arrive, bool loading, bool empty, bool full, double weight)
        {
            // Stays null when the response has no manifest output or no usable operation.
            long? rez = default;
            // loading swaps the transport direction. Loading from A to B gives depTpaId A,
            // arrTpaId B, sprId CDOCK2, first operation TERREC and depPlatformId A. Unloading
            // gives depTpaId B, arrTpaId A, sprId CDOCK1, last operation TERDEL and
            // impArrPlatformId B. Sender A and consignee B stay the same either way, and empty and
            // full only reach the description text.
            Cusord cusord = new Cusord()
            {
                depTpaId = loading ? depart : arrive,
                arrTpaId = loading ? arrive : depart,
                sndId = depart,
                cgnId = arrive,
                huQty = qtt,
                huQtySpecified = true,
                grsWgt = weight,
                grsWgtSpecified = true,
                huType = hutype,
                xaccountId = xaccountid,
                gdsDescription = $"Empty:{empty} - Full:{full}",
                sprId = loading ? "CDOCK2" : "CDOCK1",
                firstOperationType = loading ? "TERREC" : null,
                lastOperationType = loading ? null : "TERDEL",
                depPlatformId = loading ? depart : null,
                impArrPlatformId = loading ? null : arrive
            };
            WsComWSRegisterIfcsumInManifestRequest req = new WsComWSRegisterIfcsumInManifestRequest()
            {
                LantatraIfcsumIn = new LantatraIfcsumIn
                {
                    cusords = new[] { cusord }
                }
            };
            // successOnly is false, so a KO response comes back here to be inspected instead of
            // prompting; exceptions still go through the retry prompt or throw.
            var reg = RegisterSome(req);
            if (reg.catifcsumOut != null && reg.catifcsumOut.Count() >= 1)
            {

                var content = reg.catifcsumOut[0];
                // Only the first operation of each type is checked. The order is: first LTL with a
                // specified key, else first CRSDCK with one, else the first operation of any kind,
                // whose key may be null. Example: ops [CRSDCK key 5, LTL no key] gives 5.
                var first = content.ops.Where(o => o.opsType == "LTL").FirstOrDefault();
                if (first == null || !(first.opsPk.HasValue && first.opsPkSpecified))
                    first = content.ops.Where(o => o.opsType == "CRSDCK").FirstOrDefault();
                if (first == null || !(first.opsPk.HasValue && first.opsPkSpecified))
                    first = content.ops.FirstOrDefault();
                if (first != null)
                    rez = first.opsPk;
            }



            return rez;
        }

        private WsComWSRegisterIfcsumInManifestResponse RegisterSome(WsComWSRegisterIfcsumInManifestRequest req)
        {
            return Call<WsComWSRegisterIfcsumInManifestResponse, WsComWSRegisterIfcsumInManifestRequest>(_wsClient.registerIncomingIfcsumManifest, req, false, nameof(_wsClient.registerIncomingIfcsumManifest));
        }

        public bool GetSession(string user, string password)
        {
            LogHelper.Info("GetSession " + user);
            // Cleared first, so a failed or thrown login leaves HasSession false.
            HasSession = false;
            WsComWSSessionListResponse rep = null;
            try
            {
                // on prépare un appel temporaire de création de session, qui nous renverra un vraie ID de session.
                var req = new WsComWSSessionListRequest();
                req.userId = user;
                req.password = password;

                // Called directly rather than through Call, so there is no retry prompt; any
                // exception makes the method return false.
                rep = _wsClient.getSession(req);

            }
            catch (System.Exception e)
            {
                LogHelper.Error("GetSession", e);
                return false;
            }
            // Credentials and session id are stored only on an OK response. On failure LastWsCall
            // stays DateTime.MinValue, so PostProcess does not open a session.
            if (rep.WsOk())
            {
                CurrentUserId = user;
                CurrentUserPassword = password;
                CurrentUserName = rep.userFullName;
                _sessionId = rep.sessionId;
                HasSession = true;
            }
            PostProcess(rep);
            return rep.WsOk();
        }

        /// <summary>
        /// End the 582 session
        /// </summary>
        /// <returns></returns>
        public bool EndSession()
        {
            // Only acts when a session is active and an organisation unit has been set; otherwise
            // it returns true without any call.
            if (HasSession && !string.IsNullOrEmpty(_loginData.organisationUnitId))
            {
                HasSession = false;
                return EndSession(_sessionId);
            }
            return true;
        }
        /// <summary>
        /// on fait juste disparaitre la session coté web services sans aller les voir...
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        private bool EndSession(string sessionId)
        {
            return true;
        }
    }
}
