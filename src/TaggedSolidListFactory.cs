using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TaggedSolidListFactory
    {
        internal static List<(Solid, ClearanceSolidBuilder.SegmentKind)> Get() => new List<(Solid, ClearanceSolidBuilder.SegmentKind)>();
    }
}
