// Stand-in for the Marketing Cloud Android SDK's MarketingCloudConfig: the values that an app sets on its builder, kept as set.
using System;
using Android.Content;
using Com.Salesforce.Marketingcloud.Notifications;

namespace Com.Salesforce.Marketingcloud
{
    /// <summary>
    /// The configuration that the SDK is initialized with.
    /// </summary>
    public class MarketingCloudConfig : Java.Lang.Object
    {
        internal string ApplicationId { get; private set; }

        internal string AccessToken { get; private set; }

        internal string MarketingCloudServerUrl { get; private set; }

        internal string SenderId { get; private set; }

        internal string Mid { get; private set; }

        internal bool InboxEnabled { get; private set; }

        internal bool AnalyticsEnabled { get; private set; }

        internal NotificationCustomizationOptions NotificationCustomizationOptions { get; private set; }

        /// <summary>
        /// Starts a new configuration.
        /// </summary>
        public static Builder InvokeBuilder() => new Builder();

        /// <summary>
        /// Collects the values of a configuration.
        /// </summary>
        public class Builder : Java.Lang.Object
        {
            private readonly MarketingCloudConfig _config = new MarketingCloudConfig();

            /// <summary>
            /// Sets the Marketing Cloud application id.
            /// </summary>
            public Builder SetApplicationId(string applicationId) => With(config => config.ApplicationId = applicationId);

            /// <summary>
            /// Sets the Marketing Cloud access token.
            /// </summary>
            public Builder SetAccessToken(string accessToken) => With(config => config.AccessToken = accessToken);

            /// <summary>
            /// Sets the URL of the Marketing Cloud server.
            /// </summary>
            public Builder SetMarketingCloudServerUrl(string marketingCloudServerUrl) => With(config => config.MarketingCloudServerUrl = marketingCloudServerUrl);

            /// <summary>
            /// Sets the sender id that push tokens are asked for.
            /// </summary>
            public Builder SetSenderId(string senderId) => With(config => config.SenderId = senderId);

            /// <summary>
            /// Sets the Marketing Cloud member id.
            /// </summary>
            public Builder SetMid(string mid) => With(config => config.Mid = mid);

            /// <summary>
            /// Sets whether the inbox is enabled.
            /// </summary>
            public Builder SetInboxEnabled(bool inboxEnabled) => With(config => config.InboxEnabled = inboxEnabled);

            /// <summary>
            /// Sets whether analytics are enabled.
            /// </summary>
            public Builder SetAnalyticsEnabled(bool analyticsEnabled) => With(config => config.AnalyticsEnabled = analyticsEnabled);

            /// <summary>
            /// Sets how notifications are shown.
            /// </summary>
            public Builder SetNotificationCustomizationOptions(NotificationCustomizationOptions options) => With(config => config.NotificationCustomizationOptions = options);

            /// <summary>
            /// Makes the configuration of the values set so far.
            /// </summary>
            public MarketingCloudConfig Build(Context context) => (MarketingCloudConfig)_config.MemberwiseClone();

            private Builder With(Action<MarketingCloudConfig> set)
            {
                set(_config);
                return this;
            }
        }
    }
}
