// Stands in for the Android SDK's Android.OS.PowerManager, its WakeLock and IBinder (a plain device: the lock is only counted).
namespace Android.OS
{
    public class PowerManager : Java.Lang.Object
    {
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock();

        public class WakeLock : Java.Lang.Object
        {
            private int _count;

            public bool IsHeld => _count > 0;

            public void Acquire() => _count++;

            public void Release()
            {
                if (_count > 0)
                    _count--;
            }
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
