using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1008
    {
        internal static IEnumerator<ElementId> Invoke(IEnumerable<ElementId> ids) => ids.GetEnumerator();
    }
}
