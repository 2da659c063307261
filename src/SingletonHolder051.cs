using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder051
    {
        internal static UV Get(UV first, UV second) => first.Subtract(second);
    }
}
