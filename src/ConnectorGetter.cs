using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectorGetter
    {
        internal static Line Invoke(ElementLine item) => item.Line;
    }
}
