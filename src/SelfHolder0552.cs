using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0552
    {
        internal static Transform Get(ElementGeometry geometry) => geometry.Transform;
    }
}
