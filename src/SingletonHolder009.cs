using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder009
    {
        internal static ForgeTypeId Get() => SpecTypeId.Time;
    }
}
