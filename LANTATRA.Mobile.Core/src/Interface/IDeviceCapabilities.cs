/*
 * Device queries for the camera, camera permission and barcode reader, a camera permission
 * request, and IsMDMDevice.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public interface IDeviceCapabilities
    {
        bool HasCamera();
        bool HasCameraPermission();
        void AskCameraPermission();
        bool HasBarcodeReader();

        bool IsMDMDevice();
    }
}
