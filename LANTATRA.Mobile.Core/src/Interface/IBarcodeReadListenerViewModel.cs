/*
 * View models that handle a scanned code and are told which source produced it.
 */
using System.Threading.Tasks;

namespace LANTATRA.Mobile.Core.Interface
{
    public interface IBarcodeReadListenerViewModel
    {
        Task<bool> HandleScannedBarCode(string code, ScannedBarCodeSource source);
    }
}
