using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorCombiner
    {
        internal static XYZ Invoke(XYZ first, XYZ second) => first.Add(second);
    }
}
