// Stands in for the Android SDK's Android.OS.BatteryManager (a plain device): the battery is what the host says it is.
namespace Android.OS
{
    public class BatteryManager : Java.Lang.Object
    {
        public static int Level { get; set; } = 100;

        public static bool Charging { get; set; } = true;

        public bool IsCharging => Charging;

        public int GetIntProperty(int id) => id == (int)BatteryProperty.Capacity ? Level : int.MinValue;
    }

    public enum BatteryProperty
    {
        Capacity = 4
    }
}
