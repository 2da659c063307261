using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0973
    {
        internal static ForgeTypeId Get() => SpecTypeId.Length;
        
        internal static ForgeTypeId GetInstance() => SpecTypeId.Length;
    }
}
