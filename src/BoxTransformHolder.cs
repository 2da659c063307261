using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class BoxTransformHolder
    {
        internal static void Invoke(BoundingBoxXYZ box, Transform transform) => box.Transform = transform;
    }
}
