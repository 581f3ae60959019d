using System;
using System.Text.Json.Nodes;
using System.Threading;
using Android.Content;
using Stubs;
using Xunit;

// The SDK is process-wide, as on a device: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Plugin.CrossMarketingCloud.Tests
{
    /// <summary>
    /// Plays the app's part in the tests.
    /// </summary>
    internal static class App
    {
        /// <summary>
        /// Any int serves as the icon here; the SDK keeps it only as the small icon of the
        /// notifications it shows.
        /// </summary>
        internal const int Icon = 7;

        /// <summary>
        /// Bounds every wait for background work, so a callback that never comes fails the test
        /// instead of blocking it.
        /// </summary>
        internal static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Initializes the plugin on a device whose SDK talks to a server of its own, and waits until it is ready.
        /// </summary>
        internal static MarketingCloudServer Init(Context context, bool enableInbox = false, string senderId = null)
        {
            // A fresh URL gives this test its own server, with no inbox messages or devices left
            // from earlier tests.
            var serverUrl = NewServerUrl();
            var ready = new ManualResetEventSlim();
            MarketingCloudSdk.Current.InitOnAndroid("app-id", "access-token", serverUrl, "mid", senderId, Icon, enableInbox, false, false, context, ready.Set);
            // Initialization finishes on another thread, so the test waits for the ready callback.
            Assert.True(ready.Wait(Timeout));
            return MarketingCloudServer.At(serverUrl);
        }

        /// <summary>
        /// The "N" format gives 32 hex digits, one valid host label.
        /// </summary>
        internal static string NewServerUrl() => $"https://{Guid.NewGuid():N}.marketingcloud.test";

        internal static JsonNode SdkState() => JsonNode.Parse(MarketingCloudSdk.Current.SdkState);
    }
}
