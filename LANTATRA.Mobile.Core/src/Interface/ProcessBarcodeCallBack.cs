/*
 * Callback that the reader calls with each decoded barcode string.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public delegate void ProcessBarcodeCallBack(string data);
}
