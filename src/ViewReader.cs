using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewReader
    {
        internal static XYZ Invoke(View view) => view.ViewDirection;
    }
}
