// Stands in for the Android SDK's Android.OS.PowerManager, its WakeLock and IBinder (a plain device: the lock holds nothing).
namespace Android.OS
{
    public class PowerManager : Java.Lang.Object
    {
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock();

        public class WakeLock : Java.Lang.Object
        {
            public void Acquire() { }

            public void Release() { }
        }
    }

    public enum WakeLockFlags
    {
        Partial = 1
    }

    public interface IBinder
    {
    }
}
