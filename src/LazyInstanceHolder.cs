using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LazyInstanceHolder
    {
        internal static void Invoke(IList<ElementId> elementIds) => elementIds.Clear();
    }
}
