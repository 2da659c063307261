using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElementIdParser
    {
        internal static ElementId Parse(string value) => new ElementId(int.Parse(value));
    }
}
