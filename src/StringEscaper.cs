using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StringEscaper
    {
        internal static XYZ Invoke(View view) => view.ViewDirection;
    }
}
