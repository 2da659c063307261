using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class PointDataAccessor
    {
        internal static string Invoke(PointGenerationData data) => data.LayerName;
    }
}
