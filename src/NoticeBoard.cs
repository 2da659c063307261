using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class NoticeBoard
    {
        internal static string Invoke(PointGenerationData data) => data.Description;
    }
}
