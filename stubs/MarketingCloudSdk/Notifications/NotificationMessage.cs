// Stand-in for the Marketing Cloud Android SDK's NotificationMessage: a push that is to be shown.
namespace Com.Salesforce.Marketingcloud.Notifications
{
    /// <summary>
    /// A push that is to be shown.
    /// </summary>
    public class NotificationMessage : Java.Lang.Object
    {
        internal NotificationMessage(string alert)
        {
            Alert = alert;
        }

        internal string Alert { get; }
    }
}
