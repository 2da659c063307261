using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class MassSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.Mass;
    }
}
