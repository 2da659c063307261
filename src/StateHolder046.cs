using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder046
    {
        internal static string ec843db10215560ed680d2d50c030093fc0(FabricationConfiguration configuration, int connectorId) => configuration.GetFabricationConnectorGroup(connectorId);
    }
}
