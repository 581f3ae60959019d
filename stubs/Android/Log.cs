// Stand-in for Mono.Android's Android.Util.Log: the device's log is standard output here.
using System;

namespace Android.Util
{
    /// <summary>
    /// The device's log.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Writes a debug line under the given tag.
        /// </summary>
        public static void Debug(string tag, string msg)
        {
            Console.WriteLine($"D/{tag}: {msg}");
        }
    }
}
