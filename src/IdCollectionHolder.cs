using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IdCollectionHolder
    {
        internal static void Invoke(List<ElementId> target, IEnumerable<ElementId> items) => target.AddRange(items);
    }
}
