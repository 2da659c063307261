using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0644
    {
        internal static Connector Invoke(ConnectorLink link) => link.Connector;
    }
}
