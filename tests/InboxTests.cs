/*
 * Checks the inbox service against a test server that each test gets fresh from App.Init. Messages
 * are posted to the server with Post, pulled onto the device by RefreshMessages, then read back
 * through GetMessages, the counts and MessageArrivedEvent. ArrivalsDuring counts how often that
 * event fires while an action runs. Every test calls App.Init before touching _inbox, since the
 * inbox works on the SDK that initialization sets up.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Com.Salesforce.Marketingcloud.Messages.Inbox;
using Stubs;
using Xunit;

namespace Plugin.CrossMarketingCloud.Tests
{
    /// <summary>
    /// The inbox jobs through MarketingCloudSdk.CurrentInbox.
    /// </summary>
    public class InboxTests
    {
        /// <summary>
        /// Every posted message shares this start. Post derives the other dates from it, so m1's
        /// dates are expected as Start, Start plus 5 minutes and Start plus 7 days.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 12, 1, 8, 30, 0, DateTimeKind.Utc);

        /// <summary>
        /// Taken from the process-wide SDK when each test instance is created. Tests run one at a
        /// time, so they all share this inbox service.
        /// </summary>
        private readonly IInboxService _inbox = MarketingCloudSdk.CurrentInbox;

        [Fact]
        public void RefreshRaisesMessageArrivedOnlyWhenMessagesAreUnread()
        {
            var server = App.Init(new Context(), enableInbox: true);
            Post(server, "m1");

            // With one unread message, a refresh raises the event once. After marking all read, a
            // second refresh raises none, while NotifyMessageArrived still raises it directly.
            Assert.Equal(1, ArrivalsDuring(() => Assert.True(_inbox.RefreshMessages())));
            _inbox.MarkAllMessagesRead();
            Assert.Equal(0, ArrivalsDuring(() => Assert.True(_inbox.RefreshMessages())));
            Assert.Equal(1, ArrivalsDuring(_inbox.NotifyMessageArrived));
        }

        [Fact]
        public void RefreshWithTheInboxDisabledFetchesNothing()
        {
            // With the inbox disabled, the refresh still reports success, but nothing arrives and
            // the list stays empty.
            var server = App.Init(new Context(), enableInbox: false);
            Post(server, "m1");

            Assert.Equal(0, ArrivalsDuring(() => Assert.True(_inbox.RefreshMessages())));
            Assert.Empty(_inbox.GetMessages());
        }

        [Fact]
        public void GetMessagesMapsEachMessageOnTheDevice()
        {
            var server = App.Init(new Context(), enableInbox: true);
            Post(server, "m1", new Dictionary<string, string>
            {
                ["inboxThumbnail"] = "https://img.test/m1.png",
                ["messageText"] = "Text of m1",
                ["customURL"] = "app://m1"
            });
            // m2 is posted as deleted and with no custom keys, so its image, text and custom URL
            // come back null.
            Post(server, "m2", deleted: true);
            _inbox.RefreshMessages();

            var messages = _inbox.GetMessages();
            // The native list is cast so each mapped message can be checked to hold the very same
            // native object.
            var native = (IList<InboxMessage>)_inbox.GetNativeMessages();
            Assert.Equal(2, messages.Count);
            var first = messages[0];
            Assert.Same(native[0], first.NativeMessage);
            Assert.Equal(("m1", "Subject m1", "Title m1", "Alert m1", "https://mc.test/m1", "sound m1"),
                (first.Id, first.Subject, first.Title, first.Alert, first.Url, first.Sound));
            // Dates come back unchanged and marked as UTC.
            Assert.Equal((Start, Start.AddMinutes(5), Start.AddDays(7)), (first.StartDateUtc, first.SendDateUtc, first.EndDateUtc));
            Assert.Equal(DateTimeKind.Utc, first.StartDateUtc.Kind);
            Assert.Equal(("https://img.test/m1.png", "Text of m1", "app://m1"), (first.ImageUrl, first.Text, first.CustomUrl));
            Assert.Equal((false, false, false), (first.IsRead, first.IsDeleted, first.IsMessageDeleted));
            // The expected hash and request id are read from the native message's accessors rather
            // than fixed in the test.
            Assert.Equal((native[0]._messageHash(), native[0]._requestId()), (first.MessageHash, first.RequestId));
            var second = messages[1];
            Assert.Equal(("m2", true, true), (second.Id, second.IsDeleted, second.IsMessageDeleted));
            Assert.Equal((null, null, null), (second.ImageUrl, second.Text, second.CustomUrl));
            Assert.NotEqual(first.MessageHash, second.MessageHash);
            // Both counts are 1 though two messages are listed, so the deleted m2 is left out of
            // the counts.
            Assert.Equal(1, _inbox.GetAllMessagesCount());
            Assert.Equal(1, _inbox.GetUnreadMessagesCount());
        }

        [Fact]
        public void MarkAllMessagesReadLeavesNothingUnread()
        {
            var server = App.Init(new Context(), enableInbox: true);
            Post(server, "m1");
            Post(server, "m2");
            _inbox.RefreshMessages();

            _inbox.MarkAllMessagesRead();

            Assert.Equal(0, _inbox.GetUnreadMessagesCount());
            // Marking all read also sets IsStatusDirty on every message.
            Assert.All(_inbox.GetMessages(), message => Assert.True(message.IsRead && message.IsStatusDirty));
        }

        /// <summary>
        /// Subscribes a counter to MessageArrivedEvent only while action runs and returns how many
        /// times it fired. The finally removes the handler even when an assertion inside action
        /// throws, so the shared service never keeps a stale counter for later tests.
        /// </summary>
        private int ArrivalsDuring(Action action)
        {
            var arrived = 0;
            Action onArrived = () => arrived++;
            _inbox.MessageArrivedEvent += onArrived;
            try
            {
                action();
            }
            finally
            {
                _inbox.MessageArrivedEvent -= onArrived;
            }
            return arrived;
        }

        private static void Post(MarketingCloudServer server, string id, IDictionary<string, string> customKeys = null, bool deleted = false)
        {
            server.PostInboxMessage(id, $"Subject {id}", $"Title {id}", $"Alert {id}", $"https://mc.test/{id}", $"sound {id}", Start, Start.AddMinutes(5), Start.AddDays(7),
                customKeys, deleted);
        }
    }
}
