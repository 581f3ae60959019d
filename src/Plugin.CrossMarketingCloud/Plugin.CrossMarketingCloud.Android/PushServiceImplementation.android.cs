/*
 * Exposes the native SDK's push message manager through IPushService, reading each property from
 * the SDK singleton on every access. Assigning SilentPushHandler wraps the delegate in a
 * SilentPushListener and registers it, and incoming silent push data then reaches the handler
 * through that listener.
 */
using System.Collections.Generic;
using Com.Salesforce.Marketingcloud;
using Com.Salesforce.Marketingcloud.Messages.Push;
using NativeMarketingCloudSdk = Com.Salesforce.Marketingcloud.MarketingCloudSdk;

namespace Plugin.CrossMarketingCloud
{
    /// <inheritdoc/>
    public class PushServiceImplementation : IPushService
    {
        /// <inheritdoc/>
        public bool IsPushEnabled => NativeMarketingCloudSdk.Instance.PushMessageManager.IsPushEnabled;

        /// <inheritdoc/>
        public string PushDebugInfo
        {
            get
            {
                return NativeMarketingCloudSdk.Instance.PushMessageManager.PushDebugInfo.ToString();
            }
        }

        /// <inheritdoc/>
        public string PushToken => NativeMarketingCloudSdk.Instance.PushMessageManager.PushToken;

        /// <inheritdoc/>
        public SilentPushHandler SilentPushHandler
        {
            // Each assignment creates and registers a new listener. A null handler still registers
            // one, and its callback then does nothing.
            set => NativeMarketingCloudSdk.Instance.PushMessageManager.RegisterSilentPushListener(new SilentPushListener(value));
        }

        internal class SilentPushListener : Java.Lang.Object, PushMessageManager.ISilentPushListener
        {
            private SilentPushHandler _silentPushHandler;

            public SilentPushListener(SilentPushHandler silentPushHandler)
            {
                _silentPushHandler = silentPushHandler;
            }

            public void SilentPushReceived(IDictionary<string, string> data)
            {
                // The native payload arrives as a string-to-string dictionary and is passed to the
                // handler typed only as object.
                _silentPushHandler?.Invoke(data);
            }
        }
    }
}
