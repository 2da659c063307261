using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TypeIdText
    {
        internal static string Get(ForgeTypeId id) => id.TypeId;
    }
}
