using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewSectionCaster
    {
        internal static ViewSection TryCast(View view) => view as ViewSection;
    }
}
