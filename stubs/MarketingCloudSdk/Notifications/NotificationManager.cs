// Stand-in for the Marketing Cloud Android SDK's NotificationManager: the interfaces that an app implements to shape shown pushes, and the default notification channel.
using Android.App;
using Android.Content;

namespace Com.Salesforce.Marketingcloud.Notifications
{
    /// <summary>
    /// Shows pushes on the device.
    /// </summary>
    public class NotificationManager : Java.Lang.Object
    {
        private const string DefaultChannelId = "default";

        /// <summary>
        /// Decides whether a push is shown.
        /// </summary>
        public interface IShouldShowNotificationListener
        {
            /// <summary>
            /// Whether the message is shown.
            /// </summary>
            bool ShouldShowNotification(NotificationMessage message);
        }

        /// <summary>
        /// Gives what is started when a shown push is tapped.
        /// </summary>
        public interface INotificationLaunchIntentProvider
        {
            /// <summary>
            /// The intent started when the message is tapped.
            /// </summary>
            PendingIntent GetNotificationPendingIntent(Context context, NotificationMessage message);
        }

        /// <summary>
        /// Names the channel that a push is shown on.
        /// </summary>
        public interface INotificationChannelIdProvider
        {
            /// <summary>
            /// The id of the channel that the message is shown on.
            /// </summary>
            string GetNotificationChannelId(Context context, NotificationMessage message);
        }

        /// <summary>
        /// Creates the default notification channel on the device and returns its id.
        /// </summary>
        public static string CreateDefaultNotificationChannel(Context context)
        {
            context.NotificationChannels.Add(DefaultChannelId);
            return DefaultChannelId;
        }
    }
}
