using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LinkTransformAccessor
    {
        internal static Transform Invoke(RevitLinkInstance link) => link.GetTotalTransform();
    }
}
