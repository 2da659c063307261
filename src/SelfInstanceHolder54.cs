using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder54
    {
        internal static GeometryElement Invoke(GeometryInstance instance) => instance.GetSymbolGeometry();
    }
}
