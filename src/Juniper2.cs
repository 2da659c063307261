using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Juniper2
    {
        internal static XYZ Invoke(Connector connector) => connector.Origin;
        internal static XYZ Apply(Connector connector) => connector.Origin;
        internal static XYZ Call(Connector connector) => connector.Origin;
        internal static XYZ Get(Connector connector) => connector.Origin;
    }
}
