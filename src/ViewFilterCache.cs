using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewFilterCache
    {
        internal static double Invoke(Connector connector) => connector.Radius;
    }
}
