using System.Collections.Generic;

namespace Plugin.CrossMarketingCloud
{
    public delegate void SilentPushHandler(IDictionary<string, string> message);

    public interface IPushService
    {       
        bool IsPushEnabled { get; }

        /// <summary>
        /// Gets text describing the push state
        /// </summary>
        string PushDebugInfo { get; }

        /// <summary>
        /// Gets the push token if it has been assigned
        /// </summary>
        string PushToken { get; }

        SilentPushHandler SilentPushHandler { set; }
    }
}
