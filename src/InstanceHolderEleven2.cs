using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolderEleven2
    {
        internal static XYZ Invoke(Face face, UV point) => face.ComputeNormal(point);
    }
}
