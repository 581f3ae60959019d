// Stand-in for the Marketing Cloud Android SDK's InitializationStatus: the outcome handed to the initialization listener; the plugin reads nothing of it.
namespace Com.Salesforce.Marketingcloud
{
    /// <summary>
    /// The outcome of an initialization.
    /// </summary>
    public class InitializationStatus : Java.Lang.Object
    {
    }
}
