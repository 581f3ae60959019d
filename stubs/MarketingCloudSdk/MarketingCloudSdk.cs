// Stand-in for the Marketing Cloud Android SDK's MarketingCloudSdk: initializes in the background from a config, hands the ready SDK to the listeners waiting for it, and holds the device's registration, inbox and push.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Android.Content;
using Com.Salesforce.Marketingcloud.Messages.Inbox;
using Com.Salesforce.Marketingcloud.Messages.Push;
using Stubs;

namespace Com.Salesforce.Marketingcloud
{
    /// <summary>
    /// The Marketing Cloud SDK on the device.
    /// </summary>
    public class MarketingCloudSdk : Java.Lang.Object
    {
        private static readonly object Sync = new object();
        private static readonly List<IWhenReadyListener> WaitingListeners = new List<IWhenReadyListener>();
        private readonly MarketingCloudConfig _config;

        private MarketingCloudSdk(Context context, MarketingCloudConfig config)
        {
            _config = config;
            var server = MarketingCloudServer.At(config.MarketingCloudServerUrl);
            InboxMessageManager = new InboxMessageManager(config.InboxEnabled, server);
            PushMessageManager = new PushMessageManager(context, config, server);
        }

        /// <summary>
        /// Is told when the SDK is ready.
        /// </summary>
        public interface IWhenReadyListener
        {
            /// <summary>
            /// The SDK is ready.
            /// </summary>
            void Ready(MarketingCloudSdk sdk);
        }

        /// <summary>
        /// Is told when an initialization is complete.
        /// </summary>
        public interface IInitializationListener
        {
            /// <summary>
            /// The initialization is complete.
            /// </summary>
            void Complete(InitializationStatus status);
        }

        /// <summary>
        /// Whether an initialization has completed.
        /// </summary>
        public static bool IsReady { get; private set; }

        /// <summary>
        /// Whether an initialization is under way.
        /// </summary>
        public static bool IsInitializing { get; private set; }

        /// <summary>
        /// The SDK made by the last initialization.
        /// </summary>
        public static MarketingCloudSdk Instance { get; private set; }

        /// <summary>
        /// The device's registration.
        /// </summary>
        public RegistrationManager RegistrationManager { get; } = new RegistrationManager();

        /// <summary>
        /// The device's inbox.
        /// </summary>
        public InboxMessageManager InboxMessageManager { get; }

        /// <summary>
        /// The device's push state.
        /// </summary>
        public PushMessageManager PushMessageManager { get; }

        /// <summary>
        /// The SDK's state as it is now.
        /// </summary>
        public object SdkState
        {
            get
            {
                lock (RegistrationManager)
                {
                    return new JsonObject
                    {
                        ["applicationId"] = _config.ApplicationId,
                        ["mid"] = _config.Mid,
                        ["marketingCloudServerUrl"] = _config.MarketingCloudServerUrl,
                        ["senderId"] = _config.SenderId,
                        ["inboxEnabled"] = _config.InboxEnabled,
                        ["analyticsEnabled"] = _config.AnalyticsEnabled,
                        ["pushToken"] = PushMessageManager.PushToken,
                        ["tags"] = new JsonArray(RegistrationManager.Tags.Select(tag => (JsonNode)tag).ToArray()),
                        ["attributes"] = new JsonObject(RegistrationManager.Attributes.ToDictionary(attribute => attribute.Key, attribute => (JsonNode)attribute.Value))
                    };
                }
            }
        }

        /// <summary>
        /// Initializes the SDK in the background; the listener is told when it is done.
        /// </summary>
        public static void Init(Context context, MarketingCloudConfig config, IInitializationListener listener)
        {
            lock (Sync)
            {
                IsReady = false;
                IsInitializing = true;
            }
            Task.Run(() =>
            {
                var sdk = new MarketingCloudSdk(context, config);
                IWhenReadyListener[] waiting;
                lock (Sync)
                {
                    Instance = sdk;
                    IsReady = true;
                    IsInitializing = false;
                    waiting = WaitingListeners.ToArray();
                    WaitingListeners.Clear();
                }
                foreach (var waitingListener in waiting)
                {
                    waitingListener.Ready(sdk);
                }
                listener.Complete(new InitializationStatus());
            });
        }

        /// <summary>
        /// Hands the SDK to the listener at once when it is ready, else when its initialization ends.
        /// </summary>
        public static void RequestSdk(IWhenReadyListener listener)
        {
            lock (Sync)
            {
                if (!IsReady)
                {
                    WaitingListeners.Add(listener);
                    return;
                }
            }
            listener.Ready(Instance);
        }
    }
}
