using System;
using System.Collections.Generic;

namespace WelneRo.Framework.Core
{
    public static class KeyValuePairExtensions
    {
        /// <summary>
        /// Runs the action for each key and value, in the order of the sequence.
        /// </summary>
        public static void ForEach<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> pairs, Action<TKey, TValue> action)
        {
            foreach (var pair in pairs)
            {
                action(pair.Key, pair.Value);
            }
        }
    }
}
