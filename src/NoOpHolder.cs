namespace alleBex
{
    internal static class NoOpHolder
    {
        internal static readonly ClearanceSolidBuilder.ClearanceSegment[] Value = null;
    }
}
