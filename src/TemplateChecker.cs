using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TemplateChecker
    {
        internal static bool Invoke(View view) => view.IsTemplate;
    }
}
