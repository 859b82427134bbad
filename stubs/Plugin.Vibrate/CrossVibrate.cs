// Stand-in for Plugin.Vibrate: the device's vibration motor, recording each buzz.
using System;
using System.Collections.Generic;
using Plugin.Vibrate.Abstractions;

namespace Plugin.Vibrate.Abstractions
{
    public interface IVibrate
    {
        bool CanVibrate { get; }

        void Vibration(TimeSpan? vibrateSpan = null);
    }
}

namespace Plugin.Vibrate
{
    public static class CrossVibrate
    {
        public static IVibrate Current { get; } = new Vibrator();
    }

    public sealed class Vibrator : IVibrate
    {
        /// <summary>
        /// How long each vibration lasted, oldest first.
        /// </summary>
        public List<TimeSpan> Vibrations { get; } = new List<TimeSpan>();

        public bool CanVibrate => true;

        public void Vibration(TimeSpan? vibrateSpan = null)
        {
            lock (Vibrations)
            {
                // Half a second when no length is asked for.
                Vibrations.Add(vibrateSpan ?? TimeSpan.FromMilliseconds(500));
            }
        }
    }
}
