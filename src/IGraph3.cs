/*
 * Defines a generic graph contract that merges many reading, writing, indexing, observing and
 * snapshot interfaces into one type. It adds root, parent and connectivity queries over TNode
 * nodes and TEdge edges, and ties each edge type to the node type through IEndpoints<TNode>.
 */
using DevExpress.XtraEditors;
using alleBex.Models.PackageStore.VersionUpgrade;
using System.Windows;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Interop;

namespace alleBex
{
    internal interface IGraph3<TNode, TEdge> : IReadable<TNode, TEdge>, IWritable<TNode, TEdge>, IEntityIndex<TNode, TEdge>, IFlushable<TNode, TEdge>, IGraph5<TNode, TEdge>, IGraph2<TNode, TEdge>, IIncidenceGraph<TNode, TEdge>, IFilter<TNode>, IObservableList<TNode>, IVertexContainer<TNode>, IEntityRepository<TNode, TEdge>, IItemCollection<TNode, TEdge>, IExpirable<TNode, TEdge>, ISnapshot<TNode, TEdge>, IEventSource<TNode, TEdge>, IGraph4<TNode, TEdge> where TEdge : IEndpoints<TNode> {
        [Cached]
        TNode Root {
            get;
        }

        /// <summary>
        /// GetParent and FindEdge return one value for each node, so every implementer decides what
        /// to return for the root or for a node with no match.
        /// </summary>
        [Metadata]
        [Cached]
        TNode GetParent([Tracked] TNode node);

        [Cached]
        [Metadata]
        TEdge FindEdge([Tracked] TNode node);

        /// <summary>
        /// RemoveEdge and AddEdge report their outcome as a bool, and the implementer decides what
        /// false means.
        /// </summary>
        [Metadata]
        bool RemoveEdge([Tracked] TEdge edge);

        [Metadata]
        bool AddEdge([Tracked] TEdge edge);

        [Metadata]
        bool AreConnected([Tracked] TNode source, [Tracked] TNode target);

        /// <summary>
        /// The result is an int, and the contract leaves open how an unreachable pair is reported.
        /// </summary>
        [Metadata]
        int Distance([Tracked] TNode source, [Tracked] TNode target);

        [Metadata]
        bool ContainsNode([Tracked] TNode node);

        /// <summary>
        /// These queries return IEnumerable, so callers may get a lazy sequence rather than a fixed
        /// collection.
        /// </summary>
        [Tracked]
        [Metadata]
        [Params]
        System.Collections.Generic.IEnumerable<TEdge> GetEdges([Tracked] TNode node);

        [Tracked]
        [Params]
        [Metadata]
        System.Collections.Generic.IEnumerable<TNode> GetNeighbors([Tracked] TNode node);
    }
}
