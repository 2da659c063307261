using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0392
    {
        internal static ConnectorDomainType ec843db10215560ed680d2d50c030093fc0(FabricationConfiguration configuration, int connectorId) => configuration.GetFabricationConnectorDomain(connectorId);
    }
}
