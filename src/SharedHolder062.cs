using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder062
    {
        internal static Location Invoke(FamilyInstance instance) => instance.Location;
        internal static Location Get(FamilyInstance instance) => instance.Location;
    }
}
