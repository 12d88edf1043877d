/*
 * Declares the parcel contract, adding to the IGenericParcel and IWexObject members the parcel
 * identifiers, sender details, per-stage forced/read flags and operation data.
 */
using LANTATRA.WSCalls.Common;
using System.Xml.Serialization;

namespace LANTATRA.WSCalls.OBC.ralrovik
{
    public interface iParcel : IGenericParcel, IWexObject
    {
        string barcodeId { get; set; }
       
        string consigneeId { get; set; }
       
        bool grossWeightSpecified { get; set; }

        /// <summary>
        /// DC and picking each have a forced flag and a read flag, as independent booleans.
        /// </summary>
        bool IsForcedDC { get; set; }

        bool IsReadDC { get; set; }

        bool IsForcedPicking { get; set; }

        bool IsReadPicking { get; set; }

        /// <summary>
        /// Nullable, so unlike the other flags it can also hold no value.
        /// </summary>
        bool? isScanLoaded { get; set; }

        long? parcelKey { get; set; }

        string parcelNo { get; set; }

        string senderId { get; set; }

        string senderName { get; set; }

        string sprId { get; set; }

        double? volume { get; set; }

        long? OperationTpaKey { get; set; }

        string OperationXaccountId { get; set; }

        string OperationType { get; set; }
    }
}
