/*
 * Where a scanned code came from; Undefined is the zero default.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public enum ScannedBarCodeSource
    {
        Undefined,
        UserInput,
        Scandit,
        ZebraEMDK,
        ZebraDataWedge,
        Maintenance
    }
}
