using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdArrayFactory
    {
        internal static ElementId[] CreateArray(int length) => new ElementId[length];
    }
}
