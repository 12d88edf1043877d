/*
 * Barcode listener that also exposes two flags for the camera scanning mode.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public interface IScanDitListenerViewModel : IBarcodeReadListenerViewModel
    {
        bool CanUseScandit { get; }
        bool IsScanditMode { get; }
    }
}
