using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder13
    {
        internal static string Apply(IGrouping<string, FamilySymbol> group) => group.Key;
    }
}
