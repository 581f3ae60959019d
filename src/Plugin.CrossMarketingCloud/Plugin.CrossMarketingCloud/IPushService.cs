using System.Collections.Generic;

namespace Plugin.CrossMarketingCloud
{
    /// <summary>
    /// SilentPush Handler
    /// </summary>
    /// <remarks>Parameter is a Dictionary</remarks>
    public delegate void SilentPushHandler(object message);

    /// <summary>
    /// Interface for Push Notifications
    /// </summary>
    public interface IPushService
    {
        /// <summary>
        /// Gets whether push is enabled for this device
        /// </summary>
        bool IsPushEnabled { get; }

        /// <summary>
        /// Info related to the current SDK state.
        /// </summary>
        string PushDebugInfo { get; }

        /// <summary>
        /// Gets the device token associated with this device.
        /// </summary>
        string PushToken { get; }

        /// <summary>
        /// Registers a listener to be notified when a silent push is received.
        /// </summary>
        SilentPushHandler SilentPushHandler { set; }
    }
}
