// Stand-in for Xamarin.Essentials' DeviceInfo: the device here is a physical Android device.
namespace Xamarin.Essentials
{
    /// <summary>
    /// Describes the device the app runs on.
    /// </summary>
    public static class DeviceInfo
    {
        /// <summary>
        /// The device's platform.
        /// </summary>
        public static DevicePlatform Platform => DevicePlatform.Android;

        /// <summary>
        /// Whether the device is physical or virtual.
        /// </summary>
        public static DeviceType DeviceType => DeviceType.Physical;
    }
}
