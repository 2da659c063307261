using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Weaver
    {
        internal static bool Get(ElementId first, ElementId second) => first == second;
    }
}
