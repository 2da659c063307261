using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TenthHolder
    {
        internal static Family Invoke(IGrouping<Family, FamilySymbol> group) => group.Key;
    }
}
