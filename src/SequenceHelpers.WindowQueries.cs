/*
 * Produces lazy sequences that pair each source element with the element a fixed distance away,
 * using a queue of the last windowSize elements read. WindowQuery looks backward and uses
 * defaultValue until the queue fills, while SeededWindowQuery looks forward and uses seed for
 * trailing elements once the source ends. Each reads the source once and yields combiner results
 * as it goes.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        private sealed partial class WindowQuery<TSource, TResult>
        {
            public int windowSize;
            public IEnumerable<TSource> source;
            public Func<TSource, TSource, TResult> combiner;
            public TSource defaultValue;

            /// <summary>
            /// Pairs each element with the element windowSize positions before it,
            /// or with the default value while fewer elements have been read.
            /// </summary>
            internal IEnumerable<TResult> Iterate()
            {
                using (IEnumerator<TSource> sourceEnumerator = source.GetEnumerator())
                {
                    int remaining = windowSize;
                    Queue<TSource> window = new Queue<TSource>(windowSize);
                    bool hasMore = true;

                    // The countdown is tested before MoveNext, so after windowSize elements the
                    // loop stops without consuming another one; hasMore then stays true and the
                    // next loop resumes from there.
                    while (remaining-- > 0 && (hasMore = sourceEnumerator.MoveNext()))
                    {
                        window.Enqueue(sourceEnumerator.Current);
                        yield return combiner(sourceEnumerator.Current, defaultValue);
                    }

                    if (hasMore)
                    {
                        // Each new element is paired with the one read windowSize positions
                        // earlier; with windowSize 2 and a, b, c, d the results are (a, default),
                        // (b, default), (c, a), (d, b).
                        while (sourceEnumerator.MoveNext())
                        {
                            TSource previous = window.Dequeue();
                            yield return combiner(sourceEnumerator.Current, previous);
                            window.Enqueue(sourceEnumerator.Current);
                        }
                    }
                }
            }
        }

        private sealed class SeedCombiner<TSource, TResult>
        {
            public Func<TSource, TSource, TResult> Combiner;

            internal TResult Combine(ValueTuple<bool, TSource> first, ValueTuple<bool, TSource> second)
            {
                // The first tuple's flag is ignored; the second value becomes default(TSource)
                // when its flag is false.
                return Combiner(first.Item2, second.Item1 ? second.Item2 : default(TSource));
            }
        }

        private sealed partial class SeededWindowQuery<TSource, TResult>
        {
            public int windowSize;
            public IEnumerable<TSource> source;
            public Func<TSource, TSource, TResult> combiner;
            public TSource seed;

            /// <summary>
            /// Pairs each element with the element windowSize positions after it,
            /// or with the seed once the source is exhausted.
            /// </summary>
            internal IEnumerable<TResult> Scan()
            {
                Queue<TSource> window = new Queue<TSource>(windowSize);

                using (IEnumerator<TSource> sourceEnumerator = source.GetEnumerator())
                {
                    bool hasMore;
                    // MoveNext runs before the count test, so on a full queue the loop exits with
                    // Current already holding the next element, not yet queued.
                    while ((hasMore = sourceEnumerator.MoveNext()) && window.Count < windowSize)
                        window.Enqueue(sourceEnumerator.Current);

                    while (hasMore)
                    {
                        yield return combiner(window.Dequeue(), sourceEnumerator.Current);
                        window.Enqueue(sourceEnumerator.Current);
                        hasMore = sourceEnumerator.MoveNext();
                    }

                    // Elements with nothing windowSize ahead drain here; with windowSize 2 and a,
                    // b, c, d the output is (a, c), (b, d), (c, seed), (d, seed).
                    while (window.Count > 0)
                        yield return combiner(window.Dequeue(), seed);
                }
            }
        }
    }
}
