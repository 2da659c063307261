using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Tag30
    {
        internal static UV Invoke(BoundingBoxUV box) => box.Max;
    }
}
