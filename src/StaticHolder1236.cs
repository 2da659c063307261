using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1236
    {
        internal static void Invoke(Connector connector, double radius) => connector.Radius = radius;
    }
}
