using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1032
    {
        internal static ElementIsElementTypeFilter Create(bool inverted) => new ElementIsElementTypeFilter(inverted);
    }
}
