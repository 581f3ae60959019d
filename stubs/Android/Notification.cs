// Stand-in for Mono.Android's Android.App.Notification: what the device shows for a push.
namespace Android.App
{
    /// <summary>
    /// A notification shown on the device.
    /// </summary>
    /// <param name="Alert">The text shown.</param>
    /// <param name="SmallIcon">The drawable resource of its icon.</param>
    /// <param name="ChannelId">The channel it is shown on.</param>
    /// <param name="ContentIntent">What is started when it is tapped.</param>
    public record Notification(string Alert, int SmallIcon, string ChannelId, PendingIntent ContentIntent);
}
