using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder068
    {
        internal static Autodesk.Revit.DB.ConnectorSet Invoke(Connector connector) => connector.AllRefs;
    }
}
