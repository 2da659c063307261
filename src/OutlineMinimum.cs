using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class OutlineMinimum
    {
        internal static XYZ Get(Outline outline) => outline.MinimumPoint;
    }
}
