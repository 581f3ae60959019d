// Stand-in for the Marketing Cloud server that the SDK talks to, one for each server URL: the example and the tests put inbox messages on it and send pushes through it to the devices registered with it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Runtime;
using Com.Salesforce.Marketingcloud.Messages.Inbox;
using Com.Salesforce.Marketingcloud.Messages.Push;
using Java.Util;

namespace Stubs
{
    /// <summary>
    /// A Marketing Cloud server.
    /// </summary>
    public class MarketingCloudServer
    {
        private static readonly ConcurrentDictionary<string, MarketingCloudServer> Servers = new ConcurrentDictionary<string, MarketingCloudServer>();
        private readonly List<PushMessageManager> _devices = new List<PushMessageManager>();

        internal List<InboxMessage> InboxMessages { get; } = new List<InboxMessage>();

        /// <summary>
        /// The server at the given URL.
        /// </summary>
        public static MarketingCloudServer At(string url) => Servers.GetOrAdd(url, _ => new MarketingCloudServer());

        /// <summary>
        /// Puts an inbox message on the server, for the devices to fetch.
        /// </summary>
        public void PostInboxMessage(string id, string subject, string title, string alert, string url, string sound, DateTime startDateUtc, DateTime sendDateUtc, DateTime endDateUtc,
            IDictionary<string, string> customKeys = null, bool deleted = false)
        {
            InboxMessages.Add(new InboxMessage(id, subject, title, alert, url, sound, ToDate(startDateUtc), ToDate(sendDateUtc), ToDate(endDateUtc),
                new JavaDictionary<string, string>(customKeys ?? new Dictionary<string, string>()), deleted));
        }

        /// <summary>
        /// Sends a push to every device registered with the server.
        /// </summary>
        public void SendPush(IDictionary<string, string> payload)
        {
            _devices.ForEach(device => device.Receive(payload));
        }

        internal string Register(PushMessageManager device)
        {
            _devices.Add(device);
            return Guid.NewGuid().ToString("N");
        }

        private static Date ToDate(DateTime utc) => new Date((long)(utc - DateTime.UnixEpoch).TotalMilliseconds);
    }
}
