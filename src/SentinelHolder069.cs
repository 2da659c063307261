using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder069
    {
        internal static ChangeType Create() => Element.GetChangeTypeElementAddition();
    }
}
