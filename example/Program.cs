/*
 * Seeds a server with two inbox messages, starts the SDK on Android, and then exercises the
 * registration, the inbox and push in that order. Each stage that depends on asynchronous work
 * blocks on a ManualResetEventSlim. One wait covers the init callback and one covers the
 * message-arrived event, so later calls only run after that work has finished.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Stubs;

namespace Plugin.CrossMarketingCloud.Example
{
    /// <summary>
    /// Plays an app that drives the Marketing Cloud SDK through the plugin, on the stand-in device and server.
    /// </summary>
    public static class Program
    {
        private const string ServerUrl = "https://marketingcloud.example.test";
        private const int NotificationIcon = 17;

        /// <summary>
        /// Runs the app.
        /// </summary>
        public static void Main()
        {
            var server = MarketingCloudServer.At(ServerUrl);
            var now = DateTime.UtcNow;
            // Only the first message gets the extra keys for thumbnail, text and custom URL, so
            // the listing below shows a message with them next to one without.
            server.PostInboxMessage("welcome", "Welcome", "Welcome aboard", "Thanks for joining", "https://example.test/welcome", "default", now, now, now.AddDays(30),
                new Dictionary<string, string> { ["inboxThumbnail"] = "https://example.test/welcome.png", ["messageText"] = "Here is what is new.", ["customURL"] = "exampleapp://welcome" });
            server.PostInboxMessage("offer", "Offer", "Ten percent off", "This week only", "https://example.test/offer", "default", now, now, now.AddDays(7));

            var context = new Context();
            var ready = new ManualResetEventSlim();
            // ready.Set is passed as the completion callback, so the wait below releases only once
            // initialisation has called back.
            MarketingCloudSdk.Current.InitOnAndroid("example-app-id", "example-access-token", ServerUrl, "example-mid", "example-sender-id", NotificationIcon,
                true, false, true, context, ready.Set);
            // The tag and attribute edits below therefore run only after the init callback has
            // fired.
            ready.Wait();
            MarketingCloudSdk.Current.AddTag("early-adopter");
            MarketingCloudSdk.Current.SetAttribute("FirstName", "Ada");
            Console.WriteLine($"IsReady: {MarketingCloudSdk.Current.IsReady}");
            Console.WriteLine($"SdkState: {MarketingCloudSdk.Current.SdkState}");

            var inbox = MarketingCloudSdk.CurrentInbox;
            var arrived = new ManualResetEventSlim();
            // The handler is attached before RefreshMessages, so an arrival raised during the
            // refresh is not missed.
            inbox.MessageArrivedEvent += () =>
            {
                Console.WriteLine("MessageArrivedEvent");
                arrived.Set();
            };
            inbox.RefreshMessages();
            arrived.Wait();
            foreach (var message in inbox.GetMessages())
            {
                Console.WriteLine($"{message.Id}: {message.Title} ({message.Alert}), read: {message.IsRead}, image: {message.ImageUrl}, text: {message.Text}, custom URL: {message.CustomUrl}");
            }
            Console.WriteLine($"Messages: {inbox.GetAllMessagesCount()}, unread: {inbox.GetUnreadMessagesCount()}");
            // The line after this shows the total count left unchanged next to the new unread
            // count.
            inbox.MarkAllMessagesRead();
            Console.WriteLine($"After MarkAllMessagesRead: messages: {inbox.GetAllMessagesCount()}, unread: {inbox.GetUnreadMessagesCount()}");

            var push = MarketingCloudSdk.CurrentPush;
            // The handler is set before either push is sent, so both payloads can reach it.
            push.SilentPushHandler = payload => Console.WriteLine($"Silent push received: {string.Join(", ", (IDictionary<string, string>)payload)}");
            // This payload has no alert key while the next one has one, so the output shows how
            // each is handled.
            server.SendPush(new Dictionary<string, string> { [Message.MessageTypeKey] = ((int)MessageType.PUSH).ToString(), ["refresh"] = "offers" });
            server.SendPush(new Dictionary<string, string> { [Message.MessageTypeKey] = ((int)MessageType.PUSH).ToString(), ["alert"] = "Your offer ends today" });
            Console.WriteLine($"IsPushEnabled: {push.IsPushEnabled}, PushToken: {push.PushToken}");
            Console.WriteLine($"PushDebugInfo: {push.PushDebugInfo}");
            // These are the notifications the context recorded as shown on the device.
            foreach (var notification in context.Notifications)
            {
                Console.WriteLine($"Shown on the device: {notification}");
            }
        }
    }
}
