using System;
using System.Collections.Generic;

namespace Plugin.CrossMarketingCloud
{
    /// <summary>
    /// Interface for InboxService
    /// </summary>
    public interface IInboxService
    {
        /// <summary>
        /// Event notify when a new inbox arrives
        /// </summary>
        event Action MessageArrivedEvent;

        /// <summary>
        /// Notify that a message has arrived. Only required to be invoked by device implementation when there is a custom protocol in use.
        /// </summary>
        void NotifyMessageArrived();

        /// <summary>
        /// Gets all Inbox messages synchronously (unsafe)
        /// </summary>
        /// <returns>List of Inbox Messages</returns>
        List<Message> GetMessages();

        /// <summary>
        /// Gets all native messages synchronously
        /// </summary>
        /// <returns>List of all native Messages</returns>
        object GetNativeMessages();

        /// <summary>
        /// Gets all messages count
        /// </summary>
        int GetAllMessagesCount();

        /// <summary>
        /// Gets the amount of unread messages synchronously
        /// </summary>
        int GetUnreadMessagesCount();

        /// <summary>
        /// Marks all messages read
        /// </summary>
        void MarkAllMessagesRead();

        /// <summary>
        /// Refreshes messages
        /// </summary>
        bool RefreshMessages();
    }
}
