/*
 * Platform contract for checking and enabling location access, background and foreground.
 */
namespace LANTATRA.Mobile.Core.Common.Interface
{
    public interface IGPSHelper
    {
        bool  checkBackGroundGPS();
        void AllowGPSForeground();
        bool IsGPSAndroidEnabled();
        void AllowGPSAndroid();
    }
}
