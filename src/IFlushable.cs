namespace alleBex
{
    internal interface IFlushable<TVertex, TEdge> : IGraph5<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
    }
}
