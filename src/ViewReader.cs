using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewReader
    {
        internal static int Invoke(View view) => view.Scale;
    }
}
