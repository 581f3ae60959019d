// Stand-in for Xamarin.Essentials' DevicePlatform: the platforms that the plugin tells apart.
namespace Xamarin.Essentials
{
    /// <summary>
    /// A device's platform.
    /// </summary>
    public enum DevicePlatform
    {
        /// <summary>
        /// Apple's iOS.
        /// </summary>
        iOS,

        /// <summary>
        /// Google's Android.
        /// </summary>
        Android
    }
}
