/*
 * Parcel detail actions: swipe to raise an anomaly, handle a scanned barcode or an operation, and
 * open an item; force defaults to false on both handlers.
 */
using System.Threading.Tasks;
using LANTATRA.WSCalls.Common;
using LANTATRA.Legacy;

namespace LANTATRA.Mobile.Core.Interface
{
    //LANTATRA 1148
    public interface ISwipenDetailParcel
    {
        void SwipeForAnomaly(IGenericParcel item);
        Task HandleParcel(string barcode, long? key, IGenericParcel parcelInfo, bool force = false);
        Task<PostResult> HandleOperation(IGenericParcel operationInfo, bool force = false);
        Task OnItemClicked(IGenericParcel item);
    }
}
