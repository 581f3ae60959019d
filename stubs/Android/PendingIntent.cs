// Stand-in for Mono.Android's Android.App.PendingIntent: an intent that the device starts later; nothing starts it here.
namespace Android.App
{
    /// <summary>
    /// An intent that the device starts later.
    /// </summary>
    public class PendingIntent : Java.Lang.Object
    {
    }
}
