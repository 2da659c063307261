using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GlobalKey
    {
        internal static (Level, double) Call(Dictionary<ElementId, (Level, double)> levels, ElementId levelId) => levels[levelId];
    }
}
