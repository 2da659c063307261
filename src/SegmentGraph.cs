namespace alleBex
{
    internal sealed class SegmentGraph<TVertex, TEdge>
    {
    }
}
