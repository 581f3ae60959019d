using System;
using System.Collections.Generic;

namespace Plugin.CrossMarketingCloud
{
    /// <summary>
    /// Interface for the Marketing Cloud SDK Inbox service
    /// </summary>
    /// <remarks>
    /// See https://developer.salesforce.com/docs/marketing/marketing-cloud/guide/android-inbox.html#android-inbox-refresh-updated-messages
    /// </remarks>
    public interface IInboxService
    {
        /// <summary>
        /// The event raised when an inbox message has arrived.
        /// </summary>
        event Action MessageArrivedEvent;

        /// <summary>
        /// Notify that a message has arrived. Only required to be invoked by device implementation when there is a custom protocol in use.
        /// </summary>
        void NotifyMessageArrived();

        /// <summary>
        /// Requests the inbox service to refresh it's messages. 
        /// </summary>
        /// <returns>Whether the message fetch has been enqueued successfully.</returns>
        /// <remarks>
        /// This must be invoked by the app to refresh inbox messages and should not be in response to MessageArrivedEvent.
        /// This ensures that the messages look "fresh" when first rendered.
        /// </remarks>
        bool RefreshMessages();

        /// <summary>
        /// Gets the count of inbox messages
        /// </summary>
        /// <returns>The number of (existing) inbox messges</returns>
        int GetAllMessagesCount();

        /// <summary>
        /// Gets the count of unread inbox messages
        /// </summary>
        /// <returns>The number of unread inbox messages</returns>
        int GetUnreadMessagesCount();

        /// <summary>
        /// Gets the messages in the Hub
        /// </summary>
        /// <returns>The messages</returns>
        List<Message> GetMessages();

        /// <summary>
        /// Retrieves underlying, message payload objects. 
        /// </summary>
        /// <returns>The underlying message payloads</returns>
        /// <remarks>
        /// Generally of type Android.Runtime.IJavaObject for Android and Com.Urbanairship.Push.PushMessage for iOS
        /// </remarks>
        object GetNativeMessages();

        /// <summary>
        /// Marks all the messages in the Hub as being read.
        /// </summary>
        void MarkAllMessagesRead();
    }
}
