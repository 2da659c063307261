using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder024
    {
        internal static BoundingBoxXYZ Create() => new BoundingBoxXYZ();
    }
}
