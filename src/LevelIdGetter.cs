using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LevelIdGetter
    {
        internal static ElementId Invoke(Element element) => element.LevelId;
    }
}
