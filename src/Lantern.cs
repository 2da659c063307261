using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class Lantern
    {
        internal static FamilySymbol Invoke(ConduitType conduitType) => conduitType.Elbow;
    }
}
