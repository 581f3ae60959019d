// Stand-in for Mono.Android's Java.Util.Date: a point in time, in milliseconds since 1970-01-01 UTC.
namespace Java.Util
{
    /// <summary>
    /// A point in time.
    /// </summary>
    public class Date : Java.Lang.Object
    {
        /// <summary>
        /// Makes the date that lies the given milliseconds after 1970-01-01 UTC.
        /// </summary>
        public Date(long time)
        {
            Time = time;
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC.
        /// </summary>
        public long Time { get; }
    }
}
