// Stand-in for the Xam.Plugin.DeviceInfo package (not served by any registry): the device is
// an Android one.
using Plugin.DeviceInfo.Abstractions;

namespace Plugin.DeviceInfo.Abstractions
{
    public enum Platform { Android, Windows }
}

namespace Plugin.DeviceInfo
{
    public class CrossDeviceInfo
    {
        public static CrossDeviceInfo Current { get; } = new CrossDeviceInfo();

        public Platform Platform => Platform.Android;
    }
}
