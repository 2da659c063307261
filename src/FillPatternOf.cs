using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FillPatternOf
    {
        internal static FillPattern Invoke(FillPatternElement element) => element.GetFillPattern();
    }
}
