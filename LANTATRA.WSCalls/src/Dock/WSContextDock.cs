/*
 * Holds the one process-wide context for a dock loading and unloading scanning service, wrapping a
 * generated SOAP client. Nearly every request goes through Call. Call first runs PreProcess to
 * stamp the session id and, for session requests, the login data. It then invokes the client
 * method and runs PostProcess to record the response and extend the session clock. On failure it
 * asks the user, through IhmInteract, to retry or abort with WSAbortException. GetSession must
 * succeed first, because the user, session id and site it stores feed every later request.
 * Trip-level calls are scoped by CurrentTrip and its first loading unit, and consecutive parcel
 * scans share a barcode parse key and the LastCount counters.
 */
using LANTATRA.Logger;
using LANTATRA.WSCalls.Common;
using LANTATRA.WSCalls.Dock.ralrovik;
using Milerix.MVC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace LANTATRA.WSCalls.Dock
{
    /// <summary>
    /// Contexte du service de quai (chargement / déchargement) : session, site, voyage courant,
    /// données de référence, compteurs et clé de lecture des codes barres.
    /// </summary>
    public class WSContextDock : IWSContext
    {
        /// <summary>
        /// Lets Call take any client method that maps a request of type T to a response of type U,
        /// so one retry loop serves every operation.
        /// </summary>
        delegate U WsCall<U, T>(T request) where U : WsTwsWSResponse where T : WsTwsWSRequest;

        // une seule instance : elle porte les informations de connexion
        private static WSContextDock instance;
        /// <summary>
        /// A single login object shared across calls: ChooseLocale sets its language and PreProcess
        /// rewrites its other fields before each session request, then attaches this same instance.
        /// </summary>
        private readonly WsLoginData _loginData = new WsLoginData();
        private IWebProxy _wsproxy;
        private readonly WsTwsScanningWebServiceClient _wsClient;
        /// <summary>
        /// Set by GetSession and replaced by PostProcess whenever a response carries a non-null
        /// session id.
        /// </summary>
        private string _sessionId;
        /// <summary>
        /// The last response seen by PostProcess; all LastResponse* properties read from it.
        /// </summary>
        private WsTwsWSResponse _lastResponse;
        /// <summary>
        /// Null unless the previous parcel scan asked for another barcode; ParcelInfoFor then sends
        /// it back with the next scan.
        /// </summary>
        private long? _barcodeParseKey;
        private TripInfo _currentTrip;

        /// <summary>
        /// Private, so CreateInstance is the only way in; setting HasSession to false stores
        /// DateTime.MinValue in LastWsCall.
        /// </summary>
        private WSContextDock()
        {
            _wsClient = new WsTwsScanningWebServiceClient();
            // A ServicePointManager setting, so it applies to every HTTP request in the process,
            // not only this client: request bodies are sent without waiting for a 100-Continue
            // reply.
            ServicePointManager.Expect100Continue = false;
            HasSession = false;
        }

        /// <summary>
        /// Instance stays null until this runs; later calls keep the first instance and its state.
        /// </summary>
        public static void CreateInstance()
        {
            if (instance == null)
            {
                instance = new WSContextDock();
            }
        }

        public static WSContextDock Instance { get { return instance; } }

        public void SetHarmonieBaseUrl(string harmonisSynDataUrl)
        {
            // The string must parse as an absolute Uri, or the Uri constructor throws before any
            // configuration happens.
            WebServicesMapper.ConfigureWebService(this, new Uri(harmonisSynDataUrl));
        }

        #region IWSContext Members

        public string WSurl
        {
            get { return _wsClient.Endpoint.Address.Uri.ToString(); }
            set
            {
                LogHelper.Info("INF", "Setting WS Url '{0}'", value);
                // Later calls go to the new address; the getter above reads it back from the same
                // endpoint.
                _wsClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(value);
            }
        }

        public IWebProxy WSProxy
        {
            get { return _wsproxy; }
            set
            {
                // The value is logged through ToString before it is stored, so it must not be
                // null.
                LogHelper.Info("INF", "Setting WS Proxy '{0}'", value.ToString());
                _wsproxy = value;
            }
        }

        public IihmInteract IhmInteract { get; set; }

        public bool Connected { get; set; }

        /// <summary>
        /// Stays -1 until assigned; PreProcess sends it as the deviceId string, which is then "-1".
        /// </summary>
        public int HarmonieDeviceId { get; set; } = -1;

        #endregion

        public bool HasSession
        {
            // True only if a call was recorded within the last hour and Connected is set. Example:
            // with a last call at 10:00, it is true at 10:59 and false at 11:01.
            get { return LastWsCall > DateTime.Now.AddHours(-1) && Connected; }
            // False stores DateTime.MinValue, the marker that PostProcess uses to mean no session,
            // so it stops refreshing LastWsCall.
            private set { LastWsCall = value ? DateTime.Now : DateTime.MinValue; }
        }

        private DateTime LastWsCall { get; set; }

        public string CurrentUserId { get; private set; }
        public string CurrentUserPassword { get; private set; }
        public string CurrentUserName { get; private set; }

        /// <summary>
        /// Sites proposés à l'utilisateur lors de l'ouverture de session
        /// </summary>
        public List<OrgUnitRef> AvailableSites { get; } = new List<OrgUnitRef>();
        public OrgUnitRef CurrentSite { get; set; }

        /// <summary>
        /// Fenêtre de recherche des voyages (jours)
        /// </summary>
        public int? LimitDaysAfter { get; set; }
        public int? LimitDaysBefore { get; set; }

        public List<ObjectRefNamed> MdDamageCodes { get; } = new List<ObjectRefNamed>();
        public List<ObjectRefNamed> MdDelayCodes { get; } = new List<ObjectRefNamed>();

        /// <summary>
        /// Voyage courant ; un nouveau voyage oublie les compteurs du précédent
        /// </summary>
        public TripInfo CurrentTrip
        {
            get { return _currentTrip; }
            // Setting a trip clears LastCount, so counters from the previous trip never show
            // against the new one.
            set { _currentTrip = value; LastCount = null; }
        }
        public TripInfo CurrentTripLoading { get; set; }
        public TripInfo CurrentTripUnloading { get; set; }

        /// <summary>
        /// Compteurs rendus par le dernier colis chargé ou déchargé
        /// </summary>
        public TripLuCounters LastCount { get; private set; }

        /// <summary>
        /// Evènements et réserves saisis pendant un chargement / déchargement
        /// </summary>
        public List<EventRef> CurrentParcelEvents { get; } = new List<EventRef>();
        public List<ObjectRefNamed> CurrentReserves { get; } = new List<ObjectRefNamed>();

        /// <summary>
        /// Null when there is no trip or the trip has no units; trip-level requests only ever use
        /// this first unit.
        /// </summary>
        private LoadingUnitInfo CurrentLoadingUnit => CurrentTrip?.loadingUnits?.FirstOrDefault();

        public void ResetBarcodeParseKey()
        {
            _barcodeParseKey = null;
        }

        private void PreProcess(WsTwsWSRequest req)
        {
            // Every request carries the current session id, including retries, since PreProcess
            // runs on each attempt.
            req.sessionId = _sessionId;
            if (req is WsTwsWSSessionRequest sreq)
            {
                _loginData.userId = CurrentUserId;
                _loginData.userPassword = CurrentUserPassword;
                // When CurrentSite is null the site id from an earlier request is kept in the
                // shared login data.
                if (CurrentSite != null)
                {
                    _loginData.organisationUnitId = CurrentSite.id;
                }
                _loginData.deviceId = HarmonieDeviceId.ToString();
                sreq.loginData = _loginData;
                // Stamped at send time, so a retried request carries the time of the retry.
                sreq.scannedTimestamp = DateTime.Now.DateToWexLogString();
            }
        }

        public bool HasLastResponse => _lastResponse != null;
        /// <summary>
        /// These are null-safe: before any response they give false or null.
        /// </summary>
        public bool LastResponseOk => _lastResponse?.WsOk() == true;
        public string LastResponseMessage => _lastResponse?.WsMessage();
        public string LastResponseCode => _lastResponse?.retCode?.retcode;
        public bool LastResponseNeedMoreCAB => _lastResponse?.NeedMoreCAB == true;
        public bool LastResponseAlreadyScanned => _lastResponse?.AlreadyScanned == true;

        public void ChooseLocale(string languageCode)
        {
            LogHelper.Info("ChooseLocale " + languageCode);
            _loginData.language = languageCode;
        }

        private void PostProcess(WsTwsWSResponse resp)
        {
            // A response without a session id keeps the previous one.
            _sessionId = resp.sessionId ?? _sessionId;
            _lastResponse = resp;
            // seule une session ouverte est prolongée : un login refusé n'en ouvre pas
            if (LastWsCall != DateTime.MinValue)
                LastWsCall = DateTime.Now;

            if (resp.WsOk())
                LogHelper.Info("PostProcess", "WsOk()={0} - WsCode()={1} - WsMessage()={2}", true, resp.WsCode(), resp.WsMessage());
            else
                LogHelper.Error("PostProcess", "WsOk()={0} - WsCode()={1} - WsMessage()={2}", false, resp.WsCode(), resp.WsMessage());
        }

        /// <summary>
        /// Appel WS : en cas d'échec l'utilisateur choisit de réessayer ou d'abandonner (WSAbortException)
        /// </summary>
        private U Call<U, T>(WsCall<U, T> r, T req, bool successOnly, string method)
            where U : WsTwsWSResponse where T : WsTwsWSRequest
        {
            // Each pass is one attempt; the loop only ends by returning a response or throwing
            // WSAbortException.
            while (true)
            {
                string errMsg, wsError;
                Exception wsEx = null;
                var isNetwork = false;
                try
                {
                    // PreProcess sits inside the try, so a failure while stamping the request is
                    // handled like a service exception.
                    PreProcess(req);
                    LogHelper.Info("WsCall " + method);
                    var resp = r(req);
                    // A null response is turned into an exception so it takes the "WS Exception"
                    // path and the user is asked.
                    if (resp == null)
                        throw new InvalidOperationException(method + " : empty response");
                    PostProcess(resp);
                    // With successOnly false, a refused response is returned for the caller to
                    // test with WsOk. With successOnly true, a refusal falls through to the retry
                    // prompt using the service's message.
                    if (resp.WsOk() || !successOnly) return resp;
                    errMsg = resp.WsMessage();
                    wsError = "WS Failure";
                }
                catch (Exception e) when (e is WebException || e is System.ServiceModel.EndpointNotFoundException)
                {
                    // WebException and EndpointNotFoundException count as network failures: the
                    // message is the fixed key WSCONNECTERROR and isNetwork is passed on to
                    // WSAbortException.
                    LogHelper.Error("WSCall", e);
                    errMsg = "WSCONNECTERROR";
                    wsError = "Network Failure";
                    wsEx = e;
                    isNetwork = true;
                }
                catch (Exception e)
                {
                    LogHelper.Error("WSCall", e);
                    // Falls back to the exception type name when its message is empty, so the
                    // prompt is never blank.
                    errMsg = string.IsNullOrEmpty(e.Message) ? e.GetType().Name : e.Message;
                    wsError = "WS Exception";
                    wsEx = e;
                }
                // With no interaction handler there is no retry: the first failure aborts.
                if (IhmInteract == null)
                    throw new WSAbortException(errMsg, wsEx, isNetwork);
                // Answering NO aborts with the method name prefixed; any other answer loops and
                // resends the same request object.
                if (IhmInteract.QuestionInst(wsError, errMsg) == MESSAGE_RETURN.NO)
                    throw new WSAbortException(string.Format("{0} - {1}", method, errMsg), wsEx, isNetwork);
            }
        }

        /// <summary>
        /// Does not go through Call, so it never prompts: exceptions and null responses both just
        /// return false. HasSession is cleared first, so a refused login leaves no session behind.
        /// </summary>
        public bool GetSession(string user, string password)
        {
            LogHelper.Info("GetSession " + user);
            HasSession = false;
            WsTwsWSSessionListResponse rep;
            try
            {
                rep = _wsClient.getSession(new WsTwsWSSessionListRequest { userId = user, password = password });
            }
            catch (Exception e)
            {
                LogHelper.Error("GetSession", e);
                return false;
            }
            if (rep == null)
                return false;
            if (rep.WsOk())
            {
                CurrentUserId = user;
                CurrentUserPassword = password;
                CurrentUserName = rep.userFullName;
                _sessionId = rep.sessionId;
                AvailableSites.ResetFrom(rep.orgUnits);
                // HasSession is set before PostProcess so that PostProcess sees an open session
                // and refreshes LastWsCall.
                HasSession = true;
            }
            // Runs on both outcomes, so the LastResponse* properties also report a refused login.
            PostProcess(rep);
            return rep.WsOk();
        }

        /// <summary>
        /// Fin de session : sans session ouverte rien n'est envoyé
        /// </summary>
        public bool EndSession()
        {
            // Returns true without a call when there is no session or no site id was ever sent.
            // organisationUnitId is only filled by PreProcess while CurrentSite is set.
            if (!HasSession || string.IsNullOrEmpty(_loginData.organisationUnitId))
                return true;
            // Cleared before the call, so the local session is closed even when the call fails.
            HasSession = false;
            try
            {
                var rep = _wsClient.endSession(new WsTwsWSEndSessionRequest { sessionId = _sessionId });
                // A null response counts as success. This response skips PostProcess, so
                // LastResponse* still describe the previous call.
                return rep == null || rep.WsOk();
            }
            catch (Exception e)
            {
                LogHelper.Error("EndSession", e);
                return false;
            }
        }

        public void GetMasterData()
        {
            // successOnly is true, so reaching these lines means the service accepted the request.
            var rep = Call<WsTwsWSMasterDataResponse, WsTwsWSSessionRequest>(_wsClient.getMasterData, new WsTwsWSSessionRequest(), true, "getMasterData");
            MdDamageCodes.ResetFrom(rep.damageCodes);
            MdDelayCodes.ResetFrom(rep.delayCodes);
        }

        public string[] GetUserPerformers()
        {
            // Sends a null orgUnitId when no site is chosen.
            var req = new WsTwsWSUserPerformersRequest { orgUnitId = CurrentSite?.id, userId = CurrentUserId };
            return Call<WsTwsWSUserPerformersResponse, WsTwsWSUserPerformersRequest>(_wsClient.getUserPerformers, req, true, "getUserPerformers").performers;
        }

        private void GetTrips(WsCall<WsTwsWSTripsListResponse, WsTwsWSTripsListRequest> op, string method, TripInfo.TripState state, string criteria, List<TripInfo> into)
        {
            var trips = Call(op, new WsTwsWSTripsListRequest(criteria), true, method).trips;
            // A null list leaves into untouched. Trips are appended, not replacing earlier
            // content, so the caller clears the list if needed.
            if (trips == null)
                return;
            // The whole array goes to TripInfo.SetTripState before null entries are dropped from
            // what is added.
            TripInfo.SetTripState(trips, state);
            into.AddRange(trips.Where(t => t != null));
        }

        /// <summary>
        /// The four lists differ only in client method, log name and the state passed for their
        /// trips.
        /// </summary>
        public void GetTripsToLoad(string criteria, List<TripInfo> into) => GetTrips(_wsClient.getTripsToLoad, "getTripsToLoad", TripInfo.TripState.ToLoad, criteria, into);
        public void GetTripsLoading(string criteria, List<TripInfo> into) => GetTrips(_wsClient.getTripsLoading, "getTripsLoading", TripInfo.TripState.Loading, criteria, into);
        public void GetTripsToUnload(string criteria, List<TripInfo> into) => GetTrips(_wsClient.getTripsToUnload, "getTripsToUnload", TripInfo.TripState.ToUnLoad, criteria, into);
        public void GetTripsUnloading(string criteria, List<TripInfo> into) => GetTrips(_wsClient.getTripsUnloading, "getTripsUnloading", TripInfo.TripState.UnLoading, criteria, into);

        /// <summary>
        /// Voyage par son numéro ; null si le service ne le connaît pas
        /// </summary>
        public TripInfo GetTripInfo(string tripFileNo)
        {
            var req = new WsTwsWSGetTripInfoRequest { tripFileNo = tripFileNo };
            // successOnly is false, so a refusal does not prompt; the response's tripInfo is
            // returned as it came.
            return Call<WsTwsWSGetTripInfoResponse, WsTwsWSGetTripInfoRequest>(_wsClient.getTripInfo, req, false, "getTripInfo").tripInfo;
        }

        // le service peut attribuer l'unité de chargement : on garde sa clé
        private static bool KeepLoadingUnit(LoadingUnitInfo lu, bool ok, bool keySpecified, long key)
        {
            // The service key is copied only when the call succeeded, a unit was given and the
            // response flags the key as specified; ok is returned unchanged.
            if (ok && lu != null && keySpecified)
            {
                lu.key = key;
                lu.keySpecified = true;
            }
            return ok;
        }

        public bool TripStartLoading(TripInfo ti, LoadingUnitInfo lu)
        {
            // Built from the given trip and unit, not from CurrentTrip.
            var req = new WsTwsWSTripStartLoadingRequest { startLoadInfo = new TripLuDoorInfo(ti, lu) };
            var rep = Call<WsTwsWSTripStartLoadingResponse, WsTwsWSTripStartLoadingRequest>(_wsClient.tripStartLoading, req, false, "tripStartLoading");
            // When lu is the same object as CurrentLoadingUnit, later trip-level requests send the
            // key the service assigned here.
            return KeepLoadingUnit(lu, rep.WsOk(), rep.loadingUnitKeySpecified, rep.loadingUnitKey);
        }

        public bool TripStartUnloading(TripInfo ti, LoadingUnitInfo lu)
        {
            var req = new WsTwsWSTripStartUnloadingRequest { startUnloadInfo = new TripLuDoorInfo(ti, lu) };
            var rep = Call<WsTwsWSTripStartUnloadingResponse, WsTwsWSTripStartUnloadingRequest>(_wsClient.tripStartUnloading, req, false, "tripStartUnloading");
            return KeepLoadingUnit(lu, rep.WsOk(), rep.loadingUnitKeySpecified, rep.loadingUnitKey);
        }

        /// <summary>
        /// Every trip-level request is built from CurrentTrip and its first unit, so CurrentTrip
        /// must be set before these calls.
        /// </summary>
        private WsTwsWSTripLoadingUnitRequest CurrentLuRequest() => new WsTwsWSTripLoadingUnitRequest { tripLuInfo = new TripLuInfo(CurrentTrip, CurrentLoadingUnit) };

        public TripLuParcelsLoadInfo GetParcelsToLoad()
        {
            return Call<WsTwsWSGetParcelsToLoadResponse, WsTwsWSTripLoadingUnitRequest>(_wsClient.getParcelsToLoad, CurrentLuRequest(), true, "getParcelsToLoad").parcelsToLoad;
        }

        public IEnumerable<TripLuParcelsUnloadInfo> GetParcelsToUnload()
        {
            return Call<WsTwsWSGetParcelsToUnloadResponse, WsTwsWSTripLoadingUnitRequest>(_wsClient.getParcelsToUnload, CurrentLuRequest(), true, "getParcelsToUnload").parcelsToUnload;
        }

        public void GetOperationsToLoad(List<OperationInfo> into)
        {
            // Only tripLuInfo is reused from the standard trip and unit request.
            var req = new WsTwsWSGetOperationsToLoadRequest { tripLuInfo = CurrentLuRequest().tripLuInfo };
            into.ResetFrom(Call<WsTwsWSGetOperationsToLoadResponse, WsTwsWSGetOperationsToLoadRequest>(_wsClient.getOperationsToLoad, req, true, "getOperationsToLoad").operations);
        }

        public void GetOperationsToUnLoad(List<OperationInfo> into)
        {
            var req = new WsTwsWSGetOperationsToUnloadRequest { tripLuInfo = CurrentLuRequest().tripLuInfo };
            into.ResetFrom(Call<WsTwsWSGetOperationsToUnloadResponse, WsTwsWSGetOperationsToUnloadRequest>(_wsClient.getOperationsToUnload, req, true, "getOperationsToUnload").operations);
        }

        public TripLoadCounters GetTripLoadingCounters()
        {
            return Call<WsTwsWSTripLoadCountersResponse, WsTwsWSTripLoadingUnitRequest>(_wsClient.getTripLoadingCounters, CurrentLuRequest(), true, "getTripLoadingCounters").loadCounters;
        }

        /// <summary>
        /// Reste à charger, chargés, total
        /// </summary>
        public void GetTripLoadingCounters(out int todo, out int done, out int total)
        {
            var c = GetTripLoadingCounters();
            todo = c?.nbRemainingParcels ?? 0;
            done = c?.loadingUnits?.Sum(lu => lu?.nbLoadedParcels ?? 0) ?? 0;
            total = todo + done;
        }

        public TripUnloadCounters GetTripUnloadingCounters()
        {
            return Call<WsTwsWSTripUnloadCountersResponse, WsTwsWSTripLoadingUnitRequest>(_wsClient.getTripUnloadingCounters, CurrentLuRequest(), true, "getTripUnloadingCounters").unloadCounters;
        }

        /// <summary>
        /// Reste à décharger, déchargés, total
        /// </summary>
        public void GetTripUnloadingCounters(out int todo, out int done, out int total)
        {
            var lus = GetTripUnloadingCounters()?.loadingUnits ?? new TripLuUnloadCounters[0];
            todo = lus.Sum(lu => lu?.nbRemainingParcels ?? 0);
            done = lus.Sum(lu => lu?.nbUnloadedParcels ?? 0);
            total = todo + done;
        }

        public bool TripEndLoading(string sealNumber, double meters)
        {
            // Seal number and meters go in with the current trip and its first unit.
            var req = new WsTwsWSTripEndLoadingRequest { endLoadingInfo = new TripEndLoadingInfo(CurrentTrip, CurrentLoadingUnit, sealNumber, meters) };
            return Call<WsTwsWSTripEndLoadingResponse, WsTwsWSTripEndLoadingRequest>(_wsClient.tripEndLoading, req, false, "tripEndLoading").WsOk();
        }

        public bool TripEndUnloading(string sealNumber, double meters)
        {
            // The seal number is set on the info after it is built from the current trip and unit.
            var info = new TripEndUnloadingInfo(CurrentTrip, CurrentLoadingUnit) { sealNumber = sealNumber };
            var req = new WsTwsWSTripEndUnloadingRequest { endUnloadingInfo = info };
            return Call<WsTwsWSTripEndUnloadingResponse, WsTwsWSTripEndUnloadingRequest>(_wsClient.tripEndUnloading, req, false, "tripEndUnloading").WsOk();
        }

        public bool TripCheckOut(TripCheckOutInfo checkOutInfo)
        {
            var req = new WsTwsWSTripCheckOutRequest { checkOutInfo = checkOutInfo };
            // The check-out info is sent exactly as the caller built it.
            return Call<WsTwsWSTripCheckOutResponse, WsTwsWSTripCheckOutRequest>(_wsClient.tripCheckOut, req, false, "tripCheckOut").WsOk();
        }

        /// <summary>
        /// The unload request must derive from WsTwsWSOperationLoadRequest to use this builder.
        /// operationKeySpecified follows whether op has a key, and huQtySpecified is always true,
        /// so a quantity of 0 is sent too.
        /// </summary>
        private T OperationRequest<T>(OperationInfo op, int qty) where T : WsTwsWSOperationLoadRequest, new()
        {
            return new T
            {
                tripLuInfo = CurrentLuRequest().tripLuInfo,
                operationKey = op.operationKey, operationKeySpecified = op.operationKey.HasValue,
                huQty = qty, huQtySpecified = true,
            };
        }

        public bool OperationLoad(OperationInfo op, int qty)
        {
            var req = OperationRequest<WsTwsWSOperationLoadRequest>(op, qty);
            return Call<WsTwsWSOperationLoadResponse, WsTwsWSOperationLoadRequest>(_wsClient.operationLoad, req, false, "operationLoad").WsOk();
        }

        public bool OperationUnload(OperationInfo op, int qty)
        {
            var req = OperationRequest<WsTwsWSOperationUnloadRequest>(op, qty);
            return Call<WsTwsWSOperationUnloadResponse, WsTwsWSOperationUnloadRequest>(_wsClient.operationUnload, req, false, "operationUnload").WsOk();
        }

        /// <summary>
        /// Déclare les dommages d'un colis ; un refus du service lève WSAbortException
        /// </summary>
        public bool ParcelRegisterDamages(string barcode, List<ObjectRefNamed> damages)
        {
            var req = new WsTwsWSParcelEventRequest { tripLuInfo = CurrentLuRequest().tripLuInfo, barcode = barcode, damages = damages?.ToArray() };
            // successOnly is true, so a refusal prompts or throws, and any value returned is true.
            return Call<WsTwsWSParcelEventResponse, WsTwsWSParcelEventRequest>(_wsClient.parcelRegisterEvent, req, true, "parcelRegisterEvent").WsOk();
        }

        private T ParcelInfoFor<T>(string barcode, long? parcelKey, bool manual) where T : ParcelLoadInfo, new()
        {
            // The unit is read once so its key and key flag come from the same object.
            var lu = CurrentLoadingUnit;
            // Each Specified flag mirrors whether its value exists, so missing values are flagged
            // as absent; with no trip, tripKeySpecified is false.
            return new T
            {
                barcode = barcode,
                barcodeParseKey = _barcodeParseKey, barcodeParseKeySpecified = _barcodeParseKey.HasValue,
                parcelKey = parcelKey, parcelKeySpecified = parcelKey.HasValue,
                manual = manual, manualSpecified = true,
                tripKey = CurrentTrip?.tripFileKey, tripKeySpecified = CurrentTrip?.tripFileKeySpecified == true,
                loadingUnitKey = lu?.key, loadingUnitKeySpecified = lu?.keySpecified == true,
            };
        }

        // suite d'une lecture : le service demande un autre code barre en rendant sa clé de lecture
        private void AfterParcel(WsTwsWSResponse rep, bool parseKeySpecified, long parseKey, TripLuCounters counters)
        {
            // The parse key is kept only when the service asks for another barcode and supplies
            // one; otherwise it is cleared. Example: a scan answered with NeedMoreCAB and key 7
            // makes the next scan send 7, and an answer without NeedMoreCAB resets it to null.
            _barcodeParseKey = rep.NeedMoreCAB && parseKeySpecified ? parseKey : (long?)null;
            // A response without counters keeps the previous LastCount.
            if (counters != null)
                LastCount = counters;
        }

        /// <summary>
        /// Chargement d'un colis ; le résultat se lit dans LastResponseOk / AlreadyScanned / NeedMoreCAB
        /// </summary>
        public WsTwsWSParcelLoadResponse ParcelLoad(string barcode, long? parcelKey, bool manual)
        {
            var req = new WsTwsWSParcelLoadRequest { parcelLoadInfo = ParcelInfoFor<ParcelLoadInfo>(barcode, parcelKey, manual) };
            // successOnly is false, so a refused or already-scanned parcel returns without a
            // prompt and AfterParcel still updates the parse key.
            var rep = Call<WsTwsWSParcelLoadResponse, WsTwsWSParcelLoadRequest>(_wsClient.parcelLoad, req, false, "parcelLoad");
            AfterParcel(rep, rep.barcodeParseKeySpecified, rep.barcodeParseKey, rep.loadCounters);
            return rep;
        }

        public WsTwsWSParcelUnloadResponse ParcelUnload(string barcode, long? parcelKey, bool manual)
        {
            var req = new WsTwsWSParcelUnloadRequest { parcelUnloadInfo = ParcelInfoFor<ParcelUnloadInfo>(barcode, parcelKey, manual) };
            // Mirrors ParcelLoad: no prompt on refusal, and the unload counters feed LastCount.
            var rep = Call<WsTwsWSParcelUnloadResponse, WsTwsWSParcelUnloadRequest>(_wsClient.parcelUnload, req, false, "parcelUnload");
            AfterParcel(rep, rep.barcodeParseKeySpecified, rep.barcodeParseKey, rep.unloadCounters);
            return rep;
        }
    }
}
