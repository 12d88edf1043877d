/*
 * Minimal reader contract with a software trigger that starts a scan.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public interface IBarcodeReader
    {
        void SoftTrigger();
    }
}
