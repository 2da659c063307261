namespace alleBex
{
    internal static class ComponentCaster2
    {
        internal static CurveBase AsComponent(WireSegment segment) => segment as CurveBase;
    }
}
