/*
 * Exposes two graph-wide flags: whether edges are directed and whether parallel edges are allowed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

namespace alleBex
{
	internal interface IGraph5<TVertex, TEdge>
		where TEdge : IEndpoints<TVertex>
	{
		bool IsDirected { get; }

		bool AllowParallelEdges { get; }
	}
}
