using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace alleBex
{
    internal interface IGraphSegment
    {
        IReadOnlyList<ec167170532954175dac5c551bb5bcf5d60> OutEdges { get; }
        double Length { get; }
        void Refresh();

        XYZ Center { get; }
    }
}
