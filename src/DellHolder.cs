using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class DellHolder
    {
        internal static double Invoke(ClearanceSettings clearance) => clearance.TopSize;
    }
}
