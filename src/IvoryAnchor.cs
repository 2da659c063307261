using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class IvoryAnchor
    {
        internal static ConnectorManager Invoke(MEPModel model) => model.ConnectorManager;
    }
}
