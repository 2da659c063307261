using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1039
    {
        internal static bool Get(ElementId first, ElementId second) => first == second;
    }
}
