/*
 * Two lazy single-pass helpers carry state from earlier items. One replaces items that match a
 * predicate with the latest non-matching item, optionally combined by an accumulator. The other
 * collects runs of adjacent equal keys and hands each run to a result selector.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        public static IEnumerable<T> WhereScanIterator<T>(this IEnumerable<T> source, Func<T, bool> predicate, Func<T, T, T> accumulator = null)
        {
            (bool hasPrevious, T previous) accumulated = default((bool, T));
            foreach (T item in source)
            {
                if (predicate(item))
                {
                    // A match seen before any non-match passes through unchanged. The
                    // accumulator's result is not stored, so later matches still combine with the
                    // same non-match. For example, 1,0,0,2,0 with x==0 and no accumulator gives
                    // 1,1,1,2,2.
                    yield return accumulated.hasPrevious
                            ? (accumulator == null ? accumulated.previous : accumulator(item, accumulated.previous))
                            : item;
                }
                else
                {
                    accumulated = (true, item);
                    yield return item;
                }
            }
        }

        public static IEnumerable<TResult> GroupByIterator<TSource, TKey, TElement, TResult>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> elementSelector, IEqualityComparer<TKey> comparer, Func<TKey, IList<TElement>, TResult> resultSelector)
        {
            (TKey key, List<TElement> elements) group = default((TKey, List<TElement>));
            foreach (TSource item in source)
            {
                TKey currentKey = keySelector(item);
                TElement currentElement = elementSelector(item);

                // A null list means no run has started yet. Only adjacent equal keys join a run,
                // so keys a,a,b,a give three runs.
                if (group.elements != null && comparer.Equals(group.key, currentKey))
                {
                    group.elements.Add(currentElement);
                    continue;
                }

                if (group.elements != null)
                    yield return resultSelector(group.key, group.elements);

                group = (currentKey, new List<TElement> { currentElement });
            }

            // This emits the final run, and an empty source yields nothing.
            if (group.elements != null)
                yield return resultSelector(group.key, group.elements);
        }
    }
}
