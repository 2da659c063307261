/*
 * Declares numbered outcome codes for a run, plus a lookup contract that tries to find a successor
 * edge for a vertex, searching either a graph or a supplied edge sequence.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using Autodesk.Revit.UI;
namespace alleBex
{
    internal enum RunStatus
    {
        /// <summary>
        /// Success is 0, so a default-initialised RunStatus reads as Success.
        /// </summary>
        Success                                                        = 0,
        ConfigError                                                    = 1,
        MissingFamily                                                  = 2,
        Thrown                                                         = 3,
        TryDifferentAngle                                              = 4,
        RunOutOfAngle                                                  = 5,
        OtherFailure                                                   = 6
    }
    /// <summary>
    /// The constraint ties each edge type to endpoints of the same vertex type.
    /// </summary>
    internal interface ILookupSource<TVertex, TEdge>
        where TEdge : IEndpoints<TVertex>
    {
        [Metadata]
        [ContractAnnotation("=> true, successor:notnull;=> false, successor:null")]
        bool TryLookup([Tracked] IIncidenceGraph<TVertex, TEdge> graph, [Tracked] TVertex vertex, out TEdge successor);
        /// <summary>
        /// Same contract as the graph overload: true gives a non-null successor, false gives null.
        /// </summary>
        [ContractAnnotation("=> true, successor:notnull;=> false, successor:null")]
        [Metadata]
        bool TryLookup([Params] [Tracked] System.Collections.Generic.IEnumerable<TEdge> edges, [Tracked] TVertex vertex, out TEdge successor);
    }
}
