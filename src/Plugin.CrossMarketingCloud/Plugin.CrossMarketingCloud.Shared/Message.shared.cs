using System;

namespace Plugin.CrossMarketingCloud
{
    /// <inheritdoc/>
    public partial class Message
    {
        /// <inheritdoc/>
        public string Id { get; set; }

        /// <inheritdoc/>
        public string Subject { get; set; }

        /// <inheritdoc/>
        public bool IsMessageDeleted { get; set; }

        /// <inheritdoc/>
        public string Sound { get; set; }

        /// <inheritdoc/>
        public bool IsRead { get; set; }

        /// <inheritdoc/>
        public string Subtitle { get; set; }

        /// <inheritdoc/>
        public DateTime StartDateUtc { get; set; }

        /// <inheritdoc/>
        public int ContentType { get; set; }

        /// <inheritdoc/>
        public string Url { get; set; }

        /// <inheritdoc/>
        public string MessageHash { get; set; }

        /// <inheritdoc/>
        public string Title { get; set; }

        /// <inheritdoc/>
        public string RequestId { get; set; }

        /// <inheritdoc/>
        public bool IsDeleted { get; set; }

        /// <inheritdoc/>
        public DateTime SendDateUtc { get; set; }

        /// <inheritdoc/>
        public bool IsStatusDirty { get; set; }

        /// <inheritdoc/>
        public string Alert { get; set; }

        /// <inheritdoc/>
        public DateTime EndDateUtc { get; set; }

        /// <inheritdoc/>
        public string Name { get; set; }

        /// <inheritdoc/>
        public object CustomKeys { get; set; }

        /// <inheritdoc/>
        public string ImageUrl { get; set; }

        /// <inheritdoc/>
        public string Text { get; set; }

        /// <inheritdoc/>
        public string CustomUrl { get; set; }

        /// <summary>
        /// Native Message object reference
        /// Android: com.salesforce.marketingcloud.messages.inbox.InboxMessage
        /// </summary>
        public object NativeMessage { get; set; }
    }
}
