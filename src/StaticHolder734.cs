using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder734
    {
        internal static XYZ Invoke(BoundingBoxXYZ box) => box.Min;
    }
}
