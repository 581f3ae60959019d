namespace Plugin.CrossMarketingCloud
{
    /// <summary>
    /// Message
    /// </summary>
    public partial class Message
    {
        /// <summary>
        /// _mt
        /// </summary>
        public const string MessageTypeKey = "_mt";
    }
}
