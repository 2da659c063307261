using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConstantHolder613
    {
        internal static HashSet<ElementId> CreateIdSet() => new HashSet<ElementId>();
        internal static HashSet<ElementId> Invoke() => new HashSet<ElementId>();
    }
}
