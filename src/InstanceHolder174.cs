using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder174
    {
        internal static XYZ GetMaximum(Outline outline) => outline.MaximumPoint;
    }
}
