using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class SharedInstanceHolder1122
    {
        internal static string Invoke(PointGenerationData data) => data.StartingPointNumber;
    }
}
