using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal static class ConnectorQueryDefaults
    {
        internal static ObjectType Run() => ObjectType.Element;
    }
}
