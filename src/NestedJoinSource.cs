/*
 * Builds the three-way cross product of an outer, middle and inner sequence, and adapts simpler
 * predicates to one shared (item, other, index) shape. Join is an iterator, so nothing runs until
 * the first MoveNext. The outer sequence is walked directly, while middle and inner go through
 * SequenceCasts.Memoize and are disposed when iteration ends or the enumerator is disposed.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        private sealed class NestedJoinSource<TOuter, TMiddle, TInner, TResult>
        {
            public IEnumerable<TMiddle> middleSource;
            public IEnumerable<TInner> innerSource;
            public IEnumerable<TOuter> outerSource;
            public Func<TOuter, TMiddle, TInner, TResult> resultSelector;

            /// <summary>
            /// Outer varies slowest and inner fastest: outer {a,b}, middle {1,2}, inner {x} yields
            /// (a,1,x), (a,2,x), (b,1,x), (b,2,x).
            /// </summary>
            internal IEnumerable<TResult> Join()
            {
                IEnumerable<TMiddle> middleItems = SequenceCasts.Memoize(middleSource);
                using (DisposableCast.AsDisposable(middleItems))
                {
                    IEnumerable<TInner> innerItems = SequenceCasts.Memoize(innerSource);
                    using (DisposableCast.AsDisposable(innerItems))
                    {
                        foreach (TOuter outerItem in outerSource)
                        {
                            // Middle items are enumerated again for each outer item, and inner
                            // items again for each outer-middle pair.
                            foreach (TMiddle middleItem in middleItems)
                            {
                                foreach (TInner innerItem in innerItems)
                                {
                                    yield return resultSelector(outerItem, middleItem, innerItem);
                                }
                            }
                        }
                    }
                }
            }
        }

        private sealed class PredicateHolder<T>
        {
            public Func<T, bool> predicate;

            /// <summary>
            /// The other and index arguments are ignored, so only the item reaches the predicate.
            /// </summary>
            internal bool Test(T item, T other, int index)
            {
                return predicate(item);
            }
        }

        private sealed class IndexedPredicateHolder<T>
        {
            public Func<T, int, bool> indexedPredicate;

            /// <summary>
            /// Only the other argument is dropped.
            /// </summary>
            internal bool Test(T item, T other, int index)
            {
                return indexedPredicate(item, index);
            }
        }

        private sealed partial class SourcePredicateHolder<T>
        {
            public IEnumerable<T> source;
            /// <summary>
            /// Takes the same (item, other, index) arguments as the two Test adapters above.
            /// </summary>
            public Func<T, T, int, bool> predicate;
        }
    }
}
