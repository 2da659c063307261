using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class KelpSink
    {
        internal static XYZ Invoke(Transform transform) => transform.BasisY;
    }
}
