/*
 * Exercises initialization and registration through the process-wide MarketingCloudSdk.Current,
 * reading results back from the JSON in SdkState. Each test starts its own initialization, mostly
 * with a fresh server URL from App.NewServerUrl so that no test shares another's server. Readiness
 * is signalled through the callback passed to InitOnAndroid, so tests that need it wait on that
 * callback within App.Timeout.
 */
using System;
using System.Threading;
using Android.Content;
using Xunit;

namespace Plugin.CrossMarketingCloud.Tests
{
    /// <summary>
    /// Initialization, registration and platform access through MarketingCloudSdk.Current.
    /// </summary>
    public class MarketingCloudSdkTests
    {
        [Fact]
        public void PlatformAccessGivesTheAndroidImplementations()
        {
            Assert.True(MarketingCloudSdk.IsSupported);
            Assert.IsType<CrossMarketingCloudImplementation>(MarketingCloudSdk.Current);
            Assert.True(MarketingCloudSdk.IsInboxSupported);
            Assert.IsType<InboxServiceImplementation>(MarketingCloudSdk.CurrentInbox);
            Assert.True(MarketingCloudSdk.IsPushSupported);
            Assert.IsType<PushServiceImplementation>(MarketingCloudSdk.CurrentPush);
        }

        [Fact]
        public void InitOnAndroidCallsBackOnceWhenReady()
        {
            var calls = 0;
            var serverUrl = App.NewServerUrl();
            MarketingCloudSdk.Current.InitOnAndroid("app-1", "token-1", serverUrl, "mid-1", "sender-1", App.Icon, true, false, true, new Context(),
                () => Interlocked.Increment(ref calls));
            // Waits for the first callback, then sleeps briefly so that a second, unwanted
            // callback would have time to arrive before the count is checked to be exactly 1.
            Assert.True(SpinWait.SpinUntil(() => calls > 0, App.Timeout));
            Thread.Sleep(100);

            Assert.Equal(1, calls);
            Assert.True(MarketingCloudSdk.Current.IsReady);
            Assert.False(MarketingCloudSdk.Current.IsInitializing);
            var state = App.SdkState();
            // The state echoes the arguments: application id, mid, server URL and sender id.
            Assert.Equal(("app-1", "mid-1", serverUrl, "sender-1"),
                ((string)state["applicationId"], (string)state["mid"], (string)state["marketingCloudServerUrl"], (string)state["senderId"]));
            // These flags come from the first and third boolean arguments, both true here. The
            // second, false, is not checked.
            Assert.Equal((true, true), ((bool)state["inboxEnabled"], (bool)state["analyticsEnabled"]));
        }

        /// <summary>
        /// Each row blanks one required value or omits the context, and names the parameter the
        /// ArgumentNullException must report, so an empty string is rejected like null.
        /// </summary>
        [Theory]
        [InlineData("", "token", "https://mc.test", "mid", true, "applicationId")]
        [InlineData("app", "", "https://mc.test", "mid", true, "accessToken")]
        [InlineData("app", "token", "", "mid", true, "marketingCloudServerUrl")]
        [InlineData("app", "token", "https://mc.test", "", true, "mid")]
        [InlineData("app", "token", "https://mc.test", "mid", false, "androidContext")]
        public void InitOnAndroidRejectsAMissingValue(string applicationId, string accessToken, string serverUrl, string mid, bool withContext, string parameter)
        {
            var exception = Assert.Throws<ArgumentNullException>(() => MarketingCloudSdk.Current.InitOnAndroid(applicationId, accessToken, serverUrl, mid, "sender", App.Icon,
                androidContext: withContext ? new Context() : null));

            Assert.Equal(parameter, exception.ParamName);
            // A rejected call leaves IsInitializing false.
            Assert.False(MarketingCloudSdk.Current.IsInitializing);
        }

        [Fact]
        public void TagsAndAttributesReachTheRegistrationAlsoDuringInitialization()
        {
            var ready = new ManualResetEventSlim();
            // Tags and attributes set before the callback fires are kept. "gold", set during
            // initialization, ends up before "silver", set afterwards.
            MarketingCloudSdk.Current.InitOnAndroid("app", "token", App.NewServerUrl(), "mid", null, App.Icon, androidContext: new Context(), initCompleteCallback: ready.Set);
            MarketingCloudSdk.Current.AddTag("gold");
            MarketingCloudSdk.Current.SetAttribute("city", "Lyon");
            Assert.True(ready.Wait(App.Timeout));
            MarketingCloudSdk.Current.AddTag("silver");

            var state = App.SdkState();
            Assert.Equal(new[] { "gold", "silver" }, state["tags"].AsArray().GetValues<string>());
            Assert.Equal("Lyon", (string)state["attributes"]["city"]);
        }

        [Fact]
        public void EmptyTagsAndAttributesAreIgnored()
        {
            App.Init(new Context());
            // An empty tag, an empty attribute key and an empty attribute value are each dropped,
            // leaving both collections empty.
            MarketingCloudSdk.Current.AddTag("");
            MarketingCloudSdk.Current.SetAttribute("", "value");
            MarketingCloudSdk.Current.SetAttribute("name", "");

            var state = App.SdkState();
            Assert.Empty(state["tags"].AsArray());
            Assert.Empty(state["attributes"].AsObject());
        }

        [Fact]
        public void IosOnlyCallsThrowOnAndroid()
        {
            var sdk = MarketingCloudSdk.Current;
            // Each iOS-only entry point is wrapped as an Action so the same assertion can run on
            // all four.
            var calls = new Action[]
            {
                () => sdk.InitOnIos("app", "token", "https://mc.test", "mid", false, false, false),
                () => sdk.IosSetDeviceToken(new object()),
                () => sdk.IosSetNotificationRequest(new object()),
                () => sdk.IosSetNotificationUserInfo(new object())
            };

            foreach (var call in calls)
            {
                // The exact message text is asserted, so changing the text breaks this test.
                Assert.Equal("This Method should be called only on the iOS platform", Assert.Throws<NotImplementedException>(call).Message);
            }
        }
    }
}
