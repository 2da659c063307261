using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0172
    {
        internal static Reference Get(SketchPlane sketchPlane) => new Reference(sketchPlane);
    }
}
