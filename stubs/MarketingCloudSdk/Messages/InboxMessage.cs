// Stand-in for the Marketing Cloud Android SDK's InboxMessage: one inbox message as the server holds it, with its state on the device.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Java.Util;

namespace Com.Salesforce.Marketingcloud.Messages.Inbox
{
    /// <summary>
    /// An inbox message.
    /// </summary>
    public class InboxMessage : Java.Lang.Object
    {
        private readonly string _id;
        private readonly string _subject;
        private readonly string _title;
        private readonly string _alert;
        private readonly string _url;
        private readonly string _sound;
        private readonly Date _startDateUtc;
        private readonly Date _sendDateUtc;
        private readonly Date _endDateUtc;
        private readonly IDictionary<string, string> _customKeys;
        private readonly bool _deleted;
        private string _fetchRequestId;
        private bool _isRead;
        private bool _isDirty;

        internal InboxMessage(string id, string subject, string title, string alert, string url, string sound, Date startDateUtc, Date sendDateUtc, Date endDateUtc, IDictionary<string, string> customKeys, bool deleted)
        {
            _id = id;
            _subject = subject;
            _title = title;
            _alert = alert;
            _url = url;
            _sound = sound;
            _startDateUtc = startDateUtc;
            _sendDateUtc = sendDateUtc;
            _endDateUtc = endDateUtc;
            _customKeys = customKeys;
            _deleted = deleted;
        }

        /// <summary>
        /// The message's id.
        /// </summary>
        public string Id() => _id;

        /// <summary>
        /// The message's subject.
        /// </summary>
        public string Subject() => _subject;

        /// <summary>
        /// The message's title.
        /// </summary>
        public string Title() => _title;

        /// <summary>
        /// The message's alert text.
        /// </summary>
        public string Alert() => _alert;

        /// <summary>
        /// The message's URL.
        /// </summary>
        public string Url() => _url;

        /// <summary>
        /// The message's sound.
        /// </summary>
        public string Sound() => _sound;

        /// <summary>
        /// When the message starts to be shown.
        /// </summary>
        public Date StartDateUtc() => _startDateUtc;

        /// <summary>
        /// When the message was sent.
        /// </summary>
        public Date SendDateUtc() => _sendDateUtc;

        /// <summary>
        /// When the message stops being shown.
        /// </summary>
        public Date EndDateUtc() => _endDateUtc;

        /// <summary>
        /// The message's custom keys.
        /// </summary>
        public IDictionary<string, string> CustomKeys() => _customKeys;

        /// <summary>
        /// Whether the message is deleted.
        /// </summary>
        public bool Deleted() => _deleted;

        /// <summary>
        /// Whether the message is read.
        /// </summary>
        public bool Read() => _isRead;

        /// <summary>
        /// Whether the message's state changed on the device and is not yet sent.
        /// </summary>
        public bool _dirty() => _isDirty;

        /// <summary>
        /// The id of the refresh that brought the message.
        /// </summary>
        public string _requestId() => _fetchRequestId;

        /// <summary>
        /// A hash of the message's content.
        /// </summary>
        public string _messageHash() =>
            Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(string.Join("\n", _id, _subject, _title, _alert, _url, _sound,
                _startDateUtc.Time, _sendDateUtc.Time, _endDateUtc.Time, string.Join(",", _customKeys), _deleted))));

        internal InboxMessage FetchedBy(string requestId, bool read)
        {
            var fetched = (InboxMessage)MemberwiseClone();
            fetched._fetchRequestId = requestId;
            fetched._isRead = read;
            fetched._isDirty = false;
            return fetched;
        }

        internal void MarkRead()
        {
            _isRead = true;
            _isDirty = true;
        }
    }
}
