// Stand-in for Xam.Plugins.Vibrate (not served here): the device stand-in has no vibrator, so vibrating does nothing.
using System;

namespace Plugin.Vibrate
{
    public interface IVibrate
    {
        void Vibration(TimeSpan? duration = null);
    }

    public static class CrossVibrate
    {
        public static IVibrate Current { get; } = new NoVibrator();

        sealed class NoVibrator : IVibrate
        {
            public void Vibration(TimeSpan? duration = null) { }
        }
    }
}
