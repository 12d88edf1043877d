namespace LANTATRA.Mobile.Core.Interface
{
    public enum ScannedBarCodeSource
    {
        Undefined,
        UserInput,
        Scandit,
        ZebraEMDK,
        ZebraDataWedge,
        Maintenance,
        Scan = ZebraDataWedge,
        Camera = Scandit
    }
}
