/*
 * Declares adjacency lookups: testing whether a vertex is in the graph and enumerating the edges
 * adjacent to it.
 */
using System.Collections;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System;
using System.Diagnostics.Contracts;

namespace alleBex
{
	/// <summary>
	/// The in and out variance is valid because vertices are only inputs and edges only outputs.
	/// </summary>
	internal interface IGraphAdjacency<in TVertex, out TEdge>
		where TVertex : ICloneable
		where TEdge : IEndpoints<TVertex>
	{
		bool ContainsVertex([Tracked] TVertex vertex);

		[Tracked, Params]
		System.Collections.Generic.IEnumerable<TEdge> GetAdjacentEdges([Tracked] TVertex vertex);
	}
}
