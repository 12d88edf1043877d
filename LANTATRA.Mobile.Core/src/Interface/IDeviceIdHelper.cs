/*
 * Device identifier exposed both as a string and as an int.
 */
namespace LANTATRA.Mobile.Core.Interface
{
    public interface IDeviceIdHelper
    {
        string DeviceIDStr { get; }

        int DeviceID { get; }
    }
}
