/*
 * Nested helpers for the partial SequenceCasts class: comparers that order three-element tuples by
 * a single element, a cached completed task, and a gate that limits concurrent asynchronous work.
 * Callers await SemaphoreGate.WaitAsync before doing work and call Release afterwards, and the
 * shared Default gate admits one caller per processor.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Collections;
using System.Threading;
namespace alleBex
{
    internal static partial class SequenceCasts
    {
        private static class TupleComparers<A, B, C>
        {
            /// <summary>
            /// Each comparer uses only one element's default comparer, so tuples that differ
            /// elsewhere compare equal; for example, (1,"b",x) against (1,"a",y) under
            /// Item1Comparer gives 0.
            /// </summary>
            public static readonly IComparer<(A, B, C)> Item1Comparer =
                Comparer<(A, B, C)>.Create((a, b) =>
                    Comparer<A>.Default
                                .Compare(a.Item1, b.Item1));
            public static readonly IComparer<(A,
                                              B,
                                              C)> Item2Comparer =
                Comparer<(A, B, C)>.Create((a, b) =>
                    Comparer<B>.Default
                                .Compare(a.Item2, b.Item2));
            public static readonly IComparer<(A,
                                              B,
                                              C)> Item3Comparer =
                Comparer<(A, B, C)>.Create((a, b) =>
                    Comparer<C>.Default
                            .Compare(a.Item3, b.Item3));
        }
        private static class CompletedTasks
        {
            /// <summary>
            /// This is a finished Task&lt;bool&gt; exposed as a plain Task, so paths that don't
            /// wait can return it without allocating a new task.
            /// </summary>
            public static readonly Task Completed = Task.FromResult(true);
        }
        private sealed class SemaphoreGate
        {
            private readonly SemaphoreSlim semaphore;
            private SemaphoreGate(SemaphoreSlim semaphore = null) { this.semaphore = semaphore; }
            /// <summary>
            /// The initial and maximum counts both equal count, so a Release without a matching
            /// wait throws SemaphoreFullException.
            /// </summary>
            public SemaphoreGate(int count) : this(new SemaphoreSlim(count, count)) { }
            public static readonly SemaphoreGate Default =
                                            new SemaphoreGate(Environment.ProcessorCount);
            public Task WaitAsync(CancellationToken cancel)
            {
                // With no semaphore the gate never blocks, but it still throws at once if
                // cancellation was already requested.
                if (semaphore is null)
                {
                    cancel.ThrowIfCancellationRequested();
                    return CompletedTasks.Completed;
                }
                return semaphore.WaitAsync(cancel);
            }
            /// <summary>
            /// Call this once for each WaitAsync that completed successfully.
            /// </summary>
            public void Release()
            {
                var sem = semaphore;
                if (sem is null) return;
                sem.Release();
            }
        }
    }
}
