using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NumberFormatter
    {
        internal static Level GetLevel(Element element) => element.GetLevel();
    }
}
