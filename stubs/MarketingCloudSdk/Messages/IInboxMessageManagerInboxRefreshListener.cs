// Stand-in for the Marketing Cloud Android SDK's InboxMessageManager.InboxRefreshListener, as the binding names it.
namespace Com.Salesforce.Marketingcloud.Messages.Inbox
{
    /// <summary>
    /// Is told when an inbox refresh ends.
    /// </summary>
    public interface IInboxMessageManagerInboxRefreshListener
    {
        /// <summary>
        /// The refresh has ended.
        /// </summary>
        void OnRefreshComplete(bool successful);
    }
}
