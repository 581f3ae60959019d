// Stand-in for Mono.Android's Android.Runtime.JavaDictionary, a Java map seen from .NET: here a map of strings that enumerates as KeyValuePair<string, string>.
using System.Collections.Generic;

namespace Android.Runtime
{
    /// <summary>
    /// A Java map of strings.
    /// </summary>
    public class JavaDictionary : Dictionary<string, string>
    {
        /// <summary>
        /// Makes a map that holds the given entries.
        /// </summary>
        public JavaDictionary(IDictionary<string, string> dictionary) : base(dictionary)
        {
        }
    }
}
