using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0724
    {
        internal static void Invoke(Transform transform, XYZ basisX) => transform.BasisX = basisX;
    }
}
