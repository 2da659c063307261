/*
 * Three lazy sequence types share one pattern: each object is both the enumerable and, for its
 * first enumeration on the thread that created it, its own enumerator; later or cross-thread
 * GetEnumerator calls get a fresh instance. Callers fill the public fields, and GetEnumerator
 * copies them into private fields, so each enumeration runs on its own copy and later changes to
 * the public fields don't affect it. GeneratedSequence2 yields generator results without end,
 * ShuffledIterator yields a random selection of the source in random order, and FlattenIterator
 * enumerates the cast source repeatedly, a set number of times or forever. None of them supports
 * Reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        private sealed partial class GeneratedSequence2<T> :
            IEnumerable<T>,
            IEnumerable,
            IEnumerator<T>,
            IEnumerator,
            IDisposable
        {
            /// <summary>
            /// State values: -2 is what GetEnumerator checks before reusing this instance, 0 is a
            /// fresh enumerator, 1 is suspended after a yield, and -1 is finished or failed.
            /// </summary>
            private int state;
            private T current;
            private int initialThreadId;
            /// <summary>
            /// Per-enumeration copy of Generator, filled in by GetEnumerator; MoveNext reads only
            /// this copy.
            /// </summary>
            private Func<Random, T> generator;
            public Func<Random, T> Generator;
            private Random random;
            public Random RandomSource;

            [DebuggerHidden]
            public GeneratedSequence2(int state)
            {
                this.state = state;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
            }

            bool IEnumerator.MoveNext()
            {
                int state = this.state;
                // States 0 and 1 both lead to another generator call, so the sequence never ends
                // by itself; any other state ends it.
                if (state != 0)
                {
                    if (state != 1)
                    {
                        return false;
                    }
                    // State drops to -1 before the generator runs, so if the generator throws,
                    // later MoveNext calls return false instead of calling it again.
                    this.state = -1;
                }
                else
                {
                    this.state = -1;
                }
                this.current = this.generator(this.random);
                this.state = 1;
                return true;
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
                throw new NotSupportedException();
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
                SequenceHelpers.GeneratedSequence2<T> enumerator;
                // Reuse this object only for its first enumeration on the creating thread; every
                // other call gets a new instance at state 0, so enumerations never share progress.
                if (this.state == -2 && this.initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    this.state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new SequenceHelpers.GeneratedSequence2<T>(0);
                }
                enumerator.generator = this.Generator;
                enumerator.random = this.RandomSource;
                return enumerator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<T>)this).GetEnumerator();
            }
        }

        /// <summary>
        /// Yields Count items drawn at random from Source, in random order, or every source item
        /// shuffled when Count is null.
        /// </summary>
        private sealed class ShuffledIterator<T> :
            IEnumerable<T>,
            IEnumerable,
            IEnumerator<T>,
            IEnumerator,
            IDisposable
        {
            private int state;
            private T current;
            private int initialThreadId;
            private IEnumerable<T> source;
            public IEnumerable<T> Source;
            /// <summary>
            /// Null until the first MoveNext, which replaces it with the buffer length.
            /// </summary>
            private int? count;
            public int? Count;
            private Random random;
            public Random RandomSource;
            /// <summary>
            /// Holds the whole source, read on the first MoveNext; index walks its first count
            /// slots.
            /// </summary>
            private T[] buffer;
            private int index;

            [DebuggerHidden]
            public ShuffledIterator(int state)
            {
                this.state = state;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
            }

            bool IEnumerator.MoveNext()
            {
                int state = this.state;
                if (state != 0)
                {
                    if (state != 1)
                    {
                        return false;
                    }
                    this.state = -1;
                    this.index++;
                }
                else
                {
                    this.state = -1;
                    // The source is read only here, so any exception from enumerating it appears
                    // at the first MoveNext, not when the sequence is created.
                    this.buffer = this.source.ToArray<T>();
                    if (this.count == null)
                    {
                        this.count = this.buffer.Length;
                    }
                    // Asking for more items than the source holds throws; state is already -1, so
                    // later MoveNext calls return false.
                    if (this.buffer.Length < this.count)
                    {
                        throw ConstantHolder011.CreateException(ResourceStrings.GetString(342188), ResourceStrings.GetString(417296));
                    }
                    int position = 0;
                    int remaining = this.buffer.Length;
                    int last = remaining - 1;
                    while (position < this.count)
                    {
                        // Partial Fisher–Yates shuffle: last minus Next(remaining) lies between
                        // position and last. With 5 items and count 2, position 0 swaps with any
                        // slot 0..4 and position 1 with any slot 1..4, so slots 0 and 1 end up
                        // holding two distinct random items; the remaining slots are left as they
                        // are and never yielded.
                        int swapIndex = last - this.random.Next(remaining);
                        T item = this.buffer[position];
                        this.buffer[position] = this.buffer[swapIndex];
                        this.buffer[swapIndex] = item;
                        position++;
                        remaining--;
                    }
                    this.index = 0;
                }
                // A count of 0 or below skips the shuffle and ends here with no items.
                if (this.index < this.count)
                {
                    this.current = this.buffer[this.index];
                    this.state = 1;
                    return true;
                }
                return false;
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
                throw new NotSupportedException();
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
                SequenceHelpers.ShuffledIterator<T> enumerable;
                if (this.state == -2 && this.initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    this.state = 0;
                    enumerable = this;
                }
                else
                {
                    enumerable = new SequenceHelpers.ShuffledIterator<T>(0);
                }
                enumerable.source = this.Source;
                enumerable.random = this.RandomSource;
                enumerable.count = this.Count;
                return enumerable;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<T>)this).GetEnumerator();
            }
        }

        private sealed partial class FlattenIterator<T> :
            IEnumerable<T>,
            IEnumerable,
            IEnumerator<T>,
            IEnumerator,
            IDisposable
        {
            /// <summary>
            /// State values: 0 is fresh, -3 means the resource is held and the pass loop is
            /// running, -4 means an inner enumerator is open, 1 is suspended after a yield with
            /// that enumerator still open, and -1 is finished; Dispose relies on these values to
            /// release exactly what is still open.
            /// </summary>
            private int state;
            private T current;
            private int initialThreadId;
            private IEnumerable<T> source;
            public IEnumerable<T> Source;
            /// <summary>
            /// The loop decrements this copy, so the public Count never changes and each new
            /// enumeration gets the full number of passes.
            /// </summary>
            private int? count;
            public int? Count;
            private IEnumerable<T> innerSource;
            /// <summary>
            /// Set only when the cast sequence itself implements IDisposable; released once, after
            /// the last pass or on early disposal.
            /// </summary>
            private IDisposable resource;
            private IEnumerator<T> innerEnumerator;

            [DebuggerHidden]
            public FlattenIterator(int state)
            {
                this.state = state;
                this.initialThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                int state = this.state;
                // The inner enumerator is released only in the states where one is open (-4 and
                // 1); the resource is released in the finally block, so it is freed even if
                // disposing the enumerator throws.
                if (state == -4 || state == -3 || state == 1)
                {
                    try
                    {
                        if (state == -4 || state == 1)
                        {
                            this.DisposeEnumerator();
                        }
                    }
                    finally
                    {
                        this.DisposeResource();
                    }
                }
            }

            bool IEnumerator.MoveNext()
            {
                bool completed = false;
                try
                {
                    bool resuming;
                    int state = this.state;
                    if (state != 0)
                    {
                        if (state != 1)
                        {
                            completed = true;
                            return false;
                        }
                        // Resuming after a yield skips both the count check and GetEnumerator, so
                        // the current pass carries on where it stopped.
                        this.state = -4;
                        resuming = true;
                    }
                    else
                    {
                        this.state = -1;
                        this.innerSource = SequenceCasts.Cast<T>(this.source);
                        this.resource = this.innerSource as IDisposable;
                        this.state = -3;
                        resuming = false;
                    }
                    // The count test uses a postfix decrement: with count 3 it passes at 3, 2 and
                    // 1 and fails at 0, giving three passes. A null count gives passes without
                    // end, and 0 gives an empty sequence.
                    while (resuming || this.count == null || this.count-- > 0)
                    {
                        if (!resuming)
                        {
                            this.innerEnumerator = this.innerSource.GetEnumerator();
                            this.state = -4;
                        }
                        resuming = false;
                        if (this.innerEnumerator.MoveNext())
                        {
                            this.current = this.innerEnumerator.Current;
                            this.state = 1;
                            completed = true;
                            return true;
                        }
                        // One pass is finished: its enumerator is released, and the next loop
                        // iteration opens a fresh one over the same innerSource.
                        this.DisposeEnumerator();
                        this.innerEnumerator = null;
                    }
                    // All passes are done: the resource is released, and state -1 makes every
                    // later MoveNext return false.
                    this.DisposeResource();
                    this.resource = null;
                    completed = true;
                    return false;
                }
                finally
                {
                    // completed stays false only when an exception leaves the try block, and in
                    // that case Dispose frees whatever is still open.
                    if (!completed)
                    {
                        ((IDisposable)this).Dispose();
                    }
                }
            }

            private void DisposeResource()
            {
                // State moves to -1 before the release, so a second Dispose finds nothing left to
                // free.
                this.state = -1;
                if (this.resource != null)
                {
                    this.resource.Dispose();
                }
            }

            private void DisposeEnumerator()
            {
                // State drops to -3 before the release, so Dispose still frees the resource but
                // does not release this enumerator again.
                this.state = -3;
                if (this.innerEnumerator != null)
                {
                    ((IDisposable)this.innerEnumerator).Dispose();
                }
            }

            [DebuggerHidden]
            IEnumerator<T> IEnumerable<T>.GetEnumerator()
            {
                SequenceHelpers.FlattenIterator<T> enumerator;
                // Same reuse rule as the other two types; only source and count are copied, since
                // this type draws no random values.
                if (this.state == -2 && this.initialThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId)
                {
                    this.state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new SequenceHelpers.FlattenIterator<T>(0);
                }
                enumerator.source = this.Source;
                enumerator.count = this.Count;
                return enumerator;
            }

            [DebuggerHidden]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<T>)this).GetEnumerator();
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
                throw new NotSupportedException();
            }

            object IEnumerator.Current
            {
                [DebuggerHidden]
                get
                {
                    return this.current;
                }
            }
        }
    }
}
