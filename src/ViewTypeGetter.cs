using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewTypeGetter
    {
        internal static ViewType Invoke(View view) => view.ViewType;
    }
}
