/*
 * Combines key/value collections. MergeDictionaries builds a new dictionary from two sources. The
 * AddRange overloads append pairs or tuples to an existing dictionary and return that same
 * instance so calls can be chained.
 */
using System.Collections.Generic;

namespace CaltaZo.Mobile.Helpers
{
    public static class DictionaryExtensions
    {
        public static IDictionary<string, object> MergeDictionaries(this IDictionary<string, object> original,
            IDictionary<string, object> dictionary, bool throwOnDuplicateKey = false)
        {
            // Neither input is modified; a new Dictionary is always returned, and a null input
            // counts as empty.
            var localDictionary = new Dictionary<string, object>();

            //Add dictionary we are extending to the result
            if (original != null)
                foreach (var pair in original)
                {
                    localDictionary[pair.Key] = pair.Value;
                }

            if (dictionary is null) return localDictionary;

            foreach (var pair in dictionary)
            {
                // On a key clash the original's value is kept by default. For example, {a:1}
                // merged with {a:2, b:3} gives {a:1, b:3}. With throwOnDuplicateKey set, Add
                // throws ArgumentException instead.
                if (localDictionary.ContainsKey(pair.Key) && !throwOnDuplicateKey) continue;

                localDictionary.Add(pair.Key, pair.Value);
            }

            return localDictionary;
        }

        /// <summary>
        /// Each overload uses Add. A key already present, or repeated within the input, throws
        /// ArgumentException, and the pairs added before it stay in the dictionary.
        /// </summary>
        public static IDictionary<TKey, TValue> AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary,
            IEnumerable<KeyValuePair<TKey, TValue>> keyValuePairs)
        {
            foreach (var keyValuePair in keyValuePairs)
            {
                dictionary.Add(keyValuePair);
            }

            return dictionary;
        }

        public static IDictionary<TKey, TValue> AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary,
            params (TKey key, TValue value)[] keyValuePairs)
        {
            foreach (var (key, value) in keyValuePairs)
            {
                dictionary.Add(key, value);
            }

            return dictionary;
        }

        public static IDictionary<TKey, TValue> AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary,
            IEnumerable<(TKey key, TValue value)> keyValuePairs)
        {
            foreach (var (key, value) in keyValuePairs)
            {
                dictionary.Add(key, value);
            }

            return dictionary;
        }
    }
}
