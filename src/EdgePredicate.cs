namespace alleBex
{
    internal delegate bool EdgePredicate<TVertex, in TEdge>([Tracked] TEdge edge) where TEdge : IEndpoints<TVertex>;
}
