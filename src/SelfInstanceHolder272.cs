using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder272
    {
        internal static Sleeve[] Invoke(ref KeyValuePair<ElementId, Sleeve[]> entry) => entry.Value;
    }
}
