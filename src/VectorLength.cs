using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VectorLength
    {
        internal static double Invoke(XYZ vector) => vector.GetLength();
    }
}
