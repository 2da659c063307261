/*
 * Contract for a graph segment exposing outgoing edges, a length, a refresh call and a Revit 3D
 * center point.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal interface IGraphSegment
    {
        IReadOnlyList<GraphEdge> OutEdges { get; }
        double Length { get; }
        void Refresh();

        XYZ Center { get; }
    }
}
