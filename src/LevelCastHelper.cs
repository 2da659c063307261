using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LevelCastHelper
    {
        internal static Level AsLevel(Element element) => element as Level;
    }
}
