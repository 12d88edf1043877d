/*
 * Defines the read contract for a parcel: a delivery-state enum and an interface, built on
 * IWexObject, exposing parcel data as getters. SetDone and SetHasAnomaly are its only methods,
 * paired with the Done and HasAnomaly display flags.
 */
namespace LANTATRA.WSCalls.Common
{
    /// <summary>
    /// Etat de livraison d'un colis
    /// </summary>
    public enum DeliveryState { ToLoad, Loaded, LoadedWithAnomaly, Partial, None, Cancelled }

    /// <summary>
    /// Class générique Affaire
    /// </summary>
    public interface IGenericParcel : IWexObject
    {
        double? grossWeight { get; }
        string Poids { get; }
        /// <summary>
        /// ColorType and MarkType share the DeliveryState enum, so each display aspect takes one of
        /// the same six states.
        /// </summary>
        DeliveryState ColorType { get; }
        DeliveryState MarkType { get; }
        string barcode { get; }
        //Gestion de l'affichage
        bool Done { get; }
        bool HasAnomaly { get; }

        void SetDone();
        void SetHasAnomaly();

        bool IsOperation { get; }

        string NumeroColisClient { get; }

        string consigneeName { get; }
        string Volume { get; }
        string HuType { get; }
        string Product { get; }
        string MaxDeliveryDate { get; }

        bool UrgentPackage { get; }
        string gdsDescription { get; }
        bool isADR { get; }

        bool HasInfoColis { get; }
        int Quantity { get; }

        /// <summary>
        /// Nullable, like objectPk, so a parcel may have no key.
        /// </summary>
        long? GenericKey { get; }

        string SenderName { get; }
    }
}
