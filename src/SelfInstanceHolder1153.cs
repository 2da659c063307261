using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder1153
    {
        internal static Element Invoke(ConnectorEnd end) => end.Element;
    }
}
