using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorArrayFactory
    {
        internal static Connector[] CreateArray(int length) => new Connector[length];
    }
}
