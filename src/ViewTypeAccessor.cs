using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewTypeAccessor
    {
        internal static ViewType Get(View view) => view.ViewType;
    }
}
