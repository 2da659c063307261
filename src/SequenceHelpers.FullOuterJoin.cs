/*
 * Joins two sequences by key so each key from either side yields one result: left keys first with
 * their right matches, then right-only keys with an empty left group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        private sealed class FullOuterJoinIterator<TFirst, TSecond, TKey, TResult>
        {
            public IEnumerable<TFirst> FirstSource;
            public Func<TFirst, TKey> FirstKeySelector;
            public IEnumerable<TSecond> SecondSource;
            public Func<TSecond, TKey> SecondKeySelector;
            public Func<TKey, IEnumerable<TFirst>, IEnumerable<TSecond>, TResult> ResultSelector;

            internal IEnumerable<TResult> FullOuterJoin(IEqualityComparer<TKey> comparer)
            {
                // Being an iterator, this runs only when enumeration starts, reading each source
                // once.
                var leftLookup = FirstSource.ToLookup(FirstKeySelector, comparer);
                var rightLookup = SecondSource.ToLookup(SecondKeySelector, comparer);

                foreach (var leftItem in leftLookup)
                    yield return ResultSelector(leftItem.Key, leftItem, rightLookup[leftItem.Key]);

                foreach (var rightItem in rightLookup)
                    if (!leftLookup.Contains(rightItem.Key))
                        yield return ResultSelector(rightItem.Key, Enumerable.Empty<TFirst>(), rightItem);
            }
        }
    }
}
