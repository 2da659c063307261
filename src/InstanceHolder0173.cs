using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0173
    {
        internal static Transform Call(Connector connector) => connector.CoordinateSystem;
        internal static Transform GetValue(Connector connector) => connector.CoordinateSystem;
        internal static Transform Invoke(Connector connector) => connector.CoordinateSystem;
        internal static Transform Get(Connector connector) => connector.CoordinateSystem;
    }
}
