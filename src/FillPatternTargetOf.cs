using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FillPatternTargetOf
    {
        internal static FillPatternTarget Invoke(FillPattern pattern) => pattern.Target;
    }
}
