namespace alleBex
{
    internal static class InstanceBox
    {
        internal static OrderedCurveChain Get(ClearanceSolidBuilder.RunSegment segment) => segment.curves;
    }
}
