/*
 * Holds one shared context for the OBC trip web service: the user's credentials, the session id,
 * the chosen site, the reference codes and the mission being worked. Every request except
 * getSession goes through Call, which stamps the shared login data and session id onto the request
 * (PreProcess), invokes the client, records the response (PostProcess), and on failure lets the
 * user retry through IhmInteract or throws WSAbortException. PreProcess copies the user and
 * password stored by GetSession or LoadOBCData, so until one of them runs, requests carry null
 * credentials. Master data fetched online is written to a file that LoadOBCData reads back
 * offline. Trip points reach this object through Instance to look up trip event codes, add point
 * events to CurrentTrip and set CurrentParcel.
 */
using LANTATRA.Logger;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.OBC.ralrovik;
using Milerix.MVC;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.OBC
{
    /// <summary>
    /// Contexte des appels au service OBC (tournées du chauffeur) : session, site, données de référence,
    /// mission en cours et enregistrement des évènements de la tournée.
    /// </summary>
    public class WSContextOBC : IWSContext
    {
        /// <summary>
        /// Shape of every client method passed to Call: one session request in, one response out,
        /// so the same retry and error handling serves every service operation.
        /// </summary>
        delegate U WsCall<U, T>(T request) where U : WsTmsWSResponse where T : WsTmsWSSessionRequest;

        // BEWARE : this will effectively provide the same instance every time otherwise a whole lot less things would work because it holds the login information.
        private static WSContextOBC instance;
        /// <summary>
        /// One login object shared by all requests; PreProcess overwrites its fields before each
        /// call, and ChooseLocale sets the language that every later request carries.
        /// </summary>
        private readonly WsLoginData _loginData = new WsLoginData();
        /// <summary>
        /// Request with no payload of its own, reused by GetOBCMasterData; PreProcess refills its
        /// session fields on each use.
        /// </summary>
        private readonly WsTmsWSSessionRequest minimalReq = new WsTmsWSSessionRequest();
        private IWebProxy _wsproxy;
        private readonly WsTmsObcWebServiceClient _wsClient;
        /// <summary>
        /// Set by GetSession and replaced by the sessionId of every response that PostProcess
        /// handles, then sent back on the next request.
        /// </summary>
        private string _sessionId;
        /// <summary>
        /// Last response handled by PostProcess, exposed through the LastResponse properties until
        /// ResetLastResponse clears it.
        /// </summary>
        private WsTmsWSResponse _lastResponse;

        /// <summary>
        /// Private so that the only instance comes from CreateInstance.
        /// </summary>
        private WSContextOBC()
        {
            _wsClient = new WsTmsObcWebServiceClient();

            // required to fix a protocol error in exchange with web services,
            // probably coming from mismanagement of a proxy by Compact Framework
            // (based on http://support.microsoft.com/kb/915599)
            ServicePointManager.Expect100Continue = false;

            // Setting false stores DateTime.MinValue in LastWsCall, which PostProcess treats as
            // having no session to extend.
            HasSession = false;
        }

        /// <summary>
        /// Does nothing once an instance exists, so repeated calls keep the same login state;
        /// Instance stays null until this has run.
        /// </summary>
        public static void CreateInstance()
        {
            if (instance == null)
            {
                instance = new WSContextOBC();
            }
        }

        public static WSContextOBC Instance { get { return instance; } }

        public void SetHarmonieBaseUrl(string harmonisSynDataUrl)
        {
            WebServicesMapper.ConfigureWebService(this, new Uri(harmonisSynDataUrl));
        }

        #region IWSContext Members

        public string WSurl
        {
            get { return _wsClient.Endpoint.Address.Uri.ToString(); }
            // Replaces the client's endpoint address, so it affects only requests made after it is
            // set.
            set
            {
                LogHelper.Info("INF", "Setting WS Url '{0}'", value);
                _wsClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(value);
            }
        }

        public IWebProxy WSProxy
        {
            get { return _wsproxy; }
            // The value must not be null, because it is converted to a string for the log before
            // it is stored.
            set
            {
                LogHelper.Info("INF", "Setting WS Proxy '{0}'", value.ToString());
                _wsproxy = value;
            }
        }

        public IihmInteract IhmInteract { get; set; }

        public bool Connected { get; set; }

        /// <summary>
        /// With the default of -1, PreProcess sends "-1" as the device id.
        /// </summary>
        public int HarmonieDeviceId { get; set; } = -1;

        #endregion

        /// <summary>
        /// Ecriture des évènements de la tournée : fichier XML, appel du service, ligne PDA_OBCEVENT
        /// </summary>
        public bool doXML { get; set; }
        public bool doWS { get; set; } = true;
        public bool doDB { get; set; } = true;

        /// <summary>
        /// True only while Connected is set and the last call came less than an hour ago; for
        /// example, a call at 10:00 keeps it true until 11:00 unless another call refreshes
        /// LastWsCall.
        /// </summary>
        public bool HasSession
        {
            get { return LastWsCall > DateTime.Now.AddHours(-1) && Connected; }
            // Setting true stamps the current time and setting false stores DateTime.MinValue, so
            // a closed session can never look recent.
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
        public List<ObjectRefNamed> AvailableSites { get; } = new List<ObjectRefNamed>();
        public ObjectRefNamed CurrentSite { get; set; }

        #region Données de référence
        public List<EventRef> MdParcelEventCodes { get; } = new List<EventRef>();
        public List<EventRef> MdTripEventCodes { get; } = new List<EventRef>();
        public List<EventRef> MdOperationEventCodes { get; } = new List<EventRef>();
        public List<ObjectRefNamed> MdDamagesCodes { get; } = new List<ObjectRefNamed>();
        #endregion

        #region Mission en cours
        public OBCTripMission CurrentMission { get; private set; }

        /// <summary>
        /// Choisir une tournée ouvre une nouvelle mission pour l'utilisateur et le site courants
        /// </summary>
        public TripMissions CurrentTrip
        {
            get { return CurrentMission?.CurrentTrip; }
            // Each assignment builds a new mission that copies the current user, password and site
            // id, dropping the previous mission's current point and parcel; ComputeTPA runs first
            // on a non-null trip.
            set
            {
                value?.ComputeTPA();
                CurrentMission = new OBCTripMission
                {
                    userId = CurrentUserId,
                    userPassword = CurrentUserPassword,
                    organisationUnitId = CurrentSite?.id,
                    CurrentTrip = value
                };
            }
        }

        public TripPoint CurrentTripPoint
        {
            get { return CurrentMission?.CurrentTripPoint; }
            // CurrentMission must exist, through CurrentTrip or RestoreOBCTripMission, or this
            // assignment throws a NullReferenceException.
            set { CurrentMission.CurrentTripPoint = value; }
        }

        public IGenericParcel CurrentParcel
        {
            get { return CurrentMission?.CurrentParcel; }
            set { CurrentMission.CurrentParcel = value; }
        }
        #endregion

        /// <summary>
        /// Runs before each call in Call, so a change of user, site or device id applies to the
        /// next request.
        /// </summary>
        private void PreProcess(WsTmsWSSessionRequest req)
        {
            _loginData.userId = CurrentUserId;
            _loginData.userPassword = CurrentUserPassword;
            // With no current site, the organisation unit already in the shared login data is kept
            // and sent again.
            if (CurrentSite != null)
            {
                _loginData.organisationUnitId = CurrentSite.id;
            }
            req.loginData = _loginData;
            req.sessionId = _sessionId;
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
            _loginData.language = languageCode;
        }

        /// <summary>
        /// Tear down pour la futur liaison asynchrone
        /// </summary>
        private void PostProcess(WsTmsWSResponse resp)
        {
            // The session id from each response replaces the stored one, so the next request sends
            // it.
            _sessionId = resp.sessionId;
            _lastResponse = resp;
            // seule une session ouverte est prolongée : un login refusé n'en ouvre pas
            if (LastWsCall != DateTime.MinValue)
                LastWsCall = DateTime.Now;

            if (resp.WsOk())
            {
                LogHelper.Info("PostProcess", "WsOk()={0} - WsMessage()={1}", resp.WsOk(), resp.WsMessage());
            }
            else
            {
                LogHelper.Error("PostProcess", "WsOk()={0} - WsMessage()={1}", resp.WsOk(), resp.WsMessage());
            }
        }

        /// <summary>
        /// Template de gestion d'appel WS
        /// </summary>
        private U Call<U, T>(WsCall<U, T> r, T req, bool successOnly, string method)
            where U : WsTmsWSResponse where T : WsTmsWSSessionRequest
        {
            var wsError = string.Empty;
            // Loops only when the user asks to retry; each pass rebuilds the request header and
            // calls the service again.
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
                    // A failed response with no message still gets text for the dialog or the
                    // exception.
                    if (string.IsNullOrEmpty(errMsg)) errMsg = "Web service response KO with no message";
                }
                catch (WebException e)
                {
                    // toutes les erreurs de communication (HTTP/claculateur qui ne répond pas, etc)
                    LogHelper.Error("WSCall", e);
                    errMsg = string.IsNullOrEmpty(e.Message) ? e.GetType().Name : e.Message;
                    wsError = "Network Failure";
                    wsEx = e;
                    isNetwork = true;
                }
                catch (System.ServiceModel.EndpointNotFoundException ep)
                {
                    LogHelper.Error("WSCall", ep);
                    // A fixed code replaces the exception text for an unreachable endpoint.
                    errMsg = "WSCONNECTERROR";
                    wsError = "Network Failure";
                    wsEx = ep;
                    isNetwork = true;
                }
                catch (Exception e)
                {
                    LogHelper.Error("WSCall", e);
                    errMsg = string.IsNullOrEmpty(e.Message) ? e.GetType().Name : e.Message;
                    wsError = "WS Exception";
                    wsEx = e;
                }
                // With an interface, a NO answer aborts with the method name in the message and no
                // inner exception; any other answer retries. Without one, the first failure throws
                // with its exception and the network flag.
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

        public bool GetSession(string user, string password)
        {
            LogHelper.Info("GetSession " + user);
            // The session is closed first, so a failed or throwing login leaves HasSession false.
            HasSession = false;
            WsTmsWSSessionListResponse rep = null;
            try
            {
                // on prépare un appel temporaire de création de session, qui nous renverra un vraie ID de session.
                var req = new WsTmsWSSessionListRequest();
                req.userId = user;
                req.password = password;

                rep = _wsClient.getSession(req);
            }
            catch (System.Exception e)
            {
                LogHelper.Error("GetSession", e);
                // An exception returns false without PostProcess, so the last response and session
                // id stay as they were.
                return false;
            }
            if (rep.WsOk())
            {
                CurrentUserId = user;
                CurrentUserPassword = password;
                CurrentUserName = rep.userFullName;
                _sessionId = rep.sessionId;
                AvailableSites.ResetFrom(rep.orgUnits);
                // This stamp lets the PostProcess below refresh LastWsCall; after a refused login
                // it stays DateTime.MinValue and no session opens.
                HasSession = true;
            }
            PostProcess(rep);
            return rep.WsOk();
        }

        /// <summary>
        /// on fait juste disparaitre la session coté web services sans aller les voir...
        /// </summary>
        public bool EndSession()
        {
            // Only the local stamp is cleared; the service is not called and _sessionId is kept.
            HasSession = false;
            return true;
        }

        /// <summary>
        /// Données de référence du site (codes évènements et dommages), gardées pour une reprise hors connexion
        /// </summary>
        public void GetOBCMasterData()
        {
            var rep = Call<WsTmsWSObcMasterDataResponse, WsTmsWSSessionRequest>(_wsClient.getObcMasterData, minimalReq, true, nameof(_wsClient.getObcMasterData));
            // A response without master data gives empty lists instead of a null.
            var md = rep.masterDataObcInfo ?? new MasterDataObcInfo();
            SetMasterData(md);
            // FileMode.Create overwrites the copy saved earlier, so the file always holds the last
            // data received.
            using (var fs = new FileStream(OBCTripMission.SerializePath(OBCTripMission.serialType.MasterData), FileMode.Create))
                new XmlSerializer(typeof(MasterDataObcInfo)).Serialize(fs, md);
        }

        private void SetMasterData(MasterDataObcInfo md)
        {
            MdParcelEventCodes.ResetFrom(md.parcelEventCodes);
            MdTripEventCodes.ResetFrom(md.tripEventCodes);
            MdOperationEventCodes.ResetFrom(md.operationEventCodes);
            MdDamagesCodes.ResetFrom(md.damageCodes);
            // Only the three event code lists are sorted; damage codes keep the order the service
            // sent.
            MdParcelEventCodes.Sort(new EventRefSorter());
            MdTripEventCodes.Sort(new EventRefSorter());
            MdOperationEventCodes.Sort(new EventRefSorter());
        }

        /// <summary>
        /// Reprise d'une mission sauvegardée : utilisateur, site et données de référence gardées
        /// </summary>
        public void LoadOBCData(string userId, string password, string organisationUnitId)
        {
            CurrentUserId = userId;
            CurrentUserPassword = password;
            // When the site is not among the sites of the current login, for example when working
            // offline, a site holding only its id is created so that PreProcess can still send it.
            CurrentSite = AvailableSites.Find(s => s.id == organisationUnitId) ?? new ObjectRefNamed { id = organisationUnitId };
            string path = OBCTripMission.SerializePath(OBCTripMission.serialType.MasterData);
            // Without a saved file the reference lists keep their current content.
            if (File.Exists(path))
                using (var fs = new FileStream(path, FileMode.Open))
                    SetMasterData((MasterDataObcInfo)new XmlSerializer(typeof(MasterDataObcInfo)).Deserialize(fs));
        }

        public void RestoreOBCTripMission()
        {
            CurrentMission = OBCTripMission.DeSerialize();
            // ComputeTPA is rerun on the restored trip, as the CurrentTrip setter does for a
            // chosen trip.
            CurrentMission.CurrentTrip?.ComputeTPA();
        }

        public OBCTripMission GetOBCTripMission()
        {
            // A null trip number asks for the user's missions without naming a trip.
            return GetOBCTripMissionByTrip(null);
        }

        public OBCTripMission GetOBCTripMissionByTrip(string tripFileNo)
        {
            var rep = Call<WsTmsWSGetOBCTripMissionsResponse, WsTmsWSGetOBCTripMissionsRequest>(_wsClient.getOBCTripMissions,
                new WsTmsWSGetOBCTripMissionsRequest { tripFileNo = tripFileNo }, true, nameof(_wsClient.getOBCTripMissions));
            // A response with no trips gives an empty array, so callers never get a null Trips.
            return new OBCTripMission { Trips = rep.tripMissions ?? new TripMissions[0] };
        }

        #region Evènements de la tournée
        public bool RegisterOBCTripEvent(TripEventInfo e)
        {
            // Like the other event calls below, successOnly is false: a refused event returns
            // false, and only exceptions reach the retry dialog or WSAbortException.
            return Call<WsTmsWSOBCTripEventResponse, WsTmsWSOBCTripEventRequest>(_wsClient.registerOBCTripEvent,
                new WsTmsWSOBCTripEventRequest { tripEventInfo = e }, false, nameof(_wsClient.registerOBCTripEvent)).WsOk();
        }

        public bool RegisterOBCTripPointEvent(PointEventInfo e)
        {
            return Call<WsTmsWSOBCPointEventResponse, WsTmsWSOBCPointEventRequest>(_wsClient.registerOBCPointEvent,
                new WsTmsWSOBCPointEventRequest { pointEventInfo = e }, false, nameof(_wsClient.registerOBCPointEvent)).WsOk();
        }

        public bool RegisterOBCTripOperationEvent(OperationEventInfo e)
        {
            return Call<WsTmsWSObcOperationEventResponse, WsTmsWSObcOperationEventRequest>(_wsClient.registerObcOperationEvent,
                new WsTmsWSObcOperationEventRequest { operationEventInfo = e }, false, nameof(_wsClient.registerObcOperationEvent)).WsOk();
        }

        public bool RegisterOBCTripParcelEvent(TripParcelEventInfo e)
        {
            return Call<WsTmsWSObcParcelEventResponse, WsTmsWSObcParcelEventRequest>(_wsClient.registerObcParcelEvent,
                new WsTmsWSObcParcelEventRequest { parcelEventInfo = e }, false, nameof(_wsClient.registerObcParcelEvent)).WsOk();
        }

        public bool EndOBCTrip(EndObcTripEventInfo e)
        {
            return Call<WsTmsWSEndObcTripResponse, WsTmsWSEndObcTripRequest>(_wsClient.endObcTrip,
                new WsTmsWSEndObcTripRequest { endObcTripEventInfo = e }, false, nameof(_wsClient.endObcTrip)).WsOk();
        }
        #endregion
    }
}
