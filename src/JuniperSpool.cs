using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class JuniperSpool
    {
        internal static void Invoke(View view, SketchPlane sketchPlane) => view.SketchPlane = sketchPlane;
    }
}
