using System;

namespace Plugin.CrossMarketingCloud
{
    /// <summary>
    /// Interface for MarketingCloudSettings
    /// </summary>
    public interface IMarketingCloudSdk
    {
        /// <summary>
        /// Gets if the SDK is ready to read and set values.
        /// </summary>
        bool IsReady { get; }

        /// <summary>
        /// Is the SDK still initializing? This can happen when initialization is called multiple times. The SDK will return the IMarketingCloudInitializationListener.complete(InitializationStatus) as soon as the
        /// first initialization is complete.
        /// </summary>
        bool IsInitializing { get; }

        /// <summary>
        /// Gets the SDK state
        /// </summary>
        string SdkState { get; }

        /// <summary>
        /// MarketingCloudSDK Configure
        /// </summary>
        /// <param name="applicationId">Marketing Cloud App Id</param>
        /// <param name="accessToken">Marketing Cloud Access Token</param>
        /// <param name="marketingCloudServerUrl">Marketing Cloud Server Url</param>
        /// <param name="mid">Marketing Cloud MID</param>
        /// <param name="senderId">FireBase Cloud Messaging sender Id</param>
        /// <param name="drawable">Notification icon resources</param>
        /// <param name="enableInbox">Enable Inbox</param>
        /// <param name="enableLocation">Enable Location</param>
        /// <param name="enableAnalytics">Enable analytics events to be sent to Marketing Cloud</param>
        /// <param name="androidContext">Android Application Context</param>
        /// <param name="initCompleteCallback">Initialization complete callback</param>
        void InitOnAndroid(string applicationId, string accessToken, string marketingCloudServerUrl, string mid, string senderId, int drawable, bool enableInbox = false,
            bool enableLocation = false, bool enableAnalytics = false, object androidContext = null,
            Action initCompleteCallback = null);

        /// <summary>
        /// MarketingCloudSDK init on iOS
        /// </summary>
        /// <param name="applicationId">Marketing Cloud AppId</param>
        /// <param name="accessToken">Marketing Cloud Access Token</param>
        /// <param name="marketingCloudServerUrl">Your Server URL</param>
        /// <param name="mid">Marketing Cloud MID</param>
        /// <param name="enableInbox">Enable Inbox Messages Feature</param>
        /// <param name="enableLocation">Enable Location Based Messages Feature</param>
        /// <param name="enableAnalytics">Enable Analytics for activity collection</param>
        bool InitOnIos(string applicationId, string accessToken, string marketingCloudServerUrl, string mid, bool enableInbox, bool enableLocation, bool enableAnalytics);
        
        /// <summary>
        /// Set iOS device token
        /// </summary>
        /// <param name="deviceToken">Native iOS device token</param>
        void IosSetDeviceToken(object deviceToken);

        /// <summary>
        /// Sets the notification request from a UNNotificationResponse.
        /// Removes the UNNotificationResponse from the notificationCenter
        /// and marks it clicked if the SDK recognized it
        /// </summary>
        /// <param name="notificationRequest">UNNotificationRequest object</param>
        void IosSetNotificationRequest(object notificationRequest);

        /// <summary>
        /// Sets the notification userInfo object. This method is used to notify the SDK of push notifications received by the app.
        /// </summary>
        /// <param name="userInfo">NSDictionary userInfo object</param>
        void IosSetNotificationUserInfo(object userInfo);

        /// <summary>
        /// Add Tag to the device, for Push Notification segmentation
        /// </summary>
        /// <param name="tag">Tag name</param>
        void AddTag(string tag);

        /// <summary>
        /// Sets an attribute to the device for highly targeted Push Notifications
        /// </summary>
        /// <param name="attribute">Attribute name</param>
        /// <param name="value">Attribute value</param>
        void SetAttribute(string attribute, string value);
    }
}
