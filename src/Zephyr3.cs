using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Zephyr3
    {
        internal static Document Get(RevitLinkInstance link) => link.GetLinkDocument();
        internal static Document Apply(RevitLinkInstance link) => link.GetLinkDocument();
    }
}
