using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder513
    {
        internal static void Invoke(Connector connector, double radius) => connector.Radius = radius;
    }
}
