using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder1102
    {
        internal static ConnectorProfileType ec843db10215560ed680d2d50c030093fc0(FabricationConfiguration configuration, int connectorId) => configuration.GetFabricationConnectorShape(connectorId);
    }
}
