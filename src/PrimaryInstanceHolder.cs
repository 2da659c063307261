using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PrimaryInstanceHolder
    {
        internal static DimensionStyleType Invoke(DimensionType dimensionType) => dimensionType.StyleType;
    }
}
