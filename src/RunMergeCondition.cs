namespace alleBex
{
    /// <summary>
    /// Decides whether two electrical runs may be merged.
    /// </summary>
    internal delegate bool RunMergeCondition(ElectricalRun run1, ElectricalRun run2, bool isWithinSpacing);
}
