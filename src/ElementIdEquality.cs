using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdEquality
    {
        internal static bool Get(ElementId first, ElementId second) => first == second;
        internal static bool Call(ElementId first, ElementId second) => first == second;
        internal static bool Invoke(ElementId first, ElementId second) => first == second;
    }
}
