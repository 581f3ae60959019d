// Stand-in for the Marketing Cloud Android SDK's PushMessageManager: the device's push token, given when the SDK is initialized with a sender id, and the pushes the server sends: silent ones go to the silent push listeners, ones with an alert are shown.
using System.Collections.Generic;
using System.Text.Json.Nodes;
using Android.App;
using Android.Content;
using Com.Salesforce.Marketingcloud.Notifications;
using Stubs;

namespace Com.Salesforce.Marketingcloud.Messages.Push
{
    /// <summary>
    /// The device's push state.
    /// </summary>
    public class PushMessageManager : Java.Lang.Object
    {
        private readonly Context _context;
        private readonly MarketingCloudConfig _config;
        private readonly List<ISilentPushListener> _silentPushListeners = new List<ISilentPushListener>();

        internal PushMessageManager(Context context, MarketingCloudConfig config, MarketingCloudServer server)
        {
            _context = context;
            _config = config;
            if (!string.IsNullOrEmpty(config.SenderId))
            {
                PushToken = server.Register(this);
            }
        }

        /// <summary>
        /// Is told of each silent push.
        /// </summary>
        public interface ISilentPushListener
        {
            /// <summary>
            /// A silent push with the given payload was received.
            /// </summary>
            void SilentPushReceived(IDictionary<string, string> data);
        }

        /// <summary>
        /// Whether the device has a push token.
        /// </summary>
        public bool IsPushEnabled => PushToken != null;

        /// <summary>
        /// The device's push token.
        /// </summary>
        public string PushToken { get; }

        /// <summary>
        /// The push state as it is now.
        /// </summary>
        public object PushDebugInfo => new JsonObject
        {
            ["pushToken"] = PushToken,
            ["senderId"] = _config.SenderId,
            ["pushEnabled"] = IsPushEnabled,
            ["silentPushListeners"] = _silentPushListeners.Count
        };

        /// <summary>
        /// Adds a listener of silent pushes.
        /// </summary>
        public void RegisterSilentPushListener(ISilentPushListener listener)
        {
            _silentPushListeners.Add(listener);
        }

        internal void Receive(IDictionary<string, string> payload)
        {
            if (!payload.TryGetValue("alert", out var alert))
            {
                _silentPushListeners.ForEach(listener => listener.SilentPushReceived(payload));
                return;
            }
            var options = _config.NotificationCustomizationOptions;
            var message = new NotificationMessage(alert);
            _context.Notifications.Add(new Notification(alert, options.SmallIconResId,
                options.ChannelIdProvider.GetNotificationChannelId(_context, message),
                options.LaunchIntentProvider.GetNotificationPendingIntent(_context, message)));
        }
    }
}
