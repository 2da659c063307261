using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder064
    {
        internal static void Invoke(View view) => view.ShowActiveWorkPlane();
    }
}
