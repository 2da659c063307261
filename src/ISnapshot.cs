namespace alleBex
{
    internal interface ISnapshot<TVertex, TEdge> : IGraph5<TVertex, TEdge>, IExpirable<TVertex, TEdge>, IVertexContainer<TVertex>
        where TEdge : IEndpoints<TVertex>
    {
    }
}
