/*
 * Runs a lazy keyed join over two sequences that also yields the unmatched elements of each side,
 * and separately generates a sequence by applying a step function to a seed again and again.
 * KeyedJoinQuery holds the inputs and selectors, and its nested KeyedJoinIterator reads them
 * through Owner. On the first MoveNext the iterator turns Source into key/value pairs and a
 * lookup. It then walks InnerSource, giving one joined result per match or one fallback result for
 * an item with no match, and finally gives the Source pairs whose keys were never seen. For
 * example, Source pairs a:s1, a:s2, c:s3 with InnerSource items f1 (key a) and f2 (key b) give
 * ResultSelector(f1,s1), ResultSelector(f1,s2), SourceKeySelector(f2), InnerElementSelector(s3).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        private sealed partial class KeyedJoinQuery<TFirst, TSecond, TKey, TResult>
        {
            /// <summary>
            /// Read once, in full, through MakePair and ToArray on the first MoveNext, so it is
            /// buffered before InnerSource is touched.
            /// </summary>
            public IEnumerable<TSecond> Source;
            /// <summary>
            /// Builds each Source element's pair; the key is matched against InnerSource keys, and
            /// the value goes to ResultSelector or InnerElementSelector.
            /// </summary>
            public Func<TSecond, KeyValuePair<TKey, TSecond>> MakePair;
            /// <summary>
            /// Used by both the lookup and SeenKeys, so matching and the final unmatched check
            /// agree on key equality.
            /// </summary>
            public IEqualityComparer<TKey> KeyComparer;
            /// <summary>
            /// The driving sequence, read lazily one item per step; each item is keyed with
            /// InnerKeySelector.
            /// </summary>
            public IEnumerable<TFirst> InnerSource;
            public Func<TFirst, TKey> InnerKeySelector;
            public Func<TFirst, TSecond, TResult> ResultSelector;
            /// <summary>
            /// Produces the result for an InnerSource item whose key has no entry in the lookup.
            /// </summary>
            public Func<TFirst, TResult> SourceKeySelector;
            /// <summary>
            /// Produces the result for each buffered Source pair whose key no InnerSource item
            /// produced.
            /// </summary>
            public Func<TSecond, TResult> InnerElementSelector;

            private sealed partial class KeyedJoinIterator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IEnumerator, IDisposable
            {
                private int State;
                private TResult CurrentItem;
                private readonly int ThreadId;
                public KeyedJoinQuery<TFirst, TSecond, TKey, TResult> Owner;
                /// <summary>
                /// The materialized Source pairs, kept so the final pass can scan them in their
                /// original order without reading Source again.
                /// </summary>
                private KeyValuePair<TKey, TSecond>[] Pairs;
                private ILookup<TKey, TSecond> Lookup;
                /// <summary>
                /// Keys of every InnerSource item read so far, including items with no match; the
                /// final pass uses them as its filter.
                /// </summary>
                private HashSet<TKey> SeenKeys;
                private IEnumerator<TFirst> SourceEnumerator;
                /// <summary>
                /// The InnerSource item being matched; it stays set while ResultEnumerator walks
                /// its matches, so ResultSelector can pair it with each one.
                /// </summary>
                private TFirst SourceItem;
                private IEnumerator<TSecond> ResultEnumerator;
                /// <summary>
                /// Points at Pairs during the final pass and is cleared when that pass ends; Index
                /// is the position within it.
                /// </summary>
                private KeyValuePair<TKey, TSecond>[] Buffer;
                private int Index;

                [DebuggerHidden]
                public KeyedJoinIterator(int state)
                {
                    // ThreadId records the constructing thread so GetEnumerator can decide whether
                    // to hand out this same object.
                    State = state;
                    ThreadId = ThreadIds.Current();
                }

                [DebuggerHidden]
                void IDisposable.Dispose()
                {
                    // Only the listed state codes have enumerators open. A subset of them also has
                    // a ResultEnumerator, which is released first, and the finally releases
                    // SourceEnumerator even if that step throws.
                    int state = State;
                    if (state == StateCodes.Get(150712) || state == StateCodes.Get(150716) || state == StateCodes.Get(150720) || state == StateCodes.Get(150732))
                    {
                        try
                        {
                            if (state == StateCodes.Get(150716) || state == StateCodes.Get(150720))
                            {
                                DisposeInner();
                            }
                        }
                        finally
                        {
                            DisposeSource();
                        }
                    }
                }

                /// <summary>
                /// Resumes from the state saved by the previous call. Case 0 sets up, case 1
                /// continues the current item's matches, case 2 moves on after a fallback result,
                /// and case 3 continues the final pass.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    // Set before every return, so the finally disposes only when an exception
                    // escapes, such as one from a selector or a source.
                    bool finished = false;
                    try
                    {
                        int resumeState = this.State;
                        KeyedJoinQuery<TFirst, TSecond, TKey, TResult> owner = this.Owner;
                        switch (resumeState)
                        {
                            case 0:
                                this.State = StateCodes.Get(150708);
                                // ToArray forces all of Source here, so an exception from Source
                                // or MakePair surfaces on the first MoveNext.
                                this.Pairs = owner.Source.Select(owner.MakePair).ToArray();
                                // Values with duplicate keys are all kept in Source order, so an
                                // InnerSource item with two matches yields two results.
                                this.Lookup = this.Pairs.ToLookup(pair => pair.Key, pair => pair.Value, owner.KeyComparer);
                                this.SeenKeys = new HashSet<TKey>(owner.KeyComparer);
                                this.SourceEnumerator = owner.InnerSource.GetEnumerator();
                                this.State = StateCodes.Get(150712);
                                break;
                            case 1:
                                this.State = StateCodes.Get(150728);
                                // When ResultEnumerator runs out, control falls through to dispose
                                // it and advance InnerSource.
                                if (EnumeratorHelper.MoveNext(this.ResultEnumerator))
                                {
                                    this.CurrentItem = owner.ResultSelector(this.SourceItem, this.ResultEnumerator.Current);
                                    this.State = StateCodes.Get(150720);
                                    finished = true;
                                    return StateCodes.Get(150724) != 0;
                                }
                                break;
                            case 2:
                                this.State = StateCodes.Get(150740);
                                break;
                            case 3:
                                this.State = StateCodes.Get(150756);
                                break;
                            default:
                                finished = true;
                                return StateCodes.Get(150704) != 0;
                        }

                        // After cases 1 and 2, the previous item's match enumerator and the item
                        // itself are released before the next item is read; case 0 has neither
                        // yet.
                        if (resumeState == 1 || resumeState == 2)
                        {
                            this.DisposeInner();
                            this.ResultEnumerator = null;
                            this.SourceItem = default(TFirst);
                        }

                        // Case 3 skips InnerSource because it was exhausted before the final pass
                        // began.
                        if (resumeState != 3)
                        {
                            while (EnumeratorHelper.MoveNext(this.SourceEnumerator))
                            {
                                this.SourceItem = this.SourceEnumerator.Current;
                                TKey key = owner.InnerKeySelector(this.SourceItem);
                                // The key is recorded before matching, so it counts as seen
                                // whether or not it matches; HashSet.Add ignores a repeated key.
                                this.SeenKeys.Add(key);
                                // ILookup's indexer returns an empty sequence for an absent key,
                                // so no existence check is needed.
                                this.ResultEnumerator = this.Lookup[key].GetEnumerator();
                                this.State = StateCodes.Get(150716);
                                if (EnumeratorHelper.MoveNext(this.ResultEnumerator))
                                {
                                    this.CurrentItem = owner.ResultSelector(this.SourceItem, this.ResultEnumerator.Current);
                                    this.State = StateCodes.Get(150720);
                                    finished = true;
                                    return StateCodes.Get(150724) != 0;
                                }
                                // With no match, the empty enumerator is released and
                                // SourceKeySelector turns the item itself into a result, so every
                                // InnerSource item yields at least one result.
                                DisposeHelper.Dispose(this.ResultEnumerator);
                                this.CurrentItem = owner.SourceKeySelector(this.SourceItem);
                                this.State = StateCodes.Get(150732);
                                finished = true;
                                return StateCodes.Get(150736) != 0;
                            }
                            // InnerSource is exhausted, so its enumerator is released and the pass
                            // over the buffered pairs starts at StateCodes.Get(150744).
                            this.DisposeSource();
                            this.SourceEnumerator = null;
                            this.Buffer = this.Pairs;
                            this.Index = StateCodes.Get(150744);
                        }
                        else
                        {
                            // Resuming the final pass steps past the pair yielded last time.
                            this.Index = this.Index + StateCodes.Get(150760);
                        }

                        while (this.Index < this.Buffer.Length)
                        {
                            KeyValuePair<TKey, TSecond> pair = this.Buffer[this.Index];
                            // Pairs whose key any InnerSource item produced were already joined,
                            // so only the rest are emitted; with pair keys a, a, c and seen keys
                            // a, b, only the c pair passes.
                            if (!this.SeenKeys.Contains(pair.Key))
                            {
                                this.CurrentItem = owner.InnerElementSelector(pair.Value);
                                this.State = StateCodes.Get(150748);
                                finished = true;
                                return StateCodes.Get(150752) != 0;
                            }
                            this.Index = this.Index + StateCodes.Get(150760);
                        }
                        // Clearing the buffer ends the sequence; the lookup and SeenKeys remain
                        // referenced by the iterator.
                        this.Buffer = null;
                        finished = true;
                        return StateCodes.Get(150764) != 0;
                    }
                    finally
                    {
                        // Releases open enumerators when MoveNext exits through an exception.
                        if (!finished)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                private void DisposeSource()
                {
                    // Both dispose helpers overwrite State before releasing, so a disposed
                    // iterator is left in that state code rather than the one it was resumed from.
                    this.State = StateCodes.Get(150768);
                    if (this.SourceEnumerator != null)
                    {
                        DisposeHelper.Dispose(this.SourceEnumerator);
                    }
                }

                private void DisposeInner()
                {
                    this.State = StateCodes.Get(150772);
                    if (this.ResultEnumerator != null)
                    {
                        DisposeHelper.Dispose(this.ResultEnumerator);
                    }
                }

                TResult IEnumerator<TResult>.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return this.CurrentItem;
                    }
                }

                [DebuggerHidden]
                void IEnumerator.Reset()
                {
                    // Reset is not supported; starting over needs a new GetEnumerator call.
                    throw ExceptionFactory.Create();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return this.CurrentItem;
                    }
                }

                [DebuggerHidden]
                IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
                {
                    KeyedJoinIterator iterator;
                    // The object returns itself only when State equals StateCodes.Get(150776) and
                    // the caller is on the constructing thread. Otherwise a new iterator shares
                    // Owner but has its own cursor fields, so separate enumerations do not disturb
                    // each other.
                    if (this.State == StateCodes.Get(150776) && this.ThreadId == ThreadIds.Current())
                    {
                        this.State = StateCodes.Get(150780);
                        iterator = this;
                    }
                    else
                    {
                        iterator = new KeyedJoinIterator(StateCodes.Get(150784));
                        iterator.Owner = this.Owner;
                    }
                    return iterator;
                }

                [DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<TResult>)this).GetEnumerator();
                }
            }
        }

        /// <summary>
        /// Describes a sequence that starts at Seed and produces each later element by applying
        /// Step to the one before.
        /// </summary>
        private sealed class GeneratedSequence<T>
        {
            public T Seed;

            public Func<T, T> Step;

            internal IEnumerable<T> Generate()
            {
                // Nothing is computed here. Seed and Step are read through owner during MoveNext,
                // so changes made to them after Generate affect later reads.
                return new GeneratedSequence<T>.GeneratedSequenceEnumerator(StateCodes.Get(139280))
                {
                    owner = this
                };
            }

            private sealed class GeneratedSequenceEnumerator : IEnumerable<T>, IEnumerable, IEnumerator<T>, IEnumerator, IDisposable
            {
                private int state;

                private T current;

                private int initialThreadId;

                public GeneratedSequence<T> owner;

                private T nextValue;

                [DebuggerHidden]
                public GeneratedSequenceEnumerator(int state)
                {
                    this.state = state;
                    this.initialThreadId = ThreadIds.Current();
                }

                [DebuggerHidden]
                void IDisposable.Dispose()
                {
                }

                /// <summary>
                /// The first call yields Seed without calling Step, and each later call yields Step
                /// of the previous value; Seed 1 with Step x =&gt; x * 2 gives 1, 2, 4, 8. A state
                /// other than 0 or StateCodes.Get(150788) reports StateCodes.Get(150792) != 0
                /// without calling Step.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    int resumeState = this.state;
                    GeneratedSequence<T> sequence = this.owner;
                    if (resumeState != 0)
                    {
                        if (resumeState != StateCodes.Get(150788))
                        {
                            return StateCodes.Get(150792) != 0;
                        }
                        this.state = StateCodes.Get(150808);
                        // nextValue carries the last yielded value between calls; an exception
                        // from Step propagates with nothing to clean up, since Dispose is empty.
                        this.nextValue = sequence.Step(this.nextValue);
                    }
                    else
                    {
                        this.state = StateCodes.Get(150796);
                        this.nextValue = sequence.Seed;
                    }
                    this.current = this.nextValue;
                    this.state = StateCodes.Get(150800);
                    return StateCodes.Get(150804) != 0;
                }

                T IEnumerator<T>.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return this.current;
                    }
                }

                [DebuggerHidden]
                void IEnumerator.Reset()
                {
                    throw ExceptionFactory.Create();
                }

                object IEnumerator.Current
                {
                    [DebuggerHidden]
                    get
                    {
                        return this.current;
                    }
                }

                [DebuggerHidden]
                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    GeneratedSequence<T>.GeneratedSequenceEnumerator enumerator;
                    // Uses the same reuse rule as the join iterator: the object returns itself
                    // only for StateCodes.Get(150812) on the constructing thread, and otherwise a
                    // fresh enumerator shares owner.
                    if (this.state == StateCodes.Get(150812) && this.initialThreadId == ThreadIds.Current())
                    {
                        this.state = StateCodes.Get(150816);
                        enumerator = this;
                    }
                    else
                    {
                        enumerator = new GeneratedSequence<T>.GeneratedSequenceEnumerator(StateCodes.Get(150820));
                        enumerator.owner = this.owner;
                    }
                    return enumerator;
                }

                [DebuggerHidden]
                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }
    }
}
