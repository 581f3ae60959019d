/*
 * Exposes process-wide singletons for the marketing cloud SDK, its inbox service and its push
 * service, each built lazily on first access and then reused. The Current, CurrentInbox and
 * CurrentPush getters read their Lazy value and throw NotImplementedException when it is null,
 * while the Is...Supported properties do the same null check without throwing. Only the main SDK
 * factory can return null, on an iOS virtual device; the inbox and push factories always construct
 * an instance.
 */
using System;
using System.Threading;
using Xamarin.Essentials;

namespace Plugin.CrossMarketingCloud
{
    /// <summary>
    /// MarketingCloudSdk
    /// </summary>
    public class MarketingCloudSdk
    {
        /// <summary>
        /// PublicationOnly lets several threads run the factory at once but publishes only the
        /// first result, and a null result is cached like any other value, so on an iOS simulator
        /// every later access sees null.
        /// </summary>
        private static Lazy<IMarketingCloudSdk> implementation =
            new Lazy<IMarketingCloudSdk>(() => CreateCrossMarketingCloud(), LazyThreadSafetyMode.PublicationOnly);

        private static Lazy<IInboxService> inboxImplementation =
            new Lazy<IInboxService>(() => CreateInboxService(), LazyThreadSafetyMode.PublicationOnly);

        private static Lazy<IPushService> pushImplementation =
            new Lazy<IPushService>(() => CreatePushService(), LazyThreadSafetyMode.PublicationOnly);

        /// <summary>
        /// Gets if the implementation is supported
        /// </summary>
        public static bool IsSupported => implementation.Value != null;

        /// <summary>
        /// Current settings to use
        /// </summary>
        public static IMarketingCloudSdk Current
        {
            get
            {
                var ret = implementation.Value;
                if (ret == null)
                {
                    // The helper only builds the exception, so this throw is what raises it; on an
                    // iOS virtual device the cached null makes every call land here.
                    throw NotImplementedInReferenceAssembly();
                }

                return ret;
            }
        }

        private static IMarketingCloudSdk CreateCrossMarketingCloud()
        {
            // Only iOS on a virtual device is excluded; physical iOS devices and other platforms'
            // emulators get the implementation.
            if (DeviceInfo.Platform == DevicePlatform.iOS && DeviceInfo.DeviceType == DeviceType.Virtual)
                return null;
            return new CrossMarketingCloudImplementation();
        }

        internal static Exception NotImplementedInReferenceAssembly() =>
            new NotImplementedException(
                "This functionality is not implemented in the portable version of this assembly.  You should reference the NuGet package from your main application project in order to reference the platform-specific implementation.");

        #region Inbox

        /// <summary>
        /// Inbox Supported
        /// </summary>
        public static bool IsInboxSupported => inboxImplementation.Value != null;

        /// <summary>
        /// Current InboxService to use
        /// </summary>
        public static IInboxService CurrentInbox
        {
            get
            {
                var ret = inboxImplementation.Value;
                if (ret == null)
                {
                    throw NotImplementedInReferenceAssembly();
                }

                return ret;
            }
        }

        /// <summary>
        /// Has no platform check, so this factory yields an instance even on an iOS virtual device.
        /// </summary>
        private static IInboxService CreateInboxService() =>
            new InboxServiceImplementation();

        #endregion
        
        #region Push

        /// <summary>
        /// Push Supported
        /// </summary>
        
        public static bool IsPushSupported => inboxImplementation.Value != null;

        /// <summary>
        /// Current PushService to use
        /// </summary>
        public static IPushService CurrentPush
        {
            get
            {
                var ret = pushImplementation.Value;
                if (ret == null)
                {
                    throw NotImplementedInReferenceAssembly();
                }

                return ret;
            }
        }

        /// <summary>
        /// Like the inbox factory, this does not check the platform or device type.
        /// </summary>
        private static IPushService CreatePushService() =>
            new PushServiceImplementation();

        #endregion
    }
}
