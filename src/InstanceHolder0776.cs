using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0776
    {
        internal static Transform Invoke(Face face, UV point) => face.ComputeDerivatives(point);
    }
}
