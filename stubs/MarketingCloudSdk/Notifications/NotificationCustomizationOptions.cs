// Stand-in for the Marketing Cloud Android SDK's NotificationCustomizationOptions: the icon, launch intent provider and channel id provider that shown pushes are made with.
namespace Com.Salesforce.Marketingcloud.Notifications
{
    /// <summary>
    /// How the SDK shows a push.
    /// </summary>
    public class NotificationCustomizationOptions : Java.Lang.Object
    {
        internal int SmallIconResId { get; private set; }

        internal NotificationManager.INotificationLaunchIntentProvider LaunchIntentProvider { get; private set; }

        internal NotificationManager.INotificationChannelIdProvider ChannelIdProvider { get; private set; }

        /// <summary>
        /// Makes the options of the given icon and providers.
        /// </summary>
        public static NotificationCustomizationOptions Create(int smallIconResId, NotificationManager.INotificationLaunchIntentProvider launchIntentProvider, NotificationManager.INotificationChannelIdProvider channelIdProvider) =>
            new NotificationCustomizationOptions
            {
                SmallIconResId = smallIconResId,
                LaunchIntentProvider = launchIntentProvider,
                ChannelIdProvider = channelIdProvider
            };
    }
}
