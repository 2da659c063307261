using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointCombiner
    {
        internal static XYZ Invoke(XYZ point, XYZ offset) => point.Add(offset);
    }
}
