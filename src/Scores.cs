/*
 * Declares twelve sealed score classes and a ranking interface. Within this file, each class
 * carries only static readonly fields typed as itself, and ScoreDefaults is the one with two.
 * IScoreRanker describes lookups that map an item of type TItem to a double score.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal sealed class ZeroScore
    {
        internal static readonly ZeroScore Instance;
    }

    internal sealed class UnitScore
    {
        protected internal static readonly UnitScore Shared;
    }

    internal sealed class OneScore
    {
        internal static readonly OneScore Instance;
    }

    internal sealed class HalfScore
    {
        internal static readonly HalfScore Instance;
    }

    internal sealed class ScoreDefaults
    {
        internal static readonly ScoreDefaults Instance;
        /// <summary>
        /// Instance and Shared are distinct fields, so setting one leaves the other unchanged.
        /// </summary>
        protected internal static readonly ScoreDefaults Shared;
    }

    internal sealed class NegativeScore
    {
        internal static readonly NegativeScore Instance;
    }

    internal sealed class EmptyScore
    {
        internal static readonly EmptyScore Instance;
    }

    internal sealed class BaseScore
    {
        protected internal static readonly BaseScore Shared;
    }

    internal sealed partial class MaxScore
    {
        internal static readonly MaxScore Instance;
    }

    internal sealed class MinScore
    {
        internal static readonly MinScore Instance;
    }

    /// <summary>
    /// TryGetScore reports success through its bool and delivers the value through its out
    /// parameter, while GetScore returns the value directly.
    /// </summary>
    internal interface IScoreRanker<TItem>
    {
        [Metadata]
        bool TryGetScore([Tracked] TItem item, out double score);

        [Metadata]
        double GetScore([Tracked] TItem item);

        /// <summary>
        /// Each yielded pair holds an item as Key and its double score as Value.
        /// </summary>
        [Tracked]
        [Metadata]
        IEnumerable<KeyValuePair<TItem, double>> GetScores();
    }

    internal sealed class ScoreFallback
    {
        protected internal static readonly ScoreFallback Shared;
    }

    internal sealed partial class ScoreSentinel
    {
        protected internal static readonly ScoreSentinel Shared;
    }
}
