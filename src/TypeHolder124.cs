using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TypeHolder124
    {
        internal static List<ElementId> Invoke() => new List<ElementId>();
        internal static List<ElementId> Get() => new List<ElementId>();
    }
}
