using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class SelfInstanceHolder0502
    {
        internal static string Invoke(PointGenerationData pointData) => pointData.FamilyName;
    }
}
