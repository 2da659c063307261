using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConstantHolder572
    {
        internal static XYZ Invoke(XYZ point, XYZ vector) => point.Add(vector);
        internal static XYZ Get(XYZ point, XYZ vector) => point.Add(vector);
        internal static XYZ InvokeStatic(XYZ point, XYZ vector) => point.Add(vector);
    }
}
