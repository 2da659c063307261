using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0159
    {
        internal static double Invoke(Curve curve, int index) => curve.GetEndParameter(index);
    }
}
