using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder1074
    {
        internal static UV Invoke(BoundingBoxUV box) => box.Min;
    }
}
