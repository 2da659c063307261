using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class RevitLinkPairResetter
    {
        internal static void ResetRevitLinkPair(ref (RevitLinkInstance, Document) pair) => pair = default;
    }
}
