using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartOrigin
    {
        internal static Line Invoke(MepPart part) => part.Line;
    }
}
