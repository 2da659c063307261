/*
 * Extension helpers for sequences, dictionaries, sets and lists: pairwise checks, get-or-insert
 * dictionary lookups, lazy key-based de-duplication and key-matched upserts into a list. The
 * distinct helpers build on DistinctByKey, whose HashSet is shared with the caller and filled only
 * while the returned sequence is being enumerated. UpsertBy uses that same de-duplication to map
 * existing keys to their positions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace alleBex
{
    internal static partial class Sequences
    {
        #region ===== Any =====
        /// <summary>
        /// Holds the previous item and tests it against each next one, returning at the first
        /// failing pair. An empty or single-item source never calls the predicate and reaches the
        /// final return.
        /// </summary>
        public static bool AllAdjacent<T>(this IEnumerable<T> source, Func<T, T, bool> predicate)
        {
            using (var itemEnumerator = source.GetEnumerator())
            {
                if (itemEnumerator.MoveNext())
                {
                    var item = itemEnumerator.Current;
                    while (itemEnumerator.MoveNext())
                    {
                        // The predicate gets each neighbouring pair in turn.
                        if (!predicate(item, itemEnumerator.Current)) return StateCodes.GetConstant(80284) != 0;
                        // Moving the held item forward makes the pairs overlap: for a, b, c the
                        // predicate sees (a, b) and then (b, c).
                        item = itemEnumerator.Current;
                    }
                }

                return StateCodes.GetConstant(80288) != 0;
            }
        }

        #endregion

        #region ===== Dictionary =====
        /// <summary>
        /// Retrieve the value stored under <paramref name="key"/>.
        /// If <paramref name="key"/> doesn't exist, store a new default value under the key and return it.
        /// </summary>
        public static TValue GetOrCreate<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key) where TValue : new()
          => dict.GetOrCreate(key, _ => new TValue());

        /// <summary>
        /// Retrieve the value stored under <paramref name="key"/>;
        /// if doesn't exist, store <paramref name="defaultValue"/> under the key and return it.
        /// </summary>
        public static TValue GetOrCreate<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, TValue defaultValue)
          => dict.GetOrCreate(
            key
            , (c) => defaultValue);

        /// <summary>
        /// Retrieve the value stored under <paramref name="key"/>;
        /// if doesn't exist, store the result of <paramref name="defaultValueProvider"/> under the key and return it.
        /// </summary>
        public static TValue GetOrCreate<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, Func<TKey, TValue> defaultValueProvider)
        {
            // The provider runs only on a miss, and its result is stored before being returned, so
            // later calls get that same stored value.
            if (!dict.TryGetValue(key
              , out var value))
                dict[key] = value = defaultValueProvider(key);
            return value;
        }

        /// <summary>
        /// Retrieve the value stored under <paramref name="key"/>;
        /// if doesn't exist, return <paramref name="defaultValue"/>
        /// </summary>
        public static TValue GetValueOrFallback<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dict, TKey key, TValue defaultValue)
          => key != null && dict.TryGetValue(key, out var value) ? value : defaultValue;
        #endregion

        /// <summary>
        /// Lets a KeyValuePair be unpacked with tuple syntax, as in foreach (var (k, v) in dict).
        /// </summary>
        public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> pair, out TKey key, out TValue value)
        {
            key = pair.Key;
            value = pair.Value;
        }
        /// <summary>
        /// Iterator that lazily yields each value converted to T?, so no element of the result is
        /// null.
        /// </summary>
        public static IEnumerable<T?> AsNullable<T>(this IEnumerable<T> source) where T : struct
        {
            foreach (var item in source) yield return item;
        }
        public static HashSet<T> ToSet<T>(IEnumerable<T> items) => new HashSet<T>(items);

        public static void AddRange<T>(this HashSet<T> hashSet, IEnumerable<T> items)
        {
            foreach (var item in items)
                hashSet.Add(item);
        }

        /// <summary>
        /// The out set is empty when this returns and fills only as the result is enumerated.
        /// </summary>
        public static IEnumerable<T> DistinctCollecting<T>(this IEnumerable<T> source, out HashSet<T> seen)
          => source.DistinctByCollecting(_ => _, out seen);

        public static IEnumerable<T> DistinctUsing<T>(this IEnumerable<T> source, HashSet<T> seen)
          => source.DistinctByKey(_ => _, seen);
        /// <summary>
        /// The set is assigned at once, but DistinctByKey is an iterator, so nothing is added to it
        /// until the caller enumerates.
        /// </summary>
        public static IEnumerable<T> DistinctByCollecting<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector, out HashSet<TKey> seen)
        {
            seen = new HashSet<TKey>();
            return source.DistinctByKey(keySelector, seen);
        }
        public static IEnumerable<T>
            DistinctByKey<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector, HashSet<TKey> seen)
        {
            foreach (var item in source)
            {
                var decision = keySelector(item);
                // Keys that are null or equal default(TKey) skip the set and are always yielded,
                // and every item is yielded when seen is null. Otherwise HashSet.Add returns false
                // for a repeat, so only the first item per key passes: int keys 3, 0, 3, 0 yield
                // the first, second and fourth items.
                if (decision == null || decision.Equals(default(TKey)) || seen == null || seen.Add(decision))
                    yield return item;
            }
        }

        public static void AddRange<T>(this BindingList<T> list, IEnumerable<T> items)
        {
            foreach (var item in items)
                list.Add(item);
        }
        public static int UpsertBy<TItem, TKey>(this IList<TItem> list, IEnumerable<TItem> newItems, Func<TItem, TKey> keySelector, Func<TItem, bool> predicate = null) where TItem : class where TKey : IEquatable<TKey>
        {
            predicate = predicate ?? (_ => _ != null);
            // Maps each existing key to its position, and DistinctByCollecting keeps only the
            // first position of a repeated key, so a replacement lands on the earliest match.
            var tuples = list.Select((_, i) => (keySelector(_), i)).DistinctByCollecting(_ => _.Item1, out var seenKeys).ToDictionary(_ => _.Item1, _ => _.i);
            // The returned counter starts from one constant and grows by another for each appended
            // item, while replacements leave it unchanged.
            var index = StateCodes.GetConstant(80304);
            foreach (var item in newItems)
            {
                var Id = keySelector(item);
                if (tuples.TryGetValue(Id, out var v))
                {
                    if (v >= StateCodes.GetConstant(80308))
                        list[v] = item;
                }
                else
                {
                    // Appended items are not added to tuples, so two new items with the same
                    // unseen key are both appended.
                    list.Add(item);
                    index += StateCodes.GetConstant(80312);
                }
            }
            return index;
        }

        /// <summary>
        /// The params array lets callers list candidates inline, and the check itself is left to
        /// IsContainedIn.
        /// </summary>
        public static bool IsAnyOf<T>(this T value, params T[] candidates)
          => value.IsContainedIn(candidates);
    }
}
