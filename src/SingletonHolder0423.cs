using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0423
    {
        internal static EdgeArray Invoke(Solid solid) => solid.Edges;
    }
}
