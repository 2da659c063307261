using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class ProtectedSentinelThree
    {
        internal static void Invoke(ConduitType conduitType, FamilySymbol symbol) => conduitType.Elbow = symbol;
    }
}
