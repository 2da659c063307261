using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0814
    {
        internal static Transform Invoke(GeometryInstance instance) => instance.Transform;
    }
}
