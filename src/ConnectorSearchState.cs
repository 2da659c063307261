using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ConduitRouter
    {
        private sealed partial class ConnectorSearchState
        {
            public Connector[] connectors;

            public ConnectorRole role;

            public XYZ origin;
        }
    }
}
