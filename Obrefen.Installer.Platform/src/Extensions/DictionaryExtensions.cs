using System.Collections.Generic;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Copies every entry into a new dictionary that uses the given comparer; the original is
        /// left unchanged. If two keys become equal under the new comparer, the later one in
        /// enumeration order overwrites the earlier instead of throwing.
        /// </summary>
        public static Dictionary<TKey, TValue> WithKeyComparer<TKey, TValue>(this Dictionary<TKey, TValue> originalDict, IEqualityComparer<TKey> keyComparer)
        {
            Dictionary<TKey, TValue> newDict = new Dictionary<TKey, TValue>(keyComparer);

            foreach (KeyValuePair<TKey, TValue> kvp in originalDict)
            {
                // The indexer is used rather than Add so that keys colliding under the new
                // comparer do not throw.
                newDict[kvp.Key] = kvp.Value;
            }

            return newDict;
        }
    }
}
