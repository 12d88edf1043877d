/*
 * Reader lifecycle built on SoftTrigger: open with a callback that receives each code, pause,
 * resume, close; one Resume overload also swaps in a new callback.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public interface IBarcodeReaderEx : IBarcodeReader
    {
        // Ouverture
        void OpenBarcodeReader(ProcessBarcodeCallBack callback);

        // Fermeture
        void CloseBarcodeReader();

        // Pause
        void PauseBarcodeReader();

        // Reprise
        void ResumeBarcodeReader();
        void ResumeBarcodeReader(ProcessBarcodeCallBack callback);

        //true or false
        bool IsActive { get; }
    }
}
