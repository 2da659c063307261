/*
 * Declares a set of sealed tag classes, each holding one static readonly field typed as itself,
 * plus a generic delegate for routines that take a graph, a source vertex and a target vertex and
 * return one edge.
 */
namespace alleBex
{
	internal sealed partial class NodeTag
	{
		internal static readonly NodeTag Instance;
	}

	internal sealed class EdgeTag
	{
		internal static readonly EdgeTag Instance;
	}

	internal sealed partial class PathTag
	{
		internal static readonly PathTag Instance;
	}

	internal sealed class CostTag
	{
		protected internal static readonly CostTag Default;
	}

	internal sealed class DepthTag
	{
		internal static readonly DepthTag Instance;
	}

	internal sealed class WeightTag
	{
		internal static readonly WeightTag Instance;
	}

	internal sealed class LabelTag
	{
		protected internal static readonly LabelTag Default;
	}

	internal sealed class VisitTag
	{
		protected internal static readonly VisitTag Default;
	}

	internal sealed class QueueTag
	{
		protected internal static readonly QueueTag Default;
	}

	/// <summary>
	/// The delegate and each of its three parameters carry Tracked, and TEdge must implement
	/// IEndpoints over the same TVertex the graph uses.
	/// </summary>
	[Tracked]
	internal delegate TEdge PathFinder<TVertex, TEdge>([Tracked] IGraph4<TVertex, TEdge> graph, [Tracked] TVertex source, [Tracked] TVertex target)
		where TEdge : IEndpoints<TVertex>;

	internal sealed class StackTag
	{
		internal static readonly StackTag Instance;
	}

	internal sealed partial class FrontierTag
	{
		internal static readonly FrontierTag Instance;
	}
}
