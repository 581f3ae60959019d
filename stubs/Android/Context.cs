// Stand-in for Mono.Android's Android.Content.Context, the app's context on the device: it keeps the notification channels created and the notifications shown there.
using System.Collections.Generic;
using Android.App;

namespace Android.Content
{
    /// <summary>
    /// The app's context on the device.
    /// </summary>
    public class Context : Java.Lang.Object
    {
        /// <summary>
        /// Ids of the notification channels created on the device.
        /// </summary>
        public ISet<string> NotificationChannels { get; } = new HashSet<string>();

        /// <summary>
        /// The notifications shown on the device, oldest first.
        /// </summary>
        public IList<Notification> Notifications { get; } = new List<Notification>();
    }
}
