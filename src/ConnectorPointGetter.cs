using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorPointGetter
    {
        internal static XYZ Invoke(Transform transform) => transform.BasisZ;
        internal static XYZ From(Transform transform) => transform.BasisZ;
    }
}
