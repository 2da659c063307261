using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder504
    {
        internal static Document Call(ConnectorQueries queries) => queries.Document;
    }
}
