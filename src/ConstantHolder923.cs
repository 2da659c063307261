using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConstantHolder923
    {
        internal static Curve Invoke(Grid grid) => grid.Curve;
    }
}
