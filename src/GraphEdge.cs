namespace alleBex
{
    /// <summary>
    /// An edge of the segment graph, joining two segments.
    /// </summary>
    internal sealed class GraphEdge : IEndpoints<IGraphSegment>
    {
        public GraphEdge(IGraphSegment source, IGraphSegment target)
        {
            Source = source;
            Target = target;
        }

        public IGraphSegment Source { get; }

        public IGraphSegment Target { get; }
    }
}
