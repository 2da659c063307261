using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class UvAdder
    {
        internal static UV Get(UV first, UV second) => first.Add(second);
    }
}
