// Stands in for the Android SDK's Android.OS.Build (a plain device): what the device says it is; the host may change it.
namespace Android.OS
{
    public static class Build
    {
        public static string Brand { get; set; } = "generic";
        public static string Manufacturer { get; set; } = "Stand-in";
        public static string Model { get; set; } = "Stand-in device";
        public static string Device { get; set; } = "standin";

        public static class VERSION
        {
            public static string Release { get; set; } = "13";
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;
        }
    }

    public enum BuildVersionCodes
    {
        Tiramisu = 33
    }
}
