using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0953
    {
        internal static bool Invoke(Curve curve) => curve.IsBound;
    }
}
