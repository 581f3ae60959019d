// Stand-in for Xamarin.Essentials' DeviceType: a physical device or an emulator.
namespace Xamarin.Essentials
{
    /// <summary>
    /// Whether a device is physical or virtual.
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// A real device.
        /// </summary>
        Physical,

        /// <summary>
        /// An emulator or simulator.
        /// </summary>
        Virtual
    }
}
