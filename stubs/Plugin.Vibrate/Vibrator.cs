// Stand-in for the Plugin.Vibrate package, which no registry here serves: a host has no motor, so each vibration is
// only counted and announced.
using System;
using Plugin.Vibrate.Abstractions;

namespace Plugin.Vibrate.Abstractions
{
    public interface IVibrate
    {
        void Vibration(TimeSpan duration);
    }
}

namespace Plugin.Vibrate
{
    public static class CrossVibrate
    {
        public static IVibrate Current { get; } = new Vibrator();
    }

    public class Vibrator : IVibrate
    {
        public static int Count { get; private set; }

        public static event Action<TimeSpan> Vibrated;

        public void Vibration(TimeSpan duration)
        {
            Count++;
            Vibrated?.Invoke(duration);
        }
    }
}
