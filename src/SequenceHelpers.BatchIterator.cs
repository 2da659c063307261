/*
 * Enumerates subsets of a source sequence as lists. BatchEnumerator is a hand-written state
 * machine that serves as both the sequence and its cursor. Its first MoveNext snapshots the
 * owner's Source into Buffer. Later calls walk every combination size below the buffer's count,
 * starting from a set value and growing by a set step, opening one GetKCombs enumerator per size,
 * and then set the whole buffer as the final batch. State records where the next call resumes and
 * when an inner enumerator is open and must be disposed.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraBars;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        private sealed partial class BatchIterator<T>
        {
            private sealed partial class BatchEnumerator : IEnumerable<IList<T>>, IEnumerator<IList<T>>
            {
                /// <summary>
                /// Resume point for MoveNext and the condition Dispose and GetEnumerator test; the
                /// literal cases 0 to 3 in MoveNext are the only values it branches on directly.
                /// </summary>
                private int State;
                private readonly int InitialThreadId;
                public BatchIterator<T> Owner;
                /// <summary>
                /// Snapshot of Owner.Source, so the source is enumerated once and later changes to
                /// it are not seen.
                /// </summary>
                private List<T> Buffer;
                /// <summary>
                /// Holds Buffer.Count; combination sizes stay below it, so the full buffer is
                /// produced separately at the end.
                /// </summary>
                private int RemainingInChunk;
                private int ChunkSize;
                private IList<T> CurrentBatch;
                private IEnumerator<IList<T>> InnerEnumerator;

                /// <summary>
                /// The thread id is recorded so GetEnumerator hands back this same instance only
                /// when the id still matches.
                /// </summary>
                public BatchEnumerator(int state)
                {
                    State = state;
                    InitialThreadId = ThreadIds.GetZero();
                }

                void IDisposable.Dispose()
                {
                    // These are the two states set while InnerEnumerator is open (after creating
                    // it and after yielding from it), so only then is there something to release.
                    if (State == StateCodes.GetConstant(153504) || State == StateCodes.GetConstant(153508))
                    {
                        DisposeInner();
                    }
                }

                bool IEnumerator.MoveNext()
                {
                    // Every normal return sets handled; if an exception leaves the try block
                    // instead, the finally disposes this enumerator so an open inner enumerator is
                    // released.
                    bool handled = false;
                    bool result;
                    try
                    {
                        bool resuming = false;
                        switch (State)
                        {
                            case 0:
                                State = StateCodes.GetConstant(153480);
                                // ToList copies the source once here, at the first MoveNext rather
                                // than at construction.
                                Buffer = Owner.Source.ToList();
                                RemainingInChunk = Buffer.Count;
                                CurrentBatch = new List<T>();
                                State = StateCodes.GetConstant(153484);
                                result = StateCodes.GetConstant(153488) != 0;
                                handled = true;
                                return result;
                            case 1:
                                State = StateCodes.GetConstant(153492);
                                // An empty source returns here, before any combination or the full
                                // buffer is produced.
                                if (RemainingInChunk == 0)
                                {
                                    result = StateCodes.GetConstant(153496) != 0;
                                    handled = true;
                                    return result;
                                }
                                ChunkSize = StateCodes.GetConstant(153500);
                                break;
                            case 2:
                                State = StateCodes.GetConstant(153516);
                                // Resuming skips creating a new inner enumerator on the first loop
                                // pass and goes straight to advancing the one left open by the
                                // previous call.
                                resuming = true;
                                break;
                            case 3:
                                State = StateCodes.GetConstant(153532);
                                result = StateCodes.GetConstant(153536) != 0;
                                handled = true;
                                return result;
                            default:
                                result = StateCodes.GetConstant(153476) != 0;
                                handled = true;
                                return result;
                        }

                        // For example, with three items and a starting size of 1 stepping by 1,
                        // sizes 1 and 2 are enumerated and size 3 falls through to the full buffer
                        // below.
                        while (resuming || ChunkSize < RemainingInChunk)
                        {
                            if (!resuming)
                            {
                                InnerEnumerator = GetKCombs(Buffer, ChunkSize).GetEnumerator();
                                State = StateCodes.GetConstant(153504);
                            }
                            resuming = false;

                            // Each combination is returned one per MoveNext call, leaving the
                            // inner enumerator open for the next call to resume.
                            if (EnumeratorHelper.MoveNextObject(InnerEnumerator))
                            {
                                CurrentBatch = InnerEnumerator.Current;
                                State = StateCodes.GetConstant(153508);
                                result = StateCodes.GetConstant(153512) != 0;
                                handled = true;
                                return result;
                            }

                            // Once a size is exhausted its enumerator is released and cleared
                            // before the size grows, so the next pass opens a fresh one.
                            DisposeInner();
                            InnerEnumerator = null;
                            ChunkSize = ChunkSize + StateCodes.GetConstant(153520);
                        }

                        CurrentBatch = Buffer;
                        State = StateCodes.GetConstant(153524);
                        result = StateCodes.GetConstant(153528) != 0;
                        handled = true;
                        return result;
                    }
                    finally
                    {
                        if (!handled)
                        {
                            ((IDisposable)this).Dispose();
                        }
                    }
                }

                private void DisposeInner()
                {
                    // State is changed before disposing, so Dispose's state check no longer
                    // matches this inner enumerator.
                    State = StateCodes.GetConstant(153540);
                    if (InnerEnumerator != null)
                    {
                        DisposeHelper.DisposeObject(InnerEnumerator);
                    }
                }

                IList<T> IEnumerator<IList<T>>.Current
                {
                    get { return CurrentBatch; }
                }

                void IEnumerator.Reset()
                {
                    // The snapshot and position can't be rewound; Reset throws the exception the
                    // factory builds.
                    throw ExceptionFactory.CreateNotSupported();
                }

                object IEnumerator.Current
                {
                    get { return CurrentBatch; }
                }

                IEnumerator<IList<T>> IEnumerable<IList<T>>.GetEnumerator()
                {
                    BatchEnumerator enumerator;
                    // Reusing this object is allowed only once, from a fresh state on the matching
                    // thread id; any other call gets an independent enumerator.
                    if (State == StateCodes.GetConstant(153544) && InitialThreadId == ThreadIds.GetZero())
                    {
                        State = StateCodes.GetConstant(153548);
                        enumerator = this;
                    }
                    else
                    {
                        // The new instance shares Owner but takes its own snapshot of Source on
                        // its first MoveNext.
                        enumerator = new BatchEnumerator(StateCodes.GetConstant(153552));
                        enumerator.Owner = Owner;
                    }
                    return enumerator;
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return ((IEnumerable<IList<T>>)this).GetEnumerator();
                }
            }
        }

        /// <summary>
        /// The subsets of items with the given size, each in the items' order.
        /// </summary>
        private static IEnumerable<IList<T>> GetKCombs<T>(IList<T> items, int size)
        {
            // Size zero yields exactly one empty list, which ends each recursive branch.
            if (size == 0)
            {
                yield return new List<T>();
                yield break;
            }
            // For items [a, b, c] and size 2: i = 0 pairs a with [b] and [c], giving [a, b] and
            // [a, c]; i = 1 pairs b with [c], giving [b, c]. If size exceeds Count the loop never
            // runs and nothing is yielded.
            for (int i = 0; i <= items.Count - size; i++)
            {
                foreach (IList<T> rest in GetKCombs(items.Skip(i + 1).ToList(), size - 1))
                {
                    List<T> combination = new List<T> { items[i] };
                    combination.AddRange(rest);
                    yield return combination;
                }
            }
        }

        private sealed class BatchSource<T>
        {
            public IEnumerable<T> Source;
            public int Size;

            internal IEnumerable<IList<T>> GetBatches()
            {
                // Source is copied once per enumeration, and each subset of exactly Size items is
                // passed on in GetKCombs order.
                foreach (var batch in GetKCombs(Source.ToList(), Size))
                {
                    yield return batch;
                }
            }
        }

        private sealed partial class JoinProjection<T1, T2, T3, T4, T5, T6, TResult>
        {
            /// <summary>
            /// These six sources and Selector, which takes one element from each, are read by the
            /// enumerator Combine creates.
            /// </summary>
            public IEnumerable<T2> SecondSource;
            public IEnumerable<T3> ThirdSource;
            public IEnumerable<T4> FourthSource;
            public IEnumerable<T5> FifthSource;
            public IEnumerable<T6> SixthSource;
            public IEnumerable<T1> FirstSource;
            public Func<T1, T2, T3, T4, T5, T6, TResult> Selector;

            internal IEnumerable<TResult> Combine()
            {
                // The enumerator gets this instance as Owner, which is how it reaches the sources
                // and Selector.
                return new JoinProjectionEnumerator(StateCodes.GetConstant(139412)) { Owner = this };
            }
        }
    }
}
