using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewDirectionAccessor
    {
        internal static XYZ Get(View view) => view.ViewDirection;
    }
}
