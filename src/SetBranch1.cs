namespace alleBex
{
    internal static class SetBranch1
    {
        internal static void Invoke(RouteSegment segment, WireSegment branch) => segment.Branch1 = branch;
    }
}
