/*
 * Records the outcome for a parcel at the current trip point. Most methods look up an event code
 * in WSContextOBC's MdParcelEventCodes by status and reason id, add it through
 * CurrentTrip.AddTripParcelEvent with the given position, and return that call's result. Delivery,
 * non-delivery, pickup and non-pickup first mark the parcel done, while the damage reserve and the
 * creation event do not. For LTL parcels, delivery and non-delivery use DEL_REL codes in place of
 * the default ones.
 */
using LANTATRA.WSCalls.Common;

namespace LANTATRA.WSCalls.OBC.ralrovik
{
    public static class ParcelConstat
    {
        /// <summary>
        /// Enregistre une non-livraison.
        /// </summary>
        public static bool SaveConstatNonLivraison(iParcel parcel, EventRef eventRef, string comment, double latitude, double longitude)
        {
            ((IGenericParcel)parcel).SetDone();

            // For an LTL parcel, the eventRef passed in is replaced by DEL_REL/DRM and is not
            // used.
            if (parcel.OperationType == "LTL")
                eventRef = WSContextOBC.Instance.MdParcelEventCodes.FindByStatusReasonId("DEL_REL", "DRM");
            return WSContextOBC.Instance.CurrentTrip.AddTripParcelEvent(WSContextOBC.Instance.CurrentTripPoint, parcel, null, eventRef, comment, latitude, longitude); // GPS
        }

        /// <summary>
        /// Enregistre le non-enlèvement d'un parcel.
        /// </summary>
        public static bool SaveConstatNonEnlevement(iParcel parcel, EventRef eventRef, string comment, double latitude, double longitude)
        {
            ((IGenericParcel)parcel).SetDone();

            return WSContextOBC.Instance.CurrentTrip.AddTripParcelEvent(WSContextOBC.Instance.CurrentTripPoint, parcel, null, eventRef, comment, latitude, longitude);
        }

        /// <summary>
        /// Enregistre la livraison d'un parcel.
        /// </summary>
        public static bool SaveConstatLivraison(iParcel parcel, bool bForced, double latitude, double longitude)
        {
            ((IGenericParcel)parcel).SetDone();

            // bForced picks the reason id: PCS_DEL with DEF when true or DES when false. LTL
            // parcels switch to DEL_REL with DRF or DRS.
            var evtCode = WSContextOBC.Instance.MdParcelEventCodes.FindByStatusReasonId("PCS_DEL", bForced ? "DEF" : "DES");
            if (parcel.OperationType == "LTL")
                evtCode = WSContextOBC.Instance.MdParcelEventCodes.FindByStatusReasonId("DEL_REL", bForced ? "DRF" : "DRS");

            return WSContextOBC.Instance.CurrentTrip.AddTripParcelEvent(WSContextOBC.Instance.CurrentTripPoint, parcel, null, evtCode, string.Empty, latitude, longitude);
        }

        /// <summary>
        /// Enregistre un incident.
        /// </summary>
        public static bool SaveConstatReserve(iParcel parcel, ObjectRefNamed damage, double latitude, double longitude)
        {
            // This is the only call that passes a damage object, and it leaves the parcel's done
            // state unchanged.
            return WSContextOBC.Instance.CurrentTrip.AddTripParcelEvent(WSContextOBC.Instance.CurrentTripPoint, parcel, damage, WSContextOBC.Instance.MdParcelEventCodes.FindByStatusReasonId("RT_INTERNAL", "PCS_DMG"), string.Empty, latitude, longitude); // GPS                          
        }

        /// <summary>
        /// Enregistre un constat d'enlèvement.
        /// </summary>
        public static bool SaveConstatEnlevement(iParcel parcel, bool bForced, double latitude, double longitude)
        {
            ((IGenericParcel)parcel).SetDone();

            // bForced picks PCF over PCS as the reason id under PCS_PCK.
            return WSContextOBC.Instance.CurrentTrip.AddTripParcelEvent(WSContextOBC.Instance.CurrentTripPoint, parcel, null, WSContextOBC.Instance.MdParcelEventCodes.FindByStatusReasonId("PCS_PCK", bForced ? "PCF" : "PCS"), string.Empty, latitude, longitude);
        }

        internal static bool SetNew(iParcel parcel, double latitude, double longitude)
        {
            // Adds a PCS_CRT/SUP event without marking the parcel done.
            return WSContextOBC.Instance.CurrentTrip.AddTripParcelEvent(WSContextOBC.Instance.CurrentTripPoint, parcel, null, WSContextOBC.Instance.MdParcelEventCodes.FindByStatusReasonId("PCS_CRT", "SUP"), string.Empty, latitude, longitude);
        }

        internal static void SetTradePartie(iParcel parcel, TradeParties tp)
        {
            // OperationTpaKey is copied only when the trade party exists and its tpaKey has a
            // value. Otherwise the parcel's current key is left as it is.
            if (tp != null)
                if (tp.tpaKey != null)
                    if (tp.tpaKey.HasValue)
                        parcel.OperationTpaKey = tp.tpaKey;
        }
    }
}
