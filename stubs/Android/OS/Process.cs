// Stands in for the Android SDK's Android.OS.Process (a plain device): killing the app's process drops its activities but never ends the host.
namespace Android.OS
{
    public static class Process
    {
        public static int MyPid() => System.Environment.ProcessId;

        public static void KillProcess(int pid)
        {
            if (pid == MyPid())
                App.Device.KillApp();
        }
    }
}
