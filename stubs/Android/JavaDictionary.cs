// Stand-in for Mono.Android's Android.Runtime.JavaDictionary<K, V>, a Java map seen from .NET, which a binding hands out as IDictionary<K, V>.
using System.Collections.Generic;

namespace Android.Runtime
{
    /// <summary>
    /// A Java map with keys of type <typeparamref name="K"/> and values of type <typeparamref name="V"/>.
    /// </summary>
    public class JavaDictionary<K, V> : Dictionary<K, V>
    {
        /// <summary>
        /// Makes a map that holds the given entries.
        /// </summary>
        public JavaDictionary(IDictionary<K, V> dictionary) : base(dictionary)
        {
        }
    }
}
