// Stand-in for the Microsoft.AppCenter, Microsoft.AppCenter.Analytics and
// Microsoft.AppCenter.Crashes packages (not served by any registry): nothing is sent; each call
// writes a line to the debug output.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services) =>
            Debug.WriteLine("AppCenter.Start");
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null) =>
            Debug.WriteLine("Analytics.TrackEvent: " + name);
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception) =>
            Debug.WriteLine("Crashes.TrackError: " + exception);
    }
}
