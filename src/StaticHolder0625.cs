using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0625
    {
        internal static double Invoke(Connector connector) => connector.Radius;
    }
}
