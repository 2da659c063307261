using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder113
    {
        internal static bool Invoke(ForgeTypeId first, ForgeTypeId second) => first == second;
    }
}
