namespace alleBex
{
    internal static class RowEqualityHelper
    {
        internal static bool AreScheduleRowsEqual(ConnectorQueries.OffsetLimits first, ConnectorQueries.OffsetLimits second) => Equals(first, second);
    }
}
