using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder1122
    {
        internal static bool Contains(Outline outline, Outline other, double tolerance) => outline.ContainsOtherOutline(other, tolerance);
    }
}
