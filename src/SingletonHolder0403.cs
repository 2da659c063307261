using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0403
    {
        internal static ISet<ElementId> Apply(Family family) => family.GetFamilySymbolIds();
    }
}
