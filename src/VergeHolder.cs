using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VergeHolder
    {
        internal static GeometryElement Invoke(GeometryInstance instance) => instance.GetInstanceGeometry();
        internal static GeometryElement Call(GeometryInstance instance) => instance.GetInstanceGeometry();
        internal static GeometryElement GetInstanceGeometry(GeometryInstance instance) => instance.GetInstanceGeometry();
    }
}
