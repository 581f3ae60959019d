// Stand-in for the Marketing Cloud Android SDK's InboxMessageManager: the messages on the device, brought up to date from the server on each refresh.
using System;
using System.Collections.Generic;
using System.Linq;
using Stubs;

namespace Com.Salesforce.Marketingcloud.Messages.Inbox
{
    /// <summary>
    /// The device's inbox.
    /// </summary>
    public class InboxMessageManager : Java.Lang.Object
    {
        private readonly bool _inboxEnabled;
        private readonly MarketingCloudServer _server;
        private List<InboxMessage> _messages = new List<InboxMessage>();

        internal InboxMessageManager(bool inboxEnabled, MarketingCloudServer server)
        {
            _inboxEnabled = inboxEnabled;
            _server = server;
        }

        /// <summary>
        /// The messages on the device.
        /// </summary>
        public IList<InboxMessage> Messages => _messages.ToList();

        /// <summary>
        /// How many messages are not deleted.
        /// </summary>
        public int MessageCount => _messages.Count(message => !message.Deleted());

        /// <summary>
        /// How many messages are neither deleted nor read.
        /// </summary>
        public int UnreadMessageCount => _messages.Count(message => !message.Deleted() && !message.Read());

        /// <summary>
        /// Marks every message read.
        /// </summary>
        public void MarkAllMessagesRead()
        {
            _messages.ForEach(message => message.MarkRead());
        }

        /// <summary>
        /// Brings the messages up to date from the server when the inbox is enabled; the listener is told whether it was.
        /// </summary>
        public void RefreshInbox(IInboxMessageManagerInboxRefreshListener listener)
        {
            if (!_inboxEnabled)
            {
                listener.OnRefreshComplete(false);
                return;
            }
            var requestId = Guid.NewGuid().ToString();
            _messages = _server.InboxMessages
                .Select(sent => sent.FetchedBy(requestId, _messages.Any(message => message.Id() == sent.Id() && message.Read())))
                .ToList();
            listener.OnRefreshComplete(true);
        }
    }
}
