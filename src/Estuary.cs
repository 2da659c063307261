using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Estuary
    {
        internal static XYZ Invoke(Transform transform) => transform.BasisZ;
    }
}
