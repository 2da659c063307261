using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder302
    {
        internal static UV Get(double u, double v) => new UV(u, v);
    }
}
