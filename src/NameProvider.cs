/*
 * Declares a delegate returning a string for an edge; TEdge is contravariant.
 */
namespace alleBex

{
	[Tracked]

	internal delegate string NameProvider<TVertex, in TEdge>([Tracked] TEdge edge)
		where TEdge : IEndpoints<TVertex>;
}
