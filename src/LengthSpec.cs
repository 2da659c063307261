using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LengthSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.Length;
    }
}
