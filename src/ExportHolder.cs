using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ExportHolder
    {
        internal static bool Invoke(Element element, View view) => !element.IsHidden(view);
    }
}
