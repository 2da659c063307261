/*
 * Two lazy, single-pass enumerators over a source sequence, each acting as both the enumerable and
 * its own enumerator. PaddedEnumerator yields padding items before the source's items whenever the
 * source holds fewer than Owner.Count items. When the source exposes a collection count, it pads
 * directly. Otherwise it reads up to Count items into a buffer, so the source is enumerated only
 * once. GuardedEnumerator passes the source's items through unchanged but throws the owner's error
 * when the item total differs from count.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        private sealed partial class PaddedSequence<T>
        {
            /// <summary>
            /// Enumerated at most once per enumerator; in the buffering path, its items after the
            /// first Count are streamed from the same enumerator.
            /// </summary>
            public IEnumerable<T> Source;
            /// <summary>
            /// Minimum length of the output; FillBuffer also uses it as the buffer size, so a
            /// negative value makes that array creation throw.
            /// </summary>
            public int Count;
            /// <summary>
            /// Receives the pad's position counter; when null, every pad is LastItem.
            /// </summary>
            public Func<int, T> Selector;
            public T LastItem;

            private sealed partial class PaddedEnumerator : IEnumerable<T>, IEnumerator<T>
            {
                private int state;
                private T currentItem;
                /// <summary>
                /// GetEnumerator returns this instance itself only on the thread that constructed
                /// it.
                /// </summary>
                private readonly int initialThreadId;
                public PaddedSequence<T> Owner;
                private IEnumerator<T> sourceEnumerator;
                /// <summary>
                /// Read-ahead of up to Count source items, needed because a shortfall is only known
                /// after reading them.
                /// </summary>
                private T[] buffer;
                /// <summary>
                /// Holds the number of pads in the known-count path, but the number of buffered
                /// items in the buffering path.
                /// </summary>
                private int filledCount;
                /// <summary>
                /// Cursor over pads and then over the buffer in the short-source path, or over the
                /// buffer in the full path.
                /// </summary>
                private int pendingCount;
                /// <summary>
                /// Pad cursor in the known-count path; in the short-source path it instead holds
                /// the total number of pads.
                /// </summary>
                private int index;

                public PaddedEnumerator(int state)
                {
                    this.state = state;
                    initialThreadId = ThreadIds.Current();
                }

                /// <summary>
                /// Which release runs depends on the stored state, so an enumerator disposed
                /// mid-iteration still disposes any open source enumerator.
                /// </summary>
                void IDisposable.Dispose()
                {
                    if (state == StateCodes.Get(151436) || state == StateCodes.Get(151440))
                    {
                        ReleaseSourceAfterIteration();
                    }
                    else if (state == StateCodes.Get(151456) || state == StateCodes.Get(151468) || state == StateCodes.Get(151484))
                    {
                        ReleaseSourceAfterFailure();
                    }
                }

                /// <summary>
                /// If Advance throws, completed stays false and the finally block disposes before
                /// the exception propagates, so the source enumerator is not left open.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    bool completed = false;
                    try
                    {
                        bool result = Advance();
                        completed = true;
                        return result;
                    }
                    finally
                    {
                        if (!completed)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                /// <summary>
                /// Each numbered case resumes just after a yield: 1 continues known-count padding,
                /// 2 the source after it, 3 the buffer, 4 the rest of a long source, 5 short-source
                /// padding, and 6 the buffer after it.
                /// </summary>
                private bool Advance()
                {
                    PaddedSequence<T> owner = Owner;
                    switch (state)
                    {
                        case 0:
                            state = StateCodes.Get(151412);
                            // A countable source lets padding be computed up front; a collection
                            // with Count or more items still goes through FillBuffer.
                            CollectionAdapter<T>? collection = CollectionViewExtensions.TryAsCollectionView<T>(owner.Source);
                            if (collection.HasValue)
                            {
                                int collectionCount = collection.Value.Count;
                                if (collectionCount < owner.Count)
                                {
                                    // For example, Count 5 and a collection of 3 gives 2 pads
                                    // ahead of the collection's items.
                                    filledCount = owner.Count - collectionCount;
                                    index = StateCodes.Get(151416);
                                    return PadKnownCount(owner);
                                }
                            }
                            return FillBuffer(owner);
                        case 1:
                            state = StateCodes.Get(151428);
                            index += StateCodes.Get(151432);
                            return PadKnownCount(owner);
                        case 2:
                            state = StateCodes.Get(151448);
                            return YieldSourceAfterPadding();
                        case 3:
                            state = StateCodes.Get(151476);
                            pendingCount += StateCodes.Get(151480);
                            return YieldBuffered();
                        case 4:
                            state = StateCodes.Get(151492);
                            return YieldRemainingSource();
                        case 5:
                            state = StateCodes.Get(151512);
                            pendingCount += StateCodes.Get(151516);
                            return PadShortSource(owner);
                        case 6:
                            state = StateCodes.Get(151532);
                            pendingCount += StateCodes.Get(151536);
                            return YieldBufferAfterPadding();
                        default:
                            return StateCodes.Get(151408) != 0;
                    }
                }

                /// <summary>
                /// Yields pads while index is below filledCount, then opens the source and
                /// continues with its items.
                /// </summary>
                private bool PadKnownCount(PaddedSequence<T> owner)
                {
                    if (index < filledCount)
                    {
                        currentItem = owner.Selector != null ? owner.Selector(index) : owner.LastItem;
                        state = StateCodes.Get(151420);
                        return StateCodes.Get(151424) != 0;
                    }
                    // The source is opened only once all pads are out, so it is not touched during
                    // padding.
                    sourceEnumerator = owner.Source.GetEnumerator();
                    state = StateCodes.Get(151436);
                    return YieldSourceAfterPadding();
                }

                private bool YieldSourceAfterPadding()
                {
                    if (EnumeratorHelper.MoveNext(sourceEnumerator))
                    {
                        currentItem = sourceEnumerator.Current;
                        state = StateCodes.Get(151440);
                        return StateCodes.Get(151444) != 0;
                    }
                    // At the end of the source, the enumerator is disposed and cleared, so a later
                    // Dispose has nothing left to release.
                    ReleaseSourceAfterIteration();
                    sourceEnumerator = null;
                    return StateCodes.Get(151540) != 0;
                }

                /// <summary>
                /// Reads at most Count items into the buffer; a shortfall switches to padding and
                /// then replays the buffer.
                /// </summary>
                private bool FillBuffer(PaddedSequence<T> owner)
                {
                    buffer = new T[owner.Count];
                    filledCount = StateCodes.Get(151452);
                    sourceEnumerator = owner.Source.GetEnumerator();
                    state = StateCodes.Get(151456);
                    // The Count bound leaves any further items in the open enumerator for
                    // YieldRemainingSource.
                    while (filledCount < owner.Count && EnumeratorHelper.MoveNext(sourceEnumerator))
                    {
                        buffer[filledCount] = sourceEnumerator.Current;
                        filledCount += StateCodes.Get(151460);
                    }
                    // The source ended early, so its enumerator is released now and only the
                    // buffer is replayed.
                    if (filledCount != owner.Count)
                    {
                        ReleaseSourceAfterFailure();
                        sourceEnumerator = null;
                        // With Count 5 and filledCount 3 after the loop, index becomes 2, the
                        // number of pads emitted before the 3 buffered items.
                        index = owner.Count - filledCount;
                        pendingCount = StateCodes.Get(151500);
                        return PadShortSource(owner);
                    }
                    pendingCount = StateCodes.Get(151464);
                    return YieldBuffered();
                }

                /// <summary>
                /// Replays buffered items, then hands over to the still-open source enumerator.
                /// </summary>
                private bool YieldBuffered()
                {
                    if (pendingCount < filledCount)
                    {
                        currentItem = buffer[pendingCount];
                        state = StateCodes.Get(151468);
                        return StateCodes.Get(151472) != 0;
                    }
                    return YieldRemainingSource();
                }

                /// <summary>
                /// The return value is taken before the release, which rewrites state.
                /// </summary>
                private bool YieldRemainingSource()
                {
                    if (EnumeratorHelper.MoveNext(sourceEnumerator))
                    {
                        currentItem = sourceEnumerator.Current;
                        state = StateCodes.Get(151484);
                        return StateCodes.Get(151488) != 0;
                    }
                    bool result = StateCodes.Get(151496) != 0;
                    ReleaseSourceAfterFailure();
                    return result;
                }

                /// <summary>
                /// Pads until pendingCount reaches index, then resets pendingCount to walk the
                /// buffer from its start.
                /// </summary>
                private bool PadShortSource(PaddedSequence<T> owner)
                {
                    if (pendingCount < index)
                    {
                        currentItem = owner.Selector == null ? owner.LastItem : owner.Selector(pendingCount);
                        state = StateCodes.Get(151504);
                        return StateCodes.Get(151508) != 0;
                    }
                    pendingCount = StateCodes.Get(151520);
                    return YieldBufferAfterPadding();
                }

                /// <summary>
                /// The buffer reference is dropped after the last item so its contents can be
                /// collected.
                /// </summary>
                private bool YieldBufferAfterPadding()
                {
                    if (pendingCount < filledCount)
                    {
                        currentItem = buffer[pendingCount];
                        state = StateCodes.Get(151524);
                        return StateCodes.Get(151528) != 0;
                    }
                    buffer = null;
                    return StateCodes.Get(151540) != 0;
                }

                /// <summary>
                /// State is rewritten before the dispose call, and the null check skips an
                /// enumerator that was never opened or is already cleared.
                /// </summary>
                private void ReleaseSourceAfterIteration()
                {
                    state = StateCodes.Get(151544);
                    if (sourceEnumerator != null)
                    {
                        DisposeHelper.Dispose(sourceEnumerator);
                    }
                }

                /// <summary>
                /// Same release as ReleaseSourceAfterIteration but with a different resulting
                /// state.
                /// </summary>
                private void ReleaseSourceAfterFailure()
                {
                    state = StateCodes.Get(151548);
                    if (sourceEnumerator != null)
                    {
                        DisposeHelper.Dispose(sourceEnumerator);
                    }
                }

                T IEnumerator<T>.Current
                {
                    get { return currentItem; }
                }

                /// <summary>
                /// Restarting is not supported; a new pass needs a new GetEnumerator call.
                /// </summary>
                void IEnumerator.Reset()
                {
                    throw ExceptionFactory.Create();
                }

                object IEnumerator.Current
                {
                    get { return currentItem; }
                }

                /// <summary>
                /// The first request on the creating thread, while state still has its initial
                /// value, reuses this instance; other requests get a fresh enumerator sharing
                /// Owner.
                /// </summary>
                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    if (state == StateCodes.Get(151552) && initialThreadId == ThreadIds.Current())
                    {
                        state = StateCodes.Get(151556);
                        return this;
                    }
                    return new PaddedEnumerator(StateCodes.Get(151560)) { Owner = Owner };
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<T>)this).GetEnumerator();
                }
            }
        }

        private sealed partial class SequenceGuard<T>
        {
            /// <summary>
            /// Enumerated once per GuardedEnumerator, opened on the first MoveNext.
            /// </summary>
            public IEnumerable<T> source;
            /// <summary>
            /// Exact number of items the source is required to hold.
            /// </summary>
            public int count;
            /// <summary>
            /// Called with (count, position) to build the exception that MoveNext throws.
            /// </summary>
            public Func<int, int, Exception> errorFactory;

            /// <summary>
            /// Nothing is read until the result is enumerated, so a count mismatch surfaces during
            /// iteration, not here.
            /// </summary>
            internal IEnumerable<T> GetGuardedItems()
            {
                return new GuardedEnumerator(StateCodes.Get(139312)) { owner = this };
            }

            private sealed partial class GuardedEnumerator : IEnumerable<T>, IEnumerator<T>
            {
                private int state;
                private T currentItem;
                private int initialThreadId;
                public SequenceGuard<T> owner;
                private int position;
                private IEnumerator<T> sourceEnumerator;

                public GuardedEnumerator(int state)
                {
                    this.state = state;
                    initialThreadId = ThreadIds.Current();
                }

                /// <summary>
                /// Disposes the source enumerator only in the states where one may be open.
                /// </summary>
                void IDisposable.Dispose()
                {
                    int currentState = state;
                    if (currentState == StateCodes.Get(151564) || currentState == StateCodes.Get(151568))
                    {
                        DisposeSourceEnumerator();
                    }
                }

                /// <summary>
                /// Yields the source's items and throws the owner's error once the source holds
                /// more items than count, or when it ends with fewer.
                /// </summary>
                bool IEnumerator.MoveNext()
                {
                    // The source is opened lazily; a null enumerator with nonzero state means the
                    // pass has ended, so false is returned.
                    if (sourceEnumerator == null)
                    {
                        if (state != 0)
                        {
                            return false;
                        }
                        sourceEnumerator = owner.source.GetEnumerator();
                        state = StateCodes.Get(151564);
                    }
                    if (sourceEnumerator.MoveNext())
                    {
                        // The check runs before currentItem is set, so an extra item is never
                        // exposed: with count 3 and five items, the fourth MoveNext throws
                        // errorFactory(3, 4).
                        position++;
                        if (position > owner.count)
                        {
                            throw owner.errorFactory(owner.count, position);
                        }
                        currentItem = sourceEnumerator.Current;
                        return true;
                    }
                    DisposeSourceEnumerator();
                    sourceEnumerator = null;
                    // With count 3 and two items, the third MoveNext disposes the source and
                    // throws errorFactory(3, 2).
                    if (position < owner.count)
                    {
                        throw owner.errorFactory(owner.count, position);
                    }
                    return false;
                }

                private void DisposeSourceEnumerator()
                {
                    // Setting -1 with the enumerator cleared makes any later MoveNext return false
                    // at the null check.
                    state = -1;
                    if (sourceEnumerator != null)
                    {
                        DisposeHelper.Dispose(sourceEnumerator);
                    }
                }

                T IEnumerator<T>.Current => currentItem;

                object IEnumerator.Current => currentItem;

                void IEnumerator.Reset()
                {
                    throw ExceptionFactory.Create();
                }

                IEnumerator<T> IEnumerable<T>.GetEnumerator()
                {
                    // The state passed in by GetGuardedItems marks an unused instance, which is
                    // reused once on its own thread; any other call starts a fresh pass at state
                    // 0.
                    if (state == StateCodes.Get(139312) && initialThreadId == ThreadIds.Current())
                    {
                        state = 0;
                        return this;
                    }
                    return new GuardedEnumerator(0) { owner = owner };
                }

                IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<T>)this).GetEnumerator();
            }
        }
    }
}
