using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder312
    {
        internal static Autodesk.Revit.DB.ConnectorSet Invoke(ConnectorManager manager) => manager.Connectors;
    }
}
