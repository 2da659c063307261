using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1142
    {
        internal static ForgeTypeId Get() => SpecTypeId.Current;
    }
}
