/*
 * Wraps the native Marketing Cloud inbox manager behind IInboxService, reading counts and messages
 * from the SDK singleton on each call. GetMessages copies each native inbox message into a shared
 * Message, lifts three custom keys into typed properties and keeps the native object alongside.
 * RefreshMessages only starts a native refresh. The outcome arrives later on RefreshInboxListener,
 * which calls back into this instance and raises MessageArrivedEvent when the refresh succeeded
 * and unread messages remain.
 */
using System;
using System.Collections.Generic;
using Com.Salesforce.Marketingcloud;
using Com.Salesforce.Marketingcloud.Messages.Inbox;
using NativeMarketingCloudSdk = Com.Salesforce.Marketingcloud.MarketingCloudSdk;

namespace Plugin.CrossMarketingCloud
{
    /// <inheritdoc/>
    public class InboxServiceImplementation : IInboxService
    {
        /// <inheritdoc/>
        #pragma warning disable CS0067
        public event Action MessageArrivedEvent;
        #pragma warning restore CS0067
		
		/// <summary>
		/// Raises MessageArrivedEvent for its current subscribers, and does nothing when there are
		/// none. RefreshInboxListener calls this after a successful refresh.
		/// </summary>
		public void NotifyMessageArrived() {
            MessageArrivedEvent?.Invoke();
        }

        /// <inheritdoc/>
        public int GetAllMessagesCount()
        {
            return NativeMarketingCloudSdk.Instance.InboxMessageManager.MessageCount;
        }

        /// <inheritdoc/>
        public List<Message> GetMessages()
        {
            // A null native list yields an empty list rather than null, and null entries are
            // skipped, so the result may hold fewer items than GetAllMessagesCount reports.
            List<Message> inboxMessages = new List<Message>();
            IList<InboxMessage> nativeMessages = NativeMarketingCloudSdk.Instance.InboxMessageManager.Messages;
            if (nativeMessages == null)
            {
                return inboxMessages;
            }
            foreach (InboxMessage nativeMessage in nativeMessages)
            {
                if (nativeMessage == null)
                {
                    continue;
                }
                // Subtitle, Name and ContentType always get fixed values here (empty, empty, -1)
                // instead of data read from the native message. IsMessageDeleted and IsDeleted
                // both mirror Deleted().
                var inboxMessage = new Message
                {
                    Id = nativeMessage.Id(),
                    Subject = nativeMessage.Subject(),
                    IsMessageDeleted = nativeMessage.Deleted(),
                    Sound = nativeMessage.Sound(),
                    IsRead = nativeMessage.Read(),
                    Subtitle = string.Empty,
                    StartDateUtc = ConvertJavaDateToDateTime(nativeMessage.StartDateUtc()),
                    ContentType = -1,
                    Url = nativeMessage.Url(),
                    MessageHash = nativeMessage._messageHash(),
                    Title = nativeMessage.Title(),
                    RequestId = nativeMessage._requestId(),
                    IsDeleted = nativeMessage.Deleted(),
                    SendDateUtc = ConvertJavaDateToDateTime(nativeMessage.SendDateUtc()),
                    IsStatusDirty = nativeMessage._dirty(),
                    Alert = nativeMessage.Alert(),
                    EndDateUtc = ConvertJavaDateToDateTime(nativeMessage.EndDateUtc()),
                    Name = string.Empty,
                    CustomKeys = nativeMessage.CustomKeys(),
                    NativeMessage = nativeMessage
                };
                // Keys are matched exactly and case-sensitively: inboxThumbnail fills ImageUrl,
                // messageText fills Text and customURL fills CustomUrl. Any other key is ignored,
                // and a missing key leaves its property null. For example, keys {inboxThumbnail:
                // a.png, color: red} set only ImageUrl, to a.png.
                var customKeys = (IDictionary<string, string>)inboxMessage.CustomKeys;
                var customKeyEnumerator = customKeys.GetEnumerator();
                while (customKeyEnumerator.MoveNext())
                {
                    var customKey = customKeyEnumerator.Current;
                    if (customKey.Key.Equals("inboxThumbnail"))
                    {
                        inboxMessage.ImageUrl = customKey.Value;
                    }
                    if (customKey.Key.Equals("messageText"))
                    {
                        inboxMessage.Text = customKey.Value;
                    }
                    if (customKey.Key.Equals("customURL"))
                    {
                        inboxMessage.CustomUrl = customKey.Value;
                    }
                }
                inboxMessages.Add(inboxMessage);
            }
            return inboxMessages;
        }

        /// <inheritdoc/>
        public object GetNativeMessages()
        {
            return NativeMarketingCloudSdk.Instance.InboxMessageManager.Messages;
        }

        /// <inheritdoc/>
        public int GetUnreadMessagesCount()
        {
            return NativeMarketingCloudSdk.Instance.InboxMessageManager.UnreadMessageCount;
        }

        /// <inheritdoc/>
        public void MarkAllMessagesRead()
        {
            NativeMarketingCloudSdk.Instance.InboxMessageManager.MarkAllMessagesRead();
        }

        /// <inheritdoc/>
        public bool RefreshMessages()
        {
            // The refresh is asynchronous, so the returned true only means the request was handed
            // to the SDK, not that it succeeded. The outcome reaches OnRefreshComplete on the
            // listener created here.
            NativeMarketingCloudSdk.Instance.InboxMessageManager.RefreshInbox(new RefreshInboxListener(this));
            return true;
        }

        private DateTime ConvertJavaDateToDateTime(Java.Util.Date javaDate)
        {
            // Java Date.Time counts milliseconds since the Unix epoch in UTC, so adding it to
            // DateTime.UnixEpoch gives the same instant. For example, a Time of 86,400,000 yields
            // the epoch plus one day.
            return DateTime.UnixEpoch.AddMilliseconds(javaDate.Time);
        }
        internal class RefreshInboxListener : Java.Lang.Object, IInboxMessageManagerInboxRefreshListener
        {
            private readonly InboxServiceImplementation _inboxService;

            public RefreshInboxListener(InboxServiceImplementation inboxService)
            {
                this._inboxService = inboxService;
            }

            public void OnRefreshComplete(bool successful)
            {
                Android.Util.Log.Debug("CROSS_MARKETING_CLOUD", $"OnRefreshComplete result:{successful}");
                // The event fires only when the refresh succeeded and at least one unread message
                // exists. A successful refresh with every message already read raises nothing.
                if (successful && _inboxService != null && _inboxService.GetUnreadMessagesCount() > 0)
                {
                        _inboxService.NotifyMessageArrived();
                }
            }
        }
    }
}
