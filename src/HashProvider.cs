using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HashProvider
    {
        internal static int Invoke(ForgeTypeId id) => id.GetHashCode();
    }
}
