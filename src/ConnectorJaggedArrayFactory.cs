using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorJaggedArrayFactory
    {
        internal static Connector[][] Create(int length) => new Connector[length][];
    }
}
