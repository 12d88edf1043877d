/*
 * How a screen reads barcodes; NotSet is the zero default.
 */
namespace LANTATRA.Mobile.Core.Enums
{
    public enum ScanMode
    {
        NotSet,
        Scan,
        Camera
    }
}
