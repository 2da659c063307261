using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder06
    {
        internal static void Invoke(Connector connector, double radius) => connector.Radius = radius;
    }
}
