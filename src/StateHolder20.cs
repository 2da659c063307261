using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder20
    {
        internal static Dictionary<ElementId, ItemRecord> Get() => new Dictionary<ElementId, ItemRecord>();
    }
}
