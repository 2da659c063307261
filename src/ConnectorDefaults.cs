using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorDefaults
    {
        internal static readonly Connector Default = null;
    }
}
