using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class InstanceHolder025
    {
        internal static void Invoke(PointGenerationData data, string name) => data.StartingPointNumber = name;
    }
}
