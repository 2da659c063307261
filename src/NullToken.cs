using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NullToken
    {
        internal static ElementId[] Invoke(List<ElementId> elementIds) => elementIds.ToArray();
    }
}
