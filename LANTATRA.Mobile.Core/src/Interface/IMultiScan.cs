/*
 * A screen that exposes the view model holding the multi-scan state.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public interface IMultiScan
    {
        IMultiScanViewModel MultiScanVM { get; }
       

    }
}
