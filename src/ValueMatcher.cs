using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ValueMatcher
    {
        internal static bool Invoke(XYZ first, XYZ second) => first.IsAlmostEqualTo(second);
    }
}
