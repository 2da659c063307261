namespace alleBex
{
    internal static class SetBranch0
    {
        internal static void Invoke(RouteSegment segment, WireSegment branch) => segment.Branch0 = branch;
    }
}
