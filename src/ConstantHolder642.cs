using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConstantHolder642
    {
        internal static XYZ Invoke(Curve curve, int index) => curve.GetEndPoint(index);
    }
}
