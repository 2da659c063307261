using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DriftCrate
    {
        internal static Connector Call(ConnectorParameter parameter) => parameter.Connector;
    }
}
