using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedInstanceHolder016
    {
        internal static IEnumerable<(Level, double)> Call(Dictionary<ElementId, (Level, double)> levels) => levels.Values;
    }
}
