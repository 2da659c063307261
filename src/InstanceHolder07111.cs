using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder07111
    {
        internal static double Invoke(Arc arc) => arc.Radius;
    }
}
