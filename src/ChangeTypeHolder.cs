using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ChangeTypeHolder
    {
        internal static ChangeType Create() => Element.GetChangeTypeAny();
    }
}
