using System.Collections.Generic;

namespace alleBex
{
    internal sealed class SegmentGraph<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
        private readonly Dictionary<TVertex, List<TEdge>> outEdges = new Dictionary<TVertex, List<TEdge>>();

        internal void AddEdge(TEdge edge)
        {
            if (!outEdges.TryGetValue(edge.Source, out List<TEdge> edges))
            {
                edges = new List<TEdge>();
                outEdges[edge.Source] = edges;
            }
            edges.Add(edge);
        }

        /// <summary>
        /// Finds the path with the fewest edges from the source to the target.
        /// </summary>
        internal bool TryFindPath(TVertex source, TVertex target, out IEnumerable<TEdge> path)
        {
            Dictionary<TVertex, TEdge> reachedBy = new Dictionary<TVertex, TEdge>();
            HashSet<TVertex> visited = new HashSet<TVertex> { source };
            Queue<TVertex> pending = new Queue<TVertex>();
            pending.Enqueue(source);
            while (pending.Count > 0)
            {
                TVertex vertex = pending.Dequeue();
                if (EqualityComparer<TVertex>.Default.Equals(vertex, target))
                {
                    List<TEdge> edges = new List<TEdge>();
                    while (reachedBy.TryGetValue(vertex, out TEdge edge))
                    {
                        edges.Insert(0, edge);
                        vertex = edge.Source;
                    }
                    path = edges;
                    return true;
                }
                if (outEdges.TryGetValue(vertex, out List<TEdge> next))
                {
                    foreach (TEdge edge in next)
                    {
                        if (visited.Add(edge.Target))
                        {
                            reachedBy[edge.Target] = edge;
                            pending.Enqueue(edge.Target);
                        }
                    }
                }
            }
            path = null;
            return false;
        }
    }
}
