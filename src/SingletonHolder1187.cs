using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class SingletonHolder1187
    {
        internal static string GetName(SystemTypeDataEntry entry) => entry.TypeName;
    }
}
