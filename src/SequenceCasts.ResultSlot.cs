/*
 * Declares private helpers of SequenceCasts: a slot holder that accepts a result once, a
 * three-step phase enum, and a delegate field kept per type pair.
 */
using System;

namespace alleBex
{
    internal static partial class SequenceCasts
    {
        private sealed partial class ResultSlot<TSource, ValidationResult>
        {
            public (bool, ValidationResult)[] slots;
            public string ArgumentName;

            internal void SetResult(ValidationResult result)
            {
                // Throws, naming ArgumentName, if the checked slot is already marked set;
                // otherwise stores the result flagged as set.
                if (slots[StateCodes.GetConstant(140800)].Item1)
                    throw Holder073.Create(Holder1053.Concat(ResourceStrings.Get(343511), ArgumentName, ResourceStrings.Get(417520)));

                slots[StateCodes.GetConstant(140796)] = (true, result);
            }
        }

        private enum Phase
        {
            Initial = 0,
            Running = 1,
            Completed = 2
        }

        private static class PairSwapper<TSource, TKey>
        {
            /// <summary>
            /// As a static field of a generic class, each TSource and TKey pair has its own Swap
            /// delegate.
            /// </summary>
            public static Func<TKey, TSource, (TKey, TSource)> Swap;
        }
    }
}
