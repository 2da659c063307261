using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SilverAnchor
    {
        internal static SketchPlane Invoke(View view) => view.SketchPlane;
    }
}
