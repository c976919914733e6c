// Stand-in for the Xam.Plugins.Vibrate package (not served by any registry): nothing shakes;
// Count tells how many times a vibration was asked for.
using System;

namespace Plugin.Vibrate
{
    public class CrossVibrate
    {
        public static CrossVibrate Current { get; } = new CrossVibrate();

        public static int Count { get; private set; }

        public void Vibration(TimeSpan vibrateSpan) => Count++;
    }
}
