/*
 * Extension methods that turn sequences of key/value pairs or tuples into dictionaries, sets and
 * lookups, and remove duplicates by a string key. Each overload without a comparer forwards to its
 * sibling with null, so the default equality for the key type applies. Every Distinct overload
 * funnels into DistinctImpl, which reduces each item to a string before handing it to DistinctBy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {

        public static Dictionary<T1, T2> ToDict<T1, T2>(this IEnumerable<KeyValuePair<T1, T2>> kvp, IEqualityComparer<T1> comparer)
        {
            if (kvp == null)
                throw new ArgumentNullException("Input is Null");
            // ToDictionary throws on a repeated key, so two pairs with key "a" fail instead of
            // keeping either value.
            return kvp.ToDictionary(item => item.Key, item => item.Value, comparer);
        }

        public static Dictionary<T1, T2> ToDict<T1, T2>(this IEnumerable<(T1, T2)> kvp)
        {
            return ToDict(kvp, null);
        }

        public static Dictionary<T1, T2> ToDict<T1, T2>(this IEnumerable<(T1, T2)> kvp, IEqualityComparer<T1> comparer)
        {
            if (kvp == null)
                throw new ArgumentNullException("Input is Null");
            return kvp.ToDictionary(item => item.Item1, item => item.Item2, comparer);
        }

        public static HashSet<T1> ToSet<T1>(this IEnumerable<T1> kvp)
        {
            return kvp.ToSet(null);
        }
        public static HashSet<T1> ToSet<T1>(this IEnumerable<T1> kvp, IEqualityComparer<T1> comparer)
        {
            if (kvp == null)
                throw new ArgumentNullException("Input is Null");
            // Repeated elements collapse into one entry under the given comparer, or the default
            // one when it is null.
            return new HashSet<T1>(kvp, comparer);
        }



        public static ILookup<T1, T2> ToLookup<T1, T2>(this IEnumerable<KeyValuePair<T1, T2>> kvp)
        {
            return ToLookup(kvp, null);
        }

        public static ILookup<T1, T2> ToLookup<T1, T2>(this IEnumerable<KeyValuePair<T1, T2>> kvp, IEqualityComparer<T1> comparer)
        {
            if (kvp == null)
                throw new ArgumentNullException("Input is Null");
            // Unlike ToDict, repeated keys are kept: pairs ("a",1) and ("a",2) give one group "a"
            // holding 1 and 2.
            return kvp.ToLookup(item => item.Key, item => item.Value, comparer);
        }

        public static ILookup<T1, T2> ToLookup<T1, T2>(this IEnumerable<(T1, T2)> kvp)
        {
            return ToLookup(kvp, null);
        }

        public static ILookup<T1, T2> ToLookup<T1, T2>(this IEnumerable<(T1, T2)> kvp, IEqualityComparer<T1> comparer)
        {
            if (kvp == null)
                throw new ArgumentNullException("Input is Null");
            return kvp.ToLookup(item => item.Item1, item => item.Item2, comparer);
        }


        /// <summary>
        /// MessageIcons.Value is passed on as the property name, so a null or empty value there
        /// means items are keyed by ToString.
        /// </summary>
        public static IEnumerable<T1> Distinct<T1>(this IEnumerable<T1> kvp) => Distinct(kvp, MessageIcons.Value);

        public static IEnumerable<T1> Distinct<T1>(this IEnumerable<T1> kvp, String comparer)
        {
            if (kvp == null)
                throw new ArgumentNullException("Input is Null");
            // With no property name, a null item gets key "" and so matches any item whose
            // ToString is empty. Otherwise the named public property is read by reflection from
            // each item's runtime type, and its value is turned into a string.
            if (String.IsNullOrEmpty(comparer))
                return DistinctImpl(kvp, (item) => item?.ToString() ?? string.Empty);
            else
                return DistinctImpl(kvp, (item) => item.GetType().GetProperty(comparer).GetValue(item, null).ToString());
        }

        public static IEnumerable<T1> Distinct<T1>(this IEnumerable<T1> kvp, Func<T1, string> keySelector)
        {
            if (kvp == null)
                throw new ArgumentNullException("Input is Null");
            if (keySelector == null)
                throw new ArgumentNullException("Closure is Null");
            return DistinctImpl(kvp, keySelector);
        }


        private static IEnumerable<TSource> DistinctImpl<TSource>(IEnumerable<TSource> source, Func<TSource, string> keySelector)
        {
            // Keys are compared as strings, so in a sequence of objects the integer 1 and the
            // string "1" count as duplicates.
            return DistinctBy(source, item => keySelector(item));
        }



    }

}
