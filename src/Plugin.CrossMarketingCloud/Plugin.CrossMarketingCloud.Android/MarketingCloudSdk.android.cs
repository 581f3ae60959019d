/*
 * Implements IMarketingCloudSdk on Android by delegating to the native Marketing Cloud SDK's
 * static members and singleton. InitOnAndroid checks its inputs, builds a native config whose
 * notification options come from nested provider classes, and starts initialization with a
 * listener that forwards completion to an optional callback. AddTag and SetAttribute hand small
 * listener objects to the SDK, and each listener does its registration edit once the SDK supplies
 * its instance. The iOS members throw on this platform.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Com.Salesforce.Marketingcloud;
using Com.Salesforce.Marketingcloud.Messages.Inbox;
using Com.Salesforce.Marketingcloud.Messages.Push;
using Com.Salesforce.Marketingcloud.Notifications;
using Java.Util;
using NativeMarketingCloudSdk = Com.Salesforce.Marketingcloud.MarketingCloudSdk;
using NotificationManager = Com.Salesforce.Marketingcloud.Notifications.NotificationManager;

namespace Plugin.CrossMarketingCloud
{
    /// <summary>
    /// Helpers class for accessing MarketingCloud SDK
    /// </summary>
    [SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
    public class CrossMarketingCloudImplementation : IMarketingCloudSdk
    {
        /// <summary>
        /// Shared message for the iOS-only members below, each of which throws
        /// NotImplementedException with it on Android.
        /// </summary>
        private const string ErrorWrongPlatform = "This Method should be called only on the iOS platform";

        #region MarketingCloudSdk implementation

        /// <inheritdoc/>
        public bool IsReady => NativeMarketingCloudSdk.IsReady;

        /// <inheritdoc/>
        public bool IsInitializing => NativeMarketingCloudSdk.IsInitializing;

        /// <inheritdoc/>
        public string SdkState => NativeMarketingCloudSdk.Instance.SdkState.ToString();

        /// <inheritdoc/>
        public void InitOnAndroid(string applicationId, string accessToken, string marketingCloudServerUrl, string mid, string senderId, int drawable, bool enableInbox = false, bool enableLocation = false, bool enableAnalytics = false, object androidContext = null, Action initCompleteCallback = null)
        {
            // The four required strings and the context are checked first. An empty string is
            // rejected the same way as null, and both raise ArgumentNullException. senderId and
            // drawable are passed on without checks.
            if (string.IsNullOrEmpty(applicationId))
                throw new ArgumentNullException(nameof(applicationId), "Failed to configure MarketingCloudSDK");

            if (string.IsNullOrEmpty(accessToken))
                throw new ArgumentNullException(nameof(accessToken), "Failed to configure MarketingCloudSDK");

            if (string.IsNullOrEmpty(marketingCloudServerUrl))
                throw new ArgumentNullException(nameof(marketingCloudServerUrl), "Failed to configure MarketingCloudSDK");

            if (string.IsNullOrEmpty(mid))
                throw new ArgumentNullException(nameof(mid), "Failed to configure MarketingCloudSDK");

            if (androidContext is null)
                throw new ArgumentNullException(nameof(androidContext), "Failed to configure MarketingCloudSDK");

            // The builder needs androidContext as a Context both here in Build and again in Init,
            // so it must be an actual Context. Any other object fails at the cast with
            // InvalidCastException. The drawable and the two nested providers together form the
            // notification options.
            var config =
                MarketingCloudConfig.InvokeBuilder()
                    .SetApplicationId(applicationId)
                    .SetAccessToken(accessToken)
                    .SetMarketingCloudServerUrl(marketingCloudServerUrl)
                    .SetSenderId(senderId)
                    .SetMid(mid)
                    .SetInboxEnabled(enableInbox)
                    .SetAnalyticsEnabled(enableAnalytics)
                    .SetNotificationCustomizationOptions(
                        NotificationCustomizationOptions.Create(drawable, new LaunchIntentProvider(),
                            new NotificationChannelProvider()))
                    .Build((Context)androidContext);
            // Init returns before initialization finishes. InitListener later runs
            // initCompleteCallback, whatever InitializationStatus is reported.
            NativeMarketingCloudSdk.Init((Context)androidContext, config, new InitListener(initCompleteCallback));
        }

        /// <inheritdoc/>
        public void AddTag(string tag)
        {
            // Null or empty tags are dropped without any error. Otherwise the tag is captured in
            // an AddTagListener, and the edit runs when the SDK calls its Ready method, so this
            // method can return before the tag is committed.
            if (string.IsNullOrEmpty(tag))
                return;

            NativeMarketingCloudSdk.RequestSdk(new AddTagListener(tag));
        }

        /// <inheritdoc/>
        public void SetAttribute(string attribute, string value)
        {
            // Both the name and the value must be non-empty. If either is null or empty, nothing
            // is sent and no error is raised.
            if (string.IsNullOrEmpty(attribute) || string.IsNullOrEmpty(value))
                return;

            NativeMarketingCloudSdk.RequestSdk(new SetAttributeListener(attribute, value));
        }

        /// <inheritdoc/>
        public bool InitOnIos(string applicationId, string accessToken, string marketingCloudServerUrl, string mid, bool enableInbox, bool enableLocation,
            bool enableAnalytics)
        {
            throw new NotImplementedException(ErrorWrongPlatform);
        }

        /// <inheritdoc/>
        public void IosSetDeviceToken(object deviceToken)
        {
            throw new NotImplementedException(ErrorWrongPlatform);
        }

        /// <inheritdoc/>
        public void IosSetNotificationRequest(object notificationRequest)
        {
            throw new NotImplementedException(ErrorWrongPlatform);
        }

        /// <inheritdoc/>
        public void IosSetNotificationUserInfo(object userInfo)
        {
            throw new NotImplementedException(ErrorWrongPlatform);
        }

        #endregion

        #region Listeners

        internal class AddTagListener : Java.Lang.Object, NativeMarketingCloudSdk.IWhenReadyListener
        {
            private readonly string _tag;

            public AddTagListener()
            {
            }

            public AddTagListener(string tag)
            {
                _tag = tag;
            }

            public void Ready(NativeMarketingCloudSdk sdk)
            {
                // Edit, AddTag and Commit run as one chain on the SDK instance passed to Ready,
                // using the tag captured at construction.
                sdk.RegistrationManager.Edit().AddTag(_tag).Commit();
            }
        }

        internal class ShouldShowNotificationListener : Java.Lang.Object,
            NotificationManager.IShouldShowNotificationListener
        {
            public bool ShouldShowNotification(NotificationMessage message)
            {
                return true;
            }
        }

        internal class SetAttributeListener : Java.Lang.Object, NativeMarketingCloudSdk.IWhenReadyListener
        {
            private readonly string _attribute;
            private readonly string _value;

            public SetAttributeListener()
            {
            }

            public SetAttributeListener(string attribute, string value)
            {
                _attribute = attribute;
                _value = value;
            }

            public void Ready(NativeMarketingCloudSdk sdk)
            {
                // Works the same way as AddTagListener: the attribute and value captured at
                // construction are staged and committed on the ready SDK instance.
                sdk.RegistrationManager.Edit().SetAttribute(_attribute, _value).Commit();
            }
        }

        internal class InitListener : Java.Lang.Object, NativeMarketingCloudSdk.IInitializationListener
        {
            private readonly Action _onInitializationCompleted;

            public InitListener()
            {
            }

            public InitListener(Action callback)
            {
                _onInitializationCompleted = callback;
            }

            /// <summary>
            /// The status is not forwarded, so the callback runs for every reported status. Nothing
            /// runs when no callback was given.
            /// </summary>
            public void Complete(InitializationStatus status)
            {
                _onInitializationCompleted?.Invoke();
            }
        }

        private class LaunchIntentProvider : Java.Lang.Object, NotificationManager.INotificationLaunchIntentProvider
        {
            /// <summary>
            /// Returns null for every message, so this provider supplies no launch intent of its
            /// own for any notification.
            /// </summary>
            public PendingIntent GetNotificationPendingIntent(Context context, NotificationMessage message)
            {
                return null;
            }
        }

        private class
            NotificationChannelProvider : Java.Lang.Object, NotificationManager.INotificationChannelIdProvider
        {
            /// <summary>
            /// The same CreateDefaultNotificationChannel call is made for every message, whatever
            /// its content, using only the given context.
            /// </summary>
            public string GetNotificationChannelId(Context context, NotificationMessage message)
            {
                return NotificationManager.CreateDefaultNotificationChannel(context);
            }
        }

        #endregion
    }
}
