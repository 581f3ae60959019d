// Stand-in for Mono.Android's Android.Runtime.JavaDictionary, a Java map seen from .NET: the plain map enumerates its entries as DictionaryEntry,
// and JavaDictionary<K, V>, which a binding hands out as IDictionary<K, V>, enumerates them as KeyValuePair<K, V> too.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
    /// <summary>
    /// A Java map.
    /// </summary>
    public class JavaDictionary : Hashtable
    {
    }

    /// <summary>
    /// A Java map with keys of type <typeparamref name="K"/> and values of type <typeparamref name="V"/>.
    /// </summary>
    public class JavaDictionary<K, V> : JavaDictionary, IDictionary<K, V>
    {
        /// <summary>
        /// Makes a map that holds the given entries.
        /// </summary>
        public JavaDictionary(IDictionary<K, V> dictionary)
        {
            foreach (var entry in dictionary)
            {
                Add(entry);
            }
        }

        /// <inheritdoc/>
        public V this[K key]
        {
            get => (V)base[key];
            set => base[key] = value;
        }

        /// <inheritdoc/>
        public new ICollection<K> Keys => base.Keys.Cast<K>().ToList();

        /// <inheritdoc/>
        public new ICollection<V> Values => base.Values.Cast<V>().ToList();

        /// <inheritdoc/>
        public void Add(K key, V value) => base.Add(key, value);

        /// <inheritdoc/>
        public void Add(KeyValuePair<K, V> item) => Add(item.Key, item.Value);

        /// <inheritdoc/>
        public bool Contains(KeyValuePair<K, V> item) => ContainsKey(item.Key) && Equals(base[item.Key], item.Value);

        /// <inheritdoc/>
        public bool ContainsKey(K key) => base.ContainsKey(key);

        /// <inheritdoc/>
        public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex)
        {
            foreach (var entry in (IEnumerable<KeyValuePair<K, V>>)this)
            {
                array[arrayIndex++] = entry;
            }
        }

        /// <inheritdoc/>
        public bool Remove(K key)
        {
            var contained = ContainsKey(key);
            base.Remove(key);
            return contained;
        }

        /// <inheritdoc/>
        public bool Remove(KeyValuePair<K, V> item) => Contains(item) && Remove(item.Key);

        /// <inheritdoc/>
        public bool TryGetValue(K key, out V value)
        {
            value = ContainsKey(key) ? this[key] : default;
            return ContainsKey(key);
        }

        IEnumerator<KeyValuePair<K, V>> IEnumerable<KeyValuePair<K, V>>.GetEnumerator()
        {
            foreach (DictionaryEntry entry in (Hashtable)this)
            {
                yield return new KeyValuePair<K, V>((K)entry.Key, (V)entry.Value);
            }
        }
    }
}
