using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Zephyr2
    {
        internal static bool Invoke(FamilyInstance instance) => instance.IsValidObject;
    }
}
