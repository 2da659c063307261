using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        /// <summary>
        /// Runs the action on each item as it is enumerated and passes the item on.
        /// </summary>
        public static IEnumerable<T> Do<T>(this IEnumerable<T> source, Action<T> action) => source.Peek(action);

        /// <summary>
        /// Pairs each item with its index from 0: the index is the key, the item the value.
        /// </summary>
        public static IEnumerable<KeyValuePair<int, T>> Indexed<T>(this IEnumerable<T> source) =>
            source.Select((item, index) => new KeyValuePair<int, T>(index, item));

        public static IEnumerable<T> WhereDistinct<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector) => source.DistinctBy(keySelector);

        public static string Implode<T>(this IEnumerable<T> source, string separator) => source.JoinWith(separator);

        public static bool IsEmpty<T>(this IEnumerable<T> source) => !source.Any();
    }
}
