/*
 * Extension methods over sequences: membership filters, wrapping single values and tuples as
 * sequences, grouping into dictionaries of arrays, null filtering and substitution, zipping with a
 * keep flag, unzipping into two arrays, and picking the first item of the most frequent key. Most
 * methods return deferred LINQ queries. Unzip, FirstOrFallback and ToGroupedDictionary enumerate
 * their input at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using System.Management.Automation;
using System.Security.Principal;

namespace alleBex
{
    internal static partial class Sequences
    {
        public static bool IsContainedIn<T>(this T value, IEnumerable<T> items)
        {
            return items.Contains(value);
        }

        public static IEnumerable<T> WhereIn<T>(this IEnumerable<T> source, IEnumerable<T> candidates)
        {
            // Each source item runs its own Contains call on candidates, so a lazy candidates
            // sequence is enumerated again for every item.
            return source.Where(item => item.IsContainedIn(candidates));
        }

        public static IEnumerable<T> WhereNotIn<T>(this IEnumerable<T> source, IEnumerable<T> candidates)
        {
            return source.Where(item => !item.IsContainedIn(candidates));
        }

        public static IEnumerable<T> YieldSingle<T>(this T value)
        {
            yield return value;
        }

        public static IEnumerable<T> YieldPair<T>(this (T, T) pair)
        {
            yield return pair.Item1;
            yield return pair.Item2;
        }

        /// <summary>
        /// This three-element overload shares the YieldPair name and yields all three items in
        /// tuple order.
        /// </summary>
        public static IEnumerable<T> YieldPair<T>(this (T, T, T) pair)
        {
            yield return pair.Item1;
            yield return pair.Item2;
            yield return pair.Item3;
        }

        public static Dictionary<TKey, T[]> ToGroupedDictionary<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return source.ToGroupedDictionary(keySelector, item => item);
        }

        public static Dictionary<TKey, TValue[]> ToGroupedDictionary<T, TKey, TValue>(this IEnumerable<T> source, Func<T, TKey> keySelector, Func<T, TValue> valueSelector)
        {
            var groups = source.GroupBy(keySelector);

            // GroupBy keeps source order inside each group, so each array lists its items in the
            // order they arrived. A null key makes ToDictionary throw.
            return groups.ToDictionary(group => group.Key, group => group.Select(valueSelector).ToArray());
        }

        public static IEnumerable<string> TrimNonEmpty(this IEnumerable<string> input)
        {
            // Nulls are dropped, then each string is trimmed, then strings left empty are dropped.
            // For example, " a ", null and "  " give just "a".
            return input.WhereNotNull().Select(item => item.ToString().Trim()).Where(item => !string.IsNullOrEmpty(item));
        }

        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> input) where T : class
        {
            return input.Where(item => item != null);
        }

        public static IEnumerable<T> MapWithFallback<T>(this IEnumerable<T> input, T fallback) where T : class
        {
            return input.Select(item => (item == null ? fallback : item));
        }

        public static T FirstOrFallback<T>(this IEnumerable<T> input, T fallback)
        {
            using (var enumerator = input.GetEnumerator())
            {
                // Unlike First, an empty sequence yields the fallback instead of throwing. A
                // default or null first element is returned as it is.
                return enumerator.MoveNext() ? enumerator.Current : fallback;
            }
        }

        public static IEnumerable<TResult> ZipWithProjection<TFirst, TSecond, TResult>(
            this IEnumerable<TFirst> source,
            IEnumerable<TSecond> second,
            Func<TFirst, TSecond, (TResult, bool)> projector)
        {
            // The projector returns a value plus a keep flag, and only values flagged true pass
            // through. Zip stops at the end of the shorter sequence.
            return source.Zip(second, projector).Where(result => result.Item2).Select(result => result.Item1);
        }

        public static (TFirst[], TSecond[]) Unzip<TFirst, TSecond>(this IEnumerable<(TFirst, TSecond)> input)
        {
            var firsts = new List<TFirst>();
            var seconds = new List<TSecond>();
            using (var enumerator = input.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var pair = enumerator.Current;

                    firsts.Add(pair.Item1);
                    seconds.Add(pair.Item2);
                }
            }

            return (firsts.ToArray(), seconds.ToArray());
        }

        public static bool None<T>(this IEnumerable<T> source)
        {
            // Any's result converts to 1 or 0, so this is true only for an empty sequence.
            return Convert.ToInt32(source.Any()) == 0;
        }

        public static bool None<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return Convert.ToInt32(source.Any(predicate)) == 0;
        }

        public static T MostCommonOrDefault<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector)
        {
            // Items is enumerated twice, once here and once by GroupBy below.
            if (items.None())
            {
                return default;
            }

            // OrderByDescending is stable, so on a tie the key seen first wins. For keys a, b, b,
            // a, both groups count 2, and the first "a" item is returned.
            return items.GroupBy(keySelector).OrderByDescending(group => group.Count()).First().FirstOrDefault();
        }
    }
}
