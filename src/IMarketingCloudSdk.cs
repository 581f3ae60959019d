using System;

namespace Plugin.CrossMarketingCloud
{
    /// <summary>
    /// The main API interface for Marketing Cloud SDK
    /// </summary>
    public interface IMarketingCloudSdk
    {
        /// <summary>
        /// Initializes the Marketing Cloud SDK for iOS platform
        /// </summary>
        /// <param name="applicationId">The Marketing Cloud Application Id</param>
        /// <param name="accessToken">The Marketing Cloud Access Token</param>
        /// <param name="marketingCloudServerUrl">The server URL, e.g. "https://www.exacttargetapis.com"</param>
        /// <param name="mid">The Marketing Cloud Member Id</param>
        /// <param name="enableInbox">True to enable inbox</param>
        /// <param name="enableLocation">True to enable location</param>
        /// <param name="enableAnalytics">True to enable analytics</param>
        /// <returns>Whether the initialization succeeded.</returns>
        bool InitOnIos(string applicationId, string accessToken, string marketingCloudServerUrl, string mid, bool enableInbox, bool enableLocation, bool enableAnalytics);

        /// <summary>
        /// Initializes the Marketing Cloud SDK for Android platform
        /// </summary>
        /// <param name="applicationId">The Marketing Cloud Application Id</param>
        /// <param name="accessToken">The Marketing Cloud Access Token</param>
        /// <param name="marketingCloudServerUrl">The server URL, eg https://www.exacttargetapis.com</param>
        /// <param name="mid">The Marketing Cloud Member Id</param>
        /// <param name="senderId">The FCM Sender Id</param>
        /// <param name="enableInbox">True to enable inbox</param>
        /// <param name="enableLocation">True to enable location</param>
        /// <param name="enableAnalytics">True to enable analytics</param>
        void InitOnAndroid(string applicationId, string accessToken, string marketingCloudServerUrl, string mid, string senderId, int drawable, bool enableInbox, bool enableLocation, bool enableAnalytics, object androidContext, Action initCompleteCallback);

        // Common settings below here

        /// <summary>
        /// Whether the sdk has been initialized and is ready for use
        /// </summary>
        bool IsReady { get; }

        /// <summary>
        /// Gets whether initialization is in progress
        /// </summary>
        bool IsInitializing { get; }

        /// <summary>
        /// Gets a string describing the state of the API
        /// </summary>
        string SdkState { get; }

        /// <summary>
        /// Adds the specified tag with no group specified
        /// </summary>
        /// <param name="tag">The tag to add</param>
        void AddTag(string tag);

        /// <summary>
        /// Sets the custom attribute
        /// </summary>
        /// <param name="attribute">The attribute name</param>
        /// <param name="value">The attribute value</param>
        void SetAttribute(string attribute, string value);

        /// <summary>
        /// Sets the device token for iOS platform.
        /// </summary>
        /// <param name="deviceToken">The NSData variable containing the device token as passed to AppDelegate.RegisteredForRemoteNotifications.</param>
        void IosSetDeviceToken(object deviceToken);

        /// <summary>
        /// Sets the notification sets user info for iOS platform.
        /// </summary>
        /// <param name="userInfo">The NSDictionary containing the device token as passed to AppDelegate.ReceivedRemoteNotification.</param>
        void IosSetNotificationUserInfo(object userInfo);

        /// <summary>
        /// Sets the notification request for iOS platform
        /// </summary>
        /// <param name="notificationRequest">The UNNotificationRequest variable containing the notification request as passed to AppDelegate.ReceivedWillPresentNotification</param>
        void IosSetNotificationRequest(object notificationRequest);
    }
}
