using System;

namespace Plugin.CrossMarketingCloud
{
    /// <summary>
    /// Describes the message type
    /// </summary>
    [Flags]
    public enum MessageType
    {
        /// <summary>
        /// The message type is unknown, or it is invalid.
        /// </summary>
        NONE,

        /// <summary>
        /// A standard push message.
        /// </summary>
        PUSH = 1,

        /// <summary>
        /// The inbox message.
        /// </summary>
        INBOX = 8
    }
}
