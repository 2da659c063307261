using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RequestQueue
    {
        internal static void Enqueue(Dictionary<ElementId, WireSegment> elementsById, ElementId id, WireSegment segment) => elementsById[id] = segment;
    }
}
