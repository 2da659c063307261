using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0957
    {
        internal static Line Invoke(BranchNode node) => (node.Element.Location as LocationCurve)?.Curve as Line;
    }
}
