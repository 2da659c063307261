/*
 * Lazily produces every combination of one item from each of six sequences and passes each
 * combination through the owner's Selector, with the sixth position varying fastest. MoveNext is a
 * resumable state machine. The first call stores the second through sixth sources and opens the
 * first. Nested loops then walk the enumerators and return after each projected item, keeping the
 * open enumerators and chosen items in fields so the next call picks up at the innermost loop. The
 * instance serves as both the sequence and its enumerator. Either Dispose or running out of
 * combinations releases the enumerators and the scopes taken from the stored sources.
 */
namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        private sealed partial class JoinProjection<T1, T2, T3, T4, T5, T6, TResult>
        {
            private sealed partial class JoinProjectionEnumerator : System.Collections.Generic.IEnumerable<TResult>, System.Collections.IEnumerable, System.Collections.Generic.IEnumerator<TResult>, System.Collections.IEnumerator, System.IDisposable
            {
                /// <summary>
                /// Position in the state machine. The constructor sets it, MoveNext and
                /// GetEnumerator compare it with values from StateCodes, and Dispose ends it at -1.
                /// </summary>
                private int State;
                private TResult Current;
                /// <summary>
                /// Thread that created the instance; GetEnumerator hands out this same object only
                /// when called from that thread, otherwise it builds a fresh one.
                /// </summary>
                private readonly int InitialThreadId;
                /// <summary>
                /// Supplies the six sources and Selector; set through the object initializer and
                /// copied onto any fresh enumerator that GetEnumerator builds.
                /// </summary>
                public JoinProjection<T1, T2, T3, T4, T5, T6, TResult> Owner;
                /// <summary>
                /// Second to sixth sources as returned by SequenceCasts.Memoize; they are held
                /// because each one is enumerated again for every item of the loop that encloses
                /// it.
                /// </summary>
                private System.Collections.Generic.IEnumerable<T2> Source2;
                private System.Collections.Generic.IEnumerable<T3> Source3;
                private System.Collections.Generic.IEnumerable<T4> Source4;
                private System.Collections.Generic.IEnumerable<T5> Source5;
                private System.Collections.Generic.IEnumerable<T6> Source6;
                /// <summary>
                /// Scope1 through Scope5 come from DisposableCast.AsDisposable on Source2 through
                /// Source6 in turn, so Scope1 pairs with the second source and Scope5 with the
                /// sixth.
                /// </summary>
                private System.IDisposable Scope1;
                private System.IDisposable Scope2;
                private System.IDisposable Scope3;
                private System.IDisposable Scope4;
                private System.IDisposable Scope5;
                /// <summary>
                /// One open enumerator per nesting level; a non-null field means that level is
                /// mid-walk and must be disposed if enumeration stops.
                /// </summary>
                private System.Collections.Generic.IEnumerator<T1> Enumerator1;
                private System.Collections.Generic.IEnumerator<T2> Enumerator2;
                private System.Collections.Generic.IEnumerator<T3> Enumerator3;
                private System.Collections.Generic.IEnumerator<T4> Enumerator4;
                private System.Collections.Generic.IEnumerator<T5> Enumerator5;
                private System.Collections.Generic.IEnumerator<T6> Enumerator6;
                /// <summary>
                /// Items already chosen at the outer five levels, kept in fields because MoveNext
                /// returns from inside the innermost loop and needs them again on the next call;
                /// the sixth item is used at once and stays local.
                /// </summary>
                private T1 Item1;
                private T2 Item2;
                private T3 Item3;
                private T4 Item4;
                private T5 Item5;

                public JoinProjectionEnumerator(int state)
                {
                    State = state;
                    InitialThreadId = ThreadIds.Current();
                }

                /// <summary>
                /// Releases every enumerator and cached source still open, innermost first.
                /// </summary>
                void System.IDisposable.Dispose()
                {
                    // Enumerators are released before the scopes of the sources they were opened
                    // from; each helper skips null fields, so a level that was never opened is
                    // simply passed over.
                    DisposeEnumerator6();
                    DisposeEnumerator5();
                    DisposeEnumerator4();
                    DisposeEnumerator3();
                    DisposeEnumerator2();
                    DisposeEnumerator1();
                    DisposeFifthSource();
                    DisposeFourthSource();
                    DisposeThirdSource();
                    DisposeSecondSource();
                    DisposeFirstSource();
                    State = -1;
                }

                private void DisposeEnumerator1() => Enumerator1?.Dispose();

                private void DisposeEnumerator2() => Enumerator2?.Dispose();

                private void DisposeEnumerator3() => Enumerator3?.Dispose();

                private void DisposeEnumerator4() => Enumerator4?.Dispose();

                private void DisposeEnumerator5() => Enumerator5?.Dispose();

                private void DisposeEnumerator6() => Enumerator6?.Dispose();

                TResult System.Collections.Generic.IEnumerator<TResult>.Current => Current;

                object System.Collections.IEnumerator.Current => Current;

                void System.Collections.IEnumerator.Reset()
                {
                    // Restarting is not supported; a new pass needs another GetEnumerator call.
                    throw ExceptionFactory.CreateNotSupported();
                }

                System.Collections.Generic.IEnumerator<TResult> System.Collections.Generic.IEnumerable<TResult>.GetEnumerator()
                {
                    // Only a call that finds State equal to this StateCodes value and comes from
                    // the creating thread claims this instance and resets State to 0. Any other
                    // call gets a separate enumerator sharing Owner, so two callers never share
                    // loop position.
                    if (State == StateCodes.GetValue(139412) && InitialThreadId == ThreadIds.Current())
                    {
                        State = 0;
                        return this;
                    }
                    return new JoinProjectionEnumerator(0) { Owner = Owner };
                }

                System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() =>
                    ((System.Collections.Generic.IEnumerable<TResult>)this).GetEnumerator();

                bool System.Collections.IEnumerator.MoveNext()
                {
                    // Set before every normal return; if it is still false in the finally block,
                    // an exception escaped and the instance disposes itself.
                    bool completed = false;
                    try
                    {
                        JoinProjection<T1, T2, T3, T4, T5, T6, TResult> owner = Owner;
                        bool resuming = false;
                        // State 0 means setup must run. A state equal to the StateCodes value
                        // checked below resumes the loops, and any other state returns at once
                        // without touching the sources.
                        if (State != 0)
                        {
                            if (State != StateCodes.GetValue(153740))
                            {
                                completed = true;
                                return StateCodes.GetValue(153744) != 0;
                            }
                            State = StateCodes.GetValue(153804);
                            // With resuming set, every loop skips its MoveNext and item fetch and
                            // drops straight into the innermost loop, where Enumerator6 advances
                            // past the item returned last time.
                            resuming = true;
                        }
                        else
                        {
                            State = StateCodes.GetValue(153748);
                            // The second to sixth sources are stored before the first is opened,
                            // so each deeper level has its stored source ready when first entered.
                            Source2 = SequenceCasts.Memoize(owner.SecondSource);
                            Scope1 = DisposableCast.AsDisposable(Source2);
                            State = StateCodes.GetValue(153752);
                            Source3 = SequenceCasts.Memoize(owner.ThirdSource);
                            Scope2 = DisposableCast.AsDisposable(Source3);
                            State = StateCodes.GetValue(153756);
                            Source4 = SequenceCasts.Memoize(owner.FourthSource);
                            Scope3 = DisposableCast.AsDisposable(Source4);
                            State = StateCodes.GetValue(153760);
                            Source5 = SequenceCasts.Memoize(owner.FifthSource);
                            Scope4 = DisposableCast.AsDisposable(Source5);
                            State = StateCodes.GetValue(153764);
                            Source6 = SequenceCasts.Memoize(owner.SixthSource);
                            Scope5 = DisposableCast.AsDisposable(Source6);
                            State = StateCodes.GetValue(153768);
                            // The first source is walked only once, so it is enumerated directly
                            // instead of being stored.
                            Enumerator1 = owner.FirstSource.GetEnumerator();
                            State = StateCodes.GetValue(153772);
                        }

                        // Example: FirstSource {a, b}, SecondSource {x, y}, and the other four
                        // sources with one item each give four results in the order (a,x), (a,y),
                        // (b,x), (b,y), with the single items filling the remaining slots. If any
                        // source is empty, no result is produced at all.
                        while (resuming || EnumeratorHelper.MoveNext(Enumerator1))
                        {
                            if (!resuming)
                            {
                                Item1 = Enumerator1.Current;
                                // A fresh enumerator over the stored second source is opened for
                                // every first item, so each pairing is reached.
                                Enumerator2 = Source2.GetEnumerator();
                                State = StateCodes.GetValue(153776);
                            }
                            while (resuming || EnumeratorHelper.MoveNext(Enumerator2))
                            {
                                if (!resuming)
                                {
                                    Item2 = Enumerator2.Current;
                                    Enumerator3 = Source3.GetEnumerator();
                                    State = StateCodes.GetValue(153780);
                                }
                                while (resuming || EnumeratorHelper.MoveNext(Enumerator3))
                                {
                                    if (!resuming)
                                    {
                                        Item3 = Enumerator3.Current;
                                        Enumerator4 = Source4.GetEnumerator();
                                        State = StateCodes.GetValue(153784);
                                    }
                                    while (resuming || EnumeratorHelper.MoveNext(Enumerator4))
                                    {
                                        if (!resuming)
                                        {
                                            Item4 = Enumerator4.Current;
                                            Enumerator5 = Source5.GetEnumerator();
                                            State = StateCodes.GetValue(153788);
                                        }
                                        while (resuming || EnumeratorHelper.MoveNext(Enumerator5))
                                        {
                                            if (!resuming)
                                            {
                                                Item5 = Enumerator5.Current;
                                                Enumerator6 = Source6.GetEnumerator();
                                                State = StateCodes.GetValue(153792);
                                            }
                                            // Cleared only here, once every outer loop has been
                                            // re-entered without advancing, so later passes
                                            // advance their enumerators normally.
                                            resuming = false;
                                            if (EnumeratorHelper.MoveNext(Enumerator6))
                                            {
                                                T6 item6 = Enumerator6.Current;
                                                // Selector runs once per combination, at the moment
                                                // MoveNext reaches it. An exception from Selector
                                                // leaves completed false, so the whole instance is
                                                // disposed.
                                                Current = owner.Selector(Item1, Item2, Item3, Item4, Item5, item6);
                                                State = StateCodes.GetValue(153796);
                                                completed = true;
                                                return StateCodes.GetValue(153800) != 0;
                                            }
                                            // When a level runs out, its enumerator is disposed
                                            // and nulled and the enclosing level's item is cleared
                                            // before the enclosing loop advances; nulling keeps
                                            // Dispose from releasing the same enumerator again.
                                            DisposeEnumerator6();
                                            Enumerator6 = null;
                                            Item5 = default(T5);
                                        }
                                        DisposeEnumerator5();
                                        Enumerator5 = null;
                                        Item4 = default(T4);
                                    }
                                    DisposeEnumerator4();
                                    Enumerator4 = null;
                                    Item3 = default(T3);
                                }
                                DisposeEnumerator3();
                                Enumerator3 = null;
                                Item2 = default(T2);
                            }
                            DisposeEnumerator2();
                            Enumerator2 = null;
                            Item1 = default(T1);
                        }
                        // All combinations are done. The first enumerator and the five scopes are
                        // released, and each scope field is then replaced with
                        // DisposableHolder.Disposable instead of keeping the released one.
                        DisposeEnumerator1();
                        Enumerator1 = null;
                        DisposeFifthSource();
                        Scope5 = DisposableHolder.Disposable;
                        DisposeFourthSource();
                        Scope4 = DisposableHolder.Disposable;
                        DisposeThirdSource();
                        Scope3 = DisposableHolder.Disposable;
                        DisposeSecondSource();
                        Scope2 = DisposableHolder.Disposable;
                        DisposeFirstSource();
                        Scope1 = DisposableHolder.Disposable;
                        completed = true;
                        return StateCodes.GetValue(153808) != 0;
                    }
                    finally
                    {
                        // Runs the full release chain, including enumerators still open at deeper
                        // levels when the exception escaped.
                        if (!completed)
                        {
                            ((System.IDisposable)this).Dispose();
                        }
                    }
                }

                private void DisposeFirstSource()
                {
                    // Each source helper first moves State to its own value and then releases its
                    // scope only if one was taken, so it also works during Dispose when setup
                    // stopped before reaching that source.
                    State = StateCodes.GetValue(153812);
                    if (Scope1 != null)
                    {
                        DisposeHelper.Dispose(Scope1);
                    }
                }

                private void DisposeSecondSource()
                {
                    State = StateCodes.GetValue(153816);
                    if (Scope2 != null)
                    {
                        DisposeHelper.Dispose(Scope2);
                    }
                }

                private void DisposeThirdSource()
                {
                    State = StateCodes.GetValue(153820);
                    if (Scope3 != null)
                    {
                        DisposeHelper.Dispose(Scope3);
                    }
                }

                private void DisposeFourthSource()
                {
                    State = StateCodes.GetValue(153824);
                    if (Scope4 != null)
                    {
                        DisposeHelper.Dispose(Scope4);
                    }
                }

                private void DisposeFifthSource()
                {
                    State = StateCodes.GetValue(153828);
                    if (Scope5 != null)
                    {
                        DisposeHelper.Dispose(Scope5);
                    }
                }
            }
        }
    }
}
