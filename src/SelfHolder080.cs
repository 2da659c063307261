using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder080
    {
        internal static XYZ Invoke(BoundingBoxXYZ box) => box.Max;
    }
}
