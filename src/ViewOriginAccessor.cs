using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewOriginAccessor
    {
        internal static XYZ Get(View view) => view.Origin;
    }
}
