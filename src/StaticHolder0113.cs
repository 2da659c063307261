using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0113
    {
        internal static ChangeType Invoke() => Element.GetChangeTypeAny();
    }
}
