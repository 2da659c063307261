using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder713
    {
        internal static XYZ Invoke(Transform transform, XYZ point) => transform.OfPoint(point);
    }
}
