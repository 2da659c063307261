using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1102
    {
        internal static ChangeType Invoke() => Element.GetChangeTypeGeometry();
    }
}
