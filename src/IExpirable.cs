namespace alleBex
{
    internal interface IExpirable<TVertex, TEdge> : IGraph5<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
    }
}
