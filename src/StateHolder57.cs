using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder57
    {
        internal static void Invoke(Transform transform, XYZ basisY) => transform.BasisY = basisY;
    }
}
