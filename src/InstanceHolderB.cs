namespace alleBex
{
    internal static class InstanceHolderB
    {
        internal static ConduitRun Get(ClearanceSolidBuilder.RunSegment segment) => segment.run;
    }
}
