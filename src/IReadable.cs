namespace alleBex
{
    internal interface IReadable<TVertex, TEdge> : IIncidenceGraph<TVertex, TEdge>, IVertexContainer<TVertex>
        where TEdge : IEndpoints<TVertex>
    {
    }
}
