/*
 * Checks push handling after App.Init with a sender id, with the test server's SendPush delivering
 * each payload to the device. A payload carrying the message type key goes to SilentPushHandler as
 * sent. One with only an alert becomes a notification on the Context given to Init and does not
 * reach the handler.
 */
using System.Collections.Generic;
using System.Text.Json.Nodes;
using Android.Content;
using Xunit;

namespace Plugin.CrossMarketingCloud.Tests
{
    /// <summary>
    /// The push jobs through MarketingCloudSdk.CurrentPush and InitOnAndroid.
    /// </summary>
    public class PushTests
    {
        private readonly IPushService _push = MarketingCloudSdk.CurrentPush;

        [Fact]
        public void PushStateShowsTheDeviceToken()
        {
            App.Init(new Context(), senderId: "sender-1");

            // Once initialization completes with a sender id, push is enabled and a token is
            // assigned. PushDebugInfo repeats the token, the sender id and the enabled flag.
            Assert.True(_push.IsPushEnabled);
            Assert.False(string.IsNullOrEmpty(_push.PushToken));
            var info = JsonNode.Parse(_push.PushDebugInfo);
            Assert.Equal((_push.PushToken, "sender-1", true), ((string)info["pushToken"], (string)info["senderId"], (bool)info["pushEnabled"]));
        }

        [Fact]
        public void SilentPushReachesTheHandler()
        {
            var server = App.Init(new Context(), senderId: "sender-1");
            object received = null;
            _push.SilentPushHandler = message => received = message;

            // The message type key set to "1" makes this payload silent, and the handler must
            // receive an equal dictionary.
            var payload = new Dictionary<string, string> { [Message.MessageTypeKey] = "1", ["offer"] = "42" };
            server.SendPush(payload);

            Assert.Equal(payload, received);
        }

        [Fact]
        public void PushWithAnAlertIsShownWithTheAppIconOnTheDefaultChannel()
        {
            var context = new Context();
            var server = App.Init(context, senderId: "sender-1");
            object received = null;
            _push.SilentPushHandler = message => received = message;

            server.SendPush(new Dictionary<string, string> { ["alert"] = "Sale today" });

            // Exactly one notification is expected, with App.Icon as its small icon and a channel
            // registered on the same context.
            var notification = Assert.Single(context.Notifications);
            Assert.Equal(("Sale today", App.Icon), (notification.Alert, notification.SmallIcon));
            Assert.Contains(notification.ChannelId, context.NotificationChannels);
            Assert.Null(received);
        }
    }
}
