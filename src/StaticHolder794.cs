using alleBex.Core.Revit.Points;

namespace alleBex
{
    internal static class StaticHolder794
    {
        internal static PointKind Invoke(ItemSpec spec) => spec.Kind;
    }
}
