using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationPartChecks
    {
        internal static bool IsSupported(FabricationPart part) => part.ConnectorManager != null;
    }
}
